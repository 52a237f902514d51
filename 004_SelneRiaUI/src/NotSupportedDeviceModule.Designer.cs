namespace SelneRia.UI
{
    partial class NotSupportedDeviceModule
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
            this.navCaptionPane1 = new SelneRia.UI.Panels.NavigationBar.NavCaptionPane();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.SuspendLayout();
            // 
            // navCaptionPane1
            // 
            this.navCaptionPane1.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(23)))), ((int)(((byte)(23)))), ((int)(((byte)(23)))));
            this.navCaptionPane1.Appearance.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.navCaptionPane1.Appearance.Options.UseBackColor = true;
            this.navCaptionPane1.Appearance.Options.UseFont = true;
            this.navCaptionPane1.Dock = System.Windows.Forms.DockStyle.Top;
            this.navCaptionPane1.Location = new System.Drawing.Point(0, 0);
            this.navCaptionPane1.Name = "navCaptionPane1";
            this.navCaptionPane1.Size = new System.Drawing.Size(521, 46);
            this.navCaptionPane1.TabIndex = 1;
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.Font = new System.Drawing.Font("Segoe UI Light", 24F);
            this.labelControl1.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelControl1.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.labelControl1.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelControl1.Location = new System.Drawing.Point(0, 46);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(521, 396);
            this.labelControl1.TabIndex = 2;
            this.labelControl1.Text = "The device is not supported.";
            // 
            // NotSupportedDeviceModule
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.navCaptionPane1);
            this.Name = "ErrorModule";
            this.Size = new System.Drawing.Size(521, 442);
            this.ResumeLayout(false);
        }

        private SelneRia.UI.Panels.NavigationBar.NavCaptionPane navCaptionPane1;
        private DevExpress.XtraEditors.LabelControl labelControl1;
    }
}
