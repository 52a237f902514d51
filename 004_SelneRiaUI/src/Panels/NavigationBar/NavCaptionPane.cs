/*
 * Caption strip for the navigation bar: a full-width label shows the Text property in upper case,
 * and a click on the label raises CollapseRequired for the owner to handle.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.ComponentModel;
using DevExpress.XtraEditors;
using DevExpress.Utils;

namespace SelneRia.UI.Panels.NavigationBar {
	public class NavCaptionPane : XtraUserControl {
		private IContainer components;
		private LabelControl labelCaption;
		private string text = "";

		#region -- Constructor --
		public NavCaptionPane() {
			InitializeComponent();

			this.labelCaption.Click += new EventHandler(btnCollapse_Click);
			// The initial text is empty, which replaces the designer's placeholder and leaves the
			// label blank until Text is set.
			this.labelCaption.Text = this.text.ToUpper();
		}

		void btnCollapse_Click(object sender, EventArgs e) {
			// Raised with this pane as sender, not the label.
			if (CollapseRequired != null) {
				CollapseRequired(this, e);
			}
		}
		#endregion

		#region -- Event Handlers --
		public event EventHandler CollapseRequired;
		#endregion

		[Bindable(true)]
		[Browsable(true)]
		[DefaultValue("")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[EditorBrowsable(EditorBrowsableState.Always)]
		public override string Text {
			get { return this.text; }
			set {
				// Unchanged values are skipped, and null is stored as an empty string, so the
				// getter never returns null.
				if (this.text == value)
					return;

				this.text = value ?? "";
				this.labelCaption.Text = this.text.ToUpper();
			}
		}

		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent() {
			labelCaption = new LabelControl();
			SuspendLayout();
			// 
			// labelCaption
			// 
			labelCaption.Appearance.Font = new Font("Segoe UI", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			labelCaption.Appearance.ForeColor = Color.White;
			labelCaption.AutoSizeMode = LabelAutoSizeMode.Horizontal;
			labelCaption.Dock = DockStyle.Fill;
			labelCaption.Location = new Point(0, 0);
			labelCaption.Name = "labelCaption";
			labelCaption.Padding = new Padding(24, 0, 0, 0);
			labelCaption.Size = new Size(320, 46);
			labelCaption.TabIndex = 9;
			labelCaption.Text = "CAPTION";
			labelCaption.UseMnemonic = false;
			// 
			// NavCaptionPane
			// 
			Appearance.BackColor = Color.FromArgb(23, 23, 23);
			Appearance.Font = new Font("Segoe UI", 12F);
			Appearance.Options.UseBackColor = true;
			Appearance.Options.UseFont = true;
			AutoScaleMode = AutoScaleMode.None;
			Controls.Add(labelCaption);
			Name = "NavCaptionPane";
			Size = new Size(320, 46);
			ResumeLayout(false);

		}

	}
}
