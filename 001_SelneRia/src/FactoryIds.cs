/*
 * Two-byte factory identifiers, each with a short Description label; the values skip 0x0002,
 * 0x0004 and 0x0005, which have no member.
 */
using System.ComponentModel;


namespace SelneRia
{
    public enum FactoryIds : ushort
    {
        [Description("")]
        Unknown = (ushort)0x0000,

        [Description("NINGBO")]
        Ningbo = (ushort)0x0001,

        [Description("DEVA-MBP")]
        MackbookProRetina = (ushort)0x0003,

        [Description("DEVB-PC")]
        EltonPC = (ushort)0x0006,

        [Description("DEVB-NB")]
        EltonNB = (ushort)0x0007,

        [Description("DEVC-PC")]
        WangqcPC = (ushort)0x0008,

        [Description("DEVD-PC")]
        ZhouddPC = (ushort)0x0009,
    }
}
