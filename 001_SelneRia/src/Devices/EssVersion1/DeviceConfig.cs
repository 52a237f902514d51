using System;
using SelneRia.Devices.Messaging;

namespace SelneRia.Devices.EssVersion1
{
	/// <summary>
	/// A first-generation module's system settings: the common block, and from byte 128 the
	/// brake (mode, trigger values 1 and 2), the valve sound and the engine-off delay.
	/// </summary>
	public class DeviceConfig : SelneRia.Devices.DeviceConfig
	{
		public BrakeMode BrakeEnabled { get; set; }

		public byte BreakTriggerValue1 { get; set; }

		public byte BreakTriggerValue2 { get; set; }

		/// <summary>
		/// 0: no valve sound.
		/// </summary>
		public byte ValveAudioId { get; set; }

		/// <summary>
		/// Milliseconds; -2: never off.
		/// </summary>
		public int EngineOffDelay { get; set; }

		public override void FromBytes(byte[] buffer, int offset)
		{
			base.FromBytes(buffer, offset);
			offset += 128;
			BrakeEnabled = (BrakeMode)buffer[offset];
			BreakTriggerValue1 = buffer[offset + 1];
			BreakTriggerValue2 = buffer[offset + 2];
			ValveAudioId = buffer[offset + 3];
			EngineOffDelay = Message.Formatter.GetInt32(buffer, offset + 4);
		}

		protected override void ToBytes(byte[] buffer)
		{
			base.ToBytes(buffer);
			buffer[128] = (byte)BrakeEnabled;
			buffer[129] = BreakTriggerValue1;
			buffer[130] = BreakTriggerValue2;
			buffer[131] = ValveAudioId;
			Message.Formatter.FormatInt32(buffer, 132, EngineOffDelay);
		}
	}
}
