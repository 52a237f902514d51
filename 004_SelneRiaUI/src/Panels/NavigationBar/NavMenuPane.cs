/*
 * Menu button strip for the navigation bar: a 48-pixel label with normal, hover and pressed images
 * acts as the button, and its click raises CollapseRequired with this pane as sender, leaving the
 * meaning of collapse to the subscriber.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.ComponentModel;
using DevExpress.XtraEditors;
using DevExpress.Utils;

namespace SelneRia.UI.Panels.NavigationBar {
	public class NavMenuPane : XtraUserControl {
		private IContainer components;
		LabelControl btnCollapse;

		#region -- Constructor --
		public NavMenuPane() {
			InitializeComponent();

			btnCollapse.Click += new EventHandler(btnCollapse_Click);
		}

		void btnCollapse_Click(object sender, EventArgs e) {
			if (CollapseRequired != null) {
				CollapseRequired(this, e);
			}
		}
		#endregion

		#region -- Event Handlers --
		public event EventHandler CollapseRequired;
		#endregion

		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent() {
			btnCollapse = new LabelControl();
			SuspendLayout();
			// 
			// btnCollapse
			// 
			btnCollapse.Appearance.Font = new Font("Segoe UI", 12F);
			btnCollapse.Appearance.HoverImage = SelneRia.UI.Properties.Resources.menu_hover_24;
			btnCollapse.Appearance.Image = SelneRia.UI.Properties.Resources.menu_normal_24;
			btnCollapse.Appearance.PressedImage = SelneRia.UI.Properties.Resources.menu_pressed_24;
			btnCollapse.AutoSizeMode = LabelAutoSizeMode.Horizontal;
			btnCollapse.Location = new Point(0, 0);
			btnCollapse.Name = "btnCollapse";
			btnCollapse.Size = new Size(48, 46);
			btnCollapse.TabIndex = 9;
			// 
			// NavMenuPane
			// 
			Appearance.BackColor = Color.FromArgb(23, 23, 23);
			Appearance.Font = new Font("Segoe UI", 12F);
			Appearance.Options.UseBackColor = true;
			Appearance.Options.UseFont = true;
			AutoScaleMode = AutoScaleMode.None;
			Controls.Add(btnCollapse);
			Name = "NavMenuPane";
			Size = new Size(320, 46);
			ResumeLayout(false);

		}
	}
}
