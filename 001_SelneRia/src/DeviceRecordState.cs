/*
 * Byte-backed record states: unknown, waiting, published or error.
 */
namespace SelneRia
{
    public enum DeviceRecordState : byte
    {
        Unknown = 0,
        Waiting = 1,
        Published = 2,
        Error = 3,
    }
}
