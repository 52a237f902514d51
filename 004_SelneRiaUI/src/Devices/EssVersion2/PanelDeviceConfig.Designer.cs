namespace SelneRia.UI.Devices.EssVersion2
{
    partial class PanelDeviceConfig
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PanelDeviceConfig));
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
            this.panelLowVoltage = new DevExpress.XtraEditors.PanelControl();
            this.switchLowWarning = new DevExpress.XtraEditors.ToggleSwitch();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.panelLowWarning = new SelneRia.UI.Controls.PanelControl();
            this.label3 = new System.Windows.Forms.Label();
            this.panelSoundBox = new DevExpress.XtraEditors.PanelControl();
            this.cmbSoundBoxs = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.panelControl4 = new SelneRia.UI.Controls.PanelControl();
            this.editBarLeftChannel = new SelneRia.Controls.EditBar();
            this.editBarRightChannel = new SelneRia.Controls.EditBar();
            this.label5 = new System.Windows.Forms.Label();
            this.panelVolume = new DevExpress.XtraEditors.PanelControl();
            this.editBarVolume = new SelneRia.Controls.EditBar();
            ((System.ComponentModel.ISupportInitialize)(this.panelContent)).BeginInit();
            this.panelContent.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbBatteryType.Properties)).BeginInit();
            this.flowLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbBatteryCellCount.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelLowVoltage)).BeginInit();
            this.panelLowVoltage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.switchLowWarning.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelLowWarning)).BeginInit();
            this.panelLowWarning.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelSoundBox)).BeginInit();
            this.panelSoundBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbSoundBoxs.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl4)).BeginInit();
            this.panelControl4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelVolume)).BeginInit();
            this.panelVolume.SuspendLayout();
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
            this.label4.Appearance.FontSizeDelta = ((int)(resources.GetObject("label4.Appearance.FontSizeDelta")));
            this.label4.Appearance.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("label4.Appearance.FontStyleDelta")));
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
            this.cmbBatteryType.Properties.Appearance.FontSizeDelta = ((int)(resources.GetObject("cmbBatteryType.Properties.Appearance.FontSizeDelta")));
            this.cmbBatteryType.Properties.Appearance.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("cmbBatteryType.Properties.Appearance.FontStyleDelta")));
            this.cmbBatteryType.Properties.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("cmbBatteryType.Properties.Appearance.GradientMode")));
            this.cmbBatteryType.Properties.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("cmbBatteryType.Properties.Appearance.Image")));
            this.cmbBatteryType.Properties.Appearance.Options.UseFont = true;
            this.cmbBatteryType.Properties.AppearanceDropDown.Font = ((System.Drawing.Font)(resources.GetObject("cmbBatteryType.Properties.AppearanceDropDown.Font")));
            this.cmbBatteryType.Properties.AppearanceDropDown.FontSizeDelta = ((int)(resources.GetObject("cmbBatteryType.Properties.AppearanceDropDown.FontSizeDelta")));
            this.cmbBatteryType.Properties.AppearanceDropDown.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("cmbBatteryType.Properties.AppearanceDropDown.FontStyleDelta")));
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
            this.labelControl3.Appearance.FontSizeDelta = ((int)(resources.GetObject("labelControl3.Appearance.FontSizeDelta")));
            this.labelControl3.Appearance.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("labelControl3.Appearance.FontStyleDelta")));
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
            this.labelControl5.Appearance.FontSizeDelta = ((int)(resources.GetObject("labelControl5.Appearance.FontSizeDelta")));
            this.labelControl5.Appearance.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("labelControl5.Appearance.FontStyleDelta")));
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
            this.flowLayoutPanel1.Controls.Add(this.panelLowVoltage);
            this.flowLayoutPanel1.Controls.Add(this.label3);
            this.flowLayoutPanel1.Controls.Add(this.panelSoundBox);
            this.flowLayoutPanel1.Controls.Add(this.label5);
            this.flowLayoutPanel1.Controls.Add(this.panelVolume);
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
            this.cmbBatteryCellCount.Properties.Appearance.FontSizeDelta = ((int)(resources.GetObject("cmbBatteryCellCount.Properties.Appearance.FontSizeDelta")));
            this.cmbBatteryCellCount.Properties.Appearance.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("cmbBatteryCellCount.Properties.Appearance.FontStyleDelta")));
            this.cmbBatteryCellCount.Properties.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("cmbBatteryCellCount.Properties.Appearance.GradientMode")));
            this.cmbBatteryCellCount.Properties.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("cmbBatteryCellCount.Properties.Appearance.Image")));
            this.cmbBatteryCellCount.Properties.Appearance.Options.UseFont = true;
            this.cmbBatteryCellCount.Properties.AppearanceDropDown.Font = ((System.Drawing.Font)(resources.GetObject("cmbBatteryCellCount.Properties.AppearanceDropDown.Font")));
            this.cmbBatteryCellCount.Properties.AppearanceDropDown.FontSizeDelta = ((int)(resources.GetObject("cmbBatteryCellCount.Properties.AppearanceDropDown.FontSizeDelta")));
            this.cmbBatteryCellCount.Properties.AppearanceDropDown.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("cmbBatteryCellCount.Properties.AppearanceDropDown.FontStyleDelta")));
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
            this.labelWarning.Appearance.FontSizeDelta = ((int)(resources.GetObject("labelWarning.Appearance.FontSizeDelta")));
            this.labelWarning.Appearance.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("labelWarning.Appearance.FontStyleDelta")));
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
            // panelLowVoltage
            // 
            resources.ApplyResources(this.panelLowVoltage, "panelLowVoltage");
            this.panelLowVoltage.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelLowVoltage.Controls.Add(this.switchLowWarning);
            this.panelLowVoltage.Controls.Add(this.labelControl6);
            this.panelLowVoltage.Controls.Add(this.panelLowWarning);
            this.panelLowVoltage.Name = "panelLowVoltage";
            // 
            // switchLowWarning
            // 
            resources.ApplyResources(this.switchLowWarning, "switchLowWarning");
            this.switchLowWarning.Name = "switchLowWarning";
            this.switchLowWarning.Properties.AccessibleDescription = resources.GetString("switchLowWarning.Properties.AccessibleDescription");
            this.switchLowWarning.Properties.AccessibleName = resources.GetString("switchLowWarning.Properties.AccessibleName");
            this.switchLowWarning.Properties.AllowFocused = false;
            this.switchLowWarning.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("switchLowWarning.Properties.Appearance.Font")));
            this.switchLowWarning.Properties.Appearance.FontSizeDelta = ((int)(resources.GetObject("switchLowWarning.Properties.Appearance.FontSizeDelta")));
            this.switchLowWarning.Properties.Appearance.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("switchLowWarning.Properties.Appearance.FontStyleDelta")));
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
            this.labelControl6.Appearance.FontSizeDelta = ((int)(resources.GetObject("labelControl6.Appearance.FontSizeDelta")));
            this.labelControl6.Appearance.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("labelControl6.Appearance.FontStyleDelta")));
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
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(81)))), ((int)(((byte)(81)))), ((int)(((byte)(81)))));
            this.label3.Name = "label3";
            // 
            // panelSoundBox
            // 
            resources.ApplyResources(this.panelSoundBox, "panelSoundBox");
            this.panelSoundBox.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelSoundBox.Controls.Add(this.cmbSoundBoxs);
            this.panelSoundBox.Controls.Add(this.labelControl2);
            this.panelSoundBox.Controls.Add(this.panelControl4);
            this.panelSoundBox.Name = "panelSoundBox";
            // 
            // cmbSoundBoxs
            // 
            resources.ApplyResources(this.cmbSoundBoxs, "cmbSoundBoxs");
            this.cmbSoundBoxs.Name = "cmbSoundBoxs";
            this.cmbSoundBoxs.Properties.AccessibleDescription = resources.GetString("cmbSoundBoxs.Properties.AccessibleDescription");
            this.cmbSoundBoxs.Properties.AccessibleName = resources.GetString("cmbSoundBoxs.Properties.AccessibleName");
            this.cmbSoundBoxs.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("cmbSoundBoxs.Properties.Appearance.Font")));
            this.cmbSoundBoxs.Properties.Appearance.FontSizeDelta = ((int)(resources.GetObject("cmbSoundBoxs.Properties.Appearance.FontSizeDelta")));
            this.cmbSoundBoxs.Properties.Appearance.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("cmbSoundBoxs.Properties.Appearance.FontStyleDelta")));
            this.cmbSoundBoxs.Properties.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("cmbSoundBoxs.Properties.Appearance.GradientMode")));
            this.cmbSoundBoxs.Properties.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("cmbSoundBoxs.Properties.Appearance.Image")));
            this.cmbSoundBoxs.Properties.Appearance.Options.UseFont = true;
            this.cmbSoundBoxs.Properties.AppearanceDropDown.Font = ((System.Drawing.Font)(resources.GetObject("cmbSoundBoxs.Properties.AppearanceDropDown.Font")));
            this.cmbSoundBoxs.Properties.AppearanceDropDown.FontSizeDelta = ((int)(resources.GetObject("cmbSoundBoxs.Properties.AppearanceDropDown.FontSizeDelta")));
            this.cmbSoundBoxs.Properties.AppearanceDropDown.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("cmbSoundBoxs.Properties.AppearanceDropDown.FontStyleDelta")));
            this.cmbSoundBoxs.Properties.AppearanceDropDown.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("cmbSoundBoxs.Properties.AppearanceDropDown.GradientMode")));
            this.cmbSoundBoxs.Properties.AppearanceDropDown.Image = ((System.Drawing.Image)(resources.GetObject("cmbSoundBoxs.Properties.AppearanceDropDown.Image")));
            this.cmbSoundBoxs.Properties.AppearanceDropDown.Options.UseFont = true;
            this.cmbSoundBoxs.Properties.AutoHeight = ((bool)(resources.GetObject("cmbSoundBoxs.Properties.AutoHeight")));
            this.cmbSoundBoxs.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cmbSoundBoxs.Properties.Buttons"))))});
            this.cmbSoundBoxs.Properties.NullValuePrompt = resources.GetString("cmbSoundBoxs.Properties.NullValuePrompt");
            this.cmbSoundBoxs.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("cmbSoundBoxs.Properties.NullValuePromptShowForEmptyValue")));
            // 
            // labelControl2
            // 
            resources.ApplyResources(this.labelControl2, "labelControl2");
            this.labelControl2.Appearance.DisabledImage = ((System.Drawing.Image)(resources.GetObject("labelControl2.Appearance.DisabledImage")));
            this.labelControl2.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl2.Appearance.Font")));
            this.labelControl2.Appearance.FontSizeDelta = ((int)(resources.GetObject("labelControl2.Appearance.FontSizeDelta")));
            this.labelControl2.Appearance.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("labelControl2.Appearance.FontStyleDelta")));
            this.labelControl2.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("labelControl2.Appearance.GradientMode")));
            this.labelControl2.Appearance.HoverImage = ((System.Drawing.Image)(resources.GetObject("labelControl2.Appearance.HoverImage")));
            this.labelControl2.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("labelControl2.Appearance.Image")));
            this.labelControl2.Appearance.PressedImage = ((System.Drawing.Image)(resources.GetObject("labelControl2.Appearance.PressedImage")));
            this.labelControl2.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.labelControl2.Name = "labelControl2";
            // 
            // panelControl4
            // 
            resources.ApplyResources(this.panelControl4, "panelControl4");
            this.panelControl4.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl4.Controls.Add(this.editBarLeftChannel);
            this.panelControl4.Controls.Add(this.editBarRightChannel);
            this.panelControl4.Name = "panelControl4";
            // 
            // editBarLeftChannel
            // 
            resources.ApplyResources(this.editBarLeftChannel, "editBarLeftChannel");
            this.editBarLeftChannel.Name = "editBarLeftChannel";
            this.editBarLeftChannel.ReadOnly = false;
            this.editBarLeftChannel.Value = 0F;
            // 
            // editBarRightChannel
            // 
            resources.ApplyResources(this.editBarRightChannel, "editBarRightChannel");
            this.editBarRightChannel.Name = "editBarRightChannel";
            this.editBarRightChannel.ReadOnly = false;
            this.editBarRightChannel.Value = 0F;
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(81)))), ((int)(((byte)(81)))), ((int)(((byte)(81)))));
            this.label5.Name = "label5";
            // 
            // panelVolume
            // 
            resources.ApplyResources(this.panelVolume, "panelVolume");
            this.panelVolume.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelVolume.Controls.Add(this.editBarVolume);
            this.panelVolume.Name = "panelVolume";
            // 
            // editBarVolume
            // 
            resources.ApplyResources(this.editBarVolume, "editBarVolume");
            this.editBarVolume.Name = "editBarVolume";
            this.editBarVolume.ReadOnly = false;
            this.editBarVolume.Value = 0F;
            // 
            // PanelDeviceConfig
            // 
            resources.ApplyResources(this, "$this");
            this.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("PanelDeviceConfig.Appearance.Font")));
            this.Appearance.FontSizeDelta = ((int)(resources.GetObject("PanelDeviceConfig.Appearance.FontSizeDelta")));
            this.Appearance.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("PanelDeviceConfig.Appearance.FontStyleDelta")));
            this.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("PanelDeviceConfig.Appearance.GradientMode")));
            this.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("PanelDeviceConfig.Appearance.Image")));
            this.Appearance.Options.UseFont = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Name = "PanelDeviceConfig";
            ((System.ComponentModel.ISupportInitialize)(this.panelContent)).EndInit();
            this.panelContent.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cmbBatteryType.Properties)).EndInit();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.panelControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbBatteryCellCount.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelLowVoltage)).EndInit();
            this.panelLowVoltage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.switchLowWarning.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelLowWarning)).EndInit();
            this.panelLowWarning.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelSoundBox)).EndInit();
            this.panelSoundBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cmbSoundBoxs.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl4)).EndInit();
            this.panelControl4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelVolume)).EndInit();
            this.panelVolume.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.LabelControl label4;
        private DevExpress.XtraEditors.ComboBoxEdit cmbBatteryType;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private SelneRia.Controls.EditBar editLowBattery;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.Label label2;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private System.Windows.Forms.Label label1;
        private DevExpress.XtraEditors.PanelControl panelLowVoltage;
        private DevExpress.XtraEditors.ToggleSwitch switchLowWarning;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private UI.Controls.PanelControl panelLowWarning;
        private DevExpress.XtraEditors.ComboBoxEdit cmbBatteryCellCount;
        private DevExpress.XtraEditors.LabelControl labelWarning;
        private System.Windows.Forms.Label label3;
        private DevExpress.XtraEditors.PanelControl panelSoundBox;
        private DevExpress.XtraEditors.ComboBoxEdit cmbSoundBoxs;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private UI.Controls.PanelControl panelControl4;
        private SelneRia.Controls.EditBar editBarLeftChannel;
        private SelneRia.Controls.EditBar editBarRightChannel;
        private System.Windows.Forms.Label label5;
        private DevExpress.XtraEditors.PanelControl panelVolume;
        private SelneRia.Controls.EditBar editBarVolume;

    }
}
