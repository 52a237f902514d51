namespace SelneRia.Devices.Messaging
{
	/// <summary>
	/// The first byte of every frame of the device protocol. Where ErrorCodeEnum's texts name a
	/// command, the name and the content size they give are kept (sizes in brackets).
	/// </summary>
	public enum Command : byte
	{
		/// <summary>
		/// Identity of the module: model, firmware, ISN with its region, versions, names.
		/// </summary>
		ReadDeviceInfo = 0x01,

		/// <summary>
		/// Two bytes back: running the boot loader (1) or the application (0), and whether several
		/// frames may be written before the replies are read (1).
		/// </summary>
		ReadProtocalInfo = 0x02,

		ReadSystemCfg = 0x10,
		/// <summary>[512]: the device config block.</summary>
		WriteSystemCfg = 0x11,
		/// <summary>[1]: vehicle 1-4.</summary>
		ReadAudioCfg = 0x12,
		/// <summary>[513]: vehicle 1-4, then the vehicle's audio config block.</summary>
		WriteAudioCfg = 0x13,
		/// <summary>UTF-8 name, at most 40 bytes.</summary>
		WriteDeviceName = 0x14,
		/// <summary>Back: total and free flash bytes (two UInt32).</summary>
		ReadFlashInfo = 0x15,
		/// <summary>Back: one AudioType byte a track the module plays.</summary>
		ReadSupportedTracks = 0x16,
		/// <summary>[2]: vehicle 1-4 and AudioType. Back: resource id (16) and name (40), or nothing.</summary>
		ReadEngineName = 0x17,
		/// <summary>[1]: channel 0-1. Back: UInt16.</summary>
		GetThrottlePosition = 0x18,
		/// <summary>[1]: 0 or 1 sets the write protection of the module's storage; [0] reads it.</summary>
		MassStorageWriteStatus = 0x19,
		/// <summary>Back: crystal state (1) and amplifier voltage in 1/100 V (2).</summary>
		ReadHardwareInfo = 0x1A,
		/// <summary>ISN with region (16), then manufacturer, model name and serial number.</summary>
		WriteDeviceInfo = 0x1B,
		/// <summary>[4]: delay.</summary>
		ProduceCommand = 0x1C,

		/// <summary>Vehicle 1-4, custom id, resource id (16), then the licence bytes.</summary>
		WriteLicense = 0x20,
		/// <summary>Vehicle 1-4, custom id, SoundComponentType, length (4), resource id (16), name (40).</summary>
		WriteSoundDataStart = 0x21,
		/// <summary>Offset (4), then at most one block of the component.</summary>
		WriteSoundData = 0x22,
		/// <summary>[2]: vehicle 1-4 and AudioType.</summary>
		AudioDelete = 0x23,

		/// <summary>
		/// The application answers and restarts in the module's boot loader (ReadProtocalInfo then
		/// tells it); the boot loader answers and stays. Of the application's commands the boot
		/// loader answers only ReadDeviceInfo (firmware invalid from the first block on).
		/// </summary>
		RunToBootLoader = 0x30,
		/// <summary>
		/// [2050], boot loader only: block number (UInt16, from 0) and 2048 bytes of the firmware
		/// image, the last block padded with 0xFF. Block 0 erases the application.
		/// </summary>
		WriteApplicationData = 0x31,
		/// <summary>
		/// [4], boot loader only: the image's length. The boot loader checks the image and starts
		/// it, or answers an error code and stays. An image begins with a 16-byte header:
		/// FirmwareId (2), version (3), 3 reserved, length of the code after the header (4), sum of
		/// the code's bytes (4).
		/// </summary>
		RunApplication = 0x32,
	}
}
