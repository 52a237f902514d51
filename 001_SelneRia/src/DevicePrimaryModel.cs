using Brivono.Utils;


namespace SelneRia
{
    /// <summary>
    /// 设备类型
    /// </summary>
    public enum DevicePrimaryModel : uint
    {
        /// <summary>
        /// ESS Pro
        /// </summary>
        [DeviceModel(VehicleTypes.Vehicle, "ess-pro", "ESS Pro")]
        EssPro = 0x01010001,

        /// <summary>
        /// ESS One
        /// </summary>
        [DeviceModel(VehicleTypes.Vehicle, "ess-one", "ESS One")]
        EssOne = 0x01020001,

        /// <summary>
        /// ESS TT
        /// </summary>
        [DeviceModel(VehicleTypes.Vehicle, "ess-one-tt", "ESS TT")]
        EssOneTT = 0x01020002,

        /// <summary>
        /// Galrilor Engine Sound Simulator
        /// </summary>
        [DeviceModel(VehicleTypes.Vehicle, "ess-one-galrilor", "Galrilor Engine Sound Simulator")]
        EssOneGalrilor = 0x01020003,

        /// <summary>
        /// ESS Air
        /// </summary>
        [DeviceModel(VehicleTypes.Aircraft, "ess-air", "ESS Air")]
        EssAir = 0x02010001,

        /// <summary>
        /// ESS One+
        /// </summary>
        [DeviceModel(VehicleTypes.Vehicle, "ess-onex", "ESS ONE+")]
        EssOnex = 0x02010002,

        /// <summary>
        /// ESS Mini
        /// </summary>
        [DeviceModel(VehicleTypes.Vehicle, "ess-onex-mini", "ESS Mini")]
        EssOnexMini = 0x02010003,

        /// <summary>
        /// ESS RTR
        /// </summary>
        [DeviceModel(VehicleTypes.Vehicle, "ess-onex-rtr", "ESS RTR")]
        EssOnexRtr = 0x02010004,

        /// <summary>
        /// ESS-RTR(Without S-Link)
        /// </summary>
        [DeviceModel(VehicleTypes.Vehicle, "ess-onex-rtr-no", "ESS-RTR(Without S-Link)")]
        EssOnexRtrNolink = 0x02010005,

        /// <summary>
        /// ESS One+ 2016
        /// </summary>
        [DeviceModel(VehicleTypes.Vehicle, "ess-onex2", "ESS ONE+ 2016")]
        EssOnex2 = 0x02010006,

        /// <summary>
        /// ESS-RTR2(Without S-Link)
        /// </summary>
        [DeviceModel(VehicleTypes.Vehicle, "ess-onex2-rtr-no", "ESS-RTR(Without S-Link) v2")]
        EssOnex2RtrNolink = 0x02010007,

        /// <summary>
        /// ESS-3IN1 for TORVEBEX
        /// </summary>
        [DeviceModel(VehicleTypes.Vehicle, "ess-onex2-qy", "ESS-3IN1 for TORVEBEX")]
        EssOnex2Torvebex = 0x02010008,

        /// <summary>
        /// Ess for Obtevel
        /// </summary>
        [DeviceModel(VehicleTypes.Vehicle, "ess-one-obtevel", "Ess for Obtevel")]
        EssObtevel = 0x02010009,

        /// <summary>
        /// TORVITEC E8350
        /// </summary>
        [DeviceModel(VehicleTypes.Vehicle, "ess-onex-km", "TORVITEC E8350")]
        EssOnexTorviTec = 0x0201000A,

        /// <summary>
        /// TORVITEC E8350
        /// </summary>
        [DeviceModel(VehicleTypes.Vehicle, "ess-onex2-km", "TORVITEC E8350")]
        EssOnex2TorviTec = 0x0201000B,

        /// <summary>
        /// ESS-ONE+ Japanese Edition
        /// </summary>
        [DeviceModel(VehicleTypes.Vehicle, "ess-onex2-jp", "ESS-ONE+ Japanese Edition")]
        EssOnex2Japanese = 0x0201000C,

        /// <summary>
        /// ESS Air 2017
        /// </summary>
        [DeviceModel(VehicleTypes.Aircraft, "ess-air-2017", "ESS Air 2017")]
        EssAir_2017 = 0x0201000F,

        /// <summary>
        /// ESS Boat
        /// </summary>
        [DeviceModel(VehicleTypes.Boat, "ess-boat", "ESS Boat")]
        EssBoat = 0x02010012,
    }
}
