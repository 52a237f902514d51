/*
 * Display-only pane that plots an AudioConfig's EngineTorqueList as a spline; GetModified always
 * returns false and Export writes nothing.
 */
using DevExpress.XtraCharts;
using SelneRia.Controls;
using SelneRia.Devices.EssVersion2;
using System.Windows.Forms;
using SelneRia.UI;

namespace SelneRia.UI.Devices.Aircraft.ConfigItemPanes
{
    public partial class PaneEngineTorque : PaneBase
    {
        public PaneEngineTorque()
            : base()
        {
            InitializeComponent();
        }

        public override bool GetModified(AudioConfig audioConfig)
        {
            return false;
        }

        #region 导入导出

        public override void Import(SelneRia.ISoundDevice device, AudioConfig audioConfig)
        {
            if (audioConfig != null)
            {
                // Points are replaced, not appended: index i becomes the X argument and the torque
                // the Y value, against the fixed 0 to 800 Y range. A null config keeps the
                // previous curve.
                SeriesPointCollection points = this.chartControl1.Series[0].Points;
                points.Clear();

                for (int i = 0; i < audioConfig.EngineTorqueList.Length; i++)
                {
                    points.Add(new SeriesPoint(i, new double[] { audioConfig.EngineTorqueList[i] }));
                }
            }
        }

        public override void Export(AudioConfig audioConfig)
        {
          
        }

        #endregion
    }
}
