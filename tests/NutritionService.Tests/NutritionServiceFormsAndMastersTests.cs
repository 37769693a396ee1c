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
