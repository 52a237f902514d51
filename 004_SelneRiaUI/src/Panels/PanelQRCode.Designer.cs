namespace SelneRia.UI.Panels
{
    partial class PanelQRCode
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
            DevExpress.XtraPrinting.BarCode.QRCodeGenerator qrCodeGenerator1 = new DevExpress.XtraPrinting.BarCode.QRCodeGenerator();
            this.labelSerialNumber = new System.Windows.Forms.Label();
            this.barCodeSerialNumber = new DevExpress.XtraEditors.BarCodeControl();
            this.SuspendLayout();
            // 
            // labelSerialNumber
            // 
            this.labelSerialNumber.BackColor = System.Drawing.Color.White;
            this.labelSerialNumber.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.labelSerialNumber.ForeColor = System.Drawing.Color.Black;
            this.labelSerialNumber.Location = new System.Drawing.Point(0, 98);
            this.labelSerialNumber.Name = "labelSerialNumber";
            this.labelSerialNumber.Size = new System.Drawing.Size(100, 14);
            this.labelSerialNumber.TabIndex = 167;
            this.labelSerialNumber.Text = "0123456789A";
            this.labelSerialNumber.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // barCodeSerialNumber
            // 
            this.barCodeSerialNumber.BackColor = System.Drawing.Color.White;
            this.barCodeSerialNumber.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.barCodeSerialNumber.ForeColor = System.Drawing.Color.Black;
            this.barCodeSerialNumber.Location = new System.Drawing.Point(-5, 3);
            this.barCodeSerialNumber.Module = 4F;
            this.barCodeSerialNumber.Name = "barCodeSerialNumber";
            this.barCodeSerialNumber.Padding = new System.Windows.Forms.Padding(10, 2, 10, 0);
            this.barCodeSerialNumber.ShowText = false;
            this.barCodeSerialNumber.Size = new System.Drawing.Size(112, 112);
            qrCodeGenerator1.Version = DevExpress.XtraPrinting.BarCode.QRCodeVersion.Version1;
            this.barCodeSerialNumber.Symbology = qrCodeGenerator1;
            this.barCodeSerialNumber.TabIndex = 166;
            this.barCodeSerialNumber.Text = "UUUUUUUUUUU";
            // 
            // PanelQRCode
            // 
            this.Appearance.BackColor = System.Drawing.Color.White;
            this.Appearance.ForeColor = System.Drawing.Color.Black;
            this.Appearance.Options.UseBackColor = true;
            this.Appearance.Options.UseForeColor = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.labelSerialNumber);
            this.Controls.Add(this.barCodeSerialNumber);
            this.Name = "PanelQRCode";
            this.Size = new System.Drawing.Size(100, 112);
            this.ResumeLayout(false);

        }
        #endregion
        private System.Windows.Forms.Label labelSerialNumber;
        private DevExpress.XtraEditors.BarCodeControl barCodeSerialNumber;
    }
}
