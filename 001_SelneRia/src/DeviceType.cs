/*
 * Two-byte device family codes, with Unknown as zero.
 */
namespace SelneRia
{
    public enum DeviceType : ushort
    {
        Unknown = 0x0000,
        EssPro = 0x0101,
        EssOne = 0x0102,
        EssOneX = 0x0201,
        EssPro2 = 0x0301,
    }
}
