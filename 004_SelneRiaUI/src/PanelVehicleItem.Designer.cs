namespace SelneRia.UI
{
    partial class PanelVehicleItem
    {
        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PanelVehicleItem));
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.btnConfig = new DevExpress.XtraEditors.LabelControl();
            this.labelVehicleId = new DevExpress.XtraEditors.LabelControl();
            this.btnSetDefault = new DevExpress.XtraEditors.SimpleButton();
            this.pictureLoading = new DevExpress.XtraEditors.PictureEdit();
            this.pictureResourceLogo = new SelneRia.UI.Panels.CircleImageView();
            this.txtName = new DevExpress.XtraEditors.LabelControl();
            this.labelArrow = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureLoading.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // panelControl1
            // 
            this.panelControl1.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("panelControl1.Appearance.BackColor")));
            this.panelControl1.Appearance.Options.UseBackColor = true;
            this.panelControl1.Controls.Add(this.btnConfig);
            this.panelControl1.Controls.Add(this.labelVehicleId);
            this.panelControl1.Controls.Add(this.btnSetDefault);
            this.panelControl1.Controls.Add(this.pictureLoading);
            this.panelControl1.Controls.Add(this.pictureResourceLogo);
            this.panelControl1.Controls.Add(this.txtName);
            resources.ApplyResources(this.panelControl1, "panelControl1");
            this.panelControl1.Name = "panelControl1";
            // 
            // btnConfig
            // 
            this.btnConfig.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("btnConfig.Appearance.Font")));
            this.btnConfig.Appearance.HoverImage = global::SelneRia.UI.Properties.Resources.settings_hover_24;
            this.btnConfig.Appearance.Image = global::SelneRia.UI.Properties.Resources.settings_24;
            this.btnConfig.Appearance.PressedImage = global::SelneRia.UI.Properties.Resources.settings_pressed_24;
            this.btnConfig.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.btnConfig, "btnConfig");
            this.btnConfig.Name = "btnConfig";
            // 
            // labelVehicleId
            // 
            this.labelVehicleId.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelVehicleId.Appearance.Font")));
            this.labelVehicleId.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.labelVehicleId, "labelVehicleId");
            this.labelVehicleId.Name = "labelVehicleId";
            // 
            // btnSetDefault
            // 
            this.btnSetDefault.AllowFocus = false;
            this.btnSetDefault.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("btnSetDefault.Appearance.Font")));
            this.btnSetDefault.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.btnSetDefault, "btnSetDefault");
            this.btnSetDefault.Name = "btnSetDefault";
            // 
            // pictureLoading
            // 
            this.pictureLoading.EditValue = global::SelneRia.UI.Properties.Resources.loading;
            resources.ApplyResources(this.pictureLoading, "pictureLoading");
            this.pictureLoading.Name = "pictureLoading";
            this.pictureLoading.Properties.AllowFocused = false;
            this.pictureLoading.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("pictureLoading.Properties.Appearance.BackColor")));
            this.pictureLoading.Properties.Appearance.BackColor2 = ((System.Drawing.Color)(resources.GetObject("pictureLoading.Properties.Appearance.BackColor2")));
            this.pictureLoading.Properties.Appearance.BorderColor = ((System.Drawing.Color)(resources.GetObject("pictureLoading.Properties.Appearance.BorderColor")));
            this.pictureLoading.Properties.Appearance.Options.UseBackColor = true;
            this.pictureLoading.Properties.Appearance.Options.UseBorderColor = true;
            this.pictureLoading.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pictureLoading.Properties.ReadOnly = true;
            this.pictureLoading.Properties.ShowMenu = false;
            this.pictureLoading.Properties.ZoomPercent = 10D;
            // 
            // pictureResourceLogo
            // 
            this.pictureResourceLogo.BackColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.pictureResourceLogo.Image = null;
            resources.ApplyResources(this.pictureResourceLogo, "pictureResourceLogo");
            this.pictureResourceLogo.Name = "pictureResourceLogo";
            // 
            // txtName
            // 
            this.txtName.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("txtName.Appearance.Font")));
            this.txtName.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.txtName, "txtName");
            this.txtName.Name = "txtName";
            // 
            // labelArrow
            // 
            this.labelArrow.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelArrow.Appearance.Font")));
            this.labelArrow.Appearance.Image = global::SelneRia.UI.Properties.Resources.arrow_32x16;
            this.labelArrow.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.labelArrow, "labelArrow");
            this.labelArrow.Name = "labelArrow";
            // 
            // PanelVehicleItem
            // 
            this.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("PanelVehicleItem.Appearance.BackColor")));
            this.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("PanelVehicleItem.Appearance.Font")));
            this.Appearance.Options.UseBackColor = true;
            this.Appearance.Options.UseFont = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.labelArrow);
            this.Controls.Add(this.panelControl1);
            resources.ApplyResources(this, "$this");
            this.Name = "PanelVehicleItem";
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureLoading.Properties)).EndInit();
            this.ResumeLayout(false);
        }

        private DevExpress.XtraEditors.PictureEdit pictureLoading;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.SimpleButton btnSetDefault;
        private DevExpress.XtraEditors.LabelControl txtName;
        private SelneRia.UI.Panels.CircleImageView pictureResourceLogo;
        private DevExpress.XtraEditors.LabelControl labelVehicleId;
        private DevExpress.XtraEditors.LabelControl labelArrow;
        private DevExpress.XtraEditors.LabelControl btnConfig;
    }
}
