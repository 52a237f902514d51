/*
 * Defines event data for a transfer: a completion record with result, error, cancellation flag and
 * time, and a progress record whose percentage is computed once from byte counts.
 */
using System;

namespace SelneRia {
    public class TransferCompletedEventArgs : EventArgs {
        public bool Cancelled { get; set; }
        public Exception Error { get; set; }
        public object Result { get; set; }
        public DateTime Timestamp { get; private set; }
        public TransferCompletedEventArgs(object result, Exception error, bool cancelled, DateTime timestamp) {
            this.Result = result;
            this.Error = error;
            this.Cancelled = cancelled;
            this.Timestamp = timestamp;
        }
    }

    public class TransferProgressEventArgs : EventArgs {
        public TransferProgressEventArgs(long transferred, long total) {
            this.TransferredBytes = transferred;
            this.TotalBytes = total;
            // Computed in double then truncated, so 1 of 3 bytes gives 33 and 2047 of 2048 gives
            // 99.
            this.PercentDone = (int)(100.0 * this.TransferredBytes / this.TotalBytes);
        }
        public int PercentDone { get; private set; }
        public long TotalBytes { get; private set; }
        public long TransferredBytes { get; private set; }

        /// <summary>
        /// Example: 512 of 2048 bytes prints 25% (512Bytes/2048Bytes).
        /// </summary>
        public override string ToString() {
            return string.Format("{0}% ({1}Bytes/{2}Bytes)", PercentDone, TransferredBytes, TotalBytes);
        }
    }
}
