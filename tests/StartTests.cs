/*
 * Starts the converter against fresh folders and checks four things: a missing or broken ttwtc.ini
 * is rewritten with defaults, saved settings load back, unusable popup settings are replaced on
 * load, and the hidden main form quits from its End menu item.
 */
using System.IO;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace TT_WTCnv2.Tests
{
    /// <summary>
    /// Tests run one at a time, as set above. They drive WinForms message loops and pick forms from
    /// the process-wide Application.OpenForms list, which tests running in parallel would share.
    /// </summary>
    public class StartTests
    {
        [Fact]
        public void MissingIniIsWrittenWithDefaultsAndSavedChangesComeBack()
        {
            // A new empty folder has no ini, so loading writes one with the defaults.
            string dir = TestSetup.NewDir();
            CWorldTimeConv wtc = TestSetup.LoadedConv(dir);
            string ini = File.ReadAllText(Path.Combine(dir, "ttwtc.ini"));
            Assert.Contains("<stDefCultueID>ja-JP</stDefCultueID>", ini);
            Assert.Contains("<stFontName>MS UI Gothic</stFontName>", ini);
            Assert.Single(wtc.m_TimeSettings.PopupListData);

            wtc.m_TimeSettings.stDefDispFormatID = 3;
            wtc.m_TimeSettings.bAddTimeZone = false;
            Assert.True(wtc.SaveSettingData());

            // A second converter loading the same folder must see the saved format and zone-name
            // flag, and still exactly one clock.
            CWorldTimeConv again = TestSetup.LoadedConv(dir);
            Assert.Equal(3, again.m_TimeSettings.stDefDispFormatID);
            Assert.False(again.m_TimeSettings.bAddTimeZone);
            Assert.Single(again.m_TimeSettings.PopupListData);
        }

        [Fact]
        public void UnusablePopupLookOrUnreadableIniFallsBackToTheDefaults()
        {
            string dir = TestSetup.NewDir();
            CWorldTimeConv wtc = TestSetup.LoadedConv(dir);
            // An empty font name and size 20 are both expected to be replaced by the defaults on
            // the next load.
            wtc.m_TimeSettings.PopupForm.stFontName = "";
            wtc.m_TimeSettings.PopupForm.nFontSize = 20;
            wtc.SaveSettingData();
            wtc = TestSetup.LoadedConv(dir);
            Assert.Equal("MS UI Gothic", wtc.m_TimeSettings.PopupForm.stFontName);
            Assert.Equal(12, wtc.m_TimeSettings.PopupForm.nFontSize);

            // A background with alpha 0 comes back opaque, and this font name is expected to be
            // replaced by the default.
            wtc.m_TimeSettings.PopupForm.backCol = new ColorARGB(0, 10, 20, 30);
            wtc.m_TimeSettings.PopupForm.stFontName = "DejaVu Sans";
            wtc.SaveSettingData();
            wtc = TestSetup.LoadedConv(dir);
            Assert.Equal(255, wtc.m_TimeSettings.PopupForm.backCol.A);
            Assert.Equal("MS UI Gothic", wtc.m_TimeSettings.PopupForm.stFontName);

            string ini = Path.Combine(dir, "ttwtc.ini");
            // Text that is not XML must not stop loading: the defaults are used and the file is
            // written again.
            File.WriteAllText(ini, "not xml");
            wtc = TestSetup.LoadedConv(dir);
            Assert.Equal("ja-JP", wtc.m_TimeSettings.stDefCultueID);
            Assert.Contains("<TimeDispSettings", File.ReadAllText(ini));
        }

        [Fact]
        public void MainWindowIsHiddenAndTheEndMenuEndsTheProgram()
        {
            MainForm main = new MainForm();
            bool hidden = false;
            int ticks = 0;
            // The timer fires inside Application.Run's message loop. The first tick records
            // whether the main form is hidden and clicks the End item. The second-tick exit keeps
            // the test from hanging, and ticks must end at 1.
            using (Timer timer = new Timer { Interval = 500 })
            {
                timer.Tick += (s, e) =>
                {
                    // A second tick means 終了 did not end the message loop.
                    if (ticks++ > 0) { Application.ExitThread(); return; }
                    hidden = !main.Visible;
                    // The context menu is looked up by name through ToolStripManager rather than
                    // through the form's controls.
                    ToolStrip menu = ToolStripManager.FindToolStrip("contextMenuStrip1");
                    ((ToolStripMenuItem)menu.Items["ToolStripMenuItem_End"]).PerformClick();
                };
                timer.Start();
                Application.Run(main);
            }
            Assert.True(hidden);
            Assert.Equal(1, ticks);
        }
    }
}
