/*
 * Byte protocol generations 1 to 3, with Unknown as zero.
 */
namespace SelneRia
{
    public enum ProtocalVersion : byte
    {
        Unknown,
        EssVersion1 = 0x01,
        EssVersion2 = 0x02,
        EssVersion3 = 0x03,
    }
}
