/*
 * Edits engine settings by handing the work to five config panes held in a fixed array. The
 * constructor subscribes each pane's ModifiedChanged so any pane edit recomputes the panel's
 * modified state. GetModified, Import and Export walk the panes in array order, sharing the
 * inherited audioConfig cast to AudioConfig and the inherited device. Import and Export run the
 * base step in a finally block, so it happens even if a pane throws.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using SelneRia.Devices.EssVersion2;
using SelneRia.Themes;
using SelneRia.UI.Devices.Aircraft.ConfigItemPanes;
using SelneRia.UI.Panels.InstalledResources;
using PaneBase = SelneRia.UI.Devices.Aircraft.ConfigItemPanes.PaneBase;

namespace SelneRia.UI.Devices.EssVersion2.ForVehicles
{
	public class PanelEngine : DetailPanel
	{
		/// <summary>
		/// The torque pane stays in this array while hidden, so it is still imported, exported and
		/// checked for changes.
		/// </summary>
		private readonly PaneBase[] configPanes;
		private System.ComponentModel.IContainer components;
		private FlowLayoutPanel flowLayoutPanel1;
		private PanelCaption panelCaption1;
		private LabelControl labelControl2;
		private PaneEngineIdle paneEngineIdle;
		private LabelControl separatorRevLimiter;
		private PaneEngineRevLimiter panelRevLimiter;
		private LabelControl labelSeparator1;
		private ThrottleDelay paneThrottleDelay;
		private LabelControl separatorShifting;
		private PaneEngineShifting panelShifting;
		private LabelControl separatorTorqueParameters;
		private PaneEngineTorque panelTorqueParameters;

		public PanelEngine()
		{
			InitializeComponent();

			Key = "engine";
			Title = InstalledSounds.Engine;
			this.Description = "";

			this.panelCaption1.Caption = InstalledSounds.EngineDescription;
			this.configPanes = new PaneBase[] { this.paneEngineIdle, this.panelRevLimiter, this.paneThrottleDelay, this.panelShifting, this.panelTorqueParameters };
			foreach (var pane in this.configPanes)
				pane.ModifiedChanged += this.ValueChanged;

			this.separatorTorqueParameters.Visible = false;
			this.panelTorqueParameters.Visible = false;
		}

		private void ValueChanged(object sender, EventArgs e)
		{
			this.UpdateModified();
		}

		protected override bool GetModified()
		{
			// Base changes short-circuit the pane checks; otherwise the first modified pane ends
			// the loop.
			if (base.GetModified())
				return true;

			// The as cast gives null when audioConfig is not an AudioConfig, and that null is
			// passed to every pane.
			var config = this.audioConfig as AudioConfig;
			foreach (var pane in this.configPanes) if (pane.GetModified(config))
					return true;

			return false;
		}

		public override void Import()
		{
			// If a pane throws, later panes are skipped, base.Import still runs, and the exception
			// then propagates.
			try
			{
				var config = this.audioConfig as AudioConfig;
				foreach (var pane in this.configPanes)
					pane.Import(this.device, config);
			}
			finally { base.Import(); }
		}

		public override void Export()
		{
			try
			{
				var config = this.audioConfig as AudioConfig;
				foreach (var pane in this.configPanes)
					pane.Export(config);
			}
			finally { base.Export(); }
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
				components.Dispose();
			base.Dispose(disposing);
		}
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PanelEngine));
			this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
			this.panelCaption1 = new SelneRia.UI.Panels.InstalledResources.PanelCaption();
			this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
			this.paneEngineIdle = new SelneRia.UI.Devices.Aircraft.ConfigItemPanes.PaneEngineIdle();
			this.separatorRevLimiter = new DevExpress.XtraEditors.LabelControl();
			this.panelRevLimiter = new SelneRia.UI.Devices.Aircraft.ConfigItemPanes.PaneEngineRevLimiter();
			this.labelSeparator1 = new DevExpress.XtraEditors.LabelControl();
			this.paneThrottleDelay = new SelneRia.UI.Devices.Aircraft.ConfigItemPanes.ThrottleDelay();
			this.separatorShifting = new DevExpress.XtraEditors.LabelControl();
			this.panelShifting = new SelneRia.UI.Devices.Aircraft.ConfigItemPanes.PaneEngineShifting();
			this.separatorTorqueParameters = new DevExpress.XtraEditors.LabelControl();
			this.panelTorqueParameters = new SelneRia.UI.Devices.Aircraft.ConfigItemPanes.PaneEngineTorque();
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
			this.flowLayoutPanel1.Controls.Add(this.panelRevLimiter);
			this.flowLayoutPanel1.Controls.Add(this.labelSeparator1);
			this.flowLayoutPanel1.Controls.Add(this.paneThrottleDelay);
			this.flowLayoutPanel1.Controls.Add(this.separatorShifting);
			this.flowLayoutPanel1.Controls.Add(this.panelShifting);
			this.flowLayoutPanel1.Controls.Add(this.separatorTorqueParameters);
			this.flowLayoutPanel1.Controls.Add(this.panelTorqueParameters);
			resources.ApplyResources(this.flowLayoutPanel1, "flowLayoutPanel1");
			this.flowLayoutPanel1.Name = "flowLayoutPanel1";
			// 
			// panelCaption1
			// 
			this.panelCaption1.AudioType = SelneRia.AudioType.Engine;
			this.panelCaption1.Caption = "Engine sound component.";
			resources.ApplyResources(this.panelCaption1, "panelCaption1");
			this.panelCaption1.Name = "panelCaption1";
			this.panelCaption1.Profile = SelneRia.VehicleTypes.Vehicle;
			// 
			// labelControl2
			// 
			this.labelControl2.LineVisible = true;
			resources.ApplyResources(this.labelControl2, "labelControl2");
			this.labelControl2.Name = "labelControl2";
			// 
			// paneEngineIdle
			// 
			resources.ApplyResources(this.paneEngineIdle, "paneEngineIdle");
			this.paneEngineIdle.Name = "paneEngineIdle";
			// 
			// separatorRevLimiter
			// 
			this.separatorRevLimiter.LineVisible = true;
			resources.ApplyResources(this.separatorRevLimiter, "separatorRevLimiter");
			this.separatorRevLimiter.Name = "separatorRevLimiter";
			// 
			// panelRevLimiter
			// 
			resources.ApplyResources(this.panelRevLimiter, "panelRevLimiter");
			this.panelRevLimiter.Name = "panelRevLimiter";
			// 
			// labelSeparator1
			// 
			this.labelSeparator1.LineVisible = true;
			resources.ApplyResources(this.labelSeparator1, "labelSeparator1");
			this.labelSeparator1.Name = "labelSeparator1";
			// 
			// paneThrottleDelay
			// 
			resources.ApplyResources(this.paneThrottleDelay, "paneThrottleDelay");
			this.paneThrottleDelay.Name = "paneThrottleDelay";
			// 
			// separatorShifting
			// 
			this.separatorShifting.LineVisible = true;
			resources.ApplyResources(this.separatorShifting, "separatorShifting");
			this.separatorShifting.Name = "separatorShifting";
			// 
			// panelShifting
			// 
			resources.ApplyResources(this.panelShifting, "panelShifting");
			this.panelShifting.Name = "panelShifting";
			// 
			// separatorTorqueParameters
			// 
			this.separatorTorqueParameters.LineVisible = true;
			resources.ApplyResources(this.separatorTorqueParameters, "separatorTorqueParameters");
			this.separatorTorqueParameters.Name = "separatorTorqueParameters";
			// 
			// panelTorqueParameters
			// 
			resources.ApplyResources(this.panelTorqueParameters, "panelTorqueParameters");
			this.panelTorqueParameters.Name = "panelTorqueParameters";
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
	}
}
