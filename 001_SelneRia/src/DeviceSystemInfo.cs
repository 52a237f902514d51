/*
 * Describes a device's product, identity, region and boot and hardware versions, where the region
 * is packed into the last four bytes of the device Guid. FromGuid splits a combined Guid into an
 * identity with those bytes zeroed plus the region number, ToGuid writes a region into them, and
 * FromDeviceGuid uses the split to build an instance.
 */
using System;
using Brivono.Utils;

namespace SelneRia {
    public class DeviceSystemInfo {
        /// <summary>
        /// Shared by FromGuid and ToGuid so both read and write the four region bytes in the same
        /// byte order.
        /// </summary>
        private static readonly BitFormatter formatter = new BitFormatter(false);
        public static DeviceSystemInfo FromDeviceGuid(FirmwareId productId, Guid deviceGuid, Version bootloaderVersion, string hardwareVersion) {
            Guid isn;
            RegionId id;
            FromGuid(deviceGuid, out isn, out id);
            return new DeviceSystemInfo(productId, isn, id, bootloaderVersion, hardwareVersion);
        }

        public DeviceSystemInfo(FirmwareId productId, Guid deviceISN, RegionId regionId, Version bootloaderVersion, string hardwareVersion) {
            this.ProductId = productId;
            this.DeviceISN = deviceISN;
            this.RegionId = regionId;
            this.BootloaderVersion = bootloaderVersion;
            this.HardwareVersion = hardwareVersion;
        }

        /// <summary>
        /// 产品编号
        /// </summary>
        public FirmwareId ProductId { get; set; }
        /// <summary>
        /// 设备标识
        /// </summary>
        public Guid DeviceISN { get; set; }
        /// <summary>
        /// 区域编号
        /// </summary>
        public RegionId RegionId { get; set; }
        public Version BootloaderVersion { get; set; }
        /// <summary>
        /// 硬件版本号 (形如："1.1")
        /// </summary>
        public string HardwareVersion { get; set; }
        /// <summary>
        /// 从设备标识中析出的设备标识和区域编号
        /// </summary>
        /// <param name="deviceGuid">设备标识 (包含区域编号)</param>
        /// <param name="deviceISN">不含区域编号的设备标识</param>
        /// <param name="regionId">区域编号</param>
        public static void FromGuid(Guid deviceGuid, out Guid deviceISN, out RegionId regionId) {
            // ToByteArray's bytes 12 to 15 are the last eight hex digits of the Guid's text form,
            // and the new array's last four bytes stay zero.
            var buffer = deviceGuid.ToByteArray();
            var isnBuffer = new byte[16];
            Array.Copy(buffer, isnBuffer, 12);
            deviceISN = new Guid(isnBuffer);
            regionId = (RegionId)formatter.GetUInt32(buffer, 12);
        }
        /// <summary>
        /// 设置设备标识中的区域编号
        /// </summary>
        /// <param name="deviceISN">不含区域编号的设备标识</param>
        /// <param name="regionId">区域编号</param>
        /// <returns>包含区域编号的设备标识</returns>
        public static Guid ToGuid(Guid deviceISN, RegionId regionId) {
            var buffer = deviceISN.ToByteArray();
            // Overwrites bytes 12 to 15 whatever they held, so ToGuid applied to FromGuid's two
            // outputs rebuilds the original Guid.
            formatter.FormatUInt32(buffer, 12, (uint)regionId);
            return new Guid(buffer);
        }

    }
}
