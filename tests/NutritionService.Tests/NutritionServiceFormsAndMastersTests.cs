using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using NutritionService.BLogic;
using NutritionService.BObject;
using NutritionService.Enums;
using NutritionService.Forms;
using Suite.Tests;
using Xunit;

namespace NutritionService.Tests
{
    /// <summary>Dialogs, charts, meal times and pictures (a part of NutritionServiceTests: one database connection, one at a time).</summary>
    public partial class NutritionServiceTests
    {
        [Fact]
        public void ClosingAConfirmationWithoutItsButtonsAnswersNo()
        {
            bool first = false, second = true;
            TestForms.WhileModal(() => first = DisplayMessage.ShowDialogMessage(0, "C3024", MessageType.Confirmation),
                f => ((Button)f.Controls.Find("btnOk", true)[0]).PerformClick());
            Assert.True(first);

            // The next dialog is closed by the window, not by はい or いいえ.
            TestForms.WhileModal(() => second = DisplayMessage.ShowDialogMessage(0, "C3024", MessageType.Confirmation), f => f.Close());
            Assert.False(second);
        }

        [Fact]
        public void LineChartTakesTwoSeriesOverThreeVisits()
        {
            // As the personal report passes them: the series count (weight, obesity) before the visits.
            using (var chart = new ChartLine())
            {
                string file = chart.SetGraph("LineTest", new[] { "4/1", "5/1", "6/1" }, new double[2, 3] { { 60, 61, 62 }, { 10, 11, 12 } }, 2, 3, 297, 203, 0, 200, 100);
                File.Delete(file);
                Assert.Equal(3, chart.GrathDt.Rows.Count);
                Assert.Equal(new object[] { "6/1", 62.0, 12.0 }, chart.GrathDt.Rows[2].ItemArray);
            }
        }

        [Fact]
        public void MealTimesStayWhenANewOneCannotBeStored()
        {
            List<TimeZoneMaster> before = TimeZoneManager.GetList();
            var zones = new List<TimeZoneMaster>
            {
                new TimeZoneMaster { TimeID = 1, TimeName = "朝" },
                new TimeZoneMaster { TimeID = 2, TimeName = new string('昼', 21) },   // one longer than the column
            };
            try
            {
                Assert.False(TimeZoneManager.Add(zones));
                Assert.Equal(before.Select(z => z.TimeName), TimeZoneManager.GetList().Select(z => z.TimeName));
            }
            finally { TimeZoneManager.Add(before); }
        }

        [Fact]
        public void AGifPictureIsNotStoredAndDoesNotStopTheSave()
        {
            string gif = Path.Combine(Path.GetTempPath(), "photo026.gif");
            using (var image = new Bitmap(8, 8)) image.Save(gif, System.Drawing.Imaging.ImageFormat.Gif);
            try { Assert.Equal(0, PhotoMasterManager.Save(10, "photo026.gif", gif)); }
            finally { File.Delete(gif); }
        }
    }
}
