/*
 * Shows the engine torque curve of an audio config as a read-only chart; it never reports changes
 * and Export writes nothing.
 */
using System.Windows.Forms;
using DevExpress.XtraCharts;
using SelneRia.Devices.EssVersion2;

namespace SelneRia.UI.Devices.EssVersion3.ConfigItemPanes
{
    public partial class PaneEngineTorque : Aircraft.ConfigItemPanes.PaneBase
    {
        public PaneEngineTorque()
        {
            InitializeComponent();
        }

        public override bool GetModified(SelneRia.Devices.EssVersion2.AudioConfig audioConfig)
        {
            return false;
        }

        public override void Import(ISoundDevice device, SelneRia.Devices.EssVersion2.AudioConfig audioConfig)
        {
            if (audioConfig != null)
            {
                // Points are cleared first so a repeated Import replaces the old curve; each array
                // index is the X value, e.g. entry 3 plots at (3, EngineTorqueList[3]).
                SeriesPointCollection list = chartControl1.Series[0].Points;
                list.Clear();

                for (int i = 0; i < audioConfig.EngineTorqueList.Length; ++i)
                {
                    list.Add(new SeriesPoint(i, audioConfig.EngineTorqueList[i]));
                }
            }
        }

        public override void Export(SelneRia.Devices.EssVersion2.AudioConfig audioConfig)
        {
        }
    }
}
