/*
 * Builds the settings page. The constructor labels the stored language, wires buttons that open
 * modal dialogs, renders the version text and subscribes to region changes. It calls the region
 * handler once right away, so the agent logo and separator match the current customer from the
 * start. The advanced-mode switch is visible only when global advanced mode is on at construction.
 * Toggling it saves the value in the app settings and then passes it on to the global settings.
 */
using DevExpress.XtraEditors;
using SelneRia.UI.Panels.Contacts;
using System;
using System.Drawing;
using System.Windows.Forms;
using SelneRia;
using SelneRia.UI.Forms;

namespace SelneRia.UI
{
    public partial class SettingsModule : ModuleBase
    {
        /// <summary>
        /// Read once at construction; the language dialog later receives this same object.
        /// </summary>
        private readonly IAppSettings settings;
        public SettingsModule()
        {
            InitializeComponent();
            settings = GlobalSettings.Default.AppSettings;
            // Any code other than zh-CN or ja-JP, including null, falls to the English label.
            switch (settings.Language)
            {
                case "zh-CN":
                    labelLanguage.Text = "Simplified Chinese (zh-CN)";
                    break;
                case "ja-JP":
                    labelLanguage.Text = "Japanese (ja-JP)";
                    break;
                case "en-US":
                default:
                    labelLanguage.Text = "English (en-US)";
                    break;
            }
            btnLanguage.Click += new EventHandler(btnLanguage_ItemClick);
            btnCommSettings.Click += new EventHandler(btnCommSettings_Click);
            // Errors while rendering the version are swallowed; if UpdateVersion throws, the click
            // handler that opens the version dialog is never attached.
            try
            {
                UpdateVersion();
                labelVersion.Click += new EventHandler(labelVersion_Click);
            }
            catch (Exception)
            {
            }
            RCPlusSubject.Default.RegionChanged += RCPlusSubject_RegionChanged;
            // Invoked directly once, so the logo state is correct before any region event fires.
            RCPlusSubject_RegionChanged(this, EventArgs.Empty);

            if(GlobalSettings.Default.AdvancedMode)
            {
                labelAdvancedMode.Visible = true;
                switchAdvancedMode.Visible = true;
            }
            else
            {
                labelAdvancedMode.Visible = false;
                switchAdvancedMode.Visible = false;
            }
            // Set before the EditValueChanged handler is attached, so loading the stored value
            // does not trigger a save.
            switchAdvancedMode.IsOn = settings.AdvancedMode;

            switchAdvancedMode.EditValueChanged += (sender, e) =>
              {
                  settings.AdvancedMode = (sender as ToggleSwitch).IsOn;
                  settings.Save();
                  GlobalSettings.Default.SetAdvancedMode(settings.AdvancedMode);
              };

            labelLogo.Appearance.Image = ThemeResources.logo_138x32;

            // Both advanced and debug modes must be on for this button to appear.
            btnSoundStoreDemo.Visible = GlobalSettings.Default.AdvancedMode && GlobalSettings.Default.DebugMode;
            btnSoundStoreDemo.Click += BtnSoundStoreDemo_Click;

            // Hidden regardless of settings, after its click handler has already been wired.
            btnLanguage.Visible = false;
        }

        private void BtnSoundStoreDemo_Click(object sender, EventArgs e)
        {
            using(SoundBrowseForm form = new SoundBrowseForm())
            {
                form.StartPosition = FormStartPosition.CenterParent;
                form.ShowInTaskbar = false;
                form.ShowDialog(this);
            }
        }

        void RCPlusSubject_RegionChanged(object sender, EventArgs e)
        {
            // The event may be raised off the UI thread; Invoke re-runs this handler synchronously
            // on the UI thread, and the return stops the body from also running on the calling
            // thread.
            if (this.InvokeRequired)
            {
                this.Invoke(new EventHandler(RCPlusSubject_RegionChanged), sender, e);
                return;
            }

            // Each of the three listed customers shows its own agent image plus the separator; any
            // other id hides both.
            switch(RCPlusSubject.Default.CustomerId)
            {
                case CustomerId.LorbeNo:
                    labelSeparator1.Visible = true;
                    labelAgentLogo.Appearance.Image = SelneRia.Themes.Resources.Agent_LorbeNo;
                    labelAgentLogo.Visible = true;
                    break;
                case CustomerId.ZalteNor:
                    labelSeparator1.Visible = true;
                    labelAgentLogo.Appearance.Image = SelneRia.Themes.Resources.Agent_ZalteNor;
                    labelAgentLogo.Visible = true;
                    break;
                case CustomerId.GaldanixGalrilor:
                    labelSeparator1.Visible = true;
                    labelAgentLogo.Appearance.Image = SelneRia.Themes.Resources.Agent_Galdanix;
                    labelAgentLogo.Visible = true;
                    break;
                default:
                    labelSeparator1.Visible = false;
                    labelAgentLogo.Visible = false;
                    break;
            }
        }

        private void UpdateVersion()
        {
            labelVersion.AllowHtmlString = true;
            Color imageColor = Color.Black;
            labelVersion.Text = String.Format("<color={1},{2},{3}>{0}<color=red>{4}{5}", Application.ProductVersion, imageColor.R, imageColor.G, imageColor.B, GlobalSettings.Default.AdvancedMode ? " ADV." : "", GlobalSettings.Default.DebugMode ? " " + SR.Debug : "");
            labelVersion.Padding = new Padding(12, 0, 0, 0);
            labelVersion.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;

            labelVersion.ShowToolTips = true;
            // The tooltip shows a four-part version taken from ProgramBase rather than from
            // ProductVersion.
            labelVersion.ToolTip = Brivono.Utils.ProgramBase.Default.ApplicationVersion.ToString(4);
        }

        void labelVersion_Click(object sender, EventArgs e)
        {
            using (VersionForm versionForm = new VersionForm(System.Reflection.Assembly.GetExecutingAssembly()))
            {
                versionForm.StartPosition = FormStartPosition.CenterParent;
                versionForm.ShowInTaskbar = false;
                versionForm.ShowDialog(this);
            }
        }

        public override string HostString
        {
            get { return "settings"; }
        }

        private void btnLanguage_ItemClick(object sender, EventArgs e)
        {
            using (LanguageForm languageForm = new LanguageForm(settings))
            {
                languageForm.StartPosition = FormStartPosition.CenterParent;
                languageForm.ShowInTaskbar = false;
                languageForm.ShowDialog(this);
            }
        }

        private void btnCommSettings_Click(object sender, EventArgs e)
        {
            using (OptionsForm optionsForm = new OptionsForm(GlobalSettings.Default.AppSettings))
            {
                optionsForm.StartPosition = FormStartPosition.CenterParent;
                // Unlike the other dialogs, this one is owned by the containing form rather than
                // by this module.
                optionsForm.ShowDialog(this.FindForm());
            }
        }
    }
}
