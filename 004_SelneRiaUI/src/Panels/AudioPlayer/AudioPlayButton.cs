/*
 * Draws a round play/stop button that doubles as a small audio visualizer. A logo, or an empty
 * image, fills the control, and while IsPlaying is set a scrolling column graph of the peaks
 * passed to AddMax is drawn over it. Everything outside an inset circle is then painted over with
 * the nearest non-transparent ancestor background. A gray ring and an orange arc sweeping Speed
 * times 360 degrees follow, then a play or stop icon chosen by IsPlaying and mouse hover. The
 * setters and AddMax store values and call Invalidate, so all drawing happens in OnPaint.
 */
#pragma warning disable 1591

using System;
using DevExpress.XtraEditors;
using System.Windows.Forms;
using System.Drawing;
using System.Collections.Generic;
using System.Drawing.Drawing2D;

namespace SelneRia.UI.Panels.AudioPlayer
{
    public class AudioPlayButton : Control
    {
        private Pen foregroundPen;

        /// <summary>
        /// The ring size, equal to the control width after each resize; insertPos is the cursor
        /// AddMax advances modulo maxSamples, and OnPaint reads the graph relative to it.
        /// </summary>
        private int maxSamples;
        private int insertPos;

        /// <summary>
        /// Set from mouse enter and leave, not keyboard focus; it picks the highlighted icon
        /// variants.
        /// </summary>
        private bool isFocus;

        private bool isPressed;
        private bool isPlaying;

        /// <summary>
        /// Fraction drawn as the progress arc: 0.25 sweeps 90 degrees clockwise from the top.
        /// </summary>
        private float speed;

        private Bitmap logo;

        private readonly Bitmap imageCircle = SelneRia.Themes.AudioPlayer.miniplayer_circle_256;
        private readonly Bitmap imagePlay = SelneRia.Themes.AudioPlayer.miniplayer_play_256;
        private readonly Bitmap imagePlayDisable = SelneRia.Themes.AudioPlayer.miniplayer_play_disable_256;
        private readonly Bitmap imageStop = SelneRia.Themes.AudioPlayer.miniplayer_stop_256;
        private readonly Bitmap imageStopDisable = SelneRia.Themes.AudioPlayer.miniplayer_stop_disable_256;
        private readonly Bitmap imageEmpty = SelneRia.Themes.AudioPlayer.miniplayer_empty_256;

        /// <summary>
        /// Sample peaks for the waveform; the list grows past its preset capacity when the control
        /// is wider than 1000 pixels.
        /// </summary>
        private List<float> samples = new List<float>(1000);

        /// <summary>
        /// Serializes replacing logo in the Logo setter with drawing it in OnPaint.
        /// </summary>
        private readonly object lockObj = new object();

        #region Constructors
        public AudioPlayButton()
        {
            // UserPaint with double buffering lets OnPaint draw every pixel without flicker, and
            // ResizeRedraw repaints the whole control on a size change.
            SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.SupportsTransparentBackColor | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
            // Runs both overrides once so foregroundPen and maxSamples are set before the first
            // paint or AddMax.
            OnForeColorChanged(EventArgs.Empty);
            OnResize(EventArgs.Empty);
        }
        
        #endregion

        #region Properties
        public bool IsFocused
        {
            get { return isFocus; }
            // Each state setter ignores unchanged values, so repeated mouse events cause no extra
            // repaints.
            set
            {
                if (isFocus == value)
                    return;

                isFocus = value;
                Invalidate();
            }
        }

        public bool IsPressed
        {
            get { return isPressed; }
            set
            {
                if (isPressed == value)
                    return;

                isPressed = value;
                Invalidate();
            }
        }

        public bool IsPlaying
        {
            get { return isPlaying; }
            set
            {
                if (isPlaying == value)
                    return;

                isPlaying = value;
                Invalidate();
            }
        }
        #endregion

        #region Event Handlers
        protected override void OnMouseEnter(EventArgs e)
        {
            base.OnMouseEnter(e);
            IsFocused = true;
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            IsFocused = false;
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            IsPressed = true;
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            IsPressed = false;
        }
        
        /// <summary>
        /// Walks up the parent chain past transparent back colors and falls back to white when none
        /// is found; OnPaint clears with this so the control blends into its container.
        /// </summary>
        private Color GetBackColor(Control owner)
        {
            if (owner == null)
                return Color.White;

            Color result = owner.BackColor;

            if (result == Color.Transparent)
                return GetBackColor(owner.Parent);

            return result;
        } 
        #endregion

        #region Paint Methods
        protected override void OnPaint(PaintEventArgs e)
        {
            var graphics = e.Graphics;
            graphics.SmoothingMode = SmoothingMode.HighQuality;
            graphics.CompositingQuality = CompositingQuality.HighQuality;
            graphics.InterpolationMode = InterpolationMode.HighQualityBilinear;
            var back = GetBackColor(this);
            graphics.Clear(back);

            var lineBackground = Color.FromArgb(128, 128, 128);
            var activeColor = Color.FromArgb(247, 129, 25);

            lock (lockObj)
            {
                // The logo, or the empty image when none is set, is stretched over the whole
                // client area.
                var image = logo == null ? imageEmpty : logo;
                graphics.DrawImage(image, new Rectangle(0, 0, Width, Height),
                    new Rectangle(0, 0, image.Width, image.Height), GraphicsUnit.Pixel);
            }

            if (isPlaying)
                for (int i = 0; i < Width; i++)
                {
                    // Column i reads index i - Width + insertPos: with Width 100 and insertPos 30,
                    // column 99 reads slot 29 and column 0 reads -70, wrapped to slot 30, so slot
                    // insertPos - 1 sits at the right edge.
                    var sample = Height * GetSample(i - Width + insertPos);
                    // Centres the column: a sample of 0.5 at Height 64 gives a 32-pixel line from
                    // y 16 to y 48.
                    var y = ((Height - sample) / 2);
                    graphics.DrawLine(new Pen(Color.FromArgb(180, activeColor)), i, y, i, y + sample);
                }

            int margin = 4;
            // Inset by margin + 1 so the 4-pixel ring stays inside the control.
            var radius = new Rectangle(margin+1, margin+1, Width - (margin+1) * 2, Height - (margin+1) * 2);
            // With Alternate fill, only the area inside the rectangle but outside the ellipse is
            // filled, so the background hides the logo and waveform corners outside the circle.
            var path = new GraphicsPath(FillMode.Alternate);
            path.AddRectangle(new Rectangle(0, 0, Width, Height));
            path.AddEllipse(radius);
            graphics.FillPath(new SolidBrush(back), path);
            graphics.DrawPath(new Pen(back), path);
            
            graphics.DrawEllipse(new Pen(lineBackground, margin), radius);
            // GDI+ measures angles clockwise from the x axis, so 270 starts the arc at the top.
            graphics.DrawArc(new Pen(activeColor, margin), radius, 270, 360 * speed);

            // Pressing shifts only the icon by 3 pixels; ResetTransform undoes it before
            // base.OnPaint raises Paint.
            if (isPressed)
                graphics.TranslateTransform(3,3);

            Bitmap current = null;

            if (isPlaying)
                current = isFocus ? imageStop : imageStopDisable;
            else
                current = isFocus ? imagePlay : imagePlayDisable;

            // The icon is drawn at its own pixel size from the top-left corner, not scaled to the
            // control.
            graphics.DrawImageUnscaledAndClipped(current, new Rectangle(0, 0,current.Width, current.Height));
            graphics.ResetTransform();
            base.OnPaint(e);
        } 
        #endregion


        public float Speed
        {
            get { return speed; }
            set
            {
                if (speed == value)
                    return;

                speed = value;
                Invalidate();
            }
        }

        public Bitmap Logo
        {
            get { return logo; }
            set
            {
                lock (lockObj)
                {
                    if (logo == value)
                        return;
                    logo = value;
                    Invalidate(); 
                }
            }
        }

        protected override void OnResize(EventArgs e)
        {
            // Changing the width changes the ring size but keeps existing samples and insertPos;
            // AddMax and GetSample guard indexes outside the new size.
            maxSamples = Width;
            base.OnResize(e);
        }

        protected override void OnForeColorChanged(EventArgs e)
        {
            foregroundPen = new Pen(ForeColor);
            base.OnForeColorChanged(e);
        }

        /// <summary>
        /// Appends while the list holds no more than maxSamples items, then overwrites the slot at
        /// insertPos; a zero width stores nothing and avoids a modulo by zero.
        /// </summary>
        public void AddMax(float maxSample)
        {
            if (maxSamples == 0)
                return;

            if (samples.Count <= maxSamples)
            {
                samples.Add(maxSample);
            }
            else if (insertPos < maxSamples)
                samples[insertPos] = maxSample;

            insertPos++;
            insertPos %= maxSamples;
            Invalidate();
        }

        private float GetSample(int index)
        {
            // One wrap is enough, since OnPaint's indexes are never below -Width.
            if (index < 0)
                index += maxSamples;
            // Slots not yet filled read as 0, giving a zero-height column.
            if (index >= 0 & index < samples.Count)
                return samples[index];
            return 0;
        }

        
    }
}
