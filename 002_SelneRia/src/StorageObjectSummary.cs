using System;

namespace SelneRia
{
    /// <summary>
    /// One object of a storage service's listing (IStorageService: AmazonS3, AliyunOSS).
    /// </summary>
    public class StorageObjectSummary
    {
        /// <summary>
        /// The only place the values are set; the setters are private, so a summary never changes
        /// after construction.
        /// </summary>
        public StorageObjectSummary(string bucketName, string key, long size, string eTag, DateTime lastModified)
        {
            this.BucketName = bucketName;
            this.Key = key;
            this.Size = size;
            // The ETag is stored exactly as the storage service gave it.
            this.ETag = eTag;
            this.LastModified = lastModified;
        }

        public string BucketName { get; private set; }
        public string Key { get; private set; }
        public long Size { get; private set; }
        public string ETag { get; private set; }
        public DateTime LastModified { get; private set; }
    }
}
