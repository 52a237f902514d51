namespace SelneRia.UI
{
    partial class SettingsModule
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

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SettingsModule));
            this.navCaptionPane1 = new SelneRia.UI.Panels.NavigationBar.NavCaptionPane();
            this.panel1 = new System.Windows.Forms.Panel();
            this.switchAdvancedMode = new DevExpress.XtraEditors.ToggleSwitch();
            this.labelAdvancedMode = new DevExpress.XtraEditors.LabelControl();
            this.labelAgentLogo = new DevExpress.XtraEditors.LabelControl();
            this.labelLogo = new DevExpress.XtraEditors.LabelControl();
            this.homeContactPanel1 = new SelneRia.UI.Panels.Contacts.ContactsPanel();
            this.labelSeparator1 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.labelVersion = new DevExpress.XtraEditors.LabelControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.btnCommSettings = new System.Windows.Forms.Button();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.label3 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.label1 = new DevExpress.XtraEditors.LabelControl();
            this.btnLanguage = new System.Windows.Forms.Button();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.labelLanguage = new DevExpress.XtraEditors.LabelControl();
            this.btnSoundStoreDemo = new System.Windows.Forms.Button();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.switchAdvancedMode.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // navCaptionPane1
            // 
            this.navCaptionPane1.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("navCaptionPane1.Appearance.BackColor")));
            this.navCaptionPane1.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("navCaptionPane1.Appearance.Font")));
            this.navCaptionPane1.Appearance.Options.UseBackColor = true;
            this.navCaptionPane1.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.navCaptionPane1, "navCaptionPane1");
            this.navCaptionPane1.Name = "navCaptionPane1";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnSoundStoreDemo);
            this.panel1.Controls.Add(this.switchAdvancedMode);
            this.panel1.Controls.Add(this.labelAdvancedMode);
            this.panel1.Controls.Add(this.labelAgentLogo);
            this.panel1.Controls.Add(this.labelLogo);
            this.panel1.Controls.Add(this.homeContactPanel1);
            this.panel1.Controls.Add(this.labelSeparator1);
            this.panel1.Controls.Add(this.labelControl5);
            this.panel1.Controls.Add(this.labelVersion);
            this.panel1.Controls.Add(this.labelControl3);
            this.panel1.Controls.Add(this.btnCommSettings);
            this.panel1.Controls.Add(this.labelControl2);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.labelControl1);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.btnLanguage);
            this.panel1.Controls.Add(this.labelControl4);
            this.panel1.Controls.Add(this.labelLanguage);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // switchAdvancedMode
            // 
            resources.ApplyResources(this.switchAdvancedMode, "switchAdvancedMode");
            this.switchAdvancedMode.Name = "switchAdvancedMode";
            this.switchAdvancedMode.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("switchAdvancedMode.Properties.Appearance.Font")));
            this.switchAdvancedMode.Properties.Appearance.Options.UseFont = true;
            this.switchAdvancedMode.Properties.OffText = resources.GetString("switchAdvancedMode.Properties.OffText");
            this.switchAdvancedMode.Properties.OnText = resources.GetString("switchAdvancedMode.Properties.OnText");
            // 
            // labelAdvancedMode
            // 
            this.labelAdvancedMode.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelAdvancedMode.Appearance.Font")));
            this.labelAdvancedMode.Appearance.Options.UseFont = true;
            this.labelAdvancedMode.Appearance.Options.UseTextOptions = true;
            this.labelAdvancedMode.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.labelAdvancedMode.Appearance.TextOptions.HotkeyPrefix = DevExpress.Utils.HKeyPrefix.None;
            this.labelAdvancedMode.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.labelAdvancedMode.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            resources.ApplyResources(this.labelAdvancedMode, "labelAdvancedMode");
            this.labelAdvancedMode.Name = "labelAdvancedMode";
            this.labelAdvancedMode.UseMnemonic = false;
            // 
            // labelAgentLogo
            // 
            this.labelAgentLogo.Appearance.Image = global::SelneRia.Themes.Resources.Agent_LorbeNo;
            this.labelAgentLogo.Appearance.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelAgentLogo.Appearance.Options.UseImage = true;
            this.labelAgentLogo.Appearance.Options.UseImageAlign = true;
            resources.ApplyResources(this.labelAgentLogo, "labelAgentLogo");
            this.labelAgentLogo.Name = "labelAgentLogo";
            // 
            // labelLogo
            // 
            this.labelLogo.Appearance.Image = global::SelneRia.UI.Properties.Resources.logo_138x32;
            this.labelLogo.Appearance.Options.UseImage = true;
            resources.ApplyResources(this.labelLogo, "labelLogo");
            this.labelLogo.Name = "labelLogo";
            // 
            // homeContactPanel1
            // 
            resources.ApplyResources(this.homeContactPanel1, "homeContactPanel1");
            this.homeContactPanel1.LargeIcon = true;
            this.homeContactPanel1.Name = "homeContactPanel1";
            // 
            // labelSeparator1
            // 
            this.labelSeparator1.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelSeparator1.Appearance.Font")));
            this.labelSeparator1.Appearance.Options.UseFont = true;
            this.labelSeparator1.Appearance.Options.UseTextOptions = true;
            this.labelSeparator1.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.labelSeparator1.Appearance.TextOptions.HotkeyPrefix = DevExpress.Utils.HKeyPrefix.None;
            this.labelSeparator1.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.labelSeparator1.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            resources.ApplyResources(this.labelSeparator1, "labelSeparator1");
            this.labelSeparator1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.labelSeparator1.LineOrientation = DevExpress.XtraEditors.LabelLineOrientation.Vertical;
            this.labelSeparator1.LineVisible = true;
            this.labelSeparator1.Name = "labelSeparator1";
            this.labelSeparator1.UseMnemonic = false;
            // 
            // labelControl5
            // 
            this.labelControl5.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl5.Appearance.Font")));
            this.labelControl5.Appearance.Options.UseFont = true;
            this.labelControl5.Appearance.Options.UseTextOptions = true;
            this.labelControl5.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.labelControl5.Appearance.TextOptions.HotkeyPrefix = DevExpress.Utils.HKeyPrefix.None;
            this.labelControl5.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.labelControl5.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            resources.ApplyResources(this.labelControl5, "labelControl5");
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.UseMnemonic = false;
            // 
            // labelVersion
            // 
            this.labelVersion.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelVersion.Appearance.Font")));
            this.labelVersion.Appearance.Options.UseFont = true;
            this.labelVersion.Appearance.Options.UseTextOptions = true;
            this.labelVersion.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.labelVersion.Appearance.TextOptions.HotkeyPrefix = DevExpress.Utils.HKeyPrefix.None;
            this.labelVersion.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.labelVersion.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            resources.ApplyResources(this.labelVersion, "labelVersion");
            this.labelVersion.Cursor = System.Windows.Forms.Cursors.Hand;
            this.labelVersion.Name = "labelVersion";
            this.labelVersion.UseMnemonic = false;
            // 
            // labelControl3
            // 
            this.labelControl3.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl3.Appearance.Font")));
            this.labelControl3.Appearance.Options.UseFont = true;
            this.labelControl3.Appearance.Options.UseTextOptions = true;
            this.labelControl3.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.labelControl3.Appearance.TextOptions.HotkeyPrefix = DevExpress.Utils.HKeyPrefix.None;
            this.labelControl3.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.labelControl3.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            resources.ApplyResources(this.labelControl3, "labelControl3");
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.UseMnemonic = false;
            // 
            // btnCommSettings
            // 
            resources.ApplyResources(this.btnCommSettings, "btnCommSettings");
            this.btnCommSettings.Name = "btnCommSettings";
            this.btnCommSettings.UseVisualStyleBackColor = true;
            // 
            // labelControl2
            // 
            this.labelControl2.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl2.Appearance.Font")));
            this.labelControl2.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.labelControl2, "labelControl2");
            this.labelControl2.Name = "labelControl2";
            // 
            // label3
            // 
            this.label3.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("label3.Appearance.Font")));
            this.label3.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl1.Appearance.Font")));
            this.labelControl1.Appearance.Options.UseFont = true;
            this.labelControl1.Appearance.Options.UseTextOptions = true;
            this.labelControl1.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.labelControl1.Appearance.TextOptions.HotkeyPrefix = DevExpress.Utils.HKeyPrefix.None;
            this.labelControl1.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.labelControl1.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.UseMnemonic = false;
            // 
            // label1
            // 
            this.label1.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("label1.Appearance.Font")));
            this.label1.Appearance.Options.UseFont = true;
            this.label1.Appearance.Options.UseTextOptions = true;
            this.label1.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.label1.Appearance.TextOptions.HotkeyPrefix = DevExpress.Utils.HKeyPrefix.None;
            this.label1.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.label1.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            this.label1.UseMnemonic = false;
            // 
            // btnLanguage
            // 
            resources.ApplyResources(this.btnLanguage, "btnLanguage");
            this.btnLanguage.Name = "btnLanguage";
            this.btnLanguage.UseVisualStyleBackColor = true;
            // 
            // labelControl4
            // 
            this.labelControl4.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl4.Appearance.Font")));
            this.labelControl4.Appearance.Options.UseFont = true;
            this.labelControl4.Appearance.Options.UseTextOptions = true;
            this.labelControl4.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.labelControl4.Appearance.TextOptions.HotkeyPrefix = DevExpress.Utils.HKeyPrefix.None;
            this.labelControl4.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.labelControl4.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            resources.ApplyResources(this.labelControl4, "labelControl4");
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.UseMnemonic = false;
            // 
            // labelLanguage
            // 
            this.labelLanguage.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelLanguage.Appearance.Font")));
            this.labelLanguage.Appearance.Options.UseFont = true;
            this.labelLanguage.Appearance.Options.UseTextOptions = true;
            this.labelLanguage.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.labelLanguage.Appearance.TextOptions.HotkeyPrefix = DevExpress.Utils.HKeyPrefix.None;
            this.labelLanguage.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.labelLanguage.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            resources.ApplyResources(this.labelLanguage, "labelLanguage");
            this.labelLanguage.Name = "labelLanguage";
            this.labelLanguage.UseMnemonic = false;
            // 
            // btnSoundStoreDemo
            // 
            resources.ApplyResources(this.btnSoundStoreDemo, "btnSoundStoreDemo");
            this.btnSoundStoreDemo.Name = "btnSoundStoreDemo";
            this.btnSoundStoreDemo.UseVisualStyleBackColor = true;
            // 
            // SettingsModule
            // 
            this.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("SettingsModule.Appearance.BackColor")));
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.navCaptionPane1);
            this.MinimumSize = new System.Drawing.Size(720, 480);
            this.Name = "SettingsModule";
            resources.ApplyResources(this, "$this");
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.switchAdvancedMode.Properties)).EndInit();
            this.ResumeLayout(false);
        }

        private SelneRia.UI.Panels.NavigationBar.NavCaptionPane navCaptionPane1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btnLanguage;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl label1;
        private DevExpress.XtraEditors.LabelControl label3;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private System.Windows.Forms.Button btnCommSettings;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.LabelControl labelLanguage;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.LabelControl labelVersion;
        private DevExpress.XtraEditors.LabelControl labelAgentLogo;
        private DevExpress.XtraEditors.LabelControl labelLogo;
        private SelneRia.UI.Panels.Contacts.ContactsPanel homeContactPanel1;
        private DevExpress.XtraEditors.LabelControl labelSeparator1;
        private DevExpress.XtraEditors.ToggleSwitch switchAdvancedMode;
        private DevExpress.XtraEditors.LabelControl labelAdvancedMode;
        private System.Windows.Forms.Button btnSoundStoreDemo;
    }
}
