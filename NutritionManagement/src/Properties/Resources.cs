namespace NutritionManagement.Properties {
    using System.Drawing;
    using System.Globalization;
    using System.Resources;

    /// <summary>
    /// Properties/Resources.resx (NutritionManagement.Properties.Resources): the button images the main form's designer reads.
    /// </summary>
    internal class Resources {

        private static ResourceManager resourceMan;

        internal static ResourceManager ResourceManager {
            get {
                if (resourceMan == null) {
                    resourceMan = new ResourceManager("NutritionManagement.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static CultureInfo Culture { get; set; }

        internal static Bitmap コピー1 {
            get { return (Bitmap)ResourceManager.GetObject("コピー1", Culture); }
        }

        internal static Bitmap ItemSave {
            get { return (Bitmap)ResourceManager.GetObject("ItemSave", Culture); }
        }
    }
}
