/*
 * Maps a resource id to server URLs and builds package descriptions. GetResource2 prefers a local
 * package that opens correctly. Otherwise it sends a HEAD request for the package and collects the
 * headers that start with the metadata prefix. ParseResource turns those headers into a Resource
 * inside a server-backed package, whose contents are later fetched one by one from the cache path.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Net;
using System.Text;

namespace SelneRia
{
    /// <summary>
    /// 资源服务：资源包及其内容文件放在下载服务器上，resource/{id} 是包本身，
    /// 其元数据（x-oss-meta-*）描述资源；resource.cache/{id}/{name} 是包中的内容文件。
    /// </summary>
    public class ResourceService
    {
        /// <summary>
        /// 下载服务器（资源包的存储空间）。
        /// </summary>
        public const string DownloadBaseUrl = "http://downloads.example/";
        private const string MetadataPrefix = "x-oss-meta-";

        private static ResourceService instance;

        public static ResourceService Default
        {
            get
            {
                if (instance == null) instance = new ResourceService();
                return instance;
            }
        }

        public static string GetIdString(Guid resourceId)
        {
            // The "N" format gives 32 hex digits without hyphens. The same string names download
            // URLs, cache URLs and local files, so all three stay in step.
            return resourceId.ToString("N").ToLower();
        }

        public static string GetDownloadUrl(Guid resourceId)
        {
            return DownloadBaseUrl + "resource/" + GetIdString(resourceId);
        }

        public static string GetContentUrl(Guid resourceId, string name)
        {
            return DownloadBaseUrl + "resource.cache/" + GetIdString(resourceId) + "/" + name;
        }

        public static string GetPreviewUrl(Guid resourceId)
        {
            return GetContentUrl(resourceId, ResourcePackage.PreviewName);
        }

        public ResourcePackage GetResource(Guid resourceId)
        {
            return GetResource2(resourceId);
        }

        /// <summary>
        /// 已下载的包取本地的，否则取服务器上的描述。
        /// </summary>
        public ResourcePackage GetResource2(Guid resourceId)
        {
            // The local package is opened as a check, so a corrupt local file falls through to the
            // server description.
            if (DownloadManager.Default.IsDownloaded(resourceId, true))
            {
                return DownloadManager.Default.GetResource(resourceId);
            }
            return GetResourceFromServive(resourceId);
        }

        /// <summary>
        /// 从服务器取资源的描述（只取元数据，不下载包）；服务器上没有时返回 null。
        /// </summary>
        public ResourcePackage GetResourceFromServive(Guid resourceId)
        {
            var request = (HttpWebRequest)WebRequest.Create(GetDownloadUrl(resourceId));
            // HEAD returns only headers: the package length is read from Content-Length and the
            // description from the metadata headers.
            request.Method = "HEAD";
            request.Timeout = 10000;
            request.UserAgent = Consts.UserAgent;
            try
            {
                using (var response = (HttpWebResponse)request.GetResponse())
                {
                    var metadata = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
                    foreach (string key in response.Headers.AllKeys)
                    {
                        // The prefix is stripped, so a header "x-oss-meta-ResourceName" is stored
                        // under "ResourceName". Other headers are ignored.
                        if (key.StartsWith(MetadataPrefix, StringComparison.OrdinalIgnoreCase))
                            metadata[key.Substring(MetadataPrefix.Length)] = response.Headers[key];
                    }
                    return ParseResource(resourceId, (int)response.ContentLength, metadata);
                }
            }
            catch (WebException ex)
            {
                var response = ex.Response as HttpWebResponse;
                // A 404 means the server has no such resource and gives null. Any other failure,
                // including one with no response such as a timeout, is wrapped in a generic
                // exception.
                if (response != null && response.StatusCode == HttpStatusCode.NotFound) return null;
                throw new Exception("Can't connect to the RC+ server.", ex);
            }
        }

        /// <summary>
        /// 由发布时写入的元数据建立资源包（名称、发布者、说明为 UTF-8 的 Base64）。
        /// </summary>
        public ResourcePackage ParseResource(Guid resourceId, int contentLength, IDictionary<string, string> userMetadata)
        {
            // Copied into a case-insensitive dictionary so the lookups below match header keys in
            // any case.
            var metadata = new Dictionary<string, string>(userMetadata, StringComparer.OrdinalIgnoreCase);
            var encoding = Encoding.UTF8;

            // Each of these lookups throws if its key is missing, and each Base64 decode throws on
            // malformed input. Metadata without every required key therefore cannot be parsed.
            var resource = Resource.Create(metadata["ResourceType"]);
            resource.Id = resourceId;
            resource.Name = encoding.GetString(Convert.FromBase64String(metadata["ResourceName"]));
            resource.Publisher = encoding.GetString(Convert.FromBase64String(metadata["ResourcePublisher"]));
            resource.Description = encoding.GetString(Convert.FromBase64String(metadata["ResourceDescription"]));
            resource.Revision = int.Parse(metadata["ResourceRevision"]);
            resource.Timestamp = DateTime.Parse(metadata["ResourceTimestamp"], CultureInfo.InvariantCulture);
            foreach (var item in metadata)
            {
                // Keys beginning "meta-" become resource metadata with those five characters
                // removed; for example "meta-Key" becomes "Key".
                if (item.Key.StartsWith("meta-", StringComparison.OrdinalIgnoreCase))
                    resource.Metadata[item.Key.Substring(5)] = item.Value;
            }

            // The package length comes from the HEAD response, and the hash and timestamp come
            // from metadata, not from downloaded bytes.
            return ResourcePackage.FromServer(resource, contentLength, metadata["PackageHash"],
                DateTime.Parse(metadata["PackageTimestamp"], CultureInfo.InvariantCulture));
        }
    }
}
