/*
 * Submits the admin login form as URL-encoded fields through the browser-based request. Success is
 * judged by finding either of two fixed success phrases in the parsed message. The method throws
 * on failure and returns null on success, so its return value carries nothing.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SelneRia.UI;

namespace SelneRia.AdminTools
{
    public class AdminLoginRequest : BrowserRequest
    {
        public AdminLoginRequest()
        {
        }

        private object ProcessHtml(WebBrowser browser)
        {
            return PhpcmsResponse.Parse(browser);
        }

        public byte[] Request(string userName, string password, string code)
        {
            // Keys compare case-insensitively, so adding two field names that differ only in case
            // would throw.
            Dictionary<string, string> post = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            post.Add("dosubmit", "");
            post.Add("username", userName);
            post.Add("password", password);
            post.Add("code", code);

            PhpcmsResponse response = base.Request(
                new BrowserCallBack(this.ProcessHtml),
                WebsiteAdminUrls.Default.ApiUrl_AdminLogin, post, "Content-Type: application/x-www-form-urlencoded", 10000) as PhpcmsResponse;

            // The as-cast yields null when the callback produced no PhpcmsResponse, for example
            // when parsing gave nothing.
            if (response == null)
            {
                throw new Exception("Login failed.");
            }

            if (!(response.Message.Contains("登录成功") || response.Message.Contains("You have successfully logged in")))
            {
                throw new RequestException(ResponseCode.ErrorParameters, response.Message);
            }

            return null;
        }
    }
}
