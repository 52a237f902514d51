/*
 * Edits the custom sound settings of a vehicle audio device: trigger mode, threshold, reversal,
 * volume, looping, whole-segment playback and play count. The constructor builds the controls,
 * sets their ranges and defaults, wires the enable switch and mode combo through InitTriggerPanel,
 * and sends each editor's change event to UpdateModified. Import copies an AudioConfig into the
 * controls, or defaults when audioConfig is not one. GetModified compares the controls against
 * that same config, and Export writes them back into it. CustomAudioMode folds the switch and the
 * combo into one TriggerMode value.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using SelneRia.Controls;
using SelneRia.Themes;
using SelneRia.Devices;
using SelneRia.Devices.EssVersion2;
using SelneRia.UI.Controls;
using SelneRia.UI.Panels.InstalledResources;

namespace SelneRia.UI.Devices.EssVersion3.ForVehicles
{
	public partial class PanelCustom : DetailPanel
	{
		public PanelCustom()
		{
			// Must run first, because every control used below is created here.
			InitializeComponent();

			Key = "custom";
			Title = InstalledSounds.CustomVehicle;
			Description = "";

			panelCaption1.Caption = InstalledSounds.CustomVehicleDescription;

			editCustomTrigger_Value.SetParameters(1.2f, 1.8f, 1.5f, 1, 100);
			editCustomVolume.SetParameters(0, 200, 100, 0, 1);
			// The 0 to 255 range keeps the byte cast in Export within bounds.
			numCustomAudioPlayCount.Properties.MinValue = 0M;
			numCustomAudioPlayCount.Properties.MaxValue = 255;
			numCustomAudioPlayCount.Value = 1;

			// Runs before the ValueChanged handlers are attached, so its own switch and combo
			// assignments do not call UpdateModified.
			InitTriggerPanel(switchCustomTrigger_Enabled, cmbCustomTrigger_Mode, panelCustomTriggerRanges);

			switchCustomTrigger_Enabled.EditValueChanged += ValueChanged;
			cmbCustomTrigger_Mode.SelectedIndexChanged += ValueChanged;
			editCustomTrigger_Value.ValueChanged += ValueChanged;
			editCustomVolume.ValueChanged += ValueChanged;
			switchCustomTrigger_Reversed.EditValueChanged += ValueChanged;
			chkCustomAudioLoopEnabled.CheckedChanged += ValueChanged;
			switchAudioWholeSegment.EditValueChanged += ValueChanged;
			numCustomAudioPlayCount.ValueChanged += ValueChanged;

			// A second CheckedChanged handler: while looping is on, the play count has no use and
			// is disabled.
			chkCustomAudioLoopEnabled.CheckedChanged += (sender, e) =>
			{
				numCustomAudioPlayCount.Enabled = !chkCustomAudioLoopEnabled.Checked;
			};
		}

		/// <summary>
		/// Attaches the visibility handler before setting IsOn. If that assignment changes the
		/// value, the starting visibility is applied. UpdateUI runs after each visibility change
		/// and after each mode change.
		/// </summary>
		private void InitTriggerPanel(ToggleSwitch switchEnabled, ComboBoxEdit cmbMode, SelneRia.UI.Controls.PanelControl panelValue)
		{
			switchEnabled.EditValueChanged += (sender, e) =>
			{
				panelValue.Visible = (sender as ToggleSwitch).IsOn;
				// Outside advanced mode the combo stays hidden even when the trigger is enabled.
				if (GlobalSettings.Default.AdvancedMode)
					cmbMode.Visible = (sender as ToggleSwitch).IsOn;
				else
					cmbMode.Visible = false;
				UpdateUI(switchEnabled, cmbMode, panelValue);
			};
			switchEnabled.IsOn = true;

			cmbMode.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
			// Only AUX and Always are offered. Disabled is expressed by the switch alone.
			cmbMode.Properties.Items.AddRange(new object[] {
				new TriggerModeData(TriggerMode.AUX),
				new TriggerModeData(TriggerMode.Always)
			});
			cmbMode.SelectedIndexChanged += (sender, e) =>
			{
				UpdateUI(switchEnabled, cmbMode, panelValue);
			};
			cmbMode.SelectedItem = new TriggerModeData(TriggerMode.AUX);
		}

		private void ValueChanged(object sender, EventArgs e)
		{
			UpdateModified();
		}

		/// <summary>
		/// Wraps the device read in a WaitForm. On an exception it shows the message and sleeps
		/// 2000 ms so the text stays readable before the form is disposed.
		/// </summary>
		private void btnThrottlePosition_Click(object sender, EventArgs e)
		{
			using (WaitForm wait = new WaitForm(ParentForm, "Read RC channel data", "Reading RC channel data..."))
			{
				try
				{
					device.GetThrottlePosition(1);
				}
				catch (Exception ex)
				{
					wait.SetCaption("Failed");
					wait.SetDescription(ex.Message);
					System.Threading.Thread.Sleep(2000);
				}
			}
		}

		#region Custom trigger

		public TriggerMode CustomAudioMode
		{
			// If the switch is off, the result is Disabled whatever the combo holds. If the switch
			// is on with AUX selected, the result is AUX.
			get { return switchCustomTrigger_Enabled.IsOn ? ((TriggerModeData)cmbCustomTrigger_Mode.SelectedItem).Data : TriggerMode.Disabled; }
			set
			{
				// Disabled has no combo entry. It is shown by the switch alone, and the combo keeps its
				// last mode.
				if (value == TriggerMode.Disabled)
				{
					switchCustomTrigger_Enabled.IsOn = false;
					return;
				}
				switchCustomTrigger_Enabled.IsOn = true;
				cmbCustomTrigger_Mode.SelectedItem = new TriggerModeData(value);
			}
		}

		#endregion

		/// <summary>
		/// Checks the base first. When audioConfig is not an AudioConfig, nothing here counts as
		/// modified. Otherwise any field that differs returns true.
		/// </summary>
		protected override bool GetModified()
		{
			if (base.GetModified())
				return true;

			AudioConfig config = audioConfig as AudioConfig;
			if (config == null)
				return false;

			if (CustomAudioMode != config.CustomAudioTriggerMode)
				return true;

			if (editCustomTrigger_Value.Value != config.CustomAudioTriggerThreshold)
				return true;

			if (switchCustomTrigger_Reversed.IsOn != config.CustomAudioTriggerReversed)
				return true;

			// A null CustomVolume compares as 100, so a volume left at 100 against an unset value
			// is not a change.
			if (editCustomVolume.Value != (config.CustomVolume.HasValue ? config.CustomVolume.Value : 100))
				return true;

			if (chkCustomAudioLoopEnabled.Checked != config.CustomAudioLoopEnabled)
				return true;

			if (switchAudioWholeSegment.IsOn != config.CustomAudioPlayFinish)
				return true;

			if (numCustomAudioPlayCount.Value != config.CustomAudioPlayCount)
				return true;

			return false;
		}

		/// <summary>
		/// With no AudioConfig the defaults are Disabled, no reversal, no loop, whole segment on
		/// and a count of 1.
		/// </summary>
		public override void Import()
		{
			#region Config

			AudioConfig config = audioConfig as AudioConfig;
			if (config == null)
			{
				CustomAudioMode = TriggerMode.Disabled;
				editCustomTrigger_Value.SetDefault();
				switchCustomTrigger_Reversed.IsOn = false;
				editCustomVolume.SetDefault();
				chkCustomAudioLoopEnabled.Checked = false;
				switchAudioWholeSegment.IsOn = true;
				numCustomAudioPlayCount.Value = 1;
			}
			else
			{
				CustomAudioMode = config.CustomAudioTriggerMode;
				editCustomTrigger_Value.Value = config.CustomAudioTriggerThreshold;
				switchCustomTrigger_Reversed.IsOn = config.CustomAudioTriggerReversed;
				// A null CustomVolume is shown as 100, matching the comparison in GetModified.
				editCustomVolume.Value = config.CustomVolume.HasValue ? config.CustomVolume.Value : 100;
				chkCustomAudioLoopEnabled.Checked = config.CustomAudioLoopEnabled;
				switchAudioWholeSegment.IsOn = config.CustomAudioPlayFinish;
				numCustomAudioPlayCount.Value = config.CustomAudioPlayCount;
			}

			#endregion

			base.Import();

			// Runs after base.Import so it has the last word on the mode. Outside advanced mode
			// the mode combo is hidden, so a stored Always trigger is shown as AUX.
			if (!GlobalSettings.Default.AdvancedMode && config != null && config.CustomAudioTriggerMode == TriggerMode.Always)
				CustomAudioMode = TriggerMode.AUX;
		}

		/// <summary>
		/// The finally block runs base.Export even after the early return for a non-AudioConfig, or
		/// when a write throws.
		/// </summary>
		public override void Export()
		{
			try
			{
				AudioConfig config = audioConfig as AudioConfig;
				if (config == null)
					return;

				config.CustomAudioTriggerMode = CustomAudioMode;
				config.CustomAudioTriggerThreshold = editCustomTrigger_Value.Value;
				config.CustomAudioTriggerReversed = switchCustomTrigger_Reversed.IsOn;
				// The float-to-byte cast drops the fraction, so 99.7 is stored as 99.
				config.CustomVolume = (byte)(editCustomVolume.Value);
				config.CustomAudioLoopEnabled = chkCustomAudioLoopEnabled.Checked;
				config.CustomAudioPlayFinish = switchAudioWholeSegment.IsOn;
				// The decimal-to-byte conversion throws OverflowException outside 0 to 255. The
				// spin range set in the constructor stays inside it.
				config.CustomAudioPlayCount = (byte)numCustomAudioPlayCount.Value;
			}
			finally
			{
				base.Export();
			}
		}

		#region Designer

		/// <summary>
		/// Holds designer components that are released in Dispose when disposing is true.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Builds the control tree. Most sizes, positions and texts come from the resource file
		/// through ApplyResources.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PanelCustom));
			this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
			this.panelCaption1 = new SelneRia.UI.Panels.InstalledResources.PanelCaption();
			this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
			this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
			this.panelCustomTriggerRanges = new SelneRia.UI.Controls.PanelControl();
			this.cmbCustomTrigger_Mode = new DevExpress.XtraEditors.ComboBoxEdit();
			this.switchCustomTrigger_Enabled = new DevExpress.XtraEditors.ToggleSwitch();
			this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
			this.labelSeparator1 = new DevExpress.XtraEditors.LabelControl();
			this.panelControl3 = new DevExpress.XtraEditors.PanelControl();
			this.panelPlay = new SelneRia.UI.Controls.PanelControl();
			this.editCustomVolume = new SelneRia.Controls.EditBar();
			this.labelSeparator2 = new DevExpress.XtraEditors.LabelControl();
			this.panelAdvanced = new DevExpress.XtraEditors.PanelControl();
			this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
			this.switchCustomTrigger_Reversed = new DevExpress.XtraEditors.ToggleSwitch();
			this.editCustomTrigger_Value = new SelneRia.Controls.EditBar();
			this.panelControl2 = new SelneRia.UI.Controls.PanelControl();
			this.chkCustomAudioLoopEnabled = new DevExpress.XtraEditors.CheckEdit();
			this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
			this.numCustomAudioPlayCount = new DevExpress.XtraEditors.SpinEdit();
			this.switchAudioWholeSegment = new DevExpress.XtraEditors.ToggleSwitch();
			this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
			((System.ComponentModel.ISupportInitialize)(this.panelContent)).BeginInit();
			this.panelContent.SuspendLayout();
			this.flowLayoutPanel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
			this.panelControl1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.panelCustomTriggerRanges)).BeginInit();
			this.panelCustomTriggerRanges.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.cmbCustomTrigger_Mode.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.switchCustomTrigger_Enabled.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.panelControl3)).BeginInit();
			this.panelControl3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.panelPlay)).BeginInit();
			this.panelPlay.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.panelAdvanced)).BeginInit();
			this.panelAdvanced.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.switchCustomTrigger_Reversed.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
			this.panelControl2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.chkCustomAudioLoopEnabled.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numCustomAudioPlayCount.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.switchAudioWholeSegment.Properties)).BeginInit();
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
			this.flowLayoutPanel1.Controls.Add(this.labelControl4);
			this.flowLayoutPanel1.Controls.Add(this.panelControl1);
			this.flowLayoutPanel1.Controls.Add(this.labelSeparator1);
			this.flowLayoutPanel1.Controls.Add(this.panelControl3);
			this.flowLayoutPanel1.Controls.Add(this.labelSeparator2);
			this.flowLayoutPanel1.Controls.Add(this.panelAdvanced);
			resources.ApplyResources(this.flowLayoutPanel1, "flowLayoutPanel1");
			this.flowLayoutPanel1.Name = "flowLayoutPanel1";
			// 
			// panelCaption1
			// 
			this.panelCaption1.AudioType = SelneRia.AudioType.Custom;
			this.panelCaption1.Caption = "Custom sound component (like horns and guns).";
			resources.ApplyResources(this.panelCaption1, "panelCaption1");
			this.panelCaption1.Name = "panelCaption1";
			this.panelCaption1.Profile = SelneRia.VehicleTypes.None;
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
			this.panelControl1.Controls.Add(this.panelCustomTriggerRanges);
			this.panelControl1.Controls.Add(this.cmbCustomTrigger_Mode);
			this.panelControl1.Controls.Add(this.switchCustomTrigger_Enabled);
			this.panelControl1.Controls.Add(this.labelControl6);
			this.panelControl1.Name = "panelControl1";
			// 
			// panelCustomTriggerRanges
			// 
			this.panelCustomTriggerRanges.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.panelCustomTriggerRanges.Controls.Add(this.labelControl3);
			this.panelCustomTriggerRanges.Controls.Add(this.switchCustomTrigger_Reversed);
			this.panelCustomTriggerRanges.Controls.Add(this.editCustomTrigger_Value);
			resources.ApplyResources(this.panelCustomTriggerRanges, "panelCustomTriggerRanges");
			this.panelCustomTriggerRanges.Name = "panelCustomTriggerRanges";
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
			// labelSeparator1
			// 
			resources.ApplyResources(this.labelSeparator1, "labelSeparator1");
			this.labelSeparator1.LineVisible = true;
			this.labelSeparator1.Name = "labelSeparator1";
			// 
			// panelControl3
			// 
			resources.ApplyResources(this.panelControl3, "panelControl3");
			this.panelControl3.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.panelControl3.Controls.Add(this.panelPlay);
			this.panelControl3.Name = "panelControl3";
			// 
			// panelPlay
			// 
			this.panelPlay.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.panelPlay.Controls.Add(this.editCustomVolume);
			resources.ApplyResources(this.panelPlay, "panelPlay");
			this.panelPlay.Name = "panelPlay";
			// 
			// editCustomVolume
			// 
			this.editCustomVolume.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("editCustomVolume.Appearance.Font")));
			this.editCustomVolume.Appearance.Options.UseFont = true;
			resources.ApplyResources(this.editCustomVolume, "editCustomVolume");
			this.editCustomVolume.Name = "editCustomVolume";
			this.editCustomVolume.ReadOnly = false;
			this.editCustomVolume.Value = 0F;
			// 
			// labelSeparator2
			// 
			resources.ApplyResources(this.labelSeparator2, "labelSeparator2");
			this.labelSeparator2.LineVisible = true;
			this.labelSeparator2.Name = "labelSeparator2";
			// 
			// panelAdvanced
			// 
			resources.ApplyResources(this.panelAdvanced, "panelAdvanced");
			this.panelAdvanced.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.panelAdvanced.Controls.Add(this.panelControl2);
			this.panelAdvanced.Name = "panelAdvanced";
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
			this.editCustomTrigger_Value.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("editCustomTrigger_Value.Appearance.Font")));
			this.editCustomTrigger_Value.Appearance.Options.UseFont = true;
			resources.ApplyResources(this.editCustomTrigger_Value, "editCustomTrigger_Value");
			this.editCustomTrigger_Value.Name = "editCustomTrigger_Value";
			this.editCustomTrigger_Value.ReadOnly = false;
			this.editCustomTrigger_Value.Value = 0F;
			// 
			// panelControl2
			// 
			this.panelControl2.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.panelControl2.Controls.Add(this.chkCustomAudioLoopEnabled);
			this.panelControl2.Controls.Add(this.labelControl8);
			this.panelControl2.Controls.Add(this.numCustomAudioPlayCount);
			this.panelControl2.Controls.Add(this.switchAudioWholeSegment);
			this.panelControl2.Controls.Add(this.labelControl7);
			resources.ApplyResources(this.panelControl2, "panelControl2");
			this.panelControl2.Name = "panelControl2";
			// 
			// chkCustomAudioLoopEnabled
			// 
			resources.ApplyResources(this.chkCustomAudioLoopEnabled, "chkCustomAudioLoopEnabled");
			this.chkCustomAudioLoopEnabled.Name = "chkCustomAudioLoopEnabled";
			this.chkCustomAudioLoopEnabled.Properties.AllowFocused = false;
			this.chkCustomAudioLoopEnabled.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("chkCustomAudioLoopEnabled.Properties.Appearance.Font")));
			this.chkCustomAudioLoopEnabled.Properties.Appearance.Options.UseFont = true;
			this.chkCustomAudioLoopEnabled.Properties.Caption = resources.GetString("chkCustomAudioLoopEnabled.Properties.Caption");
			// 
			// labelControl8
			// 
			this.labelControl8.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl8.Appearance.Font")));
			this.labelControl8.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			resources.ApplyResources(this.labelControl8, "labelControl8");
			this.labelControl8.Name = "labelControl8";
			// 
			// numCustomAudioPlayCount
			// 
			resources.ApplyResources(this.numCustomAudioPlayCount, "numCustomAudioPlayCount");
			this.numCustomAudioPlayCount.Name = "numCustomAudioPlayCount";
			this.numCustomAudioPlayCount.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("numCustomAudioPlayCount.Properties.Appearance.Font")));
			this.numCustomAudioPlayCount.Properties.Appearance.Options.UseFont = true;
			this.numCustomAudioPlayCount.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
			this.numCustomAudioPlayCount.Properties.Mask.EditMask = resources.GetString("numCustomAudioPlayCount.Properties.Mask.EditMask");
			this.numCustomAudioPlayCount.Properties.NullValuePrompt = resources.GetString("numCustomAudioPlayCount.Properties.NullValuePrompt");
			// 
			// switchAudioWholeSegment
			// 
			resources.ApplyResources(this.switchAudioWholeSegment, "switchAudioWholeSegment");
			this.switchAudioWholeSegment.Name = "switchAudioWholeSegment";
			this.switchAudioWholeSegment.Properties.AllowFocused = false;
			this.switchAudioWholeSegment.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("switchAudioWholeSegment.Properties.Appearance.Font")));
			this.switchAudioWholeSegment.Properties.Appearance.Options.UseFont = true;
			this.switchAudioWholeSegment.Properties.OffText = resources.GetString("switchAudioWholeSegment.Properties.OffText");
			this.switchAudioWholeSegment.Properties.OnText = resources.GetString("switchAudioWholeSegment.Properties.OnText");
			// 
			// labelControl7
			// 
			this.labelControl7.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl7.Appearance.Font")));
			this.labelControl7.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			resources.ApplyResources(this.labelControl7, "labelControl7");
			this.labelControl7.Name = "labelControl7";
			// 
			// PanelCustom
			// 
			this.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("PanelCustom.Appearance.Font")));
			this.Appearance.Options.UseFont = true;
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			resources.ApplyResources(this, "$this");
			this.Name = "PanelCustom";
			((System.ComponentModel.ISupportInitialize)(this.panelContent)).EndInit();
			this.panelContent.ResumeLayout(false);
			this.flowLayoutPanel1.ResumeLayout(false);
			this.flowLayoutPanel1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
			this.panelControl1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.panelCustomTriggerRanges)).EndInit();
			this.panelCustomTriggerRanges.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.cmbCustomTrigger_Mode.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.switchCustomTrigger_Enabled.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.panelControl3)).EndInit();
			this.panelControl3.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.panelPlay)).EndInit();
			this.panelPlay.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.panelAdvanced)).EndInit();
			this.panelAdvanced.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.switchCustomTrigger_Reversed.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
			this.panelControl2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.chkCustomAudioLoopEnabled.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numCustomAudioPlayCount.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.switchAudioWholeSegment.Properties)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion

		/// <summary>
		/// These fields are assigned only in InitializeComponent and are null until it runs.
		/// </summary>
		private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
		private SelneRia.UI.Panels.InstalledResources.PanelCaption panelCaption1;
		private DevExpress.XtraEditors.LabelControl labelControl4;
		private DevExpress.XtraEditors.PanelControl panelControl1;
		private SelneRia.UI.Controls.PanelControl panelCustomTriggerRanges;
		private DevExpress.XtraEditors.ComboBoxEdit cmbCustomTrigger_Mode;
		private DevExpress.XtraEditors.ToggleSwitch switchCustomTrigger_Enabled;
		private DevExpress.XtraEditors.LabelControl labelControl6;
		private DevExpress.XtraEditors.LabelControl labelSeparator1;
		private DevExpress.XtraEditors.PanelControl panelControl3;
		private SelneRia.UI.Controls.PanelControl panelPlay;
		private SelneRia.Controls.EditBar editCustomVolume;
		private DevExpress.XtraEditors.LabelControl labelSeparator2;
		private DevExpress.XtraEditors.PanelControl panelAdvanced;
		private DevExpress.XtraEditors.LabelControl labelControl3;
		private DevExpress.XtraEditors.ToggleSwitch switchCustomTrigger_Reversed;
		private SelneRia.Controls.EditBar editCustomTrigger_Value;
		private SelneRia.UI.Controls.PanelControl panelControl2;
		private DevExpress.XtraEditors.CheckEdit chkCustomAudioLoopEnabled;
		private DevExpress.XtraEditors.LabelControl labelControl8;
		private DevExpress.XtraEditors.SpinEdit numCustomAudioPlayCount;
		private DevExpress.XtraEditors.ToggleSwitch switchAudioWholeSegment;
		private DevExpress.XtraEditors.LabelControl labelControl7;

		#endregion
	}
}
