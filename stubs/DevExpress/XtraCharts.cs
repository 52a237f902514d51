// Stand-in for the DevExpress WinForms library (not served by any registry): the chart of
// DevExpress.XtraCharts that SelneRia.UI uses, written from its callers. It draws its series'
// points plainly as a curve inside the Y range that the diagram's axis gives.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

using DevExpress.Utils;

namespace DevExpress.XtraCharts
{
    public enum ScaleType { Numerical }

    public class SeriesPoint
    {
        public SeriesPoint(object argument, params double[] values)
        {
            Argument = argument;
            Values = values;
        }

        internal object Argument { get; private set; }
        internal double[] Values { get; private set; }
    }

    public class SeriesPointCollection : List<SeriesPoint>
    {
        private readonly Series owner;

        internal SeriesPointCollection(Series owner) { this.owner = owner; }

        public new void Add(SeriesPoint point)
        {
            base.Add(point);
            owner.OnChanged();
        }

        public new void Clear()
        {
            base.Clear();
            owner.OnChanged();
        }
    }

    public class SplineSeriesView : ISupportInitialize
    {
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class Series : Component, ISupportInitialize
    {
        public Series()
        {
            Points = new SeriesPointCollection(this);
        }

        internal ChartControl Chart;

        public SeriesPointCollection Points { get; private set; }
        public ScaleType ArgumentScaleType { get; set; }
        public bool ShowInLegend { get; set; }
        public SplineSeriesView View { get; set; }

        internal void OnChanged()
        {
            if (Chart != null)
                Chart.Invalidate();
        }

        public void BeginInit() { }
        public void EndInit() { }
    }

    public class SeriesTemplate
    {
        public SplineSeriesView View { get; set; }
    }

    public class AxisRange
    {
        public bool Auto { get; set; }
        public bool AutoSideMargins { get; set; }
        public double SideMarginsValue { get; set; }
        public string MinValueSerializable { get; set; }
        public string MaxValueSerializable { get; set; }

        internal double Parse(string value, double fallback)
        {
            double d;
            return !Auto && double.TryParse(value, NumberStyles.Float, CultureInfo.InvariantCulture, out d) ? d : fallback;
        }
    }

    public class Axis
    {
        public Axis()
        {
            WholeRange = new AxisRange { Auto = true };
            VisualRange = new AxisRange { Auto = true };
        }

        public bool Visible { get; set; }
        public string VisibleInPanesSerializable { get; set; }
        public AxisRange WholeRange { get; private set; }
        public AxisRange VisualRange { get; private set; }
    }

    public class XYDiagram : ISupportInitialize
    {
        public XYDiagram()
        {
            AxisX = new Axis();
            AxisY = new Axis();
        }

        public Axis AxisX { get; private set; }
        public Axis AxisY { get; private set; }

        public void BeginInit() { }
        public void EndInit() { }
    }

    public class BorderOptions
    {
        public bool Visible { get; set; }
        public DefaultBoolean Visibility { get; set; }
    }

    public class Legend
    {
        public bool Visible { get; set; }
    }

    public class ChartControl : Control, ISupportInitialize
    {
        private readonly List<Series> series = new List<Series>();

        public ChartControl()
        {
            BorderOptions = new BorderOptions();
            Legend = new Legend();
            SeriesTemplate = new SeriesTemplate();
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
        }

        public string AppearanceNameSerializable { get; set; }
        public BorderOptions BorderOptions { get; private set; }
        public XYDiagram Diagram { get; set; }
        public Legend Legend { get; private set; }
        public int PaletteBaseColorNumber { get; set; }
        public string PaletteName { get; set; }
        public SeriesTemplate SeriesTemplate { get; private set; }
        public IList<Series> Series { get { return series; } }

        public Series[] SeriesSerializable
        {
            get { return series.ToArray(); }
            set
            {
                series.Clear();
                foreach (Series s in value)
                {
                    s.Chart = this;
                    series.Add(s);
                }
                Invalidate();
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            foreach (Series s in series)
            {
                if (s.Points.Count < 2)
                    continue;
                double minX = double.MaxValue, maxX = double.MinValue, minY = double.MaxValue, maxY = double.MinValue;
                foreach (SeriesPoint p in s.Points)
                {
                    double x = Convert.ToDouble(p.Argument, CultureInfo.InvariantCulture);
                    minX = Math.Min(minX, x); maxX = Math.Max(maxX, x);
                    minY = Math.Min(minY, p.Values[0]); maxY = Math.Max(maxY, p.Values[0]);
                }
                if (Diagram != null)
                {
                    // Only the Y axis's WholeRange is read here; X always spans the points, and
                    // VisualRange and AxisX's ranges are not used, while DevExpress applies both
                    // ranges on each axis.
                    minY = Diagram.AxisY.WholeRange.Parse(Diagram.AxisY.WholeRange.MinValueSerializable, minY);
                    maxY = Diagram.AxisY.WholeRange.Parse(Diagram.AxisY.WholeRange.MaxValueSerializable, maxY);
                }
                double w = Math.Max(maxX - minX, 1e-9), h = Math.Max(maxY - minY, 1e-9);
                PointF[] points = new PointF[s.Points.Count];
                for (int i = 0; i < points.Length; i++)
                {
                    SeriesPoint p = s.Points[i];
                    double x = Convert.ToDouble(p.Argument, CultureInfo.InvariantCulture);
                    points[i] = new PointF((float)((x - minX) / w * (Width - 1)), (float)((1 - (p.Values[0] - minY) / h) * (Height - 1)));
                }
                // Every series is drawn with one fixed pen, whatever PaletteName and
                // PaletteBaseColorNumber say; DevExpress colours each series from the chart's
                // palette.
                using (Pen pen = new Pen(Color.DeepSkyBlue, 2f))
                    e.Graphics.DrawCurve(pen, points);
            }
            // Legend.Visible and BorderOptions.Visible are not read: no legend is drawn, and a
            // border appears only when Visibility is True. DevExpress shows a legend whenever
            // Legend.Visible is true.
            if (BorderOptions.Visibility == DefaultBoolean.True)
                ControlPaint.DrawBorder(e.Graphics, ClientRectangle, ForeColor, ButtonBorderStyle.Solid);
        }

        public void BeginInit() { }
        public void EndInit() { }
    }
}
