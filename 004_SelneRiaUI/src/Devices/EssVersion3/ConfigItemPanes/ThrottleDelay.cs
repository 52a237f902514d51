/*
 * Edits the throttle response speed factor of an audio config with a range bar from 21 to 179,
 * labeled slow, normal or fast; a missing factor is treated as 100 when importing and comparing.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using SelneRia.Controls;

namespace SelneRia.UI.Devices.EssVersion3.ConfigItemPanes
{
    public partial class ThrottleDelay : Aircraft.ConfigItemPanes.PaneBase
    {
        public ThrottleDelay()
        {
            InitializeComponent();
            editThrottleDelay.SetParameters(21, 179, 100);
            // The normal band spans only 99 to 101, around the default of 100.
            editThrottleDelay.Ranges.AddRange(new EditRange[]
            {
                new EditRange(21, 99, SR.EngineResponse_Slow),
                new EditRange(99, 101, SR.EngineResponse_Normal),
                new EditRange(101, 179, SR.EngineResponse_Fast),
            });

            editThrottleDelay.ValueChanged += ValueChanged;
        }

        public override bool GetModified(SelneRia.Devices.EssVersion2.AudioConfig audioConfig)
        {
            float value = editThrottleDelay.Value;
            // A null factor counts as 100, so an unset config matches the bar's default of 100 and
            // is not reported as modified.
            int avalue = audioConfig.ThrottleResponseSpeedFactor ?? 100;

            if (value != avalue)
                return true;

            return false;
        }

        public override void Import(ISoundDevice device, SelneRia.Devices.EssVersion2.AudioConfig audioConfig)
        {
            if (audioConfig == null)
            {
                editThrottleDelay.SetDefault();
                return;
            }

            editThrottleDelay.Value = audioConfig.ThrottleResponseSpeedFactor ?? 100;
        }

        public override void Export(SelneRia.Devices.EssVersion2.AudioConfig audioConfig)
        {
            if (audioConfig != null)
            {
                // The cast drops any fraction, e.g. 120.6 is stored as 120.
                audioConfig.ThrottleResponseSpeedFactor = (byte)editThrottleDelay.Value;
            }
        }
    }
}
