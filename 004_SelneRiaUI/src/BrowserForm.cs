/*
 * Wraps one WebBrowser2 in a top-level window that shows a page and keeps the window caption in
 * step with the page title. After each DocumentCompleted the page is parsed as a CustomResponse.
 * When a response is found, the form hides, shows the response message over the owner with a title
 * chosen by the response code, and closes itself. At load, debug mode decides whether script
 * errors and the browser context menu are exposed.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using SelneRia;

namespace SelneRia.UI
{
    public class BrowserForm : XtraForm
    {
        /// <summary>
        /// Parent of the result message box, so the box stays tied to the calling window after this
        /// form is hidden.
        /// </summary>
        private readonly Form owner;
        private System.ComponentModel.IContainer components = null;
        private WebBrowser2 browser;

        public BrowserForm(Form owner)
        {
            this.owner = owner;

            InitializeComponent();

            StartPosition = FormStartPosition.CenterScreen;
            Size = new Size(1203, 720);
            Icon = Icon.ExtractAssociatedIcon(Application.ExecutablePath);

            browser.DocumentTitleChanged += new EventHandler(browser_DocumentTitleChanged);
            browser.DocumentCompleted += new WebBrowserDocumentCompletedEventHandler(browser_DocumentCompleted);
        }

        private void browser_DocumentTitleChanged(object sender, EventArgs e)
        {
            try
            {
                // An empty title falls back to SR.Browser, and so does any exception raised while
                // reading it.
                Text = string.IsNullOrEmpty(browser.DocumentTitle) ? SR.Browser : browser.DocumentTitle;
            }
            catch (Exception) 
            {
                Text = SR.Browser;
            }
        }

        private void browser_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            try
            {
                var response = CustomResponse.Parse(browser);
                // A null result means the page is not a response page, so the form stays open.
                // Parse exceptions are swallowed below with the same effect.
                if (response != null)
                {
                    // Hiding first leaves the message box alone over the owner, not over the
                    // browser.
                    Hide();
                    XtraMessageBox.Show(owner,
                        response.Message,
                        response.Code == ResponseCode.Success ? "Success" : "Failed");
                    Close();
                }
            }
            catch (Exception) { }
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            if (GlobalSettings.Default.DebugMode)
            {
                browser.ScriptErrorsSuppressed = false;
                browser.IsWebBrowserContextMenuEnabled = true;
            }
            else
            {
                browser.ScriptErrorsSuppressed = true;
                browser.IsWebBrowserContextMenuEnabled = false;
            }
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
        }

        public WebBrowser2 Browser
        {
            get { return browser; }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.browser = new WebBrowser2();
            this.SuspendLayout();
            // 
            // browser
            // 
            this.browser.Dock = DockStyle.Fill;
            this.browser.Location = new Point(0, 0);
            this.browser.MinimumSize = new Size(20, 20);
            this.browser.Name = "browser";
            this.browser.Size = new Size(772, 506);
            this.browser.TabIndex = 10;
            // 
            // BrowserForm
            // 
            this.AutoScaleDimensions = new SizeF(7F, 14F);
            this.AutoScaleMode = AutoScaleMode.None;
            this.ClientSize = new Size(772, 506);
            this.Controls.Add(this.browser);
            this.Name = "BrowserForm";
            this.Text = "Browser";
            this.ResumeLayout(false);
        }
    }
}
