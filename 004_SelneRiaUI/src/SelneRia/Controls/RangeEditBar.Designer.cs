namespace SelneRia.Controls
{
    partial class RangeEditBar
    {
        private System.ComponentModel.IContainer components = null;

        #region Component Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RangeEditBar));
            this.labelCaption = new DevExpress.XtraEditors.LabelControl();
            this.progressBar = new DevExpress.XtraEditors.ProgressBarControl();
            this.edit = new DevExpress.XtraEditors.SpinEdit();
            this.btnDefault = new DevExpress.XtraEditors.SimpleButton();
            this.labelUnit = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.progressBar.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edit.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // labelCaption
            // 
            this.labelCaption.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelCaption.Appearance.Font")));
            this.labelCaption.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            resources.ApplyResources(this.labelCaption, "labelCaption");
            this.labelCaption.Name = "labelCaption";
            // 
            // progressBar
            // 
            resources.ApplyResources(this.progressBar, "progressBar");
            this.progressBar.Name = "progressBar";
            this.progressBar.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("progressBar.Properties.Appearance.Font")));
            // 
            // edit
            // 
            resources.ApplyResources(this.edit, "edit");
            this.edit.Name = "edit";
            this.edit.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("edit.Properties.Appearance.Font")));
            this.edit.Properties.Appearance.Options.UseFont = true;
            this.edit.Properties.AutoHeight = ((bool)(resources.GetObject("edit.Properties.AutoHeight")));
            this.edit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.edit.Properties.IsFloatValue = false;
            this.edit.Properties.Mask.EditMask = resources.GetString("edit.Properties.Mask.EditMask");
            this.edit.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("edit.Properties.Mask.IgnoreMaskBlank")));
            this.edit.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("edit.Properties.Mask.MaskType")));
            this.edit.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("edit.Properties.Mask.SaveLiteral")));
            this.edit.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("edit.Properties.Mask.ShowPlaceHolders")));
            this.edit.Properties.NullValuePrompt = resources.GetString("edit.Properties.NullValuePrompt");
            // 
            // btnDefault
            // 
            this.btnDefault.AllowFocus = false;
            resources.ApplyResources(this.btnDefault, "btnDefault");
            this.btnDefault.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("btnDefault.Appearance.Font")));
            this.btnDefault.Appearance.Options.UseFont = true;
            this.btnDefault.Name = "btnDefault";
            // 
            // labelUnit
            // 
            resources.ApplyResources(this.labelUnit, "labelUnit");
            this.labelUnit.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelUnit.Appearance.Font")));
            this.labelUnit.Name = "labelUnit";
            // 
            // RangeEditBar
            // 
            this.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("RangeEditBar.Appearance.Font")));
            this.Appearance.Options.UseFont = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.btnDefault);
            this.Controls.Add(this.labelUnit);
            this.Controls.Add(this.progressBar);
            this.Controls.Add(this.edit);
            this.Controls.Add(this.labelCaption);
            this.Name = "RangeEditBar";
            resources.ApplyResources(this, "$this");
            ((System.ComponentModel.ISupportInitialize)(this.progressBar.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edit.Properties)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraEditors.ProgressBarControl progressBar;
        private DevExpress.XtraEditors.SpinEdit edit;
        private DevExpress.XtraEditors.SimpleButton btnDefault;
        private DevExpress.XtraEditors.LabelControl labelCaption;
        private DevExpress.XtraEditors.LabelControl labelUnit;
    }
}
