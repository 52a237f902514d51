using System.Collections.Generic;
using SelneRia.Communication;

namespace SelneRia.UI
{
    /// <summary>
    /// Changes the signed-in member's password.
    /// </summary>
    public class MemberChangePasswordRequest
    {
        /// <summary>
        /// Throws RequestException with the server's code and message when it refuses.
        /// </summary>
        public void Request(string email, string oldPassword, string newPassword)
        {
            var post = new Dictionary<string, string>();
            post.Add("Email", email);
            post.Add("OldPassword", oldPassword);
            post.Add("NewPassword", newPassword);
            CustomResponse response = HttpSession.Post(WebsiteUrls.Default.ApiUrl_MemberChangePassword, post);
            if (response.Code != ResponseCode.Success)
                throw new RequestException(response.Code, response.Message, response.RedirectUri);

            // The server ends the session with the change, so the member signs in again.
            SessionManager.Default.CheckLogin();
        }
    }
}
