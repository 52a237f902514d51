/*
 * Lets the user pick a float range with a minimum editor, a maximum editor or a two-thumb track
 * bar, and keeps all three in step. Changes from either editor, the bar or the default button go
 * into the Value setter. The setter clamps both ends to the stored limits, orders and rounds them,
 * writes all three controls and then raises ValueChanged. While the setter writes, isMyself is
 * set, so the change handlers fired by those writes return at once instead of re-entering the
 * setter. SetParameters must supply the limits, scale factor and default before values are used.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using DevExpress.XtraEditors;

using Brivono;

using SR = SelneRia.UI.SR;

namespace SelneRia.Controls
{
    public class RangeEditPane : XtraUserControl
    {
        private const int ProgressBarBorderWidth = 1;
        private float minimum;
        private float maximum;
        private RangeF defaultValue;
        private float multiple;
        private int decimals;
        /// <summary>
        /// True only while the Value setter writes the editors and bar; the finally block clears it
        /// even if a write throws.
        /// </summary>
        private volatile bool isMyself;

        public RangeEditPane()
        {
            this.InitializeComponent();

            this.rangeTrackBar.EditValueChanged += this.rangeTrackBar_EditValueChanged;
            this.edit1.ValueChanged += edit_ValueChanged;
            this.edit2.ValueChanged += edit_ValueChanged;
            this.btnDefault.Click += (sender, e) =>
            {
                this.SetDefault();
            };

            this.Enabled = true;
        }

        private void edit_ValueChanged(object sender, EventArgs e)
        {
            // Ignores changes caused by the setter's own writes, which would otherwise call the
            // setter again and raise the event more than once.
            if (this.isMyself)
            {
                return;
            }

            float min = (float)this.edit1.Value;
            float max = (float)this.edit2.Value;

            // Either editor may hold the larger number, so the two are ordered: 8 and 3 become the
            // range 3 to 8.
            this.Value = new RangeF(Math.Min(min, max), Math.Max(min, max));
        }

        private void rangeTrackBar_EditValueChanged(object sender, EventArgs e)
        {
            if (this.isMyself)
            {
                return;
            }

            // Divides the bar's integer thumbs by multiple to get values: with multiple 10, thumbs
            // 15 and 40 give 1.5 to 4.0.
            float min = this.rangeTrackBar.Value.Minimum / multiple;
            float max = this.rangeTrackBar.Value.Maximum / multiple;

            this.Value = new RangeF(Math.Min(min, max), Math.Max(min, max));
        }

        /// <summary>
        /// Stores the limits, default, decimals and scale factor. The bar range is the limits times
        /// multiple, truncated to int, and the second editor copies the first editor's float mode,
        /// mask and limits.
        /// </summary>
        public void SetParameters(float minimum, float maximum, RangeF defaultValue, int decimals = 0, float multiple = 1)
        {
            this.minimum = minimum;
            this.maximum = maximum;
            this.defaultValue = defaultValue;
            this.decimals = decimals;
            this.multiple = multiple;

            this.rangeTrackBar.Properties.Minimum = (int)(minimum * multiple);
            this.rangeTrackBar.Properties.Maximum = (int)(maximum * multiple);
            this.rangeTrackBar.Properties.Minimum = (int)(minimum * multiple);

            this.edit1.Properties.IsFloatValue = decimals > 0;
            this.edit1.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.edit1.Properties.Mask.EditMask = "n" + decimals;
            this.edit1.Properties.MinValue = (decimal)minimum;
            this.edit1.Properties.MaxValue = (decimal)maximum;
            this.edit1.Properties.MinValue = (decimal)minimum;

            this.edit2.Properties.IsFloatValue = this.edit1.Properties.IsFloatValue;
            this.edit2.Properties.Mask.MaskType = this.edit1.Properties.Mask.MaskType;
            this.edit2.Properties.Mask.EditMask = this.edit1.Properties.Mask.EditMask;
            this.edit2.Properties.MinValue = this.edit1.Properties.MinValue;
            this.edit2.Properties.MaxValue = this.edit1.Properties.MaxValue;

            this.UpdateToolTip();
        }

        public void SetDefault()
        {
            // Goes through the setter, so the default is clamped to the limits and ValueChanged is
            // raised.
            this.Value = this.defaultValue;
        }

        #region Properties

        /// <summary>
        /// Reads both editors, clamps each into the limits and returns them in order, so Minimum is
        /// never greater than Maximum.
        /// </summary>
        [Browsable(false)]
        public RangeF Value
        {
            get
            {
                float min = (float)this.edit1.Value;

                if (min < this.minimum)
                {
                    min = this.minimum;
                }
                else if (min > this.maximum)
                {
                    min = this.maximum;
                }

                float max = (float)this.edit2.Value;

                if (max < this.minimum)
                {
                    max = this.minimum;
                }
                else if (max > this.maximum)
                {
                    max = this.maximum;
                }

                return new RangeF(Math.Min(min, max), Math.Max(min, max));
            }
            set
            {
                // Each end is clamped on its own: with limits 0 to 10, an input of -2 to 15
                // becomes 0 to 10.
                if (value.Minimum < this.minimum)
                {
                    value.Minimum = this.minimum;
                }
                else if (value.Minimum > this.maximum)
                {
                    value.Minimum = this.maximum;
                }

                if (value.Maximum < this.minimum)
                {
                    value.Maximum = this.minimum;
                }
                else if (value.Maximum > this.maximum)
                {
                    value.Maximum = this.maximum;
                }

                // Orders the ends and rounds each to decimals places; with one decimal, 2.46 and
                // 1.04 give a min of 1.0 and a max of 2.5.
                double min = Math.Min(value.Minimum, value.Maximum);
                double max = Math.Max(value.Minimum, value.Maximum);

                min = Math.Round(min, this.decimals);
                max = Math.Round(max, this.decimals);

                // Set before the three writes below, each of which can fire a change handler.
                this.isMyself = true;

                try
                {
                    this.edit1.Value = (decimal)min;
                    this.edit2.Value = (decimal)max;

                    // The thumbs are the rounded ends times multiple, truncated, so 1.0 and 2.5
                    // with multiple 10 give 10 and 25.
                    this.rangeTrackBar.Value = new DevExpress.XtraEditors.Repository.TrackBarRange((int)(min * this.multiple), (int)(max * this.multiple));
                }
                finally
                {
                    this.isMyself = false;
                }

                // Raised after the flag is cleared, on every call, even when the range did not
                // change.
                if (this.ValueChanged != null)
                {
                    this.ValueChanged(this, EventArgs.Empty);
                }
            }
        }

        /// <summary>
        /// Hides the base Enabled. The getter reports only the first editor, while the setter
        /// switches the bar, both editors and the button.
        /// </summary>
        public bool Enabled
        {
            get
            {
                return this.edit1.Enabled;
            }

            set
            {
                this.rangeTrackBar.Enabled = value;

                this.edit1.Enabled = value;
                this.edit2.Enabled = value;

                this.btnDefault.Enabled = value;
            }
        }

        [Localizable(true)]
        public string Caption
        {
            get
            {
                return this.labelCaption.Text;
            }

            set
            {
                this.labelCaption.Text = value;
            }
        }

        [Localizable(true)]
        public string UnitName
        {
            get
            {
                return this.labelUnit.Text;
            }

            set
            {
                // An unchanged text returns early so the tooltip is not rebuilt.
                if (this.labelUnit.Text == value)
                {
                    return;
                }

                this.labelUnit.Text = value;

                this.UpdateToolTip();
            }
        }

        /// <summary>
        /// Read-only keeps both editors enabled but not editable, while the bar and default button
        /// are disabled.
        /// </summary>
        public bool ReadOnly
        {
            get
            {
                return this.edit1.Properties.ReadOnly;
            }

            set
            {
                this.rangeTrackBar.Enabled = !value;

                this.edit1.Properties.ReadOnly = value;
                this.edit2.Properties.ReadOnly = value;

                this.btnDefault.Enabled = !value;
            }
        }
        #endregion
        private void UpdateToolTip()
        {
            string unit = this.labelUnit.Text;

            // Uses the same format as the single-value bar, but argument 3 here is the whole
            // default RangeF rather than one number.
            string toolTip = string.Format(SR.EditBarToolTip, unit, this.minimum, this.maximum, this.defaultValue);

            this.labelUnit.ToolTip = this.btnDefault.ToolTip = this.rangeTrackBar.ToolTip = this.edit1.ToolTip = this.edit2.ToolTip = this.labelCaption.ToolTip = toolTip;
        }

        #region Events

        /// <summary>
        /// Raised by the Value setter after all three controls hold the new range.
        /// </summary>
        public event EventHandler ValueChanged;

        #endregion Events
        #region Designer
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the child controls, including both editors and the range bar, and takes their
        /// fonts, layout and initial masks from the resources.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RangeEditPane));
            this.labelCaption = new DevExpress.XtraEditors.LabelControl();
            this.edit2 = new DevExpress.XtraEditors.SpinEdit();
            this.btnDefault = new DevExpress.XtraEditors.SimpleButton();
            this.labelUnit = new DevExpress.XtraEditors.LabelControl();
            this.rangeTrackBar = new DevExpress.XtraEditors.RangeTrackBarControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.edit1 = new DevExpress.XtraEditors.SpinEdit();
            ((System.ComponentModel.ISupportInitialize)(this.edit2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rangeTrackBar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rangeTrackBar.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edit1.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // labelCaption
            // 
            this.labelCaption.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelCaption.Appearance.Font")));
            this.labelCaption.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            resources.ApplyResources(this.labelCaption, "labelCaption");
            this.labelCaption.Name = "labelCaption";
            // 
            // edit2
            // 
            resources.ApplyResources(this.edit2, "edit2");
            this.edit2.Name = "edit2";
            this.edit2.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("edit2.Properties.Appearance.Font")));
            this.edit2.Properties.Appearance.Options.UseFont = true;
            this.edit2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.edit2.Properties.IsFloatValue = false;
            this.edit2.Properties.Mask.EditMask = resources.GetString("edit2.Properties.Mask.EditMask");
            // 
            // btnDefault
            // 
            this.btnDefault.AllowFocus = false;
            resources.ApplyResources(this.btnDefault, "btnDefault");
            this.btnDefault.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("btnDefault.Appearance.Font")));
            this.btnDefault.Appearance.Options.UseFont = true;
            this.btnDefault.Name = "btnDefault";
            // 
            // labelUnit
            // 
            resources.ApplyResources(this.labelUnit, "labelUnit");
            this.labelUnit.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelUnit.Appearance.Font")));
            this.labelUnit.Name = "labelUnit";
            // 
            // rangeTrackBar
            // 
            resources.ApplyResources(this.rangeTrackBar, "rangeTrackBar");
            this.rangeTrackBar.Name = "rangeTrackBar";
            this.rangeTrackBar.Properties.AutoSize = false;
            this.rangeTrackBar.Properties.LabelAppearance.Options.UseTextOptions = true;
            this.rangeTrackBar.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            // 
            // labelControl1
            // 
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl1.Appearance.Font")));
            this.labelControl1.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelControl1.Name = "labelControl1";
            // 
            // edit1
            // 
            resources.ApplyResources(this.edit1, "edit1");
            this.edit1.Name = "edit1";
            this.edit1.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("edit1.Properties.Appearance.Font")));
            this.edit1.Properties.Appearance.Options.UseFont = true;
            this.edit1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.edit1.Properties.IsFloatValue = false;
            this.edit1.Properties.Mask.EditMask = resources.GetString("edit1.Properties.Mask.EditMask");
            // 
            // RangeEditPane
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.edit1);
            this.Controls.Add(this.rangeTrackBar);
            this.Controls.Add(this.btnDefault);
            this.Controls.Add(this.labelUnit);
            this.Controls.Add(this.edit2);
            this.Controls.Add(this.labelCaption);
            this.Name = "RangeEditPane";
            resources.ApplyResources(this, "$this");
            ((System.ComponentModel.ISupportInitialize)(this.edit2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rangeTrackBar.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rangeTrackBar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edit1.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion Designer

        private DevExpress.XtraEditors.LabelControl labelCaption;
        private DevExpress.XtraEditors.SpinEdit edit2;
        private DevExpress.XtraEditors.SimpleButton btnDefault;
        private DevExpress.XtraEditors.LabelControl labelUnit;
        private DevExpress.XtraEditors.RangeTrackBarControl rangeTrackBar;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.SpinEdit edit1;
    }
}
