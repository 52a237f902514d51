using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace SelneRia.UI.Panels.NavigationBar {
	public class NavSeparatorPane : Control {
		public NavSeparatorPane() {
			SetStyle(ControlStyles.UserPaint |
			ControlStyles.ResizeRedraw |
			ControlStyles.SupportsTransparentBackColor |
			ControlStyles.AllPaintingInWmPaint |
			ControlStyles.OptimizedDoubleBuffer, true);
			this.Size = new Size(320, 24);
		}

		protected override void OnPaint(PaintEventArgs e) {
			Graphics g = e.Graphics;
			g.Clear(this.BackColor);

			Color color = Color.FromArgb(103, 103, 103);
			int buttonWidth = 14;
			// The line is drawn only when the control is wider than 48 pixels; at the default
			// width of 320 it runs from x 13 to x 306.
			if (this.Width > 48)
				g.DrawLine(new Pen(color), new Point(buttonWidth - 1, 16), new Point(this.Width - buttonWidth, 16));

			base.OnPaint(e);
		}
	}
}
