/*
 * Builds the vehicle detail panels for this device version. It uses the five-pane PanelEngine and
 * reuses the EssVersion2 turbo panel. The advanced panel is appended only when AdvancedMode is
 * set.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace SelneRia.UI.Devices.EssVersion3.ForVehicles {
    public class VehicleConfigurationPanel : EssVersion2.VehicleConfigurationPanel {
        protected override DetailPanel[] GetDetailPanels() {
            var panels = new List<DetailPanel>();

            panels.Add(new PanelAudio());

            panels.Add(new PanelEngine());
            panels.Add(new PanelBrake());

            panels.Add(new EssVersion2.PanelTurbo());
            panels.Add(new PanelCustom());

            if (GlobalSettings.Default.AdvancedMode)
                panels.Add(new PanelAdvanced());

            return panels.ToArray();
        }
    }
}
