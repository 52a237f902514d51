/*
 * Draws an image stretched to fill the control, or a built-in placeholder when no image is set,
 * and masks it to a circle. OnPaint paints the image, covers everything outside an inset ellipse
 * with BackColor, then outlines that ellipse with a gray ring CircleLineWidth pixels thick. Both
 * the Image setter and the image-drawing step take the same lock, so an image swap cannot happen
 * mid-draw. Changing either property calls Invalidate, which repaints the control.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using SelneRia.Themes;


namespace SelneRia.UI.Panels
{
	public class CircleImageView : Control
	{
		private Image image;
		/// <summary>
		/// Placeholder that OnPaint draws whenever Image is null.
		/// </summary>
		private readonly Bitmap imageEmpty = SelneRia.Themes.AudioPlayer.miniplayer_empty_256;

		/// <summary>
		/// Shared by the Image setter and OnPaint, so the image reference is not swapped while it
		/// is being drawn.
		/// </summary>
		private readonly object lockObj = new object();
		private int circleLineWidth = 2;


		public CircleImageView()
		{
			SetStyle(ControlStyles.UserPaint
			         | ControlStyles.ResizeRedraw
			         | ControlStyles.SupportsTransparentBackColor
			         | ControlStyles.AllPaintingInWmPaint
			         | ControlStyles.OptimizedDoubleBuffer
			         , true);

			OnForeColorChanged(EventArgs.Empty);
			OnResize(EventArgs.Empty);
		}


		protected override void OnPaint(PaintEventArgs e)
		{
			Graphics g = e.Graphics;
			g.SmoothingMode = SmoothingMode.HighQuality;
			g.CompositingQuality = CompositingQuality.HighQuality;
			g.InterpolationMode = InterpolationMode.HighQualityBilinear;

			// Clear
			g.Clear(this.BackColor);


			Color colorPen = Color.FromArgb(128, 128, 128);
			Color colorFill = this.BackColor;


			lock (lockObj)
			{
				// Image
				Image img = (image == null ? imageEmpty : image);
				// Scales the whole source image to the control's size, so a non-square source is
				// distorted rather than cropped.
				g.DrawImage(img, new Rectangle(0, 0, this.Width, this.Height), new Rectangle(0, 0, img.Width, img.Height), GraphicsUnit.Pixel);

			}

			// Border
			Rectangle rectOval = new Rectangle(circleLineWidth + 1, circleLineWidth + 1, this.Width - (circleLineWidth + 1) * 2, this.Height - (circleLineWidth + 1) * 2);
			// With Alternate fill, the ellipse inside the rectangle becomes a hole, so FillPath
			// paints only the corners outside the circle. For example, Width 100 and
			// CircleLineWidth 2 give an oval of (3, 3, 94, 94).
			GraphicsPath path = new GraphicsPath(FillMode.Alternate);
			path.AddRectangle(new Rectangle(0, 0, this.Width, this.Height));
			path.AddEllipse(rectOval);

			g.FillPath(new SolidBrush(colorFill), path);
			g.DrawPath(new Pen(colorFill), path);

			// Drawn last so the ring sits on top of the edge where the mask meets the image.
			g.DrawEllipse(new Pen(colorPen, (float) circleLineWidth), rectOval);




			base.OnPaint(e);
		}


		public Image Image
		{
			get { return image; }
			set
			{
				lock (lockObj)
				{
					// Setting the same reference again does not trigger a repaint.
					if (image == value)
						return;

					image = value;

					Invalidate();
				}
			}
		}

		[Browsable(true)]
		[DefaultValue(2)]
		public int CircleLineWidth
		{
			get { return circleLineWidth; }
			set
			{
				if (circleLineWidth == value)
					return;

				circleLineWidth = value;
				Invalidate();
			}
		}
	}
}
