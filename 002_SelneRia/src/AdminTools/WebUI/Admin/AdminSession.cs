/*
 * Keeps one process-wide record of the current administrator login. Login posts the stored form
 * credentials and then fetches the account details; CheckLogin only fetches them; Logout posts a
 * logout and fetches them again. Each stores the result in loginInfo, which becomes null whenever
 * a step throws. Login and Logout raise LoginStateChanged afterwards whether or not they succeed,
 * so subscribers should read LoginInfo rather than assume an outcome.
 */
using System;

using SelneRia.UI;

namespace SelneRia.AdminTools.WebUI.Admin
{
    public class AdminSession
    {
        private static AdminSession instance;
        public static AdminSession Default
        {
            get
            {
                if (instance == null)
                {
                    instance = new AdminSession();
                }
                return instance;
            }
        }

        readonly Uri url;
        public AdminSession()
        {
            this.url = WebsiteAdminUrls.Default.ApiUrl_AdminSessionLife;
        }

        public bool CheckLogin()
        {
            try
            {
                // Any exception, including a rejected session, is reported as not logged in.
                this.loginInfo = new AdminAccountInformationRequest().Request();
                return this.loginInfo != null;
            }
            catch (Exception)
            {
                this.loginInfo = null;
                return false;
            }
        }

        private AdminAccountInformation loginInfo;
        public AdminAccountInformation LoginInfo
        {
            get { return this.loginInfo; }
        }

        public void Login()
        {
            try
            {
                AdminLoginRequest request = new AdminLoginRequest();
                request.Request(
                    AdminLoginFormData.Default.Username,
                    AdminLoginFormData.Default.Password,
                    AdminLoginFormData.Default.Code
                    );
                this.loginInfo = new AdminAccountInformationRequest().Request();
            }
            catch (Exception ex)
            {
                this.loginInfo = null;
                // loginInfo is cleared before the rethrow, and the finally block raises the event
                // before the caller sees the exception.
                throw ex;
            }
            finally
            {
                if (LoginStateChanged != null)
                {
                    LoginStateChanged(this, EventArgs.Empty);
                }
            }
        }

        public void Logout()
        {
            try
            {
                AdminLogoutRequest request = new AdminLogoutRequest();
                request.Request();
                // If the server still answers, loginInfo keeps the returned account; a failure in
                // either request is swallowed and clears loginInfo, so Logout does not pass
                // request errors on.
                this.loginInfo = new AdminAccountInformationRequest().Request();
            }
            catch (Exception)
            {
                this.loginInfo = null;
            }
            finally
            {
                if (LoginStateChanged != null)
                {
                    LoginStateChanged(this, EventArgs.Empty);
                }
            }
        }

        public event EventHandler LoginStateChanged;
    }
}
