/*
 * Hosts an embedded browser as a navigation module. It loads the home URL from WebsiteUrls and,
 * outside debug mode, limits which hosts the page may reach. A progress panel covers the browser
 * until a completed page contains an element with id "rcx". Navigate records the requested
 * arguments, so browser_Navigating can tell the module's own loads from loads the page starts;
 * those are reported through NavigateRequired and OnNavigated. A WebPageMonitor serves as the
 * page's script object, and its DocumentCompleted picks the matching category tab and the title.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using DevExpress.XtraBars;
using DevExpress.XtraBars.Navigation;
using DevExpress.XtraWaitForm;

namespace SelneRia.UI
{
    public class BrowserModule : ModuleBase
    {
        private readonly WebPageMonitor monitor;
        private volatile bool browserInited = false;
        private WebsiteCategory websiteCategory = null;
        /// <summary>
        /// Static, so every instance shares it. It is filled on the first Navigating event and
        /// holds the base domains allowed outside debug mode.
        /// </summary>
        private static List<string> listHosts;
        private volatile bool userAgentUpdated = false;
        /// <summary>
        /// Last arguments given to Navigate. While it is null, every navigation counts as started
        /// by the page.
        /// </summary>
        private NavigateArguments navigateArgs = null;
        /// <summary>
        /// -1 stands for no logged-on user, matching SessionManager_MemberChanged.
        /// </summary>
        private long userId = -1;

        private System.ComponentModel.IContainer components = null;
        private Panel panel1;
        private ProgressPanel progressPanel;
        private DevExpress.XtraEditors.ProgressBarControl progressBar;
        private WebBrowser2 browser;
        private Panels.NavigationBar.NavCaptionPane navCaptionPane1;
        private OfficeNavigationBar navigationBar;
        private NavigationBarItem navigationBarItem1;
        private NavigationBarItem navigationBarItem2;

        public BrowserModule()
        {
            InitializeComponent();

            monitor = new WebPageMonitor(browser);
            monitor.DocumentCompleted += new EventHandler(monitor_DocumentCompleted);
            // Exposes the monitor to page script, so the page can call into it and drive
            // monitor_DocumentCompleted.
            browser.ObjectForScripting = monitor;
            browser.Navigating += new WebBrowserNavigatingEventHandler(browser_Navigating);
            browser.Navigated += new WebBrowserNavigatedEventHandler(browser_Navigated);
            browser.ProgressChanged += new WebBrowserProgressChangedEventHandler(browser_ProgressChanged);
            browser.DocumentCompleted += new WebBrowserDocumentCompletedEventHandler(browser_DocumentCompleted);
            browser.NavigateError += new WebBrowserNavigateErrorEventHandler(browser_NavigateError);
            browser.StatusTextChanged += new EventHandler(browser_StatusTextChanged);
            browser.BeforeNewWindow += new EventHandler<WebBrowserExtendedNavigatingEventArgs>(browser_BeforeNewWindow);

            SessionManager.Default.MemberChanged += new EventHandler(SessionManager_MemberChanged);
            // Drops the designer's placeholder tabs; real tabs come only from the WebsiteCategory
            // setter.
            navigationBar.Items.Clear();
        }

        private void WebsiteUrls_SettingsLoaded(object sender, EventArgs e)
        {
            // Settings may load off the UI thread, so the handler re-runs itself through Invoke
            // before it touches the browser.
            if (InvokeRequired)
            {
                Invoke(new EventHandler(WebsiteUrls_SettingsLoaded), sender, e);
                return;
            }

            var website = WebsiteUrls.Default.WebsiteHome;
            // With no home site nothing loads yet; the handler runs again when SettingsLoaded
            // fires.
            if (website == null)
                return;

            Navigate(new NavigateArguments(new WebNavigateUrl(website.Url), NavigateDirection.ToCategory));
        }

        private void btnRefresh_ItemClick(object sender, ItemClickEventArgs e)
        {
            BrowserRefresh();
        }

        private void navigationBar_SelectedItemChanged(object sender, NavigationBarItemEventArgs e)
        {
            if (e.Item == null)
                return;

            var website = e.Item.Tag as WebsiteCategory;
            if (website == null)
                return;

            browser.Navigate(website.Url);
        }

        protected override void OnTitleChanged(EventArgs e)
        {
            base.OnTitleChanged(e);
        }

        private void SessionManager_MemberChanged(object sender, EventArgs e)
        {
            long newUserId = SessionManager.Default.IsLogon ? SessionManager.Default.LogonInformation.UserId : -1;
            // Only a change of user reloads the page. Repeated events for the same user, including
            // two logouts (both -1), do nothing.
            if (userId == newUserId)
                return;

            userId = newUserId;
            browser.Refresh();
        }

        public override string HostString
        {
            get { return "browser"; }
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            if (GlobalSettings.Default.DebugMode)
            {
                browser.ScriptErrorsSuppressed = false;
                browser.IsWebBrowserContextMenuEnabled = true;
            }
            else
            {
                browser.ScriptErrorsSuppressed = true;
                browser.IsWebBrowserContextMenuEnabled = false;
            }

            WebsiteUrls.Default.SettingsLoaded += new EventHandler(WebsiteUrls_SettingsLoaded);
            // Called directly after subscribing, so settings that loaded before this module still
            // navigate home.
            WebsiteUrls_SettingsLoaded(this, EventArgs.Empty);
        }

        private void browser_BeforeNewWindow(object sender, WebBrowserExtendedNavigatingEventArgs e)
        {
            // A new window is allowed only for an https address on the two payment domains or
            // their subdomains. Every other request is cancelled and loaded in this browser
            // instead.
            if (e.Url != null)
            {
                Uri uri = new Uri(e.Url);

                if (uri.Scheme == "https")
                {
                    string host = uri.Host;
                    if (host != null)
                    {
                        host = host.Trim().ToLower();
                        if (HostMatches(host, "paypal.com") || HostMatches(host, "alipay.com"))
                        {
                            return;
                        }
                    }
                }
            }

            e.Cancel = true;
            browser.Navigate(e.Url);
        }

        private static bool HostMatches(string host, string domain)
        {
            // Matches the domain itself or any subdomain, and the leading dot keeps look-alikes
            // out. For example, "pay.vendor.example" matches "vendor.example" but
            // "xvendor.example" does not. Callers lower-case the host first, and the comparison is
            // ordinal.
            return host == domain || host.EndsWith("." + domain, StringComparison.Ordinal);
        }

        private void monitor_DocumentCompleted(object sender, EventArgs e)
        {
            NavigationBarItem item = null;

            if (websiteCategory != null)
            {
                foreach (NavigationBarItem navItem in navigationBar.Items)
                {
                    WebsiteCategory website = navItem.Tag as WebsiteCategory;
                    // Uses exact Uri equality, so a URL that differs only in query or fragment
                    // selects no tab. Without a category, or with no match, the selection is
                    // cleared.
                    if (website != null && browser.Url == website.Url)
                    {
                        item = navItem;
                        break;
                    }
                }
            }

            navigationBar.SelectedItem = item;

            SetTitle(monitor.Title, monitor.CategoryId);
        }

        [Browsable(false)]
        public WebsiteCategory WebsiteCategory
        {
            get { return websiteCategory; }
            set
            {
                if (websiteCategory == value)
                    return;

                websiteCategory = value;

                navCaptionPane1.Text = websiteCategory == null ? "-" : websiteCategory.DisplayName;

                // Detached during the rebuild, so clearing and adding tabs cannot start a
                // navigation. It is reattached after ResumeLayout.
                navigationBar.SelectedItemChanged -= new NavigationBarItemClickEventHandler(navigationBar_SelectedItemChanged);

                SuspendLayout();
                navigationBar.Items.Clear();
                if (websiteCategory != null)
                {
                    foreach (var website in websiteCategory.Categories.Values)
                    {
                        if (website == null)
                            continue;

                        NavigationBarItem navItem = new NavigationBarItem();
                        navItem.Text = website.DisplayName.ToUpper();
                        navItem.Tag = website;
                        navigationBar.Items.Add(navItem);
                    }
                }
                ResumeLayout(true);

                navigationBar.SelectedItemChanged += new NavigationBarItemClickEventHandler(navigationBar_SelectedItemChanged);
            }
        }

        private void browser_StatusTextChanged(object sender, EventArgs e)
        {
            progressPanel.Message = SR.BrowserLoading;
        }

        private void browser_NavigateError(object sender, WebBrowserNavigateErrorEventArgs e)
        {
            string errorMessage = "";
            switch (e.StatusCode)
            {
                // This status code gets the connection-failed text. A 400 leaves the message
                // empty, and any other code is formatted into SR.RequestError.
                case unchecked((int)0x800C0005):
                    errorMessage = SR.ConnectFaild;
                    break;

                case 400:
                    break;

                default:
                    errorMessage = string.Format(SR.RequestError, e.StatusCode);
                    break;
            }

            progressPanel.Message = errorMessage;
            progressPanel.Visible = true;
            progressPanel.ProgressVisible = false;
            progressPanel.BringToFront();

            // Resetting BrowserInited makes later loads show the connecting panel again until a
            // page with "rcx" completes.
            BrowserInited = false;
        }

        private void BrowserRefresh()
        {
            // Until the first good page, a refresh shows the connecting panel; after that, the
            // browser is raised over the panel.
            if (!browserInited)
            {
                progressPanel.Message = SR.ConnectingToService;
                progressPanel.Visible = true;
                progressPanel.ProgressVisible = true;
                progressPanel.BringToFront();
            }
            else
            {
                browser.BringToFront();
            }

            browser.Refresh();
        }

        private void GoWebPage(int index)
        {
            WebUrlItem[] webPageItems = monitor.WebPageItems;
            // Out-of-range indexes are ignored. With three items, for example, index 3 or -1
            // returns without navigating.
            if (index < 0 || index > webPageItems.Length - 1) return;

            WebUrlItem item = webPageItems[index];
            if (item == null) return;

            browser.Navigate(item.Url);
        }

        private void browser_Navigated(object sender, WebBrowserNavigatedEventArgs e)
        {
        }

        private void browser_ProgressChanged(object sender, WebBrowserProgressChangedEventArgs e)
        {
            progressBar.Visible = true;
            progressBar.BringToFront();

            // Percentage from the reported counts: 512 of 2048 gives 25. When either count is not
            // positive, the load counts as finished once ReadyState is Complete.
            if (e.CurrentProgress > 0 && e.MaximumProgress > 0)
            {
                progressBar.Position = (int)(100 * e.CurrentProgress / e.MaximumProgress);
            }
            else
            {
                WebBrowser wb = sender as WebBrowser;
                if (wb.ReadyState == WebBrowserReadyState.Complete)
                {
                    progressBar.Position = 100;
                    progressBar.Visible = false;

                    // A completed page without an element with id "rcx" counts as a bad response.
                    // The error panel stays up and BrowserInited is not set.
                    if (wb.Document.GetElementById("rcx") == null)
                    {
                        progressPanel.Message = SR.ResponseError;
                        progressPanel.Visible = true;
                        progressPanel.ProgressVisible = false;
                        progressPanel.BringToFront();
                        return;
                    }
                    else
                    {
                        progressPanel.Message = SR.Loaded;
                        progressPanel.ProgressVisible = false;
                        progressPanel.Visible = false;
                        // The first good page marks the browser as ready, so later Navigate and
                        // refresh calls skip the connecting panel.
                        BrowserInited = true;
                    }
                }
            }
        }

        private void browser_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
        }

        private void browser_Navigating(object sender, WebBrowserNavigatingEventArgs e)
        {
            if (listHosts == null)
            {

                listHosts = new List<string>();

                listHosts.Add("storefront.example");
                listHosts.Add("vendor.example");
                listHosts.Add("apphome.example");
                listHosts.Add("appmirror.example");
                listHosts.Add("paypal.com");
                listHosts.Add("community.example");
            }

            // In debug mode every host is allowed. Otherwise only http and https addresses are
            // checked, and other schemes pass through.
            if (!GlobalSettings.Default.DebugMode)
            {
                string host = e.Url.Host.ToLower();
                if (e.Url.Scheme == "http" || e.Url.Scheme == "https")
                {
                    bool isAllowedHost = false;
                    foreach (string allowedHost in listHosts)
                    {
                        if (HostMatches(host, allowedHost))
                        {
                            isAllowedHost = true;
                            break;
                        }
                    }

                    if (!isAllowedHost)
                    {
                        // The load stops silently; no event is raised for a blocked host.
                        e.Cancel = true;
                        return;
                    }
                }
            }

            // Any load other than the one Navigate recorded came from the page itself. Listeners
            // may veto it through NavigateRequired, and an accepted load is reported as a Forward
            // navigation.
            if (navigateArgs == null || e.Url != navigateArgs.Url.ToUri())
            {
                WebNavigateUrl url = new WebNavigateUrl(e.Url);
                NavigateRequiredEventArgs args = new NavigateRequiredEventArgs(url);
                OnNavigateRequired(args);
                if (args.Cancel)
                {
                    e.Cancel = true;
                    return;
                }

                OnNavigated(new NavigatedEventArgs(new NavigateArguments(url, NavigateDirection.Forward)));
            }
        }

        public override void Navigate(NavigateArguments args)
        {
            if (args == null)
                return;

            // Recorded before navigating, so browser_Navigating recognises this load as requested
            // and does not report it again.
            navigateArgs = args;

            // The user agent is updated once per module, before its first navigation.
            if (!userAgentUpdated)
            {
                WebBrowser2.UpdateUserAgent();
                userAgentUpdated = true;
            }

            WebNavigateUrl url = args.Url as WebNavigateUrl;
            // Navigating to the current Url is skipped, but OnNavigated is still raised and the
            // progress state is reset.
            if (browser.Url != (url == null ? null : url.Uri))
                browser.Navigate(url == null ? null : url.Uri);

            base.OnNavigated(new NavigatedEventArgs(args));

            progressBar.Position = 0;

            if (!browserInited)
            {
                progressPanel.Message = SR.ConnectingToService;
                progressPanel.Visible = true;
                progressPanel.ProgressVisible = true;
                progressPanel.BringToFront();
            }
            else
            {
                browser.BringToFront();
            }
        }

        public WebPageMonitor Monitor
        {
            get { return monitor; }
        }

        public bool BrowserInited
        {
            get { return browserInited; }
            private set
            {
                // Only real changes are forwarded to WebsiteUrls.Default.
                if (browserInited == value) return;
                browserInited = value;

                WebsiteUrls.Default.BrowserInited = browserInited;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.navigationBar = new OfficeNavigationBar();
            this.navigationBarItem1 = new NavigationBarItem();
            this.navigationBarItem2 = new NavigationBarItem();
            this.panel1 = new Panel();
            this.progressPanel = new ProgressPanel();
            this.progressBar = new DevExpress.XtraEditors.ProgressBarControl();
            this.browser = new WebBrowser2();
            this.navCaptionPane1 = new Panels.NavigationBar.NavCaptionPane();
            ((ISupportInitialize)(this.navigationBar)).BeginInit();
            this.panel1.SuspendLayout();
            ((ISupportInitialize)(this.progressBar.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // navigationBar
            // 
            this.navigationBar.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.navigationBar.AppearanceItem.Normal.Font = new Font("Segoe UI", 10F, FontStyle.Bold);
            this.navigationBar.AppearanceItem.Normal.Options.UseFont = true;
            this.navigationBar.AutoSize = false;
            this.navigationBar.AutoSizeInLayoutControl = true;
            this.navigationBar.BackColor = Color.FromArgb(23, 23, 23);
            this.navigationBar.CustomizationButtonVisibility = CustomizationButtonVisibility.Hidden;
            this.navigationBar.Font = new Font("Segoe UI", 10F, FontStyle.Bold);
            this.navigationBar.Items.AddRange(new NavigationBarItem[] {
                this.navigationBarItem1,
                this.navigationBarItem2});
            this.navigationBar.Location = new Point(158, 0);
            this.navigationBar.Name = "navigationBar";
            this.navigationBar.Size = new Size(562, 46);
            this.navigationBar.TabIndex = 45;
            // 
            // navigationBarItem1
            // 
            this.navigationBarItem1.Name = "navigationBarItem1";
            this.navigationBarItem1.Text = "Web1";
            // 
            // navigationBarItem2
            // 
            this.navigationBarItem2.Name = "navigationBarItem2";
            this.navigationBarItem2.Text = "Web2";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.progressPanel);
            this.panel1.Controls.Add(this.progressBar);
            this.panel1.Controls.Add(this.browser);
            this.panel1.Dock = DockStyle.Fill;
            this.panel1.Location = new Point(0, 46);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(720, 434);
            this.panel1.TabIndex = 39;
            // 
            // progressPanel
            // 
            this.progressPanel.Appearance.BackColor = Color.WhiteSmoke;
            this.progressPanel.Appearance.Options.UseBackColor = true;
            this.progressPanel.Dock = DockStyle.Fill;
            this.progressPanel.Location = new Point(0, 0);
            this.progressPanel.Message = "Please wait...";
            this.progressPanel.Name = "progressPanel";
            this.progressPanel.Size = new Size(720, 430);
            this.progressPanel.TabIndex = 34;
            // 
            // progressBar
            // 
            this.progressBar.Dock = DockStyle.Bottom;
            this.progressBar.EditValue = 50;
            this.progressBar.Location = new Point(0, 430);
            this.progressBar.Name = "progressBar";
            this.progressBar.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.progressBar.Size = new Size(720, 4);
            this.progressBar.TabIndex = 33;
            // 
            // browser
            // 
            this.browser.Dock = DockStyle.Fill;
            this.browser.Location = new Point(0, 0);
            this.browser.MinimumSize = new Size(20, 20);
            this.browser.Name = "browser";
            this.browser.Size = new Size(720, 434);
            this.browser.TabIndex = 32;
            // 
            // navCaptionPane1
            // 
            this.navCaptionPane1.Appearance.BackColor = Color.FromArgb(23, 23, 23);
            this.navCaptionPane1.Appearance.Font = new Font("Segoe UI", 12F);
            this.navCaptionPane1.Appearance.Options.UseBackColor = true;
            this.navCaptionPane1.Appearance.Options.UseFont = true;
            this.navCaptionPane1.Dock = DockStyle.Top;
            this.navCaptionPane1.Location = new Point(0, 0);
            this.navCaptionPane1.Name = "navCaptionPane1";
            this.navCaptionPane1.Size = new Size(720, 46);
            this.navCaptionPane1.TabIndex = 37;
            // 
            // BrowserModule
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.Controls.Add(this.navigationBar);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.navCaptionPane1);
            this.MinimumSize = new Size(720, 480);
            this.Name = "BrowserModule";
            this.Size = new Size(720, 480);
            ((ISupportInitialize)(this.navigationBar)).EndInit();
            this.panel1.ResumeLayout(false);
            ((ISupportInitialize)(this.progressBar.Properties)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
