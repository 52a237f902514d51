// Transitional: the summary pages name the settings screens, whose files (DeviceConfigForm.cs,
// EssVersion2/*ConfigurationPanel.cs, EssVersion2/For*/VehicleConfigurationPanel.cs) are not in
// the build yet (see README). These declarations hold only the members the summary pages call,
// and open an empty settings window; delete this file when those files enter the build.
using System.Drawing;
using SelneRia.Devices;

namespace SelneRia.UI.Devices
{
	public class DeviceConfigForm : DevExpress.XtraEditors.XtraForm
	{
		public DeviceConfigForm(ISoundDevice device, Vehicle vehicle, DetailPanel[] detailPanels)
		{
			this.Text = "Configuration - " + (device == null ? "(no device)" : device.FriendlyName);
		}

		public Rectangle TargetBounds { get; set; }
	}
}

namespace SelneRia.UI.Devices.EssVersion2
{
	public class DeviceConfigurationPanel : DevExpress.XtraEditors.XtraUserControl
	{
		public SoundDevice Device { get; set; }
	}

	public class VehicleConfigurationPanel : DevExpress.XtraEditors.XtraUserControl
	{
		public Vehicle Vehicle { get; set; }

		public string Caption { get; set; }
	}
}

namespace SelneRia.UI.Devices.EssVersion2.ForVehicles
{
	public class VehicleConfigurationPanel : EssVersion2.VehicleConfigurationPanel { }
}

namespace SelneRia.UI.Devices.EssVersion2.ForBoats
{
	public class VehicleConfigurationPanel : EssVersion2.VehicleConfigurationPanel { }
}

namespace SelneRia.UI.Devices.EssVersion2.ForAircrafts
{
	public class VehicleConfigurationPanel : EssVersion2.VehicleConfigurationPanel { }
}
