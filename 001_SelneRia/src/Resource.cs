/*
 * Describes a resource package and converts it to and from the <resource> element of package.xml.
 * FromXml chooses the class through Create by the type attribute. It reads the id, revision and
 * timestamp from attributes, and the name, publisher, description, meta and content entries from
 * child elements. ToXml writes the same shape back. Metadata and attachments use case-insensitive
 * keys, so keys that differ only in case replace each other.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Xml;

namespace SelneRia
{
    /// <summary>
    /// 资源的描述：标识、名称、发布者、版本，以及附加的元数据和内容文件。
    /// 包文件 package.xml 的根元素 &lt;resource&gt; 即由它读写。
    /// </summary>
    public class Resource
    {
        public Resource()
        {
            // This default type applies only to resources built directly; Create sets the type
            // from the XML or the server metadata.
            this.Type = "resource";
            this.Metadata = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            this.Attachments = new Dictionary<string, ResourceContent>(StringComparer.OrdinalIgnoreCase);
        }

        public Guid Id { get; set; }

        /// <summary>
        /// 32 位小写十六进制，无连字符，与下载地址中的写法一致。
        /// </summary>
        public string IdString
        {
            get { return ResourceService.GetIdString(this.Id); }
        }

        public string Type { get; set; }
        public string Name { get; set; }
        public string Publisher { get; set; }
        public string Description { get; set; }
        public int Revision { get; set; }
        public DateTime Timestamp { get; set; }

        /// <summary>
        /// 元数据，键不分大小写（发布时作为 HTTP 头传送）。
        /// </summary>
        public Dictionary<string, string> Metadata { get; private set; }

        /// <summary>
        /// 包内的内容文件，以文件名为键。
        /// </summary>
        public Dictionary<string, ResourceContent> Attachments { get; private set; }

        internal static Resource Create(string type)
        {
            // Only the audio type maps to a subclass. Any other type string gives a plain Resource
            // that keeps the string.
            return type == AudioResource.TYPE ? new AudioResource() : new Resource() { Type = type };
        }

        internal static Resource FromXml(XmlElement elem)
        {
            var resource = Create(elem.GetAttribute("type"));
            // A missing or malformed id, revision or timestamp attribute makes its parse throw, so
            // the whole element is rejected.
            resource.Id = new Guid(elem.GetAttribute("id"));
            resource.Revision = int.Parse(elem.GetAttribute("revision"));
            resource.Timestamp = DateTime.Parse(elem.GetAttribute("timestamp"), CultureInfo.InvariantCulture);
            foreach (XmlElement child in elem.ChildNodes)
            {
                // Unrecognised child elements are ignored. A repeated name, publisher or
                // description keeps the last one.
                switch (child.LocalName)
                {
                    case "name": resource.Name = child.InnerText; break;
                    case "publisher": resource.Publisher = child.InnerText; break;
                    case "description": resource.Description = child.InnerText; break;
                    case "meta": resource.Metadata[child.GetAttribute("key")] = child.InnerText; break;
                    case "content":
                        var content = new ResourceContent()
                        {
                            Name = child.GetAttribute("name"),
                            ContentType = child.GetAttribute("type"),
                            Length = long.Parse(child.GetAttribute("length")),
                            HashString = child.GetAttribute("hash")
                        };
                        // Attachments are keyed by content name. ResourcePackage reads each
                        // content's bytes from its store by this same name, so the name must match
                        // a zip entry or a server file.
                        resource.Attachments[content.Name] = content;
                        break;
                }
            }
            return resource;
        }

        internal XmlDocument ToXml()
        {
            var doc = new XmlDocument();
            var elem = doc.CreateElement("resource");
            doc.AppendChild(elem);
            elem.SetAttribute("type", this.Type);
            // The id is written in the default hyphenated form, unlike IdString. The Guid
            // constructor in FromXml reads either form.
            elem.SetAttribute("id", this.Id.ToString());
            elem.SetAttribute("revision", this.Revision.ToString());
            // The "s" format writes date and time to the second without a time zone, which
            // FromXml's invariant DateTime.Parse reads back. Fractions of a second and the
            // DateTime kind are lost.
            elem.SetAttribute("timestamp", this.Timestamp.ToString("s"));
            // A null name, publisher or description is written as empty text, so after a round
            // trip it comes back as an empty string, not null.
            elem.AppendChild(doc.CreateElement("name")).InnerText = this.Name ?? "";
            elem.AppendChild(doc.CreateElement("publisher")).InnerText = this.Publisher ?? "";
            elem.AppendChild(doc.CreateElement("description")).InnerText = this.Description ?? "";
            foreach (var item in this.Metadata)
            {
                var meta = (XmlElement)elem.AppendChild(doc.CreateElement("meta"));
                meta.SetAttribute("key", item.Key);
                meta.InnerText = item.Value;
            }
            // One content element is written per attachment, in dictionary order. Its length and
            // hash are copied as stored, not recomputed from the bytes.
            foreach (var content in this.Attachments.Values)
            {
                var child = (XmlElement)elem.AppendChild(doc.CreateElement("content"));
                child.SetAttribute("name", content.Name);
                child.SetAttribute("type", content.ContentType);
                child.SetAttribute("length", content.Length.ToString());
                child.SetAttribute("hash", content.HashString);
            }
            return doc;
        }
    }
}
