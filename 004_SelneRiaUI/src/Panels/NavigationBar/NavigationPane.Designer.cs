namespace SelneRia.UI.Panels.NavigationBar
{
    partial class NavigationPane
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NavigationPane));
            this.labelVersion = new DevExpress.XtraEditors.LabelControl();
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            this.panelWebMenus = new System.Windows.Forms.FlowLayoutPanel();
            this.navPictures = new NavItemPane();
            this.navVideo = new NavItemPane();
            this.panelDeviceMenus = new System.Windows.Forms.FlowLayoutPanel();
            this.navItemDeviceEmpty = new NavItemPane();
            this.navItemConnecting = new NavItemPane();
            this.navDevice1 = new NavItemPane();
            this.navDevice2 = new NavItemPane();
            this.panel1 = new System.Windows.Forms.Panel();
            this.navSoundEditor = new NavItemPane();
            this.navSeparator2 = new NavSeparatorPane();
            this.navSettings = new NavItemPane();
            this.paneMenu = new NavMenuPane();
            this.navHome = new NavItemPane();
            this.navDownloads = new NavItemPane();
            this.navSeparator1 = new NavSeparatorPane();
            this.downloadsPanel = new SelneRia.UI.Panels.Downloading.DownloadsPanel();
            this.panelWebMenus.SuspendLayout();
            this.panelDeviceMenus.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelVersion
            // 
            this.labelVersion.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelVersion.Appearance.Font")));
            this.labelVersion.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("labelVersion.Appearance.ForeColor")));
            this.labelVersion.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.labelVersion.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            resources.ApplyResources(this.labelVersion, "labelVersion");
            this.labelVersion.Cursor = System.Windows.Forms.Cursors.Hand;
            this.labelVersion.Name = "labelVersion";
            // 
            // imageList
            // 
            this.imageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            resources.ApplyResources(this.imageList, "imageList");
            this.imageList.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // panelWebMenus
            // 
            resources.ApplyResources(this.panelWebMenus, "panelWebMenus");
            this.panelWebMenus.Controls.Add(this.navPictures);
            this.panelWebMenus.Controls.Add(this.navVideo);
            this.panelWebMenus.Name = "panelWebMenus";
            // 
            // navPictures
            // 
            resources.ApplyResources(this.navPictures, "navPictures");
            this.navPictures.Image = global::SelneRia.UI.Properties.Resources.nav_picture_24;
            this.navPictures.IsFocused = false;
            this.navPictures.IsPressed = false;
            this.navPictures.Name = "navPictures";
            // 
            // navVideo
            // 
            resources.ApplyResources(this.navVideo, "navVideo");
            this.navVideo.Image = global::SelneRia.UI.Properties.Resources.nav_film_24;
            this.navVideo.IsFocused = false;
            this.navVideo.IsPressed = false;
            this.navVideo.Name = "navVideo";
            // 
            // panelDeviceMenus
            // 
            resources.ApplyResources(this.panelDeviceMenus, "panelDeviceMenus");
            this.panelDeviceMenus.Controls.Add(this.navItemDeviceEmpty);
            this.panelDeviceMenus.Controls.Add(this.navItemConnecting);
            this.panelDeviceMenus.Controls.Add(this.navDevice1);
            this.panelDeviceMenus.Controls.Add(this.navDevice2);
            this.panelDeviceMenus.Name = "panelDeviceMenus";
            // 
            // navItemDeviceEmpty
            // 
            resources.ApplyResources(this.navItemDeviceEmpty, "navItemDeviceEmpty");
            this.navItemDeviceEmpty.Image = global::SelneRia.UI.Properties.Resources.nav_device_unknown_24;
            this.navItemDeviceEmpty.IsFocused = false;
            this.navItemDeviceEmpty.IsPressed = false;
            this.navItemDeviceEmpty.Name = "navItemDeviceEmpty";
            // 
            // navItemConnecting
            // 
            resources.ApplyResources(this.navItemConnecting, "navItemConnecting");
            this.navItemConnecting.Image = global::SelneRia.UI.Properties.Resources.nav_engine_24;
            this.navItemConnecting.IsFocused = false;
            this.navItemConnecting.IsPressed = false;
            this.navItemConnecting.Name = "navItemConnecting";
            // 
            // navDevice1
            // 
            resources.ApplyResources(this.navDevice1, "navDevice1");
            this.navDevice1.Image = global::SelneRia.UI.Properties.Resources.nav_engine_24;
            this.navDevice1.IsFocused = false;
            this.navDevice1.IsPressed = false;
            this.navDevice1.Name = "navDevice1";
            // 
            // navDevice2
            // 
            resources.ApplyResources(this.navDevice2, "navDevice2");
            this.navDevice2.Image = global::SelneRia.UI.Properties.Resources.nav_engine_24;
            this.navDevice2.IsFocused = false;
            this.navDevice2.IsPressed = false;
            this.navDevice2.Name = "navDevice2";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.navSoundEditor);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // navSoundEditor
            // 
            resources.ApplyResources(this.navSoundEditor, "navSoundEditor");
            this.navSoundEditor.Image = global::SelneRia.UI.Properties.Resources.editor_24;
            this.navSoundEditor.IsFocused = false;
            this.navSoundEditor.IsPressed = false;
            this.navSoundEditor.Name = "navSoundEditor";
            // 
            // navSeparator2
            // 
            resources.ApplyResources(this.navSeparator2, "navSeparator2");
            this.navSeparator2.Name = "navSeparator2";
            // 
            // navSettings
            // 
            resources.ApplyResources(this.navSettings, "navSettings");
            this.navSettings.Image = global::SelneRia.UI.Properties.Resources.nav_settings_24;
            this.navSettings.IsFocused = false;
            this.navSettings.IsPressed = false;
            this.navSettings.Name = "navSettings";
            // 
            // paneMenu
            // 
            this.paneMenu.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("paneMenu.Appearance.BackColor")));
            this.paneMenu.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("paneMenu.Appearance.Font")));
            this.paneMenu.Appearance.Options.UseBackColor = true;
            this.paneMenu.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.paneMenu, "paneMenu");
            this.paneMenu.Name = "paneMenu";
            // 
            // navHome
            // 
            this.navHome.Checked = true;
            resources.ApplyResources(this.navHome, "navHome");
            this.navHome.Image = global::SelneRia.UI.Properties.Resources.nav_home_24;
            this.navHome.IsFocused = false;
            this.navHome.IsPressed = false;
            this.navHome.Name = "navHome";
            // 
            // navDownloads
            // 
            resources.ApplyResources(this.navDownloads, "navDownloads");
            this.navDownloads.Image = global::SelneRia.UI.Properties.Resources.nav_download_24;
            this.navDownloads.IsFocused = false;
            this.navDownloads.IsPressed = false;
            this.navDownloads.Name = "navDownloads";
            // 
            // navSeparator1
            // 
            resources.ApplyResources(this.navSeparator1, "navSeparator1");
            this.navSeparator1.Name = "navSeparator1";
            // 
            // downloadsPanel
            // 
            resources.ApplyResources(this.downloadsPanel, "downloadsPanel");
            this.downloadsPanel.Name = "downloadsPanel";
            // 
            // NavigationPane
            // 
            this.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("NavigationPane.Appearance.BackColor")));
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.downloadsPanel);
            this.Controls.Add(this.panelDeviceMenus);
            this.Controls.Add(this.navSeparator1);
            this.Controls.Add(this.navDownloads);
            this.Controls.Add(this.panelWebMenus);
            this.Controls.Add(this.navHome);
            this.Controls.Add(this.navSeparator2);
            this.Controls.Add(this.navSettings);
            this.Controls.Add(this.labelVersion);
            this.Controls.Add(this.paneMenu);
            this.Name = "NavigationPane";
            resources.ApplyResources(this, "$this");
            this.panelWebMenus.ResumeLayout(false);
            this.panelDeviceMenus.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private NavMenuPane paneMenu;
        private DevExpress.XtraEditors.LabelControl labelVersion;
        private NavItemPane navSettings;
        private NavSeparatorPane navSeparator2;
        private System.Windows.Forms.ImageList imageList;
        private NavItemPane navHome;
        private System.Windows.Forms.FlowLayoutPanel panelWebMenus;
        private NavItemPane navPictures;
        private NavItemPane navVideo;
        private NavItemPane navDownloads;
        private NavSeparatorPane navSeparator1;
        private System.Windows.Forms.FlowLayoutPanel panelDeviceMenus;
        private NavItemPane navItemDeviceEmpty;
        private NavItemPane navItemConnecting;
        private NavItemPane navDevice1;
        private NavItemPane navDevice2;
        private SelneRia.UI.Panels.Downloading.DownloadsPanel downloadsPanel;
        private System.Windows.Forms.Panel panel1;
        private NavItemPane navSoundEditor;
    }
}
