namespace SelneRia.UI.Devices.EssVersion2
{
    partial class PanelTurbo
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PanelTurbo));
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.panelCaption1 = new SelneRia.UI.Panels.InstalledResources.PanelCaption();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.panelTurboVolume = new SelneRia.UI.Controls.PanelControl();
            this.editTurboVolume = new SelneRia.Controls.EditBar();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.switchValveTriggerEnabled = new DevExpress.XtraEditors.ToggleSwitch();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.panelContent)).BeginInit();
            this.panelContent.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelTurboVolume)).BeginInit();
            this.panelTurboVolume.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.switchValveTriggerEnabled.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // panelContent
            // 
            this.panelContent.Controls.Add(this.flowLayoutPanel1);
            resources.ApplyResources(this.panelContent, "panelContent");
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this.panelCaption1);
            this.flowLayoutPanel1.Controls.Add(this.labelControl2);
            this.flowLayoutPanel1.Controls.Add(this.panelControl1);
            resources.ApplyResources(this.flowLayoutPanel1, "flowLayoutPanel1");
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            // 
            // panelCaption1
            // 
            this.panelCaption1.AudioType = SelneRia.AudioType.Turbo;
            this.panelCaption1.Caption = "Turbocharger sound component.";
            resources.ApplyResources(this.panelCaption1, "panelCaption1");
            this.panelCaption1.Name = "panelCaption1";
            this.panelCaption1.Profile = SelneRia.VehicleTypes.Vehicle;
            // 
            // labelControl2
            // 
            resources.ApplyResources(this.labelControl2, "labelControl2");
            this.labelControl2.LineVisible = true;
            this.labelControl2.Name = "labelControl2";
            // 
            // panelControl1
            // 
            resources.ApplyResources(this.panelControl1, "panelControl1");
            this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl1.Controls.Add(this.panelTurboVolume);
            this.panelControl1.Controls.Add(this.labelControl4);
            this.panelControl1.Controls.Add(this.switchValveTriggerEnabled);
            this.panelControl1.Name = "panelControl1";
            // 
            // panelTurboVolume
            // 
            this.panelTurboVolume.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelTurboVolume.Controls.Add(this.editTurboVolume);
            resources.ApplyResources(this.panelTurboVolume, "panelTurboVolume");
            this.panelTurboVolume.Name = "panelTurboVolume";
            // 
            // editTurboVolume
            // 
            resources.ApplyResources(this.editTurboVolume, "editTurboVolume");
            this.editTurboVolume.Name = "editTurboVolume";
            this.editTurboVolume.ReadOnly = false;
            this.editTurboVolume.Value = 0F;
            // 
            // labelControl4
            // 
            this.labelControl4.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl4.Appearance.Font")));
            this.labelControl4.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            resources.ApplyResources(this.labelControl4, "labelControl4");
            this.labelControl4.Name = "labelControl4";
            // 
            // switchValveTriggerEnabled
            // 
            resources.ApplyResources(this.switchValveTriggerEnabled, "switchValveTriggerEnabled");
            this.switchValveTriggerEnabled.Name = "switchValveTriggerEnabled";
            this.switchValveTriggerEnabled.Properties.AllowFocused = false;
            this.switchValveTriggerEnabled.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("switchValveTriggerEnabled.Properties.Appearance.Font")));
            this.switchValveTriggerEnabled.Properties.Appearance.Options.UseFont = true;
            this.switchValveTriggerEnabled.Properties.OffText = resources.GetString("switchValveTriggerEnabled.Properties.OffText");
            this.switchValveTriggerEnabled.Properties.OnText = resources.GetString("switchValveTriggerEnabled.Properties.OnText");
            // 
            // labelControl1
            // 
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.LineVisible = true;
            this.labelControl1.Name = "labelControl1";
            // 
            // PanelTurbo
            // 
            this.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("PanelTurbo.Appearance.Font")));
            this.Appearance.Options.UseFont = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.Name = "PanelTurbo";
            ((System.ComponentModel.ISupportInitialize)(this.panelContent)).EndInit();
            this.panelContent.ResumeLayout(false);
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelTurboVolume)).EndInit();
            this.panelTurboVolume.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.switchValveTriggerEnabled.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private SelneRia.UI.Panels.InstalledResources.PanelCaption panelCaption1;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private SelneRia.UI.Controls.PanelControl panelTurboVolume;
        private SelneRia.Controls.EditBar editTurboVolume;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.ToggleSwitch switchValveTriggerEnabled;
    }
}
