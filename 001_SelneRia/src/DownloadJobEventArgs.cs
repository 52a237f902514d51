/*
 * Event data for DownloadManager's per-package events. The progress arguments add the package id
 * and byte counts to the standard percentage. The completion arguments add the package id to the
 * error and cancelled flag. Both pass null as the user state.
 */
using System;
using System.ComponentModel;

namespace SelneRia
{
    public class DownloadJobProgressChangedEventArgs : System.ComponentModel.ProgressChangedEventArgs
    {
        public DownloadJobProgressChangedEventArgs(Guid packageId, int progressPercentage, long bytesReceived, long totalBytesToReceive)
            : base(progressPercentage, null)
        {
            this.PackageId = packageId;
            this.BytesReceived = bytesReceived;
            this.TotalBytesToReceive = totalBytesToReceive;
        }

        public Guid PackageId { get; private set; }
        public long BytesReceived { get; private set; }
        public long TotalBytesToReceive { get; private set; }
    }

    public class DownloadJobCompletedEventArgs : AsyncCompletedEventArgs
    {
        public DownloadJobCompletedEventArgs(Guid packageId, Exception error, bool cancelled)
            : base(error, cancelled, null)
        {
            this.PackageId = packageId;
        }

        public Guid PackageId { get; private set; }
    }
}
