/*
 * The home screen module builds its designer layout, wires the settings, downloads and sound store
 * buttons to navigation calls on the main form, and follows region changes to choose an agent
 * logo. The constructor subscribes to RegionChanged and then runs the handler once, so the current
 * customer is applied before any change event. Slider images are loaded from the startup folder
 * after that.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

using SelneRia.UI.Panels.Contacts;

namespace SelneRia.UI
{
    public partial class HomeModule : ModuleBase
    {
        private readonly SelneRia.IAppSettings settings;

        public HomeModule()
        {
            InitializeComponent();
            this.btnSoundStore.Click += new EventHandler(btnSoundStore_Click);
            this.btnDownloads.Click += new EventHandler(btnDownloads_Click);
            this.btnSettings.Click += new EventHandler(btnSettings_Click);

            RCPlusSubject.Default.RegionChanged += new EventHandler(RCPlusSubject_RegionChanged);
            // Without this direct call, the separator and agent logo would keep their designer
            // state until the first RegionChanged event.
            this.RCPlusSubject_RegionChanged(this, EventArgs.Empty);

            this.labelControl1.ForeColor = Brivono.Editors.AppTheme.Default.ColorHighlight;

            this.labelLogo.Appearance.Image = ThemeResources.logo_138x32;

            // Each file is tried on its own. A missing or unreadable file is skipped silently, so
            // the slider can end up with zero, one or two images.
            foreach (var filename in new string[] { @"data\images\slider1.jpg", @"data\images\slider2.jpg" })
            {
                try
                {
                    var path = Path.Combine(GlobalSettings.StartupPath, filename);

                    // Reading all bytes first leaves no file handle open. The MemoryStream is not
                    // disposed because a GDI+ image may read from its source stream for as long as
                    // it lives.
                    var img = Image.FromStream(new MemoryStream(File.ReadAllBytes(path)));

                    this.imageSlider1.Images.Add(img);
                }
                catch (Exception)
                {
                }
            }

            this.imageSlider1.CurrentImageIndex = 0;

            this.labelControl1.Visible = false;
        }

        void RCPlusSubject_RegionChanged(object sender, EventArgs e)
        {
            // The event may be raised off the UI thread. Invoke runs this handler again on the UI
            // thread and waits for it, and the return keeps the first call from touching controls.
            if (this.InvokeRequired)
            {
                this.Invoke(new EventHandler(RCPlusSubject_RegionChanged), sender, e);
                return;
            }

            // The three listed customers show the separator and their own agent logo, and any
            // other id hides both.
            switch (RCPlusSubject.Default.CustomerId)
            {
                case CustomerId.LorbeNo:
                    this.labelSeparator1.Visible = true;
                    this.labelAgentLogo.Appearance.Image = SelneRia.Themes.Resources.Agent_LorbeNo;
                    this.labelAgentLogo.Visible = true;
                    break;

                case CustomerId.ZalteNor:
                    this.labelSeparator1.Visible = true;
                    this.labelAgentLogo.Appearance.Image = SelneRia.Themes.Resources.Agent_ZalteNor;
                    this.labelAgentLogo.Visible = true;
                    break;

                case CustomerId.GaldanixGalrilor:
                    this.labelSeparator1.Visible = true;
                    this.labelAgentLogo.Appearance.Image = SelneRia.Themes.Resources.Agent_Galdanix;
                    this.labelAgentLogo.Visible = true;
                    break;
                default:
                    this.labelSeparator1.Visible = false;
                    this.labelAgentLogo.Visible = false;
                    break;
            }
        }

        void btnSettings_Click(object sender, EventArgs e)
        {

            RCPlusSubject.MainForm.Navigate(new NavigateArguments(new SystemNavigateUrl("settings")));
        }

        void btnDownloads_Click(object sender, EventArgs e)
        {
            RCPlusSubject.MainForm.Navigate(new NavigateArguments(new ResourceNavigateUrl()));
        }

        void btnVideo_Click(object sender, EventArgs e)
        {
            RCPlusSubject.MainForm.NavigateToVideo();
        }

        void btnSoundStore_Click(object sender, EventArgs e)
        {
            RCPlusSubject.MainForm.NavigateToResources();
        }

        public override string HostString
        {
            get { return "home"; }
        }
    }
}
