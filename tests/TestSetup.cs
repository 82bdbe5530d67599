/*
 * Shared helpers for the tests. Each converter gets a new folder under the temp path, so ini files
 * never collide, and controls are found by name.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace TT_WTCnv2.Tests
{
    // CWorldTimeConv set up as MainForm sets it up, on its own temporary folder.
    static class TestSetup
    {
        public static string NewDir()
        {
            // The GUID in N format makes the folder name unique, so every new folder starts
            // without an ini.
            string dir = Path.Combine(Path.GetTempPath(), "ttwtc-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }

        public static CWorldTimeConv LoadedConv(string dir = null)
        {
            CWorldTimeConv wtc = new CWorldTimeConv();
            wtc.InitializeList();
            // A null dir gets a fresh folder, so callers that ignore the ini still never share
            // one.
            wtc.LoadTimeDataSetting(dir ?? NewDir());
            return wtc;
        }

        public static TimeSetting ShownSettings(CWorldTimeConv wtc)
        {
            TimeSetting dlg = new TimeSetting();
            dlg.InitializeSettings(ref wtc);
            // The dialog is shown but never closed here; the caller's using block disposes of it.
            dlg.Show();
            return dlg;
        }

        public static T Find<T>(Control form, string name) where T : Control
        {
            // Searches all nested controls and takes the first match. A missing name throws
            // instead of giving null.
            return (T)form.Controls.Find(name, true)[0];
        }
    }
}
