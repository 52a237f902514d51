/*
 * Draws a navigation-bar item by hand: a background color chosen from the checked, pressed and
 * hovered states, a 24-pixel icon and a white caption. The mouse enter, leave, down and up
 * handlers set IsFocused and IsPressed. Those setters, like Checked, Image and text changes, call
 * Invalidate only when the value actually changes, so each state change leads to one repaint
 * through OnPaint. The Image setter and OnPaint take the same lockObj, so a new image is not
 * stored while the current one is being drawn.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;

using SelneRia.Themes;

namespace SelneRia.UI.Panels.NavigationBar
{
    public class NavItemPane : Control
    {
        /// <summary>
        /// Fallback icon, drawn whenever Image is null; it is read from the theme resources once
        /// per instance, when the field initializers run.
        /// </summary>
        private readonly Bitmap imageEmpty = SelneRia.Themes.AudioPlayer.miniplayer_empty_256;
        private Image image;
        /// <summary>
        /// Hover state as set through IsFocused; the mouse enter and leave handlers are its only
        /// callers here.
        /// </summary>
        private bool isFocus;
        private bool isPressed;
        bool isChecked;

        public NavItemPane()
        {
            // UserPaint with AllPaintingInWmPaint and OptimizedDoubleBuffer lets OnPaint draw
            // every pixel into a buffer without a separate background erase. ResizeRedraw repaints
            // the whole control on a size change, which matters because the caption rectangle
            // depends on Width and Height.
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.SupportsTransparentBackColor | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);

            OnForeColorChanged(EventArgs.Empty);
            OnResize(EventArgs.Empty);
            this.InitializeComponent();
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            base.OnMouseEnter(e);
            this.IsFocused = true;           
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            this.IsFocused = false;
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            // Pressing makes OnPaint draw the item shifted and shrunk; OnMouseUp clears the flag
            // and restores the normal drawing.
            this.IsPressed = true;
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            this.IsPressed = false;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            var graphics = e.Graphics;
            graphics.SmoothingMode = SmoothingMode.HighQuality;
            graphics.CompositingQuality = CompositingQuality.HighQuality;
            graphics.InterpolationMode = InterpolationMode.HighQualityBilinear;
            graphics.Clear(this.BackColor);
            var rectHover = DrawingResources.MenuHoverColor;
            var rectPressed = DrawingResources.MenuPressedColor;
            var rectChecked = DrawingResources.MenuCheckedColor;
            var rectCheckedHovered = DrawingResources.MenuCheckedHoveredColor;
            var rectCheckedPressed = DrawingResources.MenuCheckedPressedColor;
            // Checked outranks the transient states, and within each group pressed outranks hover.
            // A checked item under a pressed mouse uses MenuCheckedPressedColor, and a checked
            // item that is only hovered uses MenuCheckedHoveredColor.
            if (this.isChecked)
            {
                if (this.isPressed)
                {
                     graphics.Clear(rectCheckedPressed);
                }
                else if (this.isFocus)
                {
                    graphics.Clear(rectCheckedHovered);
                }
                else
                {
                    graphics.Clear(rectChecked);
                }
            }
            else if (this.isPressed)
            {
                graphics.Clear(rectPressed);
            }
            else if (this.isFocus)
            {
                graphics.Clear(rectHover);
            }
            else
            {
                graphics.Clear(this.BackColor);
            }

            // With the default prepend order, points are scaled first and then shifted. The icon
            // origin (12,10) lands at (13.52,11.6), and its 24-pixel side shrinks to 23.04, giving
            // a pressed-in look.
            float scale = 0.96f;
            if (this.isPressed)
            {
                graphics.TranslateTransform(2, 2);
                graphics.ScaleTransform(scale, scale);
            }
            
            Size imageSize = new Size(24, 24);
            Rectangle imageBounds = new Rectangle(12, 10, imageSize.Width, imageSize.Height);
            // The caption starts at x 56, right of the icon, and spans the full height so that
            // LineAlignment Center centers it vertically.
            Rectangle rectangleText = new Rectangle(56, 0, this.Width - 46, this.Height);
            lock (this.lockObj)
            {
                var img = this.image == null ? imageEmpty : this.image;
                graphics.DrawImage(img, imageBounds, new Rectangle(0, 0, img.Width, img.Height), GraphicsUnit.Pixel);
            }

            StringFormat format = new StringFormat(StringFormatFlags.NoClip);
            format.Alignment = StringAlignment.Near;
            format.LineAlignment = StringAlignment.Center;
            // The text is trimmed before drawing, so leading or trailing spaces do not shift the
            // caption.
            graphics.DrawString(this.Text.Trim(), this.Font, new SolidBrush(Color.White), rectangleText, format);

            // Resetting before base.OnPaint means Paint event handlers draw in untransformed
            // coordinates even while the item is pressed.
            graphics.ResetTransform();
            base.OnPaint(e);
        }

        private readonly object lockObj = new object();
        public Image Image 
        {
            get
            {
                return this.image;
            }
            set
            {
                lock (this.lockObj)
                {
                    // The same reference returns without invalidating, which avoids a needless
                    // repaint.
                    if (this.image == value)
                    {
                        return;
                    }
                    this.image = value;
                    this.Invalidate();
                }
            }
        }

        [Browsable(false)]
        public bool IsFocused
        {
            get
            {
                return this.isFocus;
            }
            set
            {
                if (this.isFocus != value)
                {
                    this.isFocus = value;
                    this.Invalidate();
                }
            }
        }

        [Browsable(false)]
        public bool IsPressed
        {
            get
            {
                return this.isPressed;
            }
            set
            {
                if (this.isPressed != value)
                {
                    this.isPressed = value;
                    this.Invalidate();
                }
            }
        }


        [Browsable(true)]
        [DefaultValue(false)]
        public bool Checked
        {
            get
            {
                return this.isChecked;
            }
            set
            {
                if (this.isChecked != value)
                {
                    this.isChecked = value;
                    this.Invalidate();
                }
            }
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            this.Invalidate();
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.Margin = new System.Windows.Forms.Padding(0);
            this.ResumeLayout(false);

        }
    }
}
