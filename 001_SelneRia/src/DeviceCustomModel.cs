/*
 * Lists more hardware models as 32-bit codes. Each code carries a DeviceModel attribute holding a
 * VehicleTypes category, a lowercase hyphenated identifier and a display string. The codes fill
 * the gaps DevicePrimaryModel leaves in the same range. That enum uses 0x02010001 to 0x0201000C,
 * 0x0201000F and 0x02010012, and this one takes every other value up to 0x0201001E, so no code
 * appears in both.
 */
using Brivono.Utils;


namespace SelneRia
{
    /// <summary>
    /// Backed by uint so each code keeps its full 32-bit value; a new member needs a code not
    /// already taken here or in DevicePrimaryModel.
    /// </summary>
    public enum DeviceCustomModel : uint
    {
        // === 固件名 === ==== 机型 === ============= 英文名称 ==============
        [DeviceModel(VehicleTypes.Vehicle, "ess-onex2-2017", "ESS-ONE+ 2017")]
        EssOnex2_2017 = 0x0201000D,

        [DeviceModel(VehicleTypes.Vehicle, "ess-onex2-dual", "ESS-DUAL+")]
        EssOnex2_Dual = (0x0201000E),

        [DeviceModel(VehicleTypes.Vehicle, "ess-onex2-dual-jp", "ESS-DUAL+ Japanese Edition")]
        EssOnex2_Dual_JP = (0x02010010),

        // === 固件名 === ==== 机型 === =============== 英文名称 ================
        [DeviceModel(VehicleTypes.Vehicle, "ess-mini-galrilor-car", "Galrilor Engine Sound Simulator")]
        EssMini_GALRILOR_CAR = (0x02010011),

        /// <summary>
        /// Several members share this display string, so it cannot tell them apart, while the
        /// identifier strings and numeric codes are each unique in the enum.
        /// </summary>
        [DeviceModel(VehicleTypes.Vehicle, "ess-dualx-galrilor", "Galrilor Engine Sound Simulator")]
        EssDualx_GALRILOR = (0x02010013),


        // === 固件名 === ==== 机型 === ======= 英文名称 =======
        [DeviceModel(VehicleTypes.Boat, "ess-boat-hf", "ESS Boat")]
        EssBoat_HF = (0x02010014),

        // === 固件名 === ==== 机型 === ========== 英文名称 ==========
        [DeviceModel(VehicleTypes.Vehicle, "ess-mini-melbelix-buggy", "A0403-1.ESS-MINI MELBELIX (BUGGY)")]
        EssMini_Melbelix_Buggy = (0x02010015),

        [DeviceModel(VehicleTypes.Vehicle, "ess-mini-melbelix-racingcar", "A0403-2.ESS-MINI MELBELIX (RACINGCAR)")]
        EssMini_Melbelix_RacingCar = (0x02010016),

        [DeviceModel(VehicleTypes.Vehicle, "ess-mini-melbelix-trunk", "A0403-3.ESS-MINI MELBELIX (TRUNK)")]
        EssMini_Melbelix_Trunk = (0x02010017),

        // === 固件名 === ==== 机型 === =========== 英文名称 ===========
        [DeviceModel(VehicleTypes.Vehicle, "ess-onex-2017-hrc", "ESS-ONE+ 2017 HRC")]
        EssOnex2_2017_HRC = (0x02010018),

        [DeviceModel(VehicleTypes.Vehicle, "ess-mini-galrilor-trunk", "Galrilor Engine Sound Simulator")]
        EssMini_GALRILOR_TRUNK = (0x02010019),

        [DeviceModel(VehicleTypes.Vehicle, "ess-mini-galrilor-speedboat", "Galrilor Engine Sound Simulator")]
        EssMini_GALRILOR_SPEEDBOAT = (0x0201001A),

        [DeviceModel(VehicleTypes.Vehicle, "ess-mini-galrilor-fishingboat", "Galrilor Engine Sound Simulator")]
        EssMini_GALRILOR_FISHINGBOAT = (0x0201001B),

        // === 固件名 === ==== 机型 === ========== 英文名称 ==========
        [DeviceModel(VehicleTypes.Vehicle, "combo-aldht-n401resl1a8", "N401RESL1A8-ALDHT")]
        N401RESL1A8_ALDHT = (0x0201001C),

        // === 固件名 === ==== 机型 === ============ 英文名称 ============
        [DeviceModel(VehicleTypes.Vehicle, "ess-onex2-galrilor", "Galrilor Ess One+")]
        EssOnex2_GALRILOR = 0x0201001D,
        /// <summary>
        /// The only member tagged Aircraft; EssBoat_HF is the only one tagged Boat, and all the
        /// others are tagged Vehicle.
        /// </summary>
        [DeviceModel(VehicleTypes.Aircraft, "ess-air-galrilor", "Galrilor ESS Air")]
        EssAir_GALRILOR = 0x0201001E,

    }
}
