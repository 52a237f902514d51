namespace SelneRia.UI.Devices.EssVersion3.ConfigItemPanes
{
    partial class ThrottleDelay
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ThrottleDelay));
            this.editThrottleDelay = new SelneRia.Controls.RangeEditBar();
            this.SuspendLayout();
            // 
            // editThrottleDelay
            // 
            this.editThrottleDelay.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("editThrottleDelay.Appearance.Font")));
            this.editThrottleDelay.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.editThrottleDelay, "editThrottleDelay");
            this.editThrottleDelay.Name = "editThrottleDelay";
            this.editThrottleDelay.ReadOnly = false;
            this.editThrottleDelay.Value = 0F;
            // 
            // ThrottleDelay
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.editThrottleDelay);
            this.Name = "ThrottleDelay";
            resources.ApplyResources(this, "$this");
            this.ResumeLayout(false);

        }

        #endregion

        private SelneRia.Controls.RangeEditBar editThrottleDelay;
    }
}
