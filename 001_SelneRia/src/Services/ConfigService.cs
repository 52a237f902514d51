using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Xml;

namespace SelneRia.Services
{
    /// <summary>
    /// Settings lists kept on the website: the speaker presets, soundboxs.xml under the site's
    /// services address ("rcx.services"), one &lt;soundbox guid brand name left right /&gt; a preset.
    /// </summary>
    public class ConfigService
    {
        public static readonly ConfigService Default = new ConfigService();

        public IDictionary<Guid, SoundBoxInformation> GetSoundBoxs()
        {
            var uri = new Uri(WebsiteUrls.Default.ApiUrl_ServicesBaseUrl, "soundboxs.xml");
            var xmldoc = new XmlDocument();
            xmldoc.XmlResolver = null;
            xmldoc.Load(new MemoryStream(new WebDownload(10000).DownloadData(uri)));

            var list = new Dictionary<Guid, SoundBoxInformation>();
            foreach (XmlElement elem in xmldoc.DocumentElement.GetElementsByTagName("soundbox"))
            {
                var box = new SoundBoxInformation(new Guid(elem.GetAttribute("guid")), elem.GetAttribute("brand"), elem.GetAttribute("name"),
                    byte.Parse(elem.GetAttribute("left"), CultureInfo.InvariantCulture), byte.Parse(elem.GetAttribute("right"), CultureInfo.InvariantCulture));
                list[box.Guid] = box;
            }
            return list;
        }
    }
}
