/*
 * Event kinds for devices being added or removed and for progress and completion.
 */
namespace SelneRia
{
    public enum DeviceEventTypes
    {
        DeviceAdded,
        DeviceRemoved,
        ProgressChanged,
        Completed,
    }
}
