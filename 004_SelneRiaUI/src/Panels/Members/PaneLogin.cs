/*
 * Login panel whose button runs an interactive sign-in flow, together with a strongly typed
 * accessor for this namespace's string resources. Login first asks SessionManager whether a
 * session already exists and returns if so; otherwise it shows LoginForm2 modally in a loop,
 * trying SessionManager.Default.Login after each OK and reshowing the dialog after a failure until
 * a login succeeds or the dialog is dismissed. The Resources class creates its ResourceManager on
 * first use and reads each string with an optional culture override.
 */
using System;
using System.ComponentModel;
using System.Text;
using System.Windows.Forms;

namespace SelneRia.UI.Panels.Members
{
    /// <summary>
    /// 登录面板
    /// </summary>
    public partial class PaneLogin : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// 初始化<see cref="PaneLogin"/>的新实例。
        /// </summary>
        public PaneLogin()
        {
            this.InitializeComponent();

            this.btnLogin.Click += (sender, e) =>
            {
                this.Login();
            };
        }

        /// <summary>
        /// 获取或者设置当前应用程序面板配置
        /// </summary>
        [Browsable(false)]
        public IUserSettings Settings { get; set; }
        /// <summary>
        /// 登陆
        /// </summary>
        public void Login()
        {
            // The wait form is disposed as soon as the check returns, including on the early
            // return when CheckLogin reports an existing login.
            using (WaitForm wf = new WaitForm(this.FindForm(), SR.CheckLoginState, SR.ConnectingToService))
            {
                if (SessionManager.Default.CheckLogin(null))
                    return;
            }

            // A single dialog instance serves every retry, so an ErrorMessage set in a catch block
            // is on the instance that the next ShowDialog shows.
            LoginForm2 frm = new LoginForm2(this.Settings)
            {
                Text = SR.Login,
                StartPosition = FormStartPosition.CenterParent,
                ShowInTaskbar = false,
            };
            while (true)
            {
                var result = frm.ShowDialog(this);
                // Abort and any other non-OK result end the loop the same way; neither branch
                // tries to log in.
                if (result == DialogResult.Abort)
                {
                    break;
                }
                else if (result != DialogResult.OK)
                {
                    break;
                }

                try
                {
                    using (WaitForm wf = new WaitForm(this.FindForm(), SR.Member_Waiting, "Try to login..."))
                    {
                        SessionManager.Default.Login();
                        // Leaving the using block by break disposes the wait form before the loop
                        // exits.
                        break;
                    }
                }
                catch (RequestException rex)
                {
                    // For AccessDenied and NoMemberPackageError no message is set, so the dialog
                    // reappears with whatever ErrorMessage it held before.
                    if (rex.Code != ResponseCode.AccessDenied && rex.Code != ResponseCode.NoMemberPackageError)
                    {
                        frm.ErrorMessage = rex.Message;
                    }
                    continue;
                }
                catch (Exception ex)
                {
                    // Any other failure puts its message on the dialog and reshows it; the loop
                    // has no retry limit.
                    frm.ErrorMessage = ex.Message;
                    continue;
                }
            }
        }
    }

    /// <summary>
    /// 强类型资源类。
    /// </summary>
    [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources
    {

        /// <summary>
        /// Created on the first ResourceManager read and then reused for every lookup.
        /// </summary>
        private static global::System.Resources.ResourceManager resourceMan;

        /// <summary>
        /// Null by default, in which case GetString uses the current thread's CurrentUICulture.
        /// </summary>
        private static global::System.Globalization.CultureInfo resourceCulture;

        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources()
        {
        }

        /// <summary>
        ///   返回此类使用的缓存的 <see cref="global::System.Resources.ResourceManager"/> 实例。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("SelneRia.UI.Panels.Members.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        /// <summary>
        ///   使用此强类型资源类，为所有资源查找
        ///   重写当前线程的 CurrentUICulture 属性。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture
        {
            get
            {
                return resourceCulture;
            }
            set
            {
                resourceCulture = value;
            }
        }

        /// <summary>
        ///   查找类似 Connecting 的本地化字符串。
        /// </summary>
        internal static string Connecting
        {
            get
            {
                // Like the other two properties, returns null when the key is absent from the
                // resources.
                return ResourceManager.GetString("Connecting", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 Normal 的本地化字符串。
        /// </summary>
        internal static string Normal
        {
            get
            {
                return ResourceManager.GetString("Normal", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 Security 的本地化字符串。
        /// </summary>
        internal static string Security
        {
            get
            {
                return ResourceManager.GetString("Security", resourceCulture);
            }
        }
    }

}
