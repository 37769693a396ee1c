namespace MeisterManagement.Properties {
    using System.Drawing;
    using System.Globalization;
    using System.Resources;

    /// <summary>
    /// Properties/Resources.resx (MeisterManagement.Properties.Resources): the print preview's tool icons and the
    /// picture shown for a product without an image.
    /// </summary>
    internal class Resources {

        private static ResourceManager resourceMan;

        internal static ResourceManager ResourceManager {
            get {
                if (resourceMan == null) {
                    resourceMan = new ResourceManager("MeisterManagement.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static CultureInfo Culture { get; set; }

        internal static Icon ToolPrint {
            get { return (Icon)ResourceManager.GetObject("ToolPrint", Culture); }
        }

        internal static Icon ToolPage1 {
            get { return (Icon)ResourceManager.GetObject("ToolPage1", Culture); }
        }

        internal static Icon ToolPage2 {
            get { return (Icon)ResourceManager.GetObject("ToolPage2", Culture); }
        }

        internal static Icon ToolZoomOut {
            get { return (Icon)ResourceManager.GetObject("ToolZoomOut", Culture); }
        }

        internal static Icon ToolZoomIn {
            get { return (Icon)ResourceManager.GetObject("ToolZoomIn", Culture); }
        }

        internal static Icon ToolPagePrev {
            get { return (Icon)ResourceManager.GetObject("ToolPagePrev", Culture); }
        }

        internal static Icon ToolPageNext {
            get { return (Icon)ResourceManager.GetObject("ToolPageNext", Culture); }
        }

        internal static Icon ToolClose {
            get { return (Icon)ResourceManager.GetObject("ToolClose", Culture); }
        }

        internal static Bitmap Noimage {
            get { return (Bitmap)ResourceManager.GetObject("Noimage", Culture); }
        }
    }
}
