/*
 * Whether a device is running its bootloader (0) or its application (1).
 */
namespace SelneRia
{
    public enum DeviceState
    {
        Bootloader = 0,
        Application = 1,
    }
}
