using System;
using System.Collections.Generic;

namespace SelneRia
{
    /// <summary>
    /// An object of a storage service: its properties, its user metadata and, when downloaded, its
    /// content.
    /// </summary>
    public class StorageObject
    {
        public StorageObject(string bucketName, string key, string contentType, long contentLength, string eTag, DateTime lastModified)
        {
            this.BucketName = bucketName;
            this.Key = key;
            this.ContentType = contentType;
            this.ContentLength = contentLength;
            this.ETag = eTag;
            this.LastModified = lastModified;
            this.Metadata = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        }

        public string BucketName { get; private set; }
        public string Key { get; private set; }
        public string ContentType { get; private set; }
        public long ContentLength { get; private set; }
        public string ETag { get; private set; }
        public DateTime LastModified { get; private set; }
        public IDictionary<string, string> Metadata { get; private set; }

        /// <summary>
        /// Null unless the content was downloaded.
        /// </summary>
        public byte[] Data { get; set; }
    }
}
