/*
 * Logs the administrator out by requesting the logout endpoint and checking the parsed
 * CustomResponse. It throws when the response is missing or its code is not Success.
 */
using System;
using System.Windows.Forms;
using SelneRia.UI;

namespace SelneRia.AdminTools
{
    public class AdminLogoutRequest : BrowserRequest
    {
        public AdminLogoutRequest()
        {
        }

        private object ProcessHtml(WebBrowser browser)
        {
            return CustomResponse.Parse(browser);
        }

        /// <summary>
        /// Logs out. Throws unless a response is parsed and its code is Success; otherwise returns null.
        /// </summary>
        public byte[] Request()
        {
            CustomResponse response = base.Request(
                new BrowserCallBack(this.ProcessHtml),
                WebsiteAdminUrls.Default.ApiUrl_AdminLogout, null, "Content-Type: application/x-www-form-urlencoded", 10000) as CustomResponse;

            // Null covers both a failed parse and a result of another type, since the as-cast
            // turns either into null.
            if (response == null)
            {
                throw new Exception("Logout failed.");
            }

            if (response.Code != ResponseCode.Success)
            {
                throw new RequestException(response.Code, response.Message, response.RedirectUri);
            }

            return null;
        }
    }
}
