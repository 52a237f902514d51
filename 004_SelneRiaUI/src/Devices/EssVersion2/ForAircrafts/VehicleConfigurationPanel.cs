/*
 * Builds the list of detail panels for this configuration panel: audio, engine and custom, in that
 * order, then an advanced panel last only when global advanced mode is on.
 */
using SelneRia.UI.Devices.EssVersion2;
using SelneRia.UI.Devices.Aircraft.ConfigItemPanes;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Linq;

namespace SelneRia.UI.Devices.EssVersion2.ForAircrafts
{
	public class VehicleConfigurationPanel : EssVersion2.VehicleConfigurationPanel
	{
		#region Public Methods
		protected override DetailPanel[] GetDetailPanels()
		{
			var panels = new List<DetailPanel>();
			panels.Add(new PanelAudio());
			panels.Add(new PanelEngine());
			panels.Add(new PanelCustom());
			// The setting is read on every call, so a change applies only to lists built
			// afterwards.
			if (GlobalSettings.Default.AdvancedMode)
				panels.Add(new PanelAdvanced());

			return panels.ToArray();
		}
		#endregion
	}
}
