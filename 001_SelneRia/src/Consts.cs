/*
 * Holds fixed settings for the client: the default server endpoint, the vendor ID, mutex names,
 * the user agent, the service host name and the fallback website URL. It also checks whether user
 * names and passwords use only allowed characters. Each check looks up every character in a
 * private character set.
 */
using System.Linq;
using System.Net;

namespace SelneRia
{
    public class Consts
    {
        public static readonly DnsEndPoint DefaultServer = new DnsEndPoint("www.vendor.example", 80);

        public const ushort VendorID = 0x0310;
        public const string ClientMutexName = "Global\\59FE6CDD-131A-46A2-A34B-16EC1C2F5947";
        public const string ProductionMutexName = "Global\\30E87C68-8732-4B89-8817-C5F9952DB858";
        public const string UserAgent = @"Mozilla/4.0 (compatible; MSIE 7.0; Windows NT 6.3; WOW64; Trident/8.0; .NET4.0C; .NET4.0E; .NET CLR 2.0.50727; .NET CLR 3.0.30729; .NET CLR 3.5.30729; Tablet PC 2.0) RCPlus/1.5.6.0";

        public const string ServerDnsName = "srv.service.example";
        public const string WebsiteUrl = "http://www.retailer.example/en/brand/models";
        /// <summary>
        /// Returns false for null and true for an empty string, because the loop then has nothing
        /// to reject. Otherwise it stops at the first character not in the set, so "ab_c" passes
        /// and "ab c" fails at the space.
        /// </summary>
        public static bool isValidUserName(string username)
        {
            if (username == null) return false;

            foreach (char ch in username)
            {
                if (!validUserNameChars.Contains(ch))
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Checks one character against the same set, for example to filter input as it is typed.
        /// </summary>
        public static bool isValidUserName(char ch)
        {
            return validUserNameChars.Contains(ch);
        }

        public static bool isValidPassword(string password)
        {
            if (password == null) return false;

            foreach (char ch in password)
            {
                if (!validPasswordChars.Contains(ch))
                {
                    return false;
                }
            }

            return true;
        }

        public static bool isValidPassword(char ch)
        {
            return validPasswordChars.Contains(ch);
        }

        #region private fields

        /// <summary>
        /// Allowed characters are ASCII letters, digits, underscore, hyphen and period. The
        /// password set is a separate field, so changing one set leaves the other check alone.
        /// </summary>
        private static readonly string validUserNameChars = @"ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz0123456789_-.";
        private static readonly string validPasswordChars = @"ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz0123456789_-.";

        #endregion
    }
}
