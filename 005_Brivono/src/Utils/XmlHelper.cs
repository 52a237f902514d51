/*
 * Extension methods that read a child element's text or inner XML, parse the text into a typed
 * value, and write text back. Every getter finds the child through GetElement. The typed getters
 * take the text from GetValueByInnerText and parse it with TryParse, so a missing element and
 * unparsable text give the same result. SetValueByInnerText looks up the child on its own.
 */
using System;
using System.Xml;

namespace Brivono.Utils
{
    /// <summary>
    /// XML 元素的读写助手：按子元素名（或带 nsmgr 的 XPath）读取、写入子元素的文本。
    /// </summary>
    /// <remarks>
    /// 不给 nsmgr 时按子元素名查找（不论命名空间）；给出 nsmgr 时 name 作为 XPath 查找。
    /// 子元素不存在或文本无法解析时返回默认值。
    /// </remarks>
    public static class XmlHelper
    {
        private static XmlElement GetElement(XmlElement parent, string name, XmlNamespaceManager nsmgr)
        {
            // The indexer returns the first child element whose qualified name, prefix included,
            // equals name, without regard to namespace URI; with an nsmgr, name is an XPath
            // relative to parent, and a match that is not an element, such as an attribute, gives
            // null.
            if (nsmgr == null)
                return parent[name];

            return parent.SelectSingleNode(name, nsmgr) as XmlElement;
        }

        public static string GetValueByInnerText(this XmlElement parent, string name, XmlNamespaceManager nsmgr = null, string defaultValue = null)
        {
            XmlElement elem = GetElement(parent, name, nsmgr);
            // An empty element gives "" rather than defaultValue; only a missing element takes the
            // default.
            return elem == null ? defaultValue : elem.InnerText;
        }

        public static string GetValueByInnerXml(this XmlElement parent, string name, XmlNamespaceManager nsmgr = null)
        {
            XmlElement elem = GetElement(parent, name, nsmgr);
            return elem == null ? null : elem.InnerXml;
        }

        public static int GetValueByInnerTextInt32(this XmlElement parent, string name, XmlNamespaceManager nsmgr = null, int defaultValue = 0)
        {
            int value;
            // TryParse of null fails, so a missing element lands on defaultValue; parsing follows
            // the current culture.
            return int.TryParse(GetValueByInnerText(parent, name, nsmgr), out value) ? value : defaultValue;
        }

        public static ushort GetValueByInnerTextUInt16(this XmlElement parent, string name, XmlNamespaceManager nsmgr = null, ushort defaultValue = 0)
        {
            ushort value;
            return ushort.TryParse(GetValueByInnerText(parent, name, nsmgr), out value) ? value : defaultValue;
        }

        public static uint GetValueByInnerTextUInt32(this XmlElement parent, string name, XmlNamespaceManager nsmgr = null, uint defaultValue = 0)
        {
            uint value;
            return uint.TryParse(GetValueByInnerText(parent, name, nsmgr), out value) ? value : defaultValue;
        }

        public static Guid GetValueByInnerTextGuid(this XmlElement parent, string name, XmlNamespaceManager nsmgr = null)
        {
            Guid value;
            // Guid.Empty stands for missing or bad text, so an element that holds the empty Guid
            // looks the same as a missing one.
            return Guid.TryParse(GetValueByInnerText(parent, name, nsmgr), out value) ? value : Guid.Empty;
        }

        public static DateTime GetValueByInnerTextDateTime(this XmlElement parent, string name, XmlNamespaceManager nsmgr, DateTime defaultValue)
        {
            DateTime value;
            // DateTime.TryParse follows the current culture, so the order of day and month in the
            // text is read according to the machine locale; ISO 8601 text parses under any
            // culture.
            return DateTime.TryParse(GetValueByInnerText(parent, name, nsmgr), out value) ? value : defaultValue;
        }

        /// <summary>
        /// 缺少或为空的日期返回 null。
        /// </summary>
        public static DateTime? GetValueByInnerTextDateTime2(this XmlElement parent, string name, XmlNamespaceManager nsmgr = null)
        {
            DateTime value;
            // Text that does not parse also gives null, not only missing or empty text.
            if (DateTime.TryParse(GetValueByInnerText(parent, name, nsmgr), out value))
                return value;
            return null;
        }

        public static Version GetValueByInnerTextVersion(this XmlElement parent, string name, XmlNamespaceManager nsmgr, Version defaultValue)
        {
            Version value;
            // Version.TryParse needs two to four numbers, so "1.2" parses but "1" gives
            // defaultValue.
            return Version.TryParse(GetValueByInnerText(parent, name, nsmgr), out value) ? value : defaultValue;
        }

        /// <summary>
        /// 写入子元素文本；子元素不存在时以父元素的命名空间新建。
        /// </summary>
        public static void SetValueByInnerText(this XmlElement parent, string name, string value)
        {
            // Unlike the getters, this lookup never takes an nsmgr and uses only the indexer, so
            // name must be a plain element name.
            XmlElement elem = parent[name];
            if (elem == null)
                elem = parent.AppendChild(parent.OwnerDocument.CreateElement(name, parent.NamespaceURI)) as XmlElement;
            // Setting InnerText replaces all content of the child with one text node and escapes
            // markup characters.
            elem.InnerText = value;
        }
    }
}
