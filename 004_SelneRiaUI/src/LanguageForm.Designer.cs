namespace SelneRia.UI
{
    partial class LanguageForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LanguageForm));
            this.btnChinese = new DevExpress.XtraEditors.SimpleButton();
            this.btnEnglish = new DevExpress.XtraEditors.SimpleButton();
            this.btnJapanese = new DevExpress.XtraEditors.SimpleButton();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.flowLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnChinese
            // 
            resources.ApplyResources(this.btnChinese, "btnChinese");
            this.btnChinese.AllowFocus = false;
            this.btnChinese.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("btnChinese.Appearance.Font")));
            this.btnChinese.Appearance.FontSizeDelta = ((int)(resources.GetObject("btnChinese.Appearance.FontSizeDelta")));
            this.btnChinese.Appearance.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("btnChinese.Appearance.FontStyleDelta")));
            this.btnChinese.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("btnChinese.Appearance.GradientMode")));
            this.btnChinese.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("btnChinese.Appearance.Image")));
            this.btnChinese.Appearance.Options.UseFont = true;
            this.btnChinese.Appearance.Options.UseTextOptions = true;
            this.btnChinese.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.btnChinese.ImageOptions.Image = global::SelneRia.UI.Properties.Resources.flags_china_48;
            this.btnChinese.Name = "btnChinese";
            this.btnChinese.Tag = "zh-CN";
            // 
            // btnEnglish
            // 
            resources.ApplyResources(this.btnEnglish, "btnEnglish");
            this.btnEnglish.AllowFocus = false;
            this.btnEnglish.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("btnEnglish.Appearance.Font")));
            this.btnEnglish.Appearance.FontSizeDelta = ((int)(resources.GetObject("btnEnglish.Appearance.FontSizeDelta")));
            this.btnEnglish.Appearance.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("btnEnglish.Appearance.FontStyleDelta")));
            this.btnEnglish.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("btnEnglish.Appearance.GradientMode")));
            this.btnEnglish.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("btnEnglish.Appearance.Image")));
            this.btnEnglish.Appearance.Options.UseFont = true;
            this.btnEnglish.Appearance.Options.UseTextOptions = true;
            this.btnEnglish.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.btnEnglish.ImageOptions.Image = global::SelneRia.UI.Properties.Resources.flags_usa_48;
            this.btnEnglish.Name = "btnEnglish";
            this.btnEnglish.Tag = "en-US";
            // 
            // btnJapanese
            // 
            resources.ApplyResources(this.btnJapanese, "btnJapanese");
            this.btnJapanese.AllowFocus = false;
            this.btnJapanese.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("btnJapanese.Appearance.Font")));
            this.btnJapanese.Appearance.FontSizeDelta = ((int)(resources.GetObject("btnJapanese.Appearance.FontSizeDelta")));
            this.btnJapanese.Appearance.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("btnJapanese.Appearance.FontStyleDelta")));
            this.btnJapanese.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("btnJapanese.Appearance.GradientMode")));
            this.btnJapanese.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("btnJapanese.Appearance.Image")));
            this.btnJapanese.Appearance.Options.UseFont = true;
            this.btnJapanese.Appearance.Options.UseTextOptions = true;
            this.btnJapanese.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.btnJapanese.ImageOptions.Image = global::SelneRia.UI.Properties.Resources.flags_japan_48;
            this.btnJapanese.Name = "btnJapanese";
            this.btnJapanese.Tag = "ja-JP";
            // 
            // flowLayoutPanel1
            // 
            resources.ApplyResources(this.flowLayoutPanel1, "flowLayoutPanel1");
            this.flowLayoutPanel1.Controls.Add(this.btnEnglish);
            this.flowLayoutPanel1.Controls.Add(this.btnChinese);
            this.flowLayoutPanel1.Controls.Add(this.btnJapanese);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            // 
            // LanguageForm
            // 
            resources.ApplyResources(this, "$this");
            this.Appearance.FontSizeDelta = ((int)(resources.GetObject("LanguageForm.Appearance.FontSizeDelta")));
            this.Appearance.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("LanguageForm.Appearance.FontStyleDelta")));
            this.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("LanguageForm.Appearance.GradientMode")));
            this.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("LanguageForm.Appearance.Image")));
            this.Appearance.Options.UseFont = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.flowLayoutPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "LanguageForm";
            this.flowLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private DevExpress.XtraEditors.SimpleButton btnChinese;
        private DevExpress.XtraEditors.SimpleButton btnEnglish;
        private DevExpress.XtraEditors.SimpleButton btnJapanese;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
    }
}
