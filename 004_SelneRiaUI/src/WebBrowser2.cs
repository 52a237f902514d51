using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;

namespace SelneRia.UI
{
    public class WebBrowserNavigateErrorEventArgs : EventArgs
    {
        public WebBrowserNavigateErrorEventArgs(string url, int statusCode)
        {
            this.Url = url;
            this.StatusCode = statusCode;
        }

        public string Url { get; private set; }
        /// <summary>
        /// The HTTP status, or the engine's error code (0x800C0005: the server can't be reached).
        /// </summary>
        public int StatusCode { get; private set; }
    }

    /// <summary>
    /// A page asks for a new window at Url; Cancel keeps it from opening.
    /// </summary>
    public class WebBrowserExtendedNavigatingEventArgs : CancelEventArgs
    {
        public WebBrowserExtendedNavigatingEventArgs(string url)
        {
            this.Url = url;
        }

        public string Url { get; private set; }
    }

    /// <summary>
    /// A WebBrowser that also tells of failed navigations (NavigateError) and of the URL a page
    /// opens a new window at (BeforeNewWindow), from the browser engine's events. Mono's
    /// WebBrowser has no engine, so there they never come.
    /// </summary>
    public class WebBrowser2 : WebBrowser
    {
        private AxHost.ConnectionPointCookie cookie;

        public event WebBrowserNavigateErrorEventHandler NavigateError;
        public event EventHandler<WebBrowserExtendedNavigatingEventArgs> BeforeNewWindow;

        protected override void CreateSink()
        {
            base.CreateSink();
            cookie = new AxHost.ConnectionPointCookie(this.ActiveXInstance, new EventSink(this), typeof(DWebBrowserEvents2));
        }

        protected override void DetachSink()
        {
            if (cookie != null)
            {
                cookie.Disconnect();
                cookie = null;
            }
            base.DetachSink();
        }

        protected virtual void OnNavigateError(WebBrowserNavigateErrorEventArgs e)
        {
            if (NavigateError != null) NavigateError(this, e);
        }

        protected virtual void OnBeforeNewWindow(WebBrowserExtendedNavigatingEventArgs e)
        {
            if (BeforeNewWindow != null) BeforeNewWindow(this, e);
        }

        #region user agent

        [DllImport("urlmon.dll", CharSet = CharSet.Ansi)]
        private static extern int UrlMkSetSessionOption(int dwOption, string pBuffer, int dwBufferLength, int dwReserved);
        [DllImport("urlmon.dll", CharSet = CharSet.Ansi)]
        private static extern int ObtainUserAgentString(int dwOption, StringBuilder pcszUAOut, ref int cbSize);

        private const int URLMON_OPTION_USERAGENT = 0x10000001;

        /// <summary>
        /// Adds the program and its version to the user agent of every browser in the process,
        /// so that the website knows it. Without the engine's urlmon (Mono) it does nothing.
        /// </summary>
        public static void UpdateUserAgent()
        {
            try
            {
                var sb = new StringBuilder(512);
                int size = sb.Capacity;
                if (ObtainUserAgentString(0, sb, ref size) != 0) return;
                string userAgent = String.Format("{0} RCPlus/{1}", sb, Application.ProductVersion);
                UrlMkSetSessionOption(URLMON_OPTION_USERAGENT, userAgent, userAgent.Length, 0);
            }
            catch (DllNotFoundException)
            {
            }
            catch (EntryPointNotFoundException)
            {
            }
        }

        #endregion

        #region engine events

        [ComImport, Guid("34A715A0-6587-11D0-924A-0020AFC7AC4D"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), TypeLibType(TypeLibTypeFlags.FHidden)]
        private interface DWebBrowserEvents2
        {
            [DispId(271)]
            void NavigateError([MarshalAs(UnmanagedType.IDispatch)] object pDisp, [In] ref object URL, [In] ref object frame, [In] ref object statusCode, [In, Out] ref bool cancel);

            [DispId(273)]
            void NewWindow3([In, Out, MarshalAs(UnmanagedType.IDispatch)] ref object ppDisp, [In, Out] ref bool cancel, uint dwFlags, [MarshalAs(UnmanagedType.BStr)] string bstrUrlContext, [MarshalAs(UnmanagedType.BStr)] string bstrUrl);
        }

        [ClassInterface(ClassInterfaceType.None)]
        private class EventSink : StandardOleMarshalObject, DWebBrowserEvents2
        {
            private readonly WebBrowser2 browser;

            public EventSink(WebBrowser2 browser)
            {
                this.browser = browser;
            }

            public void NavigateError(object pDisp, ref object URL, ref object frame, ref object statusCode, ref bool cancel)
            {
                browser.OnNavigateError(new WebBrowserNavigateErrorEventArgs(URL as string, (int)statusCode));
            }

            public void NewWindow3(ref object ppDisp, ref bool cancel, uint dwFlags, string bstrUrlContext, string bstrUrl)
            {
                var e = new WebBrowserExtendedNavigatingEventArgs(bstrUrl);
                browser.OnBeforeNewWindow(e);
                cancel = e.Cancel;
            }
        }

        #endregion
    }
}
