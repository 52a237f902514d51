using System;
using System.Windows.Forms;
using System.Xml;
using Brivono.Utils;

namespace SelneRia.UI
{
    /// <summary>
    /// A reply of the website's interfaces:
    /// &lt;response&gt;&lt;code&gt;0&lt;/code&gt;&lt;message/&gt;&lt;redirectUri/&gt;&lt;data/&gt;&lt;/response&gt;.
    /// code is a ResponseCode number; data, when present, holds the reply's fields.
    /// </summary>
    public class CustomResponse
    {
        public ResponseCode Code { get; private set; }
        public string Message { get; private set; }
        public string RedirectUri { get; private set; }
        public XmlElement DataElement { get; private set; }

        /// <summary>
        /// The page the browser shows, or null while it shows none or a page that is no reply.
        /// </summary>
        public static CustomResponse Parse(WebBrowser browser)
        {
            if (browser.Document == null) return null;
            return Parse(browser.DocumentText);
        }

        public static CustomResponse Parse(string text)
        {
            var doc = new XmlDocument();
            doc.XmlResolver = null;
            try
            {
                doc.LoadXml(text);
            }
            catch (XmlException)
            {
                return null;
            }

            XmlElement root = doc.DocumentElement;
            int code;
            if (root.Name != "response" || !Int32.TryParse(root.GetValueByInnerText("code"), out code)) return null;

            return new CustomResponse
            {
                Code = (ResponseCode)code,
                Message = root.GetValueByInnerText("message", null, ""),
                RedirectUri = root.GetValueByInnerText("redirectUri", null, ""),
                DataElement = root["data"],
            };
        }
    }
}
