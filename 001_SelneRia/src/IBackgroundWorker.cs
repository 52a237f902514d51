/*
 * Lets long work report percent progress with a message and check for cancellation.
 */
using System;


namespace SelneRia
{
    public interface IBackgroundWorker
    {
        void ReportProgress(int percentProgress, String message);

        Boolean CancellationPending { get; }
    }
}
