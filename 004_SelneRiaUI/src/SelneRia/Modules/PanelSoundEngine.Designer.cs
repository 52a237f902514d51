namespace SelneRia.Modules
{
    partial class PanelSoundEngine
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
            this.skinProductPane1 = new SkinProductPane();
            this.SuspendLayout();
            // 
            // skinProductPane1
            // 
            this.skinProductPane1.FocusedButton = null;
            this.skinProductPane1.FocusedColor = System.Drawing.Color.FromArgb(247, 138, 9);
            this.skinProductPane1.KeyboardEnabled = true;
            this.skinProductPane1.Location = new System.Drawing.Point(43, 60);
            this.skinProductPane1.MobileDesc = "";
            this.skinProductPane1.MobileModel = "";
            this.skinProductPane1.Multiple = 1D;
            this.skinProductPane1.Name = "skinProductPane1";
            this.skinProductPane1.SelectedButton = null;
            this.skinProductPane1.Size = new System.Drawing.Size(259, 196);
            this.skinProductPane1.TabIndex = 0;
            this.skinProductPane1.Text = "skinProductPane1";
            // 
            // PanelSoundEngine
            // 
            this.Appearance.BackColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.skinProductPane1);
            this.Name = "PanelSoundEngine";
            this.Size = new System.Drawing.Size(392, 321);
            this.ResumeLayout(false);
        }

        private SkinProductPane skinProductPane1;
    }
}
