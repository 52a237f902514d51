/*
 * Implements IStorageService over one Amazon S3 bucket, using an AmazonS3Client for a chosen
 * region and a TransferUtility built on it. Listings map S3 objects to StorageObjectSummary
 * entries keyed by object key, with quote characters stripped from ETags. GetObject reads only
 * metadata and returns null for a missing object. Upload blocks in TransferUtility.Upload and
 * forwards progress to a callback, while UploadAsync starts TransferUtility.UploadAsync and
 * reports through the UploadProgressChanged and UploadCompleted events. S3 errors from uploads and
 * from GetObject, other than NotFound, go through HandleException for a console message before
 * being rethrown.
 */
namespace SelneRia
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using Amazon;
    using Amazon.S3;
    using Amazon.S3.Model;
    using Amazon.S3.Transfer;

    public class AmazonS3 : IStorageService
    {
        private readonly IAmazonS3 client;
        private readonly TransferUtility transferUtility;
        private readonly string bucketName;
        /// <summary>
        /// The region is looked up by its system name, such as us-east-1, and the rest is done by
        /// the RegionEndpoint overload.
        /// </summary>
        public AmazonS3(string accessKey, string secretAccessKey, string bucketName, string regionName)
            : this(accessKey, secretAccessKey, bucketName, RegionEndpoint.GetBySystemName(regionName))
        {

        }

        public AmazonS3(string accessKey, string secretAccessKey, string bucketName, RegionEndpoint region)
        {
            var config = new AmazonS3Config
            {
                RegionEndpoint = region
            };
            client = new AmazonS3Client(accessKey, secretAccessKey, config);
            // Uploads go through this TransferUtility, which reports progress per request;
            // listing, metadata and delete calls use the client directly.
            transferUtility = new TransferUtility(client);
            this.bucketName = bucketName;
        }

        /// <summary>
        /// 列出所有目录及文件
        /// </summary>
        /// <returns></returns>
        public Dictionary<string, StorageObjectSummary> ListObjects(string prefix, string delimiter = "/")
        {
            var dic = new Dictionary<string, StorageObjectSummary>();

            ListObjectsResponse response = default(ListObjectsResponse);
            // Markers are followed page by page until IsTruncated is false. A later object with a
            // key already seen replaces the earlier entry.
            do
            {
                var request = new ListObjectsRequest()
                {
                    BucketName = this.bucketName,
                    Prefix = prefix,
                    Delimiter = delimiter
                };
                if (response != null)
                {
                    request.Marker = response.NextMarker;
                }
                response = this.client.ListObjects(request);
                foreach (var obj in response.S3Objects)
                {
                    // S3 returns ETags wrapped in quotes; trimming turns a quoted abc123 into
                    // abc123, and a null ETag becomes an empty string.
                    var summary = new StorageObjectSummary(this.bucketName, obj.Key, obj.Size, (obj.ETag ?? "").Trim(new[] { '\"', '\'' }), obj.LastModified);
                    if (dic.ContainsKey(summary.Key)) dic[summary.Key] = summary;
                    else dic.Add(summary.Key, summary);
                }
            } while (response.IsTruncated);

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

            var request = new ListObjectsRequest()
            {
                BucketName = this.bucketName,
                Prefix = prefix,
                Delimiter = delimiter,
                Marker = marker
            };
            // MaxKeys is set only when a value is given, so null leaves the service's default page
            // size.
            if (maxKeys.HasValue) request.MaxKeys = maxKeys.Value;
            var response = this.client.ListObjects(request);
            // Null means this was the last page; otherwise the value is the marker for the next
            // call.
            nextMarker = response.IsTruncated ? response.NextMarker : null;
            foreach (var obj in response.S3Objects)
            {
                // Keys ending in a slash are left out, so a page can hold fewer entries than
                // maxKeys.
                if (obj.Key.EndsWith("/")) continue;
                var summary = new StorageObjectSummary(this.bucketName, obj.Key, obj.Size, (obj.ETag ?? "").Trim(new[] { '\"', '\'' }), obj.LastModified);
                if (dic.ContainsKey(summary.Key)) dic[summary.Key] = summary;
                else dic.Add(summary.Key, summary);
            }

            return dic;
        }

        /// <summary>
        /// Makes a metadata-only request, so no object content is read here.
        /// </summary>
        public StorageObject GetObject(string keyName)
        {
            StorageObject r = null;
            var request = new GetObjectMetadataRequest
            {
                BucketName = bucketName,
                Key = keyName
            };

            try
            {
                var response = client.GetObjectMetadata(request);
                r = new StorageObject(request.BucketName, keyName, response.Headers.ContentType, response.Headers.ContentLength, (response.ETag ?? "").Trim(new[] { '\"', '\'' }), response.LastModified);
                foreach (var key in response.Metadata.Keys)
                {
                    r.Metadata.Add(key, response.Metadata[key]);
                }
            }
            catch (AmazonS3Exception amazonS3Exception)
            {
                // Only a NotFound error means "no object" and returns null; other S3 errors are
                // logged and rethrown.
                if (amazonS3Exception.ErrorCode == "NotFound")
                {
                    return null;
                }
                else
                    HandleException(amazonS3Exception);
                throw;
            }
            catch (Exception)
            {
                throw;
            }
            return r;
        }

        public void DeleteObject(string keyName)
        {
            this.client.DeleteObject(new DeleteObjectRequest
            {
                BucketName = this.bucketName,
                Key = keyName
            });
        }

        // 上传图像
        public void Upload(string keyName,
            byte[] packageData,
            string contentType,
            IDictionary<string, string> dicMetadata, EventHandler<TransferProgressEventArgs> progressChanged = null)
        {
            Upload(this.bucketName, keyName, packageData, contentType, dicMetadata, progressChanged);
        }

        /// <summary>
        /// Takes the bucket as a parameter, so it can write to a bucket other than the one this
        /// instance was built for; the other overload passes this.bucketName.
        /// </summary>
        public void Upload(string bucketName, string keyName, 
            byte[] packageData,
            string contentType,
            IDictionary<string, string> dicMetadata, EventHandler<TransferProgressEventArgs> progressChanged)
        {
            Stream inputStream = new MemoryStream(packageData);

            var request = new TransferUtilityUploadRequest
            {
                BucketName = bucketName,
                Key = keyName,
                InputStream = inputStream,
                ContentType = contentType
            };
            // Values over 512 characters are cut to their first 512 before they are added, as in
            // AliyunOSS.Upload; a null value is added as is.
            var metadata = request.Metadata;
            // http://en.wikipedia.org/wiki/MIME_type
            foreach (var one in dicMetadata)
            {
                string value = one.Value;
                if (value != null && value.Length > 512)
                {
                    value = value.Substring(0, 512);
                }
                metadata.Add(one.Key, value);
            }

            try
            {
                // Progress is forwarded with this instance as sender and the request's transferred
                // and total byte counts; with no callback the events are dropped.
                request.UploadProgressEvent += (sender, e) =>
                    {
                        if (progressChanged != null)
                        {
                            var a = new TransferProgressEventArgs(e.TransferredBytes, e.TotalBytes);
                            progressChanged(this, a);
                        }
                    };
                // Blocks until the whole upload has finished or failed.
                transferUtility.Upload(request);
            }
            catch (AmazonS3Exception amazonS3Exception)
            {
                // S3 service errors are written to the console and rethrown, so the caller sees
                // the upload fail.
                HandleException(amazonS3Exception);
                throw;
            }
            catch (Exception)
            {
                throw;
            }
        }

        // 上传图像, 使用异步方式
        public void UploadAsync(string keyName,
            byte[] packageData,
            string contentType,
            IDictionary<string, string> dicMetadata)
        {
            Stream inputStream = new MemoryStream(packageData);

            var request = new TransferUtilityUploadRequest
            {
                BucketName = bucketName,
                Key = keyName,
                InputStream = inputStream,
                ContentType = contentType
            };
            var metadata = request.Metadata;
            // http://en.wikipedia.org/wiki/MIME_type
            foreach (var one in dicMetadata)
            {
                string value = one.Value;
                if (value != null && value.Length > 512)
                {
                    value = value.Substring(0, 512);
                }
                metadata.Add(one.Key, value);
            }

            // These catch blocks see only errors raised while starting the upload; failures during
            // the transfer arrive through UploadAsyncCallback and the UploadCompleted event.
            try
            {
                // Progress from this request reaches UploadProgressChanged through
                // request_UploadProgressEvent.
                request.UploadProgressEvent += request_UploadProgressEvent;
                transferUtility.UploadAsync(request).ContinueWith(UploadAsyncCallback);
            }
            catch (AmazonS3Exception amazonS3Exception)
            {
                HandleException(amazonS3Exception);
                throw amazonS3Exception;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Runs as the task's continuation, so IsCompleted is already true here. If raising the
        /// event throws, the event is raised again with that exception.
        /// </summary>
        void UploadAsyncCallback(IAsyncResult ar)
        {
            try
            {
                // A failed upload reports the task's error, as AliyunOSS.UploadAsync does.
                var task = (System.Threading.Tasks.Task)ar;
                if (ar.IsCompleted && this.UploadCompleted != null)
                {
                    this.UploadCompleted(this, new TransferCompletedEventArgs(null, task.Exception == null ? null : task.Exception.InnerException, false, DateTime.Now));
                }
            }
            catch (Exception ex)
            {
                if (this.UploadCompleted != null)
                {
                    this.UploadCompleted(this, new TransferCompletedEventArgs(null, ex, false, DateTime.Now));
                }
            }
        }

        /// <summary>
        /// Only writes to the console: an InvalidAccessKeyId or InvalidSecurity code gives a
        /// credentials hint, and any other error prints its message. The callers rethrow
        /// afterwards.
        /// </summary>
        static void HandleException(AmazonS3Exception ex)
        {
            if (ex.ErrorCode != null && (ex.ErrorCode.Equals("InvalidAccessKeyId") || ex.ErrorCode.Equals("InvalidSecurity")))
            {
                Console.WriteLine("Please check the provided AWS Credentials.");
                Console.WriteLine("If you haven't signed up for Amazon S3, please visit http://aws.amazon.com/s3");
            }
            else
            {
                Console.WriteLine("An error occurred with the message '{0}' when writing an object", ex.Message);
            }
        }


        /// <summary>
        /// The sender becomes this instance rather than the request, and nothing is raised when no
        /// handler is subscribed.
        /// </summary>
        void request_UploadProgressEvent(object sender, Amazon.S3.Transfer.UploadProgressArgs e)
        {
            if (UploadProgressChanged != null)
            {
                var a = new TransferProgressEventArgs(e.TransferredBytes, e.TotalBytes);
                UploadProgressChanged(this, a);
            }
        }

        public event EventHandler<TransferProgressEventArgs> UploadProgressChanged;

        public event EventHandler<TransferCompletedEventArgs> UploadCompleted;
    }
}
