using System;
using System.Globalization;
using System.Xml;

namespace SelneRia.Services
{
    /// <summary>
    /// One published firmware version: &lt;version number="1.9.2" timestamp="..."&gt;&lt;description&gt;..&lt;/description&gt;&lt;/version&gt;.
    /// </summary>
    public class VersionHistory
    {
        public Version Version { get; set; }

        public DateTime Timestamp { get; set; }

        /// <summary>
        /// What the version brings, in the language asked for.
        /// </summary>
        public string Description { get; set; }

        public static VersionHistory FromXml(XmlElement element)
        {
            XmlElement description = element["description"];
            return new VersionHistory
            {
                Version = new Version(element.GetAttribute("number")),
                Timestamp = element.HasAttribute("timestamp") ? DateTime.Parse(element.GetAttribute("timestamp"), CultureInfo.InvariantCulture) : DateTime.MinValue,
                Description = description == null ? "" : description.InnerText,
            };
        }
    }
}
