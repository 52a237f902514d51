/*
 * Two kinds of device connection: a USB drive or a serial port.
 */
namespace SelneRia
{
    public enum DeviceEndPointType
    {
        UsbDrive,
        SerialPort
    }
}
