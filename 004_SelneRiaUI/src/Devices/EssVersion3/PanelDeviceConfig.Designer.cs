using SelneRia.UI.Controls;
namespace SelneRia.UI.Devices.EssVersion3
{
    partial class PanelDeviceConfig
    {
        /// <summary> 
        /// Verplichte designervariabele.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Alle gebruikte resources opschonen.
        /// </summary>
        /// <param name="disposing">True als de beheerde resource gedispost moet worden; anders false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Benodigde methode voor ontwerpondersteuning - wijzig de inhoud van deze methode niet met de code-editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PanelDeviceConfig));
            label4 = new DevExpress.XtraEditors.LabelControl();
            cmbBatteryType = new DevExpress.XtraEditors.ComboBoxEdit();
            labelControl3 = new DevExpress.XtraEditors.LabelControl();
            editLowBattery = new SelneRia.Controls.EditBar();
            labelControl5 = new DevExpress.XtraEditors.LabelControl();
            flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            label2 = new System.Windows.Forms.Label();
            panelControl1 = new DevExpress.XtraEditors.PanelControl();
            cmbBatteryCellCount = new DevExpress.XtraEditors.ComboBoxEdit();
            labelWarning = new DevExpress.XtraEditors.LabelControl();
            label1 = new System.Windows.Forms.Label();
            panelLowVoltage = new DevExpress.XtraEditors.PanelControl();
            switchLowWarning = new DevExpress.XtraEditors.ToggleSwitch();
            labelControl6 = new DevExpress.XtraEditors.LabelControl();
            panelLowWarning = new SelneRia.UI.Controls.PanelControl();
            label3 = new System.Windows.Forms.Label();
            panelSoundBox = new DevExpress.XtraEditors.PanelControl();
            cmbSoundBoxs = new DevExpress.XtraEditors.ComboBoxEdit();
            labelControl2 = new DevExpress.XtraEditors.LabelControl();
            panelControl4 = new SelneRia.UI.Controls.PanelControl();
            editBarLeftChannel = new SelneRia.Controls.EditBar();
            editBarRightChannel = new SelneRia.Controls.EditBar();
            label5 = new System.Windows.Forms.Label();
            panelVolume = new DevExpress.XtraEditors.PanelControl();
            editBarVolume = new SelneRia.Controls.EditBar();
            ((System.ComponentModel.ISupportInitialize)(panelContent)).BeginInit();
            panelContent.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(cmbBatteryType.Properties)).BeginInit();
            flowLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(panelControl1)).BeginInit();
            panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(cmbBatteryCellCount.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(panelLowVoltage)).BeginInit();
            panelLowVoltage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(switchLowWarning.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(panelLowWarning)).BeginInit();
            panelLowWarning.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(panelSoundBox)).BeginInit();
            panelSoundBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(cmbSoundBoxs.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(panelControl4)).BeginInit();
            panelControl4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(panelVolume)).BeginInit();
            panelVolume.SuspendLayout();
            SuspendLayout();
            // 
            // panelContent
            // 
            resources.ApplyResources(panelContent, "panelContent");
            panelContent.Controls.Add(flowLayoutPanel1);
            // 
            // label4
            // 
            resources.ApplyResources(label4, "label4");
            label4.Appearance.DisabledImage = ((System.Drawing.Image)(resources.GetObject("label4.Appearance.DisabledImage")));
            label4.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("label4.Appearance.Font")));
            label4.Appearance.FontSizeDelta = ((int)(resources.GetObject("label4.Appearance.FontSizeDelta")));
            label4.Appearance.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("label4.Appearance.FontStyleDelta")));
            label4.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("label4.Appearance.GradientMode")));
            label4.Appearance.HoverImage = ((System.Drawing.Image)(resources.GetObject("label4.Appearance.HoverImage")));
            label4.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("label4.Appearance.Image")));
            label4.Appearance.PressedImage = ((System.Drawing.Image)(resources.GetObject("label4.Appearance.PressedImage")));
            label4.Name = "label4";
            // 
            // cmbBatteryType
            // 
            resources.ApplyResources(cmbBatteryType, "cmbBatteryType");
            cmbBatteryType.Name = "cmbBatteryType";
            cmbBatteryType.Properties.AccessibleDescription = resources.GetString("cmbBatteryType.Properties.AccessibleDescription");
            cmbBatteryType.Properties.AccessibleName = resources.GetString("cmbBatteryType.Properties.AccessibleName");
            cmbBatteryType.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("cmbBatteryType.Properties.Appearance.Font")));
            cmbBatteryType.Properties.Appearance.FontSizeDelta = ((int)(resources.GetObject("cmbBatteryType.Properties.Appearance.FontSizeDelta")));
            cmbBatteryType.Properties.Appearance.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("cmbBatteryType.Properties.Appearance.FontStyleDelta")));
            cmbBatteryType.Properties.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("cmbBatteryType.Properties.Appearance.GradientMode")));
            cmbBatteryType.Properties.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("cmbBatteryType.Properties.Appearance.Image")));
            cmbBatteryType.Properties.Appearance.Options.UseFont = true;
            cmbBatteryType.Properties.AppearanceDropDown.Font = ((System.Drawing.Font)(resources.GetObject("cmbBatteryType.Properties.AppearanceDropDown.Font")));
            cmbBatteryType.Properties.AppearanceDropDown.FontSizeDelta = ((int)(resources.GetObject("cmbBatteryType.Properties.AppearanceDropDown.FontSizeDelta")));
            cmbBatteryType.Properties.AppearanceDropDown.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("cmbBatteryType.Properties.AppearanceDropDown.FontStyleDelta")));
            cmbBatteryType.Properties.AppearanceDropDown.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("cmbBatteryType.Properties.AppearanceDropDown.GradientMode")));
            cmbBatteryType.Properties.AppearanceDropDown.Image = ((System.Drawing.Image)(resources.GetObject("cmbBatteryType.Properties.AppearanceDropDown.Image")));
            cmbBatteryType.Properties.AppearanceDropDown.Options.UseFont = true;
            cmbBatteryType.Properties.AutoHeight = ((bool)(resources.GetObject("cmbBatteryType.Properties.AutoHeight")));
            cmbBatteryType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cmbBatteryType.Properties.Buttons")))) });
            cmbBatteryType.Properties.NullValuePrompt = resources.GetString("cmbBatteryType.Properties.NullValuePrompt");
            cmbBatteryType.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("cmbBatteryType.Properties.NullValuePromptShowForEmptyValue")));
            // 
            // labelControl3
            // 
            resources.ApplyResources(labelControl3, "labelControl3");
            labelControl3.Appearance.DisabledImage = ((System.Drawing.Image)(resources.GetObject("labelControl3.Appearance.DisabledImage")));
            labelControl3.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl3.Appearance.Font")));
            labelControl3.Appearance.FontSizeDelta = ((int)(resources.GetObject("labelControl3.Appearance.FontSizeDelta")));
            labelControl3.Appearance.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("labelControl3.Appearance.FontStyleDelta")));
            labelControl3.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("labelControl3.Appearance.GradientMode")));
            labelControl3.Appearance.HoverImage = ((System.Drawing.Image)(resources.GetObject("labelControl3.Appearance.HoverImage")));
            labelControl3.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("labelControl3.Appearance.Image")));
            labelControl3.Appearance.PressedImage = ((System.Drawing.Image)(resources.GetObject("labelControl3.Appearance.PressedImage")));
            labelControl3.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            labelControl3.Name = "labelControl3";
            // 
            // editLowBattery
            // 
            resources.ApplyResources(editLowBattery, "editLowBattery");
            editLowBattery.Name = "editLowBattery";
            editLowBattery.ReadOnly = false;
            editLowBattery.Value = 0F;
            // 
            // labelControl5
            // 
            resources.ApplyResources(labelControl5, "labelControl5");
            labelControl5.Appearance.DisabledImage = ((System.Drawing.Image)(resources.GetObject("labelControl5.Appearance.DisabledImage")));
            labelControl5.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl5.Appearance.Font")));
            labelControl5.Appearance.FontSizeDelta = ((int)(resources.GetObject("labelControl5.Appearance.FontSizeDelta")));
            labelControl5.Appearance.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("labelControl5.Appearance.FontStyleDelta")));
            labelControl5.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("labelControl5.Appearance.GradientMode")));
            labelControl5.Appearance.HoverImage = ((System.Drawing.Image)(resources.GetObject("labelControl5.Appearance.HoverImage")));
            labelControl5.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("labelControl5.Appearance.Image")));
            labelControl5.Appearance.PressedImage = ((System.Drawing.Image)(resources.GetObject("labelControl5.Appearance.PressedImage")));
            labelControl5.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            labelControl5.Name = "labelControl5";
            // 
            // flowLayoutPanel1
            // 
            resources.ApplyResources(flowLayoutPanel1, "flowLayoutPanel1");
            flowLayoutPanel1.Controls.Add(label2);
            flowLayoutPanel1.Controls.Add(panelControl1);
            flowLayoutPanel1.Controls.Add(label1);
            flowLayoutPanel1.Controls.Add(panelLowVoltage);
            flowLayoutPanel1.Controls.Add(label3);
            flowLayoutPanel1.Controls.Add(panelSoundBox);
            flowLayoutPanel1.Controls.Add(label5);
            flowLayoutPanel1.Controls.Add(panelVolume);
            flowLayoutPanel1.Name = "flowLayoutPanel1";
            // 
            // label2
            // 
            resources.ApplyResources(label2, "label2");
            label2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(81)))), ((int)(((byte)(81)))), ((int)(((byte)(81)))));
            label2.Name = "label2";
            // 
            // panelControl1
            // 
            resources.ApplyResources(panelControl1, "panelControl1");
            panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            panelControl1.Controls.Add(cmbBatteryCellCount);
            panelControl1.Controls.Add(cmbBatteryType);
            panelControl1.Controls.Add(labelControl3);
            panelControl1.Controls.Add(labelControl5);
            panelControl1.Controls.Add(label4);
            panelControl1.Controls.Add(labelWarning);
            panelControl1.Name = "panelControl1";
            // 
            // cmbBatteryCellCount
            // 
            resources.ApplyResources(cmbBatteryCellCount, "cmbBatteryCellCount");
            cmbBatteryCellCount.Name = "cmbBatteryCellCount";
            cmbBatteryCellCount.Properties.AccessibleDescription = resources.GetString("cmbBatteryCellCount.Properties.AccessibleDescription");
            cmbBatteryCellCount.Properties.AccessibleName = resources.GetString("cmbBatteryCellCount.Properties.AccessibleName");
            cmbBatteryCellCount.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("cmbBatteryCellCount.Properties.Appearance.Font")));
            cmbBatteryCellCount.Properties.Appearance.FontSizeDelta = ((int)(resources.GetObject("cmbBatteryCellCount.Properties.Appearance.FontSizeDelta")));
            cmbBatteryCellCount.Properties.Appearance.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("cmbBatteryCellCount.Properties.Appearance.FontStyleDelta")));
            cmbBatteryCellCount.Properties.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("cmbBatteryCellCount.Properties.Appearance.GradientMode")));
            cmbBatteryCellCount.Properties.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("cmbBatteryCellCount.Properties.Appearance.Image")));
            cmbBatteryCellCount.Properties.Appearance.Options.UseFont = true;
            cmbBatteryCellCount.Properties.AppearanceDropDown.Font = ((System.Drawing.Font)(resources.GetObject("cmbBatteryCellCount.Properties.AppearanceDropDown.Font")));
            cmbBatteryCellCount.Properties.AppearanceDropDown.FontSizeDelta = ((int)(resources.GetObject("cmbBatteryCellCount.Properties.AppearanceDropDown.FontSizeDelta")));
            cmbBatteryCellCount.Properties.AppearanceDropDown.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("cmbBatteryCellCount.Properties.AppearanceDropDown.FontStyleDelta")));
            cmbBatteryCellCount.Properties.AppearanceDropDown.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("cmbBatteryCellCount.Properties.AppearanceDropDown.GradientMode")));
            cmbBatteryCellCount.Properties.AppearanceDropDown.Image = ((System.Drawing.Image)(resources.GetObject("cmbBatteryCellCount.Properties.AppearanceDropDown.Image")));
            cmbBatteryCellCount.Properties.AppearanceDropDown.Options.UseFont = true;
            cmbBatteryCellCount.Properties.AutoHeight = ((bool)(resources.GetObject("cmbBatteryCellCount.Properties.AutoHeight")));
            cmbBatteryCellCount.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cmbBatteryCellCount.Properties.Buttons")))) });
            cmbBatteryCellCount.Properties.NullValuePrompt = resources.GetString("cmbBatteryCellCount.Properties.NullValuePrompt");
            cmbBatteryCellCount.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("cmbBatteryCellCount.Properties.NullValuePromptShowForEmptyValue")));
            // 
            // labelWarning
            // 
            resources.ApplyResources(labelWarning, "labelWarning");
            labelWarning.Appearance.DisabledImage = ((System.Drawing.Image)(resources.GetObject("labelWarning.Appearance.DisabledImage")));
            labelWarning.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelWarning.Appearance.Font")));
            labelWarning.Appearance.FontSizeDelta = ((int)(resources.GetObject("labelWarning.Appearance.FontSizeDelta")));
            labelWarning.Appearance.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("labelWarning.Appearance.FontStyleDelta")));
            labelWarning.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("labelWarning.Appearance.ForeColor")));
            labelWarning.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("labelWarning.Appearance.GradientMode")));
            labelWarning.Appearance.HoverImage = ((System.Drawing.Image)(resources.GetObject("labelWarning.Appearance.HoverImage")));
            labelWarning.Appearance.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            labelWarning.Appearance.PressedImage = ((System.Drawing.Image)(resources.GetObject("labelWarning.Appearance.PressedImage")));
            labelWarning.AutoEllipsis = true;
            labelWarning.ImageAlignToText = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            labelWarning.Name = "labelWarning";
            // 
            // label1
            // 
            resources.ApplyResources(label1, "label1");
            label1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(81)))), ((int)(((byte)(81)))), ((int)(((byte)(81)))));
            label1.Name = "label1";
            // 
            // panelLowVoltage
            // 
            resources.ApplyResources(panelLowVoltage, "panelLowVoltage");
            panelLowVoltage.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            panelLowVoltage.Controls.Add(switchLowWarning);
            panelLowVoltage.Controls.Add(labelControl6);
            panelLowVoltage.Controls.Add(panelLowWarning);
            panelLowVoltage.Name = "panelLowVoltage";
            // 
            // switchLowWarning
            // 
            resources.ApplyResources(switchLowWarning, "switchLowWarning");
            switchLowWarning.Name = "switchLowWarning";
            switchLowWarning.Properties.AccessibleDescription = resources.GetString("switchLowWarning.Properties.AccessibleDescription");
            switchLowWarning.Properties.AccessibleName = resources.GetString("switchLowWarning.Properties.AccessibleName");
            switchLowWarning.Properties.AllowFocused = false;
            switchLowWarning.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("switchLowWarning.Properties.Appearance.Font")));
            switchLowWarning.Properties.Appearance.FontSizeDelta = ((int)(resources.GetObject("switchLowWarning.Properties.Appearance.FontSizeDelta")));
            switchLowWarning.Properties.Appearance.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("switchLowWarning.Properties.Appearance.FontStyleDelta")));
            switchLowWarning.Properties.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("switchLowWarning.Properties.Appearance.GradientMode")));
            switchLowWarning.Properties.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("switchLowWarning.Properties.Appearance.Image")));
            switchLowWarning.Properties.Appearance.Options.UseFont = true;
            switchLowWarning.Properties.AutoHeight = ((bool)(resources.GetObject("switchLowWarning.Properties.AutoHeight")));
            switchLowWarning.Properties.OffText = resources.GetString("switchLowWarning.Properties.OffText");
            switchLowWarning.Properties.OnText = resources.GetString("switchLowWarning.Properties.OnText");
            // 
            // labelControl6
            // 
            resources.ApplyResources(labelControl6, "labelControl6");
            labelControl6.Appearance.DisabledImage = ((System.Drawing.Image)(resources.GetObject("labelControl6.Appearance.DisabledImage")));
            labelControl6.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl6.Appearance.Font")));
            labelControl6.Appearance.FontSizeDelta = ((int)(resources.GetObject("labelControl6.Appearance.FontSizeDelta")));
            labelControl6.Appearance.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("labelControl6.Appearance.FontStyleDelta")));
            labelControl6.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("labelControl6.Appearance.GradientMode")));
            labelControl6.Appearance.HoverImage = ((System.Drawing.Image)(resources.GetObject("labelControl6.Appearance.HoverImage")));
            labelControl6.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("labelControl6.Appearance.Image")));
            labelControl6.Appearance.PressedImage = ((System.Drawing.Image)(resources.GetObject("labelControl6.Appearance.PressedImage")));
            labelControl6.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            labelControl6.Name = "labelControl6";
            // 
            // panelLowWarning
            // 
            resources.ApplyResources(panelLowWarning, "panelLowWarning");
            panelLowWarning.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            panelLowWarning.Controls.Add(editLowBattery);
            panelLowWarning.Name = "panelLowWarning";
            // 
            // label3
            // 
            resources.ApplyResources(label3, "label3");
            label3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(81)))), ((int)(((byte)(81)))), ((int)(((byte)(81)))));
            label3.Name = "label3";
            // 
            // panelSoundBox
            // 
            resources.ApplyResources(panelSoundBox, "panelSoundBox");
            panelSoundBox.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            panelSoundBox.Controls.Add(cmbSoundBoxs);
            panelSoundBox.Controls.Add(labelControl2);
            panelSoundBox.Controls.Add(panelControl4);
            panelSoundBox.Name = "panelSoundBox";
            // 
            // cmbSoundBoxs
            // 
            resources.ApplyResources(cmbSoundBoxs, "cmbSoundBoxs");
            cmbSoundBoxs.Name = "cmbSoundBoxs";
            cmbSoundBoxs.Properties.AccessibleDescription = resources.GetString("cmbSoundBoxs.Properties.AccessibleDescription");
            cmbSoundBoxs.Properties.AccessibleName = resources.GetString("cmbSoundBoxs.Properties.AccessibleName");
            cmbSoundBoxs.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("cmbSoundBoxs.Properties.Appearance.Font")));
            cmbSoundBoxs.Properties.Appearance.FontSizeDelta = ((int)(resources.GetObject("cmbSoundBoxs.Properties.Appearance.FontSizeDelta")));
            cmbSoundBoxs.Properties.Appearance.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("cmbSoundBoxs.Properties.Appearance.FontStyleDelta")));
            cmbSoundBoxs.Properties.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("cmbSoundBoxs.Properties.Appearance.GradientMode")));
            cmbSoundBoxs.Properties.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("cmbSoundBoxs.Properties.Appearance.Image")));
            cmbSoundBoxs.Properties.Appearance.Options.UseFont = true;
            cmbSoundBoxs.Properties.AppearanceDropDown.Font = ((System.Drawing.Font)(resources.GetObject("cmbSoundBoxs.Properties.AppearanceDropDown.Font")));
            cmbSoundBoxs.Properties.AppearanceDropDown.FontSizeDelta = ((int)(resources.GetObject("cmbSoundBoxs.Properties.AppearanceDropDown.FontSizeDelta")));
            cmbSoundBoxs.Properties.AppearanceDropDown.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("cmbSoundBoxs.Properties.AppearanceDropDown.FontStyleDelta")));
            cmbSoundBoxs.Properties.AppearanceDropDown.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("cmbSoundBoxs.Properties.AppearanceDropDown.GradientMode")));
            cmbSoundBoxs.Properties.AppearanceDropDown.Image = ((System.Drawing.Image)(resources.GetObject("cmbSoundBoxs.Properties.AppearanceDropDown.Image")));
            cmbSoundBoxs.Properties.AppearanceDropDown.Options.UseFont = true;
            cmbSoundBoxs.Properties.AutoHeight = ((bool)(resources.GetObject("cmbSoundBoxs.Properties.AutoHeight")));
            cmbSoundBoxs.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cmbSoundBoxs.Properties.Buttons")))) });
            cmbSoundBoxs.Properties.NullValuePrompt = resources.GetString("cmbSoundBoxs.Properties.NullValuePrompt");
            cmbSoundBoxs.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("cmbSoundBoxs.Properties.NullValuePromptShowForEmptyValue")));
            // 
            // labelControl2
            // 
            resources.ApplyResources(labelControl2, "labelControl2");
            labelControl2.Appearance.DisabledImage = ((System.Drawing.Image)(resources.GetObject("labelControl2.Appearance.DisabledImage")));
            labelControl2.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl2.Appearance.Font")));
            labelControl2.Appearance.FontSizeDelta = ((int)(resources.GetObject("labelControl2.Appearance.FontSizeDelta")));
            labelControl2.Appearance.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("labelControl2.Appearance.FontStyleDelta")));
            labelControl2.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("labelControl2.Appearance.GradientMode")));
            labelControl2.Appearance.HoverImage = ((System.Drawing.Image)(resources.GetObject("labelControl2.Appearance.HoverImage")));
            labelControl2.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("labelControl2.Appearance.Image")));
            labelControl2.Appearance.PressedImage = ((System.Drawing.Image)(resources.GetObject("labelControl2.Appearance.PressedImage")));
            labelControl2.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            labelControl2.Name = "labelControl2";
            // 
            // panelControl4
            // 
            resources.ApplyResources(panelControl4, "panelControl4");
            panelControl4.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            panelControl4.Controls.Add(editBarLeftChannel);
            panelControl4.Controls.Add(editBarRightChannel);
            panelControl4.Name = "panelControl4";
            // 
            // editBarLeftChannel
            // 
            resources.ApplyResources(editBarLeftChannel, "editBarLeftChannel");
            editBarLeftChannel.Name = "editBarLeftChannel";
            editBarLeftChannel.ReadOnly = false;
            editBarLeftChannel.Value = 0F;
            // 
            // editBarRightChannel
            // 
            resources.ApplyResources(editBarRightChannel, "editBarRightChannel");
            editBarRightChannel.Name = "editBarRightChannel";
            editBarRightChannel.ReadOnly = false;
            editBarRightChannel.Value = 0F;
            // 
            // label5
            // 
            resources.ApplyResources(label5, "label5");
            label5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(81)))), ((int)(((byte)(81)))), ((int)(((byte)(81)))));
            label5.Name = "label5";
            // 
            // panelVolume
            // 
            resources.ApplyResources(panelVolume, "panelVolume");
            panelVolume.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            panelVolume.Controls.Add(editBarVolume);
            panelVolume.Name = "panelVolume";
            // 
            // editBarVolume
            // 
            resources.ApplyResources(editBarVolume, "editBarVolume");
            editBarVolume.Name = "editBarVolume";
            editBarVolume.ReadOnly = false;
            editBarVolume.Value = 0F;
            // 
            // PanelDeviceConfig
            // 
            resources.ApplyResources(this, "$this");
            Appearance.Font = ((System.Drawing.Font)(resources.GetObject("PanelDeviceConfig.Appearance.Font")));
            Appearance.FontSizeDelta = ((int)(resources.GetObject("PanelDeviceConfig.Appearance.FontSizeDelta")));
            Appearance.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("PanelDeviceConfig.Appearance.FontStyleDelta")));
            Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("PanelDeviceConfig.Appearance.GradientMode")));
            Appearance.Image = ((System.Drawing.Image)(resources.GetObject("PanelDeviceConfig.Appearance.Image")));
            Appearance.Options.UseFont = true;
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            Name = "PanelDeviceConfig";
            ((System.ComponentModel.ISupportInitialize)(panelContent)).EndInit();
            panelContent.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(cmbBatteryType.Properties)).EndInit();
            flowLayoutPanel1.ResumeLayout(false);
            flowLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(panelControl1)).EndInit();
            panelControl1.ResumeLayout(false);
            panelControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(cmbBatteryCellCount.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(panelLowVoltage)).EndInit();
            panelLowVoltage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(switchLowWarning.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(panelLowWarning)).EndInit();
            panelLowWarning.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(panelSoundBox)).EndInit();
            panelSoundBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(cmbSoundBoxs.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(panelControl4)).EndInit();
            panelControl4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(panelVolume)).EndInit();
            panelVolume.ResumeLayout(false);
            ResumeLayout(false);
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
        private SelneRia.UI.Controls.PanelControl panelControl4;
        private SelneRia.Controls.EditBar editBarLeftChannel;
        private SelneRia.Controls.EditBar editBarRightChannel;
        private System.Windows.Forms.Label label5;
        private DevExpress.XtraEditors.PanelControl panelVolume;
        private SelneRia.Controls.EditBar editBarVolume;
    }
}
