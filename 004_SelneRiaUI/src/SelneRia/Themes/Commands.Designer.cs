namespace SelneRia.Themes {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "15.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class Commands {

        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("SelneRia.Themes.Commands", typeof(Commands).Assembly);
                }
                return resourceMan;
            }
        }

        public static System.Drawing.Bitmap player_play_24 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("player_play_24", resourceCulture)));
            }
        }

        public static System.Drawing.Bitmap install_yellow_24 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("install_yellow_24", resourceCulture)));
            }
        }

        public static System.Drawing.Bitmap delete_yellow_24 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("delete_yellow_24", resourceCulture)));
            }
        }
    }
}
