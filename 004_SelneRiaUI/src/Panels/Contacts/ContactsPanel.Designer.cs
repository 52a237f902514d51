#pragma warning disable 108
namespace SelneRia.UI.Panels.Contacts {
    partial class ContactsPanel {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.btnFacebook = new DevExpress.XtraEditors.LabelControl();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.flyoutPanel1 = new DevExpress.Utils.FlyoutPanel();
            this.flyoutPanelControl1 = new DevExpress.Utils.FlyoutPanelControl();
            this.btnCopy1 = new DevExpress.XtraEditors.SimpleButton();
            this.labelCaption1 = new DevExpress.XtraEditors.LabelControl();
            this.labelIcon1 = new DevExpress.XtraEditors.LabelControl();
            this.labelUrl1 = new DevExpress.XtraEditors.LabelControl();
            this.flyoutPanel2 = new DevExpress.Utils.FlyoutPanel();
            this.flyoutPanelControl2 = new DevExpress.Utils.FlyoutPanelControl();
            this.labelCaption2 = new DevExpress.XtraEditors.LabelControl();
            this.pictureEdit1 = new DevExpress.XtraEditors.PictureEdit();
            var labelScanHint = new DevExpress.XtraEditors.LabelControl();
            this.labelIcon2 = new DevExpress.XtraEditors.LabelControl();
            this.flowLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.flyoutPanel1)).BeginInit();
            this.flyoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.flyoutPanelControl1)).BeginInit();
            this.flyoutPanelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.flyoutPanel2)).BeginInit();
            this.flyoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.flyoutPanelControl2)).BeginInit();
            this.flyoutPanelControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit1.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this.btnFacebook);
            this.flowLayoutPanel1.Controls.Add(this.labelControl4);
            this.flowLayoutPanel1.Controls.Add(this.labelControl1);
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(660, 38);
            this.flowLayoutPanel1.TabIndex = 245;
            // 
            // btnFacebook
            // 
            this.btnFacebook.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.btnFacebook.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnFacebook.Location = new System.Drawing.Point(3, 3);
            this.btnFacebook.Name = "btnFacebook";
            this.btnFacebook.Size = new System.Drawing.Size(32, 32);
            this.btnFacebook.TabIndex = 238;
            // 
            // labelControl4
            // 
            this.labelControl4.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl4.Cursor = System.Windows.Forms.Cursors.Hand;
            this.labelControl4.Location = new System.Drawing.Point(41, 3);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(32, 32);
            this.labelControl4.TabIndex = 242;
            // 
            // labelControl1
            // 
            this.labelControl1.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.labelControl1.Location = new System.Drawing.Point(79, 3);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(32, 32);
            this.labelControl1.TabIndex = 239;
            // 
            // flyoutPanel1
            // 
            this.flyoutPanel1.Controls.Add(this.flyoutPanelControl1);
            this.flyoutPanel1.Location = new System.Drawing.Point(54, 115);
            this.flyoutPanel1.Name = "flyoutPanel1";
            this.flyoutPanel1.OwnerControl = this;
            this.flyoutPanel1.Size = new System.Drawing.Size(360, 84);
            this.flyoutPanel1.TabIndex = 244;
            // 
            // flyoutPanelControl1
            // 
            this.flyoutPanelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.flyoutPanelControl1.Controls.Add(this.btnCopy1);
            this.flyoutPanelControl1.Controls.Add(this.labelCaption1);
            this.flyoutPanelControl1.Controls.Add(this.labelIcon1);
            this.flyoutPanelControl1.Controls.Add(this.labelUrl1);
            this.flyoutPanelControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flyoutPanelControl1.FlyoutPanel = this.flyoutPanel1;
            this.flyoutPanelControl1.Location = new System.Drawing.Point(0, 0);
            this.flyoutPanelControl1.Name = "flyoutPanelControl1";
            this.flyoutPanelControl1.Size = new System.Drawing.Size(360, 84);
            this.flyoutPanelControl1.TabIndex = 0;
            // 
            // btnCopy1
            // 
            this.btnCopy1.AllowFocus = false;
            this.btnCopy1.Location = new System.Drawing.Point(299, 44);
            this.btnCopy1.Name = "btnCopy1";
            this.btnCopy1.Size = new System.Drawing.Size(50, 22);
            this.btnCopy1.TabIndex = 244;
            this.btnCopy1.Text = "Copy";
            // 
            // labelCaption1
            // 
            this.labelCaption1.Appearance.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelCaption1.Appearance.Options.UseFont = true;
            this.labelCaption1.Appearance.Options.UseTextOptions = true;
            this.labelCaption1.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.labelCaption1.Appearance.TextOptions.HotkeyPrefix = DevExpress.Utils.HKeyPrefix.None;
            this.labelCaption1.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.labelCaption1.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.labelCaption1.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelCaption1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.labelCaption1.Location = new System.Drawing.Point(71, 12);
            this.labelCaption1.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.labelCaption1.Name = "labelCaption1";
            this.labelCaption1.Size = new System.Drawing.Size(278, 30);
            this.labelCaption1.TabIndex = 243;
            this.labelCaption1.Text = "ExampleRC on Youtube";
            this.labelCaption1.UseMnemonic = false;
            // 
            // labelIcon1
            // 
            this.labelIcon1.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelIcon1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.labelIcon1.Location = new System.Drawing.Point(12, 12);
            this.labelIcon1.Name = "labelIcon1";
            this.labelIcon1.Size = new System.Drawing.Size(52, 52);
            this.labelIcon1.TabIndex = 242;
            // 
            // labelUrl1
            // 
            this.labelUrl1.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelUrl1.Appearance.Options.UseFont = true;
            this.labelUrl1.Appearance.Options.UseTextOptions = true;
            this.labelUrl1.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.labelUrl1.Appearance.TextOptions.HotkeyPrefix = DevExpress.Utils.HKeyPrefix.None;
            this.labelUrl1.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.labelUrl1.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.labelUrl1.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelUrl1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.labelUrl1.Location = new System.Drawing.Point(71, 44);
            this.labelUrl1.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.labelUrl1.Name = "labelUrl1";
            this.labelUrl1.Size = new System.Drawing.Size(230, 22);
            this.labelUrl1.TabIndex = 233;
            this.labelUrl1.Text = "https://www.youtube.com/channel/EXAMPLE_CHANNEL_ID";
            this.labelUrl1.UseMnemonic = false;
            // 
            // flyoutPanel2
            // 
            this.flyoutPanel2.Controls.Add(this.flyoutPanelControl2);
            this.flyoutPanel2.Location = new System.Drawing.Point(207, 249);
            this.flyoutPanel2.Name = "flyoutPanel2";
            this.flyoutPanel2.OwnerControl = this;
            this.flyoutPanel2.Size = new System.Drawing.Size(301, 357);
            this.flyoutPanel2.TabIndex = 246;
            // 
            // flyoutPanelControl2
            // 
            this.flyoutPanelControl2.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.flyoutPanelControl2.Controls.Add(this.labelCaption2);
            this.flyoutPanelControl2.Controls.Add(this.pictureEdit1);
            this.flyoutPanelControl2.Controls.Add(labelScanHint);
            this.flyoutPanelControl2.Controls.Add(this.labelIcon2);
            this.flyoutPanelControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flyoutPanelControl2.FlyoutPanel = this.flyoutPanel2;
            this.flyoutPanelControl2.Location = new System.Drawing.Point(0, 0);
            this.flyoutPanelControl2.Name = "flyoutPanelControl2";
            this.flyoutPanelControl2.Size = new System.Drawing.Size(301, 357);
            this.flyoutPanelControl2.TabIndex = 0;
            // 
            // labelCaption2
            // 
            this.labelCaption2.Appearance.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelCaption2.Appearance.Options.UseFont = true;
            this.labelCaption2.Appearance.Options.UseTextOptions = true;
            this.labelCaption2.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.labelCaption2.Appearance.TextOptions.HotkeyPrefix = DevExpress.Utils.HKeyPrefix.None;
            this.labelCaption2.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.labelCaption2.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.labelCaption2.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelCaption2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.labelCaption2.Location = new System.Drawing.Point(71, 21);
            this.labelCaption2.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.labelCaption2.Name = "labelCaption2";
            this.labelCaption2.Size = new System.Drawing.Size(226, 30);
            this.labelCaption2.TabIndex = 245;
            this.labelCaption2.Text = "ExampleRC on Youtube";
            this.labelCaption2.UseMnemonic = false;
            // 
            // pictureEdit1
            // 
            this.pictureEdit1.Cursor = System.Windows.Forms.Cursors.Default;
            this.pictureEdit1.EditValue = SelneRia.UI.Properties.Resources.wechat_gardatra;
            this.pictureEdit1.Location = new System.Drawing.Point(42, 84);
            this.pictureEdit1.Name = "pictureEdit1";
            this.pictureEdit1.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.pictureEdit1.Properties.Appearance.Options.UseBackColor = true;
            this.pictureEdit1.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pictureEdit1.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            this.pictureEdit1.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Zoom;
            this.pictureEdit1.Properties.ZoomAccelerationFactor = 1D;
            this.pictureEdit1.Size = new System.Drawing.Size(220, 220);
            this.pictureEdit1.TabIndex = 244;
            // 
            // labelScanHint
            // 
            labelScanHint.Appearance.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            labelScanHint.Appearance.Options.UseFont = true;
            labelScanHint.Appearance.Options.UseTextOptions = true;
            labelScanHint.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            labelScanHint.Appearance.TextOptions.HotkeyPrefix = DevExpress.Utils.HKeyPrefix.None;
            labelScanHint.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            labelScanHint.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            labelScanHint.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            labelScanHint.Cursor = System.Windows.Forms.Cursors.Hand;
            labelScanHint.Location = new System.Drawing.Point(42, 312);
            labelScanHint.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            labelScanHint.Name = "labelCaption2333";
            labelScanHint.Size = new System.Drawing.Size(220, 30);
            labelScanHint.TabIndex = 243;
            labelScanHint.Text = "中国区扫码获取售后支持";
            labelScanHint.UseMnemonic = false;
            // 
            // labelIcon2
            // 
            this.labelIcon2.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelIcon2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.labelIcon2.Location = new System.Drawing.Point(12, 12);
            this.labelIcon2.Name = "labelIcon2";
            this.labelIcon2.Size = new System.Drawing.Size(52, 52);
            this.labelIcon2.TabIndex = 242;
            // 
            // ContactsPanel
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.flyoutPanel2);
            this.Controls.Add(this.flowLayoutPanel1);
            this.Controls.Add(this.flyoutPanel1);
            this.Name = "ContactsPanel";
            this.Size = new System.Drawing.Size(660, 682);
            this.flowLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.flyoutPanel1)).EndInit();
            this.flyoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.flyoutPanelControl1)).EndInit();
            this.flyoutPanelControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.flyoutPanel2)).EndInit();
            this.flyoutPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.flyoutPanelControl2)).EndInit();
            this.flyoutPanelControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit1.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private DevExpress.XtraEditors.LabelControl btnFacebook;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.Utils.FlyoutPanel flyoutPanel1;
        private DevExpress.Utils.FlyoutPanelControl flyoutPanelControl1;
        private DevExpress.XtraEditors.LabelControl labelUrl1;
        private DevExpress.XtraEditors.LabelControl labelIcon1;
        private DevExpress.XtraEditors.LabelControl labelCaption1;
        private DevExpress.XtraEditors.SimpleButton btnCopy1;
        private DevExpress.Utils.FlyoutPanel flyoutPanel2;
        private DevExpress.Utils.FlyoutPanelControl flyoutPanelControl2;
        private DevExpress.XtraEditors.PictureEdit pictureEdit1;
        private DevExpress.XtraEditors.LabelControl labelIcon2;
        private DevExpress.XtraEditors.LabelControl labelCaption2;
        
    }
}
