/*
 * Contract for creating a configuration form for a sound device and vehicle.
 */
using SelneRia.Devices;

namespace SelneRia.UI.Devices
{
	public interface ISoundDevicePanel
	{
		DeviceConfigForm CreateDevicePane(ISoundDevice device, Vehicle vehicle);
	}
}
