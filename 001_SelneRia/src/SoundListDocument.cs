/*
 * Fetches the catalog XML over plain HTTP from the configured server's host and port and turns it
 * into two structures: a category tree whose items carry only Guids, and a dictionary from Guid to
 * the full details. Root attributes and the note come back through out parameters rather than in
 * the document. Parsing is strict: a missing or malformed id, date, revision, vehicles or length
 * attribute throws instead of being skipped.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Xml;

namespace SelneRia
{
    /// <summary>
    /// 在线声音目录（服务器上的 soundlist.xml）：分类树和每个声音的详细信息。
    /// </summary>
    public class SoundListDocument
    {
        public SoundListDocument()
        {
            this.Categories = new List<SoundCategory>();
            this.DicItems = new Dictionary<Guid, SoundItemDetails>();
        }

        public List<SoundCategory> Categories { get; private set; }
        public Dictionary<Guid, SoundItemDetails> DicItems { get; private set; }

        /// <summary>
        /// 从服务器（GlobalSettings.ServerEndPoint）下载目录。
        /// </summary>
        public static SoundListDocument FromWeb(out Guid id, out string name, out string publisher, out string note, out int fileCount, out DateTime lastUpdated)
        {
            var endPoint = GlobalSettings.Default.ServerEndPoint;
            var uri = new Uri(String.Format("http://{0}:{1}/soundlist.xml", endPoint.Host, endPoint.Port));
            var xmldoc = new XmlDocument();
            // With no resolver, a DOCTYPE or external entity in the download is not fetched from
            // anywhere.
            xmldoc.XmlResolver = null;
            xmldoc.Load(new MemoryStream(new WebDownload(10000).DownloadData(uri)));

            var root = xmldoc.DocumentElement;
            // GetAttribute returns an empty string for a missing attribute, which the Guid
            // constructor and DateTime.Parse reject with FormatException.
            id = new Guid(root.GetAttribute("id"));
            name = root.GetAttribute("name");
            publisher = root.GetAttribute("publisher");
            lastUpdated = DateTime.Parse(root.GetAttribute("updated"), CultureInfo.InvariantCulture);
            // Out parameters must be set before returning; these defaults stand when no note or
            // sound element appears.
            note = "";
            fileCount = 0;

            var document = new SoundListDocument();
            foreach (XmlElement elem in root.ChildNodes)
            {
                // Elements with other names are ignored.
                switch (elem.LocalName)
                {
                    case "note":
                        note = elem.InnerText;
                        break;
                    case "category":
                        document.Categories.Add(ReadCategory(elem));
                        break;
                    case "sound":
                        var details = ReadDetails(elem);
                        // Indexer assignment keeps the last of duplicate ids, yet fileCount counts
                        // each sound element, so it can exceed DicItems.Count.
                        document.DicItems[details.Id] = details;
                        fileCount++;
                        break;
                }
            }
            return document;
        }

        static SoundCategory ReadCategory(XmlElement elem)
        {
            var category = new SoundCategory() { Id = elem.GetAttribute("id"), FriendlyName = elem.GetAttribute("name") };
            foreach (XmlElement child in elem.ChildNodes)
            {
                if (child.LocalName == "category")
                    category.Categories.Add(ReadCategory(child));
                else if (child.LocalName == "item")
                    category.Items.Add(new SoundItem() { Id = new Guid(child.GetAttribute("id")) });
            }
            return category;
        }

        static SoundItemDetails ReadDetails(XmlElement elem)
        {
            // Tracks drops empty pieces: "engine,,brake" gives two tracks and an absent attribute
            // an empty array. Visible is false only for the exact text false; a missing attribute
            // or False leaves the sound visible.
            var details = new SoundItemDetails()
            {
                Id = new Guid(elem.GetAttribute("id")),
                Name = elem.GetAttribute("name"),
                Publisher = elem.GetAttribute("publisher"),
                Revision = int.Parse(elem.GetAttribute("revision")),
                Timestamp = DateTime.Parse(elem.GetAttribute("timestamp"), CultureInfo.InvariantCulture),
                VehicleTypes = (VehicleTypes)Enum.Parse(typeof(VehicleTypes), elem.GetAttribute("vehicles")),
                Tracks = elem.GetAttribute("tracks").Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries),
                Visible = elem.GetAttribute("visible") != "false"
            };
            // Description and File stay null when their elements are absent; a second file element
            // replaces the first.
            foreach (XmlElement child in elem.ChildNodes)
            {
                if (child.LocalName == "description")
                    details.Description = child.InnerText;
                else if (child.LocalName == "file")
                    details.File = new SoundItemDetails.SoundFile() { Name = child.GetAttribute("name"), Length = long.Parse(child.GetAttribute("length")), Hash = child.GetAttribute("hash") };
            }
            return details;
        }
    }
}
