using System;
using System.Collections.Generic;
using System.Reflection;
using Common.Logging;
using SelneRia.Communication;

namespace SelneRia.UI
{
    /// <summary>
    /// The member's session with the website (its cookie lives in HttpSession). LogonInformation
    /// is non-null only after the server has returned the member's account.
    /// </summary>
    public class SessionManager
    {
        private static readonly ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        private static readonly SessionManager instance = new SessionManager();
        public static SessionManager Default
        {
            get { return instance; }
        }

        private SessionManager() { }

        /// <summary>
        /// The sign-in fields, filled by the login form before Login.
        /// </summary>
        public string Email { get; set; }
        public string Password { get; set; }

        private MemberInfo logonInformation;
        public MemberInfo LogonInformation
        {
            get { return logonInformation; }
        }

        public bool IsLogon
        {
            get { return logonInformation != null; }
        }

        /// <summary>
        /// Raised after every check, sign-in and sign-out, whatever the outcome; listeners read
        /// IsLogon and LogonInformation.
        /// </summary>
        public event EventHandler MemberChanged;

        /// <summary>
        /// Asks the server for the session's member instead of trusting the one known here. Any
        /// failure, a network error included, counts as signed out. With an e-mail, only that
        /// member counts as signed in.
        /// </summary>
        public bool CheckLogin(string email = null)
        {
            MemberInfo info = null;
            try
            {
                CustomResponse response = HttpSession.Post(WebsiteUrls.Default.ApiUrl_MemberAccount, null);
                if (response.Code == ResponseCode.Success && response.DataElement != null)
                    info = MemberInfo.FromXml(response.DataElement);
            }
            catch (Exception ex)
            {
                log.Warn("CheckLogin failed.", ex);
            }

            SetMember(info);
            return info != null && (email == null || String.Equals(info.Email, email, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>
        /// Signs in with Email and Password. Throws RequestException with the server's code and
        /// message when it refuses; any failure leaves no member signed in.
        /// </summary>
        public void Login()
        {
            try
            {
                var post = new Dictionary<string, string>();
                post.Add("Email", this.Email);
                post.Add("Password", this.Password);
                CustomResponse response = HttpSession.Post(WebsiteUrls.Default.ApiUrl_MemberLogin, post);
                if (response.Code != ResponseCode.Success)
                    throw new RequestException(response.Code, response.Message, response.RedirectUri);
                if (response.DataElement == null)
                    throw new RequestException(ResponseCode.BadResponseData, "Bad response.");

                SetMember(MemberInfo.FromXml(response.DataElement));
            }
            catch (Exception)
            {
                SetMember(null);
                throw;
            }
        }

        /// <summary>
        /// Never throws: when the server can't be told, the member is still forgotten here.
        /// </summary>
        public void Logout()
        {
            try
            {
                HttpSession.Post(WebsiteUrls.Default.ApiUrl_MemberLogout, null);
            }
            catch (Exception ex)
            {
                log.Warn("Logout failed.", ex);
            }
            SetMember(null);
        }

        private void SetMember(MemberInfo info)
        {
            this.logonInformation = info;
            if (MemberChanged != null) MemberChanged(this, EventArgs.Empty);
        }
    }
}
