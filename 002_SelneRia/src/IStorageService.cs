/*
 * Declares an upload contract for storage plus an enum naming storage backends. The synchronous
 * upload takes an optional per-call progress handler, while the asynchronous variant takes none,
 * leaving the two events as its only declared way to report progress and completion.
 */
using System;
using System.Collections.Generic;

namespace SelneRia
{
    public interface IStorageService
    {
        void Upload(string key, byte[] packageData, string contentType, IDictionary<string, string> dicMetadata, EventHandler<TransferProgressEventArgs> progressChanged = null);

        void UploadAsync(string keyName, byte[] packageData, string contentType, IDictionary<string, string> dicMetadata);

        event EventHandler<TransferProgressEventArgs> UploadProgressChanged;

        event EventHandler<TransferCompletedEventArgs> UploadCompleted;
    }

    /// <summary>
    /// Unknown is zero, so an unset value reads as Unknown; the other two name Aliyun OSS and
    /// Amazon S3.
    /// </summary>
    public enum StorageServiceEnums
    {
        /// <summary>
        /// 未知
        /// </summary>
        Unknown = 0,

        /// <summary>
        /// 阿里云OSS
        /// </summary>
        AliyunOSS = 1,

        /// <summary>
        /// 亚马逊S3
        /// </summary>
        AmazonS3 = 2
    }
}
