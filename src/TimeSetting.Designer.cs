namespace TT_WTCnv2
{
    partial class TimeSetting
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TimeSetting));
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage_Popup = new System.Windows.Forms.TabPage();
            this.button_listDown = new System.Windows.Forms.Button();
            this.button_listUp = new System.Windows.Forms.Button();
            this.button_listDel = new System.Windows.Forms.Button();
            this.button_listSet = new System.Windows.Forms.Button();
            this.listBox_PopupList = new System.Windows.Forms.ListBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label3 = new System.Windows.Forms.Label();
            this.comboBox_CultureForamat = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.comboBox_DispFormat = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.comboBox_TimeZone = new System.Windows.Forms.ComboBox();
            this.tabPage_Default = new System.Windows.Forms.TabPage();
            this.checkBox_AddTimeZoneInfo = new System.Windows.Forms.CheckBox();
            this.comboBoxSet_CultureSetting = new System.Windows.Forms.ComboBox();
            this.comboBoxSet_DispFormat = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label_NowTime = new System.Windows.Forms.Label();
            this.button_save = new System.Windows.Forms.Button();
            this.button_ok = new System.Windows.Forms.Button();
            this.button_caoncel = new System.Windows.Forms.Button();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.fontDialog1 = new System.Windows.Forms.FontDialog();
            this.colorDialog1 = new System.Windows.Forms.ColorDialog();
            this.pictureBox_base = new System.Windows.Forms.PictureBox();
            this.pictureBox_icon = new System.Windows.Forms.PictureBox();
            this.pictureBox_x = new System.Windows.Forms.PictureBox();
            this.label_Sample = new System.Windows.Forms.Label();
            this.button_backColor = new System.Windows.Forms.Button();
            this.pictureBox_backCol = new System.Windows.Forms.PictureBox();
            this.pictureBox_fontCol = new System.Windows.Forms.PictureBox();
            this.button_FontColor = new System.Windows.Forms.Button();
            this.comboBox_font = new System.Windows.Forms.ComboBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.tabControl1.SuspendLayout();
            this.tabPage_Popup.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.tabPage_Default.SuspendLayout();
            this.tabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_base)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_icon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_x)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_backCol)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_fontCol)).BeginInit();
            this.groupBox3.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage_Popup);
            this.tabControl1.Controls.Add(this.tabPage_Default);
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Location = new System.Drawing.Point(10, 57);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(555, 284);
            this.tabControl1.TabIndex = 1;
            // 
            // tabPage_Popup
            // 
            this.tabPage_Popup.Controls.Add(this.button_listDown);
            this.tabPage_Popup.Controls.Add(this.button_listUp);
            this.tabPage_Popup.Controls.Add(this.button_listDel);
            this.tabPage_Popup.Controls.Add(this.button_listSet);
            this.tabPage_Popup.Controls.Add(this.listBox_PopupList);
            this.tabPage_Popup.Controls.Add(this.groupBox1);
            this.tabPage_Popup.Location = new System.Drawing.Point(4, 22);
            this.tabPage_Popup.Name = "tabPage_Popup";
            this.tabPage_Popup.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_Popup.Size = new System.Drawing.Size(547, 258);
            this.tabPage_Popup.TabIndex = 0;
            this.tabPage_Popup.Text = "ポップアップ設定";
            this.tabPage_Popup.UseVisualStyleBackColor = true;
            // 
            // button_listDown
            // 
            this.button_listDown.Location = new System.Drawing.Point(392, 231);
            this.button_listDown.Name = "button_listDown";
            this.button_listDown.Size = new System.Drawing.Size(76, 21);
            this.button_listDown.TabIndex = 5;
            this.button_listDown.Text = "Down↓";
            this.button_listDown.UseVisualStyleBackColor = true;
            this.button_listDown.Click += new System.EventHandler(this.button_listDown_Click);
            // 
            // button_listUp
            // 
            this.button_listUp.Location = new System.Drawing.Point(310, 231);
            this.button_listUp.Name = "button_listUp";
            this.button_listUp.Size = new System.Drawing.Size(76, 21);
            this.button_listUp.TabIndex = 4;
            this.button_listUp.Text = "Up↑";
            this.button_listUp.UseVisualStyleBackColor = true;
            this.button_listUp.Click += new System.EventHandler(this.button_listUp_Click);
            // 
            // button_listDel
            // 
            this.button_listDel.Location = new System.Drawing.Point(244, 130);
            this.button_listDel.Name = "button_listDel";
            this.button_listDel.Size = new System.Drawing.Size(60, 50);
            this.button_listDel.TabIndex = 3;
            this.button_listDel.Text = "削除←";
            this.button_listDel.UseVisualStyleBackColor = true;
            this.button_listDel.Click += new System.EventHandler(this.button_listDel_Click);
            // 
            // button_listSet
            // 
            this.button_listSet.Location = new System.Drawing.Point(244, 56);
            this.button_listSet.Name = "button_listSet";
            this.button_listSet.Size = new System.Drawing.Size(60, 49);
            this.button_listSet.TabIndex = 2;
            this.button_listSet.Text = "追加⇒";
            this.button_listSet.UseVisualStyleBackColor = true;
            this.button_listSet.Click += new System.EventHandler(this.button_listSet_Click);
            // 
            // listBox_PopupList
            // 
            this.listBox_PopupList.FormattingEnabled = true;
            this.listBox_PopupList.ItemHeight = 12;
            this.listBox_PopupList.Location = new System.Drawing.Point(310, 7);
            this.listBox_PopupList.Name = "listBox_PopupList";
            this.listBox_PopupList.Size = new System.Drawing.Size(231, 220);
            this.listBox_PopupList.TabIndex = 1;
            this.listBox_PopupList.SelectedValueChanged += new System.EventHandler(this.listBox_PopupList_SelectedValueChanged);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.comboBox_CultureForamat);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.comboBox_DispFormat);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.comboBox_TimeZone);
            this.groupBox1.Location = new System.Drawing.Point(6, 7);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(232, 231);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "パラメータ";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(6, 152);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(79, 12);
            this.label3.TabIndex = 7;
            this.label3.Text = "地域フォーマット";
            // 
            // comboBox_CultureForamat
            // 
            this.comboBox_CultureForamat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_CultureForamat.FormattingEnabled = true;
            this.comboBox_CultureForamat.Location = new System.Drawing.Point(6, 176);
            this.comboBox_CultureForamat.Name = "comboBox_CultureForamat";
            this.comboBox_CultureForamat.Size = new System.Drawing.Size(207, 20);
            this.comboBox_CultureForamat.TabIndex = 8;
            this.comboBox_CultureForamat.SelectedValueChanged += new System.EventHandler(this.comboBox_CultureForamat_SelectedValueChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(6, 86);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(79, 12);
            this.label2.TabIndex = 5;
            this.label2.Text = "表示フォーマット";
            // 
            // comboBox_DispFormat
            // 
            this.comboBox_DispFormat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_DispFormat.FormattingEnabled = true;
            this.comboBox_DispFormat.Location = new System.Drawing.Point(6, 110);
            this.comboBox_DispFormat.Name = "comboBox_DispFormat";
            this.comboBox_DispFormat.Size = new System.Drawing.Size(207, 20);
            this.comboBox_DispFormat.TabIndex = 6;
            this.comboBox_DispFormat.SelectedIndexChanged += new System.EventHandler(this.comboBox_DispFormat_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 25);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(83, 12);
            this.label1.TabIndex = 4;
            this.label1.Text = "国（地域）/都市";
            // 
            // comboBox_TimeZone
            // 
            this.comboBox_TimeZone.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_TimeZone.FormattingEnabled = true;
            this.comboBox_TimeZone.Location = new System.Drawing.Point(6, 49);
            this.comboBox_TimeZone.Name = "comboBox_TimeZone";
            this.comboBox_TimeZone.Size = new System.Drawing.Size(207, 20);
            this.comboBox_TimeZone.TabIndex = 4;
            this.comboBox_TimeZone.SelectedIndexChanged += new System.EventHandler(this.comboBox_TimeZone_SelectedIndexChanged);
            // 
            // tabPage_Default
            // 
            this.tabPage_Default.Controls.Add(this.checkBox_AddTimeZoneInfo);
            this.tabPage_Default.Controls.Add(this.comboBoxSet_CultureSetting);
            this.tabPage_Default.Controls.Add(this.comboBoxSet_DispFormat);
            this.tabPage_Default.Controls.Add(this.label5);
            this.tabPage_Default.Controls.Add(this.label4);
            this.tabPage_Default.Location = new System.Drawing.Point(4, 22);
            this.tabPage_Default.Name = "tabPage_Default";
            this.tabPage_Default.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_Default.Size = new System.Drawing.Size(547, 258);
            this.tabPage_Default.TabIndex = 1;
            this.tabPage_Default.Text = "デフォルト設定";
            this.tabPage_Default.UseVisualStyleBackColor = true;
            // 
            // checkBox_AddTimeZoneInfo
            // 
            this.checkBox_AddTimeZoneInfo.AutoSize = true;
            this.checkBox_AddTimeZoneInfo.Location = new System.Drawing.Point(8, 86);
            this.checkBox_AddTimeZoneInfo.Name = "checkBox_AddTimeZoneInfo";
            this.checkBox_AddTimeZoneInfo.Size = new System.Drawing.Size(138, 16);
            this.checkBox_AddTimeZoneInfo.TabIndex = 13;
            this.checkBox_AddTimeZoneInfo.Text = "タイムゾーン情報の追加";
            this.checkBox_AddTimeZoneInfo.UseVisualStyleBackColor = true;
            this.checkBox_AddTimeZoneInfo.CheckedChanged += new System.EventHandler(this.checkBox_AddTimeZoneInfo_CheckedChanged);
            // 
            // comboBoxSet_CultureSetting
            // 
            this.comboBoxSet_CultureSetting.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxSet_CultureSetting.FormattingEnabled = true;
            this.comboBoxSet_CultureSetting.Location = new System.Drawing.Point(91, 55);
            this.comboBoxSet_CultureSetting.Name = "comboBoxSet_CultureSetting";
            this.comboBoxSet_CultureSetting.Size = new System.Drawing.Size(247, 20);
            this.comboBoxSet_CultureSetting.TabIndex = 12;
            this.comboBoxSet_CultureSetting.SelectedIndexChanged += new System.EventHandler(this.comboBoxSet_CultureSetting_SelectedIndexChanged);
            // 
            // comboBoxSet_DispFormat
            // 
            this.comboBoxSet_DispFormat.FormattingEnabled = true;
            this.comboBoxSet_DispFormat.Location = new System.Drawing.Point(91, 23);
            this.comboBoxSet_DispFormat.Name = "comboBoxSet_DispFormat";
            this.comboBoxSet_DispFormat.Size = new System.Drawing.Size(247, 20);
            this.comboBoxSet_DispFormat.TabIndex = 11;
            this.comboBoxSet_DispFormat.SelectedIndexChanged += new System.EventHandler(this.comboBoxSet_DispFormat_SelectedIndexChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(6, 58);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(79, 12);
            this.label5.TabIndex = 10;
            this.label5.Text = "地域フォーマット";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(6, 26);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(79, 12);
            this.label4.TabIndex = 9;
            this.label4.Text = "表示フォーマット";
            // 
            // label_NowTime
            // 
            this.label_NowTime.BackColor = System.Drawing.SystemColors.Control;
            this.label_NowTime.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label_NowTime.Font = new System.Drawing.Font("MS UI Gothic", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label_NowTime.Location = new System.Drawing.Point(10, 9);
            this.label_NowTime.Name = "label_NowTime";
            this.label_NowTime.Size = new System.Drawing.Size(545, 45);
            this.label_NowTime.TabIndex = 2;
            this.label_NowTime.Text = "label1";
            // 
            // button_save
            // 
            this.button_save.Enabled = false;
            this.button_save.Location = new System.Drawing.Point(12, 366);
            this.button_save.Name = "button_save";
            this.button_save.Size = new System.Drawing.Size(100, 20);
            this.button_save.TabIndex = 3;
            this.button_save.Text = "Save";
            this.button_save.UseVisualStyleBackColor = true;
            this.button_save.Click += new System.EventHandler(this.button_save_Click);
            // 
            // button_ok
            // 
            this.button_ok.Location = new System.Drawing.Point(409, 363);
            this.button_ok.Name = "button_ok";
            this.button_ok.Size = new System.Drawing.Size(75, 23);
            this.button_ok.TabIndex = 4;
            this.button_ok.Text = "OK";
            this.button_ok.UseVisualStyleBackColor = true;
            this.button_ok.Click += new System.EventHandler(this.button_ok_Click);
            // 
            // button_caoncel
            // 
            this.button_caoncel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button_caoncel.Location = new System.Drawing.Point(490, 363);
            this.button_caoncel.Name = "button_caoncel";
            this.button_caoncel.Size = new System.Drawing.Size(75, 23);
            this.button_caoncel.TabIndex = 5;
            this.button_caoncel.Text = "Cancel";
            this.button_caoncel.UseVisualStyleBackColor = true;
            this.button_caoncel.Click += new System.EventHandler(this.button_caoncel_Click);
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.pictureBox_backCol);
            this.tabPage1.Controls.Add(this.button_backColor);
            this.tabPage1.Controls.Add(this.label_Sample);
            this.tabPage1.Controls.Add(this.pictureBox_x);
            this.tabPage1.Controls.Add(this.pictureBox_icon);
            this.tabPage1.Controls.Add(this.pictureBox_base);
            this.tabPage1.Controls.Add(this.groupBox2);
            this.tabPage1.Controls.Add(this.groupBox3);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Size = new System.Drawing.Size(547, 258);
            this.tabPage1.TabIndex = 2;
            this.tabPage1.Text = "ポップアップ表示設定";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // fontDialog1
            // 
            this.fontDialog1.AllowVerticalFonts = false;
            this.fontDialog1.ScriptsOnly = true;
            this.fontDialog1.ShowEffects = false;
            // 
            // colorDialog1
            // 
            this.colorDialog1.AnyColor = true;
            this.colorDialog1.FullOpen = true;
            // 
            // pictureBox_base
            // 
            this.pictureBox_base.BackColor = System.Drawing.SystemColors.Desktop;
            this.pictureBox_base.Location = new System.Drawing.Point(239, 26);
            this.pictureBox_base.Name = "pictureBox_base";
            this.pictureBox_base.Size = new System.Drawing.Size(280, 60);
            this.pictureBox_base.TabIndex = 0;
            this.pictureBox_base.TabStop = false;
            // 
            // pictureBox_icon
            // 
            this.pictureBox_icon.BackColor = System.Drawing.SystemColors.Desktop;
            this.pictureBox_icon.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox_icon.Image")));
            this.pictureBox_icon.Location = new System.Drawing.Point(248, 37);
            this.pictureBox_icon.Name = "pictureBox_icon";
            this.pictureBox_icon.Size = new System.Drawing.Size(32, 32);
            this.pictureBox_icon.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox_icon.TabIndex = 1;
            this.pictureBox_icon.TabStop = false;
            // 
            // pictureBox_x
            // 
            this.pictureBox_x.BackColor = System.Drawing.SystemColors.Desktop;
            this.pictureBox_x.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox_x.Image")));
            this.pictureBox_x.Location = new System.Drawing.Point(491, 26);
            this.pictureBox_x.Name = "pictureBox_x";
            this.pictureBox_x.Size = new System.Drawing.Size(28, 25);
            this.pictureBox_x.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox_x.TabIndex = 2;
            this.pictureBox_x.TabStop = false;
            // 
            // label_Sample
            // 
            this.label_Sample.AutoSize = true;
            this.label_Sample.BackColor = System.Drawing.SystemColors.Desktop;
            this.label_Sample.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label_Sample.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.label_Sample.Location = new System.Drawing.Point(286, 37);
            this.label_Sample.Name = "label_Sample";
            this.label_Sample.Size = new System.Drawing.Size(199, 32);
            this.label_Sample.TabIndex = 3;
            this.label_Sample.Text = "2000年1月１日 12:00(JST)\r\n1999年12月31日 19:00(PST)";
            // 
            // button_backColor
            // 
            this.button_backColor.Location = new System.Drawing.Point(22, 26);
            this.button_backColor.Name = "button_backColor";
            this.button_backColor.Size = new System.Drawing.Size(85, 28);
            this.button_backColor.TabIndex = 4;
            this.button_backColor.Text = "背景カラー";
            this.button_backColor.UseVisualStyleBackColor = true;
            this.button_backColor.Click += new System.EventHandler(this.button_backColor_Click);
            // 
            // pictureBox_backCol
            // 
            this.pictureBox_backCol.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pictureBox_backCol.Location = new System.Drawing.Point(113, 26);
            this.pictureBox_backCol.Name = "pictureBox_backCol";
            this.pictureBox_backCol.Size = new System.Drawing.Size(62, 28);
            this.pictureBox_backCol.TabIndex = 7;
            this.pictureBox_backCol.TabStop = false;
            // 
            // pictureBox_fontCol
            // 
            this.pictureBox_fontCol.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pictureBox_fontCol.Location = new System.Drawing.Point(100, 44);
            this.pictureBox_fontCol.Name = "pictureBox_fontCol";
            this.pictureBox_fontCol.Size = new System.Drawing.Size(62, 28);
            this.pictureBox_fontCol.TabIndex = 9;
            this.pictureBox_fontCol.TabStop = false;
            // 
            // button_FontColor
            // 
            this.button_FontColor.Location = new System.Drawing.Point(9, 44);
            this.button_FontColor.Name = "button_FontColor";
            this.button_FontColor.Size = new System.Drawing.Size(85, 28);
            this.button_FontColor.TabIndex = 8;
            this.button_FontColor.Text = "フォントカラー";
            this.button_FontColor.UseVisualStyleBackColor = true;
            this.button_FontColor.Click += new System.EventHandler(this.button_FontColor_Click);
            // 
            // comboBox_font
            // 
            this.comboBox_font.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_font.FormattingEnabled = true;
            this.comboBox_font.Location = new System.Drawing.Point(9, 18);
            this.comboBox_font.Name = "comboBox_font";
            this.comboBox_font.Size = new System.Drawing.Size(153, 20);
            this.comboBox_font.TabIndex = 10;
            this.comboBox_font.SelectedIndexChanged += new System.EventHandler(this.comboBox_font_SelectedIndexChanged);
            // 
            // groupBox2
            // 
            this.groupBox2.Location = new System.Drawing.Point(13, 13);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(187, 73);
            this.groupBox2.TabIndex = 14;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "背景";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.pictureBox_fontCol);
            this.groupBox3.Controls.Add(this.button_FontColor);
            this.groupBox3.Controls.Add(this.comboBox_font);
            this.groupBox3.Location = new System.Drawing.Point(13, 92);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(187, 83);
            this.groupBox3.TabIndex = 15;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "フォント";
            // 
            // TimeSetting
            // 
            this.AcceptButton = this.button_ok;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.button_caoncel;
            this.ClientSize = new System.Drawing.Size(576, 398);
            this.Controls.Add(this.button_caoncel);
            this.Controls.Add(this.button_ok);
            this.Controls.Add(this.button_save);
            this.Controls.Add(this.label_NowTime);
            this.Controls.Add(this.tabControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "TimeSetting";
            this.Text = "TimeSetting";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.TimeSetting_FormClosed);
            this.tabControl1.ResumeLayout(false);
            this.tabPage_Popup.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.tabPage_Default.ResumeLayout(false);
            this.tabPage_Default.PerformLayout();
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_base)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_icon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_x)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_backCol)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_fontCol)).EndInit();
            this.groupBox3.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage_Popup;
        private System.Windows.Forms.Button button_listDel;
        private System.Windows.Forms.Button button_listSet;
        private System.Windows.Forms.ListBox listBox_PopupList;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox comboBox_CultureForamat;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox comboBox_DispFormat;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox comboBox_TimeZone;
        private System.Windows.Forms.TabPage tabPage_Default;
        private System.Windows.Forms.Label label_NowTime;
        private System.Windows.Forms.Button button_save;
        private System.Windows.Forms.Button button_ok;
        private System.Windows.Forms.Button button_caoncel;
        private System.Windows.Forms.CheckBox checkBox_AddTimeZoneInfo;
        private System.Windows.Forms.ComboBox comboBoxSet_CultureSetting;
        private System.Windows.Forms.ComboBox comboBoxSet_DispFormat;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Button button_listDown;
        private System.Windows.Forms.Button button_listUp;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.PictureBox pictureBox_fontCol;
        private System.Windows.Forms.Button button_FontColor;
        private System.Windows.Forms.PictureBox pictureBox_backCol;
        private System.Windows.Forms.Button button_backColor;
        private System.Windows.Forms.Label label_Sample;
        private System.Windows.Forms.PictureBox pictureBox_x;
        private System.Windows.Forms.PictureBox pictureBox_icon;
        private System.Windows.Forms.PictureBox pictureBox_base;
        private System.Windows.Forms.FontDialog fontDialog1;
        private System.Windows.Forms.ColorDialog colorDialog1;
        private System.Windows.Forms.ComboBox comboBox_font;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.GroupBox groupBox3;
    }
}
