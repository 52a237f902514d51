/*
 * Implements IStorageService over one Aliyun OSS bucket, using an OssClient built from the access
 * id and key. The listing methods turn OSS object summaries into StorageObjectSummary entries
 * keyed by object key. One follows markers through every page; the other fetches a single page and
 * hands back the next marker. GetObject builds a StorageObject from the object's metadata and can
 * read its content into memory with throttled progress reports. Uploads truncate metadata values
 * and go through AliyunHelper.PutObjectAsync, and UploadAsync runs that on a task, reporting
 * through the UploadProgressChanged and UploadCompleted events.
 */
namespace SelneRia
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using Aliyun.OpenServices.OpenStorageService;

    public class AliyunOSS : IStorageService
    {
        private readonly OssClient client;
        private readonly string bucketName;
        public AliyunOSS(string accessId, string accessKey, string bucketName)
        {
            this.client = new OssClient(accessId, accessKey);
            this.bucketName = bucketName;
        }

        /// <summary>
        /// 列出所有目录及文件
        /// </summary>
        /// <returns></returns>
        public Dictionary<string, StorageObjectSummary> ListObjects(string prefix, string delimiter = "/")
        {
            var dic = new Dictionary<string, StorageObjectSummary>();

            ObjectListing listing = default(ObjectListing);
            // Each pass asks for the page after the previous listing's NextMarker and stops once a
            // response is no longer truncated. A later entry with a key already seen replaces the
            // earlier one.
            do
            {
                var request = new ListObjectsRequest(this.bucketName)
                {
                    Prefix = prefix,
                    Delimiter = delimiter
                };
                // 如果不为空，说明是查询后续的列表
                if (listing != null)
                {
                    request.Marker = listing.NextMarker;
                }

                listing = this.client.ListObjects(request);
                foreach (var summary in listing.ObjectSummaries)
                {
                    var obj = new StorageObjectSummary(summary.BucketName, summary.Key, summary.Size, summary.ETag, summary.LastModified);
                    if (dic.ContainsKey(obj.Key)) dic[obj.Key] = obj;
                    else dic.Add(obj.Key, obj);
                }
            } while (listing.IsTrunked);

            return dic;
        }

        /// <summary>
        /// 列出指定数量目录及文件
        /// </summary>
        /// <param name="prefix"></param>
        /// <param name="delimiter"></param>
        /// <param name="maxKeys"></param>
        /// <param name="marker"></param>
        /// <param name="nextMarker"></param>
        /// <returns></returns>
        public Dictionary<string, StorageObjectSummary> ListObjects(string prefix, string delimiter, int? maxKeys, string marker, out string nextMarker)
        {
            var dic = new Dictionary<string, StorageObjectSummary>();

            var request = new ListObjectsRequest(this.bucketName)
            {
                Prefix = prefix,
                Delimiter = delimiter,
                MaxKeys = maxKeys,
                Marker = marker
            };
            var listing = this.client.ListObjects(request);
            // Null tells the caller there are no more pages; otherwise the caller passes it back
            // as marker to get the next one.
            nextMarker = listing.IsTrunked ? listing.NextMarker : null;
            foreach (var summary in listing.ObjectSummaries)
            {
                // Keys ending in a slash are skipped here, so a page may hold fewer entries than
                // maxKeys; the full listing above keeps them.
                if (summary.Key.EndsWith("/")) continue;

                var obj = new StorageObjectSummary(summary.BucketName, summary.Key, summary.Size, summary.ETag, summary.LastModified);
                if (dic.ContainsKey(obj.Key)) dic[obj.Key] = obj;
                else dic.Add(obj.Key, obj);
            }

            return dic;
        }

        /// <summary>
        /// The progress handler is used only when downloadContent is true; otherwise only the
        /// metadata is kept and the content stream is closed.
        /// </summary>
        public StorageObject GetObject(string keyName, EventHandler<TransferProgressEventArgs> progressChanged, bool downloadContent = false)
        {
            StorageObject r = null;
            try
            {
                // 直接下载，没有Exists的判断，不存在时将会跑出异常
                var obj = this.client.GetObject(this.bucketName, keyName);
                var metadata = obj.Metadata;
                r = new StorageObject(obj.BucketName, obj.Key, metadata.ContentType, metadata.ContentLength, metadata.ETag, metadata.LastModified);
                foreach (var one in metadata.UserMetadata)
                {
                    r.Metadata.Add(one.Key, one.Value);
                }

                if (downloadContent)
                {
                    var totalBytes = metadata.ContentLength;
                    using (var buffer = new MemoryStream())
                    {
                        using (var content = obj.Content)
                        {
                            // Reads 1 KB at a time until Read returns 0. Progress is reported only
                            // after at least 300 ms of TickCount have passed since the last
                            // report, so a download finishing sooner than that gives no report at
                            // all.
                            byte[] b = new byte[1024];
                            var oldTimeStamp = Environment.TickCount;
                            while (true)
                            {
                                int iRead = content.Read(b, 0, b.Length);
                                if (iRead < 1) break;

                                buffer.Write(b, 0, iRead);
                                if ((Environment.TickCount - oldTimeStamp) >= 300)
                                {
                                    oldTimeStamp = Environment.TickCount;
                                    // Errors thrown by the progress handler are dropped so they
                                    // cannot stop the download.
                                    try
                                    {
                                        var readBytes = buffer.Length;
                                        if (progressChanged != null) progressChanged(this, new TransferProgressEventArgs(readBytes, totalBytes));
                                    }
                                    catch (Exception) { }
                                }
                            }
                        }

                        r.Data = buffer.ToArray();
                    }
                }
                else
                {
                    obj.Content.Dispose();
                }
            }
            catch (Exception)
            {
                throw;
            }
            return r;
        }

        public void DeleteObject(string keyName)
        {
            try
            {
                this.client.DeleteObject(bucketName, keyName);
            }
            catch (Exception)
            {
                throw;
            }
        }

        // 上传图像
        public void Upload(string key,
        byte[] packageData,
        string contentType,
        IDictionary<string, string> dicMetadata, EventHandler<TransferProgressEventArgs> progressChanged = null)
        {
            using (new MemoryStream(packageData))
            {
                var metadata = new ObjectMetadata();
                metadata.ContentType = contentType;
                foreach (var one in dicMetadata)
                {
                    string value = one.Value;
                    // Values longer than 512 characters are cut to their first 512; e.g. a
                    // 600-character value keeps characters 0 to 511, and null values pass through
                    // unchanged.
                    if (value != null && value.Length > 512)
                    {
                        value = value.Substring(0, 512);
                    }
                    metadata.UserMetadata.Add(one.Key, value);
                }

                // Blocks until the upload ends, calling progressChanged about every 100 ms; an
                // upload error or cancellation surfaces here as an exception.
                try
                {
                    // 上传文件。
                    var result = AliyunHelper.PutObjectAsync(this.client, this.bucketName, key, packageData, metadata, progressChanged);
                }
                catch (Exception)
                {
                    throw;
                }
            }
        }

        // 上传图像, 使用异步方式
        public void UploadAsync(string keyName,
            byte[] packageData,
            string contentType,
            IDictionary<string, string> dicMetadata)
        {
            // Returns at once; progress goes to UploadProgressChanged, the end to UploadCompleted.
            var task = System.Threading.Tasks.Task.Run(() => this.Upload(keyName, packageData, contentType, dicMetadata, this.UploadProgressChanged));
            // The continuation runs however the upload ends. UploadCompleted gets the first inner
            // exception of the task's AggregateException, or null on success.
            task.ContinueWith(t =>
            {
                if (this.UploadCompleted != null)
                {
                    this.UploadCompleted(this, new TransferCompletedEventArgs(null, t.Exception == null ? null : t.Exception.InnerException, false, DateTime.Now));
                }
            });
        }

        /// <summary>
        /// Passed to Upload as its progress callback from inside the task, so handlers are called
        /// on that task's thread, not on the caller's.
        /// </summary>
        public event EventHandler<TransferProgressEventArgs> UploadProgressChanged;

        public event EventHandler<TransferCompletedEventArgs> UploadCompleted;
    }
}
