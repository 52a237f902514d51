/*
 * Loads a website description from XML (a file, a string or an HTTP server) and exposes its
 * version, timestamp and Website entry. Every path ends in FromXml, which checks the root name,
 * requires parseable version and timestamp children in NamespaceURI, and passes the root to
 * Website.FromXml. The server path tries a language-specific file first and falls back to the
 * plain one. Each XmlDocument has its resolver set to null, so no external resources are resolved
 * while parsing.
 */
using Common.Logging;
using Brivono.Utils;
using System;
using System.Globalization;
using System.IO;
using System.Net;
using System.Xml;

namespace SelneRia
{
    // <website>
    public class WebsiteXmlDocument
    {
        /// <summary>
        /// Children are looked up in this namespace through the m prefix, so a file without it has
        /// no version match and fails the version check.
        /// </summary>
        public const string NamespaceURI = "http://schemas.belvotec.com/rcplus/2014";
        private static readonly ILog log = LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        public Version Version { get; private set; }
        public DateTime Timestamp { get; private set; }

        public Website Website { get; private set; }

        protected WebsiteXmlDocument() { }

        protected WebsiteXmlDocument(Version version, DateTime timestamp)
        {
            this.Version = version;
            this.Timestamp = timestamp;
        }

        #region private static helpers
        /// <summary>
        /// Returns the text of the first match under parent, or defaultValue when nothing matches
        /// or the match is not an element.
        /// </summary>
        private static String GetInnerText(XmlElement parent, String xpath, XmlNamespaceManager nsmgr, String defaultValue)
        {
            var child = parent.SelectSingleNode(xpath, nsmgr) as XmlElement;
            if (child == null)
                return defaultValue;
            return child.InnerText;
        }
        /// <summary>
        /// Always appends a new child in the parent's namespace and never replaces one, so two
        /// calls with one name add two elements.
        /// </summary>
        private static void SetInnerText(XmlElement parent, String name, String value)
        {
            var doc = parent.OwnerDocument;
            var child = parent.AppendChild(doc.CreateElement(name, parent.NamespaceURI)) as XmlElement;
            child.InnerText = value;
        }
        #endregion

        /// <summary>
        /// A missing file throws FileNotFoundException up front; any load error is rethrown as a
        /// plain Exception keeping only the original message text.
        /// </summary>
        protected void FromFile(string fileName)
        {
            if (!File.Exists(fileName))
                throw new FileNotFoundException("Websites 配置文件不存在", fileName);

            var xmldoc = new XmlDocument();
            xmldoc.XmlResolver = null;
            try
            {
                xmldoc.Load(fileName);
            }
            catch (Exception ex)
            {
                throw new Exception("载入 websites.xml 失败：" + ex.Message);
            }

            this.FromXml(xmldoc);
        }
        /// <summary>
        /// Parses the string into a new instance; any parse or format failure is logged and thrown
        /// again.
        /// </summary>
        public static WebsiteXmlDocument CreateFrom(String xmlString)
        {
            var doc = new WebsiteXmlDocument();
            var xmldoc = new XmlDocument();
            xmldoc.XmlResolver = null;
            try
            {
                xmldoc.LoadXml(xmlString);
                doc.FromXml(xmldoc);
            }
            catch (Exception ex)
            {
                log.Error("WebsiteXmlDocument.CreateFrom-XmlString.Error.", ex);
                throw ex;
            }

            return doc;
        }

        /// <summary>
        /// Downloads from the endpoint over HTTP, passing 10000 to WebDownload. With culture fr-FR
        /// it first requests website.fr-FR.xml under the base URI, then website.xml if that fails.
        /// </summary>
        public static WebsiteXmlDocument CreateFrom(DnsEndPoint endPoint, CultureInfo cultureInfo = null)
        {
            var language = cultureInfo == null ? null : cultureInfo.Name;
            // Always plain http with the endpoint's host and port; the trailing slash makes the
            // relative file names resolve under the root.
            var baseUri = new Uri(String.Format("http://{0}:{1}/", endPoint.Host, endPoint.Port));
            Uri websiteUri = null;

            var webb = new WebDownload(10000);
            byte[] bytes = null; 
            if (language != null)
            {
                try
                {
                    websiteUri = new Uri(baseUri, String.Format("website.{0}.xml", language));
                    log.DebugFormat("Downloading {0} ...", websiteUri);
                    bytes = webb.DownloadData(websiteUri);
                }
                catch (WebException we)
                {
                    // Every WebException leaves bytes null whatever the status, since the 404 and
                    // 403 branches set the same value, so any web failure leads to the fallback.
                    var response = we.Response as HttpWebResponse;
                    if (response != null)
                    {
                        if (response.StatusCode == HttpStatusCode.NotFound)
                        {
                            // 404
                            bytes = null;
                        }
                        else if (response.StatusCode == HttpStatusCode.Forbidden)
                        {
                            // 403
                            bytes = null;
                        }
                    }
                    // 下载不到 website.*.xml
                    bytes = null;
                }
                catch (Exception ex)
                {
                    throw ex;
                }
            }

            if (bytes == null) // website.*.xml 下载失败
            {
                websiteUri = new Uri(baseUri, "website.xml");
                log.DebugFormat("Downloading {0} ...", websiteUri);
                try
                {
                    bytes = webb.DownloadData(websiteUri);
                }
                catch (WebException we)
                {
                    // Failures with a response report its status code and description; others,
                    // such as a timeout, report the WebExceptionStatus as number and name.
                    if (we.Response != null)
                    {
                        var response = we.Response as HttpWebResponse;
                        throw new Exception(String.Format("Response error ({0} {1}).", response.StatusCode, response.StatusDescription));
                    }
                    else
                        throw new Exception(String.Format("Network error ({0} {1}).", (int)we.Status, we.Status));
                }
            }

            // websiteUri names whichever file was actually downloaded, so the log and error text
            // point at it.
            var xmldoc = new XmlDocument();
            xmldoc.XmlResolver = null;
            log.DebugFormat("Loading {0} ...", websiteUri);
            try
            {
                using (var ms = new MemoryStream(bytes))
                {
                    xmldoc.Load(ms);
                }
            }
            catch (Exception ex)
            {
                log.ErrorFormat("载入 {0} 失败：" + ex.Message, websiteUri);
                throw new Exception(String.Format("载入 {0} 失败：" + ex.Message, websiteUri));
            }

            var doc = new WebsiteXmlDocument();
            try
            {
                doc.FromXml(xmldoc);
            }
            catch (Exception ex)
            {
                log.Error("WebsiteXmlDocument.CreateFrom-DnsEndPoint.Error.", ex);
                throw ex;
            }

            return doc;
        }


        /// <summary>
        /// Version and Timestamp are assigned only after both parse, but before Website.FromXml
        /// runs, so a failure there leaves them set and Website unchanged.
        /// </summary>
        protected void FromXml(XmlDocument xmldoc)
        {
            var nsmgr = new XmlNamespaceManager(xmldoc.NameTable);
            nsmgr.AddNamespace("m", WebsiteXmlDocument.NamespaceURI);
            // root.Name includes any prefix, so a root written as m:website fails even in the
            // right namespace, and the root's own namespace is not checked.
            var root = xmldoc.DocumentElement;
            if (root == null || root.Name != "website")
                throw new Exception("website.xml 格式不正确。");

            Version version;
            DateTime timestamp;

            // A missing element yields an empty string, which fails TryParse, so absence and bad
            // format raise the same error.
            String versionString = GetInnerText(root, "m:version", nsmgr, "");
            String timestampString = GetInnerText(root, "m:timestamp", nsmgr, "");
            if (!Version.TryParse(versionString, out version))
                throw new Exception("website.xml 格式不正确。");
            if (!DateTime.TryParse(timestampString, out timestamp))
                throw new Exception("website.xml 格式不正确。");
            this.Version = version;
            this.Timestamp = timestamp;

            this.Website = Website.FromXml(root, nsmgr);
        }


        public static WebsiteXmlDocument CreateDefault()
        {
            return new WebsiteXmlDocument
            {
                Version = new Version(0, 0, 0, 0),
                Timestamp = DateTime.Now,
                Website = new Website("English", "en-US", new Uri("http://www.shop.example/ce/en/brand/default"))
            };
        }
    }
}
