/*
 * Shows one sound resource item as a fixed-size card with its name, description, up to six
 * vehicle-type badges, an icon, a play button and a download/install button. SetData stores the
 * item in current and starts a background LoadDetails task, which fetches the package, icon and
 * preview URL through ResourceService and writes them back into that item. UpdateUI moves each
 * redraw onto the UI thread and rebuilds every control from current under lockedObj. The download
 * button either starts a DownloadManager job or, once the package is downloaded and owned by the
 * current user, raises WriteAudioRequired with the package. DownloadManager events for the shown
 * package's id update the button text, and Dispose cancels cts so that a pending load leaves its
 * item unchanged.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Threading;
using System.Threading.Tasks;

using SelneRia.Themes;
using SelneRia.UI.Panels.AudioPlayer;

namespace SelneRia.UI.Panels
{
    using Downloads;

    public partial class SoundItemPane : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Placeholder icon shown when an item has no package and is not loading; UpdateUiInternal
        /// compares the displayed image against it by reference, so this image is never disposed.
        /// </summary>
        readonly Image IMAGE_NODATA = Resources.component_unknown_128;
        readonly Image IMAGE_BRAKE = Resources.component_brake_128;
        readonly Image IMAGE_VAVLE = Resources.component_turbo_128;
        readonly Image IMAGE_CUSTOM = Resources.component_alarm_128;

        /// <summary>
        /// Badge labels in display order; UpdateLabel fills them from index 0 and hides the rest,
        /// so at most six tags can appear.
        /// </summary>
        readonly DevExpress.XtraEditors.LabelControl[] vehicleTypeLabels;
        readonly ResourceService resourceService;

        /// <summary>
        /// Cancelled only in Dispose; passed to StartNew and checked in LoadDetails before results
        /// are stored.
        /// </summary>
        readonly CancellationTokenSource cts = new CancellationTokenSource();
        /// <summary>
        /// Guards current and the item's Loading and data fields, which the load task and UI-thread
        /// redraws both touch.
        /// </summary>
        readonly object lockedObj = new object();
        /// <summary>
        /// A null item shows the empty "(NO DATA)" card.
        /// </summary>
        SoundResourceItem current = null;

        public SoundItemPane()
        {
            InitializeComponent();

            resourceService = ResourceService.Default;
            vehicleTypeLabels = new DevExpress.XtraEditors.LabelControl[] {
                    labelVehicleType1, labelVehicleType2, labelVehicleType3, labelVehicleType4,
                    labelVehicleType5, labelVehicleType6
                };

            btnPlay.Click += btnPlay_Click;
            btnDownload.Click += BtnDownload_Click;

            btnPlay.Text = "";
            // Replaces the Designer fonts with the ones GlobalSettings supplies.
            labelSupportTitle.Font = GlobalSettings.Default.GetFont("Fette Engschrift", 11f, FontStyle.Regular);
            btnDownload.Font = GlobalSettings.Default.GetFont("Fette Engschrift", 12f, FontStyle.Regular);

            // DownloadManager.Default is shared by every pane, so each handler ignores events
            // whose PackageId is not the shown item's id.
            DownloadManager.Default.DownloadProgressChanged += DownloadManager_DownloadProgressChanged;
            DownloadManager.Default.DownloadCompleted += DownloadManager_DownloadCompleted;

            UpdateUI();
        }

        /// <summary>
        /// Set Data Item
        /// </summary>
        public void SetData(SoundResourceItem value)
        {
            // Equality check: passing the same item again does not restart loading, and null on an
            // empty pane returns straight away.
            if (current == value) return;

            lock (lockedObj)
            {
                current = value;
            }

            // The handle is made here, on the UI thread, before the load task can touch the pane;
            // made first by the task, it would tie the pane to a thread without a message loop.
            if (!IsHandleCreated) CreateHandle();

            // The task receives value rather than reading current, so it keeps working on the item
            // it was started for.
            if (current != null)
            {
                Task.Factory.StartNew(() => LoadDetails(value), cts.Token);
            }

            UpdateUI();
        }

        void DownloadManager_DownloadCompleted(object sender, DownloadJobCompletedEventArgs e)
        {
            if (current == null || current.Details.Id != e.PackageId) return;
            try
            {
                UpdateUI();
            }
            catch (System.Exception)
            {
            }
        }

        /// <summary>
        /// A ProgressPercentage of 42, for example, shows as "42 %" on the download button.
        /// </summary>
        void DownloadManager_DownloadProgressChanged(object sender, DownloadJobProgressChangedEventArgs e)
        {
            if (current == null || current.Details.Id != e.PackageId) return;
            try
            {
                btnDownload.Text = string.Format("{0} %", e.ProgressPercentage);
            }
            catch (System.Exception)
            {
            }
        }

        /// <summary>
        /// Cancelling first lets a still-running load task skip writing its results into the item.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            try
            {
                cts.Cancel();
            }
            catch (Exception)
            {}
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Plays the preview in a modal AudioPlayerForm centred on the owning form; with no preview
        /// URL it does nothing, the same case in which UpdateUiInternal disables the button.
        /// </summary>
        private void btnPlay_Click(object sender, EventArgs e)
        {
            var soundUrl = current?.PreviewUrl;
            if (string.IsNullOrEmpty(soundUrl)) return;

            AudioPlayerForm player = null;
            try
            {
                player = new AudioPlayerForm(soundUrl);
                player.ShowInTaskbar = false;
                player.StartPosition = FormStartPosition.CenterParent;

                player.ShowDialog(FindForm());
            }
            catch (Exception)
            {
            }finally
            {
                if (player != null)
                {
                    player.Close();
                    player = null;
                }
            }
        }

        /// <summary>
        /// The same button installs an already downloaded package or starts a download; UpdateUI
        /// then refreshes the button text.
        /// </summary>
        private void BtnDownload_Click(object sender, EventArgs e)
        {
            if (current == null || current.Details.Id == Guid.Empty) return;
            if (isDownloaded(current.Details.Id))
            {
                openPackage(current.Details.Id);
            }
            else
            {
                Download(current.Details.Id, current.Details.Name);
            }
            UpdateUI();
        }

        /// <summary>
        /// True only when a user is logged in, DownloadManager reports the package, and the user's
        /// Resources contain the id.
        /// </summary>
        bool isDownloaded(Guid packageId)
        {
            if (LocalUserManager.Default.CurrentUser == null) return false;
            return DownloadManager.Default.IsDownloaded(packageId, false) && LocalUserManager.Default.CurrentUser.Resources.Contains(packageId);
        }

        void Download(Guid packageId, string title)
        {
            // The "N" format gives 32 hex digits with no hyphens, e.g.
            // 0f8fad5b-d9cb-469f-a165-70867728950e becomes 0f8fad5bd9cb469fa16570867728950e.
            var idStr = packageId.ToString("N").ToLower();

            var url = "http://downloads.example/resource/" + idStr;

            // The job is keyed by packageId, which is what the progress and completion handlers
            // match against.
            var job = DownloadManager.Default.CreateJob(packageId, title, new Uri(url));
            job.Start();
            btnDownload.Text = "Downloading";
        }

        void cancelDownload(Guid packageId)
        {
            DownloadManager.Default.CancelJob(packageId);
            btnDownload.Text = "Download";
        }

        #region Play SoundItem

        /// <summary>
        /// Looks up the downloaded package and passes it to WriteAudioRequired subscribers; the
        /// pane writes no audio itself.
        /// </summary>
        public void openPackage(Guid packageId)
        {
            if (packageId == Guid.Empty) return;

            var package = DownloadManager.Default.GetResource(packageId);
            FireWriteAudioRequired(package);
        }

        /// <summary>
        /// With no subscriber the request is dropped.
        /// </summary>
        internal void FireWriteAudioRequired(ResourcePackage package)
        {
            if(WriteAudioRequired != null)
            {
                WriteAudioRequired(this, new WriteAudioRequiredEventArgs(package));
            }
        }

        public event EventHandler<WriteAudioRequiredEventArgs> WriteAudioRequired;
        #endregion
        /// <summary>
        /// Called from the load task, so the text change is marshalled to the UI thread; the
        /// message argument is not displayed.
        /// </summary>
        private void ShowProgressPercentage(Double progressPercentage, String message)
        {
            Invoke(new Action(() =>
            {
                btnDownload.Text = string.Format("{0} %", progressPercentage);
            }));
        }

        /// <summary>
        /// Works on, and ends on, the item that it was started for, although SetData may swap
        /// current meanwhile.
        /// </summary>
        private void LoadDetails(SoundResourceItem item)
        {
            lock (lockedObj)
            {
                // While Loading is true and Package is still null, UpdateUiInternal shows the
                // spinner instead of the placeholder.
                item.Loading = true;
            }
            UpdateUI();

            ResourcePackage resource = null;
            Image icon = null;
            String previewUrl = null;

            try
            {
                ShowProgressPercentage(0, "Query resource information [" + item.Details.IdString + "]...");
                resource = resourceService.GetResource(item.Details.Id);
                icon = resource.GetIconImage();
                previewUrl = ResourceService.GetPreviewUrl(item.Details.Id);
            }
            catch (Exception ex)
            {
                lock (lockedObj)
                {
                    // On failure resource, icon and previewUrl stay null, and the finally block
                    // still passes those nulls to item.SetData.
                    item.SetData("Query Failed: " + ex.Message);
                }
            }
            finally
            {
                // When cts is cancelled by Dispose, the item is left untouched.
                if (!cts.IsCancellationRequested)
                {
                    lock (lockedObj)
                    {
                        item.Loading = false;
                        item.SetData(resource, icon, previewUrl);
                    }
                }

                UpdateUI();
            }
        }

        /// <summary>
        /// May run on the load task's thread; Invoke waits for the UI thread to finish the redraw
        /// before returning.
        /// </summary>
        private void UpdateUI()
        {
            if (InvokeRequired)
            {
                Invoke(new Action(UpdateUI));
                return;
            }

            lock (lockedObj)
            {
                UpdateUiInternal();
            }
        }

        private void UpdateUiInternal()
        {
            // Empty state: every control is blanked or hidden and the name is shown in italics.
            if (current == null || current.Details == null || current.Details.Id == Guid.Empty)
            {
                pictureLoading.Visible = false;
                pictureBox.Image = null;
                pictureBox.Visible = false;
                labelFriendlyName.Text = "(NO DATA)";
                labelFriendlyName.ToolTip = pictureBox.ToolTip = pictureLoading.ToolTip = labelFriendlyName.ToolTip = null;
                labelFriendlyName.Font = new Font(labelFriendlyName.Font, FontStyle.Italic);
                labelDescription.Text = "";
                UpdateLabel(VehicleTypes.None);
                btnPlay.Visible = false;
                btnDownload.Visible = false;
                return;
            }

            var details = current.Details;

            labelFriendlyName.Text = details.Name;
            labelFriendlyName.ToolTip = pictureBox.ToolTip = pictureLoading.ToolTip = labelFriendlyName.ToolTip = details.Name;
            labelFriendlyName.Font = new Font(labelFriendlyName.Font, FontStyle.Regular);
            labelDescription.Text = details.Description;
            UpdateLabel(details.VehicleTypes);
            // Re-evaluated on each redraw, so the text switches to "Install" once the download is
            // complete.
            btnDownload.Text = isDownloaded(current.Details.Id) ? "Install" : "Download";
            btnPlay.Visible = true;
            btnDownload.Visible = true;

            // Before the package arrives, the spinner shows while loading and the placeholder
            // otherwise; play stays disabled because no preview URL is known yet.
            if (current.Package == null)
            {
                if (current.Loading)
                {
                    pictureLoading.Visible = true;
                    pictureBox.Image = null;
                    pictureBox.Visible = false;
                }
                else
                {
                    pictureLoading.Visible = false;
                    pictureBox.Image = IMAGE_NODATA;
                    pictureBox.Visible = true;
                }
                btnPlay.Enabled = false;
                return;
            }

            var resource = current.Package;
            // Once loaded, the package's own name replaces the name from the item details.
            labelFriendlyName.Text = resource.Resource.Name;

            pictureLoading.Visible = false;

            // The previous icon is disposed before the new one is assigned; the shared placeholder
            // is skipped because it is reused.
            if (pictureBox.Image != null && pictureBox.Image != IMAGE_NODATA)
            {
                var oldImage = pictureBox.Image;
                pictureBox.Image = null;
                oldImage.Dispose();
                GC.Collect();
            }
            pictureBox.Image = current.Icon;
            pictureBox.Visible = true;

            // Play is enabled only when a preview URL was found.
            btnPlay.Enabled = !(String.IsNullOrEmpty(current.PreviewUrl));
        }

        private void UpdateLabel(VehicleTypes types)
        {
            var list = new System.Collections.Generic.List<string>();

            // Each flag is tested on its own, so combinations add labels in a fixed order. For
            // example, Vehicle|Boat gives "ONE+", "DUAL+", "BOAT" and hides the other three labels.
            if (((int)types & (int)VehicleTypes.Vehicle) == (int)VehicleTypes.Vehicle)
            {
                list.Add("ONE+"); list.Add("DUAL+");
            }

            if (((int)types & (int)VehicleTypes.Boat) == (int)VehicleTypes.Boat)
            {
                list.Add("BOAT");
            }

            if (((int)types & (int)VehicleTypes.Aircraft) == (int)VehicleTypes.Aircraft)
            {
                list.Add("AIR");
            }

            // Labels beyond the number of collected tags are cleared and hidden, so stale badges
            // from a previous item do not remain.
            for (var i = 0; i < vehicleTypeLabels.Length; i++)
            {
                var lbl = vehicleTypeLabels[i];
                if (list.Count > i)
                {
                    lbl.Text = list[i];
                    lbl.Visible = true;
                }
                else
                {
                    lbl.Text = "";
                    lbl.Visible = false;
                }
            }
        }
    }
}
