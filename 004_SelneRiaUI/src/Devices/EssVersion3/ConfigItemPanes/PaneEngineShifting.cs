/*
 * Edits the gearbox part of an audio config: an on/off switch, and a shift-finish speed percentage
 * bar that is shown only while the switch is on. Import fills the controls from the config,
 * locking them and showing a tip unless a device with valid firmware is given. Export writes them
 * back, and GetModified compares them with the config to detect unsaved edits.
 */
using System.Windows.Forms;

namespace SelneRia.UI.Devices.EssVersion3.ConfigItemPanes
{
    public partial class PaneEngineShifting : Aircraft.ConfigItemPanes.PaneBase
    {
        public PaneEngineShifting()
        {
            InitializeComponent();

            // Hooked up before the switch is first set, so the bar's visibility follows every
            // later change of the switch, including those made by Import.
            switchGearboxEnabled.EditValueChanged += (sender, e) =>
            {
                editBarAfterSpeedPercent.Visible = (sender as DevExpress.XtraEditors.ToggleSwitch).IsOn;
            };

            switchGearboxEnabled.IsOn = true;
            editBarAfterSpeedPercent.SetParameters(10, 90, 58);

            // Change handlers are attached only after the defaults above are set, so that setup
            // does not reach the base class's ValueChanged.
            switchGearboxEnabled.EditValueChanged += ValueChanged;
            editBarAfterSpeedPercent.ValueChanged += ValueChanged;
        }

        public override bool GetModified(SelneRia.Devices.EssVersion2.AudioConfig audioConfig)
        {
            if (switchGearboxEnabled.IsOn != audioConfig.Gearbox.Enabled)
            {
                return true;
            }

            if (editBarAfterSpeedPercent.Value != audioConfig.Gearbox.ShiftFinishSpeedPercent)
            {
                return true;
            }

            return false;
        }

        public override void Import(ISoundDevice device, SelneRia.Devices.EssVersion2.AudioConfig audioConfig)
        {
            if (audioConfig == null)
            {
                switchGearboxEnabled.Enabled = false;
                switchGearboxEnabled.IsOn = false;
                editBarAfterSpeedPercent.SetDefault();
                return;
            }

            if (device != null && device.Information.FirmwareIsValid)
            {
                labelGearboxTip.Visible = false;
                switchGearboxEnabled.Enabled = true;
                editBarAfterSpeedPercent.Enabled = true;
                switchGearboxEnabled.IsOn = audioConfig.Gearbox.Enabled;
                editBarAfterSpeedPercent.Value = audioConfig.Gearbox.ShiftFinishSpeedPercent;
            }
            else
            {
                labelGearboxTip.Visible = true;
                switchGearboxEnabled.Enabled = false;
                editBarAfterSpeedPercent.Enabled = false;
                switchGearboxEnabled.IsOn = audioConfig.Gearbox.Enabled;
                editBarAfterSpeedPercent.Value = audioConfig.Gearbox.ShiftFinishSpeedPercent;
            }
        }

        public override void Export(SelneRia.Devices.EssVersion2.AudioConfig audioConfig)
        {
            if (audioConfig != null)
            {
                // Gearbox is copied to a local, changed, then assigned back, which works whether
                // it is a struct or a class.
                GearboxConfig gearboxConfig = audioConfig.Gearbox;
                gearboxConfig.Enabled = switchGearboxEnabled.IsOn;
                // The cast drops any fraction, e.g. 58.7 is stored as 58.
                gearboxConfig.ShiftFinishSpeedPercent = (byte)editBarAfterSpeedPercent.Value;
                audioConfig.Gearbox = gearboxConfig;
            }
        }
    }
}
