/*
 * Models navigation targets as URIs. Each NavigateUrl subclass handles one scheme, writes its URI
 * text in ToUri and rebuilds itself from a URI in a static Parse. NavigateUrl.Parse dispatches on
 * the scheme to the matching subclass, so a value written by ToUri reads back as the same kind of
 * object. Device URIs put the series in the host and the device id, page and tab in the query.
 * Resource URIs carry an audio type and id, and system URIs carry a module, key and description.
 * NavigateArguments pairs a parsed target with a navigation direction.
 */
using System;
using System.Text;
using System.Web;
using System.Collections.Specialized;
using Brivono;

namespace SelneRia {
    public class NavigateArguments {
        public NavigateUrl Url { get; private set; }
        public NavigateDirection Direction { get; private set; }

        /// <summary>
        /// Parses on construction; for a null URI or an unrecognised scheme, Url ends up null.
        /// </summary>
        public NavigateArguments(Uri url, NavigateDirection direction = NavigateDirection.None) {
            this.Url = NavigateUrl.Parse(url);
            this.Direction = direction;
        }

        public NavigateArguments(NavigateUrl url, NavigateDirection direction = NavigateDirection.None) {
            this.Url = url;
            this.Direction = direction;
        }
    }

    public abstract class NavigateUrl {
        public const string HOST_DEVICE_NOT_SUPPORTED = "not-supported";
        public const string HOST_DEVICE_ESS_PRO = "ess.vehicle.pro";
        public const string HOST_DEVICE_ESS_ONE = "ess.vehicle.one";
        public const string HOST_DEVICE_ESS_ONEX = "ess.vehicle.onex";
        public const string HOST_DEVICE_ESS_PRO2 = "ess.vehicle.pro2";

        public const string HOST_SYS_HOME = "home";
        public const string HOST_SYS_VERSION = "version";
        public const string HOST_SYS_SETTINGS = "settings";
        public const string HOST_SYS_ERROR = "error";

        /// <summary>
        /// Shortcut that produces a device URI without keeping the DeviceNavigateUrl object.
        /// </summary>
        public static Uri GetUri(Guid deviceId, DeviceType productId, DeviceConfigPage page = DeviceConfigPage.Home, string tab = "") {
            return new DeviceNavigateUrl(deviceId, productId, page, tab).ToUri();
        }

        public static Uri GetUri(DeviceEntry device, DeviceConfigPage page = DeviceConfigPage.Home, string tab = "") {
            return new DeviceNavigateUrl(device, page, tab).ToUri();
        }

        public abstract Uri ToUri();

        /// <summary>
        /// Null or empty text gives null. Non-empty text that is not an absolute URI makes the Uri
        /// constructor throw UriFormatException.
        /// </summary>
        public static NavigateUrl Parse(string urlString) {
            if (string.IsNullOrEmpty(urlString)) {
                return null;
            }
            return Parse(new Uri(urlString));
        }

        public static NavigateUrl Parse(Uri url) {
            if (url == null) {
                return null;
            }
            // Uri reports schemes in lowercase, so mixed-case input still matches these exact
            // labels.
            switch (url.Scheme) {
                case "rcplus":
                    return SystemNavigateUrl.Parse(url);
                case "resource":
                    return ResourceNavigateUrl.Parse(url);
                case "device":
                    return DeviceNavigateUrl.Parse(url);
                case "http":
                case "https":
                    return WebNavigateUrl.Parse(url);
            }
            // Any other scheme, such as file or ftp, yields null rather than an exception.
            return null;
        }

        /// <summary>
        /// The text comes from the subclass's ToUri, so it follows each subclass's format.
        /// </summary>
        public override string ToString() {
            return ToUri().ToString();
        }
    }

    /// <summary>
    /// Wraps an http or https URI unchanged; ToUri hands back the same instance it was given.
    /// </summary>
    public class WebNavigateUrl : NavigateUrl {
        public Uri Uri { get; private set; }
        public string Category { get; private set; }
        public string SubCategory { get; private set; }

        public WebNavigateUrl(Uri url) {
            Uri = url;
        }

        public override Uri ToUri() {
            return Uri;
        }

        public static WebNavigateUrl Parse(Uri url) {
            return new WebNavigateUrl(url);
        }
    }

    public class DeviceNavigateUrl : NavigateUrl {
        public DeviceType Series { get; private set; }

        public Guid DeviceId { get; private set; }

        public DeviceConfigPage ConfigPage { get; private set; }

        public string ConfigPageTab { get; private set; }

        /// <summary>
        /// Uses the device's ISN as the id and its model's series, so both device and device.Model
        /// must be non-null.
        /// </summary>
        public DeviceNavigateUrl(DeviceEntry device, DeviceConfigPage page = DeviceConfigPage.Home, string tab = "") : this(device.ISN, device.Model.Series, page, tab) { }

        public DeviceNavigateUrl(Guid deviceId, DeviceType series, DeviceConfigPage page = DeviceConfigPage.Home, string tab = "") {
            this.DeviceId = deviceId;
            this.Series = series;
            this.ConfigPage = page;
            this.ConfigPageTab = tab;
        }

        public override Uri ToUri() {
            string modelName = this.ModelName;
            string configPage = EnumHelper.GetName(typeof(DeviceConfigPage), this.ConfigPage);
            StringBuilder sb = new StringBuilder();
            sb.AppendFormat("device://{0}/", modelName);
            sb.AppendFormat("?deviceId={0}", this.DeviceId.ToString("N").ToLower());
            // The page parameter is left out when the enum name comes back empty, and Parse then
            // falls back to Home.
            if (!string.IsNullOrEmpty(configPage)) {
                sb.AppendFormat("&page={0}", configPage);
            }
            if (!string.IsNullOrEmpty(ConfigPageTab)) {
                sb.AppendFormat("&tab={0}", ConfigPageTab);
            }
            return new Uri(sb.ToString());
        }

        /// <summary>
        /// Series values without a host constant map to not-supported, which Parse turns back into
        /// DeviceType.Unknown, so those series do not round-trip.
        /// </summary>
        public string ModelName {
            get {
                string name = null;
                switch (Series) {
                    case DeviceType.EssPro:
                        name = HOST_DEVICE_ESS_PRO;
                        break;
                    case DeviceType.EssOne:
                        name = HOST_DEVICE_ESS_ONE;
                        break;
                    case DeviceType.EssOneX:
                        name = HOST_DEVICE_ESS_ONEX;
                        break;
                    case DeviceType.EssPro2:
                        name = HOST_DEVICE_ESS_PRO2;
                        break;
                    default:
                        name = HOST_DEVICE_NOT_SUPPORTED;
                        break;
                }
                return name;
            }
        }

        /// <summary>
        /// Every field has a fallback, so a device URI with a missing or malformed query still
        /// parses to Guid.Empty, DeviceType.Unknown, Home and a null tab.
        /// </summary>
        public static DeviceNavigateUrl Parse(Uri url) {
            NameValueCollection query = HttpUtility.ParseQueryString(url == null ? "" : url.Query);
            Guid deviceId;
            if (!Guid.TryParse(query["deviceId"], out deviceId)) {
                deviceId = Guid.Empty;
            }
            DeviceType deviceType = DeviceType.Unknown;
            switch (url.Host) {
                case NavigateUrl.HOST_DEVICE_ESS_PRO:
                    deviceType = DeviceType.EssPro;
                    break;
                case NavigateUrl.HOST_DEVICE_ESS_ONE:
                    deviceType = DeviceType.EssOne;
                    break;
                case NavigateUrl.HOST_DEVICE_ESS_ONEX:
                    deviceType = DeviceType.EssOneX;
                    break;
                case NavigateUrl.HOST_DEVICE_ESS_PRO2:
                    deviceType = DeviceType.EssPro2;
                    break;
                default:
                    deviceType = DeviceType.Unknown;
                    break;
            }
            DeviceConfigPage deviceConfigPage = DeviceConfigPage.Home;
            // Page names are matched case-sensitively. Only config and soundlist are recognised;
            // anything else, including a missing page, means Home.
            switch (query["page"]) {
                case "config":
                    deviceConfigPage = DeviceConfigPage.Config;
                    break;
                case "soundlist":
                    deviceConfigPage = DeviceConfigPage.SoundList;
                    break;
                default:
                    deviceConfigPage = DeviceConfigPage.Home;
                    break;
            }
            string tab = query["tab"];
            return new DeviceNavigateUrl(deviceId, deviceType, deviceConfigPage, tab);
        }
    }

    public class ResourceNavigateUrl : NavigateUrl {
        public AudioType? AudioType { get; private set; }

        public Guid? ResourceId { get; private set; }

        public ResourceNavigateUrl(AudioType? audioType = null, Guid? resourceId = null) {
            this.AudioType = audioType;
            this.ResourceId = resourceId;
        }

        public override Uri ToUri() {
            string type = "audio";
            StringBuilder sb = new StringBuilder();
            // type=unknown when AudioType is not set.
            sb.AppendFormat("resource://{0}/?type={1}", type, this.AudioType == null ? "unknown" : this.AudioType.Value.ToString().ToLower());
            if (ResourceId != null) {
                sb.AppendFormat("&id={0}", this.ResourceId.Value.ToString("N").ToLower());
            }
            return new Uri(sb.ToString());
        }

        /// <summary>
        /// The host is not read. An absent or malformed id or type becomes null instead of raising
        /// an error.
        /// </summary>
        public static ResourceNavigateUrl Parse(Uri url) {
            NameValueCollection query = HttpUtility.ParseQueryString(url == null ? "" : url.Query);
            Guid? resourceId;
            Guid resourceGuid;
            if (Guid.TryParse(query["id"], out resourceGuid)) {
                resourceId = resourceGuid;
            } else {
                resourceId = null;
            }
            AudioType? audioType;
            AudioType type;
            // Case-insensitive, so the lowercase names written by ToUri parse back.
            if (Enum.TryParse(query["type"], true, out type)) {
                audioType = type;
            } else {
                audioType = null;
            }
            return new ResourceNavigateUrl(audioType, resourceId);
        }
    }

    public class SystemNavigateUrl : NavigateUrl {
        public string Module { get; private set; }
        public string Key { get; private set; }
        public string Description { get; private set; }

        public SystemNavigateUrl(string module, string key = null, string desc = null) {
            Module = module;
            Key = key;
            Description = desc;
        }

        /// <summary>
        /// Module becomes the host, and type is always unknown. Key and desc are trimmed and added
        /// only when non-null, so an empty string still adds an empty parameter.
        /// </summary>
        public override Uri ToUri() {
            StringBuilder sb = new StringBuilder();
            sb.AppendFormat("rcplus://{0}/?type=unknown", this.Module);
            if (Key != null) {
                sb.AppendFormat("&key={0}", this.Key.Trim());
            }
            if (Description != null) {
                sb.AppendFormat("&desc={0}", this.Description.Trim());
            }
            return new Uri(sb.ToString());
        }

        /// <summary>
        /// Module comes from the host, and key and desc from the query. The type parameter is not
        /// read, and missing parameters come back null.
        /// </summary>
        public static SystemNavigateUrl Parse(Uri url) {
            NameValueCollection query = HttpUtility.ParseQueryString(url == null ? "" : url.Query);
            return new SystemNavigateUrl(url.Host, query["key"], query["desc"]);
        }
    }
}
