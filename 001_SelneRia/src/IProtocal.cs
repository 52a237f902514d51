/*
 * Protocol layer over an IBaseDevice, with a BandwidthVisible flag.
 */
using System;


namespace SelneRia
{
    public interface IProtocal
    {
        IBaseDevice BaseDevice { get; }

        Boolean BandwidthVisible { get; set; }
    }
}
