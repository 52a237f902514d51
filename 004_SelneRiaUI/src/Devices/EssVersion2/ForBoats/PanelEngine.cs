/*
 * Detail panel for the engine sound component, keyed "engine", holding a caption, an engine idle
 * pane and a throttle delay pane. The two panes are kept in one array that drives change tracking,
 * import and export. Each pane's ModifiedChanged event calls UpdateModified. Import and Export
 * pass the audio config to each pane in turn. The base method still runs in a finally block even
 * if a pane throws.
 */
using System;
using DevExpress.XtraEditors;
using SelneRia.UI.Panels.InstalledResources;

namespace SelneRia.UI.Devices.EssVersion2.ForBoats
{
	public class PanelEngine : DetailPanel
	{

		private readonly Aircraft.ConfigItemPanes.PaneBase[] configPanes;

		#region WinForm

		private System.ComponentModel.IContainer components = null;
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
		private PanelCaption panelCaption1;
		private LabelControl labelControl2;
		private Aircraft.ConfigItemPanes.PaneEngineIdle paneEngineIdle;
		private LabelControl separatorRevLimiter;
		private Aircraft.ConfigItemPanes.ThrottleDelay paneThrottleDelay;
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PanelEngine));
			this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
			this.panelCaption1 = new SelneRia.UI.Panels.InstalledResources.PanelCaption();
			this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
			this.paneEngineIdle = new SelneRia.UI.Devices.Aircraft.ConfigItemPanes.PaneEngineIdle();
			this.separatorRevLimiter = new DevExpress.XtraEditors.LabelControl();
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
			this.flowLayoutPanel1.Controls.Add(this.labelControl2);
			this.flowLayoutPanel1.Controls.Add(this.paneEngineIdle);
			this.flowLayoutPanel1.Controls.Add(this.separatorRevLimiter);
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
			this.panelCaption1.Profile = SelneRia.VehicleTypes.All;
			// 
			// labelControl2
			// 
			resources.ApplyResources(this.labelControl2, "labelControl2");
			this.labelControl2.LineVisible = true;
			this.labelControl2.Name = "labelControl2";
			// 
			// paneEngineIdle
			// 
			resources.ApplyResources(this.paneEngineIdle, "paneEngineIdle");
			this.paneEngineIdle.Name = "paneEngineIdle";
			// 
			// separatorRevLimiter
			// 
			resources.ApplyResources(this.separatorRevLimiter, "separatorRevLimiter");
			this.separatorRevLimiter.LineVisible = true;
			this.separatorRevLimiter.Name = "separatorRevLimiter";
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

		public PanelEngine()
		{
			InitializeComponent();

			Key = "engine";
			Title = SelneRia.Themes.InstalledSounds.Engine;
			Description = "";

			panelCaption1.Caption = SelneRia.Themes.InstalledSounds.EngineDescription;

			// The array order sets the order in which panes are checked, imported and exported; a
			// new pane must be added here to take part in any of them.
			configPanes = new Aircraft.ConfigItemPanes.PaneBase[] { paneEngineIdle, paneThrottleDelay };
			foreach (var pane in configPanes)
			{
				pane.ModifiedChanged += ValueChanged;
			}
		}

		private void ValueChanged(object sender, EventArgs e)
		{
			UpdateModified();
		}

		protected override bool GetModified()
		{
			// Base changes are checked first, so the panes are not queried once the base already
			// reports a change.
			if (base.GetModified())
			{
				return true;
			}

			// The `as` cast yields null when the inherited config is not an EssVersion2
			// AudioConfig, and each pane then receives null.
			var audioConfig = this.audioConfig as SelneRia.Devices.EssVersion2.AudioConfig;
			foreach(var pane in configPanes)
			{
				if (pane.GetModified(audioConfig))
				{
					return true;
				}
			}

			return false;
		}

		public override void Import()
		{
			try
			{
				var audioConfig = this.audioConfig as SelneRia.Devices.EssVersion2.AudioConfig;
				foreach (var pane in configPanes)
				{
					pane.Import(device, audioConfig);
				}
			}
			finally
			{
				base.Import();
			}
		}

		public override void Export()
		{
			try
			{
				var audioConfig = this.audioConfig as SelneRia.Devices.EssVersion2.AudioConfig;
				foreach (var pane in configPanes)
				{
					pane.Export(audioConfig);
				}
			}
			finally
			{
				base.Export();
			}
		}
	}
}
