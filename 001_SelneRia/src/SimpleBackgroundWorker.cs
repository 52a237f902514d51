/*
 * Adapts a BackgroundWorker to the IBackgroundWorker interface by forwarding progress reports and
 * cancellation checks to it.
 */
using System.ComponentModel;
using System.Reflection;
using Common.Logging;

namespace SelneRia {
    public class SimpleBackgroundWorker : IBackgroundWorker {
        private static readonly ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
        protected readonly BackgroundWorker bw;

        public SimpleBackgroundWorker(BackgroundWorker bw) {
            this.bw = bw;
        }

        /// <summary>
        /// The message travels as the progress event's UserState; BackgroundWorker throws if
        /// WorkerReportsProgress is false.
        /// </summary>
        public void ReportProgress(int percentProgress, string message) {
            bw.ReportProgress(percentProgress, message);
        }

        public bool CancellationPending {
            get {
                // A null worker is treated as never cancelled.
                if(bw == null) {
                    return false;
                }
                return bw.CancellationPending;
            }
        }
    }
}
