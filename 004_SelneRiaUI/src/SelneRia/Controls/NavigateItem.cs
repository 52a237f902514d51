/*
 * A navigation entry control. When it is checked, it paints a fixed 130 by 30 rectangle and a
 * small triangle pointing right off its right edge, filled and outlined in ColorSelected. When it
 * is not checked, it paints nothing of its own. Changing Checked repaints the control at once,
 * while a new colour shows only at the next repaint.
 */
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
namespace SelneRia.Controls
{
    /// <summary>
    /// When checked, draws a filled bar with a small arrow on its right edge, in ColorSelected.
    /// </summary>
    public class NavigateItem : Control
    {
        private bool isChecked = false;
        private Color colorChecked = Color.FromArgb(241, 127, 33);
        public bool Checked
        {
            get
            {
                return isChecked;
            }
            set
            {
                if (isChecked == value)
                {
                    return;
                }
                isChecked = value;
                // Repaints only on a real change, because the early return skips equal values.
                Invalidate();
            }
        }
        public Color ColorSelected
        {
            get
            {
                return colorChecked;
            }
            set
            {
                colorChecked = value;
            }
        }
        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            g.CompositingQuality = CompositingQuality.HighQuality;
            g.TextRenderingHint = TextRenderingHint.ClearTypeGridFit;
            // Winding fill merges the rectangle and the overlapping triangle into one solid shape,
            // so the shared column at x 129 is not cancelled out.
            GraphicsPath path = new GraphicsPath(FillMode.Winding);
            // The size is fixed rather than taken from the control's bounds, so the arrow tip at x
            // 135 needs a width of at least 136 pixels to show.
            path.AddRectangle(new Rectangle(0, 0, 130, 30));
            path.AddPolygon(new Point[] { new Point(129, 8), new Point(129, 20), new Point(135, 14) });
            if (isChecked)
            {
                g.FillPath(new SolidBrush(colorChecked), path);
                g.DrawPath(new Pen(colorChecked), path);
            }

            base.OnPaint(e);
        }
    }
}
