/*
 * Pairs a spin editor with a progress bar so that one float setting can be typed or picked by
 * clicking along the bar, and adds a button that restores a default. SetParameters must be called
 * first. It stores the range, default, decimal count and a scale factor, and sets the bar's
 * integer range to the float range times that factor. A click on the bar maps the pixel to a bar
 * position, moves the bar and writes the scaled-back, rounded value into the editor. The editor's
 * change handler then moves the bar and raises this control's ValueChanged, so writes through
 * Value, SetDefault and the default button reach subscribers by that same path.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;

using Brivono;

using SR = SelneRia.UI.SR;

namespace SelneRia.Controls
{
    public class EditBar : XtraUserControl
    {
        /// <summary>
        /// Pixels left out on each side of the bar, so that a click at the inner left edge maps to
        /// Minimum and one at the inner right edge maps to Maximum.
        /// </summary>
        private const int ProgressBarBorderWidth = 1;
        private float minimum;
        private float maximum;
        private float defaultValue;
        /// <summary>
        /// Scale between the float value and the bar's integer positions. With multiple 10 and a
        /// range of 0 to 5, the bar runs from 0 to 50 and can step in tenths.
        /// </summary>
        private float multiple;
        /// <summary>
        /// Decimal places shown by the editor and used when a bar click is rounded back to a value.
        /// </summary>
        private int decimals;

        public EditBar()
        {
            this.InitializeComponent();

            this.progressBar.MouseDown += (sender, e) =>
            {
                // Maps the click's x offset inside the border onto the bar range and rounds to the
                // nearest position. For example, with a range of 0 to 50, width 102 and e.X 51,
                // the result is 50 * 50 / 100 + 0 = 25.
                int value = (int)Math.Round((this.progressBar.Properties.Maximum - this.progressBar.Properties.Minimum) * (double)(e.X - EditBar.ProgressBarBorderWidth) / (double)(this.progressBar.Width - EditBar.ProgressBarBorderWidth * 2) + this.progressBar.Properties.Minimum);

                // A click on the border can land past either end of the bar, so the position is
                // clamped.
                if (value > this.progressBar.Properties.Maximum)
                {
                    value = this.progressBar.Properties.Maximum;
                }
                else if (value < this.progressBar.Properties.Minimum)
                {
                    value = this.progressBar.Properties.Minimum;
                }
                this.progressBar.Position = value;
                // Divides by multiple to turn the position back into a value: with multiple 10 and
                // decimals 1, position 25 becomes 2.5. Setting the editor fires its change
                // handler, which moves the bar and raises this control's event.
                this.edit.Value = Math.Round((decimal)((double)value / (double)this.multiple), this.decimals);
            };

            this.edit.ValueChanged += (sender, e) =>
            {
                float value = (float)((DevExpress.XtraEditors.SpinEdit)(sender)).Value;
                // Truncates value times multiple to a bar position, which reverses the click
                // mapping; 2.57 with multiple 10 gives 25.
                this.progressBar.Position = (int)(value * this.multiple);

                // Forwards every editor change to subscribers, including changes made by this
                // control itself.
                if (this.ValueChanged != null)
                {
                    this.ValueChanged(this, EventArgs.Empty);
                }
            };
            this.btnDefault.Click += (sender, e) =>
            {
                this.edit.Value = (decimal)this.defaultValue;
            };

            // Runs this class's Enabled setter so that the bar, editor and button start in the
            // same state.
            this.Enabled = true;
        }

        /// <summary>
        /// Stores the settings that the bar mapping, clamping and tooltip read, then applies them.
        /// decimals 0 makes the editor integer-only, and the mask becomes "n" plus the count, e.g.
        /// n2 for two places.
        /// </summary>
        public void SetParameters(float minimum, float maximum, float defaultValue, int decimals = 0, float multiple = 1)
        {
            this.minimum = minimum;
            this.maximum = maximum;
            this.defaultValue = defaultValue;
            this.decimals = decimals;
            this.multiple = multiple;

            // The bar range is the float range scaled by multiple and truncated to int: 0.55 to
            // 2.5 with multiple 10 gives 5 to 25.
            this.progressBar.Properties.Minimum = (int)(minimum * multiple);
            this.progressBar.Properties.Maximum = (int)(maximum * multiple);
            this.progressBar.Properties.Minimum = (int)(minimum * multiple);

            this.edit.Properties.IsFloatValue = decimals > 0;
            this.edit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.edit.Properties.Mask.EditMask = "n" + decimals;
            this.edit.Properties.MinValue = (decimal)minimum;
            this.edit.Properties.MaxValue = (decimal)maximum;
            this.edit.Properties.MinValue = (decimal)minimum;

            // The tooltip shows the range and default, so it is rebuilt after they change.
            this.UpdateToolTip();
        }

        public void SetDefault()
        {
            this.edit.Value = (decimal)this.defaultValue;
        }

        #region Properties

        /// <summary>
        /// Reads and writes through the editor, clamping to the stored limits on both sides; with a
        /// maximum of 10, a value of 12 becomes 10.
        /// </summary>
        public float Value
        {
            get
            {
                float value = (float)((DevExpress.XtraEditors.SpinEdit)(this.edit)).Value;

                if (value < this.minimum)
                {
                    value = this.minimum;
                }
                else if (value > this.maximum)
                {
                    value = this.maximum;
                }

                return value;
            }
            set
            {
                if (value < this.minimum)
                {
                    value = this.minimum;
                }
                else if (value > this.maximum)
                {
                    value = this.maximum;
                }

                this.edit.Value = (decimal)value;
            }
        }

        /// <summary>
        /// Hides the base Enabled. The getter reports only the editor's state, while the setter
        /// switches the bar, editor and button together.
        /// </summary>
        public bool Enabled
        {
            get
            {
                return this.edit.Enabled;
            }

            set
            {
                this.progressBar.Enabled = value;

                this.edit.Enabled = value;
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
        /// Read-only leaves the editor enabled but not editable, while the bar and default button
        /// are disabled outright.
        /// </summary>
        public bool ReadOnly
        {
            get
            {
                return this.edit.Properties.ReadOnly;
            }

            set
            {
                this.progressBar.Enabled = !value;
                this.edit.Properties.ReadOnly = value;
                this.btnDefault.Enabled = !value;
            }
        }
        #endregion

        private void UpdateToolTip()
        {
            string unit = this.labelUnit.Text;

            // Fills the shared format with the unit, minimum, maximum and default as arguments 0
            // to 3, and gives the same text to every child control.
            string toolTip = string.Format(SR.EditBarToolTip, unit, this.minimum, this.maximum, this.defaultValue);

            this.labelUnit.ToolTip = this.btnDefault.ToolTip = this.progressBar.ToolTip = this.edit.ToolTip = this.labelCaption.ToolTip = toolTip;
        }

        #region Events

        /// <summary>
        /// Raised only from the editor's change handler, after the bar has been moved.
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
        /// Creates the five child controls and takes their fonts, layout and initial mask from the
        /// resources.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EditBar));
            this.labelCaption = new DevExpress.XtraEditors.LabelControl();
            this.progressBar = new DevExpress.XtraEditors.ProgressBarControl();
            this.edit = new DevExpress.XtraEditors.SpinEdit();
            this.btnDefault = new DevExpress.XtraEditors.SimpleButton();
            this.labelUnit = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.progressBar.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edit.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // labelCaption
            // 
            this.labelCaption.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelCaption.Appearance.Font")));
            this.labelCaption.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            resources.ApplyResources(this.labelCaption, "labelCaption");
            this.labelCaption.Name = "labelCaption";
            // 
            // progressBar
            // 
            resources.ApplyResources(this.progressBar, "progressBar");
            this.progressBar.Name = "progressBar";
            this.progressBar.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("progressBar.Properties.Appearance.Font")));
            // 
            // edit
            // 
            resources.ApplyResources(this.edit, "edit");
            this.edit.Name = "edit";
            this.edit.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("edit.Properties.Appearance.Font")));
            this.edit.Properties.Appearance.Options.UseFont = true;
            this.edit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.edit.Properties.IsFloatValue = false;
            this.edit.Properties.Mask.EditMask = resources.GetString("edit.Properties.Mask.EditMask");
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
            // EditBar
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.btnDefault);
            this.Controls.Add(this.labelUnit);
            this.Controls.Add(this.progressBar);
            this.Controls.Add(this.edit);
            this.Controls.Add(this.labelCaption);
            this.Name = "EditBar";
            resources.ApplyResources(this, "$this");
            ((System.ComponentModel.ISupportInitialize)(this.progressBar.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edit.Properties)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion Designer

        private DevExpress.XtraEditors.LabelControl labelCaption;
        private DevExpress.XtraEditors.ProgressBarControl progressBar;
        private DevExpress.XtraEditors.SpinEdit edit;
        private DevExpress.XtraEditors.SimpleButton btnDefault;
        private DevExpress.XtraEditors.LabelControl labelUnit;
    }
}
