/*
 * Device connection events, with Unknown first and therefore zero.
 */
namespace SelneRia
{
    public enum DeviceEventType
    {
        Unknown,
        Connected,
        Disconnected,
    }
}
