#pragma warning disable 0436

namespace SelneRia.UI.Devices.EssVersion2.ForAircrafts
{
partial class PanelEngine
{
	/// <summary>
	/// Required designer variable.
	/// </summary>
	private System.ComponentModel.IContainer components = null;

	/// <summary>
	/// Clean up any resources being used.
	/// </summary>
	/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
	protected override void Dispose(bool disposing)
	{
		if(disposing && (components != null))
		{
			components.Dispose();
		}

		base.Dispose(disposing);
	}

	#region Component Designer generated code
	/// <summary>
	/// Required method for Designer support - do not modify
	/// the contents of this method with the code editor.
	/// </summary>
	private void InitializeComponent()
	{
		System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PanelEngine));
		this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
		this.panelCaption1 = new SelneRia.UI.Panels.InstalledResources.PanelCaption();
		this.labelSeparator1 = new DevExpress.XtraEditors.LabelControl();
		this.paneThrottleDelay = new SelneRia.UI.Devices.Aircraft.ConfigItemPanes.ThrottleDelay();
		((System.ComponentModel.ISupportInitialize)(this.panelContent)).BeginInit();
		this.panelContent.SuspendLayout();
		this.flowLayoutPanel1.SuspendLayout();
		this.SuspendLayout();
		// 
		// panelContent
		// 
		this.panelContent.Controls.Add(this.flowLayoutPanel1);
		resources.ApplyResources(this.panelContent, "panelContent");
		// 
		// flowLayoutPanel1
		// 
		this.flowLayoutPanel1.Controls.Add(this.panelCaption1);
		this.flowLayoutPanel1.Controls.Add(this.labelSeparator1);
		this.flowLayoutPanel1.Controls.Add(this.paneThrottleDelay);
		resources.ApplyResources(this.flowLayoutPanel1, "flowLayoutPanel1");
		this.flowLayoutPanel1.Name = "flowLayoutPanel1";
		// 
		// panelCaption1
		// 
		this.panelCaption1.AudioType = SelneRia.AudioType.Engine;
		this.panelCaption1.Caption = "Engine sound component.";
		resources.ApplyResources(this.panelCaption1, "panelCaption1");
		this.panelCaption1.Name = "panelCaption1";
		this.panelCaption1.Profile = SelneRia.VehicleTypes.Aircraft;
		// 
		// labelSeparator1
		// 
		resources.ApplyResources(this.labelSeparator1, "labelSeparator1");
		this.labelSeparator1.LineVisible = true;
		this.labelSeparator1.Name = "labelSeparator1";
		// 
		// paneThrottleDelay
		// 
		resources.ApplyResources(this.paneThrottleDelay, "paneThrottleDelay");
		this.paneThrottleDelay.Name = "paneThrottleDelay";
		// 
		// PanelEngine
		// 
		this.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("PanelEngine.Appearance.Font")));
		this.Appearance.Options.UseFont = true;
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
		resources.ApplyResources(this, "$this");
		this.Name = "PanelEngine";
		((System.ComponentModel.ISupportInitialize)(this.panelContent)).EndInit();
		this.panelContent.ResumeLayout(false);
		this.flowLayoutPanel1.ResumeLayout(false);
		this.flowLayoutPanel1.PerformLayout();
		this.ResumeLayout(false);

	}
	#endregion

	private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
	private UI.Panels.InstalledResources.PanelCaption panelCaption1;
	private DevExpress.XtraEditors.LabelControl labelSeparator1;
	private SelneRia.UI.Devices.Aircraft.ConfigItemPanes.ThrottleDelay paneThrottleDelay;
}

}
