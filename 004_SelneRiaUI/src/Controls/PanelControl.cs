/*
 * Shows and hides a DevExpress panel by animating its height five pixels every 20 ms while fading
 * the alpha of its background. The Visible, Size, Width and Height members hide the base ones:
 * they keep the requested state in fields, while base.Height holds the height actually drawn. The
 * timer tick works out the next height on a pool thread, and UpdateToolBar applies it on the UI
 * thread. Animation runs only after OnLoaded has run while the static DesignMode is false; before
 * that, the setters apply values directly.
 */
using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using System.Timers;
using System.ComponentModel;

namespace SelneRia.UI.Controls
{
    public class PanelControl : DevExpress.XtraEditors.PanelControl
    {
        /// <summary>
        /// Repeats until stopped by the Elapsed handler at the end of a run, by the Visible or Size
        /// setters, or by Dispose.
        /// </summary>
        private readonly System.Timers.Timer timer;

        /// <summary>
        /// Set only in OnLoaded, and only when DesignMode is false; while it is unset, the Visible
        /// and Size setters skip the animation.
        /// </summary>
        private volatile bool isLoaded = false;
        private volatile bool showing = false;

        /// <summary>
        /// Next height to draw; written on the timer thread and by the Visible setter, and read on
        /// the UI thread, hence volatile.
        /// </summary>
        private volatile int panelHeight = 0;

        /// <summary>
        /// Gray used as the fade colour when FlashMode is on.
        /// </summary>
        private readonly Color color = Color.FromArgb(70, 70, 70);
        private Color backColor = Color.Transparent;

        private bool visible = true;
        private Size size = new Size(100, 100);

        /// <summary>
        /// Static, so one assignment affects every instance; it must be false before a panel's
        /// OnLoaded runs for that panel to animate.
        /// </summary>
        public static volatile bool DesignMode = true;

        public PanelControl()
        {
            timer = new System.Timers.Timer(20);
            timer.AutoReset = true;
            timer.Elapsed += new ElapsedEventHandler(timer_Elapsed);

            this.FlashMode = true;
        }

        [DefaultValue(true)]
        public bool FlashMode { get; set; }

        protected override void OnLoaded()
        {
            base.OnLoaded();

            // Recorded here because each animation frame overwrites BackColor.
            backColor = this.BackColor;

            if (!DesignMode)
            {
                isLoaded = true;
            }
        }

        /// <summary>
        /// Ticks stop here, and a tick already running returns at the IsDisposed checks.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            timer.Stop();
            base.Dispose(disposing);
        }

        /// <summary>
        /// The stop tests read base.Height, the height last applied on the UI thread, so a step may
        /// pass the target. With a target of 102, once 100 is drawn the next tick makes 105, and a
        /// later tick sets exactly 102.
        /// </summary>
        private void timer_Elapsed(object sender, ElapsedEventArgs e)
        {
            if (this.Disposing || this.IsDisposed)
            {
                return;
            }

            try
            {
                if (showing)
                {
                    if (base.Height >= this.Height)
                    {
                        panelHeight = this.Height;
                        timer.Stop();
                    }
                    else panelHeight += 5;
                }
                else
                {
                    if (base.Height <= 1)
                    {
                        panelHeight = 0;
                        timer.Stop();
                    }
                    else panelHeight -= 5;
                }
            }
            catch (Exception ex)
            {
            }
            finally
            {
                // Runs even when the step throws, so the drawn height still follows panelHeight.
                try
                {
                    this.UpdateToolBar(this, EventArgs.Empty);
                }
                catch (Exception ex)
                {
                }
            }
        }

        private void UpdateToolBar(object sender, EventArgs e)
        {
            // Checked before BeginInvoke, which needs a live handle, and again below when the
            // posted call runs, since the control may be disposed in between.
            if (this.Disposing || this.IsDisposed)
            {
                return;
            }

            // Elapsed fires on a thread-pool thread, so the control is updated on the UI thread
            // instead. Posted, not waited for: under Mono a call to a window that is gone never
            // returns, and each such tick would hold a pool thread and the program's exit.
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new EventHandler(UpdateToolBar), new object[] { sender, e });
                return;
            }

            if (this.Disposing || this.IsDisposed)
            {
                return;
            }

            try
            {
                base.Height = panelHeight;
                // Height zero hides the base control, which is how a hide animation ends.
                base.Visible = panelHeight > 0;

                double range = 1;

                // range is the share of the animation done: showing to a target of 100 with 40
                // drawn gives 0.4, and hiding from 100 with 40 left gives 0.6.
                if (showing)  range = ((double)base.Height) / Height;
                else range = ((double)(this.Height - base.Height)) / Height;

                if (range > 1)
                    range = 1;
                else if (range < 0) range = 0;

                // At range 0.4, FlashMode gives the gray alpha 153, fading out as the animation
                // goes on; otherwise the saved colour gets alpha 102, fading in.
                if (FlashMode)
                {
                    this.BackColor = Color.FromArgb((int)((1 - range) * 255), color);
                }
                else
                {
                    this.BackColor = Color.FromArgb((int)(range * 255), backColor);
                }
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Returns the requested state, not base.Visible, which stays true for the whole hide
        /// animation.
        /// </summary>
        public new bool Visible
        {
            get
            {
                return visible;
            }
            set
            {
                if (visible == value) return;
                visible = value;

                try
                {
                    if (!isLoaded)
                    {
                        timer.Stop();
                        base.Visible = visible;
                        return;
                    }

                    // Drops any run in progress; the new run restarts from zero or the full target
                    // height, not from the current height.
                    timer.Stop();

                    if (visible)
                    {
                        panelHeight = 0;
                        showing = true;
                        base.Height = panelHeight;
                        base.Visible = true;
                        timer.Start();
                    }
                    else
                    {
                        panelHeight = this.Height;
                        showing = false;
                        base.Height = panelHeight;
                        // Kept visible while hiding so the shrink can be seen.
                        base.Visible = true;
                        timer.Start();
                    }
                }
                catch (Exception ex)
                {
                }
                finally
                {
                    // Also runs after the early return taken before load.
                    base.OnVisibleChanged(EventArgs.Empty);
                }
            }
        }

        public new Size Size
        {
            get
            {
                return size;
            }
            set
            {
                if (size == value) return;
                size = value;

                try
                {
                    // After load the width is applied at once, and the target height is stored
                    // for the next show or hide animation.
                    if (!isLoaded)
                    {
                        timer.Stop();
                        base.Size = size;
                    }
                    else
                    {
                        base.Width = size.Width;
                    }
                }
                catch (Exception ex)
                {
                }
                finally
                {
                    base.OnSizeChanged(EventArgs.Empty);
                }
            }

        }

        public new int Width
        {
            get
            {
                return size.Width;
            }
            set
            {
                // Routes through Size so the load rules apply; after load, a new height is not
                // drawn until the next Visible change.
                this.Size = new Size(value, size.Height);
            }
        }

        public new int Height
        {
            get
            {
                return size.Height;
            }
            set
            {
                this.Size = new Size(size.Width, value);
            }
        }

    }
}
