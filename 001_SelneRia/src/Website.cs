/*
 * Describes one website read from XML: a name, a language, an optional base URL, named page
 * categories, per-channel category lists and named interface URL templates. FromXml builds it from
 * elements in the "m" namespace prefix resolved by the given manager. Category URLs are resolved
 * against the base URL while parsing. Interface templates are resolved only when GetInterface
 * fills in their placeholders.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;

namespace SelneRia
{
    public class Website
    {
        public Website(string name, string language, Uri baseUrl)
        {
            this.Name = name;
            this.Language = language;
            this.BaseUrl = baseUrl;
        }

        public string Name { get; private set; }
        public string Language { get; private set; }
        public Uri BaseUrl { get; private set; }

        /// <summary>
        /// Lookup is case-insensitive. It returns null for an unknown name and covers only
        /// categories from channel-less blocks.
        /// </summary>
        public WebsiteCategory GetCategory(string name)
        {
            if (!this.dicCategories.ContainsKey(name)) return null;
            return this.dicCategories[name];
        }

        /// <summary>
        /// Returns null for an unknown interface name. Otherwise each "{key}" in the template is
        /// replaced by its value as given, so callers must encode values themselves.
        /// </summary>
        public Uri GetInterface(string name, Dictionary<string, string> parameters = null)
        {
            if (!this.dicInterfaces.ContainsKey(name)) return null;
            string url = this.dicInterfaces[name].Url;

            if (parameters != null)
            {
                foreach (var kv in parameters)
                {
                    // A placeholder with no matching parameter stays in the URL as literal text.
                    // With template "search?q={keywords}" and keywords "a+b", the result is
                    // "search?q=a+b".
                    url = url.Replace("{" + kv.Key + "}", kv.Value);
                }
            }

            // With no base URL the template must be absolute, or the Uri constructor throws. With
            // a base, a relative template is resolved against it.
            return BaseUrl == null ? new Uri(url) : new Uri(BaseUrl, url);
        }

        #region private properties

        private readonly Dictionary<string, WebsiteCategory> dicCategories = new Dictionary<string, WebsiteCategory>(StringComparer.OrdinalIgnoreCase);
        public Dictionary<string, WebsiteCategory> Categories
        {
            get { return dicCategories; }
        }

        /// <summary>
        /// Maps a channel ID to the categories collected for it from every categories block with
        /// that ID. WebsiteUrls.GetCategories looks these lists up by region.
        /// </summary>
        private readonly Dictionary<UInt32, WebsiteCategory[]> dicChannels = new Dictionary<UInt32, WebsiteCategory[]>();
        public Dictionary<UInt32, WebsiteCategory[]> Channels
        {
            get { return dicChannels; }
        }

        private readonly Dictionary<string, WebsiteInterface> dicInterfaces = new Dictionary<string, WebsiteInterface>(StringComparer.OrdinalIgnoreCase);
        public Dictionary<string, WebsiteInterface> Interfaces
        {
            get { return dicInterfaces; }
        }

        #endregion

        #region xml

        /// <summary>
        /// Returns defaultValue when the XPath finds no element; an element that exists but is
        /// empty returns "".
        /// </summary>
        private static string GetInnerText(XmlElement parent, string xpath, XmlNamespaceManager nsmgr, string defaultValue)
        {
            XmlElement element = parent.SelectSingleNode(xpath, nsmgr) as XmlElement;
            if (element == null) return defaultValue;
            return element.InnerText;
        }

        public static Website FromXml(XmlElement elemSite, XmlNamespaceManager nsmgr)
        {
            string name = GetInnerText(elemSite, "m:name", nsmgr, "");
            string language = GetInnerText(elemSite, "m:language", nsmgr, "");
            string baseUrlString = GetInnerText(elemSite, "m:baseUrl", nsmgr, "");
            // A missing or empty baseUrl element leaves the base null, so category and interface
            // URLs must then be absolute.
            Uri baseUrl = String.IsNullOrEmpty(baseUrlString) ? null : new Uri(baseUrlString);

            var site = new Website(name, language, baseUrl);

            XmlElement elemInterfaces;
            foreach (XmlElement elemCategories in elemSite.SelectNodes("m:categories", nsmgr))
            {
                if (elemCategories == null) continue;

                // The channelId attribute is decimal, or hexadecimal after a "0x" or "0X" prefix.
                // For example "0x00010000" parses as 65536. A missing or unparsable value becomes
                // 0, meaning the block has no channel.
                string channelIdStr = elemCategories.GetAttribute("channelId");
                UInt32 channelId;
                var ns = System.Globalization.NumberStyles.Number;
                if (channelIdStr.StartsWith("0x", StringComparison.OrdinalIgnoreCase))
                {
                    channelIdStr = channelIdStr.Substring(2);
                    ns = System.Globalization.NumberStyles.HexNumber;
                }
                if (!UInt32.TryParse(channelIdStr, ns, System.Globalization.CultureInfo.CurrentCulture.NumberFormat, out channelId))
                {
                    channelId = 0;
                }

                List<WebsiteCategory> list = new List<WebsiteCategory>();
                // Blocks with the same channel ID are merged. The list starts with the stored
                // array for that channel, and the old entry is removed so the merged array can be
                // added again below without a duplicate-key error.
                if (channelId != 0)
                {
                    if (site.dicChannels.ContainsKey(channelId))
                    {
                        list.AddRange(site.dicChannels[channelId]);
                    }

                    //remove channel
                    site.dicChannels.Remove(channelId);
                }

                foreach (XmlElement elemCategory in elemCategories.SelectNodes("m:category", nsmgr))
                {
                    var category = WebsiteCategory.FromXml(null, elemCategory, baseUrl, nsmgr);
                    list.Add(category);
                }

                //channel
                if (list.Count >= 1)
                {
                    // Channel-less categories go into the main map by name. A later category with
                    // the same name, in any letter case, replaces the earlier one.
                    if (channelId == 0)
                    {
                        foreach (var item in list )
                        {
                            if (site.dicCategories.ContainsKey(item.Name))
                            {
                                site.dicCategories[item.Name] = item;
                            }
                            else
                            {
                                site.dicCategories.Add(item.Name, item);
                            }
                        }
                    }
                    else
                    {
                        site.dicChannels.Add(channelId, list.ToArray());
                    }
                }
            }

            //interface
            elemInterfaces = elemSite.SelectSingleNode("m:interfaces",nsmgr) as XmlElement;
            if (elemInterfaces != null)
            {
                foreach (XmlElement elemInterface in elemInterfaces.SelectNodes("m:interface",nsmgr))
                {
                    // Dictionary.Add throws when two interfaces share a name, compared in any
                    // letter case.
                    var wInterface = new SelneRia.WebsiteInterface(elemInterface.GetAttribute("name"), elemInterface.GetAttribute("url"));
                    site.Interfaces.Add(wInterface.Name, wInterface);
                }
            }

            return site;
        }

        #endregion
    }
}
