/*
 * Edits the brake sound settings of an EssVersion2 AudioConfig: a toggle switch, an effect-mode
 * combo, two trigger bars and a volume bar. Import copies the config into the controls, Export
 * writes them back, and GetModified compares them with the config. Every edit runs UpdateModified,
 * so the modified state is re-evaluated after each change. The switch also decides which of the
 * other controls are visible.
 */
using DevExpress.XtraEditors.Repository;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SelneRia.UI;
using SelneRia.UI.Controls;
using SelneRia.Themes;


namespace SelneRia.UI.Devices.EssVersion2
{
    public partial class PanelBrake : DetailPanel
    {
        public PanelBrake()
        {
            InitializeComponent();

            Key = "brake";
            this.Title = InstalledSounds.Brake;
            this.Description = "";
            this.panelCaption1.Caption = InstalledSounds.BrakeDescription;

          
            // The trigger panel is shown only in advanced mode with the switch on. The effect
            // combo and the volume bar follow the switch alone.
            switchBrakeEnabled.EditValueChanged += new EventHandler(
                    delegate (object sender, EventArgs e)
                    {
                        if (GlobalSettings.Default.AdvancedMode)
                        {
                            this.panelBrakeTriggerValue.Visible = ((DevExpress.XtraEditors.ToggleSwitch)sender).IsOn;
                        }
                        else
                        {
                            this.panelBrakeTriggerValue.Visible = false;
                        }
                        this.cmbBrakeEffect.Visible = ((DevExpress.XtraEditors.ToggleSwitch)sender).IsOn;
                        this.panelBrakeVolume.Visible = ((DevExpress.XtraEditors.ToggleSwitch)sender).IsOn;
                    });
            // Runs after the visibility handler is attached, so the initial visibility is set by
            // the same code path as later edits.
            switchBrakeEnabled.IsOn = true;

            cmbBrakeEffect.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            cmbBrakeEffect.Properties.Items.AddRange(
                new object[] {
                    new BrakeEffectModeData(SelneRia.BrakeMode.Both),
                    new BrakeEffectModeData(SelneRia.BrakeMode.ForwardOnly)
                });
            // Attached before the initial selection below, so that selection also triggers
            // UpdateModified.
            cmbBrakeEffect.SelectedIndexChanged += new System.EventHandler(ValueChanged);
            cmbBrakeEffect.SelectedItem = new BrakeEffectModeData(SelneRia.BrakeMode.ForwardOnly);

            editBrakeTriggerValue1.SetParameters(20, 90, 75, 0, 1);
            editBrakeTriggerValue2.SetParameters(20, 90, 90, 0, 1);
            editBrakeVolume.SetParameters(0, 200, 100, 0, 1);

            // These handlers are attached only after the defaults above are in place, so setting
            // up the switch and the bars does not trigger UpdateModified.
            switchBrakeEnabled.EditValueChanged += new System.EventHandler(ValueChanged);
            editBrakeTriggerValue1.ValueChanged += new System.EventHandler(ValueChanged);
            editBrakeTriggerValue2.ValueChanged += new System.EventHandler(ValueChanged);
            editBrakeVolume.ValueChanged += new System.EventHandler(ValueChanged);

        }

        void ValueChanged(object sender, EventArgs e)
        {
            UpdateModified();
        }

        /// <summary>
        /// The switch and the combo together stand for a single BrakeMode. With the switch off, the
        /// value is Disabled, whatever the combo holds.
        /// </summary>
        BrakeMode BrakeMode
        {
            get { return switchBrakeEnabled.IsOn ? ((BrakeEffectModeData)cmbBrakeEffect.SelectedItem).Data : SelneRia.BrakeMode.Disabled; }
            set
            {
                // Mode Disabled is shown as the switch off. The effect box is reset to ForwardOnly so
                // that turning the switch on again starts from ForwardOnly.
                if (value == SelneRia.BrakeMode.Disabled)
                {
                    switchBrakeEnabled.IsOn = false;
                    cmbBrakeEffect.SelectedItem = new BrakeEffectModeData(SelneRia.BrakeMode.ForwardOnly);

                }
                else
                {
                    switchBrakeEnabled.IsOn = true;
                    cmbBrakeEffect.SelectedItem = new BrakeEffectModeData(value);
                }
            }
        }



        protected override bool GetModified()
        {
            if (base.GetModified())
                return true;
            var ac = audioConfig as SelneRia.Devices.EssVersion2.AudioConfig;
            if (ac == null)
                return false;

            // Goes through the BrakeMode property, so a switched-off panel counts as Disabled even
            // if the combo shows another mode.
            if (BrakeMode != ac.BrakeMode)
                return true;

            if (editBrakeTriggerValue1.Value != ac.BrakeInCondition1Percent)
                return true;

            if (editBrakeTriggerValue2.Value != ac.BrakeInCondition2Percent)
                return true;

            // A missing BrakeVolume counts as 100. With the bar at 100 and no stored value, the
            // panel is not modified.
            if (editBrakeVolume.Value != (ac.BrakeVolume ?? 100))
                return true;

            return false;

        }


        public override void Import()
        {
            try
            {
                var ac = audioConfig as SelneRia.Devices.EssVersion2.AudioConfig;
                if (ac == null)
                {
                    // With no config, the switch is disabled and turned off, and the bars return
                    // to their defaults.
                    switchBrakeEnabled.Enabled = false;
                    switchBrakeEnabled.IsOn = false;
                    editBrakeTriggerValue1.SetDefault();
                    editBrakeTriggerValue2.SetDefault();
                    editBrakeVolume.SetDefault();
                    return;
                }
                switchBrakeEnabled.Enabled = true;
                // Setting BrakeMode flips the switch, and its handler updates control visibility
                // before the values are filled in.
                BrakeMode = ac.BrakeMode;
                editBrakeTriggerValue1.Value = ac.BrakeInCondition1Percent;
                editBrakeTriggerValue2.Value = ac.BrakeInCondition2Percent;
                editBrakeVolume.Value = ac.BrakeVolume ?? 100;
            }
            finally
            {
                // The finally block makes base.Import run on the early return too.
                base.Import();
            }
        }

        public override void Export()
        {
            try
            {
                var ac = audioConfig as SelneRia.Devices.EssVersion2.AudioConfig;
                if (ac == null)
                    return;

                ac.BrakeMode = BrakeMode;
                // The float-to-byte cast truncates, so a bar value of 75.6 is stored as 75.
                ac.BrakeInCondition1Percent = (byte)editBrakeTriggerValue1.Value;
                ac.BrakeInCondition2Percent = (byte)editBrakeTriggerValue2.Value;
                // Always stores a value, so a config whose BrakeVolume was null gets an explicit
                // number after Export.
                ac.BrakeVolume = (byte)editBrakeVolume.Value;

            }
            finally
            {
                base.Export();
            }
        }


    }
}
