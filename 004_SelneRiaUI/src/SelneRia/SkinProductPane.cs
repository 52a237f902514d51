/*
 * Draws a phone skin (a background bitmap with clickable key regions) and turns mouse input over
 * those regions into focus, selection and key-click events. SetSkin, also reached through Skin and
 * the private SkinFileName, stores the skin, takes ownership of it and resizes the control through
 * UpdateUI. Multiple scales both that size and all drawing. A mouse move hit-tests with
 * GetButtonAt to set FocusedButton, a press sets isDown, and a release sets SelectedButton. Each
 * change invalidates, so OnPaintBackground draws the bitmap and OnPaint overlays every button in
 * its state through DrawButton.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Windows.Forms;

using Brivono;

namespace SelneRia
{
    /// <summary>
    /// 产品屏行为类
    /// </summary>
    public class SkinProductPane : Control
    {
        /// <summary>
        /// 获取键盘区域点击事件
        /// </summary>
        public event EventHandler<KeyClickEventArgs> KeyClick;

        /// <summary>
        /// 获取选中按键改变事件
        /// </summary>
        public event EventHandler SelectedButtonChanged;

        /// <summary>
        /// 获取焦点按键改变事件
        /// </summary>
        public event EventHandler FocusedButtonChanged;

        private readonly Size OrigMobileSize;
        /// <summary>
        /// Tint for the overlay that DrawButton generates when a button has no ImageChecked; the
        /// setter repaints only on a real change.
        /// </summary>
        private Color focusedColor = Color.FromArgb(247, 138, 9);
        private ProductSkin skin;
        private ProductSkinButton focusedButton;
        private ProductSkinButton selectedButton;
        private string mobileModel = "";
        private string mobileDesc = "";
        private bool keyboardEnabled = true;
        /// <summary>
        /// True between MouseDown and MouseUp. While it is set, OnPaint shows the focused button as
        /// Pushed, and OnMouseClick fires KeyClick only when it is set.
        /// </summary>
        private bool isDown;
        /// <summary>
        /// Size reported by MobileDisplay when no skin is loaded.
        /// </summary>
        private Size screenSize = new Size(240, 320);
        private string skinFileName = "";
        /// <summary>
        /// Zoom factor applied to the control size, to hit-test rectangles and to both paint
        /// passes; Multiple keeps it within 0.01 to 100.
        /// </summary>
        private double multiple = 1d;

        public SkinProductPane()
        {
            // Owner-drawn, double-buffered painting. ResizeRedraw matters because UpdateUI changes
            // the size whenever the skin or Multiple changes.
            this.SetStyle(ControlStyles.UserPaint |
                    ControlStyles.ResizeRedraw |
                    ControlStyles.SupportsTransparentBackColor |
                    ControlStyles.AllPaintingInWmPaint |//防止画面闪烁 
                    ControlStyles.OptimizedDoubleBuffer,//运用双缓冲 
                true);
            OrigMobileSize = this.Size;
        }

        /// <summary>
        /// 获取或设置当前获取焦点颜色
        /// </summary>
        public Color FocusedColor
        {
            get { return focusedColor; }
            set
            {
                if (this.focusedColor == value)
                {
                    return;
                }

                this.focusedColor = value;
                this.Invalidate();
            }
        }

        /// <summary>
        /// 获取或设置产品型号
        /// </summary>
        public string MobileModel
        {
            get { return mobileModel; }
            set { mobileModel = value; }
        }

        /// <summary>
        /// 获取或设置产品描述格式
        /// </summary>
        public string MobileDesc
        {
            get { return mobileDesc; }
            set { mobileDesc = value; }
        }

        /// <summary>
        /// 获取或设置当前键区是否可用
        /// </summary>
        public bool KeyboardEnabled
        {
            get { return keyboardEnabled; }
            set
            {
                if (this.keyboardEnabled == value)
                {
                    return;
                }

                this.keyboardEnabled = value;
                this.Invalidate();
            }
        }

        /// <summary>
        /// 设置当前皮肤(已完成释放皮肤资源)
        /// </summary>
        /// <param name="skin"></param>
        public void SetSkin(ProductSkin skin)
        {
            // Passing the current skin again returns here, so it is not disposed while still in
            // use.
            if (this.skin == skin)
            {
                return;
            }

            // The pane owns whatever skin it holds: the previous one is disposed before the new
            // one is stored, so callers must not use a replaced skin afterwards.
            if (this.skin != null)
            {
                this.skin.Dispose();
                this.skin = null;
            }

            this.skin = skin;
            // Resizes to the new background and repaints; a null skin falls back to the default
            // size.
            UpdateUI();
        }

        [DefaultValue("")]
        private string SkinFileName
        {
            get { return skinFileName; }
            set
            {
                if (this.skinFileName == value)
                {
                    return;
                }

                this.skinFileName = value;
                ProductSkin skin;
                // A null or empty name clears the skin. A path ending in .zip, in any case, loads
                // a package and anything else is read as XML. Any load exception yields no skin
                // instead of propagating.
                if (string.IsNullOrEmpty(this.skinFileName))
                {
                    skin = null;
                }
                else
                {
                    try
                    {
                        if (System.IO.Path.GetExtension(this.skinFileName).ToLower() == ".zip")
                        {
                            skin = ProductSkin.FromZip(this.skinFileName);
                        }
                        else
                        {
                            skin = ProductSkin.FromXml(this.skinFileName);
                        }
                    }
                    catch (Exception)
                    {
                        skin = null;
                    }
                }

                SetSkin(skin);
            }
        }

        /// <summary>
        /// Gets or sets skin of mobile phone
        /// </summary>
        /// <value>The skin.</value>
        [Browsable(false)]
        public ProductSkin Skin
        {
            get { return skin; }
            set { this.SetSkin(value); }
        }

        /// <summary>
        /// Gets display rectangle of lcd.
        /// </summary>
        public Rectangle MobileDisplay
        {
            get
            {
                // Without a skin, the whole default screen is the display, starting at the origin.
                if (this.skin == null)
                {
                    return new Rectangle(0, 0, screenSize.Width, screenSize.Height);
                }
                else
                {
                    return this.skin.Display;
                }
            }
        }

        /// <summary>
        /// Sizes the control to the visible part of the background, which is the bitmap minus its
        /// offset, scaled by multiple. For example, a 480x800 bitmap with offset (20,40) at
        /// multiple 1.5 gives 690x1140. Without a bitmap it uses a fixed 320x240.
        /// </summary>
        void UpdateUI()
        {
            Bitmap bitmap = null;
            Point2 offset = Point2.Empty;
            if (this.skin == null)
            {
                bitmap = null;
                offset = Point2.Empty;
            }
            else
            {
                bitmap = this.skin.BackgroundImage;
                offset = this.skin.BackgroundOffset;
            }

            if (bitmap == null)
            {
                this.Width = 320;
                this.Height = 240;
            }
            else
            {
                // The int casts truncate, so fractional pixel results are dropped.
                this.Width = (int)((bitmap.Width - offset.X) * multiple);
                this.Height = (int)((bitmap.Height - offset.Y) * multiple);
            }

            this.Invalidate();
        }

        protected override void OnEnabledChanged(EventArgs e)
        {
            base.OnEnabledChanged(e);

            // A disabled pane keeps no highlighted key; both setters raise their change events if
            // something was set.
            if (!this.Enabled)
            {
                this.SelectedButton = null;
                this.FocusedButton = null;
            }
        }

        /// <summary>
        /// Gets or sets current mouse foucsed button.
        /// </summary>
        public ProductSkinButton FocusedButton
        {
            get { return focusedButton; }
            set
            {
                if (this.focusedButton == value)
                {
                    return;
                }

                this.focusedButton = value;
                this.Invalidate();
                // Raised after the repaint request and only when the focused button really
                // changed, including a change to null.
                if (FocusedButtonChanged != null)
                {
                   FocusedButtonChanged(this, EventArgs.Empty);
                }
            }
        }

        /// <summary>
        /// Gets or sets the name of current mouse focused button.
        /// </summary>
        public string FocusedButtonName
        {
            get
            {
                if (this.focusedButton != null)
                {
                    return this.focusedButton.Name;
                }
                else
                {
                    return "";
                }
            }
            set
            {
                // Without a skin the setter leaves focus untouched. With one, the first button
                // whose Name matches exactly is used, and a name that matches no button clears the
                // focus.
                if (skin == null)
                {
                    return;
                }

                ProductSkinButton button = null;
                foreach (ProductSkinButton btn in skin.Buttons)
                {
                    if (btn.Name == value)
                    {
                        button = btn;
                        break;
                    }
                }
                this.FocusedButton = button;
            }
        }

        /// <summary>
        /// Gets or sets current selected button.
        /// </summary>
        public ProductSkinButton SelectedButton
        {
            get { return selectedButton; }
            set
            {
                if (this.selectedButton == value)
                {
                    return;
                }

                this.selectedButton = value;
                this.Invalidate();
                if (SelectedButtonChanged != null)
                {
                    SelectedButtonChanged(this, EventArgs.Empty);
                }
            }
        }

        /// <summary>
        /// Button bounds are stored in unscaled skin coordinates, so each is scaled by multiple
        /// before testing the control-space point; for example, bounds (10,20,30,40) at multiple 2
        /// become (20,40,60,80). Buttons are checked in list order and the first containing the
        /// point wins. Returns null when there is no skin or no hit.
        /// </summary>
        private ProductSkinButton GetButtonAt(Point location)
        {
            if (this.skin == null)
            {
                return null;
            }

            ProductSkinButton result = null;
            foreach (ProductSkinButton button in skin.Buttons)
            {
                Rectangle rc = new Rectangle((int)(button.Bounds.X * multiple), (int)(button.Bounds.Y * multiple),
                    (int)(button.Bounds.Width * multiple), (int)(button.Bounds.Height * multiple));
                if (rc.Contains(location))
                {
                    result = button;
                    break;
                }
            }

            return result;
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);

            // Hovering both sets the cursor and moves focus, so focus follows the pointer and
            // becomes null off any key.
            ProductSkinButton button = GetButtonAt(e.Location);
            if (button == null)
            {
                Cursor = Cursors.Default;
            }
            else
            {
                Cursor = Cursors.Hand;
            }

            this.FocusedButton = button;
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);

            // Only the visual pushed state starts here; selection waits for the release.
            isDown = true;
            this.Invalidate();
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);

            // Selection goes to the key under the release point, which may differ from the pressed
            // one, and becomes null when released outside all keys.
            this.SelectedButton = GetButtonAt(e.Location);
            isDown = false;
            this.Invalidate();
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            // WinForms raises MouseClick before MouseUp, so isDown is still set here. The click
            // reports the focused button, which OnMouseMove keeps as the key under the pointer.
            if (isDown && this.focusedButton != null && this.KeyClick != null)
            {
                this.KeyClick(this, new KeyClickEventArgs(this.focusedButton.Name));
            }
        }

        /// <summary>
        /// Gets or sets multiple of mobile size.
        /// </summary>
        public double Multiple
        {
            get { return multiple; }
            set
            {
                // The equality test runs on the unclamped value. Anything above 100 becomes 100
                // and anything below 0.01 becomes 0.01, and then the control is resized.
                if (multiple == value)
                {
                    return;
                }

                if (value > 100d)
                    multiple = 100d;
                else if (value < 0.01)
                {
                    multiple = 0.01;
                }
                else
                    multiple = value;

                this.UpdateUI();
            }
        }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            // The background is cleared in unscaled space; the scale is applied afterwards so only
            // the bitmap is zoomed.
            g.Clear(this.BackColor);

            g.ScaleTransform((float)multiple, (float)multiple, MatrixOrder.Append);
            if (this.skin != null && this.skin.Background != null)
            {
                Image image = skin.BackgroundImage;
                if (image != null)
                {
                    // Drawing at the negative offset pushes the offset strip outside the control,
                    // matching the size UpdateUI computes from the bitmap minus its offset.
                    g.DrawImageUnscaledAndClipped(image, 
                        new Rectangle(-skin.BackgroundOffset.X,
                            -skin.BackgroundOffset.Y, image.Width, image.Height));  
                }
            }
            // Reset so the scale does not carry over to OnPaint, which applies its own.
            g.ResetTransform();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;

            if (this.skin == null)
            {
                base.OnPaint(e);
                return;
            }

            g.ScaleTransform((float)multiple, (float)multiple, MatrixOrder.Append);
            // With the keyboard disabled no button overlay is drawn, leaving only the background.
            if (keyboardEnabled)
            {
                foreach (ProductSkinButton button in skin.Buttons)
                {
                    // Focus wins over selection: a button that is both focused and selected draws
                    // as Focused, or as Pushed while the mouse is down.
                    if (button == this.focusedButton)
                    {
                        DrawButton(g, button, isDown ? ButtonState.Pushed : ButtonState.Focused);
                    }
                    else if (button == this.selectedButton)
                    {
                        DrawButton(g, button, ButtonState.Selected);
                    }
                    else
                    {
                        DrawButton(g, button, ButtonState.Normal);
                    }
                }
            }

            g.ResetTransform();

            base.OnPaint(e);
        }

        /// <summary>
        /// Paint states for DrawButton. Normal draws the plain key image, and the others draw the
        /// highlighted image at differing opacity.
        /// </summary>
        enum ButtonState
        {
            Normal,
            Selected,
            Focused,
            Pushed,
        }

        /// <summary>
        /// Draws one key at its skin bounds under the scale set by OnPaint. Normal copies the
        /// top-left, Bounds-sized region of the button's Image, or draws nothing if there is none.
        /// The other states draw ImageChecked. When that is missing, they draw a temporary bitmap
        /// filled with focusedColor at alpha 200 and outlined in solid focusedColor; it is disposed
        /// afterwards because this method created it.
        /// </summary>
        private void DrawButton(Graphics g, ProductSkinButton focusedButton, ButtonState state)
        {
            if (state == ButtonState.Normal)
            {
                Bitmap image = focusedButton.Image;
                if (image == null)
                {
                    return;
                }
                g.DrawImage(image, focusedButton.Bounds,
                    0, 0, focusedButton.Bounds.Width, focusedButton.Bounds.Height,
                    System.Drawing.GraphicsUnit.Pixel);
                return;
            }

            Rectangle rc = focusedButton.Bounds;


            Bitmap checkedImage = focusedButton.ImageChecked;
            bool ownsImage = checkedImage == null;
            if (checkedImage == null)
            {
                checkedImage = new Bitmap(rc.Width, rc.Height, PixelFormat.Format32bppArgb);
                using (Graphics gs = Graphics.FromImage(checkedImage))
                {
                    gs.Clear(Color.Transparent);

                    Color color2 = Color.FromArgb(200, focusedColor);
                    using (SolidBrush brush = new SolidBrush(color2))
                    {
                        gs.FillRectangle(brush, new Rectangle(0, 0, checkedImage.Width, checkedImage.Height));
                    }
                    using (Pen pen = new Pen(focusedColor, 1))
                    {
                        gs.DrawRectangle(pen, new Rectangle(0, 0, checkedImage.Width - 1, checkedImage.Height - 1));
                    }
                }
            }

            // Colours pass through unchanged while the alpha row is scaled per state. Focused
            // draws at 60% opacity, so the generated fill of alpha 200 shows at 120. Pushed and
            // Selected draw at full opacity.
            ColorMatrix matrix = new ColorMatrix();
            matrix.Matrix00 = matrix.Matrix11 = matrix.Matrix22 = matrix.Matrix44 = 1;
            switch (state)
            {
                case ButtonState.Focused:
                    matrix.Matrix33 = 0.6f;
                    break;
                case ButtonState.Pushed:
                    matrix.Matrix33 = 1f;
                    break;

                case ButtonState.Selected:
                    matrix.Matrix33 = 1f;
                    break;
            }

            ImageAttributes att = new ImageAttributes();
            att.SetColorMatrix(matrix);

            g.DrawImage(checkedImage, focusedButton.Bounds,
                0, 0, focusedButton.Bounds.Width, focusedButton.Bounds.Height,
                System.Drawing.GraphicsUnit.Pixel, att);
            if (ownsImage)
            {
                checkedImage.Dispose();
            }
        }
    }
}
