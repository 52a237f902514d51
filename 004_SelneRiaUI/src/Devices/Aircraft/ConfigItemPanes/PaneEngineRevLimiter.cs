/*
 * Pane that edits the overload settings of an AudioConfig: an on/off switch plus a delay bar
 * showing OverloadDelay divided by 1000. Import fills the controls, GetModified compares them with
 * a config, and Export writes them back. The switch's Enabled state carries the OverloadSupported
 * flag through that round trip.
 */
using SelneRia.Controls;
using SelneRia.Devices.EssVersion2;
using System;
using System.Windows.Forms;
using SelneRia.UI;

namespace SelneRia.UI.Devices.Aircraft.ConfigItemPanes
{
    public partial class PaneEngineRevLimiter : PaneBase
    {
        public PaneEngineRevLimiter()
            : base()
        {
            InitializeComponent();

            // Attached before IsOn is set below, so the initial switch-on already shows the delay
            // panel.
            this.switchOverloadEnabled.EditValueChanged += (sender, e) =>
            {
                this.panelOverload.Visible = (sender as DevExpress.XtraEditors.ToggleSwitch).IsOn;
            };
            this.switchOverloadEnabled.IsOn = true;
            this.editOverloadDelay.SetParameters(0, 10, 5, 0);

            // Change notifications are hooked up only after the initial values are set, so
            // construction raises no ValueChanged.
            this.switchOverloadEnabled.EditValueChanged += this.ValueChanged;
            this.editOverloadDelay.ValueChanged += this.ValueChanged;
        }

        public override bool GetModified(AudioConfig audioConfig)
        {
            if (switchOverloadEnabled.IsOn != audioConfig.OverloadEnabled)
                return true;
            // Same rounding as Import: a stored 2500 gives 2.5, which Math.Round sends to the even
            // 2, so it matches a bar at 2.
            if (editOverloadDelay.Value != (int)Math.Round(audioConfig.OverloadDelay / 1000.0))
                return true;
            return false;
        }

        #region 导入导出

        public override void Import(SelneRia.ISoundDevice device, AudioConfig audioConfig)
        {
            if (audioConfig == null)
            {
                this.switchOverloadEnabled.IsOn = false;
                this.editOverloadDelay.SetDefault();
                return;
            }

            if (audioConfig.OverloadSupported)
            {
                this.labelOverloadSupported.Text = "";

                this.switchOverloadEnabled.Enabled = true;
                this.switchOverloadEnabled.IsOn = audioConfig.OverloadEnabled;
                this.editOverloadDelay.Value = (int)Math.Round(audioConfig.OverloadDelay / 1000.0);
            }
            else
            {
                // The switch is disabled and forced off, which hides the delay panel, yet the
                // delay value is still loaded.
                this.labelOverloadSupported.Text = SR.NotSupportedByCurrentSound;

                this.switchOverloadEnabled.Enabled = false;
                this.switchOverloadEnabled.IsOn = false;
                this.editOverloadDelay.Value = (int)Math.Round(audioConfig.OverloadDelay / 1000.0);
            }

        }

        public override void Export(AudioConfig audioConfig)
        {
            if (audioConfig != null)
            {
                audioConfig.OverloadSupported = this.switchOverloadEnabled.Enabled;
                audioConfig.OverloadEnabled = this.switchOverloadEnabled.IsOn;
                audioConfig.OverloadDelay = (ushort)(this.editOverloadDelay.Value * 1000);
            }
        }

        #endregion
    }
}
