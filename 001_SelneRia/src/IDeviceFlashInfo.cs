using System;


namespace SelneRia
{
    /// <summary>
    /// Sizes use the same unit as the device reports.
    /// </summary>
    public interface IDeviceFlashInfo
    {
        // the total flash space
        UInt32 TotalSpace { get; }
        // the free flash space
        UInt32 FreeSpace { get; }

        // the count of vehicle sound we supported.
        Byte VehicleCount { get; }
    }
}
