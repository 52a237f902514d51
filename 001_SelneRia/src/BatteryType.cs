/*
 * Byte-backed battery chemistries, each carrying a StringValue text.
 */
using Brivono.Utils;


namespace SelneRia
{
    public enum BatteryType : byte
    {
        [StringValue("LiPo")]
        LiPo = 0,

        [StringValue("NiMh / NiCd")]
        NiMh_OR_NiCd = 1
    }
}
