/*
 * Defines menu-click event data: an empty base type and three subtypes carrying the clicked
 * device, website category or URL, so one handler can branch on the runtime type.
 */
using System;

namespace SelneRia {
    public class MenuClickEventArgs : EventArgs {
        public MenuClickEventArgs() {
        }
    }
    public class DeviceMenuClickEventArgs : MenuClickEventArgs {
        public DeviceEntry Device { get; private set; }

        public DeviceMenuClickEventArgs(DeviceEntry device) {
            this.Device = device;
        }
    }
    public class WebMenuClickEventArgs : MenuClickEventArgs {
        public WebsiteCategory Category { get; private set; }
        public WebMenuClickEventArgs(WebsiteCategory category) {
            this.Category = category;
        }
    }
    public class UrlMenuClickEventArgs : MenuClickEventArgs {
        public Uri Url { get; private set; }
        public UrlMenuClickEventArgs(Uri url) {
            this.Url = url;
        }
    }
}
