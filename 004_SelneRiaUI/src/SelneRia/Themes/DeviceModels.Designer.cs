namespace SelneRia.Themes {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "15.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class DeviceModels {

        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("SelneRia.Themes.DeviceModels", typeof(DeviceModels).Assembly);
                }
                return resourceMan;
            }
        }

        public static System.Drawing.Bitmap ess_pro_256 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("ess_pro_256", resourceCulture)));
            }
        }

        public static System.Drawing.Bitmap ess_one_256 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("ess_one_256", resourceCulture)));
            }
        }

        public static System.Drawing.Bitmap ess_onex_256 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("ess_onex_256", resourceCulture)));
            }
        }

        public static System.Drawing.Bitmap ess_pro2_256 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("ess_pro2_256", resourceCulture)));
            }
        }
    }
}
