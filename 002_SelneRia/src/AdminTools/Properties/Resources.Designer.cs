namespace SelneRia.AdminTools.Properties {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("SelneRia.AdminTools.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        internal static string AdminWebsite {
            get {
                return ResourceManager.GetString("AdminWebsite", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap collapsed_16 {
            get {
                object obj = ResourceManager.GetObject("collapsed_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap collapsed2_16 {
            get {
                object obj = ResourceManager.GetObject("collapsed2_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static byte[] Device_AutorunIco {
            get {
                object obj = ResourceManager.GetObject("Device_AutorunIco", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static byte[] Device_AutorunInf {
            get {
                object obj = ResourceManager.GetObject("Device_AutorunInf", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static System.Drawing.Bitmap edit_16 {
            get {
                object obj = ResourceManager.GetObject("edit_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap edit_24 {
            get {
                object obj = ResourceManager.GetObject("edit_24", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap miniplayer_empty_256 {
            get {
                object obj = ResourceManager.GetObject("miniplayer_empty_256", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap simplicio_error_24 {
            get {
                object obj = ResourceManager.GetObject("simplicio_error_24", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap state_cancelled_32 {
            get {
                object obj = ResourceManager.GetObject("state_cancelled_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap state_error_32 {
            get {
                object obj = ResourceManager.GetObject("state_error_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap state_finished_32 {
            get {
                object obj = ResourceManager.GetObject("state_finished_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap state_running_32 {
            get {
                object obj = ResourceManager.GetObject("state_running_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap state_waiting_32 {
            get {
                object obj = ResourceManager.GetObject("state_waiting_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap state_warning_32 {
            get {
                object obj = ResourceManager.GetObject("state_warning_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap wizard_arrow_16 {
            get {
                object obj = ResourceManager.GetObject("wizard_arrow_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap wizard_arrow_24 {
            get {
                object obj = ResourceManager.GetObject("wizard_arrow_24", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap wizard_arrow_32 {
            get {
                object obj = ResourceManager.GetObject("wizard_arrow_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap wizard_yes_16 {
            get {
                object obj = ResourceManager.GetObject("wizard_yes_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap wizard_yes_24 {
            get {
                object obj = ResourceManager.GetObject("wizard_yes_24", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap wizard_yes_32 {
            get {
                object obj = ResourceManager.GetObject("wizard_yes_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
    }
}
