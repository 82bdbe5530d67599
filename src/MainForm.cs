/*
 * Runs a tray-only clock application: the form stays hidden, and the tray icon's events drive
 * everything. On startup it builds the world time converter from the system lists and the settings
 * file in the program folder. Moving the mouse over the icon counts down moves, and once enough
 * moves and time have passed it shows the configured clocks in a popup form or a balloon.
 * Double-clicking opens a conversion dialog, and the context menu opens a modal settings dialog or
 * exits. Both dialogs get the same converter by reference. A popup-in-progress flag makes the
 * click and settings handlers wait while the popup is being set up.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace TT_WTCnv2
{
    public partial class MainForm : Form
    {
        TimeSetting m_fTimeSettings;
        TimeConvertDlg m_fTimeConvertDlg;
        CWorldTimeConv m_WorldTimeConv;

        /// <summary>
        /// 日時表示用ポップフォーム
        /// </summary>
        public PopupForm m_fPopupForm;
        // 日時表示のポップフォームを使うか否か
        bool m_bPopupForm;

        /// <summary>
        /// ステータスの表示
        /// </summary>
        int m_nShowBalloonTip; // 表示時間
        /// <summary>
        /// Counts down one per mouse move and is reset to 20 after each display and whenever the
        /// context menu paints; a display can only happen once it reaches 0.
        /// </summary>
        int m_nShowBalloonTipCnt; // 更新回数(3.5秒中マウスカーソルがMenuStripの上に行った回数たち
        /// <summary>
        /// Start of the current waiting period; a new display needs more than m_nShowBalloonTip
        /// milliseconds since this time.
        /// </summary>
        DateTime m_nShowBalloonTime;// ステータスメニューの表示時刻
        // ポップアップフォームが起動中か。(Garbageコレクトの問題対応),
        bool m_bPopupFormMove;


        /// <summary>
        /// The lists must be built before the settings are loaded, because loading looks up default
        /// culture, format and zone entries in them.
        /// </summary>
        public MainForm()
        {
            InitializeComponent();

            this.ShowInTaskbar = false;
            this.WindowState = FormWindowState.Minimized;

            m_WorldTimeConv = new CWorldTimeConv();
            m_WorldTimeConv.InitializeList();
            // The settings file lives in the application's startup folder; a missing or unreadable
            // file is replaced by the defaults.
            m_WorldTimeConv.LoadTimeDataSetting(Application.StartupPath);

            m_bPopupForm = true;
            m_bPopupFormMove = false;

            InitPopupCounter();
        }
        /// <summary>
        /// タイムゾーン情報からバルーンチップ表示用の文字列を取得する処理
        /// </summary>
        /// <param name="lst"></param>
        /// <returns></returns>
        string GetBaloonTipText(ref System.Collections.Generic.List<ClockTimeData> lst)
        {
            string buf = "";

            foreach (ClockTimeData time in lst)
            {
                // Each configured clock becomes one line: the current local time converted to its
                // zone and always followed by the zone abbreviation.
                buf += m_WorldTimeConv.GetTimeText(TimeZoneInfo.Local, time, DateTime.Now, true);
                buf += "\n";
            }
            return buf;
        }
        /// <summary>
        /// Form1_Load
        /// </summary> 
        private void Form1_Load(object sender, EventArgs e)
        {
            // The app runs only from the tray icon, so the main window stays hidden. Application.Run
            // shows the form after Load, so the hide is queued to run after that.
            this.BeginInvoke(new MethodInvoker(this.Hide)); // Load時には表示しない
        }
        /// <summary>
        /// ToolStripMenuItem_End_Click
        /// </summary>
        private void ToolStripMenuItem_End_Click(object sender, EventArgs e)
        {
            this.notifyIcon1.Visible = false;
            Application.Exit();
        }
        /// <summary>
        /// 設定にて、各種初期化を行う
        /// </summary>
        private void ToolStripMenuItem_Settings_Click(object sender, EventArgs e)
        {

            // A settings dialog is only opened when none exists or the earlier one has been
            // destroyed.
            if ((m_fTimeSettings == null) || (m_fTimeSettings.Created == false))
            {
                // Spins until the mouse-move handler clears the popup flag, so a popup is not
                // disposed while it is being set up.
                while (m_bPopupFormMove) { }
                if ((m_bPopupForm == true) && (m_fPopupForm != null) && (m_fPopupForm.Visible == true))
                {
                    m_fPopupForm.DisposeCanvas();
                    m_fPopupForm.Dispose();
                    m_fPopupForm = null;
                }

                m_fTimeSettings = new TimeSetting();
                m_fTimeSettings.InitializeSettings(ref m_WorldTimeConv);
                // Modal, so this handler returns only after the dialog closes; the dialog is then
                // disposed and a new one is made next time.
                m_fTimeSettings.ShowDialog(this); // モーダルでウィンドウ表示
                m_fTimeSettings.Dispose();
            }
        }
        /// <summary>
        /// サンプル：MenuStrip上をDoubleMouseClick
        /// </summary>  
        private void notifyIcon1_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // The designer wires double-click to this handler, while the single-click event goes
            // to the empty notifyIcon1_MouseClick_1, so the conversion dialog opens only on
            // double-click.
            notifyIcon1_MouseClick(sender, e);
        }
        /// <summary>
        /// サンプル：MenuStrip上をMouseClick
        /// </summary>
        private void notifyIcon1_MouseClick(object sender, MouseEventArgs e)
        {
            while (m_bPopupFormMove) { }
            if ((m_bPopupForm == true) && (m_fPopupForm != null) && (m_fPopupForm.Visible == true))
            {
                m_fPopupForm.DisposeCanvas();
                m_fPopupForm.Dispose();
                m_fPopupForm = null;
            }


            // A new modeless dialog is created on every double-click; the field only keeps the
            // latest one.
            m_fTimeConvertDlg = new TimeConvertDlg();
            m_fTimeConvertDlg.InitializeSettings(ref m_WorldTimeConv);
            m_fTimeConvertDlg.Show();
        }


        /// <summary>
        /// サンプル：カウンタの初期化
        /// </summary>
        void InitPopupCounter()
        {
            // 4000 ms is both how long a balloon or popup stays up and the least time between two
            // displays.
            m_nShowBalloonTip = 4000;// misec表示
            m_nShowBalloonTipCnt = 20; // マウスが20回動かないとバルーンが表示されない状態にする
            m_nShowBalloonTime = DateTime.Now;  // 表示したときの時刻を更新
        }
        /// <summary>
        /// ポップアップの時刻表示を非表示にしたくない単体ウィンドウの起動
        /// </summary>
        /// <returns></returns>
        bool IsPopupFormCtrl()
        {
            // Returns true only when popup mode is on and the popup is not already visible; the
            // caller has made sure m_fPopupForm exists.
            if (m_bPopupForm == false) return false;
            if (m_fPopupForm.Visible == true) return false; // 自分のバルーンは表示しない

            return true;
        }
        /// <summary>
        /// サンプル：MenuStrip上をマウスが移動した場合のイベント
        /// </summary>
        private void notifyIcon1_MouseMove(object sender, MouseEventArgs e)
        {
            // Elapsed time in ticks; at 10,000 ticks per millisecond, the 4000 ms wait is
            // 40,000,000 ticks.
            long nowtime_cnt = DateTime.Now.Ticks - m_nShowBalloonTime.Ticks;

            // インスタンス内存在し、表示期間をすぎて、マウスが動いた回数が20回で、誰かのポップアップが表示されてない
            if ((this.notifyIcon1.BalloonTipText != null) && (nowtime_cnt > m_nShowBalloonTip * TimeSpan.TicksPerMillisecond) &&
                (m_nShowBalloonTipCnt <= 0))
            {
                // Resets the counter to 20, and the decrement at the end of this same call makes
                // it 19, so a new display comes at the earliest on the 20th move after this one,
                // and only once 4 seconds have passed.
                InitPopupCounter();

                String BalloonText = GetBaloonTipText(ref m_WorldTimeConv.m_TimeSettings.PopupListData);
                // 設定で単体フォームを表示しない設定になっている
                if( m_bPopupForm == false)
                { // Notify のバルーンで表示する
                    this.notifyIcon1.BalloonTipText = BalloonText;
                    this.notifyIcon1.ShowBalloonTip(m_nShowBalloonTip); // 表示する
                }
                else
                {
                    // Set while the popup is created and shown; the click and settings handlers
                    // wait on this flag before disposing the popup.
                    m_bPopupFormMove = true;

                    if (m_fPopupForm == null) m_fPopupForm = new PopupForm();
                    // A popup that is still visible is left alone and not refilled; otherwise it
                    // gets the text and the popup look from the settings, is shown and kept above
                    // other windows.
                    if (IsPopupFormCtrl() == true)
                    {
                        m_fPopupForm.SetDispPopup(m_nShowBalloonTip, BalloonText,ref m_WorldTimeConv.m_TimeSettings.PopupForm);
                        m_fPopupForm.Show(this);
                        m_fPopupForm.SetFormLocation();
                        m_fPopupForm.TopMost = true;
                    }
                    m_bPopupFormMove = false;
                }
            }

            // The counter stops at 0, so once enough moves have been made only the time check
            // holds back the next display.
            if (m_nShowBalloonTipCnt > 0)
            {
                m_nShowBalloonTipCnt--; // マウスが動く回数を減らす
            }
        }
        private void notifyIcon1_MouseClick_1(object sender, MouseEventArgs e)
        {
           

        }
        private void notifyIcon1_BalloonTipShown(object sender, EventArgs e)
        {

        }
        private void MainForm_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {

        }

        /// <summary>
        /// Passes every message straight to the base form handling, with no changes.
        /// </summary>
        protected override void WndProc(ref System.Windows.Forms.Message m)
        {
            base.WndProc(ref m);
        }
        /// <summary>
        /// サンプル：NotifyMenu上でのdraw処理
        /// </summary>
        private void contextMenuStrip1_Paint(object sender, PaintEventArgs e)
        {
            // メニュー上で動いたら残り回数チェックは設定する。
            m_nShowBalloonTipCnt = 20;
        }
    }
}
