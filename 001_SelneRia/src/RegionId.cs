/*
 * Region codes as uint values, most a single bit at position 16, 17, 18, 21, 22 or 23. Retail_RYU
 * is Retail plus 1, and two members are plain hex constants that set two bits each.
 */
using System.ComponentModel;


namespace SelneRia
{
    public enum RegionId : uint
    {
        [Description("")]
        Unknown = 0x00000000,

        [Description("Retail")]
        Retail = (1 << 16), // 0x00010000

        [Description("AE")]
        LorbeNo = (2 << 16), // 0x00020000

        [Description("FS")]
        DorvoLor = (4 << 16), // 0x00040000

        [Description("R:RYU")]
        Retail_RYU = Retail + 1, // 0x00010001

        [Description("TorviTec")]
        TorviTec = (1 << 21), // 0x00200000

        GaldanixEssWheel = 0x00100400,

        GaldanixEssRtr2 = 0x00100800,

        Torvebex = (1 << 22), // 0x00400000

        Japan = (1 << 23), // 0x00800000
    }
}
