using System;
using SelneRia.Devices.Messaging;

namespace SelneRia.Devices.EssVersion1
{
	/// <summary>
	/// A first-generation module's sound settings, one 512-byte block: brake, turbo, throttle and
	/// custom volumes (0xFF: not set), overload (supported, enabled, delay in ms) and the gearbox.
	/// </summary>
	public class AudioConfig : IAudioConfig
	{
		public AudioConfig()
		{
			GearboxConfig = GearboxConfig.CreateNew();
		}

		public Byte? VolumeBrake { get; set; }
		public Byte? VolumeTurbo { get; set; }
		/// <summary>
		/// Throttle response in percent, 21-179 (100: as recorded).
		/// </summary>
		public Byte? TorqueDelay { get; set; }
		public Byte? CustomVolume { get; set; }
		public bool OverloadSupported { get; set; }
		public bool OverloadEnabled { get; set; }
		public ushort OverloadDelay { get; set; }
		public GearboxConfig GearboxConfig { get; set; }

		/// <summary>
		/// The speed factor of a throttle response value, in 1/10000 (100 gives 10000, 1.0x).
		/// </summary>
		public static int CalAccelerateArray(byte value)
		{
			return value * 100;
		}

		public void FromBytes(byte[] buffer, int offset)
		{
			VolumeBrake = GetNullable(buffer[offset]);
			VolumeTurbo = GetNullable(buffer[offset + 1]);
			TorqueDelay = GetNullable(buffer[offset + 2]);
			CustomVolume = GetNullable(buffer[offset + 3]);
			OverloadSupported = buffer[offset + 4] != 0;
			OverloadEnabled = buffer[offset + 5] != 0;
			OverloadDelay = Message.Formatter.GetUInt16(buffer, offset + 6);
			offset += 8;
			GearboxConfig = GearboxConfig.FromBytes(Message.Formatter, buffer, ref offset);
		}

		public int ToBytes(byte[] buffer, int offset)
		{
			buffer[offset] = VolumeBrake ?? 0xFF;
			buffer[offset + 1] = VolumeTurbo ?? 0xFF;
			buffer[offset + 2] = TorqueDelay ?? 0xFF;
			buffer[offset + 3] = CustomVolume ?? 0xFF;
			buffer[offset + 4] = (byte)(OverloadSupported ? 1 : 0);
			buffer[offset + 5] = (byte)(OverloadEnabled ? 1 : 0);
			Message.Formatter.FormatUInt16(buffer, offset + 6, OverloadDelay);
			int p = offset + 8;
			GearboxConfig.ToBytes(Message.Formatter, buffer, ref p);
			return SelneRia.Devices.DeviceConfig.Length;
		}

		public void CopyTo(IAudioConfig config)
		{
			byte[] buffer = new byte[SelneRia.Devices.DeviceConfig.Length];
			ToBytes(buffer, 0);
			config.FromBytes(buffer, 0);
		}

		internal static byte? GetNullable(byte value)
		{
			return value == 0xFF ? (byte?)null : value;
		}
	}
}
