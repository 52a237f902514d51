namespace SelneRia.UI.Panels.Downloads
{
    partial class DownloadDetailsPane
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DownloadDetailsPane));
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.btnInstall = new DevExpress.XtraEditors.SimpleButton();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.labelSupportedBy = new DevExpress.XtraEditors.LabelControl();
            this.txtResourceDesc = new DevExpress.XtraEditors.LabelControl();
            this.audioPlayerPanel1 = new Panels.AudioPlayer.AudioPlayerPane();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelControl1
            // 
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl1.Appearance.Font")));
            this.labelControl1.Appearance.FontSizeDelta = ((int)(resources.GetObject("labelControl1.Appearance.FontSizeDelta")));
            this.labelControl1.Appearance.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("labelControl1.Appearance.FontStyleDelta")));
            this.labelControl1.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("labelControl1.Appearance.GradientMode")));
            this.labelControl1.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("labelControl1.Appearance.Image")));
            this.labelControl1.Appearance.Options.UseFont = true;
            this.labelControl1.Appearance.Options.UseTextOptions = true;
            this.labelControl1.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.UseMnemonic = false;
            // 
            // btnInstall
            // 
            resources.ApplyResources(this.btnInstall, "btnInstall");
            this.btnInstall.AllowFocus = false;
            this.btnInstall.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("btnInstall.Appearance.BackColor")));
            this.btnInstall.Appearance.BackColor2 = ((System.Drawing.Color)(resources.GetObject("btnInstall.Appearance.BackColor2")));
            this.btnInstall.Appearance.BorderColor = ((System.Drawing.Color)(resources.GetObject("btnInstall.Appearance.BorderColor")));
            this.btnInstall.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("btnInstall.Appearance.Font")));
            this.btnInstall.Appearance.FontSizeDelta = ((int)(resources.GetObject("btnInstall.Appearance.FontSizeDelta")));
            this.btnInstall.Appearance.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("btnInstall.Appearance.FontStyleDelta")));
            this.btnInstall.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("btnInstall.Appearance.ForeColor")));
            this.btnInstall.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("btnInstall.Appearance.GradientMode")));
            this.btnInstall.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("btnInstall.Appearance.Image")));
            this.btnInstall.Appearance.Options.UseBackColor = true;
            this.btnInstall.Appearance.Options.UseBorderColor = true;
            this.btnInstall.Appearance.Options.UseFont = true;
            this.btnInstall.Appearance.Options.UseForeColor = true;
            this.btnInstall.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.btnInstall.Name = "btnInstall";
            // 
            // panelControl1
            // 
            resources.ApplyResources(this.panelControl1, "panelControl1");
            this.panelControl1.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("panelControl1.Appearance.BackColor")));
            this.panelControl1.Appearance.FontSizeDelta = ((int)(resources.GetObject("panelControl1.Appearance.FontSizeDelta")));
            this.panelControl1.Appearance.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("panelControl1.Appearance.FontStyleDelta")));
            this.panelControl1.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("panelControl1.Appearance.GradientMode")));
            this.panelControl1.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("panelControl1.Appearance.Image")));
            this.panelControl1.Appearance.Options.UseBackColor = true;
            this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl1.Controls.Add(this.labelSupportedBy);
            this.panelControl1.Controls.Add(this.txtResourceDesc);
            this.panelControl1.Controls.Add(this.audioPlayerPanel1);
            this.panelControl1.Controls.Add(this.btnInstall);
            this.panelControl1.Controls.Add(this.labelControl1);
            this.panelControl1.Name = "panelControl1";
            // 
            // labelSupportedBy
            // 
            resources.ApplyResources(this.labelSupportedBy, "labelSupportedBy");
            this.labelSupportedBy.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelSupportedBy.Appearance.Font")));
            this.labelSupportedBy.Appearance.FontSizeDelta = ((int)(resources.GetObject("labelSupportedBy.Appearance.FontSizeDelta")));
            this.labelSupportedBy.Appearance.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("labelSupportedBy.Appearance.FontStyleDelta")));
            this.labelSupportedBy.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("labelSupportedBy.Appearance.GradientMode")));
            this.labelSupportedBy.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("labelSupportedBy.Appearance.Image")));
            this.labelSupportedBy.Appearance.Options.UseFont = true;
            this.labelSupportedBy.Appearance.Options.UseTextOptions = true;
            this.labelSupportedBy.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelSupportedBy.Name = "labelSupportedBy";
            this.labelSupportedBy.UseMnemonic = false;
            // 
            // txtResourceDesc
            // 
            resources.ApplyResources(this.txtResourceDesc, "txtResourceDesc");
            this.txtResourceDesc.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("txtResourceDesc.Appearance.Font")));
            this.txtResourceDesc.Appearance.FontSizeDelta = ((int)(resources.GetObject("txtResourceDesc.Appearance.FontSizeDelta")));
            this.txtResourceDesc.Appearance.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("txtResourceDesc.Appearance.FontStyleDelta")));
            this.txtResourceDesc.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("txtResourceDesc.Appearance.GradientMode")));
            this.txtResourceDesc.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("txtResourceDesc.Appearance.Image")));
            this.txtResourceDesc.Appearance.Options.UseFont = true;
            this.txtResourceDesc.Appearance.Options.UseTextOptions = true;
            this.txtResourceDesc.Appearance.TextOptions.HotkeyPrefix = DevExpress.Utils.HKeyPrefix.None;
            this.txtResourceDesc.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.txtResourceDesc.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.txtResourceDesc.Name = "txtResourceDesc";
            this.txtResourceDesc.UseMnemonic = false;
            // 
            // audioPlayerPanel1
            // 
            resources.ApplyResources(this.audioPlayerPanel1, "audioPlayerPanel1");
            this.audioPlayerPanel1.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("audioPlayerPanel1.Appearance.BackColor")));
            this.audioPlayerPanel1.Appearance.FontSizeDelta = ((int)(resources.GetObject("audioPlayerPanel1.Appearance.FontSizeDelta")));
            this.audioPlayerPanel1.Appearance.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("audioPlayerPanel1.Appearance.FontStyleDelta")));
            this.audioPlayerPanel1.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("audioPlayerPanel1.Appearance.GradientMode")));
            this.audioPlayerPanel1.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("audioPlayerPanel1.Appearance.Image")));
            this.audioPlayerPanel1.Appearance.Options.UseBackColor = true;
            this.audioPlayerPanel1.FileName = null;
            this.audioPlayerPanel1.Name = "audioPlayerPanel1";
            // 
            // DownloadDetailsPane
            // 
            resources.ApplyResources(this, "$this");
            this.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("DownloadDetailsPane.Appearance.BackColor")));
            this.Appearance.FontSizeDelta = ((int)(resources.GetObject("DownloadDetailsPane.Appearance.FontSizeDelta")));
            this.Appearance.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("DownloadDetailsPane.Appearance.FontStyleDelta")));
            this.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("DownloadDetailsPane.Appearance.GradientMode")));
            this.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("DownloadDetailsPane.Appearance.Image")));
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.panelControl1);
            this.Name = "DownloadDetailsPane";
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        private Panels.AudioPlayer.AudioPlayerPane audioPlayerPanel1;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.SimpleButton btnInstall;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.LabelControl txtResourceDesc;
        private DevExpress.XtraEditors.LabelControl labelSupportedBy;
    }
}
