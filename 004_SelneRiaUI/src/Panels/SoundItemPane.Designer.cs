namespace SelneRia.UI.Panels
{
    partial class SoundItemPane
    {
        private System.ComponentModel.IContainer components = null;

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.btnDownload = new DevExpress.XtraEditors.SimpleButton();
            this.labelFriendlyName = new DevExpress.XtraEditors.LabelControl();
            this.labelDescription = new DevExpress.XtraEditors.LabelControl();
            this.labelVehicleType1 = new DevExpress.XtraEditors.LabelControl();
            this.labelVehicleType2 = new DevExpress.XtraEditors.LabelControl();
            this.labelVehicleType3 = new DevExpress.XtraEditors.LabelControl();
            this.labelVehicleType4 = new DevExpress.XtraEditors.LabelControl();
            this.btnPlay = new DevExpress.XtraEditors.SimpleButton();
            this.labelSupportTitle = new DevExpress.XtraEditors.LabelControl();
            this.labelVehicleType6 = new DevExpress.XtraEditors.LabelControl();
            this.labelVehicleType5 = new DevExpress.XtraEditors.LabelControl();
            this.pictureLoading = new DevExpress.XtraEditors.PictureEdit();
            this.pictureBox = new DevExpress.XtraEditors.PictureEdit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureLoading.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // btnDownload
            // 
            this.btnDownload.AllowFocus = false;
            this.btnDownload.Appearance.BackColor = System.Drawing.Color.White;
            this.btnDownload.Appearance.BackColor2 = System.Drawing.Color.White;
            this.btnDownload.Appearance.BorderColor = System.Drawing.Color.FromArgb(229, 229, 229);
            this.btnDownload.Appearance.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.btnDownload.Appearance.ForeColor = System.Drawing.Color.FromArgb(153, 153, 153);
            this.btnDownload.Appearance.Options.UseBackColor = true;
            this.btnDownload.Appearance.Options.UseBorderColor = true;
            this.btnDownload.Appearance.Options.UseFont = true;
            this.btnDownload.Appearance.Options.UseForeColor = true;
            this.btnDownload.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.btnDownload.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.TopCenter;
            this.btnDownload.ImageOptions.SvgImage = global::SelneRia.UI.Properties.Resources.download;
            this.btnDownload.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            this.btnDownload.Location = new System.Drawing.Point(369, 38);
            this.btnDownload.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.btnDownload.Name = "btnDownload";
            this.btnDownload.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.btnDownload.Size = new System.Drawing.Size(82, 37);
            this.btnDownload.TabIndex = 2;
            this.btnDownload.Text = "Download";
            this.btnDownload.ToolTip = "Download";
            // 
            // labelFriendlyName
            // 
            this.labelFriendlyName.Appearance.Font = new System.Drawing.Font("Segoe UI Light", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelFriendlyName.Appearance.Options.UseFont = true;
            this.labelFriendlyName.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelFriendlyName.Location = new System.Drawing.Point(112, 8);
            this.labelFriendlyName.Name = "labelFriendlyName";
            this.labelFriendlyName.Size = new System.Drawing.Size(240, 32);
            this.labelFriendlyName.TabIndex = 4;
            this.labelFriendlyName.Text = "FISHING BOAT SC";
            // 
            // labelDescription
            // 
            this.labelDescription.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelDescription.Appearance.Options.UseFont = true;
            this.labelDescription.Appearance.Options.UseTextOptions = true;
            this.labelDescription.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.labelDescription.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.labelDescription.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelDescription.Location = new System.Drawing.Point(112, 43);
            this.labelDescription.Name = "labelDescription";
            this.labelDescription.Size = new System.Drawing.Size(254, 46);
            this.labelDescription.TabIndex = 5;
            this.labelDescription.Text = "FISHING BOAT SC";
            // 
            // labelVehicleType1
            // 
            this.labelVehicleType1.Appearance.BackColor = System.Drawing.Color.FromArgb(37, 172, 65);
            this.labelVehicleType1.Appearance.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelVehicleType1.Appearance.ForeColor = System.Drawing.Color.White;
            this.labelVehicleType1.Appearance.Options.UseBackColor = true;
            this.labelVehicleType1.Appearance.Options.UseFont = true;
            this.labelVehicleType1.Appearance.Options.UseForeColor = true;
            this.labelVehicleType1.Appearance.Options.UseTextOptions = true;
            this.labelVehicleType1.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelVehicleType1.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.labelVehicleType1.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelVehicleType1.Location = new System.Drawing.Point(157, 82);
            this.labelVehicleType1.Name = "labelVehicleType1";
            this.labelVehicleType1.Size = new System.Drawing.Size(46, 22);
            this.labelVehicleType1.TabIndex = 8;
            this.labelVehicleType1.Text = "ONE+";
            // 
            // labelVehicleType2
            // 
            this.labelVehicleType2.Appearance.BackColor = System.Drawing.Color.FromArgb(37, 172, 65);
            this.labelVehicleType2.Appearance.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelVehicleType2.Appearance.ForeColor = System.Drawing.Color.White;
            this.labelVehicleType2.Appearance.Options.UseBackColor = true;
            this.labelVehicleType2.Appearance.Options.UseFont = true;
            this.labelVehicleType2.Appearance.Options.UseForeColor = true;
            this.labelVehicleType2.Appearance.Options.UseTextOptions = true;
            this.labelVehicleType2.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelVehicleType2.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.labelVehicleType2.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelVehicleType2.Location = new System.Drawing.Point(207, 82);
            this.labelVehicleType2.Name = "labelVehicleType2";
            this.labelVehicleType2.Size = new System.Drawing.Size(46, 22);
            this.labelVehicleType2.TabIndex = 9;
            this.labelVehicleType2.Text = "DUAL+";
            // 
            // labelVehicleType3
            // 
            this.labelVehicleType3.Appearance.BackColor = System.Drawing.Color.FromArgb(37, 172, 65);
            this.labelVehicleType3.Appearance.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelVehicleType3.Appearance.ForeColor = System.Drawing.Color.White;
            this.labelVehicleType3.Appearance.Options.UseBackColor = true;
            this.labelVehicleType3.Appearance.Options.UseFont = true;
            this.labelVehicleType3.Appearance.Options.UseForeColor = true;
            this.labelVehicleType3.Appearance.Options.UseTextOptions = true;
            this.labelVehicleType3.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelVehicleType3.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.labelVehicleType3.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelVehicleType3.Location = new System.Drawing.Point(257, 82);
            this.labelVehicleType3.Name = "labelVehicleType3";
            this.labelVehicleType3.Size = new System.Drawing.Size(46, 22);
            this.labelVehicleType3.TabIndex = 10;
            this.labelVehicleType3.Text = "AIR";
            // 
            // labelVehicleType4
            // 
            this.labelVehicleType4.Appearance.BackColor = System.Drawing.Color.FromArgb(37, 172, 65);
            this.labelVehicleType4.Appearance.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelVehicleType4.Appearance.ForeColor = System.Drawing.Color.White;
            this.labelVehicleType4.Appearance.Options.UseBackColor = true;
            this.labelVehicleType4.Appearance.Options.UseFont = true;
            this.labelVehicleType4.Appearance.Options.UseForeColor = true;
            this.labelVehicleType4.Appearance.Options.UseTextOptions = true;
            this.labelVehicleType4.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelVehicleType4.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.labelVehicleType4.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelVehicleType4.Location = new System.Drawing.Point(307, 82);
            this.labelVehicleType4.Name = "labelVehicleType4";
            this.labelVehicleType4.Size = new System.Drawing.Size(46, 22);
            this.labelVehicleType4.TabIndex = 11;
            this.labelVehicleType4.Text = "BOAT";
            // 
            // btnPlay
            // 
            this.btnPlay.AllowFocus = false;
            this.btnPlay.Appearance.BackColor = System.Drawing.Color.White;
            this.btnPlay.Appearance.BackColor2 = System.Drawing.Color.White;
            this.btnPlay.Appearance.BorderColor = System.Drawing.Color.FromArgb(229, 229, 229);
            this.btnPlay.Appearance.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.btnPlay.Appearance.ForeColor = System.Drawing.Color.FromArgb(153, 153, 153);
            this.btnPlay.Appearance.Options.UseBackColor = true;
            this.btnPlay.Appearance.Options.UseBorderColor = true;
            this.btnPlay.Appearance.Options.UseFont = true;
            this.btnPlay.Appearance.Options.UseForeColor = true;
            this.btnPlay.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.btnPlay.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.TopLeft;
            this.btnPlay.ImageOptions.SvgImage = global::SelneRia.UI.Properties.Resources.play;
            this.btnPlay.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            this.btnPlay.Location = new System.Drawing.Point(324, 38);
            this.btnPlay.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.btnPlay.Name = "btnPlay";
            this.btnPlay.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.btnPlay.Size = new System.Drawing.Size(39, 37);
            this.btnPlay.TabIndex = 214;
            this.btnPlay.ToolTip = "Play";
            // 
            // labelSupportTitle
            // 
            this.labelSupportTitle.Appearance.Font = new System.Drawing.Font("Fette Engschrift", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelSupportTitle.Appearance.ForeColor = System.Drawing.Color.FromArgb(32, 31, 53);
            this.labelSupportTitle.Appearance.Options.UseFont = true;
            this.labelSupportTitle.Appearance.Options.UseForeColor = true;
            this.labelSupportTitle.Appearance.Options.UseTextOptions = true;
            this.labelSupportTitle.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.labelSupportTitle.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelSupportTitle.Location = new System.Drawing.Point(112, 82);
            this.labelSupportTitle.Name = "labelSupportTitle";
            this.labelSupportTitle.Size = new System.Drawing.Size(48, 22);
            this.labelSupportTitle.TabIndex = 215;
            this.labelSupportTitle.Text = "Support";
            // 
            // labelVehicleType6
            // 
            this.labelVehicleType6.Appearance.BackColor = System.Drawing.Color.FromArgb(37, 172, 65);
            this.labelVehicleType6.Appearance.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelVehicleType6.Appearance.ForeColor = System.Drawing.Color.White;
            this.labelVehicleType6.Appearance.Options.UseBackColor = true;
            this.labelVehicleType6.Appearance.Options.UseFont = true;
            this.labelVehicleType6.Appearance.Options.UseForeColor = true;
            this.labelVehicleType6.Appearance.Options.UseTextOptions = true;
            this.labelVehicleType6.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelVehicleType6.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.labelVehicleType6.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelVehicleType6.Location = new System.Drawing.Point(407, 82);
            this.labelVehicleType6.Name = "labelVehicleType6";
            this.labelVehicleType6.Size = new System.Drawing.Size(46, 22);
            this.labelVehicleType6.TabIndex = 217;
            this.labelVehicleType6.Text = "BOAT";
            // 
            // labelVehicleType5
            // 
            this.labelVehicleType5.Appearance.BackColor = System.Drawing.Color.FromArgb(37, 172, 65);
            this.labelVehicleType5.Appearance.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelVehicleType5.Appearance.ForeColor = System.Drawing.Color.White;
            this.labelVehicleType5.Appearance.Options.UseBackColor = true;
            this.labelVehicleType5.Appearance.Options.UseFont = true;
            this.labelVehicleType5.Appearance.Options.UseForeColor = true;
            this.labelVehicleType5.Appearance.Options.UseTextOptions = true;
            this.labelVehicleType5.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelVehicleType5.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.labelVehicleType5.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelVehicleType5.Location = new System.Drawing.Point(357, 82);
            this.labelVehicleType5.Name = "labelVehicleType5";
            this.labelVehicleType5.Size = new System.Drawing.Size(46, 22);
            this.labelVehicleType5.TabIndex = 216;
            this.labelVehicleType5.Text = "AIR";
            // 
            // pictureLoading
            // 
            this.pictureLoading.Cursor = System.Windows.Forms.Cursors.Default;
            this.pictureLoading.EditValue = global::SelneRia.UI.Properties.Resources.loading;
            this.pictureLoading.Location = new System.Drawing.Point(8, 8);
            this.pictureLoading.Name = "pictureLoading";
            this.pictureLoading.Properties.AllowFocused = false;
            this.pictureLoading.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.pictureLoading.Properties.Appearance.BackColor2 = System.Drawing.Color.White;
            this.pictureLoading.Properties.Appearance.BorderColor = System.Drawing.Color.White;
            this.pictureLoading.Properties.Appearance.Options.UseBackColor = true;
            this.pictureLoading.Properties.Appearance.Options.UseBorderColor = true;
            this.pictureLoading.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pictureLoading.Properties.ReadOnly = true;
            this.pictureLoading.Properties.ShowMenu = false;
            this.pictureLoading.Properties.ZoomAccelerationFactor = 1D;
            this.pictureLoading.Properties.ZoomPercent = 7D;
            this.pictureLoading.Size = new System.Drawing.Size(96, 96);
            this.pictureLoading.TabIndex = 213;
            // 
            // pictureBox
            // 
            this.pictureBox.Cursor = System.Windows.Forms.Cursors.Default;
            this.pictureBox.EditValue = global::SelneRia.UI.Properties.Resources.component_unknown_128;
            this.pictureBox.Location = new System.Drawing.Point(8, 8);
            this.pictureBox.Name = "pictureBox";
            this.pictureBox.Properties.AllowFocused = false;
            this.pictureBox.Properties.AllowHtmlDraw = DevExpress.Utils.DefaultBoolean.False;
            this.pictureBox.Properties.AllowScrollOnMouseWheel = DevExpress.Utils.DefaultBoolean.False;
            this.pictureBox.Properties.AllowZoomOnMouseWheel = DevExpress.Utils.DefaultBoolean.False;
            this.pictureBox.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox.Properties.Appearance.Options.UseBackColor = true;
            this.pictureBox.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pictureBox.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            this.pictureBox.Properties.ShowMenu = false;
            this.pictureBox.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Zoom;
            this.pictureBox.Properties.ZoomAccelerationFactor = 1D;
            this.pictureBox.Size = new System.Drawing.Size(96, 96);
            this.pictureBox.TabIndex = 3;
            // 
            // SoundItemPane
            // 
            this.Appearance.BackColor = System.Drawing.Color.White;
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.labelVehicleType6);
            this.Controls.Add(this.labelVehicleType5);
            this.Controls.Add(this.btnPlay);
            this.Controls.Add(this.pictureLoading);
            this.Controls.Add(this.labelVehicleType4);
            this.Controls.Add(this.labelVehicleType3);
            this.Controls.Add(this.labelVehicleType2);
            this.Controls.Add(this.labelVehicleType1);
            this.Controls.Add(this.labelFriendlyName);
            this.Controls.Add(this.pictureBox);
            this.Controls.Add(this.btnDownload);
            this.Controls.Add(this.labelSupportTitle);
            this.Controls.Add(this.labelDescription);
            this.Name = "SoundItemPane";
            this.Size = new System.Drawing.Size(460, 112);
            ((System.ComponentModel.ISupportInitialize)(this.pictureLoading.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.SimpleButton btnDownload;
        private DevExpress.XtraEditors.PictureEdit pictureBox;
        private DevExpress.XtraEditors.LabelControl labelFriendlyName;
        private DevExpress.XtraEditors.LabelControl labelDescription;
        private DevExpress.XtraEditors.LabelControl labelVehicleType1;
        private DevExpress.XtraEditors.LabelControl labelVehicleType2;
        private DevExpress.XtraEditors.LabelControl labelVehicleType3;
        private DevExpress.XtraEditors.LabelControl labelVehicleType4;
        private DevExpress.XtraEditors.PictureEdit pictureLoading;
        private DevExpress.XtraEditors.SimpleButton btnPlay;
        private DevExpress.XtraEditors.LabelControl labelSupportTitle;
        private DevExpress.XtraEditors.LabelControl labelVehicleType6;
        private DevExpress.XtraEditors.LabelControl labelVehicleType5;
    }
}
