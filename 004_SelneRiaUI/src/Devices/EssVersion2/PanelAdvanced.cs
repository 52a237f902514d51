/*
 * Edits the brake output thresholds and throttle response values held in the base panel's
 * audioConfig, and separately lets the user choose an audio resource file and write it through
 * MainForm.WriteAudio. Import fills four EditBars from the config, or resets them to their
 * defaults when audioConfig is not an AudioConfig. Each edit then goes through ValueChanged to
 * UpdateModified, and GetModified compares those same four bars against the config. Export copies
 * the bars back as ushort values. Import and Export run their base versions in a finally block, so
 * the base step happens even after an early return or an exception.
 */
using DevExpress.XtraEditors;
using SelneRia.Controls;
using SelneRia.Devices.EssVersion2;
using System;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;

namespace SelneRia.UI.Devices.EssVersion2
{
    /// <summary>
    /// 設定 - 進階
    /// </summary>
    public partial class PanelAdvanced : DetailPanel
    {
        #region === Constructor ===

        public PanelAdvanced()
        {
            InitializeComponent();

            // Property boiler plate
            Key = "lab";
            Title = SR.Advanced;
            Description = SR.Advanced_Description;

            {// EditBar Control Parameters
                this.editThrottleMax.SetParameters(0, 20, 0);
                this.editThrottleZero.SetParameters(0, 20, 0);
                this.editThrottleMaxReversed.SetParameters(0, 20, 0);
                this.editThrottleUpResponse.SetParameters(1, 1000, 50);
                this.editThrottleDownResponse.SetParameters(1, 1000, 80);
                this.editBrakeThresholdValue1.SetParameters(0, 3000, 100);
                this.editBrakeThresholdValue2.SetParameters(0, 3000, 100);
            }

            // Hide unused panel.
            this.panelControl2.Visible = false;

            // Event handlers.
            {
                // All seven bars report edits, including the three inside the hidden panel, but
                // GetModified, Import and Export read only the two brake bars and the two throttle
                // response bars.
                this.editThrottleMax.ValueChanged += ValueChanged;
                this.editThrottleZero.ValueChanged += ValueChanged;
                this.editThrottleMaxReversed.ValueChanged += ValueChanged;
                this.editThrottleUpResponse.ValueChanged += ValueChanged;
                this.editThrottleDownResponse.ValueChanged += ValueChanged;
                this.editBrakeThresholdValue1.ValueChanged += ValueChanged;
                this.editBrakeThresholdValue2.ValueChanged += ValueChanged;
                this.txtSpecialAudio.TextChanged += txtSpecialAudio_TextChanged;
                // Runs the handler once by hand so the write button starts in the state that
                // matches the initial text; the handler reads neither argument, so passing nulls
                // is harmless.
                this.txtSpecialAudio_TextChanged(null, null);
                this.btnBrowseSpecialAudio.Click += btnBrowseSpecialAudio_Click;
                this.btnWriteSpecialAudio.Click += btnWriteSpecialAudio_Click;
            }
        }
        /// <summary>
        /// Because of Trim, text made only of spaces counts as empty and keeps the write button
        /// disabled.
        /// </summary>
        private void txtSpecialAudio_TextChanged(object sender, EventArgs e)
        {
            // 入力があればアナウンスファイル書き込みボタンをEnableにする。
            btnWriteSpecialAudio.Enabled = !string.IsNullOrEmpty(this.txtSpecialAudio.Text.Trim());
        }

        private void btnBrowseSpecialAudio_Click(object sender, EventArgs e)
        {
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.Title = "Open audio resource file...";
            dlg.Filter = "Audio Resource File (*.rcx)|*.rcx|All Files (*.*)|*.*";

            // The dialog is owned by the top-level window; on OK the new text raises TextChanged,
            // which enables the write button.
            if (dlg.ShowDialog(this.TopLevelControl) == DialogResult.OK)
            {
                this.txtSpecialAudio.Text = dlg.FileName;
            }
        }

        private void btnWriteSpecialAudio_Click(object sender, EventArgs e)
        {
            // This checks the raw text, so text made of spaces passes here. It then trims to an
            // empty path on the next line, and File.Exists returns false for that, so the user
            // sees the does-not-exist message instead.
            if (string.IsNullOrEmpty(this.txtSpecialAudio.Text))
            {
                XtraMessageBox.Show(this, "Audio file path cannot be empty.", "Error");
                return;
            }

            var path = this.txtSpecialAudio.Text.Trim();
            if (!File.Exists(path))
            {
                XtraMessageBox.Show(this, "Audio file does NOT exist.", "Error");
                return;
            }

            // Any exception from the write is caught and shown with its message, so a failed write
            // leaves the panel open and usable.
            try
            {

                // Write
                SelneRia.RCPlusSubject.MainForm.WriteAudio(path);

            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(this, "Failed to write audio.\r\n\r\n" + ex.Message, "Error");
            }
        }

        private void ValueChanged(object sender, EventArgs e)
        {
            UpdateModified();
        }

        protected override bool GetModified()
        {
            // A change the base class reports wins before the config is consulted; with no
            // AudioConfig the panel reports no change of its own.
            if (base.GetModified()) return true;

            var config = this.audioConfig as AudioConfig;

            if (config == null) return false;

            // The brake bars are cast to ushort before comparing, which truncates: a Value of
            // 100.7 against a stored 100 counts as unchanged.
            if ((ushort)this.editBrakeThresholdValue1.Value != config.BrakeOutForwardThreshold)
            {
                return true;
            }

            if ((ushort)this.editBrakeThresholdValue2.Value != config.BrakeOutBackwardThreshold)
            {
                return true;
            }

            // The throttle response bars are compared as float without a cast, so 50.5 against a
            // stored 50 counts as changed.
            if (this.editThrottleUpResponse.Value != config.ThrottleResponseAcceleration)
            {
                return true;
            }

            if (this.editThrottleDownResponse.Value != config.ThrottleResponseDeceleration)
            {
                return true;
            }

            return false;
        }

        public override void Import()
        {
            try
            {

                var config = this.audioConfig as AudioConfig;
                // Without an AudioConfig the four bars return to their EditBar defaults, and the
                // finally block still calls base.Import.
                if (config == null)
                {
                    this.editBrakeThresholdValue1.SetDefault();
                    this.editBrakeThresholdValue2.SetDefault();
                    this.editThrottleUpResponse.SetDefault();
                    this.editThrottleDownResponse.SetDefault();

                    return;
                }

                this.editBrakeThresholdValue1.Value = config.BrakeOutForwardThreshold;
                this.editBrakeThresholdValue2.Value = config.BrakeOutBackwardThreshold;
                this.editThrottleUpResponse.Value = config.ThrottleResponseAcceleration;
                this.editThrottleDownResponse.Value = config.ThrottleResponseDeceleration;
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
                var config = this.audioConfig as AudioConfig;
                // With no AudioConfig nothing is written, but base.Export still runs from the
                // finally block.
                if (config == null) return;

                // Each cast truncates toward zero, so 100.9 is stored as 100; this is the same
                // cast GetModified applies to the brake bars.
                config.BrakeOutForwardThreshold = (ushort)this.editBrakeThresholdValue1.Value;
                config.BrakeOutBackwardThreshold = (ushort)this.editBrakeThresholdValue2.Value;
                config.ThrottleResponseAcceleration = (ushort)this.editThrottleUpResponse.Value;
                config.ThrottleResponseDeceleration = (ushort)this.editThrottleDownResponse.Value;
            }
            finally
            {
                base.Export();
            }
        }
        #endregion
        #region === Dispose ===

        protected override void Dispose(bool disposing)
        {
            // Releases the designer container only on an explicit Dispose, not from a finalizer,
            // then lets the base panel dispose the rest.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region === Components ===

        private IContainer components;

        #endregion        


    }
}
