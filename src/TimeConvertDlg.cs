/*
 * Shows a dialog that converts the picker's date and time between a From and a To time zone, and
 * lets the user choose a zone by dragging a world map. InitializeSettings must run first: it
 * stores the shared CWorldTimeConv, fills the combo boxes from its lists and creates the canvas,
 * graphics and pens that MapDraw paints on. Every input change recomputes both result texts
 * through UpdateReultText. Dragging shifts m_MapOffset. After release, Paint events let the map
 * coast and then snap to the nearest half-hour band, and the zone for that band is written back
 * into the From or To combo box.
 */
namespace TT_WTCnv2
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class TimeConvertDlg : Form
    {
        /// <summary>
        /// True from MouseDown to MouseUp, while MouseMove is dragging the map.
        /// </summary>
        public bool m_bPictMove = false;
        /// <summary>
        /// True after release while Paint events are still moving the map; cleared once the speed
        /// drops below 1 pixel.
        /// </summary>
        public bool m_bPictMoveAcce = false;
        private Button button_OK;
        private CheckBox checkBox_AddTimeZoneInfo;
        private ComboBox comboBox_From;
        private ComboBox comboBox_To;
        private ComboBox comboBoxSet_CultureSetting;
        private ComboBox comboBoxSet_DispFormat;
        private IContainer components;
        private DateTimePicker dateTimePicker_Convert;
        private GroupBox groupBox1;
        private GroupBox groupBox2;
        private GroupBox groupBox3;
        private Label label1;
        private Label label2;
        private Label label3;
        private Label label4;
        private Label label5;
        /// <summary>
        /// Off-screen bitmap the size of the picture box; MapDraw composes it and installs it as
        /// the picture box image.
        /// </summary>
        public Bitmap m_MapCanvas = null;
        public Graphics m_MapGraphic = null;
        /// <summary>
        /// Keeps the designer's map image so each redraw starts from the clean map instead of the
        /// lines drawn on the canvas.
        /// </summary>
        public Image m_MapImg = null;
        public System.Drawing.Pen m_MapLinePen = null;
        public System.Drawing.Pen m_MapLinePenC = null;
        public System.Drawing.Point m_MousePointStart;
        /// <summary>
        /// Horizontal scroll of the map in pixels; MapDraw reduces it to the open range (-width,
        /// width).
        /// </summary>
        public System.Drawing.PointF m_MapOffset;
        /// <summary>
        /// Last drag step in pixels, then used after release as the per-Paint coasting speed.
        /// </summary>
        public System.Drawing.PointF m_MapOffsetAcl;
        /// <summary>
        /// Null until InitializeSettings runs; UpdateReultText and UpdateMapPosition dereference it
        /// without a check.
        /// </summary>
        public CWorldTimeConv m_refWTC = null;
        private PictureBox pictureBox_Map;
        private RadioButton radioButton_Free;
        private RadioButton radioButton_From;
        private RadioButton radioButton_To;
        private TextBox textBox_ResultFrom;
        private TextBox textBox_ResultTo;

        public TimeConvertDlg()
        {
            this.InitializeComponent();
        }

        private void button_OK_Click(object sender, EventArgs e)
        {
            base.Close();
        }

        private void checkBox_AddTimeZoneInfo_CheckedChanged(object sender, EventArgs e)
        {
            this.UpdateReultText();
        }

        private void comboBox_From_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.UpdateReultText();
            if (this.radioButton_From.Checked)
            {
                this.UpdateMapPosition(this.comboBox_From.SelectedIndex);
            }
        }

        private void comboBox_To_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.UpdateReultText();
            if (this.radioButton_To.Checked)
            {
                this.UpdateMapPosition(this.comboBox_To.SelectedIndex);
            }
        }

        private void comboBoxSet_CultureSetting_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.UpdateReultText();
        }

        private void comboBoxSet_DispFormat_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.UpdateReultText();
        }

        private void dateTimePicker_Convert_ValueChanged(object sender, EventArgs e)
        {
            this.UpdateReultText();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            // The four map objects are created together in InitializeSettings, so a non-null
            // graphics object stands as the test for all of them.
            if (disposing && (this.m_MapGraphic != null))
            {
                this.m_MapGraphic.Dispose();
                this.m_MapCanvas.Dispose();
                this.m_MapLinePen.Dispose();
                this.m_MapLinePenC.Dispose();
            }
            base.Dispose(disposing);
        }

        private void groupBox1_Enter(object sender, EventArgs e)
        {
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(TimeConvertDlg));
            this.radioButton_From = new RadioButton();
            this.radioButton_To = new RadioButton();
            this.comboBox_From = new ComboBox();
            this.comboBox_To = new ComboBox();
            this.groupBox1 = new GroupBox();
            this.radioButton_Free = new RadioButton();
            this.pictureBox_Map = new PictureBox();
            this.dateTimePicker_Convert = new DateTimePicker();
            this.label1 = new Label();
            this.groupBox2 = new GroupBox();
            this.textBox_ResultTo = new TextBox();
            this.textBox_ResultFrom = new TextBox();
            this.label3 = new Label();
            this.label2 = new Label();
            this.groupBox3 = new GroupBox();
            this.checkBox_AddTimeZoneInfo = new CheckBox();
            this.comboBoxSet_CultureSetting = new ComboBox();
            this.comboBoxSet_DispFormat = new ComboBox();
            this.label5 = new Label();
            this.label4 = new Label();
            this.button_OK = new Button();
            this.groupBox1.SuspendLayout();
            ((ISupportInitialize) this.pictureBox_Map).BeginInit();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            base.SuspendLayout();
            this.radioButton_From.AutoSize = true;
            this.radioButton_From.Location = new System.Drawing.Point(18, 36);
            this.radioButton_From.Name = "radioButton_From";
            this.radioButton_From.Size = new Size(49, 16);
            this.radioButton_From.TabIndex = 0;
            this.radioButton_From.TabStop = true;
            this.radioButton_From.Text = "From";
            this.radioButton_From.UseVisualStyleBackColor = true;
            this.radioButton_To.AutoSize = true;
            this.radioButton_To.Location = new System.Drawing.Point(18, 141);
            this.radioButton_To.Name = "radioButton_To";
            this.radioButton_To.Size = new Size(36, 16);
            this.radioButton_To.TabIndex = 1;
            this.radioButton_To.TabStop = true;
            this.radioButton_To.Text = "To";
            this.radioButton_To.UseVisualStyleBackColor = true;
            this.comboBox_From.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox_From.FormattingEnabled = true;
            this.comboBox_From.Location = new System.Drawing.Point(73, 32);
            this.comboBox_From.Name = "comboBox_From";
            this.comboBox_From.Size = new Size(239, 20);
            this.comboBox_From.TabIndex = 2;
            this.comboBox_From.SelectedIndexChanged += new EventHandler(this.comboBox_From_SelectedIndexChanged);
            this.comboBox_To.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox_To.FormattingEnabled = true;
            this.comboBox_To.Location = new System.Drawing.Point(73, 140);
            this.comboBox_To.Name = "comboBox_To";
            this.comboBox_To.Size = new Size(239, 20);
            this.comboBox_To.TabIndex = 3;
            this.comboBox_To.SelectedIndexChanged += new EventHandler(this.comboBox_To_SelectedIndexChanged);
            this.groupBox1.Controls.Add(this.radioButton_From);
            this.groupBox1.Controls.Add(this.radioButton_To);
            this.groupBox1.Controls.Add(this.radioButton_Free);
            this.groupBox1.Controls.Add(this.comboBox_From);
            this.groupBox1.Controls.Add(this.comboBox_To);
            this.groupBox1.Controls.Add(this.pictureBox_Map);
            this.groupBox1.Controls.Add(this.dateTimePicker_Convert);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(743, 266);
            this.groupBox1.TabIndex = 4;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "コンバート";
            this.groupBox1.Enter += new EventHandler(this.groupBox1_Enter);
            this.radioButton_Free.AutoSize = true;
            this.radioButton_Free.Location = new System.Drawing.Point(317, 234);
            this.radioButton_Free.Name = "radioButton_Free";
            this.radioButton_Free.Size = new Size(46, 16);
            this.radioButton_Free.TabIndex = 2;
            this.radioButton_Free.TabStop = true;
            this.radioButton_Free.Text = "Free";
            this.radioButton_Free.UseVisualStyleBackColor = true;
            this.radioButton_Free.CheckedChanged += new EventHandler(this.radioButton_Free_CheckedChanged);
            this.radioButton_Free.EnabledChanged += new EventHandler(this.radioButton_Free_EnabledChanged);
            this.pictureBox_Map.BorderStyle = BorderStyle.Fixed3D;
            this.pictureBox_Map.Image = (Image) resources.GetObject("pictureBox_Map.Image");
            this.pictureBox_Map.Location = new System.Drawing.Point(317, 18);
            this.pictureBox_Map.Name = "pictureBox_Map";
            this.pictureBox_Map.Size = new Size(420, 210);
            this.pictureBox_Map.SizeMode = PictureBoxSizeMode.StretchImage;
            this.pictureBox_Map.TabIndex = 2;
            this.pictureBox_Map.TabStop = false;
            this.pictureBox_Map.Paint += new PaintEventHandler(this.pictureBox_Map_Paint);
            this.pictureBox_Map.MouseDown += new MouseEventHandler(this.pictureBox_Map_MouseDown);
            this.pictureBox_Map.MouseMove += new MouseEventHandler(this.pictureBox_Map_MouseMove);
            this.pictureBox_Map.MouseUp += new MouseEventHandler(this.pictureBox_Map_MouseUp);
            this.dateTimePicker_Convert.CustomFormat = "yyyy/MM/dd(ddd) HH:mm";
            this.dateTimePicker_Convert.Format = DateTimePickerFormat.Custom;
            this.dateTimePicker_Convert.Location = new System.Drawing.Point(111, 69);
            this.dateTimePicker_Convert.Name = "dateTimePicker_Convert";
            this.dateTimePicker_Convert.Size = new Size(200, 19);
            this.dateTimePicker_Convert.TabIndex = 1;
            this.dateTimePicker_Convert.ValueChanged += new EventHandler(this.dateTimePicker_Convert_ValueChanged);
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(34, 74);
            this.label1.Name = "label1";
            this.label1.Size = new Size(70, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "ConvertTime";
            this.groupBox2.Controls.Add(this.textBox_ResultTo);
            this.groupBox2.Controls.Add(this.textBox_ResultFrom);
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Location = new System.Drawing.Point(12, 294);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new Size(360, 127);
            this.groupBox2.TabIndex = 5;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "結果";
            this.textBox_ResultTo.Location = new System.Drawing.Point(100, 63);
            this.textBox_ResultTo.Name = "textBox_ResultTo";
            this.textBox_ResultTo.Size = new Size(244, 19);
            this.textBox_ResultTo.TabIndex = 3;
            this.textBox_ResultFrom.Location = new System.Drawing.Point(100, 31);
            this.textBox_ResultFrom.Name = "textBox_ResultFrom";
            this.textBox_ResultFrom.Size = new Size(244, 19);
            this.textBox_ResultFrom.TabIndex = 2;
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(23, 66);
            this.label3.Name = "label3";
            this.label3.Size = new Size(18, 12);
            this.label3.TabIndex = 1;
            this.label3.Text = "To";
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(23, 34);
            this.label2.Name = "label2";
            this.label2.Size = new Size(31, 12);
            this.label2.TabIndex = 0;
            this.label2.Text = "From";
            this.groupBox3.Controls.Add(this.checkBox_AddTimeZoneInfo);
            this.groupBox3.Controls.Add(this.comboBoxSet_CultureSetting);
            this.groupBox3.Controls.Add(this.comboBoxSet_DispFormat);
            this.groupBox3.Controls.Add(this.label5);
            this.groupBox3.Controls.Add(this.label4);
            this.groupBox3.Location = new System.Drawing.Point(395, 294);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new Size(360, 127);
            this.groupBox3.TabIndex = 6;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "結果表示設定";
            this.checkBox_AddTimeZoneInfo.AutoSize = true;
            this.checkBox_AddTimeZoneInfo.Location = new System.Drawing.Point(8, 94);
            this.checkBox_AddTimeZoneInfo.Name = "checkBox_AddTimeZoneInfo";
            this.checkBox_AddTimeZoneInfo.Size = new Size(138, 16);
            this.checkBox_AddTimeZoneInfo.TabIndex = 8;
            this.checkBox_AddTimeZoneInfo.Text = "タイムゾーン情報の追加";
            this.checkBox_AddTimeZoneInfo.UseVisualStyleBackColor = true;
            this.checkBox_AddTimeZoneInfo.CheckedChanged += new EventHandler(this.checkBox_AddTimeZoneInfo_CheckedChanged);
            this.comboBoxSet_CultureSetting.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxSet_CultureSetting.FormattingEnabled = true;
            this.comboBoxSet_CultureSetting.Location = new System.Drawing.Point(91, 63);
            this.comboBoxSet_CultureSetting.Name = "comboBoxSet_CultureSetting";
            this.comboBoxSet_CultureSetting.Size = new Size(247, 20);
            this.comboBoxSet_CultureSetting.TabIndex = 7;
            this.comboBoxSet_CultureSetting.SelectedIndexChanged += new EventHandler(this.comboBoxSet_CultureSetting_SelectedIndexChanged);
            this.comboBoxSet_DispFormat.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxSet_DispFormat.FormattingEnabled = true;
            this.comboBoxSet_DispFormat.Location = new System.Drawing.Point(91, 31);
            this.comboBoxSet_DispFormat.Name = "comboBoxSet_DispFormat";
            this.comboBoxSet_DispFormat.Size = new Size(247, 20);
            this.comboBoxSet_DispFormat.TabIndex = 6;
            this.comboBoxSet_DispFormat.SelectedIndexChanged += new EventHandler(this.comboBoxSet_DispFormat_SelectedIndexChanged);
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(6, 66);
            this.label5.Name = "label5";
            this.label5.Size = new Size(79, 12);
            this.label5.TabIndex = 5;
            this.label5.Text = "地域フォーマット";
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(6, 34);
            this.label4.Name = "label4";
            this.label4.Size = new Size(79, 12);
            this.label4.TabIndex = 4;
            this.label4.Text = "表示フォーマット";
            this.button_OK.Location = new System.Drawing.Point(680, 427);
            this.button_OK.Name = "button_OK";
            this.button_OK.Size = new Size(75, 23);
            this.button_OK.TabIndex = 7;
            this.button_OK.Text = "OK";
            this.button_OK.UseVisualStyleBackColor = true;
            this.button_OK.Click += new EventHandler(this.button_OK_Click);
            base.AutoScaleDimensions = new SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(769, 462);
            base.Controls.Add(this.button_OK);
            base.Controls.Add(this.groupBox3);
            base.Controls.Add(this.groupBox2);
            base.Controls.Add(this.groupBox1);
            base.FormBorderStyle = FormBorderStyle.FixedDialog;
            base.Icon = (Icon) resources.GetObject("$this.Icon");
            base.MaximizeBox = false;
            base.Name = "TimeConvertDlg";
            this.Text = "TaskTray WorldTimeConverter";
            base.FormClosed += new FormClosedEventHandler(this.TimeConvertDlg_FormClosed);
            base.Load += new EventHandler(this.TimeConvertDlg_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((ISupportInitialize) this.pictureBox_Map).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            base.ResumeLayout(false);
        }

        /// <summary>
        /// Setting each SelectedIndex raises SelectedIndexChanged, so UpdateReultText runs while
        /// later combos are still unset; the explicit call after all four are filled produces the
        /// final text. The canvas is created only after the combos, which is why UpdateMapPosition
        /// checks it for null. Always returns true.
        /// </summary>
        public bool InitializeSettings(ref CWorldTimeConv wtc)
        {
            this.m_refWTC = wtc;
            foreach (TimeZoneData data in this.m_refWTC.m_TimeZoneDataList)
            {
                this.comboBox_From.Items.Add(data.stTimeZoneInfo.DisplayName);
            }
            // Both zone combos start on the machine's local zone, found by its Id in the
            // converter's list.
            this.comboBox_From.SelectedIndex = this.m_refWTC.GetTimeZoneDataIndex_FromID(TimeZoneInfo.Local.Id);
            foreach (TimeZoneData data in this.m_refWTC.m_TimeZoneDataList)
            {
                this.comboBox_To.Items.Add(data.stTimeZoneInfo.DisplayName);
            }
            this.comboBox_To.SelectedIndex = this.m_refWTC.GetTimeZoneDataIndex_FromID(TimeZoneInfo.Local.Id);
            foreach (DispFormatText format in this.m_refWTC.m_FormatDataList)
            {
                this.comboBoxSet_DispFormat.Items.Add(format.stFormatName);
            }
            this.comboBoxSet_DispFormat.SelectedIndex = this.m_refWTC.GetForamtTextIndex_FromID(this.m_refWTC.m_TimeSettings.stDefDispFormatID);
            foreach (CultureInfoData culture in this.m_refWTC.m_CultureDataList)
            {
                this.comboBoxSet_CultureSetting.Items.Add(culture.stCultureInfo.DisplayName);
            }
            this.comboBoxSet_CultureSetting.SelectedIndex = this.m_refWTC.GetCultureInfoIndex_FromID(this.m_refWTC.m_TimeSettings.stDefCultueID);
            this.checkBox_AddTimeZoneInfo.Checked = this.m_refWTC.m_TimeSettings.bAddTimeZone;
            this.UpdateReultText();
            this.m_MapImg = this.pictureBox_Map.Image;
            this.m_MapCanvas = new Bitmap(this.pictureBox_Map.Width, this.pictureBox_Map.Height);
            this.m_MapGraphic = Graphics.FromImage(this.m_MapCanvas);
            this.m_MapLinePen = new System.Drawing.Pen(Color.Aqua, 1f);
            this.m_MapLinePenC = new System.Drawing.Pen(Color.Red, 1f);
            this.m_bPictMove = false;
            this.m_bPictMoveAcce = false;
            this.m_MapOffset.X = 0f;
            this.m_MapOffset.Y = 0f;
            this.m_MapOffsetAcl.X = 0f;
            this.m_MapOffsetAcl.Y = 0f;
            this.UpdateMapPosition(this.comboBox_From.SelectedIndex);
            this.MapDraw();
            return true;
        }

        /// <summary>
        /// C# % keeps the sign of the dividend, so the offset stays within one width of zero; e.g.
        /// width 420 and offset -500 give -80.
        /// </summary>
        private void MapDraw()
        {
            this.m_MapOffset.X %= this.m_MapCanvas.Width;
            // Three copies at offset-width, offset and offset+width; with the offset in (-width,
            // width) they always cover the visible 0..width without a gap.
            this.m_MapGraphic.DrawImage(this.m_MapImg, this.m_MapOffset.X - this.m_MapCanvas.Width, 0f, this.m_MapCanvas.Width, this.m_MapCanvas.Height);
            this.m_MapGraphic.DrawImage(this.m_MapImg, this.m_MapOffset.X, 0f, this.m_MapCanvas.Width, this.m_MapCanvas.Height);
            this.m_MapGraphic.DrawImage(this.m_MapImg, this.m_MapOffset.X + this.m_MapCanvas.Width, 0f, this.m_MapCanvas.Width, this.m_MapCanvas.Height);
            if (!this.radioButton_Free.Checked)
            {
                // Aqua lines every width/48 pixels (8.75 for 420), aligned to the offset and drawn
                // only at non-negative x; these are the bands that GetNowMapCntOfs counts. The red
                // line marks the center that snapping aims at.
                for (float i = this.m_MapOffset.X - this.m_MapCanvas.Width; i < this.m_MapCanvas.Width; i += this.m_MapCanvas.Width / 48f)
                {
                    if (i >= 0f)
                    {
                        this.m_MapGraphic.DrawLine(this.m_MapLinePen, (int) i, 0, (int) i, this.m_MapCanvas.Height);
                    }
                }
                this.m_MapGraphic.DrawLine(this.m_MapLinePenC, this.m_MapCanvas.Width / 2, 0, this.m_MapCanvas.Width / 2, this.m_MapCanvas.Height);
            }
            this.pictureBox_Map.Image = this.m_MapCanvas;
        }

        private MapCntOfs GetNowMapCntOfs()
        {
            MapCntOfs ofs = new MapCntOfs(0, 0f);
            float center = this.m_MapCanvas.Width / 2f;
            float bandWidth = this.m_MapCanvas.Width / 48f;
            ofs.cnt = -1;
            ofs.ofs = this.m_MapCanvas.Width;
            for (int i = 0; i < 96; i++)
            {
                float linePos = this.m_MapOffset.X + (i * bandWidth);
                if (linePos < 0f)
                {
                    continue;
                }
                float lineX = linePos % this.m_MapCanvas.Width;
                float dist = center - lineX;
                if (Math.Abs(dist) < bandWidth)
                {
                    float nextLineX = (this.m_MapOffset.X + ((i + 1) * bandWidth)) % this.m_MapCanvas.Width;
                    float nextDist = center - nextLineX;
                    // Returns whichever of this line and the next is nearer; a tie goes to the
                    // next line.
                    if (Math.Abs(dist) < Math.Abs(nextDist))
                    {
                        ofs.ofs = dist;
                        ofs.cnt = i;
                        return ofs;
                    }
                    ofs.ofs = nextDist;
                    ofs.cnt = i + 1;
                    return ofs;
                }
            }
            return ofs;
        }

        private void pictureBox_Map_MouseDown(object sender, MouseEventArgs e)
        {
            this.m_bPictMove = true;
            this.m_MousePointStart = e.Location;
        }

        private void pictureBox_Map_MouseMove(object sender, MouseEventArgs e)
        {
            if (this.m_bPictMove)
            {
                // The step since the previous event moves the map and is kept as the release
                // speed. Resetting the start point makes each step incremental.
                this.m_MapOffsetAcl.X = e.Location.X - this.m_MousePointStart.X;
                this.m_MapOffset.X += e.Location.X - this.m_MousePointStart.X;
                this.MapDraw();
                this.m_MousePointStart = e.Location;
            }
        }

        private void pictureBox_Map_MouseUp(object sender, MouseEventArgs e)
        {
            this.m_bPictMove = false;
            // From here on, each Paint event advances the coasting and snapping one step.
            this.m_bPictMoveAcce = true;
            this.MapDraw();
        }

        private void pictureBox_Map_Paint(object sender, PaintEventArgs e)
        {
            // Coasts by the speed while it is at least 5 or Free is checked, with the speed
            // multiplied by 0.9 each step until it falls below 1; a release at 20 moves 20, 18,
            // 16.2 and so on. Below 5, outside Free, the map snaps to a band.
            if (this.m_bPictMoveAcce)
            {
                if (((this.m_MapOffsetAcl.X < 5.0) && (this.m_MapOffsetAcl.X > -5.0)) && !this.radioButton_Free.Checked)
                {
                    MapCntOfs nowMapCntOfs = this.GetNowMapCntOfs();
                    // The combo is set from the band under the center before the offset moves. If
                    // this changes its index, the change handler runs UpdateMapPosition, which
                    // sets m_MapOffset.X anew before the step below adds to it.
                    this.UpdateTimeZoneComboBox(nowMapCntOfs.cnt);
                    float ofs = nowMapCntOfs.ofs;
                    if (Math.Abs(ofs) > 1.0)
                    {
                        // Closes 20% of the gap per step (10 px gives 2, then 1.6 and so on). The
                        // speed is set to ±1 only to keep the loop running; the 0.9 decay then
                        // gives 0.9, still below 5, so snapping continues.
                        this.m_MapOffset.X += (float) (ofs * 0.2);
                        if (this.m_MapOffsetAcl.X > 0f)
                        {
                            this.m_MapOffsetAcl.X = 1f;
                        }
                        else
                        {
                            this.m_MapOffsetAcl.X = -1f;
                        }
                    }
                    else
                    {
                        // Within 1 pixel the rest of the gap is applied at once and the speed
                        // becomes 0, which ends the motion.
                        this.m_MapOffset.X += ofs;
                        this.m_MapOffsetAcl.X = 0f;
                    }
                }
                else
                {
                    this.m_MapOffset.X += this.m_MapOffsetAcl.X;
                }
                this.MapDraw();
                if ((this.m_MapOffsetAcl.X < 1.0) && (this.m_MapOffsetAcl.X > -1.0))
                {
                    this.m_bPictMoveAcce = false;
                }
                else
                {
                    this.m_MapOffsetAcl.X *= 0.9f;
                }
            }
        }

        private void radioButton_Free_CheckedChanged(object sender, EventArgs e)
        {
            this.MapDraw();
        }

        private void radioButton_Free_EnabledChanged(object sender, EventArgs e)
        {
        }

        private void TimeConvertDlg_FormClosed(object sender, FormClosedEventArgs e)
        {
        }

        private void TimeConvertDlg_Load(object sender, EventArgs e)
        {
        }

        private void UpdateMapPosition(int index)
        {
            TimeZoneData timZoneData = this.m_refWTC.GetTimZoneData(this.m_refWTC.GetTimeZoneDataID_FromIndex(index));
            // BaseUtcOffset leaves out daylight saving. Hours and Minutes share a sign, so -5:30
            // gives -330.
            int utcOfs = (timZoneData.stTimeZoneInfo.BaseUtcOffset.Hours * 60) + timZoneData.stTimeZoneInfo.BaseUtcOffset.Minutes;
            if (this.m_MapCanvas != null)
            {
                float mapPos = ((utcOfs + 1380) * ((float) this.m_MapCanvas.Width)) / 1440f;
                this.m_MapOffset.X = (-mapPos + this.m_MapCanvas.Width) % this.m_MapCanvas.Width;
                this.MapDraw();
            }
        }

        private void UpdateReultText()
        {
            ClockTimeData clockTimesettings;
            // Display format and culture come from the settings combos and are shared by both
            // results.
            clockTimesettings.stCultueID = this.m_refWTC.GetCultureInfoID_FromIndex(this.comboBoxSet_CultureSetting.SelectedIndex);
            clockTimesettings.stDispFormatID = this.m_refWTC.GetForamtTextID_FromIndex(this.comboBoxSet_DispFormat.SelectedIndex);
            clockTimesettings.TimeZoneID = this.m_refWTC.GetTimeZoneDataID_FromIndex(this.comboBox_From.SelectedIndex);
            this.textBox_ResultFrom.Text = this.m_refWTC.GetTimeText(this.m_refWTC.GetTimZoneData(this.m_refWTC.GetTimeZoneDataID_FromIndex(this.comboBox_From.SelectedIndex)).stTimeZoneInfo, clockTimesettings, this.dateTimePicker_Convert.Value, this.checkBox_AddTimeZoneInfo.Checked);
            clockTimesettings.TimeZoneID = this.m_refWTC.GetTimeZoneDataID_FromIndex(this.comboBox_To.SelectedIndex);
            // Both texts pass the From zone's TimeZoneInfo; only the TimeZoneID in
            // clockTimesettings switches from the From zone to the To zone.
            this.textBox_ResultTo.Text = this.m_refWTC.GetTimeText(this.m_refWTC.GetTimZoneData(this.m_refWTC.GetTimeZoneDataID_FromIndex(this.comboBox_From.SelectedIndex)).stTimeZoneInfo, clockTimesettings, this.dateTimePicker_Convert.Value, this.checkBox_AddTimeZoneInfo.Checked);
        }

        private void UpdateTimeZoneComboBox(int now_cnt)
        {
            // Each band is 30 minutes. Adding 1440 before the modulo keeps cnt -1 non-negative (it
            // gives 750), and any count past 48 wraps around. Example: cnt 22 gives 660+780+1440 =
            // 2880, which wraps to 0, UTC.
            int utcOfs = ((now_cnt * 30) + 780) + 1440;
            utcOfs %= 1440;
            int index = this.m_refWTC.GetTimZoneDataIndex_FromUTC_Offs(utcOfs);
            // A negative index means no zone has that offset, so both combos stay unchanged. With
            // Free checked, neither From nor To is selected and nothing is written.
            if (index >= 0)
            {
                if (this.radioButton_From.Checked)
                {
                    this.comboBox_From.SelectedIndex = index;
                }
                if (this.radioButton_To.Checked)
                {
                    this.comboBox_To.SelectedIndex = index;
                }
            }
        }
    }
}
