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
        public void AGifPictureIsNotStoredAndDoesNotStopTheSave()
        {
            string gif = Path.Combine(Path.GetTempPath(), "photo026.gif");
            using (var image = new Bitmap(8, 8)) image.Save(gif, System.Drawing.Imaging.ImageFormat.Gif);
            try { Assert.Equal(0, PhotoMasterManager.Save(10, "photo026.gif", gif)); }
            finally { File.Delete(gif); }
        }
    }
}
