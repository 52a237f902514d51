/*
 * Supplies the boat variant's detail panels in a fixed order: audio, engine and custom. An
 * advanced panel is added last only when the global advanced mode setting is on.
 */
using System.Collections.Generic;

namespace SelneRia.UI.Devices.EssVersion2.ForBoats
{
	public class VehicleConfigurationPanel : EssVersion2.VehicleConfigurationPanel
	{
		protected override DetailPanel[] GetDetailPanels()
		{
			var panels = new List<DetailPanel>();
			panels.Add(new PanelAudio());
			panels.Add(new PanelEngine());
			panels.Add(new PanelCustom());
			if (GlobalSettings.Default.AdvancedMode)
			{
				panels.Add(new PanelAdvanced());
			}
			return panels.ToArray();
		}
	}
}
