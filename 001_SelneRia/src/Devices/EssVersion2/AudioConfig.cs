/*
 * Reads and writes one vehicle's sound settings as a fixed binary block. FromBytes moves a cursor
 * through the buffer field by field, and ToBytes writes the same fields in the same order, so the
 * two must always change together. Multi-byte numbers go through the shared Message.Formatter. The
 * gearbox part is handed to GearboxConfig, which advances the same cursor by ref. CopyTo clones
 * settings into another IAudioConfig by running this round trip.
 */
using System;
using Brivono;
using Brivono.Utils;
using SelneRia.Devices.Messaging;

namespace SelneRia.Devices.EssVersion2
{
	/// <summary>
	/// The sound settings of one vehicle of a second- or third-generation module, named as in
	/// SoundConfigKeys, kept on the module as one 512-byte block in this order. Nullable bytes
	/// are 0xFF when not set; thresholds are volts in 1/3000 V.
	/// </summary>
	public class AudioConfig : IAudioConfig
	{
		/// <summary>
		/// Each engine list takes 20 Int16 values, 40 bytes. ToBytes writes every element of the
		/// arrays, so an array of another length would shift every later field in the block.
		/// </summary>
		const int ListLength = 20;

		public AudioConfig()
		{
			// The arrays are created here because FromBytes fills them in place instead of
			// replacing them.
			EngineSpeedList = new short[ListLength];
			EngineTorqueList = new short[ListLength];
			// This is a default only; FromBytes replaces it with the gearbox read from the block.
			Gearbox = GearboxConfig.CreateNew();
		}

		#region engine
		public short[] EngineSpeedList { get; set; }
		public short[] EngineTorqueList { get; set; }
		public ushort ForwardSpeedMinimum { get; set; }
		public ushort ForwardSpeedMaximum { get; set; }
		public ushort BackwardSpeedMinimum { get; set; }
		public ushort BackwardSpeedMaximum { get; set; }
		public ushort ThrottleResponseAcceleration { get; set; }
		public ushort ThrottleResponseDeceleration { get; set; }
		public byte? ThrottleResponseSpeedFactor { get; set; }
		public ushort ThrottleResponseSpeed { get; set; }
		/// <summary>
		/// Milliseconds; -2: never off.
		/// </summary>
		public int EngineAutoOffDelay { get; set; }
		public bool OverloadEnabled { get; set; }
		public bool OverloadSupported { get; set; }
		public ushort OverloadDelay { get; set; }
		#endregion

		public GearboxConfig Gearbox { get; set; }

		#region brake
		public BrakeMode BrakeMode { get; set; }
		public byte? BrakeVolume { get; set; }
		public ushort BrakeDelay { get; set; }
		public ushort BrakeOutForwardThreshold { get; set; }
		public ushort BrakeOutBackwardThreshold { get; set; }
		public byte BrakeInCondition1Percent { get; set; }
		public byte BrakeInCondition2Percent { get; set; }
		#endregion

		#region turbo
		public bool TurboEnabled { get; set; }
		public byte? TurboVolume { get; set; }
		public byte TurboEnoughSpeedPercent { get; set; }
		public byte TurboReliefDecelerationInterval { get; set; }
		public byte TurboCloseSpeedPercent { get; set; }
		#endregion

		#region custom audio
		public TriggerMode CustomAudioTriggerMode { get; set; }
		/// <summary>
		/// SoundConfigKeys.CustomAudioVolume.
		/// </summary>
		public byte? CustomVolume { get; set; }
		public float CustomAudioTriggerThreshold { get; set; }
		public bool CustomAudioTriggerReversed { get; set; }
		public bool CustomAudioLoopEnabled { get; set; }
		public bool CustomAudioPlayFinish { get; set; }
		public byte CustomAudioPlayCount { get; set; }
		public RangeF CustomAudioTriggerRange1 { get; set; }
		public RangeF CustomAudioTriggerRange2 { get; set; }
		#endregion

		/// <summary>
		/// p is where the block starts, and the buffer must hold the whole block from there. As a
		/// worked offset: the two lists end at p+80, and the six UInt16 values end at p+92. The
		/// speed factor byte sits at p+92, then the UInt16 and the Int32 end at p+99. The two
		/// overload flags and their delay follow, so the gearbox begins at p+103.
		/// </summary>
		public void FromBytes(byte[] buffer, int p)
		{
			BitFormatter f = Message.Formatter;
			for (int i = 0; i < ListLength; i++, p += 2)
				EngineSpeedList[i] = f.GetInt16(buffer, p);
			for (int i = 0; i < ListLength; i++, p += 2)
				EngineTorqueList[i] = f.GetInt16(buffer, p);
			ForwardSpeedMinimum = f.GetUInt16(buffer, p); p += 2;
			ForwardSpeedMaximum = f.GetUInt16(buffer, p); p += 2;
			BackwardSpeedMinimum = f.GetUInt16(buffer, p); p += 2;
			BackwardSpeedMaximum = f.GetUInt16(buffer, p); p += 2;
			ThrottleResponseAcceleration = f.GetUInt16(buffer, p); p += 2;
			ThrottleResponseDeceleration = f.GetUInt16(buffer, p); p += 2;
			// A single byte, not a UInt16, so the cursor moves by one.
			ThrottleResponseSpeedFactor = EssVersion1.AudioConfig.GetNullable(buffer[p++]);
			ThrottleResponseSpeed = f.GetUInt16(buffer, p); p += 2;
			EngineAutoOffDelay = f.GetInt32(buffer, p); p += 4;
			OverloadEnabled = buffer[p++] != 0;
			OverloadSupported = buffer[p++] != 0;
			OverloadDelay = f.GetUInt16(buffer, p); p += 2;

			// Everything after this point depends on how far GearboxConfig moves p.
			Gearbox = GearboxConfig.FromBytes(f, buffer, ref p);

			BrakeMode = (BrakeMode)buffer[p++];
			BrakeVolume = EssVersion1.AudioConfig.GetNullable(buffer[p++]);
			BrakeDelay = f.GetUInt16(buffer, p); p += 2;
			BrakeOutForwardThreshold = f.GetUInt16(buffer, p); p += 2;
			BrakeOutBackwardThreshold = f.GetUInt16(buffer, p); p += 2;
			BrakeInCondition1Percent = buffer[p++];
			BrakeInCondition2Percent = buffer[p++];

			TurboEnabled = buffer[p++] != 0;
			TurboVolume = EssVersion1.AudioConfig.GetNullable(buffer[p++]);
			TurboEnoughSpeedPercent = buffer[p++];
			TurboReliefDecelerationInterval = buffer[p++];
			TurboCloseSpeedPercent = buffer[p++];

			CustomAudioTriggerMode = (TriggerMode)buffer[p++];
			CustomVolume = EssVersion1.AudioConfig.GetNullable(buffer[p++]);
			// The value is stored in 1/3000 V, so a raw 4500 reads back as 1.5 V.
			CustomAudioTriggerThreshold = f.GetUInt16(buffer, p) / 3000f; p += 2;
			CustomAudioTriggerReversed = buffer[p++] != 0;
			CustomAudioLoopEnabled = buffer[p++] != 0;
			CustomAudioPlayFinish = buffer[p++] != 0;
			CustomAudioPlayCount = buffer[p++];
			CustomAudioTriggerRange1 = new RangeF(f.GetUInt16(buffer, p) / 3000f, f.GetUInt16(buffer, p + 2) / 3000f); p += 4;
			// p is not advanced here because no field follows.
			CustomAudioTriggerRange2 = new RangeF(f.GetUInt16(buffer, p) / 3000f, f.GetUInt16(buffer, p + 2) / 3000f);
		}

		/// <summary>
		/// The return value is the full DeviceConfig.Length, not the count of bytes written. The
		/// caller's buffer needs that much room from offset, and bytes after the last field are
		/// left as they were.
		/// </summary>
		public int ToBytes(byte[] buffer, int offset)
		{
			BitFormatter f = Message.Formatter;
			int p = offset;
			foreach (short value in EngineSpeedList)
				p += f.FormatInt16(buffer, p, value);
			foreach (short value in EngineTorqueList)
				p += f.FormatInt16(buffer, p, value);
			p += f.FormatUInt16(buffer, p, ForwardSpeedMinimum);
			p += f.FormatUInt16(buffer, p, ForwardSpeedMaximum);
			p += f.FormatUInt16(buffer, p, BackwardSpeedMinimum);
			p += f.FormatUInt16(buffer, p, BackwardSpeedMaximum);
			p += f.FormatUInt16(buffer, p, ThrottleResponseAcceleration);
			p += f.FormatUInt16(buffer, p, ThrottleResponseDeceleration);
			// A null value goes out as 0xFF, the "not set" marker.
			buffer[p++] = ThrottleResponseSpeedFactor ?? 0xFF;
			p += f.FormatUInt16(buffer, p, ThrottleResponseSpeed);
			p += f.FormatInt32(buffer, p, EngineAutoOffDelay);
			buffer[p++] = (byte)(OverloadEnabled ? 1 : 0);
			buffer[p++] = (byte)(OverloadSupported ? 1 : 0);
			p += f.FormatUInt16(buffer, p, OverloadDelay);

			Gearbox.ToBytes(f, buffer, ref p);

			buffer[p++] = (byte)BrakeMode;
			buffer[p++] = BrakeVolume ?? 0xFF;
			p += f.FormatUInt16(buffer, p, BrakeDelay);
			p += f.FormatUInt16(buffer, p, BrakeOutForwardThreshold);
			p += f.FormatUInt16(buffer, p, BrakeOutBackwardThreshold);
			buffer[p++] = BrakeInCondition1Percent;
			buffer[p++] = BrakeInCondition2Percent;

			buffer[p++] = (byte)(TurboEnabled ? 1 : 0);
			buffer[p++] = TurboVolume ?? 0xFF;
			buffer[p++] = TurboEnoughSpeedPercent;
			buffer[p++] = TurboReliefDecelerationInterval;
			buffer[p++] = TurboCloseSpeedPercent;

			buffer[p++] = (byte)CustomAudioTriggerMode;
			buffer[p++] = CustomVolume ?? 0xFF;
			// Volts converts back to the wire unit, so 1.2 V is written as 3600.
			p += f.FormatUInt16(buffer, p, Volts(CustomAudioTriggerThreshold));
			buffer[p++] = (byte)(CustomAudioTriggerReversed ? 1 : 0);
			buffer[p++] = (byte)(CustomAudioLoopEnabled ? 1 : 0);
			buffer[p++] = (byte)(CustomAudioPlayFinish ? 1 : 0);
			buffer[p++] = CustomAudioPlayCount;
			p += f.FormatUInt16(buffer, p, Volts(CustomAudioTriggerRange1.Minimum));
			p += f.FormatUInt16(buffer, p, Volts(CustomAudioTriggerRange1.Maximum));
			p += f.FormatUInt16(buffer, p, Volts(CustomAudioTriggerRange2.Minimum));
			// The cursor is not advanced after this write, since nothing follows.
			f.FormatUInt16(buffer, p, Volts(CustomAudioTriggerRange2.Maximum));
			return SelneRia.Devices.DeviceConfig.Length;
		}

		/// <summary>
		/// Copying through bytes lets the target be any IAudioConfig implementation. Because the
		/// buffer starts zero-filled, every byte ToBytes does not write reaches the target as zero.
		/// </summary>
		public void CopyTo(IAudioConfig config)
		{
			byte[] buffer = new byte[SelneRia.Devices.DeviceConfig.Length];
			ToBytes(buffer, 0);
			config.FromBytes(buffer, 0);
		}

		/// <summary>
		/// Rounds to the nearest 1/3000 V step, so 0.0004 V (1.2 steps) is stored as 1.
		/// </summary>
		static ushort Volts(float value)
		{
			return (ushort)Math.Round(value * 3000);
		}
	}
}
