namespace SelneRia.UI.Devices.EssVersion2
{
    partial class PanelBrake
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PanelBrake));
            this.switchBrakeEnabled = new DevExpress.XtraEditors.ToggleSwitch();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.panelCaption1 = new SelneRia.UI.Panels.InstalledResources.PanelCaption();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.panelBrakeVolume = new SelneRia.UI.Controls.PanelControl();
            this.editBrakeVolume = new SelneRia.Controls.EditBar();
            this.cmbBrakeEffect = new DevExpress.XtraEditors.ComboBoxEdit();
            this.panelBrakeTriggerValue = new SelneRia.UI.Controls.PanelControl();
            this.editBrakeTriggerValue2 = new SelneRia.Controls.EditBar();
            this.editBrakeTriggerValue1 = new SelneRia.Controls.EditBar();
            ((System.ComponentModel.ISupportInitialize)(this.panelContent)).BeginInit();
            this.panelContent.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.switchBrakeEnabled.Properties)).BeginInit();
            this.flowLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelBrakeVolume)).BeginInit();
            this.panelBrakeVolume.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbBrakeEffect.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelBrakeTriggerValue)).BeginInit();
            this.panelBrakeTriggerValue.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelContent
            // 
            this.panelContent.Controls.Add(this.flowLayoutPanel1);
            resources.ApplyResources(this.panelContent, "panelContent");
            // 
            // switchBrakeEnabled
            // 
            resources.ApplyResources(this.switchBrakeEnabled, "switchBrakeEnabled");
            this.switchBrakeEnabled.Name = "switchBrakeEnabled";
            this.switchBrakeEnabled.Properties.AllowFocused = false;
            this.switchBrakeEnabled.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("switchBrakeEnabled.Properties.Appearance.Font")));
            this.switchBrakeEnabled.Properties.Appearance.Options.UseFont = true;
            this.switchBrakeEnabled.Properties.OffText = resources.GetString("switchBrakeEnabled.Properties.OffText");
            this.switchBrakeEnabled.Properties.OnText = resources.GetString("switchBrakeEnabled.Properties.OnText");
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl1.Appearance.Font")));
            this.labelControl1.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this.panelCaption1);
            this.flowLayoutPanel1.Controls.Add(this.labelControl4);
            this.flowLayoutPanel1.Controls.Add(this.panelControl1);
            resources.ApplyResources(this.flowLayoutPanel1, "flowLayoutPanel1");
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            // 
            // panelCaption1
            // 
            this.panelCaption1.AudioType = SelneRia.AudioType.Brake;
            this.panelCaption1.Caption = "Brake sound component.";
            resources.ApplyResources(this.panelCaption1, "panelCaption1");
            this.panelCaption1.Name = "panelCaption1";
            this.panelCaption1.Profile = SelneRia.VehicleTypes.Vehicle;
            // 
            // labelControl4
            // 
            resources.ApplyResources(this.labelControl4, "labelControl4");
            this.labelControl4.LineVisible = true;
            this.labelControl4.Name = "labelControl4";
            // 
            // panelControl1
            // 
            resources.ApplyResources(this.panelControl1, "panelControl1");
            this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl1.Controls.Add(this.panelBrakeVolume);
            this.panelControl1.Controls.Add(this.labelControl1);
            this.panelControl1.Controls.Add(this.switchBrakeEnabled);
            this.panelControl1.Controls.Add(this.cmbBrakeEffect);
            this.panelControl1.Controls.Add(this.panelBrakeTriggerValue);
            this.panelControl1.Name = "panelControl1";
            // 
            // panelBrakeVolume
            // 
            this.panelBrakeVolume.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelBrakeVolume.Controls.Add(this.editBrakeVolume);
            resources.ApplyResources(this.panelBrakeVolume, "panelBrakeVolume");
            this.panelBrakeVolume.Name = "panelBrakeVolume";
            // 
            // editBrakeVolume
            // 
            this.editBrakeVolume.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("editBrakeVolume.Appearance.Font")));
            this.editBrakeVolume.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.editBrakeVolume, "editBrakeVolume");
            this.editBrakeVolume.Name = "editBrakeVolume";
            this.editBrakeVolume.ReadOnly = false;
            this.editBrakeVolume.Value = 0F;
            // 
            // cmbBrakeEffect
            // 
            resources.ApplyResources(this.cmbBrakeEffect, "cmbBrakeEffect");
            this.cmbBrakeEffect.Name = "cmbBrakeEffect";
            this.cmbBrakeEffect.Properties.AllowFocused = false;
            this.cmbBrakeEffect.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("cmbBrakeEffect.Properties.Appearance.Font")));
            this.cmbBrakeEffect.Properties.Appearance.Options.UseFont = true;
            this.cmbBrakeEffect.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cmbBrakeEffect.Properties.Buttons"))))});
            // 
            // panelBrakeTriggerValue
            // 
            this.panelBrakeTriggerValue.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelBrakeTriggerValue.Controls.Add(this.editBrakeTriggerValue2);
            this.panelBrakeTriggerValue.Controls.Add(this.editBrakeTriggerValue1);
            resources.ApplyResources(this.panelBrakeTriggerValue, "panelBrakeTriggerValue");
            this.panelBrakeTriggerValue.Name = "panelBrakeTriggerValue";
            // 
            // editBrakeTriggerValue2
            // 
            this.editBrakeTriggerValue2.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("editBrakeTriggerValue2.Appearance.Font")));
            this.editBrakeTriggerValue2.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.editBrakeTriggerValue2, "editBrakeTriggerValue2");
            this.editBrakeTriggerValue2.Name = "editBrakeTriggerValue2";
            this.editBrakeTriggerValue2.ReadOnly = false;
            this.editBrakeTriggerValue2.Value = 0F;
            // 
            // editBrakeTriggerValue1
            // 
            this.editBrakeTriggerValue1.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("editBrakeTriggerValue1.Appearance.Font")));
            this.editBrakeTriggerValue1.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.editBrakeTriggerValue1, "editBrakeTriggerValue1");
            this.editBrakeTriggerValue1.Name = "editBrakeTriggerValue1";
            this.editBrakeTriggerValue1.ReadOnly = false;
            this.editBrakeTriggerValue1.Value = 0F;
            // 
            // PanelBrake
            // 
            this.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("PanelBrake.Appearance.Font")));
            this.Appearance.Options.UseFont = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.Name = "PanelBrake";
            ((System.ComponentModel.ISupportInitialize)(this.panelContent)).EndInit();
            this.panelContent.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.switchBrakeEnabled.Properties)).EndInit();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelBrakeVolume)).EndInit();
            this.panelBrakeVolume.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cmbBrakeEffect.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelBrakeTriggerValue)).EndInit();
            this.panelBrakeTriggerValue.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private DevExpress.XtraEditors.ToggleSwitch switchBrakeEnabled;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private SelneRia.UI.Controls.PanelControl panelBrakeTriggerValue;
        private SelneRia.Controls.EditBar editBrakeTriggerValue2;
        private SelneRia.Controls.EditBar editBrakeTriggerValue1;
        private DevExpress.XtraEditors.ComboBoxEdit cmbBrakeEffect;
        private SelneRia.Controls.EditBar editBrakeVolume;
        private SelneRia.UI.Controls.PanelControl panelBrakeVolume;
        private SelneRia.UI.Panels.InstalledResources.PanelCaption panelCaption1;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.PanelControl panelControl1;
    }
}
