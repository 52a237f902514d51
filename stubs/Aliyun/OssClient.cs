// Stand-in for the Aliyun OSS SDK's client (Aliyun.OpenServices.OpenStorageService), with the
// members that SelneRia.AdminTools calls. It keeps buckets and objects in a local folder, the
// environment variable ALIYUN_OSS_FOLDER or else "oss" in the current directory:
//   FOLDER/BUCKET/KEY        an object's content ("/" in a key makes folders)
//   FOLDER/BUCKET.meta/KEY   its content type and user metadata, one "name: value" a line
// An object's ETag is the upper-case MD5 of its content, as OSS gives it. A missing object
// throws a WebException with status ProtocolError.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Security.Cryptography;

namespace Aliyun.OpenServices.OpenStorageService
{
	public class OssClient
	{
		readonly string folder;

		/// <summary>
		/// accessId and accessKey are ignored in this stub, which reads and writes a local folder;
		/// the real client signs its requests with them.
		/// </summary>
		public OssClient(string accessId, string accessKey)
		{
			folder = Environment.GetEnvironmentVariable("ALIYUN_OSS_FOLDER");
			if (string.IsNullOrEmpty(folder)) folder = Path.Combine(Environment.CurrentDirectory, "oss");
		}

		string DataFile(string bucketName, string key)
		{
			return Path.Combine(folder, bucketName, key);
		}

		string MetaFile(string bucketName, string key)
		{
			return Path.Combine(folder, bucketName + ".meta", key);
		}

		/// <summary>
		/// Keys in order; with a delimiter, keys that hold it after the prefix are left out.
		/// </summary>
		public ObjectListing ListObjects(ListObjectsRequest request)
		{
			string root = Path.Combine(folder, request.BucketName);
			var keys = (Directory.Exists(root) ? Directory.GetFiles(root, "*", SearchOption.AllDirectories) : new string[0])
				.Select(f => f.Substring(root.Length + 1).Replace(Path.DirectorySeparatorChar, '/'))
				.Where(k => k.StartsWith(request.Prefix ?? ""))
				.Where(k => string.IsNullOrEmpty(request.Delimiter) || !k.Substring((request.Prefix ?? "").Length).Contains(request.Delimiter))
				.Where(k => string.IsNullOrEmpty(request.Marker) || string.CompareOrdinal(k, request.Marker) > 0)
				.OrderBy(k => k, StringComparer.Ordinal).ToList();
			int max = request.MaxKeys ?? 100;
			var listing = new ObjectListing { IsTrunked = keys.Count > max };
			foreach (var key in keys.Take(max))
			{
				var meta = GetObjectMetadata(request.BucketName, key);
				listing.ObjectSummaries.Add(new OssObjectSummary { BucketName = request.BucketName, Key = key, Size = meta.ContentLength, ETag = meta.ETag, LastModified = meta.LastModified });
			}
			if (listing.IsTrunked) listing.NextMarker = keys[max - 1];
			return listing;
		}

		public OssObject GetObject(string bucketName, string key)
		{
			return new OssObject { BucketName = bucketName, Key = key, Metadata = GetObjectMetadata(bucketName, key), Content = File.OpenRead(DataFile(bucketName, key)) };
		}

		public ObjectMetadata GetObjectMetadata(string bucketName, string key)
		{
			string file = DataFile(bucketName, key);
			if (!File.Exists(file))
				throw new WebException("The remote server returned an error: (404) Not Found.", WebExceptionStatus.ProtocolError);

			var metadata = new ObjectMetadata { ContentLength = new FileInfo(file).Length, LastModified = File.GetLastWriteTimeUtc(file) };
			using (var md5 = MD5.Create())
				metadata.ETag = BitConverter.ToString(md5.ComputeHash(File.ReadAllBytes(file))).Replace("-", "");
			string metaFile = MetaFile(bucketName, key);
			foreach (var line in File.Exists(metaFile) ? File.ReadAllLines(metaFile) : new string[0])
			{
				int colon = line.IndexOf(": ");
				if (line.StartsWith("Content-Type: ")) metadata.ContentType = line.Substring(colon + 2);
				else metadata.UserMetadata.Add(line.Substring(0, colon), line.Substring(colon + 2));
			}
			return metadata;
		}

		public void DeleteObject(string bucketName, string key)
		{
			File.Delete(DataFile(bucketName, key));
			File.Delete(MetaFile(bucketName, key));
		}

		public PutObjectResult PutObject(string bucketName, string key, Stream content, ObjectMetadata metadata)
		{
			string file = DataFile(bucketName, key), metaFile = MetaFile(bucketName, key);
			Directory.CreateDirectory(Path.GetDirectoryName(file));
			Directory.CreateDirectory(Path.GetDirectoryName(metaFile));
			using (var output = File.Create(file))
				content.CopyTo(output);
			var lines = new List<string> { "Content-Type: " + metadata.ContentType };
			lines.AddRange(metadata.UserMetadata.Select(m => m.Key + ": " + m.Value));
			File.WriteAllLines(metaFile, lines);
			return new PutObjectResult { ETag = GetObjectMetadata(bucketName, key).ETag };
		}
	}

	public class ListObjectsRequest
	{
		public ListObjectsRequest(string bucketName)
		{
			BucketName = bucketName;
		}

		public string BucketName { get; set; }
		public string Prefix { get; set; }
		public string Delimiter { get; set; }
		public string Marker { get; set; }
		/// <summary>
		/// Null gives OSS's default of 100.
		/// </summary>
		public int? MaxKeys { get; set; }
	}

	public class ObjectListing
	{
		public readonly List<OssObjectSummary> ObjectSummaries = new List<OssObjectSummary>();
		public string NextMarker { get; set; }
		public bool IsTrunked { get; set; }
	}

	public class OssObjectSummary
	{
		public string BucketName { get; set; }
		public string Key { get; set; }
		public long Size { get; set; }
		public string ETag { get; set; }
		public DateTime LastModified { get; set; }
	}

	public class OssObject
	{
		public string BucketName { get; set; }
		public string Key { get; set; }
		public ObjectMetadata Metadata { get; set; }
		public Stream Content { get; set; }
	}

	public class ObjectMetadata
	{
		public readonly IDictionary<string, string> UserMetadata = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
		public string ContentType { get; set; }
		public long ContentLength { get; set; }
		public string ETag { get; set; }
		public DateTime LastModified { get; set; }
	}

	public class PutObjectResult
	{
		public string ETag { get; set; }
	}
}
