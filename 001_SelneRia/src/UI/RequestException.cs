using System;

namespace SelneRia.UI
{
    /// <summary>
    /// A website interface refused a request: its code, its message and the page it sends the
    /// user to, if any.
    /// </summary>
    public class RequestException : Exception
    {
        public RequestException(ResponseCode code, string message, string redirectUri = null)
            : base(message)
        {
            this.Code = code;
            this.RedirectUri = redirectUri;
        }

        public ResponseCode Code { get; private set; }
        public string RedirectUri { get; private set; }
    }
}
