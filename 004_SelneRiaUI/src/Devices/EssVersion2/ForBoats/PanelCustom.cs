/*
 * Edits the custom sound settings of an AudioConfig held in audioConfig, which the base
 * DetailPanel supplies. Import copies the config into the controls, or loads defaults when
 * audioConfig is not an AudioConfig, and then calls base.Import. Export writes the controls back
 * and reaches base.Export through a finally block. Every editor's change event goes to
 * ValueChanged, which calls UpdateModified, and GetModified compares each control with the config.
 * The trigger mode lives in two controls, an on/off switch and a mode combo, and CustomAudioMode
 * joins them into one value.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using SelneRia.Controls;
using SelneRia.Devices.EssVersion2;
using SelneRia.UI.Panels.InstalledResources;

namespace SelneRia.UI.Devices.EssVersion2.ForBoats {
	public partial class PanelCustom : DetailPanel {
		public PanelCustom() {
			InitializeComponent();

			Key = "custom";
			Title = SelneRia.Themes.InstalledSounds.CustomVehicle;
			this.Description = "";
			panelCaption1.Caption = SelneRia.Themes.InstalledSounds.CustomVehicleDescription;

			editCustomTrigger_Value.SetParameters(1.2f, 1.8f, 1.5f, 1, 100.0f);
			editCustomVolume.SetParameters(0, 200, 100, 0, 1);
			// The 0–255 range matches the byte cast that Export applies to the play count, so an
			// accepted value never wraps.
			numCustomAudioPlayCount.Properties.MinValue = 0;
			numCustomAudioPlayCount.Properties.MaxValue = 255;
			numCustomAudioPlayCount.Value = 1;

			// This runs before the ValueChanged handlers are attached, so the IsOn and AUX
			// selection it makes during setup do not reach UpdateModified.
			InitTriggerPanel(switchCustomTrigger_Enabled, cmbCustomTrigger_Mode, panelCustomTriggerRanges);

			this.switchCustomTrigger_Enabled.EditValueChanged += ValueChanged;
			this.cmbCustomTrigger_Mode.SelectedIndexChanged += ValueChanged;
			this.editCustomTrigger_Value.ValueChanged += ValueChanged;
			this.editCustomVolume.ValueChanged += ValueChanged;
			this.switchCustomTrigger_Reversed.EditValueChanged += ValueChanged;
			this.chkCustomAudioLoopEnabled.CheckedChanged += ValueChanged;
			this.switchAudioWholeSegment.EditValueChanged += ValueChanged;
			this.numCustomAudioPlayCount.ValueChanged += ValueChanged;

			// While looping is on, the play count cannot be edited. This handler is attached after
			// ValueChanged, so it runs second on each toggle.
			chkCustomAudioLoopEnabled.CheckedChanged += (sender, eventArgs) => {
				numCustomAudioPlayCount.Enabled = !chkCustomAudioLoopEnabled.Checked;
			};
		}

		/// <summary>
		/// The switch handler shows the range panel whenever the switch is on. The mode combo
		/// appears only when the switch is on and advanced mode is set, and is hidden otherwise.
		/// </summary>
		private void InitTriggerPanel(ToggleSwitch switchEnabled, ComboBoxEdit cmbMode, SelneRia.UI.Controls.PanelControl panelValue) {
			switchEnabled.EditValueChanged += (sender, eventArgs) => {
				panelValue.Visible = (sender as ToggleSwitch).IsOn;
				if (GlobalSettings.Default.AdvancedMode) {
					cmbMode.Visible = (sender as ToggleSwitch).IsOn;
                } else {
					cmbMode.Visible = false;
                }
				UpdateUI(switchEnabled, cmbMode, panelValue);
			};
			switchEnabled.IsOn = true;

			cmbMode.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			cmbMode.Properties.Items.AddRange(new object[] {
					new TriggerModeData(TriggerMode.AUX),
					new TriggerModeData(TriggerMode.Always),
				});
			cmbMode.SelectedIndexChanged += (sender, eventArgs) => {
				UpdateUI(switchEnabled, cmbMode, panelValue);
			};
			cmbMode.SelectedItem = new TriggerModeData(TriggerMode.AUX);
		}

		private void ValueChanged(object sender, EventArgs e) {
			UpdateModified();
		}

		/// <summary>
		/// On failure the wait form shows the exception message and blocks for two seconds before
		/// the using block disposes it.
		/// </summary>
		private void btnThrottlePosition_Click(object sender, EventArgs e) {
			using (var wait = new WaitForm(ParentForm, "Read RC channel data", "Reading RC channel data...")) {
				try {
					device.GetThrottlePosition((byte)1);
				} catch (Exception ex) {
					wait.SetCaption("Failed");
					wait.SetDescription(ex.Message);
					System.Threading.Thread.Sleep(2000);
				}
			}
		}

		/// <summary>
		/// The getter reports Disabled whenever the switch is off. Otherwise it returns the combo's
		/// data, so switch on with Always selected gives Always.
		/// </summary>
		public TriggerMode CustomAudioMode {
			get {
				return switchCustomTrigger_Enabled.IsOn ? ((TriggerModeData)cmbCustomTrigger_Mode.SelectedItem).Data : TriggerMode.Disabled;
			}
			set {
				// Disabled is kept only as the switch being off. The combo keeps its last selection.
				if (value == TriggerMode.Disabled) {
					switchCustomTrigger_Enabled.IsOn = false;
				} else {
					switchCustomTrigger_Enabled.IsOn = true;
					cmbCustomTrigger_Mode.SelectedItem = new TriggerModeData(value);
                }
			}
		}

		/// <summary>
		/// Returns true as soon as the base or any one field differs. With no AudioConfig there is
		/// nothing to compare, so it reports false.
		/// </summary>
		protected override bool GetModified() {
			if (base.GetModified()) return true;

			var config = audioConfig as AudioConfig;
			if (config == null) return false;

			if (CustomAudioMode != config.CustomAudioTriggerMode) return true;
			if (editCustomTrigger_Value.Value != config.CustomAudioTriggerThreshold) return true;
			if (switchCustomTrigger_Reversed.IsOn != config.CustomAudioTriggerReversed) return true;

			// A null CustomVolume counts as 100, the same value Import shows. A config with no
			// volume and the slider at 100 is therefore unmodified.
			if (editCustomVolume.Value != (config.CustomVolume ?? 100)) return true;

			if (chkCustomAudioLoopEnabled.Checked != config.CustomAudioLoopEnabled) return true;
			if (switchAudioWholeSegment.IsOn != config.CustomAudioPlayFinish) return true;
			if (numCustomAudioPlayCount.Value != config.CustomAudioPlayCount) return true;

			return false;
		}

		public override void Import() {
			var config = audioConfig as AudioConfig;
			// With no AudioConfig, the controls are reset to defaults: trigger off, loop off,
			// whole segment on, and play count 1.
			if (config == null) {
				CustomAudioMode = TriggerMode.Disabled;
				editCustomTrigger_Value.SetDefault();
				switchCustomTrigger_Reversed.IsOn = false;

				editCustomVolume.SetDefault();

				chkCustomAudioLoopEnabled.Checked = false;
				switchAudioWholeSegment.IsOn = true;
				numCustomAudioPlayCount.Value = 1;
			} else {
				CustomAudioMode = config.CustomAudioTriggerMode;
				editCustomTrigger_Value.Value = config.CustomAudioTriggerThreshold;
				switchCustomTrigger_Reversed.IsOn = config.CustomAudioTriggerReversed;

				editCustomVolume.Value = config.CustomVolume ?? 100;

				chkCustomAudioLoopEnabled.Checked = config.CustomAudioLoopEnabled;
				switchAudioWholeSegment.IsOn = config.CustomAudioPlayFinish;
				numCustomAudioPlayCount.Value = config.CustomAudioPlayCount;
			}

			base.Import();

			// Without advanced mode the mode combo stays hidden, so an Always trigger from the
			// device is shown as AUX. Because this runs after base.Import, the mode now differs
			// from the config, so GetModified reports a change.
			if (!GlobalSettings.Default.AdvancedMode && config != null && config.CustomAudioTriggerMode == TriggerMode.Always) {
				CustomAudioMode = TriggerMode.AUX;
			}
		}

		/// <summary>
		/// The finally block runs base.Export even on the early return for a missing AudioConfig,
		/// or when a cast throws.
		/// </summary>
		public override void Export() {
			try {
				var config = audioConfig as AudioConfig;
				if (config == null) return;

				config.CustomAudioTriggerMode = CustomAudioMode;
				config.CustomAudioTriggerThreshold = (float)editCustomTrigger_Value.Value;
				config.CustomAudioTriggerReversed = switchCustomTrigger_Reversed.IsOn;

				// The volume range is 0–200, so it fits a byte. The explicit cast truncates any
				// fraction, so 99.7 is stored as 99.
				config.CustomVolume = (byte)editCustomVolume.Value;

				config.CustomAudioLoopEnabled = chkCustomAudioLoopEnabled.Checked;
				config.CustomAudioPlayFinish = switchAudioWholeSegment.IsOn;
				config.CustomAudioPlayCount = (byte)numCustomAudioPlayCount.Value;
			} finally {
				base.Export();
			}
		}
	}
}
