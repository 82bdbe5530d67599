/*
 * Drives the conversion dialog and CWorldTimeConv's text and lookup methods with fixed dates and
 * IANA zone IDs. The tests check the results against the converted wall-clock time. Each test
 * starts from a freshly loaded converter on its own temporary folder, so nothing set here reaches
 * another test. Dialog tests set the combo boxes and the picker directly, then read the result
 * text boxes straight after, so each change must recompute both results.
 */
using System;
using System.Windows.Forms;
using Xunit;
using static TT_WTCnv2.Tests.TestSetup;

namespace TT_WTCnv2.Tests
{
    public class ConverterTests
    {
        [Fact]
        public void ConvertsFromOneZoneToAnotherWithTheZoneNameWhileChecked()
        {
            CWorldTimeConv wtc = LoadedConv();
            using (TimeConvertDlg conv = new TimeConvertDlg())
            {
                // The indices set below come from wtc's lists, so the dialog's combo boxes must
                // list zones and cultures in the same order as wtc.
                conv.InitializeSettings(ref wtc);
                Find<ComboBox>(conv, "comboBox_From").SelectedIndex = wtc.GetTimeZoneDataIndex_FromID("Asia/Tokyo");
                Find<ComboBox>(conv, "comboBox_To").SelectedIndex = wtc.GetTimeZoneDataIndex_FromID("America/New_York");
                Find<DateTimePicker>(conv, "dateTimePicker_Convert").Value = new DateTime(2024, 1, 2, 9, 30, 0);
                // Display format 4 gives the yyyy-MM-ddTHH:mm:ss text that the asserts expect.
                Find<ComboBox>(conv, "comboBoxSet_DispFormat").SelectedIndex = 4;
                Find<ComboBox>(conv, "comboBoxSet_CultureSetting").SelectedIndex = wtc.GetCultureInfoIndex_FromID("en-US");
                CheckBox addZone = Find<CheckBox>(conv, "checkBox_AddTimeZoneInfo");
                TextBox from = Find<TextBox>(conv, "textBox_ResultFrom");
                TextBox to = Find<TextBox>(conv, "textBox_ResultTo");

                addZone.Checked = true;
                // In January Tokyo is UTC+9 and New York is UTC-5. So 09:30 on 2 January in Tokyo
                // is 00:30 UTC, which is 19:30 on 1 January in New York. With the box checked,
                // each side gets its zone's standard name in parentheses.
                Assert.Equal("2024-01-02T09:30:00(" + TimeZoneInfo.FindSystemTimeZoneById("Asia/Tokyo").StandardName + ")", from.Text);
                Assert.Equal("2024-01-01T19:30:00(" + TimeZoneInfo.FindSystemTimeZoneById("America/New_York").StandardName + ")", to.Text);
                // Unchecking must refresh both boxes at once, without any other input changing.
                addZone.Checked = false;
                Assert.Equal("2024-01-02T09:30:00", from.Text);
                Assert.Equal("2024-01-01T19:30:00", to.Text);

                // 02:30 is skipped in New York on 10 March 2024; it is read as standard time.
                Find<ComboBox>(conv, "comboBox_From").SelectedIndex = wtc.GetTimeZoneDataIndex_FromID("America/New_York");
                Find<ComboBox>(conv, "comboBox_To").SelectedIndex = wtc.GetTimeZoneDataIndex_FromID("Asia/Tokyo");
                Find<DateTimePicker>(conv, "dateTimePicker_Convert").Value = new DateTime(2024, 3, 10, 2, 30, 0);
                // Read as UTC-5, 02:30 is 07:30 UTC, which is 16:30 the same day in Tokyo. The
                // zone-name box is still unchecked, so no name follows.
                Assert.Equal("2024-03-10T16:30:00", to.Text);
            }
        }

        [Fact]
        public void TimeTextJudgesDaylightSavingOnTheConvertedTime()
        {
            CWorldTimeConv wtc = LoadedConv();
            TimeZoneInfo sydney = TimeZoneInfo.FindSystemTimeZoneById("Australia/Sydney");
            TimeZoneInfo newYork = TimeZoneInfo.FindSystemTimeZoneById("America/New_York");
            // At 12:00 on 10 March, Sydney (UTC+11) is at 01:00 UTC. New York then reads 20:00 on
            // 9 March, six hours before its 07:00 UTC switch, so the standard name is expected.
            ClockTimeData clk = new ClockTimeData { TimeZoneID = newYork.Id, stCultueID = "en-US", stDispFormatID = 4 };
            // Each Sydney date lies past New York's switch (10 March, 3 November 2024); the converted
            // time does not yet.
            Assert.Equal("2024-03-09T20:00:00(" + newYork.StandardName + ")", wtc.GetTimeText(sydney, clk, new DateTime(2024, 3, 10, 12, 0, 0), true));
            // At 12:00 on 3 November, Sydney is again at 01:00 UTC. That is 21:00 on 2 November in
            // New York under UTC-4, before the 06:00 UTC switch back, so the daylight name is
            // expected.
            Assert.Equal("2024-11-02T21:00:00(" + newYork.DaylightName + ")", wtc.GetTimeText(sydney, clk, new DateTime(2024, 11, 3, 12, 0, 0), true));
        }

        [Fact]
        public void UnknownIdsFallBackToTheFirstEntryOfTheirList()
        {
            CWorldTimeConv wtc = LoadedConv();
            DateTime time = new DateTime(2024, 3, 4, 5, 6, 7);
            // None of these IDs is expected to be in the converter's lists, so each one must fall
            // back on its own to its list's first entry.
            ClockTimeData unknown = new ClockTimeData { TimeZoneID = "No/Such_Zone", stCultueID = "xx-XX", stDispFormatID = 99 };
            ClockTimeData first = new ClockTimeData
            {
                TimeZoneID = wtc.GetTimeZoneDataID_FromIndex(0),
                stCultueID = wtc.GetCultureInfoID_FromIndex(0),
                stDispFormatID = wtc.GetForamtTextID_FromIndex(0),
            };
            // The clock built from the index-0 IDs checks all three fallbacks in one call, without
            // depending on what those first entries are.
            Assert.Equal(wtc.GetTimeText(TimeZoneInfo.Utc, first, time, true), wtc.GetTimeText(TimeZoneInfo.Utc, unknown, time, true));
        }

        [Fact]
        public void MapOffsetPicksAMarkedZoneFirstThenTheFirstZoneAndRoundsDownOddOffsets()
        {
            CWorldTimeConv wtc = LoadedConv();
            // firstWith finds the first zone whose base offset, ignoring daylight saving, equals
            // the given minutes, or gives -1 when none does.
            Func<int, int> firstWith = minutes => wtc.m_TimeZoneDataList.FindIndex(z => z.stTimeZoneInfo.BaseUtcOffset.TotalMinutes == minutes);

            // 345 minutes (5:45) has an exact zone. 1140 minutes (19 hours) is expected to be read
            // as 1140 - 1440 = -300, that is UTC-5.
            Assert.Equal(firstWith(345), wtc.GetTimZoneDataIndex_FromUTC_Offs(345));
            Assert.Equal(firstWith(-300), wtc.GetTimZoneDataIndex_FromUTC_Offs(1140));
            // 555 minutes (9:15) has no zone and is expected to go to the 540-minute zone. 1500
            // minutes (25 hours) finds nothing and gives -1.
            Assert.Equal(firstWith(540), wtc.GetTimZoneDataIndex_FromUTC_Offs(555));
            Assert.Equal(-1, wtc.GetTimZoneDataIndex_FromUTC_Offs(1500));

            int tokyo = wtc.GetTimeZoneDataIndex_FromID("Asia/Tokyo");
            TimeZoneData marked = wtc.m_TimeZoneDataList[tokyo];
            // Marking Tokyo with prio 1 must make it win over an earlier zone with the same
            // 540-minute offset. The NotEqual check below makes sure such an earlier zone exists;
            // without one, the last assert would prove nothing.
            marked.prio = 1;
            wtc.m_TimeZoneDataList[tokyo] = marked;
            Assert.NotEqual(firstWith(540), tokyo);
            Assert.Equal(tokyo, wtc.GetTimZoneDataIndex_FromUTC_Offs(540));
        }
    }
}
