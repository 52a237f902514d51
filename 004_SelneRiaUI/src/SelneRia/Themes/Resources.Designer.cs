namespace SelneRia.Themes {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "15.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class Resources {

        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("SelneRia.Themes.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        public static System.Drawing.Bitmap Agent_Galdanix {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Agent_Galdanix", resourceCulture)));
            }
        }

        public static System.Drawing.Bitmap Agent_LorbeNo {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Agent_LorbeNo", resourceCulture)));
            }
        }

        public static System.Drawing.Bitmap Agent_ZalteNor {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Agent_ZalteNor", resourceCulture)));
            }
        }

        public static System.Drawing.Bitmap apply_16x16 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("apply_16x16", resourceCulture)));
            }
        }

        public static System.Drawing.Bitmap cancel_16x16 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("cancel_16x16", resourceCulture)));
            }
        }

        public static System.Drawing.Bitmap component_alarm_128 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("component_alarm_128", resourceCulture)));
            }
        }

        public static System.Drawing.Bitmap component_brake_128 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("component_brake_128", resourceCulture)));
            }
        }

        public static System.Drawing.Bitmap component_turbo_128 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("component_turbo_128", resourceCulture)));
            }
        }

        public static System.Drawing.Bitmap component_unknown_128 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("component_unknown_128", resourceCulture)));
            }
        }

        public static System.Drawing.Bitmap download_16x16 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("download_16x16", resourceCulture)));
            }
        }

        public static System.Drawing.Bitmap nav_contact_24 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("nav_contact_24", resourceCulture)));
            }
        }

        public static System.Drawing.Bitmap nav_device_unknown_24 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("nav_device_unknown_24", resourceCulture)));
            }
        }

        public static System.Drawing.Bitmap nav_download_24 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("nav_download_24", resourceCulture)));
            }
        }

        public static System.Drawing.Bitmap nav_engine_24 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("nav_engine_24", resourceCulture)));
            }
        }

        public static System.Drawing.Bitmap nav_film_24 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("nav_film_24", resourceCulture)));
            }
        }

        public static System.Drawing.Bitmap nav_galrilor_24 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("nav_galrilor_24", resourceCulture)));
            }
        }

        public static System.Drawing.Bitmap nav_home_24 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("nav_home_24", resourceCulture)));
            }
        }

        public static System.Drawing.Bitmap nav_music_record_24 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("nav_music_record_24", resourceCulture)));
            }
        }

        public static System.Drawing.Bitmap nav_picture_24 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("nav_picture_24", resourceCulture)));
            }
        }

        public static System.Drawing.Bitmap nav_product_24 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("nav_product_24", resourceCulture)));
            }
        }

        public static System.Drawing.Bitmap nav_settings_24 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("nav_settings_24", resourceCulture)));
            }
        }

        public static System.Drawing.Bitmap nav_shopping_bag_24 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("nav_shopping_bag_24", resourceCulture)));
            }
        }

        public static System.Drawing.Bitmap nav_thundertiger_24 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("nav_thundertiger_24", resourceCulture)));
            }
        }

        public static System.Drawing.Bitmap nav_video_24 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("nav_video_24", resourceCulture)));
            }
        }
    }
}
