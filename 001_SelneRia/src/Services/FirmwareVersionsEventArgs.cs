using System;
using System.Collections.Generic;

namespace SelneRia.Services
{
    /// <summary>
    /// The end of RcxServices.GetVersionsAsync: the versions (oldest first), or the error.
    /// </summary>
    public class FirmwareVersionsEventArgs : EventArgs
    {
        public FirmwareVersionsEventArgs(IDictionary<Version, VersionHistory> data, Exception error, bool cancelled)
        {
            this.Data = data;
            this.Error = error;
            this.Cancelled = cancelled;
        }

        public IDictionary<Version, VersionHistory> Data { get; private set; }

        public Exception Error { get; private set; }

        public bool Cancelled { get; private set; }
    }
}
