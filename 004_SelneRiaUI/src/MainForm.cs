using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using SelneRia.Devices;
using SelneRia.UI.Panels;
using SelneRia.UI.Panels.NavigationBar;

namespace SelneRia.UI
{
    /// <summary>
    /// The main window: the navigation pane on the left and the module that the current URL
    /// names beside it.
    /// </summary>
    public class MainForm : XtraForm
    {
        private readonly NavigationPane navigationPane;
        private readonly Panel panelModules;
        private readonly List<ModuleBase> modules = new List<ModuleBase>();
        private readonly NotSupportedDeviceModule notSupportedModule;
        private readonly BrowserModule browserModule;
        private readonly PaneUserInfo paneUserInfo;
        private readonly List<NavigateUrl> history = new List<NavigateUrl>();
        private int historyIndex = -1;
        private ModuleBase currentModule;

        public MainForm()
        {
            this.Text = Application.ProductName;
            this.Size = new System.Drawing.Size(1024, 700);
            this.MinimumSize = new System.Drawing.Size(800, 560);
            this.StartPosition = FormStartPosition.CenterScreen;

            panelModules = new Panel();
            panelModules.Dock = DockStyle.Fill;
            navigationPane = new NavigationPane();
            navigationPane.Dock = DockStyle.Left;
            navigationPane.MenuClicked += new EventHandler<MenuClickEventArgs>(navigationPane_MenuClicked);
            paneUserInfo = new PaneUserInfo();
            paneUserInfo.Dock = DockStyle.Top;
            paneUserInfo.Settings = RCPlusSubject.UserSettings;
            this.Controls.Add(panelModules);
            this.Controls.Add(paneUserInfo);
            this.Controls.Add(navigationPane);

            notSupportedModule = new NotSupportedDeviceModule();
            AddModule(new HomeModule());
            AddModule(new SettingsModule());
            AddModule(new LocalResourceModule());
            var soundListModule = new SoundListModule();
            soundListModule.WriteAudioRequired += (sender, e) => WriteAudio(e.Data.Resource.Id);
            AddModule(soundListModule);
            AddModule(notSupportedModule);
            AddModule(new Devices.EssVersion1.EssProModule());
            AddModule(new Devices.EssVersion1.EssOneModule());
            AddModule(new Devices.EssVersion2.EssOnePlusModule());
            AddModule(new Devices.EssVersion3.EssPro2Module());
            browserModule = new BrowserModule();
            AddModule(browserModule);

            RCPlusSubject.MainForm = this;
        }

        private void AddModule(ModuleBase module)
        {
            module.Dock = DockStyle.Fill;
            module.Visible = false;
            module.Navigated += new EventHandler<NavigatedEventArgs>(module_Navigated);
            module.NavigateRequired += new EventHandler<NavigateRequiredEventArgs>(module_NavigateRequired);
            module.TitleChanged += new EventHandler(module_TitleChanged);
            modules.Add(module);
            panelModules.Controls.Add(module);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            ListenToDevices();
            navigationPane.GoHome();
            paneUserInfo.ConnectServer(30 * 1000);
        }

        #region Devices
        /// <summary>
        /// The device menu and the region of the connected modules follow DeviceManager; its
        /// events come from its own threads.
        /// </summary>
        private void ListenToDevices()
        {
            DeviceManager.Default.DeviceAdded += DeviceManager_DevicesChanged;
            DeviceManager.Default.DeviceRemoved += DeviceManager_DevicesChanged;
            UpdateDevices();
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            DeviceManager.Default.DeviceAdded -= DeviceManager_DevicesChanged;
            DeviceManager.Default.DeviceRemoved -= DeviceManager_DevicesChanged;
            base.OnFormClosed(e);
        }

        private void DeviceManager_DevicesChanged(object sender, EventArgs e)
        {
            // Always through the form's message loop: Mono's InvokeRequired stays false for a
            // while after OnLoad, and a menu built on DeviceManager's thread is never drawn.
            BeginInvoke(new MethodInvoker(UpdateDevices));
        }

        private void UpdateDevices()
        {
            DeviceEntry[] devices = DeviceManager.Default.GetDevices();
            navigationPane.UpdateDeviceMenu(null, null, devices);
            RCPlusSubject.Default.UpdateDevices(devices);
        }
        #endregion

        /// <summary>
        /// The module shown now.
        /// </summary>
        public ModuleBase CurrentModule
        {
            get { return currentModule; }
        }

        /// <summary>
        /// The module for a URL: the one whose HostString is the URL's host ("browser" for a web
        /// page); a host that no module answers to shows the not-supported page.
        /// </summary>
        private ModuleBase FindModule(NavigateUrl url)
        {
            string host = url is WebNavigateUrl ? "browser" : url.ToUri().Host;
            foreach (ModuleBase module in modules)
            {
                if (string.Equals(module.HostString, host, StringComparison.OrdinalIgnoreCase))
                    return module;
            }

            return notSupportedModule;
        }

        public void Navigate(NavigateArguments args)
        {
            if (args == null || args.Url == null)
                return;

            NavigateUrl url = args.Url;
            if (args.Direction == NavigateDirection.Backward && historyIndex > 0)
            {
                url = history[--historyIndex];
            }
            else if (args.Direction == NavigateDirection.Forward && historyIndex < history.Count - 1)
            {
                url = history[++historyIndex];
            }
            else
            {
                history.RemoveRange(historyIndex + 1, history.Count - historyIndex - 1);
                history.Add(url);
                historyIndex = history.Count - 1;
            }

            ModuleBase module = FindModule(url);
            if (module != currentModule)
            {
                if (currentModule != null)
                {
                    currentModule.LostVisible();
                    currentModule.Visible = false;
                }

                currentModule = module;
                module.Visible = true;
                module.BringToFront();
                UpdateTitle();
            }

            navigationPane.Url = url;
            module.Navigate(new NavigateArguments(url, args.Direction));
        }

        /// <summary>
        /// The online sound catalogue (SoundListModule).
        /// </summary>
        public void NavigateToResources()
        {
            Navigate(new NavigateArguments(new SystemNavigateUrl("soundlist"), NavigateDirection.New));
        }

        /// <summary>
        /// Writes a package file's sound to a compatible connected module.
        /// </summary>
        public void WriteAudio(string rcxFile)
        {
            WriteAudioForm.WriteAudio(this, RCPlusSubject.UserSettings, null, 0, rcxFile);
        }

        /// <summary>
        /// Gets the resource (downloading it when it is missing or the server has a newer
        /// revision) and writes its sound to a compatible connected module.
        /// </summary>
        public void WriteAudio(Guid resourceId)
        {
            using (var form = new UpdateResourceForm(resourceId))
            {
                form.StartPosition = FormStartPosition.CenterParent;
                form.ShowInTaskbar = false;
                if (form.ShowDialog(this) != DialogResult.OK || form.Data == null)
                    return;
                WriteAudioForm.WriteAudio(this, RCPlusSubject.UserSettings, null, 0, form.Data);
            }
        }

        public void NavigateToVideo()
        {
            NavigateToCategory(WebsiteUrls.Default.Url_Video);
        }

        private void NavigateToCategory(WebsiteCategory category)
        {
            if (category != null && category.Url != null)
            {
                browserModule.WebsiteCategory = category;
                Navigate(new NavigateArguments(new WebNavigateUrl(category.Url)));
            }
        }

        public void DeviceFriendlyNameChanged(Guid deviceId)
        {
            navigationPane.DeviceFriendlyNameChanged(deviceId);
        }

        private void navigationPane_MenuClicked(object sender, MenuClickEventArgs e)
        {
            if (e is DeviceMenuClickEventArgs)
            {
                Navigate(new NavigateArguments(new DeviceNavigateUrl((e as DeviceMenuClickEventArgs).Device), NavigateDirection.New));
            }
            else if (e is WebMenuClickEventArgs)
            {
                NavigateToCategory((e as WebMenuClickEventArgs).Category);
            }
            else if (e is UrlMenuClickEventArgs)
            {
                Navigate(new NavigateArguments((e as UrlMenuClickEventArgs).Url, NavigateDirection.New));
            }
        }

        private void module_Navigated(object sender, NavigatedEventArgs e)
        {
            if (sender == currentModule && e.Arguments != null && e.Arguments.Url != null)
                navigationPane.Url = e.Arguments.Url;
        }

        /// <summary>
        /// A URL that belongs to another module is taken over and shown there.
        /// </summary>
        private void module_NavigateRequired(object sender, NavigateRequiredEventArgs e)
        {
            if (e.Url != null && FindModule(e.Url) != sender)
            {
                e.Cancel = true;
                Navigate(new NavigateArguments(e.Url, NavigateDirection.New));
            }
        }

        private void module_TitleChanged(object sender, EventArgs e)
        {
            if (sender == currentModule)
                UpdateTitle();
        }

        private void UpdateTitle()
        {
            this.Text = string.IsNullOrEmpty(currentModule.Title) ? Application.ProductName : Application.ProductName + " - " + currentModule.Title;
        }
    }
}
