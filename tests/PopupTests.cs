/*
 * Checks that the popup form grows to fit multi-line time text and makes a new drawing canvas on
 * each call.
 */
using System;
using System.Drawing;
using Xunit;

namespace TT_WTCnv2.Tests
{
    public class PopupTests
    {
        [Fact]
        public void SetDispPopupSizesTheFormToItsText()
        {
            CWorldTimeConv wtc = TestSetup.LoadedConv();
            string text = wtc.GetTimeText(TimeZoneInfo.Utc, wtc.m_TimeSettings.PopupListData[0], new DateTime(2024, 1, 2, 9, 30, 0), true);
            using (PopupForm popup = new PopupForm())
            {
                // Two equal lines must make the form taller than two measured lines and wider than
                // one line plus 48 pixels. The measuring uses the popup's own Graphics and font.
                popup.SetDispPopup(10, text + "\n" + text, ref wtc.m_TimeSettings.PopupForm);
                int oneLine = (int)popup.m_PopGraphic.MeasureString(text, popup.m_PopFnt).Height;
                Assert.True(popup.Height > 2 * oneLine);
                Assert.True(popup.Width > popup.m_PopGraphic.MeasureString(text, popup.m_PopFnt).Width + 48);
                int width = popup.Width;
                Bitmap canvas = popup.m_PopCanvas;

                // Doubling the first line must widen the form, and the canvas kept from the first
                // call must no longer be usable.
                popup.SetDispPopup(10, text + text + "\n" + text, ref wtc.m_TimeSettings.PopupForm);
                Assert.True(popup.Width > width);
                // The previous canvas is released when the next one is made.
                Assert.Throws<ArgumentException>(() => canvas.Width);
            }
        }
    }
}
