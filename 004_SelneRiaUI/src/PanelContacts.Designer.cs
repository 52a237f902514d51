using SelneRia.UI.Properties;
namespace SelneRia.UI
{
    partial class PanelContacts
    {
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.LabelControl btnEmail;
        private DevExpress.XtraEditors.LabelControl btnWechat;
        private DevExpress.XtraEditors.LabelControl btnWeibo;
        private DevExpress.XtraEditors.LabelControl btnFacebook;
        private DevExpress.XtraEditors.LabelControl btnYoutube;
        private DevExpress.XtraEditors.LabelControl labelFacebook;
        private DevExpress.XtraEditors.LabelControl labelYoutube;
        private DevExpress.XtraEditors.LabelControl labelEmail;
        private DevExpress.XtraEditors.LabelControl labelWeibo;
        private System.Windows.Forms.Button btnCopy_Facebook;
        private System.Windows.Forms.Button btnCopy_Youtube;
        private System.Windows.Forms.Button btnCopy_Email;
        private System.Windows.Forms.Button btnCopy_Weibo;
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.btnEmail = new DevExpress.XtraEditors.LabelControl();
            this.btnWechat = new DevExpress.XtraEditors.LabelControl();
            this.btnWeibo = new DevExpress.XtraEditors.LabelControl();
            this.btnFacebook = new DevExpress.XtraEditors.LabelControl();
            this.btnYoutube = new DevExpress.XtraEditors.LabelControl();
            this.labelFacebook = new DevExpress.XtraEditors.LabelControl();
            this.labelYoutube = new DevExpress.XtraEditors.LabelControl();
            this.labelEmail = new DevExpress.XtraEditors.LabelControl();
            this.labelWeibo = new DevExpress.XtraEditors.LabelControl();
            this.btnCopy_Facebook = new System.Windows.Forms.Button();
            this.btnCopy_Youtube = new System.Windows.Forms.Button();
            this.btnCopy_Email = new System.Windows.Forms.Button();
            this.btnCopy_Weibo = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // btnEmail
            // 
            this.btnEmail.Appearance.Image = global::SelneRia.UI.Properties.Resources.contact_email_24;
            this.btnEmail.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.btnEmail.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnEmail.Location = new System.Drawing.Point(3, 75);
            this.btnEmail.Name = "btnEmail";
            this.btnEmail.Size = new System.Drawing.Size(30, 30);
            this.btnEmail.TabIndex = 0;
            // 
            // btnWechat
            // 
            this.btnWechat.Appearance.Image = global::SelneRia.UI.Properties.Resources.contact_wechat_24;
            this.btnWechat.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.btnWechat.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnWechat.Location = new System.Drawing.Point(3, 147);
            this.btnWechat.Name = "btnWechat";
            this.btnWechat.Size = new System.Drawing.Size(30, 30);
            this.btnWechat.TabIndex = 3;
            // 
            // btnWeibo
            // 
            this.btnWeibo.Appearance.Image = global::SelneRia.UI.Properties.Resources.contact_weibo_24;
            this.btnWeibo.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.btnWeibo.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnWeibo.Location = new System.Drawing.Point(3, 111);
            this.btnWeibo.Name = "btnWeibo";
            this.btnWeibo.Size = new System.Drawing.Size(30, 30);
            this.btnWeibo.TabIndex = 4;
            // 
            // btnFacebook
            // 
            this.btnFacebook.Appearance.Image = global::SelneRia.UI.Properties.Resources.contact_facebook_24;
            this.btnFacebook.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.btnFacebook.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnFacebook.Location = new System.Drawing.Point(3, 3);
            this.btnFacebook.Name = "btnFacebook";
            this.btnFacebook.Size = new System.Drawing.Size(30, 30);
            this.btnFacebook.TabIndex = 6;
            // 
            // btnYoutube
            // 
            this.btnYoutube.Appearance.Image = global::SelneRia.UI.Properties.Resources.contact_youtube_24;
            this.btnYoutube.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.btnYoutube.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnYoutube.Location = new System.Drawing.Point(3, 39);
            this.btnYoutube.Name = "btnYoutube";
            this.btnYoutube.Size = new System.Drawing.Size(30, 30);
            this.btnYoutube.TabIndex = 5;
            // 
            // labelFacebook
            // 
            this.labelFacebook.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.labelFacebook.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.labelFacebook.Appearance.TextOptions.HotkeyPrefix = DevExpress.Utils.HKeyPrefix.None;
            this.labelFacebook.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.labelFacebook.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.labelFacebook.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelFacebook.Cursor = System.Windows.Forms.Cursors.Hand;
            this.labelFacebook.Location = new System.Drawing.Point(40, 3);
            this.labelFacebook.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.labelFacebook.Name = "labelFacebook";
            this.labelFacebook.Size = new System.Drawing.Size(359, 30);
            this.labelFacebook.TabIndex = 228;
            this.labelFacebook.Text = "https://www.facebook.com/ExampleCompany";
            this.labelFacebook.UseMnemonic = false;
            // 
            // labelYoutube
            // 
            this.labelYoutube.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.labelYoutube.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.labelYoutube.Appearance.TextOptions.HotkeyPrefix = DevExpress.Utils.HKeyPrefix.None;
            this.labelYoutube.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.labelYoutube.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.labelYoutube.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelYoutube.Cursor = System.Windows.Forms.Cursors.Hand;
            this.labelYoutube.Location = new System.Drawing.Point(40, 39);
            this.labelYoutube.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.labelYoutube.Name = "labelYoutube";
            this.labelYoutube.Size = new System.Drawing.Size(359, 30);
            this.labelYoutube.TabIndex = 229;
            this.labelYoutube.Text = "https://www.youtube.com/channel/EXAMPLE_CHANNEL_ID";
            this.labelYoutube.UseMnemonic = false;
            // 
            // labelEmail
            // 
            this.labelEmail.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.labelEmail.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.labelEmail.Appearance.TextOptions.HotkeyPrefix = DevExpress.Utils.HKeyPrefix.None;
            this.labelEmail.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.labelEmail.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.labelEmail.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelEmail.Cursor = System.Windows.Forms.Cursors.Hand;
            this.labelEmail.Location = new System.Drawing.Point(40, 75);
            this.labelEmail.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.labelEmail.Name = "labelEmail";
            this.labelEmail.Size = new System.Drawing.Size(359, 30);
            this.labelEmail.TabIndex = 230;
            this.labelEmail.Text = "support@company.example";
            this.labelEmail.UseMnemonic = false;
            // 
            // labelWeibo
            // 
            this.labelWeibo.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.labelWeibo.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.labelWeibo.Appearance.TextOptions.HotkeyPrefix = DevExpress.Utils.HKeyPrefix.None;
            this.labelWeibo.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.labelWeibo.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.labelWeibo.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelWeibo.Cursor = System.Windows.Forms.Cursors.Hand;
            this.labelWeibo.Location = new System.Drawing.Point(40, 111);
            this.labelWeibo.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.labelWeibo.Name = "labelWeibo";
            this.labelWeibo.Size = new System.Drawing.Size(359, 30);
            this.labelWeibo.TabIndex = 231;
            this.labelWeibo.Text = "http://weibo.com/examplecompany";
            this.labelWeibo.UseMnemonic = false;
            // 
            // btnCopy_Facebook
            // 
            this.btnCopy_Facebook.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCopy_Facebook.Location = new System.Drawing.Point(406, 5);
            this.btnCopy_Facebook.Name = "btnCopy_Facebook";
            this.btnCopy_Facebook.Size = new System.Drawing.Size(50, 26);
            this.btnCopy_Facebook.TabIndex = 227;
            this.btnCopy_Facebook.Text = "Copy";
            this.btnCopy_Facebook.UseVisualStyleBackColor = true;
            // 
            // btnCopy_Youtube
            // 
            this.btnCopy_Youtube.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCopy_Youtube.Location = new System.Drawing.Point(406, 41);
            this.btnCopy_Youtube.Name = "btnCopy_Youtube";
            this.btnCopy_Youtube.Size = new System.Drawing.Size(50, 26);
            this.btnCopy_Youtube.TabIndex = 232;
            this.btnCopy_Youtube.Text = "Copy";
            this.btnCopy_Youtube.UseVisualStyleBackColor = true;
            // 
            // btnCopy_Email
            // 
            this.btnCopy_Email.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCopy_Email.Location = new System.Drawing.Point(406, 77);
            this.btnCopy_Email.Name = "btnCopy_Email";
            this.btnCopy_Email.Size = new System.Drawing.Size(50, 26);
            this.btnCopy_Email.TabIndex = 233;
            this.btnCopy_Email.Text = "Copy";
            this.btnCopy_Email.UseVisualStyleBackColor = true;
            // 
            // btnCopy_Weibo
            // 
            this.btnCopy_Weibo.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCopy_Weibo.Location = new System.Drawing.Point(406, 112);
            this.btnCopy_Weibo.Name = "btnCopy_Weibo";
            this.btnCopy_Weibo.Size = new System.Drawing.Size(50, 26);
            this.btnCopy_Weibo.TabIndex = 234;
            this.btnCopy_Weibo.Text = "Copy";
            this.btnCopy_Weibo.UseVisualStyleBackColor = true;
            // 
            // PanelContacts
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.btnCopy_Weibo);
            this.Controls.Add(this.btnCopy_Email);
            this.Controls.Add(this.btnCopy_Youtube);
            this.Controls.Add(this.labelWeibo);
            this.Controls.Add(this.labelEmail);
            this.Controls.Add(this.labelYoutube);
            this.Controls.Add(this.btnCopy_Facebook);
            this.Controls.Add(this.labelFacebook);
            this.Controls.Add(this.btnFacebook);
            this.Controls.Add(this.btnYoutube);
            this.Controls.Add(this.btnWeibo);
            this.Controls.Add(this.btnWechat);
            this.Controls.Add(this.btnEmail);
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "PanelContacts";
            this.Size = new System.Drawing.Size(488, 192);
            this.ResumeLayout(false);
        }
    }
}
