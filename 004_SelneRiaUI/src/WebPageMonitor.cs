using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace SelneRia.UI
{
    /// <summary>
    /// A link of the website's page (see WebPageMonitor.WebPageItems).
    /// </summary>
    public class WebUrlItem
    {
        public WebUrlItem(string text, string url)
        {
            this.Text = text;
            this.Url = url;
        }

        public string Text { get; private set; }
        public string Url { get; private set; }
    }

    /// <summary>
    /// Watches the pages of a WebBrowser2 (and is their window.external). Once a page has loaded
    /// it reads, from the element "rcx" that marks the website's own pages, the page's category
    /// (its attribute data-category) and its page links, takes the page's title and raises
    /// DocumentCompleted.
    /// </summary>
    [ComVisible(true)]
    public class WebPageMonitor
    {
        private readonly WebBrowser2 browser;

        public WebPageMonitor(WebBrowser2 browser)
        {
            this.browser = browser;
            this.WebPageItems = new WebUrlItem[0];
            browser.DocumentCompleted += new WebBrowserDocumentCompletedEventHandler(browser_DocumentCompleted);
        }

        public event EventHandler DocumentCompleted;

        public string Title { get; private set; }
        public string CategoryId { get; private set; }
        public WebUrlItem[] WebPageItems { get; private set; }

        private void browser_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            // Frames complete one by one; the page is done when the browser is.
            if (browser.ReadyState != WebBrowserReadyState.Complete || browser.Document == null) return;

            var items = new List<WebUrlItem>();
            HtmlElement page = browser.Document.GetElementById("rcx");
            if (page != null)
            {
                foreach (HtmlElement link in page.GetElementsByTagName("a"))
                {
                    items.Add(new WebUrlItem(link.InnerText, link.GetAttribute("href")));
                }
            }

            this.Title = browser.DocumentTitle;
            this.CategoryId = page == null ? null : page.GetAttribute("data-category");
            this.WebPageItems = items.ToArray();

            if (DocumentCompleted != null) DocumentCompleted(this, EventArgs.Empty);
        }
    }
}
