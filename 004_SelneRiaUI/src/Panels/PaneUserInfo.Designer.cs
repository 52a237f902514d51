namespace SelneRia.UI.Panels
{
    partial class PaneUserInfo
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PaneUserInfo));
            this.labelMessage = new DevExpress.XtraEditors.LabelControl();
            this.panel1 = new System.Windows.Forms.Panel();
            this.pictureLoading = new DevExpress.XtraEditors.PictureEdit();
            this.panelConnecting = new System.Windows.Forms.Panel();
            this.panelNotLogin = new System.Windows.Forms.Panel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.circleImageView1 = new SelneRia.UI.Panels.CircleImageView();
            this.btnLogin = new DevExpress.XtraEditors.SimpleButton();
            this.panelLogon = new System.Windows.Forms.Panel();
            this.panel6 = new System.Windows.Forms.Panel();
            this.pictureFace = new SelneRia.UI.Panels.CircleImageView();
            this.labelDisplayName = new DevExpress.XtraEditors.LabelControl();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureLoading.Properties)).BeginInit();
            this.panelConnecting.SuspendLayout();
            this.panelNotLogin.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panelLogon.SuspendLayout();
            this.panel6.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelMessage
            // 
            this.labelMessage.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelMessage.Appearance.Font")));
            this.labelMessage.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("labelMessage.Appearance.ForeColor")));
            this.labelMessage.Cursor = System.Windows.Forms.Cursors.Default;
            resources.ApplyResources(this.labelMessage, "labelMessage");
            this.labelMessage.Name = "labelMessage";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.pictureLoading);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // pictureLoading
            // 
            this.pictureLoading.EditValue = global::SelneRia.UI.Properties.Resources.loading;
            resources.ApplyResources(this.pictureLoading, "pictureLoading");
            this.pictureLoading.Name = "pictureLoading";
            this.pictureLoading.Properties.AllowFocused = false;
            this.pictureLoading.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("pictureEdit1.Properties.Appearance.BackColor")));
            this.pictureLoading.Properties.Appearance.Options.UseBackColor = true;
            this.pictureLoading.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pictureLoading.Properties.ReadOnly = true;
            this.pictureLoading.Properties.ShowMenu = false;
            this.pictureLoading.Properties.ShowZoomSubMenu = DevExpress.Utils.DefaultBoolean.False;
            this.pictureLoading.Properties.ZoomPercent = 5D;
            // 
            // panelConnecting
            // 
            resources.ApplyResources(this.panelConnecting, "panelConnecting");
            this.panelConnecting.Controls.Add(this.panel1);
            this.panelConnecting.Controls.Add(this.labelMessage);
            this.panelConnecting.Name = "panelConnecting";
            // 
            // panelNotLogin
            // 
            resources.ApplyResources(this.panelNotLogin, "panelNotLogin");
            this.panelNotLogin.Controls.Add(this.panel4);
            this.panelNotLogin.Controls.Add(this.btnLogin);
            this.panelNotLogin.Name = "panelNotLogin";
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.circleImageView1);
            resources.ApplyResources(this.panel4, "panel4");
            this.panel4.Name = "panel4";
            // 
            // circleImageView1
            // 
            this.circleImageView1.Image = global::SelneRia.UI.Properties.Resources.user_noface_128;
            resources.ApplyResources(this.circleImageView1, "circleImageView1");
            this.circleImageView1.Name = "circleImageView1";
            // 
            // btnLogin
            // 
            this.btnLogin.AllowFocus = false;
            this.btnLogin.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("btnLogin.Appearance.BackColor")));
            this.btnLogin.Appearance.BackColor2 = ((System.Drawing.Color)(resources.GetObject("btnLogin.Appearance.BackColor2")));
            this.btnLogin.Appearance.BorderColor = ((System.Drawing.Color)(resources.GetObject("btnLogin.Appearance.BorderColor")));
            this.btnLogin.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("btnLogin.Appearance.Font")));
            this.btnLogin.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("btnLogin.Appearance.ForeColor")));
            this.btnLogin.Appearance.Options.UseBackColor = true;
            this.btnLogin.Appearance.Options.UseBorderColor = true;
            this.btnLogin.Appearance.Options.UseFont = true;
            this.btnLogin.Appearance.Options.UseForeColor = true;
            this.btnLogin.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            resources.ApplyResources(this.btnLogin, "btnLogin");
            this.btnLogin.Name = "btnLogin";
            // 
            // panelLogon
            // 
            resources.ApplyResources(this.panelLogon, "panelLogon");
            this.panelLogon.Controls.Add(this.panel6);
            this.panelLogon.Controls.Add(this.labelDisplayName);
            this.panelLogon.Name = "panelLogon";
            // 
            // panel6
            // 
            this.panel6.Controls.Add(this.pictureFace);
            resources.ApplyResources(this.panel6, "panel6");
            this.panel6.Name = "panel6";
            // 
            // pictureFace
            // 
            this.pictureFace.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureFace.Image = global::SelneRia.UI.Properties.Resources.user_noface_128;
            resources.ApplyResources(this.pictureFace, "pictureFace");
            this.pictureFace.Name = "pictureFace";
            // 
            // labelDisplayName
            // 
            this.labelDisplayName.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelDisplayName.Appearance.Font")));
            this.labelDisplayName.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("labelDisplayName.Appearance.ForeColor")));
            this.labelDisplayName.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.labelDisplayName, "labelDisplayName");
            this.labelDisplayName.Name = "labelDisplayName";
            // 
            // PaneUserInfo
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(23)))), ((int)(((byte)(23)))), ((int)(((byte)(23)))));
            this.Controls.Add(this.panelLogon);
            this.Controls.Add(this.panelNotLogin);
            this.Controls.Add(this.panelConnecting);
            resources.ApplyResources(this, "$this");
            this.Name = "PaneUserInfo";
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureLoading.Properties)).EndInit();
            this.panelConnecting.ResumeLayout(false);
            this.panelConnecting.PerformLayout();
            this.panelNotLogin.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.panelLogon.ResumeLayout(false);
            this.panelLogon.PerformLayout();
            this.panel6.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraEditors.LabelControl labelMessage;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panelConnecting;
        private System.Windows.Forms.Panel panelNotLogin;
        private System.Windows.Forms.Panel panelLogon;
        private System.Windows.Forms.Panel panel4;
        private CircleImageView circleImageView1;
        private System.Windows.Forms.Panel panel6;
        private CircleImageView pictureFace;
        private DevExpress.XtraEditors.LabelControl labelDisplayName;
        private DevExpress.XtraEditors.SimpleButton btnLogin;
        private DevExpress.XtraEditors.PictureEdit pictureLoading;
    }
}
