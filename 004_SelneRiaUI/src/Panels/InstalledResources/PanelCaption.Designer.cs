namespace SelneRia.UI.Panels.InstalledResources
{
    partial class PanelCaption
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PanelCaption));
            this.pictureComponentType = new DevExpress.XtraEditors.PictureEdit();
            this.labelCaption = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.pictureComponentType.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // pictureComponentType
            // 
            this.pictureComponentType.EditValue = resources.GetObject("pictureComponentType.EditValue");
            this.pictureComponentType.Location = new System.Drawing.Point(3, 0);
            this.pictureComponentType.Name = "pictureComponentType";
            this.pictureComponentType.Properties.AllowFocused = false;
            this.pictureComponentType.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.pictureComponentType.Properties.Appearance.BackColor2 = System.Drawing.Color.White;
            this.pictureComponentType.Properties.Appearance.BorderColor = System.Drawing.Color.White;
            this.pictureComponentType.Properties.Appearance.Options.UseBackColor = true;
            this.pictureComponentType.Properties.Appearance.Options.UseBorderColor = true;
            this.pictureComponentType.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pictureComponentType.Properties.ReadOnly = true;
            this.pictureComponentType.Properties.ShowMenu = false;
            this.pictureComponentType.Size = new System.Drawing.Size(48, 48);
            this.pictureComponentType.TabIndex = 220;
            // 
            // labelCaption
            // 
            this.labelCaption.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labelCaption.Appearance.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold);
            this.labelCaption.Appearance.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelCaption.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelCaption.Location = new System.Drawing.Point(57, 0);
            this.labelCaption.Name = "labelCaption";
            this.labelCaption.Size = new System.Drawing.Size(431, 48);
            this.labelCaption.TabIndex = 219;
            this.labelCaption.Text = "Custom Sound Component Settings.";
            // 
            // PanelCaption
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pictureComponentType);
            this.Controls.Add(this.labelCaption);
            this.Name = "PanelCaption";
            this.Size = new System.Drawing.Size(491, 48);
            ((System.ComponentModel.ISupportInitialize)(this.pictureComponentType.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        private DevExpress.XtraEditors.PictureEdit pictureComponentType;
        private DevExpress.XtraEditors.LabelControl labelCaption;
    }
}
