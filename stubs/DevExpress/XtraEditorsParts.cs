// Stand-in for the DevExpress WinForms library (not served by any registry): the editors'
// Properties objects, buttons, masks, error provider and image slider that SelneRia.UI uses,
// written from its callers. Properties hand their values on to the plain control they belong to.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;

namespace DevExpress.XtraEditors.Controls
{
    /// <summary>
    /// Imitates the editors' Properties objects and their helper types. Each RepositoryItem keeps
    /// its owning control and writes some settings straight through to it, while others are only
    /// held.
    /// </summary>
    public enum BorderStyles { Default, NoBorder, HotFlat }
    public enum ButtonPredefines { Combo }
    public enum TextEditStyles { Standard, DisableTextEditor, HideTextEditor }
    public enum PictureSizeMode { Zoom }
    public enum CameraMenuItemVisibility { Auto }

    public class EditorButton
    {
        public EditorButton() { }

        public EditorButton(ButtonPredefines kind) { Kind = kind; }

        internal ButtonPredefines Kind { get; private set; }
    }

    /// <summary>A combo box's items: the plain ComboBox's own list.</summary>
    public class ComboBoxItemCollection
    {
        private readonly ComboBox.ObjectCollection items;

        internal ComboBoxItemCollection(ComboBox.ObjectCollection items) { this.items = items; }

        public int Add(object item) { return items.Add(item); }
        public void Clear() { items.Clear(); }

        public void AddRange(System.Collections.ICollection range)
        {
            foreach (object item in range)
                items.Add(item);
        }
    }

    public class ChangingEventArgs : CancelEventArgs
    {
        internal ChangingEventArgs(object oldValue, object newValue)
        {
            OldValue = oldValue;
            NewValue = newValue;
        }

        public object OldValue { get; private set; }
        public object NewValue { get; private set; }
    }

    public delegate void ChangingEventHandler(object sender, ChangingEventArgs e);

    /// <summary>Shows one of its images at a time, scaled into its bounds.</summary>
    public class ImageSlider : PictureBox, ISupportInitialize
    {
        private int current = -1;

        public ImageSlider()
        {
            Images = new List<Image>();
            SizeMode = PictureBoxSizeMode.Zoom;
        }

        public List<Image> Images { get; private set; }
        public Utils.Drawing.ImageLayoutMode LayoutMode { get; set; }

        public new BorderStyles BorderStyle
        {
            get { return base.BorderStyle == System.Windows.Forms.BorderStyle.None ? BorderStyles.NoBorder : BorderStyles.Default; }
            set { base.BorderStyle = value == BorderStyles.NoBorder ? System.Windows.Forms.BorderStyle.None : System.Windows.Forms.BorderStyle.FixedSingle; }
        }

        public int CurrentImageIndex
        {
            get { return current; }
            set
            {
                current = value;
                // LayoutMode is ignored here and images are always zoomed; the DevExpress
                // ImageSlider also shows navigation buttons, which this stub lacks.
                Image = value >= 0 && value < Images.Count ? Images[value] : null;
            }
        }

        public void BeginInit() { }
        public void EndInit() { }
    }
}

namespace DevExpress.XtraEditors.Mask
{
    public enum MaskType { None, Numeric }
    public enum AutoCompleteType { None }

    public class MaskProperties
    {
        private readonly Action changed;
        private MaskType maskType;
        private string editMask;

        internal MaskProperties(Action changed) { this.changed = changed; }

        public MaskType MaskType { get { return maskType; } set { maskType = value; changed(); } }
        public string EditMask { get { return editMask; } set { editMask = value; changed(); } }
        public AutoCompleteType AutoComplete { get; set; }
        public bool BeepOnError { get; set; }
        public bool IgnoreMaskBlank { get; set; }
        public char PlaceHolder { get; set; }
        public bool SaveLiteral { get; set; }
        public bool ShowPlaceHolders { get; set; }
        public bool UseMaskAsDisplayFormat { get; set; }

        /// <summary>The digits after the point that a numeric mask such as "n2" or "f1" asks for, or -1.</summary>
        internal int Decimals
        {
            get
            {
                int d;
                if (maskType == MaskType.Numeric && editMask != null && editMask.Length > 1
                    && int.TryParse(editMask.Substring(1), NumberStyles.None, CultureInfo.InvariantCulture, out d))
                    return d;
                return -1;
            }
        }
    }
}

namespace DevExpress.XtraEditors.DXErrorProvider
{
    public enum ErrorType { None }

    /// <summary>Shows an error icon with its text beside a control: a plain ErrorProvider.</summary>
    public class DXErrorProvider : ErrorProvider
    {
        public DXErrorProvider(IContainer container) : base(container) { }

        public void SetErrorType(Control control, ErrorType type)
        {
            if (type == ErrorType.None)
                SetError(control, string.Empty);
        }
    }
}

namespace DevExpress.XtraEditors.Repository
{
    public struct TrackBarRange
    {
        public TrackBarRange(int minimum, int maximum)
        {
            Minimum = minimum;
            Maximum = maximum;
        }

        public int Minimum { get; private set; }
        public int Maximum { get; private set; }
    }

    /// <summary>The settings shared by every editor's Properties; the appearance goes to the editor.</summary>
    public class RepositoryItem : ISupportInitialize
    {
        protected readonly Control Owner;

        internal RepositoryItem(Control owner)
        {
            Owner = owner;
            Appearance = new AppearanceObject(() => Appearance.ApplyTo(Owner));
            // These three take no callback, so this stub never applies them; DevExpress uses them
            // when the editor is focused, read-only or disabled.
            AppearanceFocused = new AppearanceObject();
            AppearanceReadOnly = new AppearanceObject();
            AppearanceDisabled = new AppearanceObject();
        }

        public AppearanceObject Appearance { get; private set; }
        public AppearanceObject AppearanceFocused { get; private set; }
        public AppearanceObject AppearanceReadOnly { get; private set; }
        public AppearanceObject AppearanceDisabled { get; private set; }
        public string AccessibleName { get { return Owner.AccessibleName; } set { Owner.AccessibleName = value; } }
        public string AccessibleDescription { get { return Owner.AccessibleDescription; } set { Owner.AccessibleDescription = value; } }
        public bool AllowFocused { get { return Owner.TabStop; } set { Owner.TabStop = value; } }
        public bool AutoHeight { get; set; }
        public BorderStyles BorderStyle { get; set; }

        public void BeginInit() { }
        public void EndInit() { }
    }

    public class RepositoryItemTextEdit : RepositoryItem
    {
        private readonly TextBox box;

        internal RepositoryItemTextEdit(TextBox owner) : base(owner)
        {
            box = owner;
            // Only the MaskType, through the key filter below, has any effect here; the other mask
            // settings are held but ignored, unlike DevExpress, where they shape the edited and
            // displayed text.
            Mask = new MaskProperties(() => { });
            owner.KeyPress += OnKeyPress;
        }

        public MaskProperties Mask { get; private set; }
        /// <summary>
        /// Held only: no prompt is drawn in an empty editor here, unlike DevExpress.
        /// </summary>
        public string NullValuePrompt { get; set; }
        public bool NullValuePromptShowForEmptyValue { get; set; }
        public char PasswordChar { get { return box.PasswordChar; } set { box.PasswordChar = value; } }

        /// <summary>A numeric mask lets only digits, the sign and the decimal point through.</summary>
        private void OnKeyPress(object sender, KeyPressEventArgs e)
        {
            if (Mask.MaskType == MaskType.Numeric && !char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar)
                && e.KeyChar != '-' && CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator.IndexOf(e.KeyChar) < 0)
                e.Handled = true;
        }
    }

    public class RepositoryItemSpinEdit : RepositoryItem
    {
        private readonly NumericUpDown spin;
        private bool isFloatValue = true;

        internal RepositoryItemSpinEdit(NumericUpDown owner) : base(owner)
        {
            spin = owner;
            Mask = new MaskProperties(UpdateDecimals);
            Buttons = new List<EditorButton>();
        }

        public MaskProperties Mask { get; private set; }
        /// <summary>
        /// Buttons added here are held but never drawn; DevExpress shows them in the editor.
        /// </summary>
        public List<EditorButton> Buttons { get; private set; }
        public string NullValuePrompt { get; set; }
        public bool ReadOnly { get { return spin.ReadOnly; } set { spin.ReadOnly = value; spin.Increment = value ? 0 : (isFloatValue ? spin.Increment : 1); } }
        public decimal MinValue { get { return spin.Minimum; } set { spin.Minimum = value; } }
        public decimal MaxValue { get { return spin.Maximum; } set { spin.Maximum = value; } }
        public bool IsFloatValue { get { return isFloatValue; } set { isFloatValue = value; UpdateDecimals(); } }

        private void UpdateDecimals()
        {
            int d = Mask.Decimals;
            spin.DecimalPlaces = !isFloatValue ? 0 : d >= 0 ? d : 2;
        }
    }

    public class RepositoryItemComboBox : RepositoryItem
    {
        private readonly ComboBox combo;
        private TextEditStyles textEditStyle;

        internal RepositoryItemComboBox(ComboBox owner) : base(owner)
        {
            combo = owner;
            Items = new ComboBoxItemCollection(owner.Items);
            AppearanceDropDown = new AppearanceObject();
            Buttons = new List<EditorButton>();
        }

        public ComboBoxItemCollection Items { get; private set; }
        public AppearanceObject AppearanceDropDown { get; private set; }
        public List<EditorButton> Buttons { get; private set; }
        public string NullValuePrompt { get; set; }
        public bool NullValuePromptShowForEmptyValue { get; set; }

        public TextEditStyles TextEditStyle
        {
            get { return textEditStyle; }
            set
            {
                textEditStyle = value;
                combo.DropDownStyle = value == TextEditStyles.Standard ? ComboBoxStyle.DropDown : ComboBoxStyle.DropDownList;
            }
        }
    }

    public class RepositoryItemCheckEdit : RepositoryItem
    {
        internal RepositoryItemCheckEdit(CheckBox owner) : base(owner) { }

        public string Caption { get { return Owner.Text; } set { Owner.Text = value; } }
    }

    public class RepositoryItemToggleSwitch : RepositoryItem
    {
        private string onText = "On", offText = "Off";

        internal RepositoryItemToggleSwitch(ToggleSwitch owner) : base(owner) { }

        public string OnText { get { return onText; } set { onText = value; ((ToggleSwitch)Owner).UpdateText(); } }
        public string OffText { get { return offText; } set { offText = value; ((ToggleSwitch)Owner).UpdateText(); } }
    }

    public class RepositoryItemProgressBar : RepositoryItem
    {
        private readonly ProgressBar bar;

        internal RepositoryItemProgressBar(ProgressBar owner) : base(owner) { bar = owner; }

        public int Minimum { get { return bar.Minimum; } set { bar.Minimum = value; } }
        public int Maximum { get { return bar.Maximum; } set { bar.Maximum = value; } }
        public int Step { get { return bar.Step; } set { bar.Step = value; } }
    }

    public class RepositoryItemPictureEdit : RepositoryItem
    {
        internal RepositoryItemPictureEdit(PictureBox owner) : base(owner) { }

        /// <summary>
        /// These settings are held only: this stub shows no context menu and does no mouse-wheel
        /// zoom or scroll, unlike DevExpress.
        /// </summary>
        public bool ReadOnly { get; set; }
        public bool ShowMenu { get; set; }
        public DefaultBoolean ShowZoomSubMenu { get; set; }
        public DefaultBoolean AllowHtmlDraw { get; set; }
        public DefaultBoolean AllowZoomOnMouseWheel { get; set; }
        public DefaultBoolean AllowScrollOnMouseWheel { get; set; }
        public double ZoomAccelerationFactor { get; set; }
        public double ZoomPercent { get; set; }
        public CameraMenuItemVisibility ShowCameraMenuItem { get; set; }
        public PictureSizeMode SizeMode { get; set; }
    }

    public class RepositoryItemRangeTrackBar : RepositoryItem
    {
        private readonly TrackBar bar;

        internal RepositoryItemRangeTrackBar(TrackBar owner) : base(owner)
        {
            bar = owner;
            LabelAppearance = new AppearanceObject();
        }

        public int Minimum { get { return bar.Minimum; } set { bar.Minimum = value; } }
        public int Maximum { get { return bar.Maximum; } set { bar.Maximum = value; } }
        public bool AutoSize { get { return bar.AutoSize; } set { bar.AutoSize = value; } }
        public AppearanceObject LabelAppearance { get; private set; }
    }
}
