namespace SelneRia.UI.Devices.Aircraft.ConfigItemPanes
{
    partial class PaneEngineRevLimiter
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
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PaneEngineRevLimiter));
            this.labelOverloadSupported = new DevExpress.XtraEditors.LabelControl();
            this.panelOverload = new SelneRia.UI.Controls.PanelControl();
            this.editOverloadDelay = new SelneRia.Controls.EditBar();
            this.switchOverloadEnabled = new DevExpress.XtraEditors.ToggleSwitch();
            this.labelControl9 = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.panelOverload)).BeginInit();
            this.panelOverload.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.switchOverloadEnabled.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // labelOverloadSupported
            // 
            resources.ApplyResources(this.labelOverloadSupported, "labelOverloadSupported");
            this.labelOverloadSupported.Appearance.DisabledImage = ((System.Drawing.Image)(resources.GetObject("labelOverloadSupported.Appearance.DisabledImage")));
            this.labelOverloadSupported.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelOverloadSupported.Appearance.Font")));
            this.labelOverloadSupported.Appearance.FontSizeDelta = ((int)(resources.GetObject("labelOverloadSupported.Appearance.FontSizeDelta")));
            this.labelOverloadSupported.Appearance.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("labelOverloadSupported.Appearance.FontStyleDelta")));
            this.labelOverloadSupported.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("labelOverloadSupported.Appearance.GradientMode")));
            this.labelOverloadSupported.Appearance.HoverImage = ((System.Drawing.Image)(resources.GetObject("labelOverloadSupported.Appearance.HoverImage")));
            this.labelOverloadSupported.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("labelOverloadSupported.Appearance.Image")));
            this.labelOverloadSupported.Appearance.PressedImage = ((System.Drawing.Image)(resources.GetObject("labelOverloadSupported.Appearance.PressedImage")));
            this.labelOverloadSupported.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.labelOverloadSupported.Name = "labelOverloadSupported";
            // 
            // panelOverload
            // 
            resources.ApplyResources(this.panelOverload, "panelOverload");
            this.panelOverload.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelOverload.Controls.Add(this.editOverloadDelay);
            this.panelOverload.Name = "panelOverload";
            // 
            // editOverloadDelay
            // 
            resources.ApplyResources(this.editOverloadDelay, "editOverloadDelay");
            this.editOverloadDelay.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("editOverloadDelay.Appearance.Font")));
            this.editOverloadDelay.Appearance.FontSizeDelta = ((int)(resources.GetObject("editOverloadDelay.Appearance.FontSizeDelta")));
            this.editOverloadDelay.Appearance.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("editOverloadDelay.Appearance.FontStyleDelta")));
            this.editOverloadDelay.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("editOverloadDelay.Appearance.GradientMode")));
            this.editOverloadDelay.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("editOverloadDelay.Appearance.Image")));
            this.editOverloadDelay.Appearance.Options.UseFont = true;
            this.editOverloadDelay.Name = "editOverloadDelay";
            this.editOverloadDelay.ReadOnly = false;
            this.editOverloadDelay.Value = 0F;
            // 
            // switchOverloadEnabled
            // 
            resources.ApplyResources(this.switchOverloadEnabled, "switchOverloadEnabled");
            this.switchOverloadEnabled.Name = "switchOverloadEnabled";
            this.switchOverloadEnabled.Properties.AccessibleDescription = resources.GetString("switchOverloadEnabled.Properties.AccessibleDescription");
            this.switchOverloadEnabled.Properties.AccessibleName = resources.GetString("switchOverloadEnabled.Properties.AccessibleName");
            this.switchOverloadEnabled.Properties.AllowFocused = false;
            this.switchOverloadEnabled.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("switchOverloadEnabled.Properties.Appearance.Font")));
            this.switchOverloadEnabled.Properties.Appearance.FontSizeDelta = ((int)(resources.GetObject("switchOverloadEnabled.Properties.Appearance.FontSizeDelta")));
            this.switchOverloadEnabled.Properties.Appearance.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("switchOverloadEnabled.Properties.Appearance.FontStyleDelta")));
            this.switchOverloadEnabled.Properties.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("switchOverloadEnabled.Properties.Appearance.GradientMode")));
            this.switchOverloadEnabled.Properties.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("switchOverloadEnabled.Properties.Appearance.Image")));
            this.switchOverloadEnabled.Properties.Appearance.Options.UseFont = true;
            this.switchOverloadEnabled.Properties.AutoHeight = ((bool)(resources.GetObject("switchOverloadEnabled.Properties.AutoHeight")));
            this.switchOverloadEnabled.Properties.OffText = resources.GetString("switchOverloadEnabled.Properties.OffText");
            this.switchOverloadEnabled.Properties.OnText = resources.GetString("switchOverloadEnabled.Properties.OnText");
            // 
            // labelControl9
            // 
            resources.ApplyResources(this.labelControl9, "labelControl9");
            this.labelControl9.Appearance.DisabledImage = ((System.Drawing.Image)(resources.GetObject("labelControl9.Appearance.DisabledImage")));
            this.labelControl9.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl9.Appearance.Font")));
            this.labelControl9.Appearance.FontSizeDelta = ((int)(resources.GetObject("labelControl9.Appearance.FontSizeDelta")));
            this.labelControl9.Appearance.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("labelControl9.Appearance.FontStyleDelta")));
            this.labelControl9.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("labelControl9.Appearance.GradientMode")));
            this.labelControl9.Appearance.HoverImage = ((System.Drawing.Image)(resources.GetObject("labelControl9.Appearance.HoverImage")));
            this.labelControl9.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("labelControl9.Appearance.Image")));
            this.labelControl9.Appearance.PressedImage = ((System.Drawing.Image)(resources.GetObject("labelControl9.Appearance.PressedImage")));
            this.labelControl9.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.labelControl9.Name = "labelControl9";
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.labelOverloadSupported);
            this.Controls.Add(this.panelOverload);
            this.Controls.Add(this.switchOverloadEnabled);
            this.Controls.Add(this.labelControl9);
            this.Name = "PaneEngineRevLimiter";
            ((System.ComponentModel.ISupportInitialize)(this.panelOverload)).EndInit();
            this.panelOverload.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.switchOverloadEnabled.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.LabelControl labelOverloadSupported;
        private Controls.PanelControl panelOverload;
        private SelneRia.Controls.EditBar editOverloadDelay;
        private DevExpress.XtraEditors.ToggleSwitch switchOverloadEnabled;
        private DevExpress.XtraEditors.LabelControl labelControl9;

    }
}
