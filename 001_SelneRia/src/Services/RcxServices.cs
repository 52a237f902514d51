/*
 * Builds GET URLs under a services base address and fetches firmware version lists, firmware
 * images and factory data. GetVersionsAsync runs GetVersions on the thread pool and posts the
 * result back to the caller's synchronization context. A request counter under syncRoot lets only
 * the latest call raise GetVersionsCompleted and clear GetVersionsWorking. GetUrl resolves the
 * base address at each call when none was given.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading;
using System.Web;
using System.Xml;
using SelneRia.UI;

namespace SelneRia.Services
{
    /// <summary>
    /// The website's services (website.xml's interface rcx.services), asked with GET:
    ///   firmware/versions?FirmwareId=0104&amp;Culture=en-US   a reply whose data holds the
    ///                                                       published versions (VersionHistory)
    ///   firmware/file?FirmwareId=0104&amp;Version=1.9.2       the version's image
    ///   factory?Model=ess-one-galrilor                     the model's factory data package
    /// </summary>
    public class RcxServices
    {
        private readonly Uri baseUrl;
        private readonly object syncRoot = new object();
        /// <summary>
        /// Incremented by every GetVersionsAsync call. A completion carrying a different number is
        /// stale and is dropped.
        /// </summary>
        private int versionsRequest;
        /// <summary>
        /// Volatile so the property can read the flag without taking the lock.
        /// </summary>
        private volatile bool getVersionsWorking;

        /// <summary>
        /// baseUrl null: the address that website.xml names at the time of each call (the
        /// services may be made before website.xml is loaded).
        /// </summary>
        public RcxServices(Uri baseUrl)
        {
            this.baseUrl = baseUrl;
        }

        /// <summary>
        /// Raised in the context that called GetVersionsAsync (the UI thread), for the last call
        /// only.
        /// </summary>
        public event EventHandler<FirmwareVersionsEventArgs> GetVersionsCompleted;

        public bool GetVersionsWorking
        {
            get { return getVersionsWorking; }
        }

        public void GetVersionsAsync(DeviceEntry device, CultureInfo culture)
        {
            // Created on the calling thread, so PostOperationCompleted later runs on that thread's
            // synchronization context.
            AsyncOperation operation = AsyncOperationManager.CreateOperation(null);
            int request;
            lock (syncRoot)
            {
                request = ++versionsRequest;
                // Set on every call. Only the latest completion clears it, so it stays true while
                // a newer request is still pending.
                getVersionsWorking = true;
            }

            ThreadPool.QueueUserWorkItem(state =>
            {
                FirmwareVersionsEventArgs e;
                try
                {
                    // Any failure, including network and response errors, becomes the event's
                    // Error. Cancelled is always false here.
                    e = new FirmwareVersionsEventArgs(GetVersions(device.FirmwareId, culture), null, false);
                }
                catch (Exception ex)
                {
                    e = new FirmwareVersionsEventArgs(null, ex, false);
                }

                operation.PostOperationCompleted(arg =>
                {
                    lock (syncRoot)
                    {
                        // Example: calls 1 and 2 overlap. When call 1 finishes, its request 1
                        // differs from versionsRequest 2, so its result is dropped and the flag
                        // stays true until call 2 completes.
                        if (request != versionsRequest)
                            return;
                        getVersionsWorking = false;
                    }
                    if (GetVersionsCompleted != null)
                        GetVersionsCompleted(this, e);
                }, null);
            });
        }

        /// <summary>
        /// The newest published version.
        /// </summary>
        public VersionHistory GetLastedVersion(FirmwareId firmwareId, CultureInfo culture)
        {
            // Last of the ascending sorted dictionary is the highest Version. An empty list makes
            // Last throw InvalidOperationException.
            return GetVersions(firmwareId, culture).Last().Value;
        }

        /// <summary>
        /// The published versions, oldest first.
        /// </summary>
        public IDictionary<Version, VersionHistory> GetVersions(FirmwareId firmwareId, CultureInfo culture)
        {
            string text;
            using (var client = new WebDownload())
            {
                client.Encoding = System.Text.Encoding.UTF8;
                // The firmware id is sent as four uppercase hex digits, for example 260 becomes
                // "0104".
                text = client.DownloadString(GetUrl("firmware/versions", "FirmwareId", ((ushort)firmwareId).ToString("X4"), "Culture", culture.Name));
            }

            CustomResponse response = CustomResponse.Parse(text);
            if (response == null)
                throw new RequestException(ResponseCode.BadResponseData, "Bad response.");
            if (response.Code != ResponseCode.Success)
                throw new RequestException(response.Code, response.Message, response.RedirectUri);

            // SortedDictionary keeps versions in ascending order. A repeated version number keeps
            // the last element parsed.
            var versions = new SortedDictionary<Version, VersionHistory>();
            if (response.DataElement != null)
            {
                foreach (XmlElement element in response.DataElement.GetElementsByTagName("version"))
                {
                    VersionHistory version = VersionHistory.FromXml(element);
                    versions[version.Version] = version;
                }
            }
            return versions;
        }

        public byte[] GetFirmware(FirmwareId firmwareId, VersionHistory version)
        {
            using (var client = new WebDownload())
            {
                return client.DownloadData(GetUrl("firmware/file", "FirmwareId", ((ushort)firmwareId).ToString("X4"), "Version", version.Version.ToString()));
            }
        }

        /// <summary>
        /// The factory data package of a model (see DeviceRestoreData).
        /// </summary>
        public Stream GetFactoryData(string modelName)
        {
            using (var client = new WebDownload(60000))
            {
                // The bytes are wrapped in a MemoryStream, so the returned stream stays usable
                // after the client is disposed.
                return new MemoryStream(client.DownloadData(GetUrl("factory", "Model", modelName)));
            }
        }

        private Uri GetUrl(string path, params string[] query)
        {
            // An explicit base address wins. Otherwise the website's services address is read now,
            // and null means it is not yet known.
            Uri services = baseUrl ?? WebsiteUrls.Default.ApiUrl_ServicesBaseUrl;
            if (services == null)
                throw new WebException("Not connected to the website.");

            var parameters = new List<string>();
            // query holds name/value pairs. Only values are URL-encoded, and an odd count throws
            // IndexOutOfRangeException at the last name.
            for (int i = 0; i < query.Length; i += 2)
                parameters.Add(query[i] + "=" + HttpUtility.UrlEncode(query[i + 1]));
            // The path is resolved relative to the services address, so a base without a trailing
            // slash loses its last segment.
            return new Uri(services, path + "?" + string.Join("&", parameters));
        }
    }
}
