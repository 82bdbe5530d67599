/*
 * Shows a borderless, topmost popup with a text string at the lower-right corner of the primary
 * screen's working area. SetDispPopup copies font, colours and size from a settings object,
 * rebuilds the offscreen canvas, sizes the form from the measured text, lays out the controls and
 * draws. Each Paint of the text box then moves the slide-in offset toward zero, lays out again,
 * redraws and counts m_nCounter down, closing the form at zero. The mouse wheel changes the font
 * size and writes it into the stored settings. On closing, the form clears its owner's popup
 * reference, so it needs a MainForm owner.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Printing;

namespace TT_WTCnv2
{
    public partial class PopupForm : Form
    {
        /// <summary>
        /// Offscreen bitmap the text is drawn into; CreateSetCanvas replaces it on every call, and
        /// DisposeCanvas, which CreateSetCanvas calls first, releases it with the Graphics and Font.
        /// </summary>
        public Bitmap m_PopCanvas;
        public Graphics m_PopGraphic;
        public Font m_PopFnt;
        public Brush m_PopFntBrush;
        public int m_FontSize;
        public string m_PopFntName;

        public string m_PopDefFntName;

        public RectangleF m_PopRect;
        public Point m_PopImgOfs;
        public Point m_PopMargin;
        public int m_PopOffsetY = -5;
        public int m_PopOffsetY_Icon = 4;
        public int m_popBaseHeightOfsY = 1;

        /// <summary>
        /// Paint events still to handle. Each Paint of the text box uses one, and the form closes
        /// when the count reaches zero.
        /// </summary>
        public int m_nCounter;
        public string m_PopupStr;
        public SizeF m_stringSize;
        public Point m_startPos;
        public Point m_startPos_pix;
        public Point m_startPos_icon;
        public Point m_startPos_x;
        /// <summary>
        /// Slide offset added to the form's position. SetDispPopup sets X to half the form width,
        /// and each Paint subtracts m_popStartOfsSpd, clamping at zero.
        /// </summary>
        public PointF m_popStartOfsPos;
        public PointF m_popStartOfsSpd;
        public Color m_backColBuf;
        public Color m_backColBuf_Sel;

        public PopupFormSettigData m_refPopupData;

        public PopupForm()
        {
            // InitializeComponent must run first: CreateSetCanvas sizes its bitmap from
            // pictureBox_popup, and m_backColBuf reads pictureBox_X's designer colour.
            InitializeComponent();

            m_PopRect = new RectangleF(0, 0, this.Width, this.Height);
            m_PopDefFntName = "MS UI Gothic";
            m_PopFntName = m_PopDefFntName;
            m_FontSize = 12;
            m_PopFntBrush = Brushes.White;
            m_PopImgOfs.X = 10;
            m_PopImgOfs.Y = 1;
            m_PopMargin.X = 20;
            m_PopMargin.Y = 10;

            m_popStartOfsPos.X = 0;
            m_popStartOfsPos.Y = 0;
            m_popStartOfsSpd.X = 10;
            m_popStartOfsSpd.Y = 0;

            CreateSetCanvas();
            m_nCounter = 0;

            m_backColBuf = pictureBox_X.BackColor;
            m_backColBuf_Sel = Color.FromKnownColor(KnownColor.ButtonHighlight);
        }

        public void CreateSetCanvas()
        {
            // Frees the old bitmap, Graphics and font before replacing them. The new bitmap takes
            // pictureBox_popup's current size.
            DisposeCanvas();
            m_PopCanvas = new Bitmap(pictureBox_popup.Width, pictureBox_popup.Height);
            m_PopGraphic = Graphics.FromImage(m_PopCanvas);
            m_PopFnt = new Font(m_PopFntName, m_FontSize);
            // Resets the drawing rectangle and text size to the whole form; CalcFontWindowSize
            // overwrites them with the measured size.
            m_PopRect.Width = this.Width;
            m_PopRect.Height = this.Height;
            m_stringSize.Width = this.Width;
            m_stringSize.Height = this.Height;
        }

        public void DisposeCanvas()
        {
            if (m_PopGraphic != null)
                m_PopGraphic.Dispose();
            if (m_PopCanvas != null)
                m_PopCanvas.Dispose();
            if (m_PopFnt != null)
                m_PopFnt.Dispose();
            m_PopGraphic = null;
            m_PopCanvas = null;
            m_PopFnt = null;
        }

        public void SetDispPopup(int count, string str, ref PopupFormSettigData dat)
        {
            m_refPopupData = dat;

            m_PopFntName = dat.stFontName;
            m_PopFntBrush = new SolidBrush(dat.fontCol.GetColor());
            m_FontSize = dat.nFontSize;
            this.BackColor = dat.backCol.GetColor();
            pictureBox_popup.BackColor = dat.backCol.GetColor();
            pictureBox_Icon.BackColor = dat.backCol.GetColor();
            pictureBox_X.BackColor = dat.backCol.GetColor();

            // Rebuilt before measuring because CalcFontWindowSize needs m_PopGraphic and a font
            // made from the new name and size.
            CreateSetCanvas();

            m_nCounter = count;
            m_PopupStr = str;
            
            CalcFontWindowSize();
            //スライドアニメーション用
            m_popStartOfsPos.X = this.Width / 2;

            // Runs after CalcFontWindowSize so the position uses the new size. For example, a
            // 198-pixel form with offset 99 and working-area right 1920 lands at X = 1821, with
            // half of it past the edge.
            SetFormLocation();
            DrawPopupString();
        }

        //文字列描画と文字列からポップアップのサイズを割り出す
        void CalcFontWindowSize()
        {
            // A 10000-pixel layout width leaves line breaks to the string itself. For example,
            // text measuring 100 x 16 becomes 110 x 17, and with 24-pixel boxes the form is 110 +
            // 24 + 24 + 40 = 198 by 17 + 20 + 1 = 38.
            m_stringSize = m_PopGraphic.MeasureString(m_PopupStr, m_PopFnt, 10000);
            m_stringSize.Width += m_PopImgOfs.X;
            m_stringSize.Height += m_PopImgOfs.Y;

            m_PopRect.Width = m_stringSize.Width;
            m_PopRect.Height = m_stringSize.Height;

            this.Size = m_stringSize.ToSize();

            this.Width = (int)m_stringSize.Width + pictureBox_Icon.Width + pictureBox_X.Width + m_PopMargin.X * 2;
            this.Height = (int)m_stringSize.Height + m_PopMargin.Y * 2 + m_popBaseHeightOfsY;
        }

        //表示場所の指定
        public void SetFormLocation()
        {
            m_startPos.X = System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Right - this.Size.Width + (int)m_popStartOfsPos.X;
            m_startPos.Y = System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Bottom - this.Size.Height + (int)m_popStartOfsPos.Y + m_PopOffsetY;

            this.SetDesktopLocation(m_startPos.X, m_startPos.Y);

            this.Location = m_startPos;

            // The text box sits right of the icon; with the defaults it is at 24 + 10 + 20 = 54, 1
            // + 10 = 11.
            m_startPos_pix.X = pictureBox_Icon.Width + m_PopImgOfs.X + m_PopMargin.X;
            m_startPos_pix.Y = m_PopImgOfs.Y + m_PopMargin.Y;

            pictureBox_popup.Location = m_startPos_pix;
            pictureBox_popup.Width = (int)m_PopRect.Width;
            pictureBox_popup.Height = (int)m_PopRect.Height;

            m_startPos_icon.X = m_PopMargin.X;
            m_startPos_icon.Y = m_PopMargin.Y + m_PopOffsetY_Icon;
            
            pictureBox_Icon.Location = m_startPos_icon;

            m_startPos_x.X = this.Width - pictureBox_X.Width;
            m_startPos_x.Y = 0;
            pictureBox_X.Location = m_startPos_x;
        }

        void DrawPopupString()
        {
            if (m_PopGraphic != null)
            {
                m_PopGraphic.DrawString(m_PopupStr, m_PopFnt, m_PopFntBrush, m_PopRect);
            }
        }

        //20151012 文字の描画
        private void pictureBox_popup_Paint(object sender, PaintEventArgs e)
        {
            // With a counter of zero or less the handler does nothing, so the form is neither
            // redrawn nor closed here.
            if(m_nCounter > 0)
            {
                if (m_popStartOfsPos.X > 0)
                {
                    m_popStartOfsPos.X -= m_popStartOfsSpd.X;
                    if (m_popStartOfsPos.X < 0)
                        m_popStartOfsPos.X = 0;
                }
                if (m_popStartOfsPos.Y > 0)
                {
                    m_popStartOfsPos.Y -= m_popStartOfsSpd.Y;
                    if (m_popStartOfsPos.Y < 0)
                        m_popStartOfsPos.Y = 0;
                }

                // Layout runs before CreateSetCanvas so the new bitmap takes the resized text
                // box's size.
                SetFormLocation();
                CreateSetCanvas();
                DrawPopupString();
                pictureBox_popup.Image = m_PopCanvas;
                m_nCounter--;

                if (m_nCounter <= 0)
                    this.Close();
            }
        }

        private void PopupForm_SizeChanged(object sender, EventArgs e)
        {
            // Auto-scaling in InitializeComponent resizes the form before the constructor has set
            // the sizes and made the canvas, so the layout waits until the canvas exists.
            if (m_PopCanvas != null)
                SetFormLocation();
        }

        private void PopupForm_MouseMove(object sender, MouseEventArgs e)
        {
            
        }

        //20151012
        private void PopupForm_MouseWheel(object sender, MouseEventArgs e)
        {
            // Each wheel-up event adds one point and each wheel-down event removes one, never
            // going below 1.
            if (e.Delta > 0)
                m_FontSize++;
            else if (m_FontSize > 1)
                m_FontSize--;
            //後で設定を保存する用
            m_refPopupData.nFontSize = m_FontSize;
            // The old font is disposed before it is replaced. CalcFontWindowSize resizes the form
            // now, and the canvas is rebuilt on the next Paint.
            m_PopFnt.Dispose();
            m_PopFnt = new Font(m_PopFntName, m_FontSize);

            CalcFontWindowSize();
        }

        private void pictureBox_X_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void pictureBox_X_MouseMove(object sender, MouseEventArgs e)
        {
            // Highlights the close button under the pointer; MouseLeave restores the colour saved
            // in the constructor.
            pictureBox_X.BackColor = m_backColBuf_Sel;
        }

        private void pictureBox_X_MouseLeave(object sender, EventArgs e)
        {
            pictureBox_X.BackColor = m_backColBuf;
        }

        //2015-10-14 ポップアップを閉じたときにメインフォーム側の参照も解除
        private void PopupForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            ((MainForm)this.Owner).m_fPopupForm = null;
        }
    }
}
