/*
 * Byte codes 0 to 4 naming the sound tracks GetSupportedTracks reports.
 */
namespace SelneRia
{
    public enum AudioType : byte
    {
        Engine = 0x00,
        Brake = 0x01,
        Turbo = 0x02,
        Custom = 0x03,
        Custom2 = 0x04
    }
}
