using System.Windows.Forms;

namespace SelneRia.UI
{
    /// <summary>
    /// The message page that the website's admin (a phpcms site) shows after a posted form: its
    /// text.
    /// </summary>
    public class PhpcmsResponse
    {
        public string Message { get; private set; }

        /// <summary>
        /// Null while the browser shows no page.
        /// </summary>
        public static PhpcmsResponse Parse(WebBrowser browser)
        {
            if (browser.Document == null || browser.Document.Body == null) return null;
            return new PhpcmsResponse { Message = browser.Document.Body.InnerText ?? "" };
        }
    }
}
