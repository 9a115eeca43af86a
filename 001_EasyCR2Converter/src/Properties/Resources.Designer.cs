namespace EasyCR2Converter.Properties {
    
    
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        internal Resources() {
        }
        
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("EasyCR2Converter.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }
        
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }

        internal static System.Drawing.Bitmap app {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("app", resourceCulture)));
            }
        }

        internal static System.Drawing.Bitmap paper_fibers_white {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("paper_fibers_white", resourceCulture)));
            }
        }

        internal static System.Drawing.Bitmap media_stop_red {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("media_stop_red", resourceCulture)));
            }
        }

        internal static System.Drawing.Bitmap photoresize {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("photoresize", resourceCulture)));
            }
        }

        internal static System.Drawing.Bitmap folder_into {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("folder_into", resourceCulture)));
            }
        }

        internal static System.Drawing.Bitmap colors {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("colors", resourceCulture)));
            }
        }

        internal static System.Drawing.Bitmap whitebalance {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("whitebalance", resourceCulture)));
            }
        }
    }
}
