/*
 * Two plain property bags: one holds firmware version, config version, model text and maximum
 * power; the other holds crystal state and power-amplifier reading.
 */
using System;

namespace SelneRia {
    public class FirmwareInfo {
        public Version FirmwareVersion { get; set; }
        public DeviceConfigVersion ConfigVersion { get; set; }
        public string Model { get; set; }
        public byte MaxPower { get; set; }
    }

    public class HardwareInfo {
        public bool CrystalState { get; set; }
        public float PowerAmplifier { get; set; }
    }
}
