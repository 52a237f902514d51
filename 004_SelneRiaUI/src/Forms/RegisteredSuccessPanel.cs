/*
 * Shows a thank-you message after registration. Pressing OK sets the DialogResult of the form that
 * hosts it, which closes that form when it is shown modally.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.XtraEditors;

namespace SelneRia.UI.Forms
{
	public class RegisteredSuccessPanel : XtraUserControl
	{
		private IContainer components;

		private SimpleButton btnOK;

		private LabelControl labelControl2;

		public RegisteredSuccessPanel()
		{
			this.InitializeComponent();
			this.btnOK.Click += new EventHandler(this.btnOK_Click);
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			// FindForm returns null when the panel sits on no form, so the panel must be hosted
			// before OK is pressed.
			base.FindForm().DialogResult = System.Windows.Forms.DialogResult.OK;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.btnOK = new SimpleButton();
			this.labelControl2 = new LabelControl();
			base.SuspendLayout();
			this.btnOK.AllowFocus = false;
			this.btnOK.Appearance.Font = new System.Drawing.Font("Tahoma", 11f, System.Drawing.FontStyle.Bold);
			this.btnOK.Appearance.Options.UseFont = true;
			this.btnOK.Location = new System.Drawing.Point(117, 247);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(237, 35);
			this.btnOK.TabIndex = 3;
			this.btnOK.Text = "OK";
			this.labelControl2.Appearance.Font = new System.Drawing.Font("Tahoma", 12f, System.Drawing.FontStyle.Bold);
			this.labelControl2.Location = new System.Drawing.Point(8, 84);
			this.labelControl2.Name = "labelControl2";
			this.labelControl2.Size = new System.Drawing.Size(470, 74);
			this.labelControl2.TabIndex = 4;
			this.labelControl2.Text = "Thanks for registering.\r\n\r\nYour Brivono RC+ Edition is now fully licensed.\r\n\r\nPlease click OK to continue.";
			base.AutoScaleMode = AutoScaleMode.None;
			base.Controls.Add(this.labelControl2);
			base.Controls.Add(this.btnOK);
			base.Name = "UserControl1";
			base.Size = new System.Drawing.Size(472, 432);
			base.ResumeLayout(false);
		}
	}
}
