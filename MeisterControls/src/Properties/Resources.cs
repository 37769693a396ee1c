namespace MeisterControls.Properties {
    using System.Drawing;
    using System.Globalization;
    using System.Resources;

    /// <summary>
    /// Properties/Resources.resx (MeisterControls.Properties.Resources): the images the designers read.
    /// </summary>
    internal class Resources {

        private static ResourceManager resourceMan;

        internal static ResourceManager ResourceManager {
            get {
                if (resourceMan == null) {
                    resourceMan = new ResourceManager("MeisterControls.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static CultureInfo Culture { get; set; }

        internal static Bitmap 下矢印1 {
            get { return (Bitmap)ResourceManager.GetObject("下矢印1", Culture); }
        }
    }
}
