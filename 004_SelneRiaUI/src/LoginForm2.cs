using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace SelneRia.UI
{
    /// <summary>
    /// The member sign-in dialog. OK hands the e-mail and password to SessionManager, whose
    /// Login the caller then runs; "Sign in on the website" closes it with Abort. The user's
    /// settings, when given, keep the e-mail and, if asked, the password.
    /// </summary>
    public class LoginForm2 : XtraForm
    {
        private readonly IUserSettings settings;
        private readonly TextEdit txtEmail = new TextEdit();
        private readonly TextEdit txtPassword = new TextEdit();
        private readonly CheckEdit chkRemember = new CheckEdit();
        private readonly LabelControl labelError = new LabelControl();

        public LoginForm2(IUserSettings settings)
        {
            this.settings = settings;

            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ClientSize = new Size(360, 236);

            labelError.AutoSize = false;
            labelError.ForeColor = Color.Red;
            labelError.SetBounds(20, 12, 320, 36);
            AddLabel("E-mail", 56);
            txtEmail.SetBounds(20, 76, 320, 24);
            AddLabel("Password", 106);
            txtPassword.SetBounds(20, 126, 320, 24);
            txtPassword.PasswordChar = '●';
            chkRemember.Text = "Remember password";
            chkRemember.SetBounds(20, 156, 200, 24);

            var linkWeb = new LinkLabel { Text = "Sign in on the website", AutoSize = true, Location = new Point(20, 200) };
            linkWeb.LinkClicked += (sender, e) => this.DialogResult = DialogResult.Abort;
            var btnOK = new SimpleButton { Text = "Login", Bounds = new Rectangle(180, 194, 76, 28) };
            btnOK.Click += new EventHandler(btnOK_Click);
            var btnCancel = new SimpleButton { Text = "Cancel", DialogResult = DialogResult.Cancel, Bounds = new Rectangle(264, 194, 76, 28) };
            this.Controls.AddRange(new Control[] { labelError, txtEmail, txtPassword, chkRemember, linkWeb, btnOK, btnCancel });
            this.AcceptButton = btnOK;
            this.CancelButton = btnCancel;

            if (settings != null)
            {
                txtEmail.Text = settings.LoginEmail;
                chkRemember.Checked = settings.LoginRememberPassword;
                if (settings.LoginRememberPassword) txtPassword.Text = settings.LoginPassword;
            }
        }

        private void AddLabel(string text, int top)
        {
            this.Controls.Add(new LabelControl { Text = text, Location = new Point(20, top) });
        }

        /// <summary>
        /// Shown above the fields when the dialog opens again after a refused sign-in.
        /// </summary>
        public string ErrorMessage
        {
            get { return labelError.Text; }
            set { labelError.Text = value; }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (String.IsNullOrWhiteSpace(txtEmail.Text))
            {
                this.ErrorMessage = "Please enter your e-mail.";
                return;
            }
            if (String.IsNullOrEmpty(txtPassword.Text))
            {
                this.ErrorMessage = SR.Member_InputPassword;
                return;
            }

            SessionManager.Default.Email = txtEmail.Text.Trim();
            SessionManager.Default.Password = txtPassword.Text;
            if (settings != null)
            {
                settings.LoginEmail = SessionManager.Default.Email;
                settings.LoginRememberPassword = chkRemember.Checked;
                settings.LoginPassword = chkRemember.Checked ? txtPassword.Text : "";
                settings.Save();
            }

            this.ErrorMessage = "";
            this.DialogResult = DialogResult.OK;
        }
    }
}
