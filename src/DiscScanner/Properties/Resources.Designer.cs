namespace DiscScanner.Properties {
    using System;

    /// <summary>
    /// Strongly typed access to Properties/Resources.resx: the language flags of the menu bar.
    /// </summary>
    internal class Resources {

        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        internal Resources() {
        }

        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("DiscScanner.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static global::System.Globalization.CultureInfo Culture {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        internal static System.Drawing.Bitmap SRP {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("SRP", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap ROM {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("ROM", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap HUN {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("HUN", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap ENG {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("ENG", resourceCulture))); }
        }
    }
}
