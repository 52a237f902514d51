/*
 * Byte codes 1 to 5 for baud rates 57600 through 921600, each rate double the last.
 */
namespace SelneRia
{
    public enum SerialBaudRateEnum : byte
    {
        Unknown = 0x00,
        BaudRate_57600 = 0x01,
        BaudRate_115200 = 0x02,
        BaudRate_230400 = 0x03,
        BaudRate_460800 = 0x04,
        BaudRate_921600 = 0x05,
    }
}
