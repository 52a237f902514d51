using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Web;
using SelneRia.UI;

namespace SelneRia.Communication
{
    /// <summary>
    /// Plain HTTP requests to the website's interfaces, for the requests that are handed no
    /// WebBrowser. They share one cookie session: the member's.
    /// </summary>
    public static class HttpSession
    {
        private static readonly CookieContainer cookies = new CookieContainer();

        /// <summary>
        /// The form url-encoded as UTF-8: a=1&amp;b=2.
        /// </summary>
        public static byte[] EncodeForm(IDictionary<string, string> data)
        {
            var sb = new StringBuilder();
            if (data != null)
            {
                foreach (var kv in data)
                {
                    if (sb.Length > 0) sb.Append('&');
                    sb.Append(HttpUtility.UrlEncode(kv.Key)).Append('=').Append(HttpUtility.UrlEncode(kv.Value ?? ""));
                }
            }
            return Encoding.UTF8.GetBytes(sb.ToString());
        }

        /// <summary>
        /// Posts the form to an interface and parses its reply. Throws WebException on a network
        /// or HTTP error and RequestException when the reply is no CustomResponse.
        /// </summary>
        public static CustomResponse Post(Uri url, IDictionary<string, string> data, int timeout = 10000)
        {
            // The interfaces' URLs are known once website.xml has been loaded.
            if (url == null) throw new WebException("Not connected to the website.");

            var request = (HttpWebRequest)WebRequest.Create(url);
            request.Method = "POST";
            request.CookieContainer = cookies;
            request.Timeout = timeout;
            request.ContentType = "application/x-www-form-urlencoded";
            byte[] body = EncodeForm(data);
            request.ContentLength = body.Length;
            using (Stream stream = request.GetRequestStream())
            {
                stream.Write(body, 0, body.Length);
            }

            string text;
            using (WebResponse response = request.GetResponse())
            using (var reader = new StreamReader(response.GetResponseStream(), Encoding.UTF8))
            {
                text = reader.ReadToEnd();
            }

            CustomResponse result = CustomResponse.Parse(text);
            if (result == null) throw new RequestException(ResponseCode.BadResponseData, "Bad response.");
            return result;
        }
    }
}
