namespace SelneRia.UI.Panels.Members
{
    partial class PaneLogin
    {

        /// <summary>
        ///  Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        ///
        ///</summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        ///</summary>
        private void InitializeComponent()
        {
            this.btnLogin = new DevExpress.XtraEditors.SimpleButton();
            this.pictureFace = new SelneRia.UI.Panels.CircleImageView();
            this.SuspendLayout();
            // 
            // btnLogin
            // 
            this.btnLogin.AllowFocus = false;
            this.btnLogin.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(142)))), ((int)(((byte)(29)))));
            this.btnLogin.Appearance.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(142)))), ((int)(((byte)(29)))));
            this.btnLogin.Appearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(142)))), ((int)(((byte)(29)))));
            this.btnLogin.Appearance.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.btnLogin.Appearance.Options.UseBackColor = true;
            this.btnLogin.Appearance.Options.UseBorderColor = true;
            this.btnLogin.Appearance.Options.UseFont = true;
            this.btnLogin.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.btnLogin.Location = new System.Drawing.Point(247, 216);
            this.btnLogin.Name = "btnLogin";
            this.btnLogin.Size = new System.Drawing.Size(96, 28);
            this.btnLogin.TabIndex = 209;
            this.btnLogin.Text = "Login";
            // 
            // pictureFace
            // 
            this.pictureFace.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.pictureFace.Image = global::SelneRia.UI.Properties.Resources.user_noface_128;
            this.pictureFace.Location = new System.Drawing.Point(247, 114);
            this.pictureFace.Name = "pictureFace";
            this.pictureFace.Size = new System.Drawing.Size(96, 96);
            this.pictureFace.TabIndex = 210;
            this.pictureFace.Text = "circleImageView1";
            // 
            // PanelLogo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pictureFace);
            this.Controls.Add(this.btnLogin);
            this.Name = "PaneLogo";
            this.Size = new System.Drawing.Size(600, 400);
            this.ResumeLayout(false);
        }



        #endregion
        private DevExpress.XtraEditors.SimpleButton btnLogin;
        private CircleImageView pictureFace;
    }
}
