/*
 * Keeps one DownloadJob per package id and treats each {id}.rcx file in the download path as a
 * downloaded package. Jobs call back into OnDownloadProgressChanged and OnDownloadCompleted, which
 * raise the manager's events. Jobs also call GetPackageFileName to learn where their finished file
 * goes. The reading members open those files as ResourcePackage zips.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace SelneRia
{
    /// <summary>
    /// 资源包下载管理：下载好的包以 {id}.rcx 存放在下载目录中。
    /// </summary>
    public class DownloadManager
    {
        private static DownloadManager instance;

        public static DownloadManager Default
        {
            get
            {
                if (instance == null) instance = new DownloadManager();
                return instance;
            }
        }

        /// <summary>
        /// Guarded by a lock on itself. Finished jobs are replaced by later CreateJob calls, not
        /// removed.
        /// </summary>
        private readonly Dictionary<Guid, DownloadJob> jobs = new Dictionary<Guid, DownloadJob>();

        public event EventHandler<DownloadJobProgressChangedEventArgs> DownloadProgressChanged;
        public event EventHandler<DownloadJobCompletedEventArgs> DownloadCompleted;

        /// <summary>
        /// 已下载的包的 id。
        /// </summary>
        public IEnumerable<Guid> PackageKeys
        {
            get
            {
                var keys = new List<Guid>();
                // Only .rcx files whose name parses in the "N" format (32 hex digits, no hyphens)
                // are counted; any other file is skipped. Directory.GetFiles throws if the
                // download path does not exist.
                foreach (var file in Directory.GetFiles(GlobalSettings.Default.DownloadPath, "*.rcx"))
                {
                    Guid id;
                    if (Guid.TryParseExact(Path.GetFileNameWithoutExtension(file), "N", out id)) keys.Add(id);
                }
                return keys;
            }
        }

        public string GetPackageFileName(Guid packageId)
        {
            // GetIdString produces the same lowercase "N" form that PackageKeys parses back, so
            // file names and ids round-trip.
            return Path.Combine(GlobalSettings.Default.DownloadPath, ResourceService.GetIdString(packageId) + ".rcx");
        }

        /// <summary>
        /// 包文件是否已在下载目录中；checkPackage 为 true 时还要求它能作为资源包打开。
        /// </summary>
        public bool IsDownloaded(Guid packageId, bool checkPackage)
        {
            if (!File.Exists(GetPackageFileName(packageId))) return false;
            if (!checkPackage) return true;
            try
            {
                // The package is opened only to prove it parses, then disposed at once. Any
                // exception, including a zip without package.xml, counts as not downloaded.
                using (ResourcePackage.FromZip(GetPackageFileName(packageId))) { }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// 已下载的包；没有时返回 null。
        /// </summary>
        public ResourcePackage GetResource(Guid packageId)
        {
            var file = GetPackageFileName(packageId);
            // The caller owns the returned package and must dispose it to release its zip store.
            return File.Exists(file) ? ResourcePackage.FromZip(file) : null;
        }

        /// <summary>
        /// 已下载的包的试听文件（取出到资源缓存目录）；包中没有试听时返回 null。
        /// </summary>
        public string GetPreviewUrl(Guid packageId)
        {
            using (var package = GetResource(packageId))
            {
                ResourceContent content;
                // Both a missing package and a package without the preview attachment give null.
                // The using statement accepts a null package.
                if (package == null || !package.Resource.Attachments.TryGetValue(ResourcePackage.PreviewName, out content)) return null;
                // The preview is extracted as {id}.wav into the resource cache path, overwriting
                // any earlier extraction of the same package.
                var file = Path.Combine(GlobalSettings.Default.ResourceCachePath, ResourceService.GetIdString(packageId) + Path.GetExtension(ResourcePackage.PreviewName));
                File.WriteAllBytes(file, package.GetContent(content));
                return file;
            }
        }

        /// <summary>
        /// 建立下载任务（同一个包已有未完成的任务时返回它）。
        /// </summary>
        public DownloadJob CreateJob(Guid packageId, string name, Uri uri, string referer = null, string userAgent = null)
        {
            lock (jobs)
            {
                DownloadJob job;
                // A finished job, whether it succeeded, failed or was cancelled, is replaced by a
                // new one so the package can be fetched again. The caller still has to call Start
                // on the new job.
                if (jobs.TryGetValue(packageId, out job) && !job.IsFinished) return job;
                job = new DownloadJob(this, packageId, name, uri, referer, userAgent ?? Consts.UserAgent);
                jobs[packageId] = job;
                return job;
            }
        }

        public void CancelJob(Guid packageId)
        {
            DownloadJob job;
            lock (jobs)
            {
                // An unknown id is ignored. Cancel is called outside the lock.
                if (!jobs.TryGetValue(packageId, out job)) return;
            }
            job.Cancel();
        }

        internal void OnDownloadProgressChanged(DownloadJobProgressChangedEventArgs e)
        {
            // Handlers receive the manager, not the job, as sender; the package id is in the
            // arguments.
            if (DownloadProgressChanged != null) DownloadProgressChanged(this, e);
        }

        internal void OnDownloadCompleted(DownloadJobCompletedEventArgs e)
        {
            if (DownloadCompleted != null) DownloadCompleted(this, e);
        }
    }
}
