/*
 * Two-byte firmware identifiers with Description names. The values group by high byte: 0x01 for
 * the vehicle firmwares, 0x02 for the two aircraft entries, and 0x04 and 0x05 for the single
 * 3-in-1 and boat entries. Within each group the low byte counts up from 0x01.
 */
using System.ComponentModel;


namespace SelneRia
{
    public enum FirmwareId : ushort
    {
        /// <summary>
        /// The only member without a Description.
        /// </summary>
        Unknown = (ushort)0x0000,

        [Description("ESS Pro")]
        EssVehiclePro = (ushort)0x0101,

        [Description("ESS One")]
        EssVehicleOne = (ushort)0x0102,

        [Description("ESS TT")]
        EssVehicleTT = (ushort)0x0103,

        [Description("Galrilor Engine Sound Simulator")]
        EssVehicleGalrilor = (ushort)0x0104,

        [Description("Ess One+")]
        EssVehicleOneX = (ushort)0x0105,

        [Description("Ess Mini")]
        EssVehicleMini = (ushort)0x0106,

        [Description("Ess RTR")]
        EssVehicleRTR = (ushort)0x0107,

        [Description("ESS-RTR(Without S-Link)")]
        EssVehicleRtrNoLink = (ushort)0x0108,

        [Description("Ess for Obtevel")]
        EssObtevel = (ushort)0x0109,

        [Description("Ess One+ 2")]
        EssVehicleOneX2 = (ushort)0x010A,

        [Description("ESS-RTR2(Without S-Link)")]
        EssVehicleRtrNoLink2 = (ushort)0x010B,

        [Description("ESS Air")]
        EssAircraft = (ushort)0x0201,

        [Description("ESS Air 2017")]
        EssAircraft2017 = (ushort)0x0202,

        [Description("ESS 3IN1")]
        Ess3in1 = (ushort)0x0401,

        [Description("ESS BOAT")]
        EssBoat = (ushort)0x0501,
    }
}
