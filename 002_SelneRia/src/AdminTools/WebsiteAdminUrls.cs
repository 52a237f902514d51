/*
 * Maps fixed interface names to endpoint URIs for the admin website. A single lazily created
 * instance parses the website description from an embedded resource. Every URL property asks that
 * Website for the named interface on each read, so no Uri is cached here. Every property except
 * AdminLoginUrl goes through GetInterface with no parameters; AdminLoginUrl is built from the base
 * URL plus a fixed path and query.
 */
using System;
using System.Collections.Generic;

using SelneRia.AdminTools.Properties;

namespace SelneRia.AdminTools
{
    public class WebsiteAdminUrls
    {
        private static WebsiteAdminUrls instance;
        public static WebsiteAdminUrls Default
        {
            get
            {
                if (instance == null)
                {
                    // The resource is parsed only on the first read; if parsing throws, instance
                    // stays null and the next read tries again.
                    instance = new WebsiteAdminUrls(WebsiteXmlDocument.CreateFrom(Resources.AdminWebsite).Website);
                }
                return instance;
            }
        }

        private readonly Website website;

        private WebsiteAdminUrls(Website website)
        {
            this.website = website;
        }

        /// <summary>
        /// Parameters default to null, and none of the properties pass any; how an unknown name is
        /// handled depends on Website.GetInterface.
        /// </summary>
        private Uri GetInterface(string name, Dictionary<string, string> parameters = null)
        {
            return this.website.GetInterface(name, parameters);
        }

        public Uri ApiUrl_Checkcode
        {
            get
            {
                return this.GetInterface("rcx.checkcode.get");
            }
        }

        public Uri ApiUrl_AdminLogin
        {
            get
            {
                return this.GetInterface("rcx.admin.login");
            }
        }

        public Uri ApiUrl_AdminSessionLife
        {
            get
            {
                return this.GetInterface("rcx.admin.sessionlife");
            }
        }

        public Uri ApiUrl_AdminAccount
        {
            get
            {
                return this.GetInterface("rcx.admin.account");
            }
        }

        public Uri ApiUrl_AdminLogout
        {
            get
            {
                return this.GetInterface("rcx.admin.logout");
            }
        }

        public Uri AdminLoginUrl
        {
            get
            {
                // The leading slash makes the relative URI resolve from the host root, so any path
                // in BaseUrl is dropped and only its scheme, host and port remain.
                return new Uri(this.website.BaseUrl, "/index.php?m=admin&c=index&a=login");
            }
        }
        public Uri ApiUrl_DeviceAdd
        {
            get
            {
                return this.GetInterface("rcx.device.add");
            }
        }

        public Uri ApiUrl_DeviceUpdate
        {
            get
            {
                return this.GetInterface("rcx.device.update");
            }
        }

        public Uri ApiUrl_DeviceUpdateAll
        {
            get
            {
                return this.GetInterface("rcx.device.updateall");
            }
        }

        public Uri ApiUrl_DeviceGet
        {
            get
            {
                return this.GetInterface("rcx.device.get");
            }
        }

        public Uri ApiUrl_DeviceDelete
        {
            get
            {
                return this.GetInterface("rcx.device.delete");
            }
        }

        public Uri ApiUrl_SalesOrderAdd
        {
            get
            {
                return this.GetInterface("rcx.salesorder.add");
            }
        }

        public Uri ApiUrl_SalesOrderUpdate
        {
            get
            {
                return this.GetInterface("rcx.salesorder.update");
            }
        }
        public Uri ApiUrl_SalesOrderGet
        {
            get
            {
                return this.GetInterface("rcx.salesorder.get");
            }
        }
        public Uri ApiUrl_SalesOrderDelete
        {
            get
            {
                return this.GetInterface("rcx.salesorder.delete");
            }
        }
    }
}
