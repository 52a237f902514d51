namespace SelneRia.Devices
{
	/// <summary>
	/// A third-generation module: as the second, with four vehicles.
	/// </summary>
	public class SoundDeviceV3 : SoundDeviceV2
	{
		public SoundDeviceV3(DeviceEntry information, Protocal protocal)
			: base(information, protocal)
		{
		}
	}
}
