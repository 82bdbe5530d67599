/*
 * Runs the settings dialog modelessly on a loaded converter and presses its buttons to check what
 * reaches the converter's settings and the ini file. The dialog edits wtc's settings in place, so
 * list changes show up in wtc.m_TimeSettings before any button is pressed. Save and OK mark a
 * point that Cancel and closing the form go back to. A new conversion dialog reads the saved
 * defaults, so both forms work from the one settings object.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using static TT_WTCnv2.Tests.TestSetup;

namespace TT_WTCnv2.Tests
{
    public class SettingsTests
    {
        [Fact]
        public void DefaultsTabIsSavedAndOpensTheConverter()
        {
            // Its own folder lets the test read back exactly the ini that this dialog writes.
            string dir = NewDir();
            CWorldTimeConv wtc = LoadedConv(dir);
            int culture = wtc.GetCultureInfoIndex_FromID("en-US");
            using (TimeSetting dlg = ShownSettings(wtc))
            {
                Find<ComboBox>(dlg, "comboBoxSet_DispFormat").SelectedIndex = 4;
                Find<ComboBox>(dlg, "comboBoxSet_CultureSetting").SelectedIndex = culture;
                Find<CheckBox>(dlg, "checkBox_AddTimeZoneInfo").Checked = false;
                Find<Button>(dlg, "button_save").PerformClick();
            }
            // The settings file is XML with one element per setting, so plain substring checks
            // find the saved values.
            string ini = File.ReadAllText(Path.Combine(dir, "ttwtc.ini"));
            Assert.Contains("<stDefCultueID>en-US</stDefCultueID>", ini);
            Assert.Contains("<stDefDispFormatID>4</stDefDispFormatID>", ini);
            Assert.Contains("<bAddTimeZone>false</bAddTimeZone>", ini);

            // A fresh conversion dialog takes its starting format, culture and zone-name box from
            // the saved defaults.
            using (TimeConvertDlg conv = new TimeConvertDlg())
            {
                conv.InitializeSettings(ref wtc);
                Assert.Equal(4, Find<ComboBox>(conv, "comboBoxSet_DispFormat").SelectedIndex);
                Assert.Equal(culture, Find<ComboBox>(conv, "comboBoxSet_CultureSetting").SelectedIndex);
                Assert.False(Find<CheckBox>(conv, "checkBox_AddTimeZoneInfo").Checked);
            }
        }

        [Fact]
        public void CancelOrClosingPutsBackWhatSaveOrOkKept()
        {
            CWorldTimeConv wtc = LoadedConv();
            using (TimeSetting dlg = ShownSettings(wtc))
            {
                // The popup list starts with one clock. Save keeps the first added clock, and
                // Cancel is expected to undo the second, leaving 2.
                Find<Button>(dlg, "button_listSet").PerformClick();
                Find<Button>(dlg, "button_save").PerformClick();
                Find<Button>(dlg, "button_listSet").PerformClick();
                Assert.Equal(3, wtc.m_TimeSettings.PopupListData.Count);
                Find<Button>(dlg, "button_caoncel").PerformClick();
            }
            Assert.Equal(2, wtc.m_TimeSettings.PopupListData.Count);

            using (TimeSetting dlg = ShownSettings(wtc))
            {
                Find<Button>(dlg, "button_listSet").PerformClick();
                // OK keeps the added clock, giving 3.
                Find<Button>(dlg, "button_ok").PerformClick();
            }
            Assert.Equal(3, wtc.m_TimeSettings.PopupListData.Count);
            using (TimeSetting dlg = ShownSettings(wtc))
            {
                // Closing the form after an add is expected to go back to what OK kept, so the
                // count stays 3.
                Find<Button>(dlg, "button_listSet").PerformClick();
                dlg.Close();
            }
            Assert.Equal(3, wtc.m_TimeSettings.PopupListData.Count);
        }

        [Fact]
        public void PopupListAddsMovesAndDeletesClocks()
        {
            CWorldTimeConv wtc = LoadedConv();
            // first is the single default clock, and it stays in front of the two added ones.
            string first = wtc.m_TimeSettings.PopupListData[0].TimeZoneID;
            using (TimeSetting dlg = ShownSettings(wtc))
            {
                ComboBox zone = Find<ComboBox>(dlg, "comboBox_TimeZone");
                ListBox list = Find<ListBox>(dlg, "listBox_PopupList");
                Func<string> order = () => string.Join(",", wtc.m_TimeSettings.PopupListData.Select(c => c.TimeZoneID));
                // listSet adds a clock for the zone picked in comboBox_TimeZone to the end of the
                // list.
                zone.SelectedIndex = wtc.GetTimeZoneDataIndex_FromID("Asia/Tokyo");
                Find<Button>(dlg, "button_listSet").PerformClick();
                zone.SelectedIndex = wtc.GetTimeZoneDataIndex_FromID("America/New_York");
                Find<Button>(dlg, "button_listSet").PerformClick();
                Assert.Equal(first + ",Asia/Tokyo,America/New_York", order());
                Assert.Equal(3, list.Items.Count);

                // Selecting a list row loads its zone into the zone combo. The moved clock stays
                // selected, so repeated presses keep moving the same clock.
                list.SelectedIndex = 1;
                Assert.Equal(wtc.GetTimeZoneDataIndex_FromID("Asia/Tokyo"), zone.SelectedIndex);
                Find<Button>(dlg, "button_listDown").PerformClick();
                Assert.Equal(first + ",America/New_York,Asia/Tokyo", order());
                Assert.Equal(2, list.SelectedIndex);
                // Down on the last row and Up on the first row leave the order unchanged.
                Find<Button>(dlg, "button_listDown").PerformClick();
                Assert.Equal(first + ",America/New_York,Asia/Tokyo", order());
                Find<Button>(dlg, "button_listUp").PerformClick();
                Find<Button>(dlg, "button_listUp").PerformClick();
                Assert.Equal("Asia/Tokyo," + first + ",America/New_York", order());
                Assert.Equal(0, list.SelectedIndex);
                Find<Button>(dlg, "button_listUp").PerformClick();
                Assert.Equal("Asia/Tokyo," + first + ",America/New_York", order());

                // Delete removes the selected clock, which here is Tokyo at row 0.
                Find<Button>(dlg, "button_listDel").PerformClick();
                Assert.Equal(first + ",America/New_York", order());
                Assert.Equal(2, list.Items.Count);
            }
        }

        [Fact]
        public void ChosenFontBecomesThePopupFontAndCancelledColoursChangeNothing()
        {
            CWorldTimeConv wtc = LoadedConv();
            // Setting a background before the dialog opens shows that cancelling leaves the
            // existing value alone.
            wtc.m_TimeSettings.PopupForm.backCol = new ColorARGB(255, 0, 0, 255);
            using (TimeSetting dlg = ShownSettings(wtc))
            {
                ComboBox font = Find<ComboBox>(dlg, "comboBox_font");
                // Switching to whichever font is not selected forces a change. That change is
                // expected to reach the popup settings and the sample label at once.
                font.SelectedIndex = font.SelectedIndex == 0 ? 1 : 0;
                Assert.Equal(font.SelectedItem.ToString(), wtc.m_TimeSettings.PopupForm.stFontName);
                Assert.Equal(font.SelectedItem.ToString(), Find<Label>(dlg, "label_Sample").Font.Name);

                // Each colour button opens a modal dialog, which blocks PerformClick. The timer's
                // ticks run inside that dialog's message loop and cancel it. The timer keeps
                // running, so it also cancels the second dialog.
                using (Timer cancel = new Timer { Interval = 300 })
                {
                    // Presses Cancel on the colour dialog that is open.
                    cancel.Tick += (s, e) => Application.OpenForms.Cast<Form>().Last().DialogResult = DialogResult.Cancel;
                    cancel.Start();
                    Find<TabControl>(dlg, "tabControl1").SelectedIndex = 2;
                    Find<Button>(dlg, "button_backColor").PerformClick();
                    Find<Button>(dlg, "button_FontColor").PerformClick();
                }
                Assert.Equal(new ColorARGB(255, 0, 0, 255), wtc.m_TimeSettings.PopupForm.backCol);
                // The font colour is expected to keep its loaded opaque white value.
                Assert.Equal(new ColorARGB(255, 255, 255, 255), wtc.m_TimeSettings.PopupForm.fontCol);
            }
        }
    }
}
