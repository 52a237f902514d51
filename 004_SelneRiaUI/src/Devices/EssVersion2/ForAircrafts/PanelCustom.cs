/*
 * Edits the custom sound settings of an aircraft audio configuration and tracks whether they
 * differ from the stored values. Every editor's change event goes to ValueChanged, which calls
 * UpdateModified; that in turn relies on GetModified comparing each editor with the AudioConfig
 * held in audioConfig. Import copies that config into the editors, or resets them to defaults when
 * audioConfig is not an AudioConfig, and Export writes the editors back. The enable switch and the
 * mode combo together form CustomAudioMode, and two range editors are kept from overlapping by
 * pushing one against the other.
 */
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraTab;
using SelneRia.Controls;
using SelneRia.Devices;
using SelneRia.Devices.EssVersion2;
using SelneRia.Themes;
using SelneRia.UI.Controls;
using SelneRia.UI.Panels.InstalledResources;
using System;
using Brivono;
using System.Collections.Generic;
using System.ComponentModel;
using System.Dynamic;
using System.Linq;
using System.Windows.Forms;
using System.Threading;
using SelneRia.Communication;

namespace SelneRia.UI.Devices.EssVersion2.ForAircrafts
{
    public partial class PanelCustom : DetailPanel
    {
        public PanelCustom()
        {
            // Must run first, since every control used below is created there.
            InitializeComponent();

            this.Key = "custom";
            this.Title = InstalledSounds.CustomAircraft;
            this.Description = "";
            this.panelCaption1.Caption = InstalledSounds.CustomAircraftDescription;

            this.editCustomTrigger_Value.SetParameters(1.2f, 1.8f, 1.5f, 1, 100f);
            // The two ranges start as 1–1.33 and 1.66–2, so they do not overlap; the range
            // handlers below keep them apart after user edits.
            this.editCustomTrigger_Value1.SetParameters(1f, 2f, new RangeF(1f, 1.33f), 2, 100f);
            this.editCustomTrigger_Value2.SetParameters(1f, 2f, new RangeF(1.66f, 2f), 2, 100f);
            this.editCustomVolume.SetParameters(0f, 200f, 100f, 0, 1f);

            // Capped at 255 because Export stores the count as a byte.
            this.numCustomAudioPlayCount.Properties.MinValue = 0;
            this.numCustomAudioPlayCount.Properties.MaxValue = 255;
            this.numCustomAudioPlayCount.Value = 1;


            // This runs before any ValueChanged subscription, so the switch and combo values it
            // sets at startup do not trigger UpdateModified.
            this.InitTriggerPanel(this.switchCustomTrigger_Enabled, this.cmbCustomTrigger_Mode, this.panelCustomTriggerRanges);
            this.switchCustomTrigger_Enabled.EditValueChanged += ValueChanged;
            this.cmbCustomTrigger_Mode.SelectedIndexChanged += ValueChanged;
            this.editCustomTrigger_Value.ValueChanged += ValueChanged;
            this.editCustomTrigger_Value1.ValueChanged += ValueChanged;
            this.editCustomTrigger_Value2.ValueChanged += ValueChanged;
            this.editCustomVolume.ValueChanged += ValueChanged;
            this.switchCustomTrigger_Reversed.EditValueChanged += ValueChanged;
            this.chkCustomAudioLoopEnabled.CheckedChanged += ValueChanged;
            this.switchAudioWholeSegment.EditValueChanged += ValueChanged;
            this.numCustomAudioPlayCount.ValueChanged += ValueChanged;

            // While looping is on, the play count has no use, so its editor is disabled.
            this.chkCustomAudioLoopEnabled.CheckedChanged += (object sender, EventArgs e) =>
            {
                this.numCustomAudioPlayCount.Enabled = !chkCustomAudioLoopEnabled.Checked;
            };
            // These are added after ValueChanged, so UpdateModified runs before the range
            // correction.
            this.editCustomTrigger_Value1.ValueChanged += editCustomTrigger_Value1_ValueChanged;
            this.editCustomTrigger_Value2.ValueChanged += editCustomTrigger_Value2_ValueChanged;
        }


        /// <summary>
        /// Pushes range 2 up when range 1's maximum passes range 2's minimum, so range 2 starts
        /// exactly at that maximum. Example: range 1 = 1–1.8 and range 2 = 1.66–2 gives range 2 =
        /// 1.8–2; range 1 = 1–2 and range 2 = 1.66–1.9 gives range 2 = 2–2.
        /// </summary>
        private void editCustomTrigger_Value1_ValueChanged(object sender, EventArgs e)
        {
            var v1 = editCustomTrigger_Value1.Value;
            var v2 = editCustomTrigger_Value2.Value;

            if (v1.Maximum > v2.Minimum)
            {
                editCustomTrigger_Value2.Value = new RangeF(v1.Maximum, (float)Math.Max(v1.Maximum, v2.Maximum));
            }
        }

        /// <summary>
        /// Mirror of the handler above: range 1 is cut to end at range 2's minimum. Example: range
        /// 2 = 1.2–2 and range 1 = 1–1.33 gives range 1 = 1–1.2; range 2 = 1.0–2 and range 1 =
        /// 1.1–1.33 gives range 1 = 1.0–1.0.
        /// </summary>
        private void editCustomTrigger_Value2_ValueChanged(object sender, EventArgs e)
        {
            var v1 = editCustomTrigger_Value1.Value;
            var v2 = editCustomTrigger_Value2.Value;

            if (v1.Maximum > v2.Minimum)
            {
                editCustomTrigger_Value1.Value = new RangeF((float)Math.Min(v1.Minimum, v2.Minimum), v2.Minimum);
            }
        }


        /// <summary>
        /// Wires the enable switch and the mode combo. The range panel is shown only while the
        /// trigger is on. The mode combo is shown only in advanced mode, so ordinary users are
        /// restricted to AUX.
        /// </summary>
        void InitTriggerPanel(ToggleSwitch switchEnabled, ComboBoxEdit cmbMode, SelneRia.UI.Controls.PanelControl panelValue)
        {
            // Called on each switch change. It shows or hides the ranges, and shows the mode combo
            // only when the switch is on and advanced mode is set.
            switchEnabled.EditValueChanged += (object sender, EventArgs e) =>
            {
                panelValue.Visible = ((ToggleSwitch)sender).IsOn;
                if (GlobalSettings.Default.AdvancedMode)
                {
                    cmbMode.Visible = ((ToggleSwitch)sender).IsOn;
                }
                else
                {
                    cmbMode.Visible = false;
                }
                UpdateUI(switchEnabled, cmbMode, panelValue);
            };
            // The handler is attached before this line, so turning the switch on also applies the
            // initial visibility.
            switchEnabled.IsOn = true;
            // Only the listed items can be picked; no free text is accepted.
            cmbMode.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
            cmbMode.Properties.Items.AddRange(new object[]
            {
                new TriggerModeData(TriggerMode.AUX),
                new TriggerModeData(TriggerMode.Always)
            });
            cmbMode.SelectedIndexChanged += (object sender, EventArgs e) =>
            {
                UpdateUI(switchEnabled, cmbMode, panelValue);
            };
            // Selects AUX by passing a new TriggerModeData, the same way the CustomAudioMode
            // setter selects a mode.
            cmbMode.SelectedItem = new TriggerModeData(TriggerMode.AUX);
        }


        /// <summary>
        /// Shared by all editors, so any edit recomputes the modified state.
        /// </summary>
        private void ValueChanged(object sender, EventArgs e)
        {
            UpdateModified();
        }

        /// <summary>
        /// If the read fails, the error stays on the wait form for two seconds before the using
        /// block closes it.
        /// </summary>
        private void btnThrottlePosition_Click(object sender, EventArgs e)
        {
            using (var wait = new WaitForm(this.ParentForm, "Read RC channel data", "Reading RC channel data..."))
            {
                try
                {
                    this.device.GetThrottlePosition(1);
                }
                catch (Exception ex)
                {
                    wait.SetCaption("Failed");
                    wait.SetDescription(ex.Message);
                    Thread.Sleep(2000);
                }
            }
        }

        // Custom
        public TriggerMode CustomAudioMode
        {
            // Reports Disabled whenever the switch is off, whatever the combo shows.
            get { return this.switchCustomTrigger_Enabled.IsOn ? ((TriggerModeData)this.cmbCustomTrigger_Mode.SelectedItem).Data : TriggerMode.Disabled; }
            set
            {
                // Disabled only turns the switch off and leaves the combo's selection as it was,
                // so turning the switch back on restores the previous mode.
                if (value == TriggerMode.Disabled)
                {
                    this.switchCustomTrigger_Enabled.IsOn = false;
                }
                else
                {
                    this.switchCustomTrigger_Enabled.IsOn = true;
                    this.cmbCustomTrigger_Mode.SelectedItem = new TriggerModeData(value);
                }
            }
        }

        protected override bool GetModified()
        {
            // Base-level changes count first, and any one of them is enough.
            if (base.GetModified()) return true;

            var _audioConfig = this.audioConfig as AudioConfig;
            // Without an AudioConfig there is nothing to compare against, so the panel counts as
            // unmodified.
            if (_audioConfig == null) return false;

            if (this.CustomAudioMode != _audioConfig.CustomAudioTriggerMode) return true;
            if (this.editCustomTrigger_Value.Value != _audioConfig.CustomAudioTriggerThreshold) return true;
            if (this.editCustomTrigger_Value1.Value != _audioConfig.CustomAudioTriggerRange1) return true;
            if (this.editCustomTrigger_Value2.Value != _audioConfig.CustomAudioTriggerRange2) return true;
            if (this.switchCustomTrigger_Reversed.IsOn != _audioConfig.CustomAudioTriggerReversed) return true;

            // A null stored volume compares as 100, the same value Import shows for it.
            if (this.editCustomVolume.Value != (_audioConfig.CustomVolume ?? 100)) return true;

            if (this.chkCustomAudioLoopEnabled.Checked != _audioConfig.CustomAudioLoopEnabled) return true;
            if (this.switchAudioWholeSegment.IsOn != _audioConfig.CustomAudioPlayFinish) return true;
            // Compares the spin editor's value with the stored byte count.
            if (this.numCustomAudioPlayCount.Value != _audioConfig.CustomAudioPlayCount) return true;

            return false;
        }

        public override void Import()
        {
            AudioConfig _audioConfig = this.audioConfig as AudioConfig;

            // With no AudioConfig, the editors are reset to their defaults: trigger off, play
            // whole segment on, no loop, one play.
            if (_audioConfig == null)
            {
                this.CustomAudioMode = TriggerMode.Disabled;
                this.editCustomTrigger_Value.SetDefault();
                this.editCustomTrigger_Value1.SetDefault();
                this.editCustomTrigger_Value2.SetDefault();
                this.switchCustomTrigger_Reversed.IsOn = false;
                this.editCustomVolume.SetDefault();
                this.chkCustomAudioLoopEnabled.Checked = false;
                this.switchAudioWholeSegment.IsOn = true;
                this.numCustomAudioPlayCount.Value = 1;
            }
            else
            {
                // Uses the property setter, so the switch and the combo are set together.
                CustomAudioMode = _audioConfig.CustomAudioTriggerMode;
                this.editCustomTrigger_Value.Value = _audioConfig.CustomAudioTriggerThreshold;
                this.editCustomTrigger_Value1.Value = _audioConfig.CustomAudioTriggerRange1;
                this.editCustomTrigger_Value2.Value = _audioConfig.CustomAudioTriggerRange2;
                this.switchCustomTrigger_Reversed.IsOn = _audioConfig.CustomAudioTriggerReversed;
                this.editCustomVolume.Value = _audioConfig.CustomVolume ?? 100;
                this.chkCustomAudioLoopEnabled.Checked = _audioConfig.CustomAudioLoopEnabled;
                this.switchAudioWholeSegment.IsOn = _audioConfig.CustomAudioPlayFinish;
                this.numCustomAudioPlayCount.Value = _audioConfig.CustomAudioPlayCount;
            }

            // Runs after the editors are filled, and before the advanced-mode override below.
            base.Import();

            // Outside advanced mode the mode combo is hidden, so a stored Always trigger is shown
            // as AUX. Exporting afterwards saves AUX.
            if (!GlobalSettings.Default.AdvancedMode)
            {
                if (_audioConfig != null && _audioConfig.CustomAudioTriggerMode == TriggerMode.Always)
                {
                    // Assigning AUX here changes the editors after they were loaded, so
                    // GetModified now reports a change against the stored Always.
                    this.CustomAudioMode = TriggerMode.AUX;
                }
            }
        }

        public override void Export()
        {
            try
            {
                // Inside try, so the finally still runs base.Export when the early return below is
                // taken.
                AudioConfig _audioConfig = this.audioConfig as AudioConfig;
                if (_audioConfig == null) return;

                _audioConfig.CustomAudioTriggerMode = this.CustomAudioMode;
                _audioConfig.CustomAudioTriggerThreshold = this.editCustomTrigger_Value.Value;
                _audioConfig.CustomAudioTriggerRange1 = this.editCustomTrigger_Value1.Value;
                _audioConfig.CustomAudioTriggerRange2 = this.editCustomTrigger_Value2.Value;
                _audioConfig.CustomAudioTriggerReversed = this.switchCustomTrigger_Reversed.IsOn;
                // Volume ranges 0–200 and the play count 0–255, so both fit in a byte. The casts
                // drop any fraction.
                _audioConfig.CustomVolume = (byte)this.editCustomVolume.Value;
                _audioConfig.CustomAudioLoopEnabled = this.chkCustomAudioLoopEnabled.Checked;
                _audioConfig.CustomAudioPlayFinish = this.switchAudioWholeSegment.IsOn;
                _audioConfig.CustomAudioPlayCount = (byte)numCustomAudioPlayCount.Value;
            }
            finally
            {
                base.Export();
            }
        }
    }
}
