/*
 * Pane that edits the gearbox part of an AudioConfig: an on/off switch and a bar for
 * ShiftFinishSpeedPercent that is shown only while the switch is on. Import loads both values and
 * makes them editable only when a device with valid firmware is given. GetModified compares the
 * controls with the config, and Export writes them back into Gearbox.
 */
using SelneRia.Controls;
using SelneRia.Devices.EssVersion2;
using System.Windows.Forms;
using SelneRia.UI;

namespace SelneRia.UI.Devices.Aircraft.ConfigItemPanes
{
    public partial class PaneEngineShifting : PaneBase
    {
        public PaneEngineShifting()
            : base()
        {
            InitializeComponent();

            // Hooked before IsOn is set to true, so the bar's visibility follows the initial
            // state.
            this.switchGearboxEnabled.EditValueChanged += (sender, e) =>
            {
                this.editBarAfterSpeedPercent.Visible = (sender as DevExpress.XtraEditors.ToggleSwitch).IsOn;
            };
            this.switchGearboxEnabled.IsOn = true;

            this.editBarAfterSpeedPercent.SetParameters(10, 90, 58, 0);

            // Hooking ValueChanged last keeps the setup assignments above from reporting a change.
            this.switchGearboxEnabled.EditValueChanged += this.ValueChanged;
            this.editBarAfterSpeedPercent.ValueChanged += this.ValueChanged;
        }

        /// <summary>
        /// audioConfig must be non-null here, since Gearbox is read without a check.
        /// </summary>
        public override bool GetModified(AudioConfig audioConfig)
        {
            if (switchGearboxEnabled.IsOn != audioConfig.Gearbox.Enabled)
                return true;
            if (editBarAfterSpeedPercent.Value != audioConfig.Gearbox.ShiftFinishSpeedPercent)
                return true;
            return false;
        }

        #region 导入导出

        public override void Import(SelneRia.ISoundDevice device, AudioConfig audioConfig)
        {
            if (audioConfig == null)
            {
                this.switchGearboxEnabled.Enabled = false;
                this.switchGearboxEnabled.IsOn = false;
                this.editBarAfterSpeedPercent.SetDefault();
            }
            else
            {
                // A null device counts like invalid firmware. Both branches load the same values
                // and differ only in whether the controls can be edited and whether the tip label
                // shows.
                if (device != null && device.Information.FirmwareIsValid)
                {
                    this.labelGearboxTip.Visible = false;

                    this.switchGearboxEnabled.Enabled = true;
                    this.editBarAfterSpeedPercent.Enabled = true;

                    this.switchGearboxEnabled.IsOn = audioConfig.Gearbox.Enabled;
                    this.editBarAfterSpeedPercent.Value = audioConfig.Gearbox.ShiftFinishSpeedPercent;
                }
                else
                {
                    this.labelGearboxTip.Visible = true;

                    this.switchGearboxEnabled.Enabled = false;
                    this.editBarAfterSpeedPercent.Enabled = false;

                    this.switchGearboxEnabled.IsOn = audioConfig.Gearbox.Enabled;
                    this.editBarAfterSpeedPercent.Value = audioConfig.Gearbox.ShiftFinishSpeedPercent;
                }
            }
        }

        public override void Export(AudioConfig audioConfig)
        {
            if (audioConfig != null)
            {
                // Fields are set on a local that is then assigned back to audioConfig.Gearbox;
                // that write-back is what carries the change if GearboxConfig is a value type.
                GearboxConfig gearbox = audioConfig.Gearbox;
                {
                    gearbox.Enabled = this.switchGearboxEnabled.IsOn;
                    // The byte cast drops any fraction, so 57.9 is stored as 57.
                    gearbox.ShiftFinishSpeedPercent = (byte)this.editBarAfterSpeedPercent.Value;
                }
                audioConfig.Gearbox = gearbox;
            }
        }

        #endregion
    }
}
