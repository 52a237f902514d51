/*
 * Lets the user edit a device's LED trigger settings and its custom audio trigger settings. Import
 * fills the controls from deviceConfig.Led1Config, deviceConfig's custom audio fields and
 * audioConfig's custom volume, or resets them when a config is null. Export writes the controls
 * back into the same objects, and GetModified compares each control with the matching config
 * field. Each trigger is shown as an enable switch plus a mode combo: a switch that is off means
 * TriggerMode.Disabled, so that value never appears in a combo. Every editing control's change
 * event leads to UpdateModified.
 */
using System;
using System.ComponentModel;
using System.Threading;
using System.Windows.Forms;

using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraEditors.Repository;

using SelneRia.Controls;
using SelneRia.UI.Controls;
using SelneRia.UI;

namespace SelneRia.UI.Devices.EssVersion1.Common
{
	public partial class PanelLED : DetailPanel
	{
		private IContainer components = null;

		public PanelLED()
		{
			InitializeComponent();

			Key = "led";
			Title = SR.LED;
			Description = SR.LED_Description;

			editLed0Percent.SetParameters(0f, 100f, 50f, 0, 1f);
			editCustomTrigger_Value.SetParameters(1.2f, 1.8f, 1.5f, 1, 10f);
			editLedTrigger_Value.SetParameters(1.2f, 1.8f, 1.5f, 1, 10f);
			editCustomVolume.SetParameters(0f, 200f, 100f, 0, 1f);

			// A cycle of 0 to 6000 always fits the ushort cast in Export.
			numLed0Cycle.Properties.MinValue = 0;
			numLed0Cycle.Properties.MaxValue = 6000;

			// This handler is attached before InitTriggerPanel sets IsOn to true, so that first
			// change also makes the cycle panel visible. The cycle panel is shown only while the
			// LED trigger is on.
			switchLedTrigger_Enabled.EditValueChanged += (sender, e) =>
			{
				panelLedCycle.Visible = ((ToggleSwitch)sender).IsOn;
			};

			// The trigger panels are set up before any ValueChanged handler is attached, so
			// setting their default switch and mode does not call UpdateModified.
			InitTriggerPanel(switchCustomTrigger_Enabled, cmbCustomTrigger_Mode, panelCustomTriggerValue);
			InitTriggerPanel(switchLedTrigger_Enabled, cmbLedTrigger_Mode, panelLedTriggerValue);

			switchCustomTrigger_Enabled.EditValueChanged += new EventHandler(ValueChanged);
			cmbCustomTrigger_Mode.SelectedIndexChanged += new EventHandler(ValueChanged);
			editCustomTrigger_Value.ValueChanged += new EventHandler(ValueChanged);
			editCustomVolume.ValueChanged += new EventHandler(ValueChanged);
			switchCustomTrigger_Reversed.EditValueChanged += new EventHandler(ValueChanged);

			switchLedTrigger_Enabled.EditValueChanged += new EventHandler(ValueChanged);
			cmbLedTrigger_Mode.EditValueChanged += new EventHandler(ValueChanged);
			editLedTrigger_Value.ValueChanged += new EventHandler(ValueChanged);
			switchLedTrigger_Reversed.EditValueChanged += new EventHandler(ValueChanged);
			editLed0Percent.ValueChanged += new EventHandler(ValueChanged);
			numLed0Cycle.ValueChanged += new EventHandler(ValueChanged);
		}

		/// <summary>
		/// Wires one enable switch to its mode combo and value panel. It fills the combo with
		/// AUX and Always, and leaves the trigger on with AUX selected.
		/// </summary>
		private static void InitTriggerPanel(ToggleSwitch switchEnabled, ComboBoxEdit cmbMode, UI.Controls.PanelControl panelValue)
		{
			// The mode combo and the value panel are shown only while the switch is on. UpdateUI
			// then works from the state of all three controls, which the lambdas capture.
			EventHandler handler = (sender, e) =>
			{
				panelValue.Visible = ((ToggleSwitch)sender).IsOn;
				cmbMode.Visible = ((ToggleSwitch)sender).IsOn;

				UpdateUI(switchEnabled, cmbMode, panelValue);
			};

			switchEnabled.EditValueChanged += handler;
			// Enable by default
			switchEnabled.IsOn = true;

			// Initialize mode dropdown, add items and event handler
			cmbMode.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;

			// Selecting with a new TriggerModeData, here and in the mode setters, finds the item
			// only if TriggerModeData instances with the same mode compare equal.
			cmbMode.Properties.Items.AddRange(new object[] {
				new TriggerModeData(TriggerMode.AUX),
				new TriggerModeData(TriggerMode.Always)}
				);

			cmbMode.SelectedIndexChanged += (sender, e) =>
			{
				UpdateUI(switchEnabled, cmbMode, panelValue);
			};

			// Select TriggerMode.AUX by default
			cmbMode.SelectedItem = new TriggerModeData(TriggerMode.AUX);
		}

		/// <summary>
		/// The sender is ignored: any edit only asks the panel to recheck whether it is modified.
		/// </summary>
		private void ValueChanged(object sender, EventArgs e)
		{
			UpdateModified();
		}

		private void btnThrottlePosition_Click(object sender, EventArgs e)
		{
			// The read runs while a WaitForm is shown. On failure the form shows the error for two
			// seconds before it is disposed.
			using (WaitForm window = new WaitForm(this.ParentForm, "Read RC channel data", "Reading RC channel data..."))
			{
				try
				{
					this.device.GetThrottlePosition(1);
				}
				catch (Exception ex)
				{
					window.SetCaption("Failed");
					window.SetDescription(ex.Message);
					Thread.Sleep(2000);
				}
			}
		}

		/// <summary>
		/// Returns Disabled while the switch is off; otherwise it returns the mode of the item
		/// selected in the combo.
		/// </summary>
		public TriggerMode LedTriggerMode
		{
			get { return switchLedTrigger_Enabled.IsOn ? ((TriggerModeData)cmbLedTrigger_Mode.SelectedItem).Data : TriggerMode.Disabled; }
			set
			{
				// Disabled has no combo entry, so it only turns the switch off. The combo keeps its
				// last selection for when the trigger is turned back on.
				if (value == TriggerMode.Disabled)
				{
					switchLedTrigger_Enabled.IsOn = false;
				}
				else
				{
					switchLedTrigger_Enabled.IsOn = true;
					cmbLedTrigger_Mode.SelectedItem = new TriggerModeData(value);
				}
			}
		}

		/// <summary>
		/// Works like LedTriggerMode, but for the custom audio trigger switch and combo.
		/// </summary>
		public TriggerMode CustomAudioMode
		{
			get { return switchCustomTrigger_Enabled.IsOn ? ((TriggerModeData)cmbCustomTrigger_Mode.SelectedItem).Data : TriggerMode.Disabled; }
			set
			{
				if (value == TriggerMode.Disabled)
				{
					switchCustomTrigger_Enabled.IsOn = false;
				}
				else
				{
					switchCustomTrigger_Enabled.IsOn = true;
					cmbCustomTrigger_Mode.SelectedItem = new TriggerModeData(value);
				}
			}
		}

		/// <summary>
		/// Returns true at the first difference. A null deviceConfig counts as unmodified, and so
		/// does a null audioConfig once all deviceConfig fields match. Floats are compared exactly.
		/// </summary>
		protected override bool GetModified()
		{
			if (base.GetModified())
				return true;

			if (this.deviceConfig == null)
				return false;

			LedConfig ledConfig = this.deviceConfig.Led1Config;

			if (this.CustomAudioMode != this.deviceConfig.CustomAudioTriggerMode)
				return true;

			if (this.LedTriggerMode != ledConfig.TriggerMode)
				return true;

			if (switchLedTrigger_Reversed.IsOn != ledConfig.TriggerReversed)
				return true;

			if (editLedTrigger_Value.Value != ledConfig.TriggerThreshold)
				return true;

			if (editLed0Percent.Value != ledConfig.Percent)
				return true;

			if (numLed0Cycle.Value != ledConfig.Cycle)
				return true;

			if (editCustomTrigger_Value.Value != deviceConfig.CustomAudioTriggerThreshold)
				return true;

			if (switchCustomTrigger_Reversed.IsOn != deviceConfig.CustomAudioTriggerReversed)
				return true;

			IAudioConfig audioConfig = this.audioConfig;

			if (audioConfig == null)
				return false;

			// A null CustomVolume is treated as 100, the same value Import shows. So null stored
			// with 100 on screen is not a change.
			if (editCustomVolume.Value != (audioConfig.CustomVolume ?? 100))
				return true;

			return false;
		}

		/// <summary>
		/// With no deviceConfig, both triggers are switched off and the cycle spin edit is left
		/// blank. The volume is handled separately because audioConfig can be null on its own.
		/// base.Import runs last, after every control holds its new value.
		/// </summary>
		public override void Import()
		{
			// Reset all value in the UI
			if (deviceConfig == null)
			{
				CustomAudioMode = TriggerMode.Disabled;

				LedTriggerMode = TriggerMode.Disabled;

				numLed0Cycle.Text = "";
				editLed0Percent.SetDefault();

				editCustomTrigger_Value.SetDefault();
				switchCustomTrigger_Reversed.IsOn = false;

				editLedTrigger_Value.SetDefault();
				switchLedTrigger_Reversed.IsOn = false;
			}
			else
			{
				CustomAudioMode = deviceConfig.CustomAudioTriggerMode;

				LedConfig ledConfiguration = deviceConfig.Led1Config;

				LedTriggerMode = ledConfiguration.TriggerMode;

				editLed0Percent.Value = ledConfiguration.Percent;
				numLed0Cycle.Value = ledConfiguration.Cycle;

				editCustomTrigger_Value.Value = deviceConfig.CustomAudioTriggerThreshold;
				switchCustomTrigger_Reversed.IsOn = deviceConfig.CustomAudioTriggerReversed;

				editLedTrigger_Value.Value = ledConfiguration.TriggerThreshold;
				switchLedTrigger_Reversed.IsOn = ledConfiguration.TriggerReversed;
			}

			if ( audioConfig == null )
			{
				editCustomVolume.SetDefault();
			}
			else
			{
				editCustomVolume.Value = audioConfig.CustomVolume ?? 100;
			}

			base.Import();
		}

		/// <summary>
		/// The finally block runs base.Export even when a null deviceConfig or audioConfig ends the
		/// method early.
		/// </summary>
		public override void Export()
		{
			try
			{
				if (deviceConfig == null)
					return;

				deviceConfig.CustomAudioTriggerMode = CustomAudioMode;

				LedConfig ledConfiguration = deviceConfig.Led1Config;

				ledConfiguration.TriggerMode = LedTriggerMode;

				// The byte cast truncates the value, so 49.7 is stored as 49.
				ledConfiguration.Percent = (byte)editLed0Percent.Value;
				ledConfiguration.Cycle = (ushort)numLed0Cycle.Value;

				ledConfiguration.TriggerReversed = switchLedTrigger_Reversed.IsOn;

				ledConfiguration.TriggerThreshold = editLedTrigger_Value.Value;

				// Led1Config is read into a local, changed, and assigned back as a whole.
				deviceConfig.Led1Config = ledConfiguration;

				deviceConfig.CustomAudioTriggerThreshold = editCustomTrigger_Value.Value;
				deviceConfig.CustomAudioTriggerReversed = switchCustomTrigger_Reversed.IsOn;

				IAudioConfig audioConfig = this.audioConfig;

				if (audioConfig == null)
					return;

				// The volume range is 0 to 200, which fits in a byte. A fraction is truncated by
				// the cast.
				audioConfig.CustomVolume = (byte)editCustomVolume.Value;

			}
			finally
			{
				base.Export();
			}
		}

		/// <summary>
		/// Disposes the designer's component container, if one was created, before the base
		/// cleanup.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}
	}
}
