/*
 * Device settings as typed properties, turned into bytes for a chosen DeviceConfigVersion and
 * parsed back from a buffer at an offset.
 */
using System;


namespace SelneRia
{
    public interface IDeviceConfig
    {
        /// <summary>
        /// Returns a whole array, unlike IAudioConfig.ToBytes, which fills a caller's buffer.
        /// </summary>
        byte[] ToBytes(DeviceConfigVersion version);
        void FromBytes(byte[] buffer, int offset);

        String FriendlyName { get; set; }
        Byte CurrentVehicleId { get; set; }
        LedConfig Led1Config { get; set; }
        LedConfig Led2Config { get; set; }
        Byte Volume { get; set; }
        BatteryType BatteryType { get; set; }
        Byte BatteryCellCount { get; set; }
        bool BatteryLowVoltageAlarmEnabled { get; set; }
        float BatteryLowVoltageThreshold { get; set; }
        float BatteryHighVoltageThreshold { get; set; }
        TriggerMode CustomAudioTriggerMode { get; set; }

        /// <summary>
        /// Per-channel volume percentages, held apart from the overall Volume.
        /// </summary>
        byte LeftVolumePercent { get; set; }
        byte RightVolumePercent { get; set; }

        bool AgingTestEnabled { get; set; }

        float CustomAudioTriggerThreshold { get; set; }
        bool CustomAudioTriggerReversed { get; set; }

        Guid SelectedSoundBox { get; set; }
        String SelectedSoundBoxName { get; set; }
    }
}
