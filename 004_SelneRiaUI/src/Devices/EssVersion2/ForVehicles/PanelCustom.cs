/*
 * Edits the custom-sound settings of an AudioConfig in a DetailPanel. Import copies config values
 * into the controls, or uses fixed defaults when audioConfig is not an AudioConfig. Export writes
 * the controls back, and GetModified compares them with the config field by field. The enable
 * switch and the mode combo together form one TriggerMode through CustomAudioMode. The constructor
 * sets ranges, sets up the trigger panel, and only then attaches every change event to
 * UpdateModified.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SelneRia.Devices.EssVersion2;
using SelneRia;

namespace SelneRia.UI.Devices.EssVersion2.ForVehicles
{
    public partial class PanelCustom : DetailPanel
    {
        /// <summary>
        /// Packs the switch and combo into one value. When the switch is off the result is
        /// Disabled, whatever the combo holds. Setting Disabled only turns the switch off and
        /// leaves the previous combo selection in place.
        /// </summary>
        public SelneRia.TriggerMode CustomAudioMode
        {
            get { return switchCustomTrigger_Enabled.IsOn ? ((TriggerModeData)cmbCustomTrigger_Mode.SelectedItem).Data : TriggerMode.Disabled; }
            set
            {
                if (value == TriggerMode.Disabled)
                {
                    switchCustomTrigger_Enabled.IsOn = false;
                    return;
                }

                switchCustomTrigger_Enabled.IsOn = true;
                // Selects a fresh TriggerModeData wrapping the value rather than an item taken
                // from the combo's list.
                cmbCustomTrigger_Mode.SelectedItem = new TriggerModeData(value);
            }
        }

        public PanelCustom()
            : base()
        {
            InitializeComponent();

            Key = "custom";

            Title = SelneRia.Themes.InstalledSounds.CustomVehicle;
            Description = "";
            panelCaption1.Caption = SelneRia.Themes.InstalledSounds.CustomVehicleDescription;

            this.editCustomTrigger_Value.SetParameters(1.2f, 1.8f, 1.5f, 1, 100);
            this.editCustomVolume.SetParameters(0f, 200, 100, 0, 1);

            // The 0..255 range matches the byte cast in Export. The starting count of 1 matches
            // Import's default.
            this.numCustomAudioPlayCount.Properties.MinValue = 0;
            this.numCustomAudioPlayCount.Properties.MaxValue = 255;
            this.numCustomAudioPlayCount.Value = 1;

            // This runs before the ValueChanged handlers are attached, so its initial switch and
            // AUX selection do not mark the page as modified.
            this.InitTriggerPanel(this.switchCustomTrigger_Enabled, this.cmbCustomTrigger_Mode, this.panelCustomTriggerRanges);

            // Both the switch and the combo already have InitTriggerPanel handlers. These extra
            // handlers only report the change through UpdateModified.
            this.switchCustomTrigger_Enabled.EditValueChanged += ValueChanged;
            this.cmbCustomTrigger_Mode.SelectedIndexChanged += ValueChanged;
            this.editCustomTrigger_Value.ValueChanged += ValueChanged;
            this.editCustomVolume.ValueChanged += ValueChanged;
            this.switchCustomTrigger_Reversed.EditValueChanged += ValueChanged;

            this.chkCustomAudioLoopEnabled.CheckedChanged += ValueChanged;
            this.switchAudioWholeSegment.EditValueChanged += ValueChanged;
            this.numCustomAudioPlayCount.ValueChanged += ValueChanged;

            // A looping sound makes the play count irrelevant, so the count editor is disabled
            // whenever looping is checked. This handler runs only when the check state changes,
            // including changes made by Import.
            this.chkCustomAudioLoopEnabled.CheckedChanged +=
                delegate (object sender, EventArgs e)
                {
                    this.numCustomAudioPlayCount.Enabled = !this.chkCustomAudioLoopEnabled.Checked;
                };
        }

        /// <summary>
        /// Wires a switch/combo/panel trio: the switch shows or hides the value panel. The combo
        /// shows only in advanced mode and only while the switch is on. Every switch or selection
        /// change ends in UpdateUI.
        /// </summary>
        void InitTriggerPanel(DevExpress.XtraEditors.ToggleSwitch switchEnabled, DevExpress.XtraEditors.ComboBoxEdit cmbMode, SelneRia.UI.Controls.PanelControl panelValue)
        {
            switchEnabled.EditValueChanged +=
                delegate (object sender, EventArgs e)
                {
                    panelValue.Visible = (sender as DevExpress.XtraEditors.ToggleSwitch).IsOn;

                    // Outside advanced mode the combo stays hidden, so Always cannot be picked by
                    // hand.
                    if (SelneRia.GlobalSettings.Default.AdvancedMode)
                    {
                        cmbMode.Visible = (sender as DevExpress.XtraEditors.ToggleSwitch).IsOn;
                    }
                    else
                    {
                        cmbMode.Visible = false;
                    }

                    UpdateUI(switchEnabled, cmbMode, panelValue);
                };
            // Set after the handler is attached, so any change it makes goes through that handler
            // and sets the initial visibility.
            switchEnabled.IsOn = true;

            cmbMode.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // The combo offers only AUX and Always. Disabled is expressed by the switch, not by a
            // combo item.
            cmbMode.Properties.Items.AddRange(new object[] { new TriggerModeData(TriggerMode.AUX), new TriggerModeData(TriggerMode.Always) });
            cmbMode.SelectedIndexChanged +=
                delegate (object sender, EventArgs e)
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
        /// Shows a wait form while calling device.GetThrottlePosition(1). On an exception the form
        /// shows "Failed" and the message, then the thread sleeps 2 seconds before the using block
        /// disposes the form.
        /// </summary>
        private void btnThrottlePosition_Click(object sender, EventArgs e)
        {
            using (WaitForm form = new WaitForm(this.ParentForm, "Read RC channel data", "Reading RC channel data..."))
            {
                try
                {
                    device.GetThrottlePosition(1);
                }
                catch (Exception ex)
                {
                    form.SetCaption("Failed");
                    form.SetDescription(ex.Message);
                    System.Threading.Thread.Sleep(2000);
                }
            }
        }

        /// <summary>
        /// Returns true at the first field that differs, after checking the base state. With no
        /// AudioConfig, only the base result counts.
        /// </summary>
        protected override bool GetModified()
        {
            if (base.GetModified())
            {
                return true;
            }

            var config = audioConfig as AudioConfig;
            if (config == null)
            {
                return false;
            }

            if (this.CustomAudioMode != config.CustomAudioTriggerMode)
            {
                return true;
            }
            if (this.editCustomTrigger_Value.Value != config.CustomAudioTriggerThreshold)
            {
                return true;
            }
            if (this.switchCustomTrigger_Reversed.IsOn != config.CustomAudioTriggerReversed)
            {
                return true;
            }

            // A null CustomVolume counts as 100, the same fallback Import uses. A config without a
            // volume and a bar at 100 is therefore not modified.
            if (this.editCustomVolume.Value != (config.CustomVolume.HasValue ? config.CustomVolume.Value : 100))
            {
                return true;
            }
            if (this.chkCustomAudioLoopEnabled.Checked != config.CustomAudioLoopEnabled)
            {
                return true;
            }
            if (this.switchAudioWholeSegment.IsOn != config.CustomAudioPlayFinish)
            {
                return true;
            }
            if (this.numCustomAudioPlayCount.Value != config.CustomAudioPlayCount)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Fills the controls before calling base.Import. Setting them fires the ValueChanged
        /// handlers attached in the constructor.
        /// </summary>
        public override void Import()
        {
            var config = audioConfig as AudioConfig;
            if (config == null)
            {
                // Defaults for a missing config: trigger disabled, threshold and volume reset
                // through SetDefault, not reversed, no looping, whole segment on, play count 1.
                this.CustomAudioMode = TriggerMode.Disabled;
                this.editCustomTrigger_Value.SetDefault();
                this.switchCustomTrigger_Reversed.IsOn = false;

                this.editCustomVolume.SetDefault();
                this.chkCustomAudioLoopEnabled.Checked = false;
                this.switchAudioWholeSegment.IsOn = true;
                this.numCustomAudioPlayCount.Value = 1;
            }
            else
            {
                this.CustomAudioMode = config.CustomAudioTriggerMode;
                this.editCustomTrigger_Value.Value = config.CustomAudioTriggerThreshold;
                this.switchCustomTrigger_Reversed.IsOn = config.CustomAudioTriggerReversed;

                this.editCustomVolume.Value = config.CustomVolume.HasValue ? config.CustomVolume.Value : 100;
                this.chkCustomAudioLoopEnabled.Checked = config.CustomAudioLoopEnabled;
                this.switchAudioWholeSegment.IsOn = config.CustomAudioPlayFinish;
                this.numCustomAudioPlayCount.Value = config.CustomAudioPlayCount;
            }

            base.Import();

            // This runs after base.Import. The config still holds Always until Export, so
            // GetModified reports a change and saving writes AUX.
            if (!GlobalSettings.Default.AdvancedMode)
            {
                if (config != null && config.CustomAudioTriggerMode == TriggerMode.Always)
                {
                    this.CustomAudioMode = TriggerMode.AUX;
                }
            }
        }

        /// <summary>
        /// The try/finally makes base.Export run even on the early return for a missing config, or
        /// when a write throws.
        /// </summary>
        public override void Export()
        {
            try
            {
                var config = audioConfig as AudioConfig;
                if (config == null)
                {
                    return;
                }

                config.CustomAudioTriggerMode = this.CustomAudioMode;
                config.CustomAudioTriggerThreshold = this.editCustomTrigger_Value.Value;
                config.CustomAudioTriggerReversed = this.switchCustomTrigger_Reversed.IsOn;

                // The float value is truncated by the byte cast. For example, 100.7 is stored as
                // 100.
                config.CustomVolume = (byte)this.editCustomVolume.Value;
                config.CustomAudioLoopEnabled = this.chkCustomAudioLoopEnabled.Checked;
                config.CustomAudioPlayFinish = this.switchAudioWholeSegment.IsOn;
                config.CustomAudioPlayCount = (byte)this.numCustomAudioPlayCount.Value;
            }
            finally
            {
                base.Export();
            }
        }
    }
}
