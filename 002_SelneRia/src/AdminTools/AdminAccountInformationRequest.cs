/*
 * Fetches the logged-in administrator's account details. The request class sends a browser request
 * to the admin-account endpoint and parses the page through CustomResponse. It then turns the
 * response's data element into an immutable AdminAccountInformation that holds the user id, user
 * name and role name.
 */
using System;
using System.Windows.Forms;
using System.Xml;
using SelneRia.UI;
using Brivono.Utils;

namespace SelneRia.AdminTools
{
    public class AdminAccountInformation
    {
        public int UserId { get; private set; }
        public string UserName { get; private set; }
        public string RoleName { get; private set; }

        public AdminAccountInformation(int userId, string userName, string roleName)
        {
            UserId = userId;
            UserName = userName;
            RoleName = roleName;
        }
    }

    public class AdminAccountInformationRequest : BrowserRequest
    {
        public AdminAccountInformationRequest()
        { }

        private object ProcessHtml(WebBrowser browser)
        {
            return CustomResponse.Parse(browser);
        }

        public AdminAccountInformation Request()
        {
            CustomResponse response = base.Request(
                new BrowserCallBack(this.ProcessHtml),
                WebsiteAdminUrls.Default.ApiUrl_AdminAccount, null, "Content-Type: application/x-www-form-urlencoded", 10000) as CustomResponse;
            // Any non-success code becomes a RequestException that carries the code, message and
            // redirect URI, so a caller only gets a result when the server answered with Success.
            if (response.Code != ResponseCode.Success)
            {
                throw new RequestException(response.Code, response.Message, response.RedirectUri);
            }

            XmlElement infEle = response.DataElement;
            // A success code with no data element still counts as a failure and is reported as
            // BadResponseData.
            if (infEle == null)
            {
                throw new RequestException(ResponseCode.BadResponseData, "Bad response.");
            }

            // Each value is read by element name from the data element; what happens with a
            // missing element or a non-numeric id depends on XmlHelper.
            int userId = XmlHelper.GetValueByInnerTextInt32(infEle, "AdminUserId");
            string userName = XmlHelper.GetValueByInnerText(infEle, "AdminUserName");
            string roleName = XmlHelper.GetValueByInnerText(infEle, "RoleName");

            return new AdminAccountInformation(userId, userName, roleName);
        }
    }
}
