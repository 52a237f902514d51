/*
 * Lists, looks up and publishes resource packages in object storage. A package lives under
 * "resource/<id>" with its descriptive fields held as object metadata, and each attachment lives
 * under "resource.cache/<id>/<name>". GetResource2 prefers the download manager's local copy and
 * otherwise builds a ResourcePackage from the stored object's metadata. Publish uploads the
 * package first and then each attachment, reporting stage and byte progress to an optional
 * notifier.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Security.Cryptography;
using System.Text;

using Aliyun.OpenServices.OpenStorageService;
using SelneRia;
using Brivono.Utils;

namespace SelneRia
{
	/// <summary>
	/// Publishes resource packages to the "brivono-download" bucket. Listing and metadata lookups go
	/// through the OSS client, and uploads go through the storage service.
	/// </summary>
	public class ResourceServiceEx : ResourceService
	{
		public const string BUCKET_NAME = "brivono-download";

		private readonly OssClient client;
		private readonly IStorageService storageService;

		public ResourceServiceEx(string accessId, string accessKey)
		{
			this.client = new OssClient(accessId, accessKey);
			this.storageService = new AliyunOSS(accessId, accessKey, ResourceServiceEx.BUCKET_NAME);
		}

		/// <summary>
		/// Accepts any IStorageService for uploads, while listing and metadata lookups still use an
		/// OssClient built from the credentials.
		/// </summary>
		public ResourceServiceEx(IStorageService storageService, string accessId, string accessKey)
		{
			this.client = new OssClient(accessId, accessKey);
			this.storageService = storageService;
		}

		public List<Guid> GetResources()
		{
			// The "/" delimiter limits results to keys directly under resource/, so deeper keys
			// are not returned as object summaries.
			var request = new ListObjectsRequest(BUCKET_NAME);
			request.Prefix = "resource/";
			request.Delimiter = "/";

			var results = client.ListObjects(request);

			var resources = new List<Guid>();
			foreach (var item in results.ObjectSummaries)
			{
				// The prefix is stripped, and only remainders that parse as GUIDs are kept, so
				// "resource/<guid>" yields that GUID while "resource/readme" is skipped.
				var idString = item.Key.Substring(request.Prefix.Length);

				Guid guid;
				if (!string.IsNullOrEmpty(idString) && Guid.TryParse(idString, out guid))
				{
					resources.Add(guid);
				}
			}

			return resources;
		}

		/// <summary>
		/// The new modifier hides the base method, so a call through a ResourceService reference
		/// runs the base version instead.
		/// </summary>
		public new ResourcePackage GetResource2(Guid resourceId)
		{
			// Check local cache
			if (DownloadManager.Default.IsDownloaded(resourceId, true))
			{
				return DownloadManager.Default.GetResource(resourceId);
			}
			else
			{
				var idString = GetIdString(resourceId);
				ResourcePackage resourcePackage = null;
				try
				{
					var data = client.GetObjectMetadata(BUCKET_NAME, "resource/" + GetIdString(resourceId));
					// The package is built from the object's size and user metadata alone; the
					// object body is not downloaded.
					resourcePackage = ParseResource(resourceId, (int)data.ContentLength, data.UserMetadata);
				}
				catch (WebException ex)
				{
					// Only an HTTP 404 becomes KeyNotFoundException. Other HTTP errors, and
					// failures with no response, are reported as a connection failure that wraps
					// the original exception.
					var webResponse = ex.Response as HttpWebResponse;
					if (webResponse != null)
					{
						var statusCode = webResponse.StatusCode;
						if (statusCode == HttpStatusCode.NotFound)
						{
							throw new KeyNotFoundException(String.Format("Can't found item '{0}'.", resourceId));
						}
					}
					throw new Exception("Can't connect to the RC+ server.", ex);
				}
				catch (Exception ex)
				{
					throw ex;
				}
				return resourcePackage;
			}
		}

		public void Publish(string rcxFile, INotifier notifier = null)
		{
			var resourcePackage = ResourcePackage.FromZip(rcxFile);
			var bytes = File.ReadAllBytes(rcxFile);

			Publish(resourcePackage, bytes, notifier);
		}

		/// <summary>
		/// Uploads run in order, package first and then attachments, and an exception from any
		/// upload stops the rest.
		/// </summary>
		public void Publish(ResourcePackage package, byte[] packageData, INotifier notifier = null)
		{
			string prefix = null;

			// The hash of the raw package bytes is stored as PackageHash so the stored object can
			// be matched to these bytes.
			var packageHash = CommonMethods.ComputeHashString(packageData);
			var packageUpdate = package.Timestamp;

			var resource = package.Resource;

			prefix = "resource/";
			if (notifier != null)
			{
				notifier.SetDescription("正在上传 1.资源包数据...");
			}

			var encoding = Encoding.UTF8;
			// One callback serves every upload and forwards percent done plus transferred and
			// total sizes in readable units.
			var progressCallback = new EventHandler<TransferProgressEventArgs>((sender, e) =>
			{
				if (notifier != null)
				{
					notifier.SetDescription(e.PercentDone, string.Format("{0}/{1}", Brivono.Utils.CommonMethods.GetReadableByteCount(e.TransferredBytes, false), Brivono.Utils.CommonMethods.GetReadableByteCount(e.TotalBytes, false)));
				}
			});
			using (var zipStream = new MemoryStream())
			{
				var metaData = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
				metaData.Add("ResourceId", resource.IdString);
				// Name and publisher are stored as Base64 of their UTF-8 bytes, so non-ASCII text
				// becomes ASCII-only metadata.
				metaData.Add("ResourceName", Convert.ToBase64String(encoding.GetBytes(resource.Name)));
				metaData.Add("ResourceType", resource.Type);
				metaData.Add("ResourcePublisher", Convert.ToBase64String(encoding.GetBytes(resource.Publisher)));
				metaData.Add("ResourceRevision", resource.Revision.ToString());
				metaData.Add("ResourceTimestamp", resource.Timestamp.ToString("s"));
				// The description is capped at 384 UTF-8 bytes, whose Base64 is the 512 characters
				// that the storage keeps of a metadata value, and a null description is stored as
				// an empty string.
				var description = resource.Description == null || resource.Description.Length < 384 ? resource.Description : resource.Description.Substring(0, 384);
				while (encoding.GetByteCount(description ?? string.Empty) > 384) description = description.Substring(0, description.Length - 1);
				metaData.Add("ResourceDescription", Convert.ToBase64String(encoding.GetBytes(description ?? string.Empty)));
				metaData.Add("PackageHash", packageHash);
				metaData.Add("PackageTimestamp", packageUpdate.ToString("s"));
				// Custom entries get a "meta-" prefix; because the map ignores case, two keys
				// differing only by case make Add throw.
				foreach (var item in resource.Metadata)
				{
					metaData.Add("meta-" + item.Key, item.Value);
				}

				storageService.Upload(prefix + resource.IdString, packageData, "application/vnd.rcx.package", metaData, progressCallback);
			}

			prefix = "resource.cache/" + resource.IdString + "/";
			if (notifier != null)
			{
				notifier.SetDescription("正在上传 2.内容数据...");
			}

			foreach (var item in resource.Attachments)
			{
				if (notifier != null)
				{
					notifier.SetDescription(string.Format("正在上传 2.内容数据 {0}...", item.Key));
				}

				var resourceContent = item.Value;
				var contentData = package.GetContent(resourceContent);

				var metaData = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
				// Each attachment records its length and hash beside its own content type.
				metaData.Add("ContentLength", resourceContent.Length.ToString());
				metaData.Add("ContentHash", resourceContent.HashString);

				storageService.Upload(prefix + resourceContent.Name, contentData, resourceContent.ContentType, metaData, progressCallback);
			}

			if (notifier != null)
			{
				notifier.SetDescription("上传完成...");
			}
		}
	}
}
