/*
 * Holds one online catalog entry and what is fetched for it later: a package, icon and preview
 * address on success, or a text on failure. Loading is a plain flag with no change notification.
 */
using System;
using System.Drawing;

namespace SelneRia.UI.Panels
{
    /// <summary>
    /// 在线目录中的一项：目录中的详细信息，以及从资源服务取到的资源包、图标和试听地址。
    /// </summary>
    public class SoundResourceItem
    {
        private Image icon;
        private string desc;

        public SoundResourceItem(SoundItemDetails details)
        {
            this.Details = details;
        }

        public SoundItemDetails Details { get; private set; }
        public bool Loading { get; set; }
        public ResourcePackage Package { get; private set; }
        public string PreviewUrl { get; private set; }

        /// <summary>
        /// 每次返回图标的副本，调用方可以释放它。
        /// </summary>
        public Image Icon
        {
            // The stored icon stays with this item; each read returns a new Bitmap that the caller
            // owns.
            get { return this.icon == null ? null : new Bitmap(this.icon); }
        }

        /// <summary>
        /// 查询失败时的说明。
        /// </summary>
        public void SetData(string desc)
        {
            // A failure leaves any earlier package, icon and preview address in place.
            this.desc = desc;
        }

        public void SetData(ResourcePackage package, Image icon, string previewUrl)
        {
            this.Package = package;
            this.icon = icon;
            this.PreviewUrl = previewUrl;
            // A successful fetch clears any earlier failure text to empty.
            this.desc = "";
        }
    }
}
