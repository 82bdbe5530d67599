/*
 * Enables visual styles, keeps GDI text rendering as the control default, and runs MainForm's
 * message loop until it closes.
 */
using System;
using System.Windows.Forms;

namespace TT_WTCnv2
{
    static class Program
    {
        /// <summary>
        /// アプリケーションのメイン エントリ ポイントです。
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new MainForm());
        }
    }
}
