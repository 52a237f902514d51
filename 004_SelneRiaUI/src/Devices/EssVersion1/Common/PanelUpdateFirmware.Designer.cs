namespace SelneRia.UI.Devices.EssVersion1.Common
{
    partial class PanelUpdateFirmware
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
            if (disposing && components != null)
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
            this.btnBrowse_Firmware = new DevExpress.XtraEditors.SimpleButton();
            this.labelInformation = new DevExpress.XtraEditors.LabelControl();
            this.btnUpdateToNewest = new DevExpress.XtraEditors.SimpleButton();
            this.btnRestore = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.panelContent)).BeginInit();
            this.panelContent.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelContent
            // 
            this.panelContent.Controls.Add(this.btnUpdateToNewest);
            this.panelContent.Controls.Add(this.btnBrowse_Firmware);
            this.panelContent.Controls.Add(this.labelInformation);
            this.panelContent.Controls.Add(this.btnRestore);
            this.panelContent.Size = new System.Drawing.Size(707, 384);
            // 
            // btnBrowse_Firmware
            // 
            this.btnBrowse_Firmware.Appearance.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.btnBrowse_Firmware.Appearance.Options.UseFont = true;
            this.btnBrowse_Firmware.Location = new System.Drawing.Point(4, 86);
            this.btnBrowse_Firmware.Name = "btnBrowse_Firmware";
            this.btnBrowse_Firmware.Size = new System.Drawing.Size(147, 28);
            this.btnBrowse_Firmware.TabIndex = 192;
            this.btnBrowse_Firmware.Text = "From File...";
            // 
            // labelInformation
            // 
            this.labelInformation.Appearance.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.labelInformation.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelInformation.Location = new System.Drawing.Point(133, 10);
            this.labelInformation.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.labelInformation.Name = "labelInformation";
            this.labelInformation.Size = new System.Drawing.Size(292, 21);
            this.labelInformation.TabIndex = 199;
            this.labelInformation.Text = "The new version of the firmware is now available (Version v1.0.0.9).";
            // 
            // btnUpdateToNewest
            // 
            this.btnUpdateToNewest.Appearance.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.btnUpdateToNewest.Appearance.Options.UseFont = true;
            this.btnUpdateToNewest.Location = new System.Drawing.Point(4, 3);
            this.btnUpdateToNewest.Name = "btnUpdateToNewest";
            this.btnUpdateToNewest.Size = new System.Drawing.Size(98, 28);
            this.btnUpdateToNewest.TabIndex = 198;
            this.btnUpdateToNewest.Text = "Upgrade";
            // 
            // btnRestore
            // 
            this.btnRestore.Appearance.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.btnRestore.Appearance.Options.UseFont = true;
            this.btnRestore.Location = new System.Drawing.Point(4, 37);
            this.btnRestore.Name = "btnRestore";
            this.btnRestore.Size = new System.Drawing.Size(98, 28);
            this.btnRestore.TabIndex = 200;
            this.btnRestore.Text = "Restore...";
            // 
            // PanelUpdateFirmware
            // 
            this.Appearance.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.Appearance.Options.UseFont = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 21F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "PanelUpdateFirmware";
            this.Size = new System.Drawing.Size(707, 420);
            ((System.ComponentModel.ISupportInitialize)(this.panelContent)).EndInit();
            this.panelContent.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        private DevExpress.XtraEditors.SimpleButton btnBrowse_Firmware;
        private DevExpress.XtraEditors.LabelControl labelInformation;
        private DevExpress.XtraEditors.SimpleButton btnUpdateToNewest;
        private DevExpress.XtraEditors.SimpleButton btnRestore;

    }
}
