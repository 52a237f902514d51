/*
 * Lists the audio packages that DownloadManager.Default has downloaded, filtered by sound
 * component and product, and shows the selected one in a details pane beside the list. Setting
 * either filter rebuilds the list through RefreshFileList(true), while RefreshFileList(false)
 * rebuilds only when the sequence of package keys differs from the last one read. After each
 * rebuild the previous selection is kept by resource id if it still passes the filters; otherwise
 * the first item is selected. The selection is then pushed to the details pane and
 * SelectedPackageChanged is raised. The details pane gets this control as Owner, and the internal
 * FireWriteAudioRequired raises WriteAudioRequired for code in the assembly.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace SelneRia.UI.Panels.Downloads
{
    /// <summary>
    /// 已下载资源包面板：左侧是资源包列表（按声音组件和产品过滤），右侧是选中的资源包的详细信息。
    /// </summary>
    public class DownloadsPane : DevExpress.XtraEditors.XtraUserControl
    {
        private readonly ListBox listPackages;
        private readonly DownloadDetailsPane paneDetails;
        private SoundComponentType typeFilter;
        private FirmwareId? productIdFilter;
        /// <summary>
        /// Keys seen by the last rebuild; it starts empty, so a non-forced refresh with no
        /// downloads returns at once.
        /// </summary>
        private Guid[] packageKeys = new Guid[0];

        public DownloadsPane()
        {
            this.paneDetails = new DownloadDetailsPane() { Dock = DockStyle.Fill, Owner = this };
            this.listPackages = new ListBox() { Dock = DockStyle.Left, Width = 300, BorderStyle = BorderStyle.None, IntegralHeight = false, FormattingEnabled = true };
            // The cast relies on every item being a ResourcePackage, which RefreshFileList
            // ensures; the list shows the resource name.
            this.listPackages.Format += (s, e) => e.Value = ((ResourcePackage)e.ListItem).Resource.Name;
            this.listPackages.SelectedIndexChanged += listPackages_SelectedIndexChanged;
            // The fill pane is added before the left-docked list, so the list is laid out first
            // and the details take only the remaining width.
            this.Controls.Add(this.paneDetails);
            this.Controls.Add(this.listPackages);
        }

        [Browsable(false)]
        public bool InstallButtonVisible
        {
            get { return this.paneDetails.InstallButtonVisible; }
            set { this.paneDetails.InstallButtonVisible = value; }
        }

        /// <summary>
        /// 只列出含有该声音组件的资源包；Unknown 列出全部。
        /// </summary>
        [Browsable(false)]
        public SoundComponentType TypeFilter
        {
            get { return this.typeFilter; }
            set
            {
                this.typeFilter = value;
                // Every assignment forces a rebuild, even when the value is unchanged.
                this.RefreshFileList(true);
            }
        }

        /// <summary>
        /// 只列出适用于该产品（按固件编号的高字节：车、飞机、船）的资源包；null 列出全部。
        /// </summary>
        [Browsable(false)]
        public FirmwareId? ProductIdFilter
        {
            get { return this.productIdFilter; }
            set
            {
                this.productIdFilter = value;
                this.RefreshFileList(true);
            }
        }

        [Browsable(false)]
        public ResourcePackage SelectedPackage
        {
            get { return this.listPackages.SelectedItem as ResourcePackage; }
        }

        public event EventHandler SelectedPackageChanged;
        public event EventHandler<WriteAudioRequiredEventArgs> WriteAudioRequired;

        internal void FireWriteAudioRequired(ResourcePackage package)
        {
            if (this.WriteAudioRequired != null)
            {
                this.WriteAudioRequired(this, new WriteAudioRequiredEventArgs(package));
            }
        }

        /// <summary>
        /// 重新读取下载目录；force 为 false 时，下载的资源包没有变化就不重建列表。
        /// </summary>
        public void RefreshFileList(bool force)
        {
            var keys = DownloadManager.Default.PackageKeys.ToArray();
            // SequenceEqual compares in order, so the same keys in a different order count as a
            // change and rebuild the list.
            if (!force && keys.SequenceEqual(this.packageKeys)) return;
            this.packageKeys = keys;

            // The selection is read before Items.Clear drops it; Guid.Empty stands for no
            // selection.
            var selectedId = this.SelectedPackage == null ? Guid.Empty : this.SelectedPackage.Resource.Id;
            this.listPackages.BeginUpdate();
            this.listPackages.Items.Clear();
            foreach (var id in keys)
            {
                ResourcePackage package;
                try
                {
                    package = DownloadManager.Default.GetResource(id);
                }
                catch (Exception)
                {
                    // A package that fails to load is skipped. Its key is still stored in
                    // packageKeys, so a non-forced refresh won't retry it until the keys change.
                    continue;
                }
                var resource = package.Resource as AudioResource;
                // Non-audio resources and those rejected by the filters are left out.
                if (resource == null || !Fits(resource)) continue;
                this.listPackages.Items.Add(package);
                if (id == selectedId) this.listPackages.SelectedItem = package;
            }
            this.listPackages.EndUpdate();
            // When the old package is gone or nothing was selected, the first item is chosen if
            // the list has any.
            if (this.listPackages.SelectedItem == null && this.listPackages.Items.Count > 0)
                this.listPackages.SelectedIndex = 0;
            // Called directly so the details pane and subscribers are updated after every rebuild,
            // whether or not the list raised the event itself.
            this.listPackages_SelectedIndexChanged(this, EventArgs.Empty);
        }

        /// <summary>
        /// A type filter of Unknown passes every component. A null product filter passes every
        /// product.
        /// </summary>
        private bool Fits(AudioResource resource)
        {
            if (this.typeFilter != SoundComponentType.Unknown && !resource.ComponentTypes.Contains(this.typeFilter)) return false;
            if (this.productIdFilter == null) return true;
            VehicleTypes types;
            // The high byte of the firmware id picks the product family. For example, 0x0203 >> 8
            // = 0x02 gives Aircraft, while 0x0305 >> 8 = 0x03 matches no case and gives All.
            switch ((ushort)this.productIdFilter.Value >> 8)
            {
                case 0x01: types = VehicleTypes.Vehicle; break;
                case 0x02: types = VehicleTypes.Aircraft; break;
                case 0x05: types = VehicleTypes.Boat; break;
                default: types = VehicleTypes.All; break;
            }
            // This is a flag test, so a resource whose ProductType has no bits set never passes
            // once a product filter is set.
            return (resource.ProductType & types) != 0;
        }

        private void listPackages_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Null when nothing is selected, such as after filtering leaves the list empty.
            this.paneDetails.Data = this.SelectedPackage;
            if (this.SelectedPackageChanged != null)
            {
                this.SelectedPackageChanged(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// 面板失活时被调用。
        /// </summary>
        public void LostVisible()
        {
            this.paneDetails.LostVisible();
        }
    }
}
