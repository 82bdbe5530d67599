using System.IO;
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
            string dir = NewDir();
            CWorldTimeConv wtc = LoadedConv(dir);
            int culture = wtc.GetCultureInfoIndex_FromID("en-US");
            using (TimeSetting dlg = new TimeSetting())
            {
                dlg.InitializeSettings(ref wtc);
                dlg.Show();
                Find<ComboBox>(dlg, "comboBoxSet_DispFormat").SelectedIndex = 4;
                Find<ComboBox>(dlg, "comboBoxSet_CultureSetting").SelectedIndex = culture;
                Find<CheckBox>(dlg, "checkBox_AddTimeZoneInfo").Checked = false;
                Find<Button>(dlg, "button_save").PerformClick();
            }
            string ini = File.ReadAllText(Path.Combine(dir, "ttwtc.ini"));
            Assert.Contains("<stDefCultueID>en-US</stDefCultueID>", ini);
            Assert.Contains("<stDefDispFormatID>4</stDefDispFormatID>", ini);
            Assert.Contains("<bAddTimeZone>false</bAddTimeZone>", ini);

            using (TimeConvertDlg conv = new TimeConvertDlg())
            {
                conv.InitializeSettings(ref wtc);
                Assert.Equal(4, Find<ComboBox>(conv, "comboBoxSet_DispFormat").SelectedIndex);
                Assert.Equal(culture, Find<ComboBox>(conv, "comboBoxSet_CultureSetting").SelectedIndex);
                Assert.False(Find<CheckBox>(conv, "checkBox_AddTimeZoneInfo").Checked);
            }
        }

        [Fact]
        public void CancelPutsBackThePopupListAsLastSaved()
        {
            CWorldTimeConv wtc = LoadedConv();
            using (TimeSetting dlg = new TimeSetting())
            {
                dlg.InitializeSettings(ref wtc);
                dlg.Show();
                Find<Button>(dlg, "button_listSet").PerformClick();
                Find<Button>(dlg, "button_save").PerformClick();
                Find<Button>(dlg, "button_listSet").PerformClick();
                Assert.Equal(3, wtc.m_TimeSettings.PopupListData.Count);
                Find<Button>(dlg, "button_caoncel").PerformClick();
            }
            Assert.Equal(2, wtc.m_TimeSettings.PopupListData.Count);
        }
    }
}
