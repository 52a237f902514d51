/*
 * Shows one downloadable resource package: its name, description, an audio preview and a
 * "Supported by" line, plus an install button. Assigning a different package instance to Data runs
 * UpdateUI, which first shuts the preview player and releases its old logo, then either hides the
 * fields for null or fills them from the package, fetching the preview URL from DownloadManager.
 * Clicking install hands the package to Owner.FireWriteAudioRequired, so Owner must be set by the
 * time the button is used. LostVisible only closes the preview player.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace SelneRia.UI.Panels.Downloads
{
    /// <summary>
    /// 资源详细面板。
    /// </summary>
    public partial class DownloadDetailsPane : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Package currently shown; it is written only through the Data setter, so the controls
        /// always match it.
        /// </summary>
        private ResourcePackage package;
        /// <summary>
        /// 初始化<see cref="DownloadDetailsPane"/>的新实例。
        /// </summary>
        public DownloadDetailsPane()
        {
            this.InitializeComponent();

            // If the theme colour cannot be read, the exception is swallowed and the button keeps
            // the colours loaded from the resources in InitializeComponent.
            try
            {
                var highlightColor = Brivono.Editors.AppTheme.Default.ColorHighlight;
                this.btnInstall.Appearance.BackColor = highlightColor;
                this.btnInstall.Appearance.BackColor2 = highlightColor;
                this.btnInstall.Appearance.BorderColor = highlightColor;
            }
            catch (Exception)
            {
            }

            this.btnInstall.Click += btnInstall_Click;
        }
        /// <summary>
        /// 获取或者设置按钮可见性。
        /// </summary>
        [Browsable(false)]
        public bool InstallButtonVisible
        {
            get { return this.btnInstall.Visible; }
            set { this.btnInstall.Visible = value; }
        }
        /// <summary>
        /// 获取或者设置资源下载管理面板。
        /// </summary>
        internal DownloadsPane Owner
        {
            get;
            set;
        }
        /// <summary>
        /// 获取或者设置数据。
        /// </summary>
        public ResourcePackage Data
        {
            get { return this.package; }
            set
            {
                // Reference comparison: assigning the same instance again does not refresh the
                // pane even if its contents changed, while an equal but separate instance does;
                // assigning null first forces a redraw.
                if (object.ReferenceEquals(this.package, value))
                    return;
                this.package = value;
                this.UpdateUI();
            }
        }

        private void UpdateUI()
        {
            // The logo is taken before Close and disposed afterwards, and a full garbage
            // collection is forced right after.
            var logo = this.audioPlayerPanel1.Logo;
            this.audioPlayerPanel1.Close();
            if (logo != null)
            {
                logo.Dispose();
                logo = null;
                GC.Collect();
            }

            // With no package the labels are hidden and the button disabled; the player stays
            // closed from the step above.
            if (this.package == null)
            {
                this.labelControl1.Text = "(Empty)";
                this.labelControl1.Visible = false;
                this.btnInstall.Enabled = false;

                this.txtResourceDesc.Text = "（Empty）";
                this.txtResourceDesc.Visible = false;
                this.labelSupportedBy.Visible = false;
                return;
            }
            this.labelControl1.Text = this.package.Resource.Name;
            this.labelControl1.Visible = true;
            this.btnInstall.Enabled = true;
            // The icon is cast to Bitmap when passed to the player below, so GetIconImage must
            // return a Bitmap or null; any other Image type throws InvalidCastException there.
            var image = this.package.GetIconImage();

            this.txtResourceDesc.Text = this.package.Resource.Description;
            this.txtResourceDesc.Visible = true;
            string url = null;
            if (package != null)
            {
                url = DownloadManager.Default.GetPreviewUrl(package.Resource.Id);
            }
            this.audioPlayerPanel1.Load(url, this.package.Resource.Name, "", (Bitmap)image);
            this.labelSupportedBy.Visible = true;
            
            var audioResource = this.package.Resource as AudioResource;
            // Resources that are not audio fall back to VehicleTypes.None.
            var productType = audioResource==null? VehicleTypes.None:  audioResource.ProductType;
            var profiles = new List<string>();
            // Each check needs every bit of that flag. For Vehicle|Aircraft the text reads "Supported
            // by PRO/ONE/ONE+/DUAL+/AIR".
            if ((productType & VehicleTypes.Vehicle) == VehicleTypes.Vehicle)
            {
                profiles.AddRange(new[] { "PRO", "ONE", "ONE+", "DUAL+"});
            }
            if ((productType & VehicleTypes.Aircraft) == VehicleTypes.Aircraft)
            {
                profiles.AddRange(new[] { "AIR"});
            }
            if ((productType & VehicleTypes.Boat) == VehicleTypes.Boat)
            {
                profiles.AddRange(new[] { "BOAT" });
            }

            var profile = string.Join("/", profiles.ToArray());
            // No matched flag, for example VehicleTypes.None, gives "Unknown resource type"
            // instead of an empty "Supported by " line.
            if (profiles.Count < 1)
            {
                this.labelSupportedBy.Text = "Unknown resource type";
            }
            else
            {
                this.labelSupportedBy.Text = "Supported by " + profile;
            }
        }
        private void btnInstall_Click(object sender, EventArgs e)
        {
            if (this.package == null)
                return;
            // The button is disabled and its style changed for the duration of the synchronous
            // call; the finally block restores both even if the owner throws, and the exception
            // still reaches the caller.
            this.btnInstall.Enabled = false;
            this.btnInstall.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Default;
            
            try
            {
                this.Owner.FireWriteAudioRequired(this.package);
            }
            finally
            {
                this.btnInstall.Enabled = true;
                this.btnInstall.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            }
        }

        /// <summary>
        /// 面板失活时被调用。
        /// </summary>
        public virtual void LostVisible()
        {
            // Only the player is closed; Data and the labels are kept, and setting the same
            // package again later will not reload the player because of the reference check in
            // Data.
            this.audioPlayerPanel1.Close();
        }
    }
}
