/*
 * A WebClient whose requests use a set timeout, in milliseconds, 10000 (10 seconds) by default.
 */
using System;
using System.Net;

namespace SelneRia
{
    public class WebDownload : WebClient
    {
        public WebDownload(int timeout = 10000)
        {
            this.Timeout = timeout;
        }

        public int Timeout { get; set; }

        /// <summary>
        /// Every request the client creates gets the current Timeout value, so changing the
        /// property affects requests made after the change.
        /// </summary>
        protected override WebRequest GetWebRequest(Uri address)
        {
            WebRequest w = base.GetWebRequest(address);
            if (w != null)
            {
                w.Timeout = Timeout;
            }
            return w;
        }
    }
}
