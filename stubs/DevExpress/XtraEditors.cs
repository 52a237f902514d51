// Stand-in for the DevExpress WinForms library (not served by any registry): the editors and
// containers of DevExpress.XtraEditors that SelneRia.UI uses, written from its callers. Each is a
// thin class on the plain WinForms control closest to it.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    /// <summary>
    /// Imitates DevExpress editors and containers on plain WinForms controls. Each control's
    /// AppearanceObject calls back into the control when changed, and its Properties object passes
    /// settings through to it.
    /// </summary>
    public enum LabelAutoSizeMode { Default, None, Horizontal, Vertical }
    public enum LabelLineOrientation { Default, Vertical }
    public enum ImageLocation { Default, TopLeft, TopCenter, MiddleCenter }
    public enum ImageAlignToText { None, LeftCenter }
    public enum FormBorderEffect { Default, Glow }

    /// <summary>Image settings of a button: the image and where it stands.</summary>
    public class SimpleButtonImageOptions
    {
        private readonly SimpleButton owner;
        private Image image;
        private ImageLocation location;

        internal SimpleButtonImageOptions(SimpleButton owner) { this.owner = owner; }

        public Image Image { get { return image; } set { image = value; owner.ApplyAppearance(); } }
        public ImageLocation Location { get { return location; } set { location = value; owner.ApplyAppearance(); } }
        public Utils.Svg.SvgImage SvgImage { get; set; }
        public Size SvgImageSize { get; set; }
    }

    public class LabelControl : Label
    {
        private LabelAutoSizeMode autoSizeMode;
        private ImageAlignToText imageAlignToText;
        private string toolTip;

        public LabelControl()
        {
            Appearance = new AppearanceObject(ApplyAppearance);
            AutoSize = true;
        }

        public AppearanceObject Appearance { get; private set; }
        private bool allowHtmlString;
        private string rawText;

        /// <summary>
        /// With HTML text on, the text's tags (&lt;b&gt;, &lt;color=...&gt;) are left out of what is shown.
        /// </summary>
        public bool AllowHtmlString
        {
            get { return allowHtmlString; }
            set { allowHtmlString = value; Text = rawText; }
        }

        public override string Text
        {
            get { return base.Text; }
            set
            {
                rawText = value;
                // With AllowHtmlString on, this stub strips every tag and shows plain text,
                // whereas DevExpress renders the tags as bold, colour and other formatting.
                base.Text = allowHtmlString && value != null ? System.Text.RegularExpressions.Regex.Replace(value, "<[^>]*>", "") : value;
            }
        }

        public bool LineVisible { get; set; }
        public LabelLineOrientation LineOrientation { get; set; }
        public bool ShowToolTips { get; set; }

        public new LabelAutoSizeMode AutoSizeMode
        {
            get { return autoSizeMode; }
            set { autoSizeMode = value; AutoSize = Dock == DockStyle.None && (value == LabelAutoSizeMode.Default || value == LabelAutoSizeMode.Horizontal); }
        }

        /// <summary>Docked, the label keeps the size that its dock and its set size give it.</summary>
        protected override void OnDockChanged(EventArgs e) { base.OnDockChanged(e); AutoSizeMode = autoSizeMode; }

        public ImageAlignToText ImageAlignToText
        {
            get { return imageAlignToText; }
            set { imageAlignToText = value; ApplyAppearance(); }
        }

        public string ToolTip { get { return toolTip; } set { toolTip = value; ToolTips.Set(this, value); } }

        /// <summary>Fits its text and its image; Horizontal keeps its set height.</summary>
        public override Size GetPreferredSize(Size proposedSize)
        {
            Size size = base.GetPreferredSize(proposedSize);
            if (Image != null)
                size = new Size(Math.Max(size.Width, Image.Width + Padding.Horizontal), Math.Max(size.Height, Image.Height + Padding.Vertical));
            return autoSizeMode == LabelAutoSizeMode.Horizontal ? new Size(size.Width, Height) : size;
        }

        private void ApplyAppearance()
        {
            Appearance.ApplyTo(this);
            if (Appearance.Image != null)
                Image = Appearance.Image;
            if (Appearance.ImageAlign != ContentAlignment.MiddleCenter)
                ImageAlign = Appearance.ImageAlign;
            if (imageAlignToText == ImageAlignToText.LeftCenter)
            {
                ImageAlign = ContentAlignment.MiddleLeft;
                TextAlign = ContentAlignment.MiddleRight;
            }
            else
                TextAlign = Appearance.TextOptions.ToContentAlignment(TextAlign);
            if (Appearance.TextOptions.HotkeyPrefix == HKeyPrefix.None)
                UseMnemonic = false;
            if (Appearance.TextOptions.WordWrap == WordWrap.NoWrap)
                AutoEllipsis = true;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (LineVisible)
            {
                using (Pen pen = new Pen(ControlPaint.Dark(BackColor.IsEmpty ? SystemColors.Control : BackColor)))
                {
                    if (LineOrientation == LabelLineOrientation.Vertical)
                        e.Graphics.DrawLine(pen, Width / 2, 0, Width / 2, Height);
                    else
                    {
                        // The line starts after the measured text plus a fixed 4-pixel gap, or at
                        // the left edge when there is no text.
                        int x = string.IsNullOrEmpty(Text) ? 0 : TextRenderer.MeasureText(Text, Font).Width + 4;
                        e.Graphics.DrawLine(pen, x, Height / 2, Width, Height / 2);
                    }
                }
            }
        }
    }

    public class SimpleButton : Button
    {
        private string toolTip;

        public SimpleButton()
        {
            Appearance = new AppearanceObject(ApplyAppearance);
            ImageOptions = new SimpleButtonImageOptions(this);
            LookAndFeel = new UserLookAndFeel();
            AllowFocus = true;
        }

        public new AppearanceObject Appearance { get; private set; }
        public SimpleButtonImageOptions ImageOptions { get; private set; }
        public UserLookAndFeel LookAndFeel { get; private set; }
        public bool AllowFocus { get { return GetStyle(ControlStyles.Selectable); } set { SetStyle(ControlStyles.Selectable, value); } }
        public DefaultBoolean ShowFocusRectangle { get; set; }
        public ImageLocation ImageLocation { get { return ImageOptions.Location; } set { ImageOptions.Location = value; } }

        public BorderStyles ButtonStyle
        {
            get { return FlatStyle == FlatStyle.Flat ? BorderStyles.NoBorder : BorderStyles.Default; }
            set
            {
                FlatStyle = value == BorderStyles.NoBorder || value == BorderStyles.HotFlat ? FlatStyle.Flat : FlatStyle.Standard;
                FlatAppearance.BorderSize = value == BorderStyles.NoBorder ? 0 : 1;
            }
        }

        public new Image Image { get { return ImageOptions.Image; } set { ImageOptions.Image = value; } }

        public string ToolTip { get { return toolTip; } set { toolTip = value; ToolTips.Set(this, value); } }

        internal void ApplyAppearance()
        {
            Appearance.ApplyTo(this);
            if (!Appearance.BorderColor.IsEmpty)
                FlatAppearance.BorderColor = Appearance.BorderColor;
            base.Image = ImageOptions.Image ?? Appearance.Image;
            switch (ImageOptions.Location)
            {
                case ImageLocation.TopCenter: ImageAlign = ContentAlignment.TopCenter; TextImageRelation = TextImageRelation.ImageAboveText; break;
                case ImageLocation.TopLeft: ImageAlign = ContentAlignment.TopLeft; break;
                case ImageLocation.MiddleCenter: ImageAlign = ContentAlignment.MiddleCenter; break;
                default: if (base.Image != null && Text.Length > 0) TextImageRelation = TextImageRelation.ImageBeforeText; break;
            }
            TextAlign = Appearance.TextOptions.ToContentAlignment(TextAlign);
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            base.OnMouseEnter(e);
            if (Appearance.HoverImage != null)
                base.Image = Appearance.HoverImage;
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            if (Appearance.HoverImage != null)
                base.Image = ImageOptions.Image ?? Appearance.Image;
        }
    }

    /// <summary>A button that stays pressed: a CheckBox shown as a button.</summary>
    public class CheckButton : CheckBox
    {
        private string toolTip;
        private ImageLocation imageLocation;

        public CheckButton()
        {
            base.Appearance = System.Windows.Forms.Appearance.Button;
            Appearance = new AppearanceObject(() => Appearance.ApplyTo(this));
        }

        public new AppearanceObject Appearance { get; private set; }
        public bool AllowFocus { get { return GetStyle(ControlStyles.Selectable); } set { SetStyle(ControlStyles.Selectable, value); } }

        public ImageLocation ImageLocation
        {
            get { return imageLocation; }
            set
            {
                imageLocation = value;
                if (value == ImageLocation.TopCenter)
                {
                    ImageAlign = ContentAlignment.TopCenter;
                    TextImageRelation = TextImageRelation.ImageAboveText;
                }
            }
        }

        public string ToolTip { get { return toolTip; } set { toolTip = value; ToolTips.Set(this, value); } }
    }

    public class PanelControl : Panel, ISupportInitialize
    {
        private bool loaded;

        public PanelControl()
        {
            Appearance = new AppearanceObject(() => Appearance.ApplyTo(this));
        }

        public AppearanceObject Appearance { get; private set; }

        public new BorderStyles BorderStyle
        {
            get { return base.BorderStyle == System.Windows.Forms.BorderStyle.None ? BorderStyles.NoBorder : BorderStyles.Default; }
            set { base.BorderStyle = value == BorderStyles.NoBorder ? System.Windows.Forms.BorderStyle.None : System.Windows.Forms.BorderStyle.FixedSingle; }
        }

        /// <summary>Called once, when the panel is first created on screen.</summary>
        protected virtual void OnLoaded() { }

        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            if (!loaded)
            {
                loaded = true;
                OnLoaded();
            }
        }

        public void BeginInit() { }
        public void EndInit() { }
    }

    public class XtraUserControl : UserControl
    {
        public XtraUserControl()
        {
            Appearance = new AppearanceObject(() => Appearance.ApplyTo(this));
            LookAndFeel = new UserLookAndFeel();
        }

        public AppearanceObject Appearance { get; private set; }
        public UserLookAndFeel LookAndFeel { get; private set; }
    }

    public class XtraScrollableControl : Panel
    {
        public XtraScrollableControl()
        {
            AutoScroll = true;
            Appearance = new AppearanceObject(() => Appearance.ApplyTo(this));
        }

        public AppearanceObject Appearance { get; private set; }
    }

    public class XtraForm : Form
    {
        public XtraForm()
        {
            Appearance = new AppearanceObject(() => Appearance.ApplyTo(this));
        }

        public AppearanceObject Appearance { get; private set; }
        /// <summary>
        /// Held only: this stub draws no glow, whereas DevExpress draws a glow border in
        /// ActiveGlowColor or InactiveGlowColor when FormBorderEffect is Glow.
        /// </summary>
        public FormBorderEffect FormBorderEffect { get; set; }
        public System.Drawing.Color ActiveGlowColor { get; set; }
        public System.Drawing.Color InactiveGlowColor { get; set; }
    }

    /// <summary>Message boxes: shown as plain MessageBoxes.</summary>
    public static class XtraMessageBox
    {
        public static DialogResult Show(IWin32Window owner, string text)
        {
            // A plain system MessageBox, not the DevExpress dialog, which follows the
            // application's skin.
            return MessageBox.Show(owner, text);
        }

        public static DialogResult Show(IWin32Window owner, string text, string caption)
        {
            return MessageBox.Show(owner, text, caption);
        }

        public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton)
        {
            return MessageBox.Show(owner, text, caption, buttons, icon, defaultButton);
        }
    }

    public class TextEdit : TextBox
    {
        public TextEdit()
        {
            Properties = new RepositoryItemTextEdit(this);
        }

        public RepositoryItemTextEdit Properties { get; private set; }

        /// <summary>Enter moves the focus on to the next control.</summary>
        public bool EnterMoveNextControl { get; set; }

        /// <summary>A light text colour (the dark skin's) shows on the dark skin's box.</summary>
        protected override void OnForeColorChanged(EventArgs e)
        {
            base.OnForeColorChanged(e);
            if (ForeColor.GetBrightness() > 0.5f)
                BackColor = Color.FromArgb(23, 23, 23);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (EnterMoveNextControl && e.KeyCode == Keys.Enter && !Multiline)
            {
                e.SuppressKeyPress = true;
                Parent?.SelectNextControl(this, true, true, true, true);
            }
        }
    }

    public class SpinEdit : NumericUpDown
    {
        private string toolTip;

        public SpinEdit()
        {
            // Unlimited until Properties.MinValue/MaxValue say otherwise.
            Minimum = int.MinValue;
            Maximum = int.MaxValue;
            Properties = new RepositoryItemSpinEdit(this);
        }

        public RepositoryItemSpinEdit Properties { get; private set; }

        public object EditValue { get { return Value; } set { Value = Math.Max(Minimum, Math.Min(Maximum, Convert.ToDecimal(value))); } }

        public string ToolTip { get { return toolTip; } set { toolTip = value; ToolTips.Set(this, value); } }

        /// <summary>The error shown beside the editor while its value is refused.</summary>
        public string ErrorText { get { return error == null ? "" : error.GetError(this); } }

        /// <summary>
        /// Typed text that is no number from MinValue to MaxValue is refused, as an invalid editor
        /// value: its error shows beside the editor and validation is cancelled (the focus stays).
        /// </summary>
        protected override void OnValidating(CancelEventArgs e)
        {
            decimal value;
            bool valid = Text.Length == 0 || (decimal.TryParse(Text, out value) && value >= Minimum && value <= Maximum);
            if (!valid && error == null)
                error = new ErrorProvider { BlinkStyle = ErrorBlinkStyle.NeverBlink };
            if (error != null)
                error.SetError(this, valid ? "" : string.Format("Invalid value: enter a number from {0} to {1}.", Minimum, Maximum));
            e.Cancel = !valid;
            base.OnValidating(e);
        }

        private ErrorProvider error;

        private bool OutOfRange
        {
            get { decimal value; return decimal.TryParse(Text, out value) && (value < Minimum || value > Maximum); }
        }

        // Mono's NumericUpDown puts typed text in range when the focus leaves or Value is read, so
        // a refused value would be saved capped: a number out of range stays as typed until the
        // user or the program gives a value.
        protected override void ValidateEditText()
        {
            if (!OutOfRange)
                base.ValidateEditText();
        }

        protected override void UpdateEditText()
        {
            if (UserEdit && OutOfRange)
                return;
            base.UpdateEditText();
            // Mono leaves ChangingText set when the text stays the same, and then takes the next
            // typed character for its own: a single digit typed over a value was lost.
            ChangingText = false;
        }

        protected override void OnValueChanged(EventArgs e)
        {
            UserEdit = false;
            base.OnValueChanged(e);
        }
    }

    public class CheckEdit : CheckBox
    {
        public CheckEdit()
        {
            Properties = new RepositoryItemCheckEdit(this);
        }

        public RepositoryItemCheckEdit Properties { get; private set; }
    }

    /// <summary>An on/off switch: a CheckBox shown as a button with the on or off text.</summary>
    public class ToggleSwitch : CheckBox
    {
        public ToggleSwitch()
        {
            base.Appearance = System.Windows.Forms.Appearance.Button;
            TextAlign = ContentAlignment.MiddleCenter;
            Properties = new RepositoryItemToggleSwitch(this);
            UpdateText();
        }

        public RepositoryItemToggleSwitch Properties { get; private set; }

        public bool IsOn { get { return Checked; } set { Checked = value; } }

        public event EventHandler EditValueChanged;

        internal void UpdateText()
        {
            Text = Checked ? Properties.OnText : Properties.OffText;
        }

        protected override void OnCheckedChanged(EventArgs e)
        {
            base.OnCheckedChanged(e);
            UpdateText();
            EditValueChanged?.Invoke(this, e);
        }
    }

    public class ComboBoxEdit : ComboBox
    {
        private object lastItem;
        private bool reverting;

        public ComboBoxEdit()
        {
            Properties = new RepositoryItemComboBox(this);
        }

        public RepositoryItemComboBox Properties { get; private set; }

        public event ChangingEventHandler EditValueChanging;
        public event EventHandler EditValueChanged;

        /// <summary>
        /// A selection change is offered to EditValueChanging first; a cancel puts the previous
        /// item back.
        /// </summary>
        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            // No item (the list was cleared) leaves the value as it was, without events.
            if (reverting || SelectedIndex < 0)
                return;
            object item = SelectedItem;
            if (EditValueChanging != null)
            {
                ChangingEventArgs args = new ChangingEventArgs(lastItem, item);
                EditValueChanging(this, args);
                if (args.Cancel)
                {
                    reverting = true;
                    try { SelectedItem = lastItem; }
                    finally { reverting = false; }
                    return;
                }
            }
            lastItem = item;
            base.OnSelectedIndexChanged(e);
            EditValueChanged?.Invoke(this, e);
        }
    }

    public class ProgressBarControl : ProgressBar
    {
        private string toolTip;

        public ProgressBarControl()
        {
            Properties = new RepositoryItemProgressBar(this);
        }

        public RepositoryItemProgressBar Properties { get; private set; }

        /// <summary>The taskbar shows no progress under plain WinForms; the setting is held.</summary>
        public bool ShowProgressInTaskBar { get; set; }

        public int Position { get { return Value; } set { Value = Math.Max(Minimum, Math.Min(Maximum, value)); } }

        public object EditValue { get { return Value; } set { Position = Convert.ToInt32(value); } }

        public string ToolTip { get { return toolTip; } set { toolTip = value; ToolTips.Set(this, value); } }
    }

    public class PictureEdit : PictureBox, ISupportInitialize
    {
        private string toolTip;

        public PictureEdit()
        {
            Properties = new RepositoryItemPictureEdit(this);
            SizeMode = PictureBoxSizeMode.Zoom;
        }

        public RepositoryItemPictureEdit Properties { get; private set; }

        public object EditValue { get { return Image; } set { Image = value as Image; } }

        public string ToolTip { get { return toolTip; } set { toolTip = value; ToolTips.Set(this, value); } }

        public void BeginInit() { }
        public void EndInit() { }
    }

    /// <summary>A slider with two thumbs: a TrackBar for the low end, the high end held beside it.</summary>
    public class RangeTrackBarControl : TrackBar
    {
        private string toolTip;
        private TrackBarRange range;
        private bool setting;

        public RangeTrackBarControl()
        {
            Properties = new RepositoryItemRangeTrackBar(this);
        }

        public RepositoryItemRangeTrackBar Properties { get; private set; }

        public new TrackBarRange Value
        {
            get { return range; }
            set
            {
                range = value;
                setting = true;
                try { base.Value = Math.Max(Minimum, Math.Min(Maximum, value.Minimum)); }
                finally { setting = false; }
                EditValueChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        /// <summary>Moving the thumb moves the low end.</summary>
        protected override void OnValueChanged(EventArgs e)
        {
            base.OnValueChanged(e);
            if (!setting)
                Value = new TrackBarRange(base.Value, Math.Max(base.Value, range.Maximum));
        }

        public event EventHandler EditValueChanged;

        public string ToolTip { get { return toolTip; } set { toolTip = value; ToolTips.Set(this, value); } }
    }
}
