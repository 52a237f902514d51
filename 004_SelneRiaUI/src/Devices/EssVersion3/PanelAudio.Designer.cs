namespace SelneRia.UI.Devices.EssVersion3
{
	partial class PanelAudio
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose( bool disposing )
		{
			if( disposing && ( components != null ) )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PanelAudio));
			this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
			this.panelResources = new SelneRia.UI.PanelResources();
			this.labelWarning = new DevExpress.XtraEditors.LabelControl();
			this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
			((System.ComponentModel.ISupportInitialize)(this.panelContent)).BeginInit();
			this.panelContent.SuspendLayout();
			this.SuspendLayout();
			// 
			// panelContent
			// 
			resources.ApplyResources(this.panelContent, "panelContent");
			this.panelContent.Controls.Add(this.labelWarning);
			this.panelContent.Controls.Add(this.labelControl3);
			this.panelContent.Controls.Add(this.labelControl2);
			this.panelContent.Controls.Add(this.panelResources);
			// 
			// labelControl2
			// 
			resources.ApplyResources(this.labelControl2, "labelControl2");
			this.labelControl2.Appearance.DisabledImage = ((System.Drawing.Image)(resources.GetObject("labelControl2.Appearance.DisabledImage")));
			this.labelControl2.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl2.Appearance.Font")));
			this.labelControl2.Appearance.FontSizeDelta = ((int)(resources.GetObject("labelControl2.Appearance.FontSizeDelta")));
			this.labelControl2.Appearance.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("labelControl2.Appearance.FontStyleDelta")));
			this.labelControl2.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("labelControl2.Appearance.GradientMode")));
			this.labelControl2.Appearance.HoverImage = ((System.Drawing.Image)(resources.GetObject("labelControl2.Appearance.HoverImage")));
			this.labelControl2.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("labelControl2.Appearance.Image")));
			this.labelControl2.Appearance.PressedImage = ((System.Drawing.Image)(resources.GetObject("labelControl2.Appearance.PressedImage")));
			this.labelControl2.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
			this.labelControl2.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
			this.labelControl2.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
			this.labelControl2.Name = "labelControl2";
			// 
			// panelResources
			// 
			resources.ApplyResources(this.panelResources, "panelResources");
			this.panelResources.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("panelResources.Appearance.Font")));
			this.panelResources.Appearance.FontSizeDelta = ((int)(resources.GetObject("panelResources.Appearance.FontSizeDelta")));
			this.panelResources.Appearance.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("panelResources.Appearance.FontStyleDelta")));
			this.panelResources.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("panelResources.Appearance.GradientMode")));
			this.panelResources.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("panelResources.Appearance.Image")));
			this.panelResources.Appearance.Options.UseFont = true;
			this.panelResources.Name = "panelResources";
			// 
			// labelWarning
			// 
			resources.ApplyResources(this.labelWarning, "labelWarning");
			this.labelWarning.Appearance.DisabledImage = ((System.Drawing.Image)(resources.GetObject("labelWarning.Appearance.DisabledImage")));
			this.labelWarning.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelWarning.Appearance.Font")));
			this.labelWarning.Appearance.FontSizeDelta = ((int)(resources.GetObject("labelWarning.Appearance.FontSizeDelta")));
			this.labelWarning.Appearance.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("labelWarning.Appearance.FontStyleDelta")));
			this.labelWarning.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("labelWarning.Appearance.ForeColor")));
			this.labelWarning.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("labelWarning.Appearance.GradientMode")));
			this.labelWarning.Appearance.HoverImage = ((System.Drawing.Image)(resources.GetObject("labelWarning.Appearance.HoverImage")));
			this.labelWarning.Appearance.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.labelWarning.Appearance.PressedImage = ((System.Drawing.Image)(resources.GetObject("labelWarning.Appearance.PressedImage")));
			this.labelWarning.ImageAlignToText = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
			this.labelWarning.Name = "labelWarning";
			// 
			// labelControl3
			// 
			resources.ApplyResources(this.labelControl3, "labelControl3");
			this.labelControl3.Appearance.DisabledImage = ((System.Drawing.Image)(resources.GetObject("labelControl3.Appearance.DisabledImage")));
			this.labelControl3.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl3.Appearance.Font")));
			this.labelControl3.Appearance.FontSizeDelta = ((int)(resources.GetObject("labelControl3.Appearance.FontSizeDelta")));
			this.labelControl3.Appearance.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("labelControl3.Appearance.FontStyleDelta")));
			this.labelControl3.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("labelControl3.Appearance.GradientMode")));
			this.labelControl3.Appearance.HoverImage = ((System.Drawing.Image)(resources.GetObject("labelControl3.Appearance.HoverImage")));
			this.labelControl3.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("labelControl3.Appearance.Image")));
			this.labelControl3.Appearance.PressedImage = ((System.Drawing.Image)(resources.GetObject("labelControl3.Appearance.PressedImage")));
			this.labelControl3.Name = "labelControl3";
			// 
			// PanelAudio
			// 
			resources.ApplyResources(this, "$this");
			this.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("PanelAudio.Appearance.Font")));
			this.Appearance.FontSizeDelta = ((int)(resources.GetObject("PanelAudio.Appearance.FontSizeDelta")));
			this.Appearance.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("PanelAudio.Appearance.FontStyleDelta")));
			this.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("PanelAudio.Appearance.GradientMode")));
			this.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("PanelAudio.Appearance.Image")));
			this.Appearance.Options.UseFont = true;
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.Name = "PanelAudio";
			((System.ComponentModel.ISupportInitialize)(this.panelContent)).EndInit();
			this.panelContent.ResumeLayout(false);
			this.panelContent.PerformLayout();
			this.ResumeLayout(false);

		}

		#endregion

		private DevExpress.XtraEditors.LabelControl labelControl2;
		private SelneRia.UI.PanelResources panelResources;
		private DevExpress.XtraEditors.LabelControl labelWarning;
		private DevExpress.XtraEditors.LabelControl labelControl3;
	}
}
