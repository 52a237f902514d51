/*
 * Downloads one package file in the background. Start hands the URI to the WebDownload client,
 * which writes into a temp file named after the package id. Progress events are forwarded to the
 * owning DownloadManager. On completion the temp file is moved over the package's final file, or
 * deleted on error or cancel. The client is then disposed, IsFinished is set and the manager is
 * told the result.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Net;

namespace SelneRia
{
    /// <summary>
    /// 一个资源包的下载：先下载到临时目录，完成后移入下载目录。
    /// </summary>
    public class DownloadJob
    {
        private readonly DownloadManager owner;
        /// <summary>
        /// The client lives as long as the job and is disposed in the completion handler, so a job
        /// runs at most once.
        /// </summary>
        private readonly WebDownload client = new WebDownload(30000);
        private readonly string tempFile;

        internal DownloadJob(DownloadManager owner, Guid packageId, string name, Uri uri, string referer, string userAgent)
        {
            this.owner = owner;
            this.PackageId = packageId;
            this.Name = name;
            this.Uri = uri;
            // The temp file uses the same lowercase id string as the final {id}.rcx file, with
            // ".tmp" instead of ".rcx".
            this.tempFile = Path.Combine(GlobalSettings.Default.DownloadTempPath, ResourceService.GetIdString(packageId) + ".tmp");

            client.Headers[HttpRequestHeader.UserAgent] = userAgent;
            // The referer header is sent only when one is given. CreateJob substitutes a default
            // user agent when the caller passes none.
            if (!string.IsNullOrEmpty(referer)) client.Headers[HttpRequestHeader.Referer] = referer;
            client.DownloadProgressChanged += client_DownloadProgressChanged;
            client.DownloadFileCompleted += client_DownloadFileCompleted;
        }

        public Guid PackageId { get; private set; }
        public string Name { get; private set; }
        public Uri Uri { get; private set; }
        public bool IsFinished { get; private set; }

        public void Start()
        {
            client.DownloadFileAsync(this.Uri, tempFile);
        }

        public void Cancel()
        {
            client.CancelAsync();
        }

        void client_DownloadProgressChanged(object sender, DownloadProgressChangedEventArgs e)
        {
            owner.OnDownloadProgressChanged(new DownloadJobProgressChangedEventArgs(PackageId, e.ProgressPercentage, e.BytesReceived, e.TotalBytesToReceive));
        }

        void client_DownloadFileCompleted(object sender, AsyncCompletedEventArgs e)
        {
            Exception error = e.Error;
            try
            {
                // Only a successful, uncancelled download replaces the package file. An existing
                // package file is deleted first because File.Move throws when the target exists.
                if (error == null && !e.Cancelled)
                {
                    var file = owner.GetPackageFileName(PackageId);
                    if (File.Exists(file)) File.Delete(file);
                    File.Move(tempFile, file);
                }
                else if (File.Exists(tempFile))
                {
                    File.Delete(tempFile);
                }
            }
            catch (Exception ex)
            {
                // A failure while moving or deleting becomes the job's error, so a download that
                // finished can still be reported as failed.
                error = ex;
            }
            // IsFinished is set before the manager is notified, so a completion handler that calls
            // CreateJob for the same package gets a fresh job rather than this one.
            IsFinished = true;
            client.Dispose();
            owner.OnDownloadCompleted(new DownloadJobCompletedEventArgs(PackageId, error, e.Cancelled));
        }
    }
}
