/*
 * Wraps two Windows wininet calls: one reports whether the machine has any internet connection,
 * the other checks whether a given URL's server can be reached.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace SelneRia {
    public class InternetHelper {
        /// <summary>
        /// Bit flags matching those InternetGetConnectedState fills in; only the call's return
        /// value is used.
        /// </summary>
        [Flags]
        private enum ConnectionState : int {
            INTERNET_CONNECTION_MODEM = 0x0001,
            INTERNET_CONNECTION_LAN = 0x0002,
            INTERNET_CONNECTION_PROXY = 0x0004,
            INTERNET_RAS_INSTALLED = 0x0010,
            INTERNET_CONNECTION_OFFLINE = 0x0020,
            INTERNET_CONNECTION_CONFIGURED = 0x0040,
        }

        [DllImport("wininet.dll", EntryPoint = "InternetGetConnectedState", CharSet = CharSet.Auto)]
        private static extern bool InternetGetConnectedState(ref ConnectionState lpdwFlags, int dwReserved);
        [DllImport("wininet.dll", SetLastError = true)]
        private static extern bool InternetCheckConnection(string lpszUrl, int dwFlags, int dwReserved);

        public static bool IsConnectionAvailable() {
            ConnectionState connectionState = default(ConnectionState);
            return InternetGetConnectedState(ref connectionState, 0);
        }

        public static bool GetServerConnectivity(string url) {
            // Passes flag value 1 and returns the call's boolean; SetLastError lets a caller read
            // the error code after a false result.
            return InternetCheckConnection(url, 1, 0);
        }
    }
}
