/*
 * Common serial baud rates; each member's numeric value is its rate, so casting to int gives the
 * speed, e.g. 9600.
 */
namespace Brivono.Utils.IO
{
    /// <summary>
    /// 常用串口波特率，值即波特率。
    /// </summary>
    public enum BaudRate
    {
        Baud1200 = 1200,
        Baud2400 = 2400,
        Baud4800 = 4800,
        Baud9600 = 9600,
        Baud19200 = 19200,
        Baud38400 = 38400,
        Baud57600 = 57600,
        Baud115200 = 115200,
        Baud230400 = 230400,
        Baud460800 = 460800,
        Baud921600 = 921600
    }
}
