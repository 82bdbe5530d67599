namespace TT_WTCnv2
{
    partial class PopupForm
    {
        /// <summary>
        /// 必要なデザイナーの変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用されているリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージド リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PopupForm));
            this.pictureBox_popup = new System.Windows.Forms.PictureBox();
            this.pictureBox_Icon = new System.Windows.Forms.PictureBox();
            this.pictureBox_X = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_popup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Icon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_X)).BeginInit();
            this.SuspendLayout();
            // 
            // pictureBox_popup
            // 
            this.pictureBox_popup.BackColor = System.Drawing.SystemColors.Desktop;
            this.pictureBox_popup.Location = new System.Drawing.Point(0, 0);
            this.pictureBox_popup.Margin = new System.Windows.Forms.Padding(0);
            this.pictureBox_popup.Name = "pictureBox_popup";
            this.pictureBox_popup.Size = new System.Drawing.Size(275, 253);
            this.pictureBox_popup.TabIndex = 0;
            this.pictureBox_popup.TabStop = false;
            this.pictureBox_popup.Paint += new System.Windows.Forms.PaintEventHandler(this.pictureBox_popup_Paint);
            // 
            // pictureBox_Icon
            // 
            this.pictureBox_Icon.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox_Icon.Image")));
            this.pictureBox_Icon.Location = new System.Drawing.Point(0, 0);
            this.pictureBox_Icon.Name = "pictureBox_Icon";
            this.pictureBox_Icon.Size = new System.Drawing.Size(24, 24);
            this.pictureBox_Icon.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox_Icon.TabIndex = 1;
            this.pictureBox_Icon.TabStop = false;
            // 
            // pictureBox_X
            // 
            this.pictureBox_X.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox_X.Image")));
            this.pictureBox_X.Location = new System.Drawing.Point(251, 0);
            this.pictureBox_X.Name = "pictureBox_X";
            this.pictureBox_X.Size = new System.Drawing.Size(24, 24);
            this.pictureBox_X.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox_X.TabIndex = 2;
            this.pictureBox_X.TabStop = false;
            this.pictureBox_X.Click += new System.EventHandler(this.pictureBox_X_Click);
            this.pictureBox_X.MouseLeave += new System.EventHandler(this.pictureBox_X_MouseLeave);
            this.pictureBox_X.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pictureBox_X_MouseMove);
            // 
            // PopupForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Desktop;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ClientSize = new System.Drawing.Size(272, 249);
            this.ControlBox = false;
            this.Controls.Add(this.pictureBox_X);
            this.Controls.Add(this.pictureBox_Icon);
            this.Controls.Add(this.pictureBox_popup);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PopupForm";
            this.ShowIcon = false;
            this.TopMost = true;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.PopupForm_FormClosed);
            this.SizeChanged += new System.EventHandler(this.PopupForm_SizeChanged);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.PopupForm_MouseMove);
            this.MouseWheel += new System.Windows.Forms.MouseEventHandler(this.PopupForm_MouseWheel);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_popup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Icon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_X)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.PictureBox pictureBox_popup;
        private System.Windows.Forms.PictureBox pictureBox_Icon;
        private System.Windows.Forms.PictureBox pictureBox_X;
    }
}
