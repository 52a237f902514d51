/*
 * Pairs a Resource description with a LocalPackageStore that supplies content bytes by file name.
 * FromZip reads a whole .rcx file into memory and serves its entries through a ZipStore. FromXml
 * uses whatever store the caller gives. FromServer fetches each content from the server cache on
 * demand through a ServerStore. The Get methods and WriteToZip ask only the store, so they behave
 * alike for every source. Disposing the package disposes its store.
 */
using System;
using System.Drawing;
using System.IO;
using System.IO.Compression;
using System.Net;
using System.Xml;

namespace SelneRia
{
    /// <summary>
    /// 资源包（.rcx）：一个 zip 文件，package.xml 描述资源，其余条目是资源的内容文件
    /// （图标、试听、声音数据、声音设置、授权）。
    /// </summary>
    public class ResourcePackage : IDisposable
    {
        public const string PackageXmlName = "package.xml";
        public const string IconName = "icon.png";
        public const string PreviewName = "preview.wav";
        public const string SoundDataName = "sound.dat";
        public const string SoundSettingsName = "settings.dat";
        public const string SoundLicenseName = "license.dat";

        /// <summary>
        /// Owned by the package: Dispose passes straight through to it.
        /// </summary>
        private readonly LocalPackageStore store;

        public ResourcePackage(LocalPackageStore store, Resource resource)
        {
            this.store = store;
            this.Resource = resource;
        }

        public Resource Resource { get; private set; }

        /// <summary>
        /// 包文件的字节数。
        /// </summary>
        public long DataLength
        {
            // Length, hash and timestamp are taken from the store, so for a caller-made store they
            // are whatever its creator passed in.
            get { return store.DataLength; }
        }

        /// <summary>
        /// 包文件的 SHA1，小写十六进制。
        /// </summary>
        public string HashString
        {
            get { return store.HashString; }
        }

        public DateTime Timestamp
        {
            get { return store.Timestamp; }
        }

        public static ResourcePackage FromXml(LocalPackageStore store, string xmlFile)
        {
            var doc = new XmlDocument();
            // A null XmlResolver stops the loader from fetching external DTDs or entities.
            doc.XmlResolver = null;
            doc.Load(xmlFile);
            return new ResourcePackage(store, Resource.FromXml(doc.DocumentElement));
        }

        public static ResourcePackage FromZip(string zipFile)
        {
            // The file is read once. Its byte count and the hash of those bytes become DataLength
            // and HashString, and its last write time becomes Timestamp.
            var data = File.ReadAllBytes(zipFile);
            var store = new ZipStore(data, File.GetLastWriteTime(zipFile));
            var xml = store.ReadContent(PackageXmlName);
            // A zip without package.xml is rejected. The store is disposed here because no package
            // will take ownership of it.
            if (xml == null)
            {
                store.Dispose();
                throw new InvalidDataException("Not a resource package: " + Path.GetFileName(zipFile));
            }
            var doc = new XmlDocument();
            doc.XmlResolver = null;
            doc.Load(new MemoryStream(xml));
            return new ResourcePackage(store, Resource.FromXml(doc.DocumentElement));
        }

        /// <summary>
        /// 包的内容取自服务器上的 resource.cache/{id}/{name}（发布时上传的内容文件）。
        /// </summary>
        internal static ResourcePackage FromServer(Resource resource, long dataLength, string hashString, DateTime timestamp)
        {
            return new ResourcePackage(new ServerStore(resource.Id, dataLength, hashString, timestamp), resource);
        }

        public void WriteToZip(string zipFile)
        {
            // Create mode needs a new file: ZipFile.Open throws if zipFile already exists.
            using (var zip = ZipFile.Open(zipFile, ZipArchiveMode.Create))
            {
                using (var stream = zip.CreateEntry(PackageXmlName).Open())
                {
                    this.Resource.ToXml().Save(stream);
                }
                foreach (var content in this.Resource.Attachments.Values)
                {
                    // Each content goes through GetContent, so a listed content the store lacks
                    // throws FileNotFoundException partway, after earlier entries were written.
                    // For a server package, each content here is one download.
                    var data = GetContent(content);
                    using (var stream = zip.CreateEntry(content.Name).Open())
                    {
                        stream.Write(data, 0, data.Length);
                    }
                }
            }
        }

        public byte[] GetContent(ResourceContent content)
        {
            var data = store.ReadContent(content.Name);
            // Unlike the icon, settings and license getters, a content listed in the description
            // but missing from the store is an error.
            if (data == null) throw new FileNotFoundException("The package has no content " + content.Name + ".");
            return data;
        }

        public Image GetIconImage()
        {
            var data = store.ReadContent(IconName);
            // The icon is optional and gives null when absent. The MemoryStream is left open
            // because Image.FromStream needs its stream for the image's lifetime.
            return data == null ? null : Image.FromStream(new MemoryStream(data));
        }

        public SoundData GetSoundData()
        {
            var data = store.ReadContent(SoundDataName);
            // Sound data is required. The settings and license below are optional and return null
            // when absent.
            if (data == null) throw new InvalidDataException("The package has no sound data.");
            return SoundData.FromStream(new MemoryStream(data));
        }

        public byte[] GetSoundSettings()
        {
            return store.ReadContent(SoundSettingsName);
        }

        public byte[] GetSoundLicense()
        {
            return store.ReadContent(SoundLicenseName);
        }

        public void Dispose()
        {
            store.Dispose();
        }

        private class ZipStore : LocalPackageStore
        {
            private readonly ZipArchive zip;

            public ZipStore(byte[] data, DateTime timestamp)
                : base(null, data.Length, CommonMethods.ComputeHashString(data), timestamp)
            {
                // The archive reads from the in-memory copy, so the file on disk is not held open
                // after FromZip returns.
                this.zip = new ZipArchive(new MemoryStream(data), ZipArchiveMode.Read);
            }

            public override byte[] ReadContent(string name)
            {
                var entry = zip.GetEntry(name);
                if (entry == null) return null;
                using (var stream = entry.Open())
                using (var buffer = new MemoryStream())
                {
                    // Each call decompresses the entry again; nothing is cached between reads.
                    stream.CopyTo(buffer);
                    return buffer.ToArray();
                }
            }

            public override void Dispose()
            {
                zip.Dispose();
            }
        }

        private class ServerStore : LocalPackageStore
        {
            private readonly Guid id;

            public ServerStore(Guid id, long dataLength, string hashString, DateTime timestamp)
                : base(null, dataLength, hashString, timestamp)
            {
                this.id = id;
            }

            public override byte[] ReadContent(string name)
            {
                try
                {
                    // Every read is a new download from resource.cache/{id}/{name} for this
                    // store's id.
                    return new WebDownload().DownloadData(ResourceService.GetContentUrl(id, name));
                }
                catch (WebException ex)
                {
                    var response = ex.Response as HttpWebResponse;
                    // A 404 becomes null to keep the store's "missing gives null" contract. Any
                    // other web error propagates.
                    if (response != null && response.StatusCode == HttpStatusCode.NotFound) return null;
                    throw;
                }
            }
        }
    }
}
