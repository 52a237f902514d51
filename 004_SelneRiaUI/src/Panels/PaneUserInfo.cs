/*
 * Shows the server connection status and handles login and logout for the member session. A
 * System.Timers.Timer, started by ConnectServer and stopped by DisconnectServer, checks on a
 * thread-pool thread for internet access and loads the website URLs when they are missing, then
 * stores the outcome in State. The State setter and three external events all call UpdateUI, which
 * moves itself onto the UI thread and picks the message for panelConnecting. Login runs a modal
 * loop of login dialog, wait form and retries.
 */
using System;
using System.Reflection;
using System.Net;
using System.Net.NetworkInformation;
using System.Windows.Forms;
using System.Drawing;
using System.Threading;
using System.Timers;
using DevExpress.XtraEditors;

namespace SelneRia.UI.Panels
{
    public partial class PaneUserInfo : UserControl
    {
        static readonly Common.Logging.ILog log = Common.Logging.LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Raises Elapsed on a thread-pool thread, which is why UpdateUI checks InvokeRequired;
        /// ConnectServer replaces the 5000 ms auto-reset setup below with one-shot ticks.
        /// </summary>
        readonly System.Timers.Timer timerCheckConnection;

        public PaneUserInfo()
        {
            InitializeComponent();

            // The face picture and the display name share one handler, so either opens the member
            // dialog.
            this.pictureFace.Click += new EventHandler(pictureFace_Click);
            this.labelDisplayName.Click += new EventHandler(pictureFace_Click);
            this.btnLogin.Click += (sender, e) =>
            {
                Login();
            };

            timerCheckConnection = new System.Timers.Timer(5000);
            timerCheckConnection.AutoReset = true;
            timerCheckConnection.Elapsed += new ElapsedEventHandler(timerCheckConnection_Elapsed);

            // These events may be raised on any thread; UpdateUI handles the marshaling to the UI
            // thread.
            SessionManager.Default.MemberChanged += delegate
            {
                UpdateUI();
            };
            WebsiteUrls.Default.SettingsLoaded += delegate
            {
                UpdateUI();
            };
            WebsiteUrls.Default.BrowserInitedChanged += delegate
            {
                UpdateUI();
            };

            // init
            this.State = ServerConnectionState.Unknown;

            // theme
            try
            {
                // Any exception while reading the theme is ignored, so the button keeps the
                // colours set in the designer resources.
                Color c = Brivono.Editors.AppTheme.Default.ColorHighlight;
                this.btnLogin.Appearance.BackColor = c;
                this.btnLogin.Appearance.BackColor2 = c;
                this.btnLogin.Appearance.BorderColor = c;
            }
            catch (Exception) { }
        }

        ServerConnectionState state;
        public ServerConnectionState State
        {
            get { return state; }
            set
            {
                // Equal values return early, so UpdateUI runs only on a real change even though
                // the timer sets State on every check.
                if (state == value) return;

                state = value;
                UpdateUI();
            }
        }

        /// <summary>
        /// Milliseconds. It throttles server checks and feeds the "Retry after {0}s" text, e.g.
        /// 30000 gives "Retry after 30s".
        /// </summary>
        int retryInterval = 30 * 1000;

        public void ConnectServer(int retryInterval)
        {
            this.retryInterval = retryInterval;
            this.State = ServerConnectionState.Connecting;

            timerCheckConnection.Interval = 100; // 启动时快速响应
            // With AutoReset false, each tick fires once; the finally block in the handler sets
            // Interval again, which re-arms a stopped one-shot System.Timers.Timer. Ticks
            // therefore run one after another and never overlap.
            timerCheckConnection.AutoReset = false; // 避免 Timer 重叠执行

            // Backdates the timestamp by one full interval so the first tick passes the throttle.
            // With TickCount 1000 and an interval of 30000, the value is -29000, the difference is
            // 30000, which is not below 30000, so the check runs at once.
            latestTimestamp = unchecked(Environment.TickCount - retryInterval);
            running = true;
            timerCheckConnection.Start();
        }

        public void DisconnectServer()
        {
            // Clear running first so a tick already in progress does not re-arm the timer in its
            // finally block.
            running = false;
            timerCheckConnection.Stop();
        }

        int latestTimestamp = 0;
        /// <summary>
        /// Volatile because the timer thread and callers on other threads read and write these
        /// flags.
        /// </summary>
        volatile bool checking = false;
        volatile bool running = false;

        void timerCheckConnection_Elapsed(object sender, ElapsedEventArgs e)
        {
            if (checking) return; // 事件重叠, 直接返回
            checking = true;

            try
            {
                // Going offline returns before the throttle and does not touch latestTimestamp, so
                // the connection can be checked again as soon as internet access comes back.
                if (!InternetHelper.IsConnectionAvailable())
                {
                    this.State = ServerConnectionState.Offline;
                    return;
                }

                // Between attempts the method returns with State unchanged. With 5 s ticks and a
                // 30 s interval, about five ticks in a row return here.
                if (Environment.TickCount - latestTimestamp < retryInterval) return;
                latestTimestamp = Environment.TickCount;

                // 重建 website.xml 时也需要重新连接
                if (WebsiteUrls.Default.ApiUrl_MemberLogin == null)
                {
                    this.State = ServerConnectionState.Connecting;

                    DnsEndPoint endpoint = GlobalSettings.Default.ServerEndPoint;
                    if (endpoint == null) throw new Exception("ServerEndPoint is NULL.");

                    WebsiteXmlDocument webXmlDoc = WebsiteXmlDocument.CreateFrom(endpoint, GlobalSettings.Default.CurrentUICulture);
                    if (webXmlDoc == null) throw new ArgumentNullException();
                    if (webXmlDoc.Website.GetCategory("home") == null) 
                        throw new ArgumentNullException("website.xml do not have HOME category.");
                    WebsiteUrls.Default.LoadFrom(webXmlDoc);
                }

                this.State = ServerConnectionState.Connected;
            }
            catch (Exception ex)
            {
                // latestTimestamp was already updated, so a failure waits a full retryInterval
                // before the next attempt.
                log.Error("Failed to connect server.", ex);
                this.State = ServerConnectionState.Failed;
            }
            finally
            {
                // Runs on every exit, including the early returns. It releases the overlap guard
                // and, unless DisconnectServer ran, arms the next tick in 5 s.
                checking = false;
                if (running) timerCheckConnection.Interval = 5000; // 设置为间隔检测
            }
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            UpdateUI();
        }

        void UpdateUI()
        {
            // Invoke is synchronous, so the timer thread waits until the UI has been updated.
            if (this.InvokeRequired) { Invoke(new ThreadStart(UpdateUI)); return; }

            panelConnecting.AutoSize = true;
            panelConnecting.Dock = DockStyle.Right;

            panelNotLogin.AutoSize = true;
            panelNotLogin.Dock = DockStyle.Right;

            panelLogon.AutoSize = true;
            panelLogon.Dock = DockStyle.Right;

            // Offline, missing URLs or an uninitialised browser leads to a per-state message.
            // Unknown and any other unlisted state fall to default and keep the current text.
            if ((this.State == ServerConnectionState.Offline)
                || (WebsiteUrls.Default.ApiUrl_MemberLogin == null)
                || (WebsiteUrls.Default.BrowserInited == false)
                )
            {
                this.panelConnecting.Visible = true;
                this.panelNotLogin.Visible = false;
                this.panelLogon.Visible = false;

                switch (this.State)
                {
                    default:
                        return;
                    case ServerConnectionState.Offline:
                        pictureLoading.Visible = false;
                        this.labelMessage.Text = "NO INTERNET ACCESS";
                        return;
                    case ServerConnectionState.Waiting:
                        pictureLoading.Visible = false;
                        this.labelMessage.Text = string.Format("Retry after {0}s", retryInterval / 1000);
                        return;
                    case ServerConnectionState.Connecting:
                        pictureLoading.Visible = true;
                        // When the URLs have loaded but the browser is not yet initialised,
                        // Connecting is shown as "Connected" without the spinner.
                        if (WebsiteUrls.Default.ApiUrl_MemberLogin == null)
                            this.labelMessage.Text = Members.Resources.Connecting;
                        else
                        {
                            pictureLoading.Visible = false;
                            this.labelMessage.Text = "Connected";
                            this.labelMessage.ToolTip = "NO login required. All sounds are FREE.";
                        }
                        return;
                    case ServerConnectionState.Connected:
                        pictureLoading.Visible = false;
                        this.labelMessage.Text = "Connected";
                        this.labelMessage.ToolTip = "NO login required. All sounds are FREE.";
                        return;
                    case ServerConnectionState.Failed:
                        pictureLoading.Visible = false;
                        this.labelMessage.Text = "Failed to connect.";
                        return;
                }
            }

            // All other cases show the same layout: only panelConnecting is visible, with the
            // "Connected" message.
            this.panelConnecting.Visible = true;
            this.panelNotLogin.Visible = false;
            this.panelLogon.Visible = false;
            pictureLoading.Visible = false;
            this.labelMessage.Text = "Connected";
            this.labelMessage.ToolTip = "NO login required. All sounds are FREE.";
        }

        void pictureFace_Click(object sender, EventArgs e)
        {
            var form = new Members.MemberForm(Settings);
            form.StartPosition = FormStartPosition.CenterParent;
            form.ShowInTaskbar = false;
            form.ShowDialog(this.FindForm());
        }


        /// <summary>
        /// Hidden from the designer property grid; it is passed to the member and login dialogs.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public IUserSettings Settings { get; set; }
        public void Login()
        {
            // 能否检测
            using (new WaitForm(this.FindForm(), SR.CheckLoginState, SR.ConnectingToService))
            {
                // Returns early when the session is already logged in, so no dialog is shown.
                if (SessionManager.Default.CheckLogin())
                    return; // 发现已经登录了
            }

            // 执行登陆
            LoginForm2 form = new LoginForm2(Settings);
            form.Text = SR.Login;
            form.StartPosition = FormStartPosition.CenterParent;
            form.ShowInTaskbar = false;
            bool retry = true;
            // Each continue below closes the wait form and shows the login dialog again. Only a
            // successful SessionManager.Default.Login reaches retry = false.
            for (; retry; )
            {
                // Abort from the dialog hands control to LoginWeb and ends the loop.
                if (DialogResult.Abort == form.ShowDialog(this))
                {
                    LoginWeb();
                    return;
                }

                // Cancel or any other non-OK result ends the loop without logging in.
                if (DialogResult.OK != form.DialogResult) return;

                using (new WaitForm(this.FindForm(), SR.Member_Waiting, "Try to login..."))
                {
                    try
                    {
                        SessionManager.Default.Login();
                    }
                    catch (RequestException ex)
                    {
                        // For an expired password or a runtime DB error, the redirect page opens
                        // modally; when it is closed, the login dialog is shown again.
                        if (ex.Code == ResponseCode.PasswordExpiry)
                        {
                            this.OpenWeb(new Uri(ex.RedirectUri));
                            continue;
                        }
                        else if (ex.Code == ResponseCode.RuntimeDBError)
                        {
                            this.OpenWeb(new Uri(ex.RedirectUri));
                            continue;
                        }
                        else
                        {
                            // Other failures show their message in the dialog for the next
                            // attempt.
                            form.ErrorMessage = ex.Message;
                            continue;
                        }
                    }
                    catch (Exception ex)
                    {
                        form.ErrorMessage = ex.Message;
                        continue;
                    }
                }

                retry = false;
            }
        }

        public void Logout()
        {
            // Exceptions from Logout are not caught; they reach the caller after the wait form is
            // disposed.
            using (new WaitForm(this.FindForm(), SR.Member_Waiting, "Logout..."))
            {
                SessionManager.Default.Logout();
            }
        }

        public void LoginWeb()
        {
        }

        public void LogoutWeb()
        {
        }

        public void OpenWeb(Uri url)
        {
            BrowserForm form = new BrowserForm(this.FindForm());
            // Navigation waits until the form's Load event. ShowDialog blocks until the user
            // closes the browser, and only then does the Login loop go on.
            form.Load += delegate
            {
                form.Browser.Navigate(url);
            };
            form.ShowDialog(this);
        }

    }
}
