namespace NutritionControls.Properties {
    using System.Drawing;
    using System.Globalization;
    using System.Resources;

    /// <summary>
    /// Properties/Resources.resx (NutritionControls.Properties.Resources): the images the designers read.
    /// </summary>
    internal class Resources {

        private static ResourceManager resourceMan;

        internal static ResourceManager ResourceManager {
            get {
                if (resourceMan == null) {
                    resourceMan = new ResourceManager("NutritionControls.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static CultureInfo Culture { get; set; }

        internal static Bitmap 係数 {
            get { return (Bitmap)ResourceManager.GetObject("係数", Culture); }
        }
    }
}
