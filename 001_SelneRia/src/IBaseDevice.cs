/*
 * Disposable device link: open, close, and a timed request that returns reply bytes through out
 * parameters.
 */
using System;


namespace SelneRia
{
    public interface IBaseDevice : IDisposable
    {
        Int32 RequestTimeout { get; set; }

        void Open();

        Boolean IsOpen { get; }

        void Close();

        void Request(Byte[] data, Int32 count, out Byte[] received, out Int32 receivedCount, Int32 retryCount = 0);

        Boolean Valid { get; }
    }
}
