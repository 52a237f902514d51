namespace SelneRia.UI.Devices.EssVersion1.Common
{
    partial class PanelHome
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PanelHome));
            this.menuBarLED = new SelneRia.UI.Controls.MenuBar();
            this.menuBarThrottle = new SelneRia.UI.Controls.MenuBar();
            ((System.ComponentModel.ISupportInitialize)(this.panelContent)).BeginInit();
            this.panelContent.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelContent
            // 
            this.panelContent.Controls.Add(this.menuBarThrottle);
            this.panelContent.Controls.Add(this.menuBarLED);
            resources.ApplyResources(this.panelContent, "panelContent");
            // 
            // menuBarLED
            // 
            resources.ApplyResources(this.menuBarLED, "menuBarLED");
            this.menuBarLED.Description = "Config On / Off / Flash.";
            this.menuBarLED.FocusedColor = System.Drawing.Color.Gray;
            this.menuBarLED.Name = "menuBarLED";
            this.menuBarLED.Selected = false;
            this.menuBarLED.Title = "LED";
            // 
            // menuBarThrottle
            // 
            resources.ApplyResources(this.menuBarThrottle, "menuBarThrottle");
            this.menuBarThrottle.Description = "Input: RX    Output: ESC";
            this.menuBarThrottle.FocusedColor = System.Drawing.Color.Gray;
            this.menuBarThrottle.Name = "menuBarThrottle";
            this.menuBarThrottle.Selected = false;
            this.menuBarThrottle.Title = "Throttle";
            // 
            // PanelHome
            // 
            this.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("PanelHome.Appearance.Font")));
            this.Appearance.Options.UseFont = true;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.HeaderVisible = false;
            this.Name = "PanelHome";
            ((System.ComponentModel.ISupportInitialize)(this.panelContent)).EndInit();
            this.panelContent.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        private SelneRia.UI.Controls.MenuBar menuBarThrottle;
        private SelneRia.UI.Controls.MenuBar menuBarLED;
    }
}
