/*
 * Engine detail panel for aircraft that routes its config panes (here only the throttle delay
 * pane) through the base panel's modified check, import and export. The constructor builds the
 * pane list after InitializeComponent and hooks each pane's ModifiedChanged to recompute the
 * modified state.
 */
#pragma warning disable 0436
namespace SelneRia.UI.Devices.EssVersion2.ForAircrafts
{
	using System;
	using System.Windows.Forms;

	using DevExpress.XtraEditors;

	using SelneRia;
	using SelneRia.Devices.EssVersion2;
	using SelneRia.UI;
	using SelneRia.UI.Devices.Aircraft.ConfigItemPanes;

	/// <summary>
	/// Engine sound detail panel.
	/// </summary>
	public partial class PanelEngine : DetailPanel
	{
		readonly UI.Devices.Aircraft.ConfigItemPanes.PaneBase[] configPanes;

		/// <summary>
		/// Initializes a new instance of the <see cref="PanelEngine"/> class.
		/// Set the page defaults.
		/// </summary>
		public PanelEngine()
		{
			InitializeComponent();

			this.Key = "engine";
			this.Title = SelneRia.Themes.InstalledSounds.Engine;
			this.Description = "";

			this.panelCaption1.Caption = SelneRia.Themes.InstalledSounds.EngineDescription;

			// Any pane added to this array joins the modified check, import and export without
			// further wiring.
			this.configPanes = new UI.Devices.Aircraft.ConfigItemPanes.PaneBase[] {
				this.paneThrottleDelay
			};

			foreach (var x in this.configPanes)
			{
				x.ModifiedChanged += this.ValueChanged;
			}
		}

		void ValueChanged(object sender, EventArgs e)
		{
			this.UpdateModified();
		}

		protected override bool GetModified()
		{
			// The base state is checked first, so panes are asked only when it reports no change;
			// the first modified pane ends the loop.
			if (base.GetModified())
			{
				return true;
			}

			var cfgItem = this.audioConfig as AudioConfig;

			foreach (var x in this.configPanes)
			{
				if (x.GetModified(cfgItem))
				{
					return true;
				}
			}

			return false;
		}

		/// <summary>
		/// Import paramters for controller.
		/// </summary>
		public override void Import()
		{
			try
			{
				var cfgItem = this.audioConfig as AudioConfig;

				foreach (var x in this.configPanes)
				{
					x.Import(device, cfgItem);
				}
			}
			finally
			{
				// In finally, so the base import still runs if a pane throws, and the exception
				// still propagates.
				base.Import();
			}
		}

		/// <summary>
		/// Export parameters for controller.
		/// </summary>
		public override void Export()
		{
			try
			{
				var cfgItem = this.audioConfig as AudioConfig;

				foreach (var x in this.configPanes)
				{
					x.Export(cfgItem);
				}
			}
			finally
			{
				base.Export();
			}
		}
	}

}
