namespace SelneRia.UI
{
    partial class DetailPanel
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DetailPanel));
            this.panelHeader = new DevExpress.XtraEditors.PanelControl();
            this.labelDescription = new DevExpress.XtraEditors.LabelControl();
            this.panelContent = new DevExpress.XtraEditors.PanelControl();
            this.panelTools = new SelneRia.UI.Controls.PanelControl();
            this.btnOK = new DevExpress.XtraEditors.SimpleButton();
            this.btnReset = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.panelHeader)).BeginInit();
            this.panelHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelContent)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelTools)).BeginInit();
            this.panelTools.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelHeader
            // 
            this.panelHeader.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelHeader.Controls.Add(this.panelTools);
            this.panelHeader.Controls.Add(this.labelDescription);
            resources.ApplyResources(this.panelHeader, "panelHeader");
            this.panelHeader.Name = "panelHeader";
            // 
            // labelDescription
            // 
            resources.ApplyResources(this.labelDescription, "labelDescription");
            this.labelDescription.AutoEllipsis = true;
            this.labelDescription.Name = "labelDescription";
            // 
            // panelContent
            // 
            this.panelContent.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            resources.ApplyResources(this.panelContent, "panelContent");
            this.panelContent.Name = "panelContent";
            // 
            // panelTools
            // 
            resources.ApplyResources(this.panelTools, "panelTools");
            this.panelTools.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("panelTools.Appearance.BackColor")));
            this.panelTools.Appearance.Options.UseBackColor = true;
            this.panelTools.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelTools.Controls.Add(this.btnOK);
            this.panelTools.Controls.Add(this.btnReset);
            this.panelTools.Controls.Add(this.labelControl1);
            this.panelTools.FlashMode = false;
            this.panelTools.Name = "panelTools";
            // 
            // btnOK
            // 
            this.btnOK.AllowFocus = false;
            resources.ApplyResources(this.btnOK, "btnOK");
            this.btnOK.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("btnOK.Appearance.BackColor")));
            this.btnOK.Appearance.BackColor2 = ((System.Drawing.Color)(resources.GetObject("btnOK.Appearance.BackColor2")));
            this.btnOK.Appearance.BorderColor = ((System.Drawing.Color)(resources.GetObject("btnOK.Appearance.BorderColor")));
            this.btnOK.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("btnOK.Appearance.Font")));
            this.btnOK.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("btnOK.Appearance.ForeColor")));
            this.btnOK.Appearance.Options.UseBackColor = true;
            this.btnOK.Appearance.Options.UseBorderColor = true;
            this.btnOK.Appearance.Options.UseFont = true;
            this.btnOK.Appearance.Options.UseForeColor = true;
            this.btnOK.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.btnOK.Name = "btnOK";
            // 
            // btnReset
            // 
            this.btnReset.AllowFocus = false;
            resources.ApplyResources(this.btnReset, "btnReset");
            this.btnReset.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("btnReset.Appearance.Font")));
            this.btnReset.Appearance.Options.UseFont = true;
            this.btnReset.Name = "btnReset";
            // 
            // labelControl1
            // 
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("labelControl1.Appearance.ForeColor")));
            this.labelControl1.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.labelControl1.AutoEllipsis = true;
            this.labelControl1.Name = "labelControl1";
            // 
            // DetailPanel
            // 
            this.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("DetailPanel.Appearance.Font")));
            this.Appearance.Options.UseFont = true;
            this.Controls.Add(this.panelContent);
            this.Controls.Add(this.panelHeader);
            this.Name = "DetailPanel";
            resources.ApplyResources(this, "$this");
            ((System.ComponentModel.ISupportInitialize)(this.panelHeader)).EndInit();
            this.panelHeader.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelContent)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelTools)).EndInit();
            this.panelTools.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private DevExpress.XtraEditors.PanelControl panelHeader;
        private DevExpress.XtraEditors.SimpleButton btnReset;
        private DevExpress.XtraEditors.SimpleButton btnOK;
        protected DevExpress.XtraEditors.PanelControl panelContent;
        private SelneRia.UI.Controls.PanelControl panelTools;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl labelDescription;
    }
}
