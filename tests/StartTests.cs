using System.IO;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace TT_WTCnv2.Tests
{
    public class StartTests
    {
        [Fact]
        public void MissingIniIsWrittenWithDefaultsAndSavedChangesComeBack()
        {
            string dir = TestSetup.NewDir();
            CWorldTimeConv wtc = TestSetup.LoadedConv(dir);
            string ini = File.ReadAllText(Path.Combine(dir, "ttwtc.ini"));
            Assert.Contains("<stDefCultueID>ja-JP</stDefCultueID>", ini);
            Assert.Contains("<stFontName>MS UI Gothic</stFontName>", ini);
            Assert.Single(wtc.m_TimeSettings.PopupListData);

            wtc.m_TimeSettings.stDefDispFormatID = 3;
            wtc.m_TimeSettings.bAddTimeZone = false;
            Assert.True(wtc.SaveSettingData());

            CWorldTimeConv again = TestSetup.LoadedConv(dir);
            Assert.Equal(3, again.m_TimeSettings.stDefDispFormatID);
            Assert.False(again.m_TimeSettings.bAddTimeZone);
            Assert.Single(again.m_TimeSettings.PopupListData);
        }
    }
}
