using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;
using SelneRia.Communication;

namespace SelneRia.UI
{
    /// <summary>
    /// Reads the page that the browser has loaded, once it has loaded; its result is the
    /// request's.
    /// </summary>
    public delegate object BrowserCallBack(WebBrowser browser);

    /// <summary>
    /// A request to the website through a WebBrowser of its own, so that it carries the
    /// browser's cookies and session, as the website's pages in the program do.
    /// </summary>
    public class BrowserRequest
    {
        /// <summary>
        /// Loads url in a browser on a thread of its own (posting postData url-encoded when it is
        /// given, with additionalHeaders) and hands the loaded page to callBack. Throws
        /// TimeoutException when no page has loaded within timeout milliseconds, and whatever
        /// callBack throws.
        /// </summary>
        protected object Request(BrowserCallBack callBack, Uri url, Dictionary<string, string> postData, string additionalHeaders, int timeout)
        {
            object result = null;
            Exception error = null;

            var thread = new Thread(() =>
            {
                try
                {
                    using (var browser = new WebBrowser())
                    {
                        bool completed = false;
                        browser.ScriptErrorsSuppressed = true;
                        browser.DocumentCompleted += (sender, e) =>
                        {
                            // Frames complete one by one; the page is done when the browser is.
                            if (browser.ReadyState == WebBrowserReadyState.Complete) completed = true;
                        };
                        browser.Navigate(url, null, postData == null ? null : HttpSession.EncodeForm(postData), additionalHeaders);

                        int start = Environment.TickCount;
                        while (!completed)
                        {
                            if (Environment.TickCount - start > timeout)
                                throw new TimeoutException("No response from " + url + ".");
                            Application.DoEvents();
                            Thread.Sleep(10);
                        }
                        result = callBack(browser);
                    }
                }
                catch (Exception ex)
                {
                    error = ex;
                }
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.IsBackground = true;
            thread.Start();
            thread.Join();

            if (error != null) throw error;
            return result;
        }
    }
}
