using System;
using SelneRia.Devices.Messaging;

namespace SelneRia.Devices
{
	/// <summary>
	/// A second-generation module: two vehicles, with the common system config and
	/// EssVersion2.AudioConfig, and sounds that can be deleted.
	/// </summary>
	public class SoundDeviceV2 : SoundDevice
	{
		public SoundDeviceV2(DeviceEntry information, Protocal protocal)
			: base(information, protocal)
		{
		}

		protected override IDeviceConfig CreateDeviceConfig()
		{
			return new DeviceConfig();
		}

		protected override IAudioConfig CreateAudioConfig()
		{
			return new EssVersion2.AudioConfig();
		}

		/// <summary>
		/// Deletes a vehicle's sound of the given track, then reads the vehicle again.
		/// </summary>
		public void AudioDelete(byte vehicleId, AudioType audioType)
		{
			((Protocal)Protocal).Request(Command.AudioDelete, (byte)(vehicleId + 1), (byte)audioType);
			Vehicles[vehicleId].ReloadConfig();
			OnVehicleChanged();
		}
	}
}
