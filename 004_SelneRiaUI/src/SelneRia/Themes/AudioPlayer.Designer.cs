namespace SelneRia.Themes {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "15.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class AudioPlayer {

        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("SelneRia.Themes.AudioPlayer", typeof(AudioPlayer).Assembly);
                }
                return resourceMan;
            }
        }

        public static System.Drawing.Bitmap miniplayer_circle_256 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("miniplayer_circle_256", resourceCulture)));
            }
        }

        public static System.Drawing.Bitmap miniplayer_empty_256 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("miniplayer_empty_256", resourceCulture)));
            }
        }

        public static System.Drawing.Bitmap miniplayer_play_256 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("miniplayer_play_256", resourceCulture)));
            }
        }

        public static System.Drawing.Bitmap miniplayer_play_disable_256 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("miniplayer_play_disable_256", resourceCulture)));
            }
        }

        public static System.Drawing.Bitmap miniplayer_stop_256 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("miniplayer_stop_256", resourceCulture)));
            }
        }

        public static System.Drawing.Bitmap miniplayer_stop_disable_256 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("miniplayer_stop_disable_256", resourceCulture)));
            }
        }
    }
}
