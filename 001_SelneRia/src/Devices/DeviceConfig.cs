using System;
using SelneRia.Devices.Messaging;

namespace SelneRia.Devices
{
	/// <summary>
	/// The module's system settings, kept on the module as one 512-byte block (DeviceConfigVersion
	/// v1). FriendlyName is not in the block: the module keeps its name apart (ChangeName).
	/// </summary>
	public class DeviceConfig : IDeviceConfig
	{
		public const int Length = 512;

		public DeviceConfig()
		{
			Led1Config = LedConfig.CreateNew();
			Led2Config = LedConfig.CreateNew();
		}

		public String FriendlyName { get; set; }
		public Byte CurrentVehicleId { get; set; }
		public LedConfig Led1Config { get; set; }
		public LedConfig Led2Config { get; set; }
		public Byte Volume { get; set; }
		public BatteryType BatteryType { get; set; }
		public Byte BatteryCellCount { get; set; }
		public bool BatteryLowVoltageAlarmEnabled { get; set; }
		/// <summary>
		/// Volts, kept in 1/100 V.
		/// </summary>
		public float BatteryLowVoltageThreshold { get; set; }
		public float BatteryHighVoltageThreshold { get; set; }
		public TriggerMode CustomAudioTriggerMode { get; set; }
		public byte LeftVolumePercent { get; set; }
		public byte RightVolumePercent { get; set; }
		public bool AgingTestEnabled { get; set; }
		/// <summary>
		/// Volts, kept in 1/3000 V like the LED thresholds.
		/// </summary>
		public float CustomAudioTriggerThreshold { get; set; }
		public bool CustomAudioTriggerReversed { get; set; }
		public Guid SelectedSoundBox { get; set; }
		public String SelectedSoundBoxName { get; set; }

		/// <summary>
		/// Bytes 0-103: vehicle, volume, battery (type, cells, alarm, low and high threshold),
		/// custom audio trigger (mode, threshold, reversed), left/right volume, aging test, sound
		/// box id (16) and name (40), LED 1 and LED 2 (16 each).
		/// </summary>
		public virtual void FromBytes(byte[] buffer, int offset)
		{
			var f = Message.Formatter;
			CurrentVehicleId = buffer[offset];
			Volume = buffer[offset + 1];
			BatteryType = (BatteryType)buffer[offset + 2];
			BatteryCellCount = buffer[offset + 3];
			BatteryLowVoltageAlarmEnabled = buffer[offset + 4] != 0;
			BatteryLowVoltageThreshold = f.GetUInt16(buffer, offset + 5) / 100f;
			BatteryHighVoltageThreshold = f.GetUInt16(buffer, offset + 7) / 100f;
			CustomAudioTriggerMode = (TriggerMode)buffer[offset + 9];
			CustomAudioTriggerThreshold = f.GetUInt16(buffer, offset + 10) / 3000f;
			CustomAudioTriggerReversed = buffer[offset + 12] != 0;
			LeftVolumePercent = buffer[offset + 13];
			RightVolumePercent = buffer[offset + 14];
			AgingTestEnabled = buffer[offset + 15] != 0;
			byte[] guid = new byte[16];
			Array.Copy(buffer, offset + 16, guid, 0, 16);
			SelectedSoundBox = new Guid(guid);
			SelectedSoundBoxName = Message.GetString(buffer, offset + 32, 40);
			int p = offset + 72;
			Led1Config = LedConfig.FromBytes(f, buffer, ref p);
			Led2Config = LedConfig.FromBytes(f, buffer, ref p);
		}

		public byte[] ToBytes(DeviceConfigVersion version)
		{
			if (version != DeviceConfigVersion.v1)
				throw new NotSupportedException(version.ToString());

			byte[] buffer = new byte[Length];
			ToBytes(buffer);
			return buffer;
		}

		protected virtual void ToBytes(byte[] buffer)
		{
			var f = Message.Formatter;
			buffer[0] = CurrentVehicleId;
			buffer[1] = Volume;
			buffer[2] = (byte)BatteryType;
			buffer[3] = BatteryCellCount;
			buffer[4] = (byte)(BatteryLowVoltageAlarmEnabled ? 1 : 0);
			f.FormatUInt16(buffer, 5, (ushort)Math.Round(BatteryLowVoltageThreshold * 100));
			f.FormatUInt16(buffer, 7, (ushort)Math.Round(BatteryHighVoltageThreshold * 100));
			buffer[9] = (byte)CustomAudioTriggerMode;
			f.FormatUInt16(buffer, 10, (ushort)Math.Round(CustomAudioTriggerThreshold * 3000));
			buffer[12] = (byte)(CustomAudioTriggerReversed ? 1 : 0);
			buffer[13] = LeftVolumePercent;
			buffer[14] = RightVolumePercent;
			buffer[15] = (byte)(AgingTestEnabled ? 1 : 0);
			Array.Copy(SelectedSoundBox.ToByteArray(), 0, buffer, 16, 16);
			Message.FormatString(buffer, 32, 40, SelectedSoundBoxName);
			int p = 72;
			Led1Config.ToBytes(f, buffer, ref p);
			Led2Config.ToBytes(f, buffer, ref p);
		}
	}
}
