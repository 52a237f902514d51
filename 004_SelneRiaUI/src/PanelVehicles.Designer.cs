namespace SelneRia.UI
{
    partial class PanelVehicles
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PanelVehicles));
            this.labelCaption = new DevExpress.XtraEditors.LabelControl();
            this.panelList = new DevExpress.XtraEditors.XtraScrollableControl();
            this.labelWarning = new DevExpress.XtraEditors.LabelControl();
            this.SuspendLayout();
            // 
            // labelCaption
            // 
            this.labelCaption.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl2.Appearance.Font")));
            resources.ApplyResources(this.labelCaption, "labelCaption");
            this.labelCaption.Name = "labelCaption";
            // 
            // panelList
            // 
            resources.ApplyResources(this.panelList, "panelList");
            this.panelList.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("panelList.Appearance.BackColor")));
            this.panelList.Appearance.Options.UseBackColor = true;
            this.panelList.Name = "panelList";
            // 
            // labelWarning
            // 
            this.labelWarning.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelWarning.Appearance.Font")));
            this.labelWarning.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("labelWarning.Appearance.ForeColor")));
            this.labelWarning.Appearance.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            resources.ApplyResources(this.labelWarning, "labelWarning");
            this.labelWarning.ImageAlignToText = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.labelWarning.Name = "labelWarning";
            // 
            // PanelVehicles
            // 
            this.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("PanelVehicles.Appearance.BackColor")));
            this.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("PanelVehicles.Appearance.Font")));
            this.Appearance.Options.UseBackColor = true;
            this.Appearance.Options.UseFont = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.labelWarning);
            this.Controls.Add(this.panelList);
            this.Controls.Add(this.labelCaption);
            resources.ApplyResources(this, "$this");
            this.Name = "PanelVehicles";
            this.ResumeLayout(false);
        }

        private DevExpress.XtraEditors.LabelControl labelCaption;
        private DevExpress.XtraEditors.XtraScrollableControl panelList;
        private DevExpress.XtraEditors.LabelControl labelWarning;
    }
}
