namespace SelneRia.UI.Panels
{
    partial class FirmwareVersionPane
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FirmwareVersionPane));
            this.btnOlderVersions = new DevExpress.XtraEditors.SimpleButton();
            this.btnBrowse_Firmware = new DevExpress.XtraEditors.SimpleButton();
            this.btnUpdateToNewest = new DevExpress.XtraEditors.SimpleButton();
            this.btnRestore = new DevExpress.XtraEditors.SimpleButton();
            this.labelFirmwareVersion = new DevExpress.XtraEditors.LabelControl();
            this.labelFirmwareInformation = new DevExpress.XtraEditors.LabelControl();
            this.SuspendLayout();
            // 
            // btnOlderVersions
            // 
            resources.ApplyResources(this.btnOlderVersions, "btnOlderVersions");
            this.btnOlderVersions.AllowFocus = false;
            this.btnOlderVersions.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("btnOlderVersions.Appearance.Font")));
            this.btnOlderVersions.Appearance.FontSizeDelta = ((int)(resources.GetObject("btnOlderVersions.Appearance.FontSizeDelta")));
            this.btnOlderVersions.Appearance.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("btnOlderVersions.Appearance.FontStyleDelta")));
            this.btnOlderVersions.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("btnOlderVersions.Appearance.GradientMode")));
            this.btnOlderVersions.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("btnOlderVersions.Appearance.Image")));
            this.btnOlderVersions.Appearance.Options.UseFont = true;
            this.btnOlderVersions.Name = "btnOlderVersions";
            // 
            // btnBrowse_Firmware
            // 
            resources.ApplyResources(this.btnBrowse_Firmware, "btnBrowse_Firmware");
            this.btnBrowse_Firmware.AllowFocus = false;
            this.btnBrowse_Firmware.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("btnBrowse_Firmware.Appearance.Font")));
            this.btnBrowse_Firmware.Appearance.FontSizeDelta = ((int)(resources.GetObject("btnBrowse_Firmware.Appearance.FontSizeDelta")));
            this.btnBrowse_Firmware.Appearance.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("btnBrowse_Firmware.Appearance.FontStyleDelta")));
            this.btnBrowse_Firmware.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("btnBrowse_Firmware.Appearance.GradientMode")));
            this.btnBrowse_Firmware.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("btnBrowse_Firmware.Appearance.Image")));
            this.btnBrowse_Firmware.Appearance.Options.UseFont = true;
            this.btnBrowse_Firmware.Name = "btnBrowse_Firmware";
            // 
            // btnUpdateToNewest
            // 
            resources.ApplyResources(this.btnUpdateToNewest, "btnUpdateToNewest");
            this.btnUpdateToNewest.AllowFocus = false;
            this.btnUpdateToNewest.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("btnUpdateToNewest.Appearance.BackColor")));
            this.btnUpdateToNewest.Appearance.BackColor2 = ((System.Drawing.Color)(resources.GetObject("btnUpdateToNewest.Appearance.BackColor2")));
            this.btnUpdateToNewest.Appearance.BorderColor = ((System.Drawing.Color)(resources.GetObject("btnUpdateToNewest.Appearance.BorderColor")));
            this.btnUpdateToNewest.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("btnUpdateToNewest.Appearance.Font")));
            this.btnUpdateToNewest.Appearance.FontSizeDelta = ((int)(resources.GetObject("btnUpdateToNewest.Appearance.FontSizeDelta")));
            this.btnUpdateToNewest.Appearance.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("btnUpdateToNewest.Appearance.FontStyleDelta")));
            this.btnUpdateToNewest.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("btnUpdateToNewest.Appearance.ForeColor")));
            this.btnUpdateToNewest.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("btnUpdateToNewest.Appearance.GradientMode")));
            this.btnUpdateToNewest.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("btnUpdateToNewest.Appearance.Image")));
            this.btnUpdateToNewest.Appearance.Options.UseBackColor = true;
            this.btnUpdateToNewest.Appearance.Options.UseBorderColor = true;
            this.btnUpdateToNewest.Appearance.Options.UseFont = true;
            this.btnUpdateToNewest.Appearance.Options.UseForeColor = true;
            this.btnUpdateToNewest.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.btnUpdateToNewest.Name = "btnUpdateToNewest";
            // 
            // btnRestore
            // 
            resources.ApplyResources(this.btnRestore, "btnRestore");
            this.btnRestore.AllowFocus = false;
            this.btnRestore.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("btnRestore.Appearance.Font")));
            this.btnRestore.Appearance.FontSizeDelta = ((int)(resources.GetObject("btnRestore.Appearance.FontSizeDelta")));
            this.btnRestore.Appearance.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("btnRestore.Appearance.FontStyleDelta")));
            this.btnRestore.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("btnRestore.Appearance.GradientMode")));
            this.btnRestore.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("btnRestore.Appearance.Image")));
            this.btnRestore.Appearance.Options.UseFont = true;
            this.btnRestore.Name = "btnRestore";
            // 
            // labelFirmwareVersion
            // 
            resources.ApplyResources(this.labelFirmwareVersion, "labelFirmwareVersion");
            this.labelFirmwareVersion.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelFirmwareVersion.Appearance.Font")));
            this.labelFirmwareVersion.Appearance.FontSizeDelta = ((int)(resources.GetObject("labelFirmwareVersion.Appearance.FontSizeDelta")));
            this.labelFirmwareVersion.Appearance.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("labelFirmwareVersion.Appearance.FontStyleDelta")));
            this.labelFirmwareVersion.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("labelFirmwareVersion.Appearance.GradientMode")));
            this.labelFirmwareVersion.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("labelFirmwareVersion.Appearance.Image")));
            this.labelFirmwareVersion.Appearance.Options.UseFont = true;
            this.labelFirmwareVersion.Name = "labelFirmwareVersion";
            // 
            // labelFirmwareInformation
            // 
            resources.ApplyResources(this.labelFirmwareInformation, "labelFirmwareInformation");
            this.labelFirmwareInformation.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelFirmwareInformation.Appearance.Font")));
            this.labelFirmwareInformation.Appearance.FontSizeDelta = ((int)(resources.GetObject("labelFirmwareInformation.Appearance.FontSizeDelta")));
            this.labelFirmwareInformation.Appearance.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("labelFirmwareInformation.Appearance.FontStyleDelta")));
            this.labelFirmwareInformation.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("labelFirmwareInformation.Appearance.GradientMode")));
            this.labelFirmwareInformation.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("labelFirmwareInformation.Appearance.Image")));
            this.labelFirmwareInformation.Appearance.Options.UseFont = true;
            this.labelFirmwareInformation.Appearance.Options.UseTextOptions = true;
            this.labelFirmwareInformation.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.labelFirmwareInformation.Name = "labelFirmwareInformation";
            // 
            // FirmwareVersionPane
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.btnOlderVersions);
            this.Controls.Add(this.btnBrowse_Firmware);
            this.Controls.Add(this.btnUpdateToNewest);
            this.Controls.Add(this.btnRestore);
            this.Controls.Add(this.labelFirmwareVersion);
            this.Controls.Add(this.labelFirmwareInformation);
            this.Name = "FirmwareVersionPane";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private DevExpress.XtraEditors.SimpleButton btnOlderVersions;
        private DevExpress.XtraEditors.SimpleButton btnBrowse_Firmware;
        private DevExpress.XtraEditors.SimpleButton btnUpdateToNewest;
        private DevExpress.XtraEditors.SimpleButton btnRestore;
        private DevExpress.XtraEditors.LabelControl labelFirmwareVersion;
        private DevExpress.XtraEditors.LabelControl labelFirmwareInformation;
    }
}
