/*
 * Versions of the byte layout IDeviceConfig.ToBytes is asked to produce; zero is Unknown.
 */
namespace SelneRia
{
    public enum DeviceConfigVersion : uint
    {
        Unknown = 0,
        v1 = 1,
    }
}
