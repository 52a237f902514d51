namespace SelneRia
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Threading;
    using Amazon.S3.Transfer;
    using Brivono;
    using Brivono.Utils;

    /// <summary>
    /// Copies objects from Aliyun OSS to Amazon S3 on background workers, raising progress text and
    /// completion events.
    /// </summary>
    public class AmazonTool
    {
        private BackgroundWorker bwUpload;
        private BackgroundWorker bwMultiUpload;
        private readonly AmazonS3 amazonS3;
        private readonly AliyunOSS aliyunOSS;

        public event EventHandler<System.ComponentModel.ProgressChangedEventArgs> UploadProgressChanged;
        public event EventHandler<RunWorkerCompletedEventArgs> UploadCompleted;

        public void UploadFromAliyunOssAsync(StorageObjectSummary aliObject)
        {
            if (this.bwUpload == null)
            {
                this.bwUpload = new BackgroundWorker();
                this.bwUpload.WorkerSupportsCancellation = true;
                this.bwUpload.WorkerReportsProgress = true;
                this.bwUpload.DoWork += new DoWorkEventHandler(this.bwUpload_DoWork);
                this.bwUpload.ProgressChanged += (sender, e) =>
                    {
                        if (this.UploadProgressChanged != null) this.UploadProgressChanged(this, e);
                    };
                this.bwUpload.RunWorkerCompleted += (sender, e) =>
                     {
                         if (this.UploadCompleted != null) this.UploadCompleted(this, e);
                     };
            }

            var args = new object[] { aliObject };
            // RunWorkerAsync throws if the previous single upload is still running.
            this.bwUpload.RunWorkerAsync(args);
        }

        void bwUpload_DoWork(object sender, DoWorkEventArgs e)
        {
            // The UI culture is set so messages produced on the worker thread use the
            // application's language.
            Thread.CurrentThread.CurrentUICulture = GlobalSettings.Default.CurrentUICulture;
            var bw = sender as BackgroundWorker;
            var parameters = e.Argument as object[];
            this.UploadFromAliyunOss(parameters[0] as StorageObjectSummary, false, bw, null);
        }


        public void MultiUploadFromAliyunOssAsync(string prefix)
        {
            if (this.bwMultiUpload == null)
            {
                this.bwMultiUpload = new BackgroundWorker();
                this.bwMultiUpload.WorkerSupportsCancellation = true;
                this.bwMultiUpload.WorkerReportsProgress = true;
                this.bwMultiUpload.DoWork += new DoWorkEventHandler(this.bwMultiUpload_DoWork);
                this.bwMultiUpload.ProgressChanged += (sender, e) =>
                    {
                        if (this.UploadProgressChanged != null) this.UploadProgressChanged(this, e);
                    };
                this.bwMultiUpload.RunWorkerCompleted += (sender, e) =>
                     {
                         if (this.UploadCompleted != null) this.UploadCompleted(this, e);
                     };
            }

            var args = new object[] { prefix };
            this.bwMultiUpload.RunWorkerAsync(args);
        }

        /// <summary>
        /// Throws NullReferenceException if MultiUploadFromAliyunOssAsync has never been called.
        /// </summary>
        public void CancelMultiUploadFromAliyunOssAsync()
        {
            this.bwMultiUpload.CancelAsync();
        }

        public bool IsBusy
        {
            get
            {
                if (this.bwMultiUpload == null) return false;
                return this.bwMultiUpload.IsBusy;
            }
        }

        void bwMultiUpload_DoWork(object sender, DoWorkEventArgs e)
        {
            Thread.CurrentThread.CurrentUICulture = GlobalSettings.Default.CurrentUICulture;
            var bw = sender as BackgroundWorker;
            var parameters = e.Argument as object[];
            try
            {
                // Cancellation ends the work quietly, so RunWorkerCompleted reports it as a normal
                // finish, not as Cancelled.
                this.UploadFromAliyunOss(parameters[0] as string, bw);
            }
            catch (OperationCanceledException) { }
        }


        public AmazonTool(AmazonS3 amazonS3, AliyunOSS aliyunOSS)
        {
            this.amazonS3 = amazonS3;
            this.aliyunOSS = aliyunOSS;
        }

        static void ReportProgress(BackgroundWorker bw, int percent, string keyName, string action)
        {
            if (bw == null) return;

            string text = string.Format("{0}: {1} ...", keyName, action);
            bw.ReportProgress(percent, text);
        }

        static void ReportProgress(BackgroundWorker bw, Range range, string keyName, string action, TransferProgressEventArgs args)
        {
            if (bw == null) return;

            string text = string.Format("{0}: {1} {2}% ({3}/{4}) ...", keyName, action, args.PercentDone, Brivono.Utils.CommonMethods.GetReadableByteCount(args.TransferredBytes, false), Brivono.Utils.CommonMethods.GetReadableByteCount(args.TotalBytes, false));

            // Maps 0 to 100 percent of one transfer into the given slice; for example 40 percent
            // in the range 10 to 50 gives 10 + 0.4 × 40 = 26.
            double percent = ((args.PercentDone / 100.0) * (range.Maximum - range.Minimum)) + range.Minimum;
            bw.ReportProgress((int)percent , text);

            // Cancellation is checked only here, so it takes effect only during a running download
            // or upload callback.
            if (bw.CancellationPending) throw new OperationCanceledException("用户已取消操作。");
        }

        private void UploadFromAliyunOss(StorageObjectSummary summary, bool overwrite = false, BackgroundWorker bw = null, DoWorkEventArgs bwArgs = null)
        {
            // With overwrite false, an object whose S3 ETag equals the OSS ETag (case ignored) is
            // skipped.
            ReportProgress(bw, 5, summary.Key, "获取AmazonS3属性");
            if (!overwrite)
            {
                //先检查AmazonS3上有没有指定的文件
                var amazonObject = this.amazonS3.GetObject(summary.Key);
                ReportProgress(bw, 10, summary.Key, "比较两端的属性");
                if (amazonObject != null)
                {
                    // 比较ETag，如果相同，则认为已经存在并且相同，就直接退出
                    if (string.Equals(summary.ETag, amazonObject.ETag, StringComparison.OrdinalIgnoreCase))
                    {
                        ReportProgress(bw, 100, summary.Key, "属性相同，无需同步");
                        return;
                    }
                }
            }

            ReportProgress(bw, 10, summary.Key, "从AliyunOSS下载");
            // The whole object is read into memory before uploading; large files need that much
            // RAM.
            var data = this.aliyunOSS.GetObject(summary.Key, (sender, args) => ReportProgress(bw, new Range(10, 50), summary.Key, "下载", args), true);
            ReportProgress(bw, 50, summary.Key, "上传到AmazonS3");
            this.amazonS3.Upload(data.Key, data.Data, data.ContentType, data.Metadata, (sender, args) => ReportProgress(bw, new Range(50, 90), data.Key, "上传", args));

            ReportProgress(bw, 100, summary.Key, "已完成同步");
        }

        /// <summary>
        /// Syncs every object under the prefix; folder markers ending in "/" are skipped by
        /// ListObjects.
        /// </summary>
        public void UploadFromAliyunOss(string prefix, BackgroundWorker bw = null)
        {
            ReportProgress(bw, 0, prefix, "获取AmazonS3的列表");
            var amazonObjects = new Dictionary<string, StorageObjectSummary>();
            string nextMarker = null;
            do
            {
                ReportProgress(bw, 0, prefix + "(" + amazonObjects.Count + ")", "获取AmazonS3的列表");
                // Paging stops when nextMarker comes back null, which the listing sets only when
                // the result is not truncated.
                foreach (var kvp in this.amazonS3.ListObjects(prefix, null, null, nextMarker, out nextMarker))
                {
                    if (amazonObjects.ContainsKey(kvp.Key))
                    {
                        amazonObjects[kvp.Key] = kvp.Value;
                    }
                    else
                    {
                        amazonObjects.Add(kvp.Key, kvp.Value);
                    }
                }
            } while (nextMarker != null);

            nextMarker = null;
            do
            {
                ReportProgress(bw, 0, prefix, "获取AliyunOSS的列表");
                // 列举阿里云的件进行比较，有差异才更新
                foreach (var kvp in this.aliyunOSS.ListObjects(prefix, null, null, nextMarker, out nextMarker))
                {
                    var ali = kvp.Value;
                    if (amazonObjects.ContainsKey(ali.Key))
                    {
                        // 如果存在，检查Etag
                        try
                        {
                            // The finally removes a matched key even on continue, so amazonObjects
                            // ends up holding only keys that were absent on OSS.
                            if (string.Equals(amazonObjects[ali.Key].ETag, ali.ETag, StringComparison.OrdinalIgnoreCase))
                            {
                                continue;
                            }
                        }
                        finally
                        {
                            amazonObjects.Remove(ali.Key);
                        }
                    }
                    try
                    {
                        // The error of one object is swallowed so the rest keep syncing;
                        // cancellation is swallowed here too, so the loop goes on.
                        this.UploadFromAliyunOss(ali, true, bw, null);
                    }
                    catch (Exception)
                    {
                    }
                }
            } while (nextMarker != null);

            // 处理阿里云上已经删掉的文件
            foreach (var kvp in amazonObjects)
            {
                // 要删掉的文件
                this.amazonS3.DeleteObject(kvp.Key);
            }
        }
    }
}
