/*
 * A user control that takes the old password, a new password and its confirmation, checks them,
 * and then asks for a password change for the current user's email. Clicking OK clears the message
 * and runs DoValidate, which passes one shared CancelEventArgs through the three validating
 * handlers. Only if all pass does it send the request while a wait form is shown. UpdateUI keeps
 * both panels centred, shows the message panel only when ErrorMessage is non-empty, and sets the
 * height to fit; it runs on load, on resize and on each ErrorMessage change.
 */
using DevExpress.XtraEditors;
using System;
using System.ComponentModel;
using System.Text;
using System.Windows.Forms;
using System.Drawing;

namespace SelneRia.UI
{
    public class PaneChangePassword : XtraUserControl
    {
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.TextEdit txtNewPassword;
        private Brivono.Editors.Panels.PanelMessage panelMessage;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.SimpleButton btnOK;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.TextEdit txtNewPasswordConfirm;
        private DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider errorProvider;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.TextEdit txtOldPassword;

        public PaneChangePassword()
        {
            InitializeComponent();

            this.btnOK.Click += btnOK_Click;

            this.ErrorMessage = "";

            this.txtOldPassword.KeyPress += Password_KeyPress;
            this.txtNewPassword.KeyPress += Password_KeyPress;
            this.txtNewPasswordConfirm.KeyPress += Password_KeyPress;
        }

        private void Password_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Backspace (char 8) is let through unfiltered. Any other typed character that
            // Consts.isValidPassword rejects is swallowed by marking the key handled.
            if (e.KeyChar == 8) return;
            if (!Consts.isValidPassword(e.KeyChar))
            {
                e.Handled = true;
            }
        }

        #region Validate Methods

        private bool DoValidate()
        {
            // The handlers only ever set Cancel to true, so one failure makes the whole result
            // false. All three still run, so every bad field gets its own error mark.
            CancelEventArgs ce = new System.ComponentModel.CancelEventArgs(false);

            txtPassword_Validating(txtOldPassword, ce);
            txtPassword_Validating(txtNewPassword, ce);
            txtPasswordConfirm_Validating(txtNewPasswordConfirm, ce);

            if (ce.Cancel)
            {
                return false;
            }
            else
            {
                return true;
            }
        }

        private void txtPassword_Validating(object sender, CancelEventArgs e)
        {
            TextEdit txt = sender as TextEdit;

            // Any earlier mark is cleared first. Each failing check returns at once, so a field
            // shows at most one error.
            this.errorProvider.SetErrorType(sender as Control, DevExpress.XtraEditors.DXErrorProvider.ErrorType.None);

            string pass = txt.Text;
            if (string.IsNullOrEmpty(pass))
            {
                this.errorProvider.SetError(sender as Control, SR.Member_InputPassword);
                e.Cancel = true;
                return;
            }

            if (!Consts.isValidPassword(pass))
            {
                this.errorProvider.SetError(sender as Control, "Password contains invalid chars.");
                e.Cancel = true;
                return;
            }

            // 6 ~ 20
            if (pass.Length < 6 || pass.Length > 20)
            {
                this.errorProvider.SetError(sender as Control, SR.Member_Between_6_to_20);
                e.Cancel = true;
                return;
            }
        }

        private void txtPasswordConfirm_Validating(object sender, CancelEventArgs e)
        {
            this.errorProvider.SetErrorType(sender as Control, DevExpress.XtraEditors.DXErrorProvider.ErrorType.None);

            // The confirmation is compared only with the new-password text, as an exact ordinal
            // match. Its characters and length are covered through the new-password check.
            string orignalPass = this.txtNewPassword.Text;
            if (string.IsNullOrEmpty(this.txtNewPasswordConfirm.Text))
            {
                this.errorProvider.SetError(sender as Control, SR.Member_InputConfirmPassword);
                e.Cancel = true;
                return;
            }

            if (orignalPass != this.txtNewPasswordConfirm.Text)
            {
                this.errorProvider.SetError(sender as Control, SR.Member_PasswordsNotMatch);
                e.Cancel = true;
                return;
            }
        }

        #endregion


        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            UpdateUI();
        }

        private void UpdateUI()
        {
            // With no message, the input panel sits at y = 30; for Width 400 and panel width 300
            // that gives x = 50. Otherwise the message panel takes y = 30 and the input panel
            // starts at its bottom edge.
            if (string.IsNullOrEmpty(this.panelMessage.Text))
            {
                panelControl1.Location = new Point((this.Width - panelControl1.Width) / 2, 30);
                panelMessage.Visible = false;
            }
            else
            {
                panelMessage.Location = new Point((this.Width - panelMessage.Width) / 2, 30);
                panelControl1.Location = new Point((this.Width - panelControl1.Width) / 2, panelMessage.Bottom);
                panelMessage.Visible = true;
            }

            // Only the height changes: 30 pixels of margin below the input panel.
            this.ClientSize = new Size(this.ClientSize.Width, panelControl1.Bottom + 30);
        }

        public string ErrorMessage
        {
            get
            {
                return this.panelMessage.Text;
            }

            set
            {
                // An unchanged value returns early and skips the relayout.
                if (this.panelMessage.Text == value)
                {
                    return;
                }

                this.panelMessage.Text = value;
                UpdateUI();
            }
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            UpdateUI();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            this.ErrorMessage = "";
            if (!DoValidate()) return;

            try
            {
                MemberChangePasswordRequest req = new MemberChangePasswordRequest();

                // The wait form is disposed when Request returns or throws, since Request is
                // called synchronously on this thread.
                using (WaitForm wait = new WaitForm(this.FindForm(), SR.Member_Waiting, "Changing password..."))
                {
                    string email = LocalUserManager.Default.CurrentUser.Email;
                    req.Request(email, this.txtOldPassword.Text, this.txtNewPassword.Text);
                }

                XtraMessageBox.Show(this, "Password has been changed. You need to log in again.", "Success");

                // Setting DialogResult on the hosting form closes it when it is shown modally.
                this.FindForm().DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                // An exception whose message is exactly "Require Login." gets the same success
                // outcome as a normal return.
                if(ex.Message == "Require Login.")
                {
                    XtraMessageBox.Show(this, "Password has been changed. You need to log in again.", "Success");

                    this.FindForm().DialogResult = DialogResult.OK;
                }
                else
                {
                    // Any other failure shows its message and leaves the form open, so the user
                    // can try again.
                    XtraMessageBox.Show(this, "Failed to change password: " + ex.Message, SR.Member_RegisterFailed);
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Most layout and appearance values are loaded from the resource file. The three password
        /// boxes mask input with '●', and the OK button cannot take focus.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PaneChangePassword));
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.txtNewPassword = new DevExpress.XtraEditors.TextEdit();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.txtOldPassword = new DevExpress.XtraEditors.TextEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.txtNewPasswordConfirm = new DevExpress.XtraEditors.TextEdit();
            this.btnOK = new DevExpress.XtraEditors.SimpleButton();
            this.errorProvider = new DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider(this.components);
            this.panelMessage = new Brivono.Editors.Panels.PanelMessage();
            ((System.ComponentModel.ISupportInitialize)(this.txtNewPassword.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtOldPassword.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNewPasswordConfirm.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // labelControl3
            // 
            resources.ApplyResources(this.labelControl3, "labelControl3");
            this.labelControl3.Appearance.DisabledImage = ((System.Drawing.Image)(resources.GetObject("labelControl3.Appearance.DisabledImage")));
            this.labelControl3.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl3.Appearance.Font")));
            this.labelControl3.Appearance.FontSizeDelta = ((int)(resources.GetObject("labelControl3.Appearance.FontSizeDelta")));
            this.labelControl3.Appearance.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("labelControl3.Appearance.FontStyleDelta")));
            this.labelControl3.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("labelControl3.Appearance.GradientMode")));
            this.labelControl3.Appearance.HoverImage = ((System.Drawing.Image)(resources.GetObject("labelControl3.Appearance.HoverImage")));
            this.labelControl3.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("labelControl3.Appearance.Image")));
            this.labelControl3.Appearance.PressedImage = ((System.Drawing.Image)(resources.GetObject("labelControl3.Appearance.PressedImage")));
            this.labelControl3.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.labelControl3.Name = "labelControl3";
            // 
            // txtNewPassword
            // 
            resources.ApplyResources(this.txtNewPassword, "txtNewPassword");
            this.txtNewPassword.EnterMoveNextControl = true;
            this.txtNewPassword.Name = "txtNewPassword";
            this.txtNewPassword.Properties.AccessibleDescription = resources.GetString("txtNewPassword.Properties.AccessibleDescription");
            this.txtNewPassword.Properties.AccessibleName = resources.GetString("txtNewPassword.Properties.AccessibleName");
            this.txtNewPassword.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("txtNewPassword.Properties.Appearance.Font")));
            this.txtNewPassword.Properties.Appearance.FontSizeDelta = ((int)(resources.GetObject("txtNewPassword.Properties.Appearance.FontSizeDelta")));
            this.txtNewPassword.Properties.Appearance.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("txtNewPassword.Properties.Appearance.FontStyleDelta")));
            this.txtNewPassword.Properties.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("txtNewPassword.Properties.Appearance.GradientMode")));
            this.txtNewPassword.Properties.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("txtNewPassword.Properties.Appearance.Image")));
            this.txtNewPassword.Properties.Appearance.Options.UseFont = true;
            this.txtNewPassword.Properties.AutoHeight = ((bool)(resources.GetObject("txtNewPassword.Properties.AutoHeight")));
            this.txtNewPassword.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("txtNewPassword.Properties.Mask.AutoComplete")));
            this.txtNewPassword.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("txtNewPassword.Properties.Mask.BeepOnError")));
            this.txtNewPassword.Properties.Mask.EditMask = resources.GetString("txtNewPassword.Properties.Mask.EditMask");
            this.txtNewPassword.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("txtNewPassword.Properties.Mask.IgnoreMaskBlank")));
            this.txtNewPassword.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("txtNewPassword.Properties.Mask.MaskType")));
            this.txtNewPassword.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("txtNewPassword.Properties.Mask.PlaceHolder")));
            this.txtNewPassword.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("txtNewPassword.Properties.Mask.SaveLiteral")));
            this.txtNewPassword.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("txtNewPassword.Properties.Mask.ShowPlaceHolders")));
            this.txtNewPassword.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("txtNewPassword.Properties.Mask.UseMaskAsDisplayFormat")));
            this.txtNewPassword.Properties.NullValuePrompt = resources.GetString("txtNewPassword.Properties.NullValuePrompt");
            this.txtNewPassword.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("txtNewPassword.Properties.NullValuePromptShowForEmptyValue")));
            this.txtNewPassword.Properties.PasswordChar = '●';
            // 
            // panelControl1
            // 
            resources.ApplyResources(this.panelControl1, "panelControl1");
            this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl1.Controls.Add(this.labelControl2);
            this.panelControl1.Controls.Add(this.txtOldPassword);
            this.panelControl1.Controls.Add(this.labelControl1);
            this.panelControl1.Controls.Add(this.txtNewPasswordConfirm);
            this.panelControl1.Controls.Add(this.btnOK);
            this.panelControl1.Controls.Add(this.labelControl3);
            this.panelControl1.Controls.Add(this.txtNewPassword);
            this.panelControl1.Name = "panelControl1";
            // 
            // labelControl2
            // 
            resources.ApplyResources(this.labelControl2, "labelControl2");
            this.labelControl2.Appearance.DisabledImage = ((System.Drawing.Image)(resources.GetObject("labelControl2.Appearance.DisabledImage")));
            this.labelControl2.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl2.Appearance.Font")));
            this.labelControl2.Appearance.FontSizeDelta = ((int)(resources.GetObject("labelControl2.Appearance.FontSizeDelta")));
            this.labelControl2.Appearance.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("labelControl2.Appearance.FontStyleDelta")));
            this.labelControl2.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("labelControl2.Appearance.GradientMode")));
            this.labelControl2.Appearance.HoverImage = ((System.Drawing.Image)(resources.GetObject("labelControl2.Appearance.HoverImage")));
            this.labelControl2.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("labelControl2.Appearance.Image")));
            this.labelControl2.Appearance.PressedImage = ((System.Drawing.Image)(resources.GetObject("labelControl2.Appearance.PressedImage")));
            this.labelControl2.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.labelControl2.Name = "labelControl2";
            // 
            // txtOldPassword
            // 
            resources.ApplyResources(this.txtOldPassword, "txtOldPassword");
            this.txtOldPassword.EnterMoveNextControl = true;
            this.txtOldPassword.Name = "txtOldPassword";
            this.txtOldPassword.Properties.AccessibleDescription = resources.GetString("txtOldPassword.Properties.AccessibleDescription");
            this.txtOldPassword.Properties.AccessibleName = resources.GetString("txtOldPassword.Properties.AccessibleName");
            this.txtOldPassword.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("txtOldPassword.Properties.Appearance.Font")));
            this.txtOldPassword.Properties.Appearance.FontSizeDelta = ((int)(resources.GetObject("txtOldPassword.Properties.Appearance.FontSizeDelta")));
            this.txtOldPassword.Properties.Appearance.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("txtOldPassword.Properties.Appearance.FontStyleDelta")));
            this.txtOldPassword.Properties.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("txtOldPassword.Properties.Appearance.GradientMode")));
            this.txtOldPassword.Properties.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("txtOldPassword.Properties.Appearance.Image")));
            this.txtOldPassword.Properties.Appearance.Options.UseFont = true;
            this.txtOldPassword.Properties.AutoHeight = ((bool)(resources.GetObject("txtOldPassword.Properties.AutoHeight")));
            this.txtOldPassword.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("txtOldPassword.Properties.Mask.AutoComplete")));
            this.txtOldPassword.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("txtOldPassword.Properties.Mask.BeepOnError")));
            this.txtOldPassword.Properties.Mask.EditMask = resources.GetString("txtOldPassword.Properties.Mask.EditMask");
            this.txtOldPassword.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("txtOldPassword.Properties.Mask.IgnoreMaskBlank")));
            this.txtOldPassword.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("txtOldPassword.Properties.Mask.MaskType")));
            this.txtOldPassword.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("txtOldPassword.Properties.Mask.PlaceHolder")));
            this.txtOldPassword.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("txtOldPassword.Properties.Mask.SaveLiteral")));
            this.txtOldPassword.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("txtOldPassword.Properties.Mask.ShowPlaceHolders")));
            this.txtOldPassword.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("txtOldPassword.Properties.Mask.UseMaskAsDisplayFormat")));
            this.txtOldPassword.Properties.NullValuePrompt = resources.GetString("txtOldPassword.Properties.NullValuePrompt");
            this.txtOldPassword.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("txtOldPassword.Properties.NullValuePromptShowForEmptyValue")));
            this.txtOldPassword.Properties.PasswordChar = '●';
            // 
            // labelControl1
            // 
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Appearance.DisabledImage = ((System.Drawing.Image)(resources.GetObject("labelControl1.Appearance.DisabledImage")));
            this.labelControl1.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl1.Appearance.Font")));
            this.labelControl1.Appearance.FontSizeDelta = ((int)(resources.GetObject("labelControl1.Appearance.FontSizeDelta")));
            this.labelControl1.Appearance.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("labelControl1.Appearance.FontStyleDelta")));
            this.labelControl1.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("labelControl1.Appearance.GradientMode")));
            this.labelControl1.Appearance.HoverImage = ((System.Drawing.Image)(resources.GetObject("labelControl1.Appearance.HoverImage")));
            this.labelControl1.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("labelControl1.Appearance.Image")));
            this.labelControl1.Appearance.PressedImage = ((System.Drawing.Image)(resources.GetObject("labelControl1.Appearance.PressedImage")));
            this.labelControl1.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.labelControl1.Name = "labelControl1";
            // 
            // txtNewPasswordConfirm
            // 
            resources.ApplyResources(this.txtNewPasswordConfirm, "txtNewPasswordConfirm");
            this.txtNewPasswordConfirm.EnterMoveNextControl = true;
            this.txtNewPasswordConfirm.Name = "txtNewPasswordConfirm";
            this.txtNewPasswordConfirm.Properties.AccessibleDescription = resources.GetString("txtNewPasswordConfirm.Properties.AccessibleDescription");
            this.txtNewPasswordConfirm.Properties.AccessibleName = resources.GetString("txtNewPasswordConfirm.Properties.AccessibleName");
            this.txtNewPasswordConfirm.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("txtNewPasswordConfirm.Properties.Appearance.Font")));
            this.txtNewPasswordConfirm.Properties.Appearance.FontSizeDelta = ((int)(resources.GetObject("txtNewPasswordConfirm.Properties.Appearance.FontSizeDelta")));
            this.txtNewPasswordConfirm.Properties.Appearance.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("txtNewPasswordConfirm.Properties.Appearance.FontStyleDelta")));
            this.txtNewPasswordConfirm.Properties.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("txtNewPasswordConfirm.Properties.Appearance.GradientMode")));
            this.txtNewPasswordConfirm.Properties.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("txtNewPasswordConfirm.Properties.Appearance.Image")));
            this.txtNewPasswordConfirm.Properties.Appearance.Options.UseFont = true;
            this.txtNewPasswordConfirm.Properties.AutoHeight = ((bool)(resources.GetObject("txtNewPasswordConfirm.Properties.AutoHeight")));
            this.txtNewPasswordConfirm.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("txtNewPasswordConfirm.Properties.Mask.AutoComplete")));
            this.txtNewPasswordConfirm.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("txtNewPasswordConfirm.Properties.Mask.BeepOnError")));
            this.txtNewPasswordConfirm.Properties.Mask.EditMask = resources.GetString("txtNewPasswordConfirm.Properties.Mask.EditMask");
            this.txtNewPasswordConfirm.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("txtNewPasswordConfirm.Properties.Mask.IgnoreMaskBlank")));
            this.txtNewPasswordConfirm.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("txtNewPasswordConfirm.Properties.Mask.MaskType")));
            this.txtNewPasswordConfirm.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("txtNewPasswordConfirm.Properties.Mask.PlaceHolder")));
            this.txtNewPasswordConfirm.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("txtNewPasswordConfirm.Properties.Mask.SaveLiteral")));
            this.txtNewPasswordConfirm.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("txtNewPasswordConfirm.Properties.Mask.ShowPlaceHolders")));
            this.txtNewPasswordConfirm.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("txtNewPasswordConfirm.Properties.Mask.UseMaskAsDisplayFormat")));
            this.txtNewPasswordConfirm.Properties.NullValuePrompt = resources.GetString("txtNewPasswordConfirm.Properties.NullValuePrompt");
            this.txtNewPasswordConfirm.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("txtNewPasswordConfirm.Properties.NullValuePromptShowForEmptyValue")));
            this.txtNewPasswordConfirm.Properties.PasswordChar = '●';
            // 
            // btnOK
            // 
            resources.ApplyResources(this.btnOK, "btnOK");
            this.btnOK.AllowFocus = false;
            this.btnOK.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("btnOK.Appearance.Font")));
            this.btnOK.Appearance.FontSizeDelta = ((int)(resources.GetObject("btnOK.Appearance.FontSizeDelta")));
            this.btnOK.Appearance.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("btnOK.Appearance.FontStyleDelta")));
            this.btnOK.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("btnOK.Appearance.GradientMode")));
            this.btnOK.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("btnOK.Appearance.Image")));
            this.btnOK.Appearance.Options.UseFont = true;
            this.btnOK.Name = "btnOK";
            // 
            // errorProvider
            // 
            this.errorProvider.ContainerControl = this;
            // 
            // panelMessage
            // 
            resources.ApplyResources(this.panelMessage, "panelMessage");
            this.panelMessage.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("panelMessage.Appearance.BackColor")));
            this.panelMessage.Appearance.FontSizeDelta = ((int)(resources.GetObject("panelMessage.Appearance.FontSizeDelta")));
            this.panelMessage.Appearance.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("panelMessage.Appearance.FontStyleDelta")));
            this.panelMessage.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("panelMessage.Appearance.GradientMode")));
            this.panelMessage.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("panelMessage.Appearance.Image")));
            this.panelMessage.Appearance.Options.UseBackColor = true;
            this.panelMessage.Name = "panelMessage";
            // 
            // PaneChangePassword
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.panelControl1);
            this.Controls.Add(this.panelMessage);
            this.Name = "PaneChangePassword";
            ((System.ComponentModel.ISupportInitialize)(this.txtNewPassword.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtOldPassword.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNewPasswordConfirm.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
