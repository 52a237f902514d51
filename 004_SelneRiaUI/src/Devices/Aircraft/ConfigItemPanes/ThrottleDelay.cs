/*
 * Pane that edits the throttle response speed factor through a range bar split into slow, normal
 * and fast bands. A factor missing from the config is treated as 100 by both Import and
 * GetModified.
 */
using SelneRia.Controls;
using SelneRia.Devices.EssVersion2;
using System.Collections.Generic;
using System.Windows.Forms;
using SelneRia.UI;

namespace SelneRia.UI.Devices.Aircraft.ConfigItemPanes
{
    public partial class ThrottleDelay : PaneBase
    {
        public ThrottleDelay()
            : base()
        {
            InitializeComponent();

            editThrottleDelay.SetParameters(21, 179, 100, 0);
            // For example 80 falls in the slow band, 100 in the narrow normal band and 150 in the
            // fast band.
            editThrottleDelay.Ranges.AddRange(new[]
            {
                new EditRange(21, 99, SR.EngineResponse_Slow),
                new EditRange(99, 101, SR.EngineResponse_Normal ),
                new EditRange(101, 179, SR.EngineResponse_Fast),
            });

            editThrottleDelay.ValueChanged += this.ValueChanged;
        }

        #region 导入导出

        public override bool GetModified(AudioConfig audioConfig)
        {
            float value = editThrottleDelay.Value;
            // A null factor compares as 100, so a config without one and a bar left at 100 count
            // as unmodified.
            int defaultValue = audioConfig.ThrottleResponseSpeedFactor.HasValue ? audioConfig.ThrottleResponseSpeedFactor.Value : 100;
            if (value != defaultValue)
                return true;
            return false;
        }

        public override void Import(SelneRia.ISoundDevice device, AudioConfig audioConfig)
        {
            if (audioConfig == null)
            {
                this.editThrottleDelay.SetDefault();
            }
            else
            {
                editThrottleDelay.Value = audioConfig.ThrottleResponseSpeedFactor.HasValue ? audioConfig.ThrottleResponseSpeedFactor.Value : 100;
            }
        }

        public override void Export(AudioConfig audioConfig)
        {
            if (audioConfig != null)
            {
                // Always stores a value, so a config imported without a factor comes back from
                // Export with 100; the byte cast drops any fraction.
                audioConfig.ThrottleResponseSpeedFactor = (byte)editThrottleDelay.Value;
            }
        }

        #endregion
    }
}
