/*
 * Edits the brake thresholds and throttle response values held in an EssVersion2 audio
 * configuration, and lets the user pick an audio resource file and write it. The constructor sets
 * each editor's parameters and routes every value change to UpdateModified, which reaches
 * GetModified to compare the editors against the configuration. Import copies configuration values
 * into the editors and Export copies them back, and both end in the base implementation. The three
 * throttle calibration editors sit in a panel that is hidden at construction and take no part in
 * the comparison, import or export.
 */
using DevExpress.XtraEditors;
using System;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;

namespace SelneRia.UI.Devices.EssVersion3
{
	public partial class PanelAdvanced : DetailPanel
	{

		public PanelAdvanced()
		{
			InitializeComponent();

			Key = "lab";
			Title = SR.Advanced;
			Description = SR.Advanced_Description;

			editThrottleMax.SetParameters(0, 20, 0, 0);
			editThrottleZero.SetParameters(0, 20, 0, 0);
			editThrottleMaxReversed.SetParameters(0, 20, 0, 0);

			editThrottleUpResponse.SetParameters(1, 1000, 50, 0);
			editThrottleDownResponse.SetParameters(1, 1000, 80, 0);
			editBrakeThresholdValue1.SetParameters(0, 3000, 100, 0);
			editBrakeThresholdValue2.SetParameters(0, 3000, 100, 0);

			// Hides the throttle max, zero and reversed editors, which all live in panelControl2.
			this.panelControl2.Visible = false;

			editThrottleMax.ValueChanged += ValueChanged;
			editThrottleZero.ValueChanged += ValueChanged;
			editThrottleMaxReversed.ValueChanged += ValueChanged;
			editThrottleUpResponse.ValueChanged += ValueChanged;
			editThrottleDownResponse.ValueChanged += ValueChanged;
			editBrakeThresholdValue1.ValueChanged += ValueChanged;
			editBrakeThresholdValue2.ValueChanged += ValueChanged;

			this.txtSpecialAudio.TextChanged += new System.EventHandler(this.txtSpecialAudio_TextChanged);
			// Calling the handler directly sets the write button's starting state from whatever
			// text the box holds before any edit.
			this.txtSpecialAudio_TextChanged(null, null);

			this.btnBrowseSpecialAudio.Click += new System.EventHandler(this.btnBrowseSpecialAudio_Click);
			this.btnWriteSpecialAudio.Click += new System.EventHandler(this.btnWriteSpecialAudio_Click);
		}

		private void txtSpecialAudio_TextChanged(object sender, EventArgs e)
		{
			// Trimming first means a path made only of spaces keeps the write button disabled.
			btnWriteSpecialAudio.Enabled = !String.IsNullOrEmpty(this.txtSpecialAudio.Text.Trim());
		}
		private void btnBrowseSpecialAudio_Click(object sender, EventArgs e)
		{
			var dialog = new System.Windows.Forms.OpenFileDialog();
			dialog.Title = "Open audio resource file...";
			dialog.Filter = "Audio Resource File (*.rcx)|*.rcx|All Files (*.*)|*.*";
			// Passing TopLevelControl makes the dialog modal to the window that holds this panel.
			if (dialog.ShowDialog(TopLevelControl) == DialogResult.OK)
			{
				this.txtSpecialAudio.Text = dialog.FileName;
			}
		}
		private void btnWriteSpecialAudio_Click(object sender, EventArgs e)
		{
			if (String.IsNullOrEmpty(this.txtSpecialAudio.Text))
			{
				XtraMessageBox.Show(this, "Audio file path cannot be empty.", "Error");
				return;
			}
			// The trimmed path is what gets tested and written, so stray spaces around a pasted
			// path do no harm.
			string path = this.txtSpecialAudio.Text.Trim();
			if (!File.Exists(path))
			{
				XtraMessageBox.Show(this, "Audio file does NOT exist.", "Error");
				return;
			}
			try
			{
				// Any exception from the write is caught and shown as its message in an error box,
				// so a failed write never escapes the click handler.
				SelneRia.RCPlusSubject.MainForm.WriteAudio(path);
			}
			catch (Exception ex)
			{
				XtraMessageBox.Show(this, "Failed to write audio.\r\n\r\n" + ex.Message, "Error");
			}
		}

		private void ValueChanged(object sender, EventArgs e)
		{
			this.UpdateModified();
		}

		protected override bool GetModified()
		{
			// A change the base class reports wins before the configuration is even looked at.
			if (base.GetModified())
				return true;

			var config = audioConfig as SelneRia.Devices.EssVersion2.AudioConfig;
			// With no EssVersion2 configuration there is nothing to compare, so only the base
			// state counts.
			if (config == null)
				return false;

			// The editor value is cast to ushort before comparing, so a value of 100.7 becomes 100
			// and matches a stored 100.
			if ((ushort)editBrakeThresholdValue1.Value != config.BrakeOutForwardThreshold)
				return true;
			if ((ushort)editBrakeThresholdValue2.Value != config.BrakeOutBackwardThreshold)
				return true;

			if (editThrottleUpResponse.Value != config.ThrottleResponseAcceleration)
				return true;
			if (editThrottleDownResponse.Value != config.ThrottleResponseDeceleration)
				return true;

			return false;
		}

		public override void Import()
		{
			try
			{
				var config = audioConfig as SelneRia.Devices.EssVersion2.AudioConfig;
				// Without a configuration the editors fall back to their defaults; the finally
				// block still runs base.Import.
				if (config == null)
				{
					editBrakeThresholdValue1.SetDefault();
					editBrakeThresholdValue2.SetDefault();

					editThrottleUpResponse.SetDefault();
					editThrottleDownResponse.SetDefault();
					return;
				}

				editBrakeThresholdValue1.Value = config.BrakeOutForwardThreshold;
				editBrakeThresholdValue2.Value = config.BrakeOutBackwardThreshold;

				editThrottleUpResponse.Value = config.ThrottleResponseAcceleration;
				editThrottleDownResponse.Value = config.ThrottleResponseDeceleration;
			}
			finally
			{
				base.Import();
			}

		}
		public override void Export()
		{
			try
			{
				var config = audioConfig as SelneRia.Devices.EssVersion2.AudioConfig;
				// Without a configuration nothing is written, but base.Export still runs in the
				// finally block.
				if (config == null)
					return;

				// Each editor value is truncated to ushort as it is stored.
				config.BrakeOutForwardThreshold = (ushort)editBrakeThresholdValue1.Value;
				config.BrakeOutBackwardThreshold = (ushort)editBrakeThresholdValue2.Value;

				config.ThrottleResponseAcceleration = (ushort)editThrottleUpResponse.Value;
				config.ThrottleResponseDeceleration = (ushort)editThrottleDownResponse.Value;
			}
			finally
			{
				base.Export();
			}
		}

	}

}
