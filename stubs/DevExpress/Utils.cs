// Stand-in for the DevExpress WinForms library (not served by any registry): the DevExpress.Utils
// types that SelneRia.UI uses, written from its callers. Appearance settings are applied to the
// plain WinForms control that carries them.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace DevExpress.Utils
{
    public enum HorzAlignment { Default, Near, Center, Far }
    public enum VertAlignment { Default, Top, Center }
    public enum WordWrap { Default, Wrap, NoWrap }
    public enum HKeyPrefix { Default, None }
    public enum DefaultBoolean { True, False }
    public enum ToolTipIconType { None }

    public class TextOptions
    {
        private readonly AppearanceObject owner;
        private HorzAlignment hAlignment;
        private VertAlignment vAlignment;
        private WordWrap wordWrap;
        private HKeyPrefix hotkeyPrefix;

        internal TextOptions(AppearanceObject owner) { this.owner = owner; }

        public HorzAlignment HAlignment { get { return hAlignment; } set { hAlignment = value; owner.OnChanged(); } }
        public VertAlignment VAlignment { get { return vAlignment; } set { vAlignment = value; owner.OnChanged(); } }
        public WordWrap WordWrap { get { return wordWrap; } set { wordWrap = value; owner.OnChanged(); } }
        public HKeyPrefix HotkeyPrefix { get { return hotkeyPrefix; } set { hotkeyPrefix = value; owner.OnChanged(); } }

        /// <summary>The text alignment as a WinForms ContentAlignment (Default counts as near/top, or centre when asked).</summary>
        internal ContentAlignment ToContentAlignment(ContentAlignment fallback)
        {
            if (hAlignment == HorzAlignment.Default && vAlignment == VertAlignment.Default)
                return fallback;
            int col = hAlignment == HorzAlignment.Center ? 1 : hAlignment == HorzAlignment.Far ? 2 : 0;
            int row = vAlignment == VertAlignment.Center || (vAlignment == VertAlignment.Default && fallback >= ContentAlignment.MiddleLeft) ? 1 : 0;
            return (ContentAlignment)(1 << (row * 4 + col));
        }
    }

    /// <summary>Which of an appearance's values are meant; a value that is set is applied either way.</summary>
    public class AppearanceOptions
    {
        public bool UseFont { get; set; }
        public bool UseBackColor { get; set; }
        public bool UseForeColor { get; set; }
        public bool UseBorderColor { get; set; }
        public bool UseTextOptions { get; set; }
        public bool UseImage { get; set; }
        public bool UseImageAlign { get; set; }
    }

    /// <summary>
    /// Font, colours, image and text options of a control or of a part of it. Every change calls
    /// back the owner, which applies the values to its plain WinForms control.
    /// </summary>
    public class AppearanceObject
    {
        private readonly Action changed;
        private Font font;
        private Color backColor, backColor2, foreColor, borderColor;
        private Image image;
        private ContentAlignment imageAlign = ContentAlignment.MiddleCenter;
        private int fontSizeDelta;
        private FontStyle fontStyleDelta;

        public AppearanceObject() : this(null) { }

        internal AppearanceObject(Action changed)
        {
            this.changed = changed;
            TextOptions = new TextOptions(this);
            Options = new AppearanceOptions();
        }

        public Font Font { get { return font; } set { font = value; OnChanged(); } }
        public Color BackColor { get { return backColor; } set { backColor = value; OnChanged(); } }
        public Color BackColor2 { get { return backColor2; } set { backColor2 = value; OnChanged(); } }
        public Color ForeColor { get { return foreColor; } set { foreColor = value; OnChanged(); } }
        public Color BorderColor { get { return borderColor; } set { borderColor = value; OnChanged(); } }
        public Image Image { get { return image; } set { image = value; OnChanged(); } }
        public ContentAlignment ImageAlign { get { return imageAlign; } set { imageAlign = value; OnChanged(); } }
        public Image HoverImage { get; set; }
        public Image PressedImage { get; set; }
        public Image DisabledImage { get; set; }
        public LinearGradientMode GradientMode { get; set; }
        public int FontSizeDelta { get { return fontSizeDelta; } set { fontSizeDelta = value; OnChanged(); } }
        public FontStyle FontStyleDelta { get { return fontStyleDelta; } set { fontStyleDelta = value; OnChanged(); } }
        public TextOptions TextOptions { get; private set; }
        public AppearanceOptions Options { get; private set; }

        internal void OnChanged()
        {
            if (changed != null)
                changed();
        }

        /// <summary>The font to show: the set font (or the control's default) with the size and style deltas.</summary>
        internal Font GetFont(Font defaultFont)
        {
            if (fontSizeDelta == 0 && fontStyleDelta == FontStyle.Regular)
                return font;
            Font b = font ?? defaultFont;
            return new Font(b.FontFamily, Math.Max(1f, b.Size + fontSizeDelta), b.Style | fontStyleDelta, b.Unit);
        }

        /// <summary>Applies font and colours to a control (a transparent colour only where the control takes one).</summary>
        internal void ApplyTo(Control control)
        {
            Font f = GetFont(Control.DefaultFont);
            if (f != null)
                control.Font = f;
            try
            {
                if (!backColor.IsEmpty)
                    control.BackColor = backColor;
            }
            catch (ArgumentException)
            {
            }
            if (!foreColor.IsEmpty)
                control.ForeColor = foreColor;
        }
    }

    /// <summary>A string tooltip for any control; the controls' ToolTip properties go through it.</summary>
    internal static class ToolTips
    {
        private static ToolTip tip;

        internal static void Set(Control control, string text)
        {
            if (tip == null)
                tip = new ToolTip();
            tip.SetToolTip(control, text);
        }
    }

    public class ToolTipController : Component
    {
        private readonly ToolTip tip = new ToolTip();

        public ToolTipController(IContainer container)
        {
            container.Add(this);
        }

        /// <summary>
        /// An empty body in this stub: DevExpress's ToolTipController turns HTML formatting of the
        /// given control's tooltip on or off, while here the text goes to a plain WinForms ToolTip
        /// as it stands.
        /// </summary>
        public void SetAllowHtmlText(Control control, DefaultBoolean value) { }

        public void SetTitle(Control control, string title)
        {
            // The control argument is ignored and one title is shared by every control of this
            // controller, so the last call wins; DevExpress keeps a separate title for each
            // control.
            tip.ToolTipTitle = title;
        }

        public void SetToolTip(Control control, string text)
        {
            tip.SetToolTip(control, text);
        }

        /// <summary>
        /// An empty body in this stub: DevExpress shows the chosen icon in the given control's
        /// tooltip, while here no icon is set.
        /// </summary>
        public void SetToolTipIconType(Control control, ToolTipIconType type) { }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                tip.Dispose();
            base.Dispose(disposing);
        }
    }

    public class FlyoutPanelOptions
    {
        public bool CloseOnHidingOwner { get; set; }
        public bool CloseOnOuterClick { get; set; }
        public Win.PopupToolWindowAnimation AnimationType { get; set; }
        public Win.PopupToolWindowAnchor AnchorType { get; set; }
        public int HorzIndent { get; set; }
        public int VertIndent { get; set; }
    }

    /// <summary>
    /// A panel that pops up over its owner control: plainly shown at the anchor and brought to
    /// the front, hidden again on a click outside it when CloseOnOuterClick is set.
    /// </summary>
    public class FlyoutPanel : XtraEditors.PanelControl
    {
        public FlyoutPanel()
        {
            Options = new FlyoutPanelOptions();
            Visible = false;
        }

        public FlyoutPanelOptions Options { get; private set; }
        public Control OwnerControl { get; set; }

        public void ShowPopup()
        {
            Control owner = OwnerControl ?? Parent;
            if (owner != null && Parent != null)
            {
                Rectangle r = Parent.RectangleToClient(owner.RectangleToScreen(owner.ClientRectangle));
                int x, y;
                switch (Options.AnchorType)
                {
                    case Win.PopupToolWindowAnchor.Right:
                        x = r.Right - Width - Options.HorzIndent; y = r.Top + Options.VertIndent; break;
                    case Win.PopupToolWindowAnchor.Bottom:
                        x = r.Left + (r.Width - Width) / 2 + Options.HorzIndent; y = r.Bottom - Height - Options.VertIndent; break;
                    default:
                        x = r.Left + (r.Width - Width) / 2 + Options.HorzIndent; y = r.Top + (r.Height - Height) / 2 + Options.VertIndent; break;
                }
                Location = new Point(Math.Max(0, x), Math.Max(0, y));
            }
            // Options.AnimationType is never read, so the panel appears at once; DevExpress's
            // flyout panel shows itself with the fade or slide animation that option names.
            Show();
            BringToFront();
            Application.RemoveMessageFilter(OuterClickFilter.Instance);
            Application.AddMessageFilter(OuterClickFilter.Instance);
            OuterClickFilter.Instance.Panel = this;
        }

        /// <summary>Shows the panel as a balloon next to its owner control.</summary>
        public void ShowBeakForm()
        {
            Control owner = OwnerControl;
            if (owner != null && Parent != null)
            {
                Rectangle r = Parent.RectangleToClient(owner.RectangleToScreen(owner.ClientRectangle));
                Location = new Point(Math.Max(0, Math.Min(r.Left, Parent.ClientSize.Width - Width)), Math.Max(0, r.Top - Height));
            }
            Show();
            BringToFront();
        }

        public void HideBeakForm(bool immediate)
        {
            Hide();
        }

        private void HidePopup()
        {
            Hide();
            Application.RemoveMessageFilter(OuterClickFilter.Instance);
        }

        private sealed class OuterClickFilter : IMessageFilter
        {
            internal static readonly OuterClickFilter Instance = new OuterClickFilter();
            internal FlyoutPanel Panel;

            public bool PreFilterMessage(ref Message m)
            {
                const int WM_LBUTTONDOWN = 0x0201;
                FlyoutPanel panel = Panel;
                if (m.Msg == WM_LBUTTONDOWN && panel != null && panel.Visible && panel.Options.CloseOnOuterClick
                    && !panel.RectangleToScreen(panel.ClientRectangle).Contains(Control.MousePosition))
                    panel.HidePopup();
                return false;
            }
        }
    }

    public class FlyoutPanelControl : XtraEditors.PanelControl
    {
        public FlyoutPanel FlyoutPanel { get; set; }
    }
}

namespace DevExpress.Utils.Win
{
    public enum PopupToolWindowAnimation { Fade, Slide }
    public enum PopupToolWindowAnchor { Center, Right, Bottom }
}

namespace DevExpress.Utils.Drawing
{
    public enum ImageLayoutMode { ZoomOutside }
}

namespace DevExpress.Utils.Svg
{
    /// <summary>
    /// A vector image from the resources; it holds the bytes it was made from (plain WinForms draws
    /// no SVG).
    /// </summary>
    [TypeConverter(typeof(SvgImageConverter))]
    public class SvgImage
    {
        internal byte[] Data;
    }

    internal class SvgImageConverter : TypeConverter
    {
        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            return sourceType == typeof(byte[]) || base.CanConvertFrom(context, sourceType);
        }

        public override object ConvertFrom(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value)
        {
            byte[] data = value as byte[];
            return data != null ? new SvgImage { Data = data } : base.ConvertFrom(context, culture, value);
        }
    }
}

namespace DevExpress.Utils.Taskbar.Core
{
    public enum TaskbarButtonProgressMode { Normal, Error }
}

namespace DevExpress.Utils.Taskbar
{
    /// <summary>Holds the taskbar button's progress state and overlay icon of its parent form.</summary>
    public class TaskbarAssistant : Component
    {
        /// <summary>
        /// These values are only stored in this stub and nothing reaches the Windows taskbar;
        /// DevExpress's TaskbarAssistant shows the progress state and overlay icon on the parent
        /// form's taskbar button.
        /// </summary>
        public Control ParentControl { get; set; }
        public Core.TaskbarButtonProgressMode ProgressMode { get; set; }
        public Image OverlayIcon { get; set; }
        public int ProgressMaximumValue { get; set; }
        public int ProgressCurrentValue { get; set; }
    }
}
