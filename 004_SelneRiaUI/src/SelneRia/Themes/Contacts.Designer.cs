namespace SelneRia.Themes {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "15.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class Contacts {

        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("SelneRia.Themes.Contacts", typeof(Contacts).Assembly);
                }
                return resourceMan;
            }
        }

        public static System.Drawing.Bitmap contacts_normal_32 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("contacts_normal_32", resourceCulture)));
            }
        }

        public static System.Drawing.Bitmap contacts_white_32 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("contacts_white_32", resourceCulture)));
            }
        }

        public static System.Drawing.Bitmap contacts_hover_32 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("contacts_hover_32", resourceCulture)));
            }
        }

        public static System.Drawing.Bitmap contacts_pressed_32 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("contacts_pressed_32", resourceCulture)));
            }
        }

        public static System.Drawing.Bitmap contacts_normal_48 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("contacts_normal_48", resourceCulture)));
            }
        }

        public static System.Drawing.Bitmap contacts_white_48 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("contacts_white_48", resourceCulture)));
            }
        }

        public static System.Drawing.Bitmap contacts_hover_48 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("contacts_hover_48", resourceCulture)));
            }
        }

        public static System.Drawing.Bitmap contacts_pressed_48 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("contacts_pressed_48", resourceCulture)));
            }
        }
    }
}
