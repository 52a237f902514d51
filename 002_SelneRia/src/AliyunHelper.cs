/*
 * Runs one blocking OSS PutObject on a BackgroundWorker thread and lets a caller wait for it while
 * sampling progress. PutObjectAsync builds a helper around the bytes, starts the worker, then
 * polls the workDone event every 100 ms. After each wait it reports the upload stream's position
 * against the total. bw_DoWork stores the result or the error and sets workDone in its finally
 * block. The caller then rethrows a stored error, throws OperationCanceledException for a
 * cancelled run, or returns the result, and the using block disposes the stream and the event.
 */
namespace SelneRia
{
    using System;
    using System.ComponentModel;
    using System.IO;
    using Aliyun.OpenServices.OpenStorageService;

    public class AliyunHelper : IDisposable
    {
        private readonly OssClient client;
        private readonly string bucketName;
        private readonly string key;
        private readonly byte[] content;
        private readonly ObjectMetadata metadata;

        private readonly Stream contentStream;

        private readonly BackgroundWorker bw;

        /// <summary>
        /// Starts unsignalled; bw_DoWork sets it whether PutObject succeeds or throws, which is
        /// what ends the polling loop in PutObjectAsync.
        /// </summary>
        private readonly System.Threading.ManualResetEvent workDone = new System.Threading.ManualResetEvent(false);

        private AliyunHelper(OssClient client, string bucketName, string key, byte[] content, ObjectMetadata metadata)
        {
            this.client = client;
            this.bucketName = bucketName;
            this.key = key;
            this.content = content;
            this.metadata = metadata;

            // The stream wraps the caller's array, so TransferredSize can read how far PutObject
            // has read through it.
            this.contentStream = new MemoryStream(this.content);

            this.bw = new BackgroundWorker();
            this.bw.WorkerSupportsCancellation = true;
            this.bw.WorkerReportsProgress = true;
            this.bw.DoWork += new DoWorkEventHandler(this.bw_DoWork);
            this.bw.ProgressChanged += new ProgressChangedEventHandler(this.bw_ProgressChanged);
            this.bw.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.bw_RunWorkerCompleted);
        }

        /// <summary>
        /// Only the cancel flag is taken here: bw_DoWork stores the result or the error itself
        /// before it signals workDone, which PutObjectAsync waits on.
        /// </summary>
        void bw_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            this.TaskCancelled = e.Cancelled;
        }

        void bw_ProgressChanged(object sender, System.ComponentModel.ProgressChangedEventArgs e)
        {
        }

        void bw_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                var details = this.client.PutObject(this.bucketName, this.key, this.contentStream, this.metadata);
                this.TaskResult = details;
            }
            catch (Exception ex)
            {
                this.TaskError = ex;
                // TaskError is set before the rethrow, so PutObjectAsync can throw it itself
                // instead of relying on the worker's completed event.
                throw;
            }
            finally
            {
                this.workDone.Set();
            }
        }

        public void Dispose()
        {
            this.contentStream.Dispose();
            this.workDone.Close();
        }

        public void RunWorkerAsync()
        {
            // A second call while the worker is running is ignored rather than starting another
            // upload.
            if (this.bw.IsBusy)
            {
                return;
            }
            this.bw.RunWorkerAsync();
        }

        public long TotalSize
        {
            get { return this.content.Length; }
        }

        public long TransferredSize
        {
            get
            {
                // Progress is measured as how far the upload has read into the in-memory content
                // stream, out of the array's length.
                return this.contentStream.Position;
            }
        }

        public bool IsBusy
        {
            get 
            {
                return this.bw.IsBusy;
            }
        }

        public Exception TaskError
        {
            get;
            private set;
        }

        public bool TaskCancelled
        {
            get;
            private set;
        }

        public PutObjectResult TaskResult
        {
            get;
            private set;
        }

        public static PutObjectResult PutObjectAsync(OssClient client, string bucketName, string key, byte[] content, ObjectMetadata metadata, EventHandler<TransferProgressEventArgs> progressChanged)
        {
            using (var ah = new AliyunHelper(client, bucketName, key, content, metadata))
            {
                ah.RunWorkerAsync();
                bool finished;
                do
                {
                    // Each wait gives up after 100 ms while the upload is still running. Progress
                    // is reported on every pass, including the pass after the upload has finished.
                    finished = ah.workDone.WaitOne(100);
                    if (progressChanged != null) progressChanged(ah, new TransferProgressEventArgs(ah.TransferredSize, ah.TotalSize));
                }
                while (!finished);
                if (ah.TaskError != null) throw ah.TaskError;
                if (ah.TaskCancelled) throw new OperationCanceledException();

                return ah.TaskResult;
            }
        }
    }
}
