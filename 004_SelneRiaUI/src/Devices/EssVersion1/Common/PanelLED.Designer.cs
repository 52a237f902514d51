namespace SelneRia.UI.Devices.EssVersion1.Common
{
	partial class PanelLED
	{
		#region Component Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PanelLED));
			this.label1 = new DevExpress.XtraEditors.LabelControl();
			this.numLed0Cycle = new DevExpress.XtraEditors.SpinEdit();
			this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
			this.editLed0Percent = new SelneRia.Controls.EditBar();
			this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
			this.switchLedTrigger_Enabled = new DevExpress.XtraEditors.ToggleSwitch();
			this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
			this.label3 = new System.Windows.Forms.Label();
			this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
			this.cmbCustomTrigger_Mode = new DevExpress.XtraEditors.ComboBoxEdit();
			this.switchCustomTrigger_Enabled = new DevExpress.XtraEditors.ToggleSwitch();
			this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
			this.panelCustomTriggerValue = new SelneRia.UI.Controls.PanelControl();
			this.editCustomVolume = new SelneRia.Controls.EditBar();
			this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
			this.switchCustomTrigger_Reversed = new DevExpress.XtraEditors.ToggleSwitch();
			this.editCustomTrigger_Value = new SelneRia.Controls.EditBar();
			this.label2 = new System.Windows.Forms.Label();
			this.panelControl3 = new DevExpress.XtraEditors.PanelControl();
			this.cmbLedTrigger_Mode = new DevExpress.XtraEditors.ComboBoxEdit();
			this.panelLedTriggerValue = new SelneRia.UI.Controls.PanelControl();
			this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
			this.switchLedTrigger_Reversed = new DevExpress.XtraEditors.ToggleSwitch();
			this.editLedTrigger_Value = new SelneRia.Controls.EditBar();
			this.panelLedCycle = new SelneRia.UI.Controls.PanelControl();
			((System.ComponentModel.ISupportInitialize)(this.panelContent)).BeginInit();
			this.panelContent.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numLed0Cycle.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.switchLedTrigger_Enabled.Properties)).BeginInit();
			this.flowLayoutPanel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
			this.panelControl1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.cmbCustomTrigger_Mode.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.switchCustomTrigger_Enabled.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.panelCustomTriggerValue)).BeginInit();
			this.panelCustomTriggerValue.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.switchCustomTrigger_Reversed.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.panelControl3)).BeginInit();
			this.panelControl3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.cmbLedTrigger_Mode.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.panelLedTriggerValue)).BeginInit();
			this.panelLedTriggerValue.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.switchLedTrigger_Reversed.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.panelLedCycle)).BeginInit();
			this.panelLedCycle.SuspendLayout();
			this.SuspendLayout();
			// 
			// panelContent
			// 
			resources.ApplyResources(this.panelContent, "panelContent");
			this.panelContent.Controls.Add(this.flowLayoutPanel1);
			// 
			// label1
			// 
			this.label1.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("label1.Appearance.Font")));
			this.label1.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			resources.ApplyResources(this.label1, "label1");
			this.label1.Name = "label1";
			// 
			// numLed0Cycle
			// 
			resources.ApplyResources(this.numLed0Cycle, "numLed0Cycle");
			this.numLed0Cycle.Name = "numLed0Cycle";
			this.numLed0Cycle.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("numLed0Cycle.Properties.Appearance.Font")));
			this.numLed0Cycle.Properties.Appearance.Options.UseFont = true;
			this.numLed0Cycle.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
			this.numLed0Cycle.Properties.Mask.EditMask = resources.GetString("numLed0Cycle.Properties.Mask.EditMask");
			this.numLed0Cycle.Properties.NullValuePrompt = resources.GetString("numLed0Cycle.Properties.NullValuePrompt");
			// 
			// labelControl1
			// 
			this.labelControl1.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl1.Appearance.Font")));
			resources.ApplyResources(this.labelControl1, "labelControl1");
			this.labelControl1.Name = "labelControl1";
			// 
			// editLed0Percent
			// 
			resources.ApplyResources(this.editLed0Percent, "editLed0Percent");
			this.editLed0Percent.Name = "editLed0Percent";
			this.editLed0Percent.ReadOnly = false;
			this.editLed0Percent.Value = 0F;
			// 
			// labelControl2
			// 
			this.labelControl2.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl2.Appearance.Font")));
			this.labelControl2.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			resources.ApplyResources(this.labelControl2, "labelControl2");
			this.labelControl2.Name = "labelControl2";
			// 
			// switchLedTrigger_Enabled
			// 
			resources.ApplyResources(this.switchLedTrigger_Enabled, "switchLedTrigger_Enabled");
			this.switchLedTrigger_Enabled.Name = "switchLedTrigger_Enabled";
			this.switchLedTrigger_Enabled.Properties.AllowFocused = false;
			this.switchLedTrigger_Enabled.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("switchLedTrigger_Enabled.Properties.Appearance.Font")));
			this.switchLedTrigger_Enabled.Properties.Appearance.Options.UseFont = true;
			this.switchLedTrigger_Enabled.Properties.OffText = resources.GetString("switchLedTrigger_Enabled.Properties.OffText");
			this.switchLedTrigger_Enabled.Properties.OnText = resources.GetString("switchLedTrigger_Enabled.Properties.OnText");
			// 
			// flowLayoutPanel1
			// 
			this.flowLayoutPanel1.Controls.Add(this.label3);
			this.flowLayoutPanel1.Controls.Add(this.panelControl1);
			this.flowLayoutPanel1.Controls.Add(this.label2);
			this.flowLayoutPanel1.Controls.Add(this.panelControl3);
			this.flowLayoutPanel1.Controls.Add(this.panelLedCycle);
			resources.ApplyResources(this.flowLayoutPanel1, "flowLayoutPanel1");
			this.flowLayoutPanel1.Name = "flowLayoutPanel1";
			// 
			// label3
			// 
			this.label3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(81)))), ((int)(((byte)(81)))), ((int)(((byte)(81)))));
			resources.ApplyResources(this.label3, "label3");
			this.label3.Name = "label3";
			// 
			// panelControl1
			// 
			resources.ApplyResources(this.panelControl1, "panelControl1");
			this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.panelControl1.Controls.Add(this.cmbCustomTrigger_Mode);
			this.panelControl1.Controls.Add(this.switchCustomTrigger_Enabled);
			this.panelControl1.Controls.Add(this.labelControl6);
			this.panelControl1.Controls.Add(this.panelCustomTriggerValue);
			this.panelControl1.Name = "panelControl1";
			// 
			// cmbCustomTrigger_Mode
			// 
			resources.ApplyResources(this.cmbCustomTrigger_Mode, "cmbCustomTrigger_Mode");
			this.cmbCustomTrigger_Mode.Name = "cmbCustomTrigger_Mode";
			this.cmbCustomTrigger_Mode.Properties.AllowFocused = false;
			this.cmbCustomTrigger_Mode.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("cmbCustomTrigger_Mode.Properties.Appearance.Font")));
			this.cmbCustomTrigger_Mode.Properties.Appearance.Options.UseFont = true;
			this.cmbCustomTrigger_Mode.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cmbCustomTrigger_Mode.Properties.Buttons"))))});
			this.cmbCustomTrigger_Mode.Properties.NullValuePrompt = resources.GetString("cmbCustomTrigger_Mode.Properties.NullValuePrompt");
			// 
			// switchCustomTrigger_Enabled
			// 
			resources.ApplyResources(this.switchCustomTrigger_Enabled, "switchCustomTrigger_Enabled");
			this.switchCustomTrigger_Enabled.Name = "switchCustomTrigger_Enabled";
			this.switchCustomTrigger_Enabled.Properties.AllowFocused = false;
			this.switchCustomTrigger_Enabled.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("switchCustomTrigger_Enabled.Properties.Appearance.Font")));
			this.switchCustomTrigger_Enabled.Properties.Appearance.Options.UseFont = true;
			this.switchCustomTrigger_Enabled.Properties.OffText = resources.GetString("switchCustomTrigger_Enabled.Properties.OffText");
			this.switchCustomTrigger_Enabled.Properties.OnText = resources.GetString("switchCustomTrigger_Enabled.Properties.OnText");
			// 
			// labelControl6
			// 
			this.labelControl6.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl6.Appearance.Font")));
			this.labelControl6.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			resources.ApplyResources(this.labelControl6, "labelControl6");
			this.labelControl6.Name = "labelControl6";
			// 
			// panelCustomTriggerValue
			// 
			resources.ApplyResources(this.panelCustomTriggerValue, "panelCustomTriggerValue");
			this.panelCustomTriggerValue.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.panelCustomTriggerValue.Controls.Add(this.editCustomVolume);
			this.panelCustomTriggerValue.Controls.Add(this.labelControl3);
			this.panelCustomTriggerValue.Controls.Add(this.switchCustomTrigger_Reversed);
			this.panelCustomTriggerValue.Controls.Add(this.editCustomTrigger_Value);
			this.panelCustomTriggerValue.Name = "panelCustomTriggerValue";
			// 
			// editCustomVolume
			// 
			resources.ApplyResources(this.editCustomVolume, "editCustomVolume");
			this.editCustomVolume.Name = "editCustomVolume";
			this.editCustomVolume.ReadOnly = false;
			this.editCustomVolume.Value = 0F;
			// 
			// labelControl3
			// 
			this.labelControl3.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl3.Appearance.Font")));
			this.labelControl3.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			resources.ApplyResources(this.labelControl3, "labelControl3");
			this.labelControl3.Name = "labelControl3";
			// 
			// switchCustomTrigger_Reversed
			// 
			resources.ApplyResources(this.switchCustomTrigger_Reversed, "switchCustomTrigger_Reversed");
			this.switchCustomTrigger_Reversed.Name = "switchCustomTrigger_Reversed";
			this.switchCustomTrigger_Reversed.Properties.AllowFocused = false;
			this.switchCustomTrigger_Reversed.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("switchCustomTrigger_Reversed.Properties.Appearance.Font")));
			this.switchCustomTrigger_Reversed.Properties.Appearance.Options.UseFont = true;
			this.switchCustomTrigger_Reversed.Properties.OffText = resources.GetString("switchCustomTrigger_Reversed.Properties.OffText");
			this.switchCustomTrigger_Reversed.Properties.OnText = resources.GetString("switchCustomTrigger_Reversed.Properties.OnText");
			// 
			// editCustomTrigger_Value
			// 
			resources.ApplyResources(this.editCustomTrigger_Value, "editCustomTrigger_Value");
			this.editCustomTrigger_Value.Name = "editCustomTrigger_Value";
			this.editCustomTrigger_Value.ReadOnly = false;
			this.editCustomTrigger_Value.Value = 0F;
			// 
			// label2
			// 
			this.label2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(81)))), ((int)(((byte)(81)))), ((int)(((byte)(81)))));
			resources.ApplyResources(this.label2, "label2");
			this.label2.Name = "label2";
			// 
			// panelControl3
			// 
			resources.ApplyResources(this.panelControl3, "panelControl3");
			this.panelControl3.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.panelControl3.Controls.Add(this.cmbLedTrigger_Mode);
			this.panelControl3.Controls.Add(this.switchLedTrigger_Enabled);
			this.panelControl3.Controls.Add(this.panelLedTriggerValue);
			this.panelControl3.Controls.Add(this.labelControl2);
			this.panelControl3.Name = "panelControl3";
			// 
			// cmbLedTrigger_Mode
			// 
			resources.ApplyResources(this.cmbLedTrigger_Mode, "cmbLedTrigger_Mode");
			this.cmbLedTrigger_Mode.Name = "cmbLedTrigger_Mode";
			this.cmbLedTrigger_Mode.Properties.AllowFocused = false;
			this.cmbLedTrigger_Mode.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("cmbLedTrigger_Mode.Properties.Appearance.Font")));
			this.cmbLedTrigger_Mode.Properties.Appearance.Options.UseFont = true;
			this.cmbLedTrigger_Mode.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cmbLedTrigger_Mode.Properties.Buttons"))))});
			this.cmbLedTrigger_Mode.Properties.NullValuePrompt = resources.GetString("cmbLedTrigger_Mode.Properties.NullValuePrompt");
			// 
			// panelLedTriggerValue
			// 
			resources.ApplyResources(this.panelLedTriggerValue, "panelLedTriggerValue");
			this.panelLedTriggerValue.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.panelLedTriggerValue.Controls.Add(this.labelControl4);
			this.panelLedTriggerValue.Controls.Add(this.switchLedTrigger_Reversed);
			this.panelLedTriggerValue.Controls.Add(this.editLedTrigger_Value);
			this.panelLedTriggerValue.Name = "panelLedTriggerValue";
			// 
			// labelControl4
			// 
			this.labelControl4.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl4.Appearance.Font")));
			this.labelControl4.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			resources.ApplyResources(this.labelControl4, "labelControl4");
			this.labelControl4.Name = "labelControl4";
			// 
			// switchLedTrigger_Reversed
			// 
			resources.ApplyResources(this.switchLedTrigger_Reversed, "switchLedTrigger_Reversed");
			this.switchLedTrigger_Reversed.Name = "switchLedTrigger_Reversed";
			this.switchLedTrigger_Reversed.Properties.AllowFocused = false;
			this.switchLedTrigger_Reversed.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("switchLedTrigger_Reversed.Properties.Appearance.Font")));
			this.switchLedTrigger_Reversed.Properties.Appearance.Options.UseFont = true;
			this.switchLedTrigger_Reversed.Properties.OffText = resources.GetString("switchLedTrigger_Reversed.Properties.OffText");
			this.switchLedTrigger_Reversed.Properties.OnText = resources.GetString("switchLedTrigger_Reversed.Properties.OnText");
			// 
			// editLedTrigger_Value
			// 
			resources.ApplyResources(this.editLedTrigger_Value, "editLedTrigger_Value");
			this.editLedTrigger_Value.Name = "editLedTrigger_Value";
			this.editLedTrigger_Value.ReadOnly = false;
			this.editLedTrigger_Value.Value = 0F;
			// 
			// panelLedCycle
			// 
			resources.ApplyResources(this.panelLedCycle, "panelLedCycle");
			this.panelLedCycle.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.panelLedCycle.Controls.Add(this.editLed0Percent);
			this.panelLedCycle.Controls.Add(this.labelControl1);
			this.panelLedCycle.Controls.Add(this.label1);
			this.panelLedCycle.Controls.Add(this.numLed0Cycle);
			this.panelLedCycle.Name = "panelLedCycle";
			// 
			// PanelLED
			// 
			this.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("PanelLED.Appearance.Font")));
			this.Appearance.Options.UseFont = true;
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			resources.ApplyResources(this, "$this");
			this.Name = "PanelLED";
			((System.ComponentModel.ISupportInitialize)(this.panelContent)).EndInit();
			this.panelContent.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.numLed0Cycle.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.switchLedTrigger_Enabled.Properties)).EndInit();
			this.flowLayoutPanel1.ResumeLayout(false);
			this.flowLayoutPanel1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
			this.panelControl1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.cmbCustomTrigger_Mode.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.switchCustomTrigger_Enabled.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.panelCustomTriggerValue)).EndInit();
			this.panelCustomTriggerValue.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.switchCustomTrigger_Reversed.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.panelControl3)).EndInit();
			this.panelControl3.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.cmbLedTrigger_Mode.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.panelLedTriggerValue)).EndInit();
			this.panelLedTriggerValue.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.switchLedTrigger_Reversed.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.panelLedCycle)).EndInit();
			this.panelLedCycle.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		#endregion

		private DevExpress.XtraEditors.LabelControl label1;
		private DevExpress.XtraEditors.SpinEdit numLed0Cycle;
		private DevExpress.XtraEditors.LabelControl labelControl1;
		private DevExpress.XtraEditors.LabelControl labelControl2;
		private DevExpress.XtraEditors.ToggleSwitch switchLedTrigger_Enabled;
		private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
		private DevExpress.XtraEditors.ToggleSwitch switchCustomTrigger_Enabled;
		private DevExpress.XtraEditors.LabelControl labelControl6;
		private DevExpress.XtraEditors.PanelControl panelControl3;
		private DevExpress.XtraEditors.ComboBoxEdit cmbCustomTrigger_Mode;
		private DevExpress.XtraEditors.ComboBoxEdit cmbLedTrigger_Mode;
		private SelneRia.Controls.EditBar editLed0Percent;
		private DevExpress.XtraEditors.ToggleSwitch switchCustomTrigger_Reversed;
		private DevExpress.XtraEditors.ToggleSwitch switchLedTrigger_Reversed;
		private SelneRia.Controls.EditBar editCustomTrigger_Value;
		private UI.Controls.PanelControl panelLedTriggerValue;
		private SelneRia.Controls.EditBar editLedTrigger_Value;
		private UI.Controls.PanelControl panelCustomTriggerValue;
		private DevExpress.XtraEditors.PanelControl panelControl1;
		private DevExpress.XtraEditors.LabelControl labelControl3;
		private DevExpress.XtraEditors.LabelControl labelControl4;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private UI.Controls.PanelControl panelLedCycle;
		private SelneRia.Controls.EditBar editCustomVolume;
	}
}
