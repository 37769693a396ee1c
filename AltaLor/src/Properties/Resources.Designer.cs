namespace AltaLor.Properties {
    using System;
    using System.Drawing;
    using System.Globalization;
    using System.Resources;

    /// <summary>
    /// Properties/Resources.resx (AltaLor.Properties.Resources): the message box icons.
    /// </summary>
    internal class Resources {

        private static ResourceManager resourceMan;

        internal static ResourceManager ResourceManager {
            get {
                if (resourceMan == null) {
                    resourceMan = new ResourceManager("AltaLor.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static CultureInfo Culture { get; set; }

        internal static Bitmap MsgError {
            get { return (Bitmap)ResourceManager.GetObject("MsgError", Culture); }
        }

        internal static Bitmap MsgQuestion {
            get { return (Bitmap)ResourceManager.GetObject("MsgQuestion", Culture); }
        }

        internal static Bitmap MsgExclamation {
            get { return (Bitmap)ResourceManager.GetObject("MsgExclamation", Culture); }
        }

        internal static Bitmap MsgInformation {
            get { return (Bitmap)ResourceManager.GetObject("MsgInformation", Culture); }
        }
    }
}
