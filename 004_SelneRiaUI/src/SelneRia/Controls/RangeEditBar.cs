/*
 * Keeps a spin editor and a progress bar in step over one value, with a caption, a unit label and
 * a reset button. Clicking the bar sets the editor's value. The editor's ValueChanged handler then
 * moves the bar, refreshes the unit text and tooltips, and raises this control's ValueChanged.
 * Call SetParameters before use: until then minimum, maximum and multiple are all zero, so Value
 * always reads 0. The named spans in Ranges only affect the text built by UpdateToolTip.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraEditors.Repository;
using SelneRia.Devices;

namespace SelneRia.Controls
{
    public partial class RangeEditBar : XtraUserControl
    {
        #region Members

        /// <summary>
        /// Taken off both sides of the bar's width, so a click on the inner left edge maps to
        /// Minimum and one on the inner right edge maps to Maximum.
        /// </summary>
        private const int ProgressBarBorderWidth = 1;

        private float minimum;
        private float maximum;
        private float defaultValue;
        /// <summary>
        /// Scale from user units to the bar's integer positions, such as 10 for one decimal place.
        /// </summary>
        private float multiple;
        private int decimals;

        /// <summary>
        /// Searched in insertion order by UpdateToolTip, so the first range that covers a value
        /// wins when ranges overlap.
        /// </summary>
        private readonly List<EditRange> ranges = new List<EditRange>();

        #endregion

        #region Constructor

        public RangeEditBar()
        {
            InitializeComponent();

            progressBar.MouseDown += (sender, e) =>
                {
                    // Example: Minimum 0, Maximum 200 and width 102 with a click at X 26 give 200
                    // * 25 / 100 + 0 = 50. With multiple 10 the editor then gets 5.0.
                    var convertPosition = (int) Math.Round(
                        (double) (progressBar.Properties.Maximum - progressBar.Properties.Minimum) * (e.X - RangeEditBar.ProgressBarBorderWidth) 
                        / (progressBar.Width - 2 * ProgressBarBorderWidth)
                        + progressBar.Properties.Minimum);
                    // Clicks on the border or past the ends would give a position outside the
                    // bar's limits.
                    if (convertPosition > progressBar.Properties.Maximum)
                    {
                        convertPosition = progressBar.Properties.Maximum;
                    }
                    else if (convertPosition < progressBar.Properties.Minimum)
                    {
                        convertPosition = progressBar.Properties.Minimum;
                    }

                    progressBar.Position = convertPosition;
                    // Setting the editor fires its ValueChanged handler, which sets the bar
                    // position again from the rounded value.
                    edit.Value = Math.Round((decimal)((double)convertPosition / multiple), decimals);
                };

            edit.ValueChanged += (sender, e) =>
                {
                    var v = (float) (sender as SpinEdit).Value;
                    // The cast truncates toward zero instead of rounding, unlike the mouse path.
                    progressBar.Position = (int)(v * multiple);
                    UpdateToolTip();

                    // Fires for every change of the editor value, including changes made from
                    // code, after the bar and tooltip are updated.
                    if (ValueChanged != null)
                    {
                        ValueChanged(this, EventArgs.Empty);
                    }
                };

            btnDefault.Click += (sender, e) =>
                {
                    // Goes through the editor so the usual change handler runs.
                    edit.Value = (decimal) defaultValue;
                };

            // Uses this class's Enabled, which enables the bar, editor and button together.
            Enabled = true;
        }

        #endregion

        #region Methods

        /// <summary>
        /// The bar's limits are the value limits times multiple, truncated: min 0.5, max 2.5 and
        /// multiple 10 give 5..25. The editor's mask shows decimals digits, and the tooltip is
        /// refreshed for the new limits.
        /// </summary>
        public void SetParameters(float minimum, float maximum, float defaultValue, int decimals = 0, float multiple = 1.0f)
        {
            this.minimum = minimum;
            this.maximum = maximum;
            this.defaultValue = defaultValue;
            this.decimals = decimals;
            this.multiple = multiple;

            progressBar.Properties.Minimum = (int) (minimum * multiple);
            progressBar.Properties.Maximum = (int) (maximum * multiple);
            progressBar.Properties.Minimum = (int) (minimum * multiple);

            edit.Properties.IsFloatValue = decimals > 0;
            edit.Properties.Mask.MaskType = MaskType.Numeric;
            edit.Properties.Mask.EditMask = "n" + decimals;
            edit.Properties.MinValue = (decimal) minimum;
            edit.Properties.MaxValue = (decimal) maximum;
            edit.Properties.MinValue = (decimal)minimum;

            UpdateToolTip();
        }

        public void SetDefault()
        {
            btnDefault.PerformClick();
        }

        #endregion

        #region Properties

        public float Value
        {
            get
            {
                // Clamped on read as well, because the editor can hold a value set before the
                // limits changed.
                var retValue = (float) edit.Value;

                if (retValue < minimum)
                {
                    retValue = minimum;
                }
                else if (retValue > maximum)
                {
                    retValue = maximum;
                }

                return retValue;
            }
            set
            {
                if (value < minimum)
                {
                    value = minimum;
                }
                else if (value > maximum)
                {
                    value = maximum;
                }

                edit.Value = (decimal) value;
            }
        }

        /// <summary>
        /// Reads only the editor's state. The setter switches all three child controls.
        /// </summary>
        public bool Enabled
        {
            get
            {
                return edit.Enabled;
            }
            set
            {
                progressBar.Enabled = value;
                edit.Enabled = value;
                btnDefault.Enabled = value;
            }
        }

        [Localizable(true)]
        public string Caption
        {
            get
            {
                return labelCaption.Text;
            }
            set
            {
                labelCaption.Text = value;
            }
        }

        /// <summary>
        /// The editor stays enabled but can't be edited. The bar and button share their Enabled
        /// flag with the Enabled property, so whichever property is set last decides it.
        /// </summary>
        public bool ReadOnly
        {
            get
            {
                return edit.Properties.ReadOnly;
            }
            set
            {
                progressBar.Enabled = !value;
                edit.Properties.ReadOnly = value;
                btnDefault.Enabled = !value;
            }
        }

        /// <summary>
        /// Returns the live list. Changes show only after the next UpdateToolTip.
        /// </summary>
        public List<EditRange> Ranges
        {
            get { return ranges; }
        }

        #endregion

        public void UpdateToolTip()
        {
            var value = Value;
            EditRange range = null;

            foreach (var item in ranges)
            {
                if (item.Start <= value && value <= item.End)
                {
                    range = item;
                    break;
                }
            }

            string tipInfo = null;

            if (range == null)
            {
                // Value is truncated to a byte before the lookup, and the result is divided by
                // 10000 and shown with one decimal.
                tipInfo = string.Format("{0:0.0}x", SelneRia.Devices.EssVersion1.AudioConfig.CalAccelerateArray((byte) value)/ 100.0 / 100.0);
            }
            else
            {
                tipInfo = string.Format("{0}({1:0.0}x)", range.Title, SelneRia.Devices.EssVersion1.AudioConfig.CalAccelerateArray((byte) value)/ 100.0 / 100.0);
            }

            labelUnit.Text = tipInfo;
            // The same text goes on all five child controls, so hovering anywhere shows it.
            labelCaption.ToolTip = edit.ToolTip = progressBar.ToolTip = labelUnit.ToolTip = btnDefault.ToolTip = tipInfo;
        }

        public event EventHandler ValueChanged;

        #region Dispose

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        #endregion
    }

    /// <summary>
    /// Immutable span used by UpdateToolTip. Both Start and End count as inside.
    /// </summary>
    public class EditRange
    {
        public float Start
        {
            get; private set;
        }

        public float End
        {
            get; private set;
        }

        public string Title
        {
            get; private set;
        }

        public EditRange(float start, float end, string title)
        {
            Start = start;
            End = end;
            Title = title;
        }
    }
}
