/*
 * Gives the application one shared access point to website links. It holds the current Website,
 * with named categories, region channels and interface URLs, and swaps it when LoadFrom is called.
 * Lookups and swaps share one lock. Named properties and helper methods turn fixed interface names
 * into URIs, and the helpers URL-encode their parameters. Until LoadFrom supplies a document, the
 * data is a fallback site with only a base URL, so every named lookup returns null.
 */
using System;
using System.Collections.Generic;
using Common.Logging;
using System.Web;
using System.Reflection;

namespace SelneRia
{
    public class WebsiteUrls
    {
        private readonly object lockedObj = new object();
        private static readonly ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        private Website data;

        /// <summary>
        /// Created on first access to Default and kept for the rest of the process.
        /// </summary>
        private static WebsiteUrls instance = null;
        public static WebsiteUrls Default
        {
            get
            {
                if (instance == null) instance = new WebsiteUrls();
                return instance;
            }
        }

        /// <summary>
        /// The fallback site has the Consts.WebsiteUrl base and no categories or interfaces.
        /// </summary>
        private WebsiteUrls()
        {
            data = new Website("English", "en-US", new Uri(Consts.WebsiteUrl));
        }

        /// <summary>
        /// A null document resets to the fallback site; otherwise the document's Website replaces
        /// the current data.
        /// </summary>
        public void LoadFrom(WebsiteXmlDocument document)
        {
            lock (lockedObj)
            {
                if (document == null)
                {
                    data = new Website("English", "en-US", new Uri(Consts.WebsiteUrl));
                }
                else
                {
                    this.data = document.Website;
                }
            }

            // Raised after the lock is released, so handlers can call the lookup methods without
            // waiting on the lock.
            if (SettingsLoaded != null) SettingsLoaded(this, EventArgs.Empty);
        }

        public WebsiteCategory GetCategory(string name)
        {
            lock (lockedObj)
            {
                if (this.data == null) return null;
                return this.data.GetCategory(name);
            }
        }

        private volatile bool browserInited = false;
        public event EventHandler BrowserInitedChanged;

        /// <summary>
        /// The setter raises BrowserInitedChanged only when the value actually changes, so setting
        /// the same value twice raises it once.
        /// </summary>
        public bool BrowserInited
        {
            get { return browserInited; }
            set
            {
                if (this.browserInited == value) return;
                this.browserInited = value;
                OnBrowserInitedChanged(EventArgs.Empty);
            }
        }
        protected virtual void OnBrowserInitedChanged(EventArgs e)
        {
            if (BrowserInitedChanged != null)
            {
                BrowserInitedChanged(this, EventArgs.Empty);
            }
        }

        public event EventHandler SettingsLoaded;

        public Uri GetInterface(string name, Dictionary<string, string> parameters = null)
        {
            lock (lockedObj)
            {
                if (this.data == null) return null;
                return this.data.GetInterface(name, parameters);
            }
        }

        /// <summary>
        /// Returns a new list: all channel-less categories first, then for each region ID the
        /// categories of its channel, then those listed for the exact region. Callers can change
        /// the list without touching the stored data.
        /// </summary>
        public IList<WebsiteCategory> GetCategories(params UInt32[] regionIds)
        {
            lock (lockedObj)
            {
                if (this.data == null) return new WebsiteCategory[] { };

                var list = new List<WebsiteCategory>();
                list.AddRange(this.data.Categories.Values);

                if (regionIds != null)
                {
                    foreach (var regionId in regionIds)
                    {
                        // Clearing the low 16 bits gives the channel. For region 0x00120034 this
                        // adds channel 0x00120000's categories and then region 0x00120034's own.
                        UInt32 channelId = regionId & 0xFFFF0000;
                        if (this.data.Channels.ContainsKey(channelId))
                        {
                            list.AddRange(this.data.Channels[channelId]);
                        }
                        // When the region ID has zero low bits it equals its channel, so this
                        // check stops the same list being added twice.
                        if (channelId != regionId && this.data.Channels.ContainsKey(regionId))
                        {
                            list.AddRange(this.data.Channels[regionId]);
                        }
                    }
                }

                return list;
            }
        }

        #region urls

        /// <summary>
        /// Each named property below looks up by a fixed name on every call, so it reflects the
        /// data loaded at that moment and is null when the name is absent.
        /// </summary>
        public WebsiteCategory WebsiteHome
        {
            get { return GetCategory("home"); }
        }

        public WebsiteCategory Url_Resource
        {
            get { return GetCategory("resources"); }
        }

        public WebsiteCategory Url_Video
        {
            get { return GetCategory("video"); }
        }

        public Uri MemberUrl
        {
            get { return GetInterface("rcx.member"); }
        }

        public Uri MemberSpendsUrl
        {
            get { return GetInterface("rcx.member.spends"); }
        }

        public Uri HelpUrl
        {
            get { return GetInterface("rcx.help"); }
        }

        public Uri ApiUrl_Checkcode
        {
            get { return GetInterface("rcx.checkcode.get"); }
        }

        public Uri ApiUrl_MemberLogin
        {
            get { return GetInterface("rcx.member.login"); }
        }

        public Uri ApiUrl_MemberRCFansLogin
        {
            get { return GetInterface("rcx.member.rcfanslogin"); }
        }

        public Uri ApiUrl_MemberRegister
        {
            get { return GetInterface("rcx.member.register"); }
        }

        public Uri ApiUrl_MemberAccount
        {
            get { return GetInterface("rcx.member.account"); }
        }

        public Uri ApiUrl_MemberLogout
        {
            get { return GetInterface("rcx.member.logout"); }
        }

        public Uri ApiUrl_MemberResetPassword
        {
            get { return GetInterface("rcx.member.resetpassword"); }
        }

        public Uri ApiUrl_MemberChangePassword
        {
            get { return GetInterface("rcx.member.changepassword"); }
        }

        public Uri ApiUrl_LicenseGet
        {
            get { return GetInterface("rcx.license.get"); }
        }

        public Uri ApiUrl_PayReourceGet
        {
            get { return GetInterface("rcx.pay.resource.get"); }
        }

        public Uri ApiUrl_ServicesBaseUrl
        {
            get { return GetInterface("rcx.services"); }
        }

        #region helper methods

        /// <summary>
        /// Keywords are URL-encoded before substitution, so "red car" is inserted as "red+car".
        /// </summary>
        public Uri GetSearchUrl(string keywords)
        {
            var parameters = new Dictionary<string, string>();
            parameters.Add("keywords", HttpUtility.UrlEncode(keywords));

            return GetInterface("rcx.search", parameters);
        }

        public Uri GetLoginUrl(Uri forward)
        {
            var parameters = new Dictionary<string, string>();
            // With a null forward no parameter is added, so any {forward} placeholder in the
            // template stays unreplaced.
            if (forward != null) parameters.Add("forward", HttpUtility.UrlEncode(forward.ToString()));

            return GetInterface("rcx.member.login2", parameters);
        }

        public Uri GetLogoutUrl(Uri forward)
        {
            var parameters = new Dictionary<string, string>();
            if (forward != null) parameters.Add("forward", HttpUtility.UrlEncode(forward.ToString()));

            return GetInterface("rcx.member.logout2", parameters);
        }

        public Uri GetCheckUserNameUrl(string userName)
        {
            var parameters = new Dictionary<string, string>();
            parameters.Add("username", userName);

            return GetInterface("rcx.member.checkname", parameters);
        }

        public Uri GetCheckEmailUrl(string email)
        {
            var parameters = new Dictionary<string, string>();
            parameters.Add("email", HttpUtility.UrlEncode(email));

            return GetInterface("rcx.member.checkemail", parameters);
        }

        public Uri GetCheckNickNameUrl(string nickname)
        {
            var parameters = new Dictionary<string, string>();
            parameters.Add("nickname", HttpUtility.UrlEncode(nickname));

            return GetInterface("rcx.member.checknickname", parameters);
        }

        #endregion

        /// <summary>
        /// Returns the base URL of whatever site is current, the Consts.WebsiteUrl fallback until a
        /// document is loaded.
        /// </summary>
        public Uri BaseUrl
        {
            get { return this.data.BaseUrl; }
        }

        #endregion
    }
}
