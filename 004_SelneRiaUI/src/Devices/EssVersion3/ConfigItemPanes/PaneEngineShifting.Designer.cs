namespace SelneRia.UI.Devices.EssVersion3.ConfigItemPanes
{
    partial class PaneEngineShifting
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PaneEngineShifting));
            this.editBarAfterSpeedPercent = new SelneRia.Controls.EditBar();
            this.labelGearboxTip = new DevExpress.XtraEditors.LabelControl();
            this.switchGearboxEnabled = new DevExpress.XtraEditors.ToggleSwitch();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.switchGearboxEnabled.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // editBarAfterSpeedPercent
            // 
            this.editBarAfterSpeedPercent.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("editBarAfterSpeedPercent.Appearance.Font")));
            this.editBarAfterSpeedPercent.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.editBarAfterSpeedPercent, "editBarAfterSpeedPercent");
            this.editBarAfterSpeedPercent.Name = "editBarAfterSpeedPercent";
            this.editBarAfterSpeedPercent.ReadOnly = false;
            this.editBarAfterSpeedPercent.Value = 0F;
            // 
            // labelGearboxTip
            // 
            this.labelGearboxTip.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelGearboxTip.Appearance.Font")));
            this.labelGearboxTip.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("labelGearboxTip.Appearance.ForeColor")));
            this.labelGearboxTip.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.labelGearboxTip, "labelGearboxTip");
            this.labelGearboxTip.Name = "labelGearboxTip";
            // 
            // switchGearboxEnabled
            // 
            resources.ApplyResources(this.switchGearboxEnabled, "switchGearboxEnabled");
            this.switchGearboxEnabled.Name = "switchGearboxEnabled";
            this.switchGearboxEnabled.Properties.AllowFocused = false;
            this.switchGearboxEnabled.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("switchGearboxEnabled.Properties.Appearance.Font")));
            this.switchGearboxEnabled.Properties.Appearance.Options.UseFont = true;
            this.switchGearboxEnabled.Properties.OffText = resources.GetString("switchGearboxEnabled.Properties.OffText");
            this.switchGearboxEnabled.Properties.OnText = resources.GetString("switchGearboxEnabled.Properties.OnText");
            // 
            // labelControl3
            // 
            this.labelControl3.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl3.Appearance.Font")));
            this.labelControl3.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            resources.ApplyResources(this.labelControl3, "labelControl3");
            this.labelControl3.Name = "labelControl3";
            // 
            // PaneEngineShifting
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.editBarAfterSpeedPercent);
            this.Controls.Add(this.labelGearboxTip);
            this.Controls.Add(this.switchGearboxEnabled);
            this.Controls.Add(this.labelControl3);
            this.Name = "PaneEngineShifting";
            ((System.ComponentModel.ISupportInitialize)(this.switchGearboxEnabled.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private SelneRia.Controls.EditBar editBarAfterSpeedPercent;
        private DevExpress.XtraEditors.LabelControl labelGearboxTip;
        private DevExpress.XtraEditors.ToggleSwitch switchGearboxEnabled;
        private DevExpress.XtraEditors.LabelControl labelControl3;
    }
}
