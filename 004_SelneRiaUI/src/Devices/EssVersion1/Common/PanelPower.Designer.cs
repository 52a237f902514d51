namespace SelneRia.UI.Devices.EssVersion1.Common
{
    public partial class PanelPower
    {
        private System.ComponentModel.IContainer components;

        private DevExpress.XtraEditors.LabelControl label4;

        private DevExpress.XtraEditors.ComboBoxEdit cmbBatteryType;

        private DevExpress.XtraEditors.LabelControl labelControl3;

        private DevExpress.XtraEditors.LabelControl labelControl5;

        private SelneRia.Controls.EditBar editLowBattery;

        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;

        private System.Windows.Forms.Label label2;

        private DevExpress.XtraEditors.PanelControl panelControl1;

        private System.Windows.Forms.Label label1;

        private DevExpress.XtraEditors.PanelControl panelControl2;

        private DevExpress.XtraEditors.ToggleSwitch switchLowWarning;

        private DevExpress.XtraEditors.LabelControl labelControl6;

        private SelneRia.UI.Controls.PanelControl panelLowWarning;

        private DevExpress.XtraEditors.ComboBoxEdit cmbBatteryCellCount;

        private DevExpress.XtraEditors.LabelControl labelWarning;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SelneRia.UI.Devices.EssVersion1.Common.PanelPower));
            this.label4 = new DevExpress.XtraEditors.LabelControl();
            this.cmbBatteryType = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.editLowBattery = new SelneRia.Controls.EditBar();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.label2 = new System.Windows.Forms.Label();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.cmbBatteryCellCount = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelWarning = new DevExpress.XtraEditors.LabelControl();
            this.label1 = new System.Windows.Forms.Label();
            this.panelControl2 = new DevExpress.XtraEditors.PanelControl();
            this.switchLowWarning = new DevExpress.XtraEditors.ToggleSwitch();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.panelLowWarning = new SelneRia.UI.Controls.PanelControl();
            ((System.ComponentModel.ISupportInitialize)(this.panelContent)).BeginInit();
            this.panelContent.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbBatteryType.Properties)).BeginInit();
            this.flowLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbBatteryCellCount.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
            this.panelControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.switchLowWarning.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelLowWarning)).BeginInit();
            this.panelLowWarning.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelContent
            // 
            resources.ApplyResources(this.panelContent, "panelContent");
            this.panelContent.Controls.Add(this.flowLayoutPanel1);
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Appearance.DisabledImage = ((System.Drawing.Image)(resources.GetObject("label4.Appearance.DisabledImage")));
            this.label4.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("label4.Appearance.Font")));
            this.label4.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("label4.Appearance.GradientMode")));
            this.label4.Appearance.HoverImage = ((System.Drawing.Image)(resources.GetObject("label4.Appearance.HoverImage")));
            this.label4.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("label4.Appearance.Image")));
            this.label4.Appearance.PressedImage = ((System.Drawing.Image)(resources.GetObject("label4.Appearance.PressedImage")));
            this.label4.Name = "label4";
            // 
            // cmbBatteryType
            // 
            resources.ApplyResources(this.cmbBatteryType, "cmbBatteryType");
            this.cmbBatteryType.Name = "cmbBatteryType";
            this.cmbBatteryType.Properties.AccessibleDescription = resources.GetString("cmbBatteryType.Properties.AccessibleDescription");
            this.cmbBatteryType.Properties.AccessibleName = resources.GetString("cmbBatteryType.Properties.AccessibleName");
            this.cmbBatteryType.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("cmbBatteryType.Properties.Appearance.Font")));
            this.cmbBatteryType.Properties.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("cmbBatteryType.Properties.Appearance.GradientMode")));
            this.cmbBatteryType.Properties.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("cmbBatteryType.Properties.Appearance.Image")));
            this.cmbBatteryType.Properties.Appearance.Options.UseFont = true;
            this.cmbBatteryType.Properties.AppearanceDropDown.Font = ((System.Drawing.Font)(resources.GetObject("cmbBatteryType.Properties.AppearanceDropDown.Font")));
            this.cmbBatteryType.Properties.AppearanceDropDown.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("cmbBatteryType.Properties.AppearanceDropDown.GradientMode")));
            this.cmbBatteryType.Properties.AppearanceDropDown.Image = ((System.Drawing.Image)(resources.GetObject("cmbBatteryType.Properties.AppearanceDropDown.Image")));
            this.cmbBatteryType.Properties.AppearanceDropDown.Options.UseFont = true;
            this.cmbBatteryType.Properties.AutoHeight = ((bool)(resources.GetObject("cmbBatteryType.Properties.AutoHeight")));
            this.cmbBatteryType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cmbBatteryType.Properties.Buttons"))))});
            this.cmbBatteryType.Properties.NullValuePrompt = resources.GetString("cmbBatteryType.Properties.NullValuePrompt");
            this.cmbBatteryType.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("cmbBatteryType.Properties.NullValuePromptShowForEmptyValue")));
            // 
            // labelControl3
            // 
            resources.ApplyResources(this.labelControl3, "labelControl3");
            this.labelControl3.Appearance.DisabledImage = ((System.Drawing.Image)(resources.GetObject("labelControl3.Appearance.DisabledImage")));
            this.labelControl3.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl3.Appearance.Font")));
            this.labelControl3.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("labelControl3.Appearance.GradientMode")));
            this.labelControl3.Appearance.HoverImage = ((System.Drawing.Image)(resources.GetObject("labelControl3.Appearance.HoverImage")));
            this.labelControl3.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("labelControl3.Appearance.Image")));
            this.labelControl3.Appearance.PressedImage = ((System.Drawing.Image)(resources.GetObject("labelControl3.Appearance.PressedImage")));
            this.labelControl3.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.labelControl3.Name = "labelControl3";
            // 
            // editLowBattery
            // 
            resources.ApplyResources(this.editLowBattery, "editLowBattery");
            this.editLowBattery.Name = "editLowBattery";
            this.editLowBattery.ReadOnly = false;
            this.editLowBattery.Value = 0F;
            // 
            // labelControl5
            // 
            resources.ApplyResources(this.labelControl5, "labelControl5");
            this.labelControl5.Appearance.DisabledImage = ((System.Drawing.Image)(resources.GetObject("labelControl5.Appearance.DisabledImage")));
            this.labelControl5.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl5.Appearance.Font")));
            this.labelControl5.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("labelControl5.Appearance.GradientMode")));
            this.labelControl5.Appearance.HoverImage = ((System.Drawing.Image)(resources.GetObject("labelControl5.Appearance.HoverImage")));
            this.labelControl5.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("labelControl5.Appearance.Image")));
            this.labelControl5.Appearance.PressedImage = ((System.Drawing.Image)(resources.GetObject("labelControl5.Appearance.PressedImage")));
            this.labelControl5.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.labelControl5.Name = "labelControl5";
            // 
            // flowLayoutPanel1
            // 
            resources.ApplyResources(this.flowLayoutPanel1, "flowLayoutPanel1");
            this.flowLayoutPanel1.Controls.Add(this.label2);
            this.flowLayoutPanel1.Controls.Add(this.panelControl1);
            this.flowLayoutPanel1.Controls.Add(this.label1);
            this.flowLayoutPanel1.Controls.Add(this.panelControl2);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(81)))), ((int)(((byte)(81)))), ((int)(((byte)(81)))));
            this.label2.Name = "label2";
            // 
            // panelControl1
            // 
            resources.ApplyResources(this.panelControl1, "panelControl1");
            this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl1.Controls.Add(this.cmbBatteryCellCount);
            this.panelControl1.Controls.Add(this.cmbBatteryType);
            this.panelControl1.Controls.Add(this.labelControl3);
            this.panelControl1.Controls.Add(this.labelControl5);
            this.panelControl1.Controls.Add(this.label4);
            this.panelControl1.Controls.Add(this.labelWarning);
            this.panelControl1.Name = "panelControl1";
            // 
            // cmbBatteryCellCount
            // 
            resources.ApplyResources(this.cmbBatteryCellCount, "cmbBatteryCellCount");
            this.cmbBatteryCellCount.Name = "cmbBatteryCellCount";
            this.cmbBatteryCellCount.Properties.AccessibleDescription = resources.GetString("cmbBatteryCellCount.Properties.AccessibleDescription");
            this.cmbBatteryCellCount.Properties.AccessibleName = resources.GetString("cmbBatteryCellCount.Properties.AccessibleName");
            this.cmbBatteryCellCount.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("cmbBatteryCellCount.Properties.Appearance.Font")));
            this.cmbBatteryCellCount.Properties.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("cmbBatteryCellCount.Properties.Appearance.GradientMode")));
            this.cmbBatteryCellCount.Properties.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("cmbBatteryCellCount.Properties.Appearance.Image")));
            this.cmbBatteryCellCount.Properties.Appearance.Options.UseFont = true;
            this.cmbBatteryCellCount.Properties.AppearanceDropDown.Font = ((System.Drawing.Font)(resources.GetObject("cmbBatteryCellCount.Properties.AppearanceDropDown.Font")));
            this.cmbBatteryCellCount.Properties.AppearanceDropDown.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("cmbBatteryCellCount.Properties.AppearanceDropDown.GradientMode")));
            this.cmbBatteryCellCount.Properties.AppearanceDropDown.Image = ((System.Drawing.Image)(resources.GetObject("cmbBatteryCellCount.Properties.AppearanceDropDown.Image")));
            this.cmbBatteryCellCount.Properties.AppearanceDropDown.Options.UseFont = true;
            this.cmbBatteryCellCount.Properties.AutoHeight = ((bool)(resources.GetObject("cmbBatteryCellCount.Properties.AutoHeight")));
            this.cmbBatteryCellCount.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cmbBatteryCellCount.Properties.Buttons"))))});
            this.cmbBatteryCellCount.Properties.NullValuePrompt = resources.GetString("cmbBatteryCellCount.Properties.NullValuePrompt");
            this.cmbBatteryCellCount.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("cmbBatteryCellCount.Properties.NullValuePromptShowForEmptyValue")));
            // 
            // labelWarning
            // 
            resources.ApplyResources(this.labelWarning, "labelWarning");
            this.labelWarning.Appearance.DisabledImage = ((System.Drawing.Image)(resources.GetObject("labelWarning.Appearance.DisabledImage")));
            this.labelWarning.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelWarning.Appearance.Font")));
            this.labelWarning.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("labelWarning.Appearance.ForeColor")));
            this.labelWarning.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("labelWarning.Appearance.GradientMode")));
            this.labelWarning.Appearance.HoverImage = ((System.Drawing.Image)(resources.GetObject("labelWarning.Appearance.HoverImage")));
            this.labelWarning.Appearance.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelWarning.Appearance.PressedImage = ((System.Drawing.Image)(resources.GetObject("labelWarning.Appearance.PressedImage")));
            this.labelWarning.AutoEllipsis = true;
            this.labelWarning.ImageAlignToText = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.labelWarning.Name = "labelWarning";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(81)))), ((int)(((byte)(81)))), ((int)(((byte)(81)))));
            this.label1.Name = "label1";
            // 
            // panelControl2
            // 
            resources.ApplyResources(this.panelControl2, "panelControl2");
            this.panelControl2.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl2.Controls.Add(this.switchLowWarning);
            this.panelControl2.Controls.Add(this.labelControl6);
            this.panelControl2.Controls.Add(this.panelLowWarning);
            this.panelControl2.Name = "panelControl2";
            // 
            // switchLowWarning
            // 
            resources.ApplyResources(this.switchLowWarning, "switchLowWarning");
            this.switchLowWarning.Name = "switchLowWarning";
            this.switchLowWarning.Properties.AccessibleDescription = resources.GetString("switchLowWarning.Properties.AccessibleDescription");
            this.switchLowWarning.Properties.AccessibleName = resources.GetString("switchLowWarning.Properties.AccessibleName");
            this.switchLowWarning.Properties.AllowFocused = false;
            this.switchLowWarning.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("switchLowWarning.Properties.Appearance.Font")));
            this.switchLowWarning.Properties.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("switchLowWarning.Properties.Appearance.GradientMode")));
            this.switchLowWarning.Properties.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("switchLowWarning.Properties.Appearance.Image")));
            this.switchLowWarning.Properties.Appearance.Options.UseFont = true;
            this.switchLowWarning.Properties.AutoHeight = ((bool)(resources.GetObject("switchLowWarning.Properties.AutoHeight")));
            this.switchLowWarning.Properties.OffText = resources.GetString("switchLowWarning.Properties.OffText");
            this.switchLowWarning.Properties.OnText = resources.GetString("switchLowWarning.Properties.OnText");
            // 
            // labelControl6
            // 
            resources.ApplyResources(this.labelControl6, "labelControl6");
            this.labelControl6.Appearance.DisabledImage = ((System.Drawing.Image)(resources.GetObject("labelControl6.Appearance.DisabledImage")));
            this.labelControl6.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl6.Appearance.Font")));
            this.labelControl6.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("labelControl6.Appearance.GradientMode")));
            this.labelControl6.Appearance.HoverImage = ((System.Drawing.Image)(resources.GetObject("labelControl6.Appearance.HoverImage")));
            this.labelControl6.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("labelControl6.Appearance.Image")));
            this.labelControl6.Appearance.PressedImage = ((System.Drawing.Image)(resources.GetObject("labelControl6.Appearance.PressedImage")));
            this.labelControl6.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.labelControl6.Name = "labelControl6";
            // 
            // panelLowWarning
            // 
            resources.ApplyResources(this.panelLowWarning, "panelLowWarning");
            this.panelLowWarning.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelLowWarning.Controls.Add(this.editLowBattery);
            this.panelLowWarning.Name = "panelLowWarning";
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("PanelPower.Appearance.Font")));
            this.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("PanelPower.Appearance.GradientMode")));
            this.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("PanelPower.Appearance.Image")));
            this.Appearance.Options.UseFont = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Name = "PanelPower";
            ((System.ComponentModel.ISupportInitialize)(this.panelContent)).EndInit();
            this.panelContent.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cmbBatteryType.Properties)).EndInit();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.panelControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbBatteryCellCount.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
            this.panelControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.switchLowWarning.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelLowWarning)).EndInit();
            this.panelLowWarning.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
