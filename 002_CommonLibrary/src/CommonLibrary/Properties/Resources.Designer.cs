namespace CommonLibrary.Properties {
    
    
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
                    resourceMan = new global::System.Resources.ResourceManager("CommonLibrary.Properties.Resources", typeof(Resources).Assembly);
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

        internal static System.Drawing.Bitmap rss {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("rss", resourceCulture)));
            }
        }

        internal static System.Drawing.Bitmap paper_fibers_white {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("paper_fibers_white", resourceCulture)));
            }
        }

        internal static System.Drawing.Bitmap paper_fibers_yellow {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("paper_fibers_yellow", resourceCulture)));
            }
        }

        internal static System.Drawing.Bitmap about {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("about", resourceCulture)));
            }
        }

        internal static System.Drawing.Bitmap settings {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("settings", resourceCulture)));
            }
        }

        internal static System.Drawing.Bitmap back_innerpages {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("back_innerpages", resourceCulture)));
            }
        }

        internal static System.Drawing.Bitmap server_id_card1 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("server_id_card1", resourceCulture)));
            }
        }

        internal static System.Drawing.Bitmap melvaria_logo {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("melvaria_logo", resourceCulture)));
            }
        }
    }
}
