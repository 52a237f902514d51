using System;
using SelneRia.UI;

namespace SelneRia
{
    /// <summary>
    /// What the whole program shares: the main form, the user's settings, and the region and
    /// customer of the connected modules.
    /// </summary>
    public class RCPlusSubject
    {
        private static readonly RCPlusSubject instance = new RCPlusSubject();

        private RCPlusSubject()
        {
            CustomerId = CustomerId.Unknown;
            DeviceRegionIds = new uint[0];
        }

        public static RCPlusSubject Default
        {
            get { return instance; }
        }

        /// <summary>
        /// The main window; set by the main form when it is created.
        /// </summary>
        public static MainForm MainForm { get; set; }

        /// <summary>
        /// The settings of the program's user.
        /// </summary>
        public static IUserSettings UserSettings
        {
            get { return GlobalSettings.Default.AppSettings as IUserSettings; }
        }

        /// <summary>
        /// The customer of the connected modules.
        /// </summary>
        public CustomerId CustomerId { get; private set; }

        /// <summary>
        /// The regions of the connected modules.
        /// </summary>
        public uint[] DeviceRegionIds { get; private set; }

        /// <summary>
        /// Raised when CustomerId or DeviceRegionIds change; may be raised off the UI thread.
        /// </summary>
        public event EventHandler RegionChanged;
    }
}
