namespace SelneRia.UI
{
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using DevExpress.Utils;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Controls;

    public partial class HomeModule
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(HomeModule));
            this.navCaptionPane1 = new SelneRia.UI.Panels.NavigationBar.NavCaptionPane();
            this.panel1 = new System.Windows.Forms.Panel();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.labelAgentLogo = new DevExpress.XtraEditors.LabelControl();
            this.labelLogo = new DevExpress.XtraEditors.LabelControl();
            this.homeContactPanel1 = new SelneRia.UI.Panels.Contacts.ContactsPanel();
            this.labelSeparator1 = new DevExpress.XtraEditors.LabelControl();
            this.btnSettings = new DevExpress.XtraEditors.SimpleButton();
            this.btnDownloads = new DevExpress.XtraEditors.SimpleButton();
            this.btnSoundStore = new DevExpress.XtraEditors.SimpleButton();
            this.imageSlider1 = new DevExpress.XtraEditors.Controls.ImageSlider();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imageSlider1)).BeginInit();
            this.SuspendLayout();
            // 
            // navCaptionPane1
            // 
            resources.ApplyResources(this.navCaptionPane1, "navCaptionPane1");
            this.navCaptionPane1.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("navCaptionPane1.Appearance.BackColor")));
            this.navCaptionPane1.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("navCaptionPane1.Appearance.Font")));
            this.navCaptionPane1.Appearance.FontSizeDelta = ((int)(resources.GetObject("navCaptionPane1.Appearance.FontSizeDelta")));
            this.navCaptionPane1.Appearance.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("navCaptionPane1.Appearance.FontStyleDelta")));
            this.navCaptionPane1.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("navCaptionPane1.Appearance.GradientMode")));
            this.navCaptionPane1.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("navCaptionPane1.Appearance.Image")));
            this.navCaptionPane1.Appearance.Options.UseBackColor = true;
            this.navCaptionPane1.Appearance.Options.UseFont = true;
            this.navCaptionPane1.Name = "navCaptionPane1";
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Controls.Add(this.labelControl1);
            this.panel1.Controls.Add(this.labelAgentLogo);
            this.panel1.Controls.Add(this.labelLogo);
            this.panel1.Controls.Add(this.homeContactPanel1);
            this.panel1.Controls.Add(this.labelSeparator1);
            this.panel1.Controls.Add(this.btnSettings);
            this.panel1.Controls.Add(this.btnDownloads);
            this.panel1.Controls.Add(this.btnSoundStore);
            this.panel1.Controls.Add(this.imageSlider1);
            this.panel1.Name = "panel1";
            // 
            // labelControl1
            // 
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl1.Appearance.Font")));
            this.labelControl1.Appearance.FontSizeDelta = ((int)(resources.GetObject("labelControl1.Appearance.FontSizeDelta")));
            this.labelControl1.Appearance.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("labelControl1.Appearance.FontStyleDelta")));
            this.labelControl1.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("labelControl1.Appearance.ForeColor")));
            this.labelControl1.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("labelControl1.Appearance.GradientMode")));
            this.labelControl1.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("labelControl1.Appearance.Image")));
            this.labelControl1.Appearance.Options.UseFont = true;
            this.labelControl1.Appearance.Options.UseForeColor = true;
            this.labelControl1.Name = "labelControl1";
            // 
            // labelAgentLogo
            // 
            resources.ApplyResources(this.labelAgentLogo, "labelAgentLogo");
            this.labelAgentLogo.Appearance.FontSizeDelta = ((int)(resources.GetObject("labelAgentLogo.Appearance.FontSizeDelta")));
            this.labelAgentLogo.Appearance.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("labelAgentLogo.Appearance.FontStyleDelta")));
            this.labelAgentLogo.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("labelAgentLogo.Appearance.GradientMode")));
            this.labelAgentLogo.Appearance.Image = global::SelneRia.Themes.Resources.Agent_LorbeNo;
            this.labelAgentLogo.Appearance.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelAgentLogo.Appearance.Options.UseImage = true;
            this.labelAgentLogo.Appearance.Options.UseImageAlign = true;
            this.labelAgentLogo.Name = "labelAgentLogo";
            // 
            // labelLogo
            // 
            resources.ApplyResources(this.labelLogo, "labelLogo");
            this.labelLogo.Appearance.FontSizeDelta = ((int)(resources.GetObject("labelLogo.Appearance.FontSizeDelta")));
            this.labelLogo.Appearance.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("labelLogo.Appearance.FontStyleDelta")));
            this.labelLogo.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("labelLogo.Appearance.GradientMode")));
            this.labelLogo.Appearance.Image = global::SelneRia.UI.Properties.Resources.logo_138x32;
            this.labelLogo.Appearance.Options.UseImage = true;
            this.labelLogo.Name = "labelLogo";
            // 
            // homeContactPanel1
            // 
            resources.ApplyResources(this.homeContactPanel1, "homeContactPanel1");
            this.homeContactPanel1.AlignToRight = true;
            this.homeContactPanel1.Name = "homeContactPanel1";
            // 
            // labelSeparator1
            // 
            resources.ApplyResources(this.labelSeparator1, "labelSeparator1");
            this.labelSeparator1.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelSeparator1.Appearance.Font")));
            this.labelSeparator1.Appearance.FontSizeDelta = ((int)(resources.GetObject("labelSeparator1.Appearance.FontSizeDelta")));
            this.labelSeparator1.Appearance.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("labelSeparator1.Appearance.FontStyleDelta")));
            this.labelSeparator1.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("labelSeparator1.Appearance.GradientMode")));
            this.labelSeparator1.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("labelSeparator1.Appearance.Image")));
            this.labelSeparator1.Appearance.Options.UseFont = true;
            this.labelSeparator1.Appearance.Options.UseTextOptions = true;
            this.labelSeparator1.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.labelSeparator1.Appearance.TextOptions.HotkeyPrefix = DevExpress.Utils.HKeyPrefix.None;
            this.labelSeparator1.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.labelSeparator1.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.labelSeparator1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.labelSeparator1.LineOrientation = DevExpress.XtraEditors.LabelLineOrientation.Vertical;
            this.labelSeparator1.LineVisible = true;
            this.labelSeparator1.Name = "labelSeparator1";
            this.labelSeparator1.UseMnemonic = false;
            // 
            // btnSettings
            // 
            resources.ApplyResources(this.btnSettings, "btnSettings");
            this.btnSettings.AllowFocus = false;
            this.btnSettings.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("btnSettings.Appearance.Font")));
            this.btnSettings.Appearance.FontSizeDelta = ((int)(resources.GetObject("btnSettings.Appearance.FontSizeDelta")));
            this.btnSettings.Appearance.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("btnSettings.Appearance.FontStyleDelta")));
            this.btnSettings.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("btnSettings.Appearance.GradientMode")));
            this.btnSettings.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("btnSettings.Appearance.Image")));
            this.btnSettings.Appearance.Options.UseFont = true;
            this.btnSettings.Name = "btnSettings";
            // 
            // btnDownloads
            // 
            resources.ApplyResources(this.btnDownloads, "btnDownloads");
            this.btnDownloads.AllowFocus = false;
            this.btnDownloads.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("btnDownloads.Appearance.Font")));
            this.btnDownloads.Appearance.FontSizeDelta = ((int)(resources.GetObject("btnDownloads.Appearance.FontSizeDelta")));
            this.btnDownloads.Appearance.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("btnDownloads.Appearance.FontStyleDelta")));
            this.btnDownloads.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("btnDownloads.Appearance.GradientMode")));
            this.btnDownloads.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("btnDownloads.Appearance.Image")));
            this.btnDownloads.Appearance.Options.UseFont = true;
            this.btnDownloads.Name = "btnDownloads";
            // 
            // btnSoundStore
            // 
            resources.ApplyResources(this.btnSoundStore, "btnSoundStore");
            this.btnSoundStore.AllowFocus = false;
            this.btnSoundStore.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("btnSoundStore.Appearance.Font")));
            this.btnSoundStore.Appearance.FontSizeDelta = ((int)(resources.GetObject("btnSoundStore.Appearance.FontSizeDelta")));
            this.btnSoundStore.Appearance.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("btnSoundStore.Appearance.FontStyleDelta")));
            this.btnSoundStore.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("btnSoundStore.Appearance.GradientMode")));
            this.btnSoundStore.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("btnSoundStore.Appearance.Image")));
            this.btnSoundStore.Appearance.Options.UseFont = true;
            this.btnSoundStore.Name = "btnSoundStore";
            // 
            // imageSlider1
            // 
            resources.ApplyResources(this.imageSlider1, "imageSlider1");
            this.imageSlider1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.imageSlider1.Cursor = System.Windows.Forms.Cursors.Default;
            this.imageSlider1.LayoutMode = DevExpress.Utils.Drawing.ImageLayoutMode.ZoomOutside;
            this.imageSlider1.Name = "imageSlider1";
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("HomeModule.Appearance.BackColor")));
            this.Appearance.FontSizeDelta = ((int)(resources.GetObject("HomeModule.Appearance.FontSizeDelta")));
            this.Appearance.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("HomeModule.Appearance.FontStyleDelta")));
            this.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("HomeModule.Appearance.GradientMode")));
            this.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("HomeModule.Appearance.Image")));
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.navCaptionPane1);
            this.MinimumSize = new System.Drawing.Size(720, 480);
            this.Name = "HomeModule";
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imageSlider1)).EndInit();
            this.ResumeLayout(false);

        }

        private SelneRia.UI.Panels.NavigationBar.NavCaptionPane navCaptionPane1;
        private System.Windows.Forms.Panel panel1;
        private DevExpress.XtraEditors.Controls.ImageSlider imageSlider1;
        private DevExpress.XtraEditors.SimpleButton btnDownloads;
        private DevExpress.XtraEditors.SimpleButton btnSoundStore;
        private DevExpress.XtraEditors.SimpleButton btnSettings;
        private DevExpress.XtraEditors.LabelControl labelSeparator1;
        private SelneRia.UI.Panels.Contacts.ContactsPanel homeContactPanel1;
        private DevExpress.XtraEditors.LabelControl labelLogo;
        private DevExpress.XtraEditors.LabelControl labelAgentLogo;
        private DevExpress.XtraEditors.LabelControl labelControl1;
    }
}
