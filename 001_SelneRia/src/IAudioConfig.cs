/*
 * Audio configuration that reads from and writes into a caller's byte buffer at an offset.
 */
using System;

namespace SelneRia
{
    public interface IAudioConfig
    {
        void FromBytes(byte[] buffer, int offset);

        int ToBytes(byte[] buffer, int offset);

        void CopyTo(IAudioConfig config);

        Byte? CustomVolume { get; set; }
    }
}
