/*
 * Keeps the flash size figures as public fields and maps IDeviceFlashInfo onto them. TotalSpace
 * reads FlashSize and FreeSpace reads FlashFreeAreaSize, so a caller must fill those two fields
 * before the interface gives useful values.
 */
using System;


namespace SelneRia.Devices.EssVersion1
{
    public class DeviceFlashInfo : IDeviceFlashInfo
    {
        public UInt32 EngineSoundSize;
        public UInt32 SpecialSoundSize;
        public UInt32 OtherUseSize;
        public UInt32 EngineSoundAreaSize;
        public UInt32 SpecialSoundAreaSize;
        public UInt32 OtherUseAreaSize;
        public UInt32 FlashSize;
        public UInt32 FlashFreeAreaSize;
        public UInt32 ValvaSize;
        public UInt32 ValvaUseAreaSize;
        public UInt32 SpecialAudioSize;

        public UInt32 TotalSpace { get { return this.FlashSize; } }
        public UInt32 FreeSpace { get { return this.FlashFreeAreaSize; } }
        /// <summary>
        /// Always 1, whatever the fields hold.
        /// </summary>
        public byte VehicleCount { get { return 1; } }

        public UInt32 SpecialAudioUseAreaSize { get; set; }

        public DeviceFlashInfo() { }
    }
}
