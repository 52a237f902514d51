/*
 * Builds the vehicle's detail panels in display order: audio, engine, brake, turbo and custom,
 * then an advanced panel last only when global advanced mode is on.
 */
using SelneRia.UI.Devices.EssVersion2;
using SelneRia.UI.Devices.Aircraft.ConfigItemPanes;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Linq;

namespace SelneRia.UI.Devices.EssVersion2.ForVehicles
{
	public class VehicleConfigurationPanel : EssVersion2.VehicleConfigurationPanel
	{
		#region Public Methods
		protected override DetailPanel[] GetDetailPanels()
		{
			var panels = new List<DetailPanel>();
			panels.Add(new PanelAudio());
			// Resolves to the PanelEngine in this namespace, whose torque pane is hidden.
			panels.Add(new PanelEngine());
			panels.Add(new PanelBrake());
			panels.Add(new PanelTurbo());
			panels.Add(new PanelCustom());
			if (GlobalSettings.Default.AdvancedMode)
				panels.Add(new PanelAdvanced());

			return panels.ToArray();
		}
		#endregion
	}
}
