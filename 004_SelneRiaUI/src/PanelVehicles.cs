/*
 * Shows the device's vehicle slots as a horizontal row of cards and fills them with resource data
 * in the background. Assigning Vehicles builds one VehicleItem per array slot, keyed by its index,
 * replaces all PanelVehicleItem cards, and starts a BackgroundWorker. That worker asks
 * ResourceService for each item's package, icon and preview URL. Each VehicleItem raises
 * ResourceChanged as its data changes, and its card redraws on the UI thread. RefreshDeviceConfig
 * redraws every card after the device config changes, for example to move the default marker.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using SelneRia.UI.Devices.EssVersion2;

namespace SelneRia.UI
{
    public partial class PanelVehicles : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Written by the Vehicles setter on the UI thread and enumerated by the worker; a
        /// ConcurrentDictionary's enumerator does not throw if entries are cleared or added in the
        /// meantime.
        /// </summary>
        private readonly ConcurrentDictionary<byte, VehicleItem> listItems = new ConcurrentDictionary<byte, VehicleItem>();
        /// <summary>
        /// Cards in creation order; used only on the UI thread.
        /// </summary>
        private readonly List<PanelVehicleItem> listPanels = new List<PanelVehicleItem>();

        private readonly ResourceService resourceService;
        private readonly System.ComponentModel.BackgroundWorker bwGetResource;

        private Vehicle[] vehicles;
        /// <summary>
        /// Set when Vehicles is assigned while a query is running; the completion handler then
        /// starts another run.
        /// </summary>
        private bool restartPending;

        #region Initialize
        public PanelVehicles()
        {
            this.InitializeComponent();

            this.resourceService = ResourceService.Default;

            this.bwGetResource = new System.ComponentModel.BackgroundWorker();
            this.bwGetResource.WorkerSupportsCancellation = true;
            this.bwGetResource.WorkerReportsProgress = true;
            this.bwGetResource.DoWork += new System.ComponentModel.DoWorkEventHandler(bwGetResource_DoWork);
            this.bwGetResource.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(bwGetResource_RunWorkerCompleted);

            this.labelWarning.Visible = false;
            this.labelWarning.Appearance.Image = global::SelneRia.ThemeResources.warning_yellow_24;
        }

        [System.ComponentModel.Browsable(false)]
        public string Caption
        {
            get { return this.labelCaption.Text; }
            set { this.labelCaption.Text = value; }
        }

        /// <summary>
        /// Gives cards access to the device and the configuration pane; cards check it for null.
        /// </summary>
        internal ModuleContentPanel Owner { get; set; }
        #endregion

        #region Methods
        public void RefreshDeviceConfig()
        {
            // Can be called from any thread; Invoke reruns it on the UI thread and waits for it to
            // finish.
            if(this.InvokeRequired == true)
            {
                this.Invoke(new ThreadStart(RefreshDeviceConfig));
                return;
            }

            foreach (var item in listPanels)
            {
                item.UpdateUI();
            }
        }
        
        private void bwGetResource_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            // Gives this pool thread the application's UI culture, so any culture-dependent text
            // produced here matches the UI.
            System.Threading.Thread.CurrentThread.CurrentUICulture = GlobalSettings.Default.CurrentUICulture;

            var worker = sender as System.ComponentModel.BackgroundWorker;

            if (this.listItems.Count < 1) return;

            var queue = 0;

            foreach (VehicleItem item in this.listItems.Values)
            {
                if (item == null) continue;

                // Setting Loading to true raises ResourceChanged, so a card whose item has no
                // package yet shows the loading picture while the query runs.
                item.Loading = true;
                ResourcePackage package = null;
                System.Drawing.Image icon = null;
                String previewUrl = null;

                try
                {
                    worker.ReportProgress(0, string.Format("Query resource information [{0}]...", item.Information.ResourceIdString));

                    package = resourceService.GetResource(item.Information.ResourceId);
                    icon = package.GetIconImage();
                    previewUrl = ResourceService.GetPreviewUrl(item.Information.ResourceId);
                }
                catch (Exception ex)
                {
                    // Stores the failure text as the item's description.
                    item.SetData("Query Failed: " + ex.Message);
                }
                finally
                {
                    // Runs on success and on failure: Loading is cleared and the results are
                    // stored. After a failure, the package, icon and URL are null, so the card
                    // shows the no-data logo with the name from the vehicle information.
                    item.Loading = false;
                    item.SetData(package, icon, previewUrl);
                    queue++;
                }
            }
        }

        void bwGetResource_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            // Runs on the UI thread after the worker has finished, when IsBusy is already false. A
            // pending assignment can therefore start a fresh run, which reads the current
            // listItems.
            if (this.restartPending == true)
            {
                this.restartPending = false;
                this.bwGetResource.RunWorkerAsync();
            }
            if (e.Error != null)
            {
                var error = string.Format("Query Failed: {0}", e.Error.Message);
                return;
            }
        }

        [System.ComponentModel.Browsable(false)]
        public Vehicle[] Vehicles
        {
            get { return this.vehicles; }
            set
            {
                this.vehicles = value;

                this.listItems.Clear();

                // The warning shows when no vehicle has components, including when the array is
                // null or empty.
                bool hasComponents = false;

                if (this.vehicles != null)
                {
                    foreach (var info in this.vehicles)
                    {
                        if (info == null) continue;

                        if (info.HasComponents == true)
                        {
                            hasComponents = true;
                            break;
                        }
                    }
                }

                this.labelWarning.Visible = hasComponents != true;

                if (this.vehicles != null)
                {
                    // An int counter is used so the loop always ends; slot ids are stored as bytes.
                    for (int i = 0; i < this.vehicles.Length; i++)
                    {
                        var info = this.vehicles[i];
                        // A null entry still gets an item with null information, so every slot
                        // index has a card, showing "[no data]".
                        if (info == null)
                        {
                            this.listItems.TryAdd((byte)i, new VehicleItem((byte)i, null));
                            continue;
                        }

                        // TryAdd skips a key that is already present; since (byte)256 is 0, array
                        // entries past index 255 are not added.
                        this.listItems.TryAdd((byte)i, new VehicleItem((byte)i, info));
                    }
                }

                // Old cards are removed and disposed, and Dispose detaches each card from its
                // item. A failing Dispose is ignored so the remaining cards are still disposed.
                this.panelList.Controls.Clear();

                foreach (PanelVehicleItem item in this.listPanels)
                {
                    try
                    {
                        item.Dispose();
                    }
                    catch (Exception) { }
                }

                this.listPanels.Clear();

                foreach (var tag in this.listItems.Values)
                {
                    var panelItem = new PanelVehicleItem(this);
                    panelItem.Dock = DockStyle.Left;
                    // Setting the item subscribes the card and renders it at once.
                    panelItem.VehicleItem = tag;

                    this.listPanels.Add(panelItem);
                }

                // Docking places the last-added control first, so cards are added in reverse: A,
                // B, C are added as C, B, A, and card A sits leftmost.
                for (int i = 0; i < this.listPanels.Count; i++)
                {
                    this.panelList.Controls.Add(this.listPanels[this.listPanels.Count - i - 1]);
                }

                // With no cards, a message label replaces the row and no query starts.
                if (listPanels.Count < 1)
                {
                    var label = new DevExpress.XtraEditors.LabelControl();
                    label.Dock = DockStyle.Top;
                    label.Text = SR.NoResourceInstalled;
                    this.panelList.Controls.Add(label);
                    return;
                }

                // If a query is already running, a new one starts when it completes, so items
                // created by this assignment are queried too.
                if (this.bwGetResource.IsBusy != true)
                {
                    this.bwGetResource.RunWorkerAsync();
                }
                else
                {
                    this.restartPending = true;
                }
            }
        }

        #endregion
    }

    /// <summary>
    /// Per-slot state shared between the worker, which fills it, and the card, which reads it on
    /// the UI thread.
    /// </summary>
    public class VehicleItem
    {
        #region Initialize
        private readonly byte vehicleId;
        private readonly Vehicle info;
        private bool loading;
        private ResourcePackage package;
        private string previewUrl;
        private string desc;
        private Image icon;
        public VehicleItem(byte vehicleId, Vehicle info)
        {
            this.vehicleId = vehicleId;
            this.info = info;
        }
        #endregion

        #region Properties
        public byte VehicleId
        {
            get { return this.vehicleId; }
        }

        public Vehicle Information
        {
            get { return this.info; }
        }

        public bool Loading
        {
            get { return this.loading; }
            set
            {
                // An unchanged value raises no event.
                if (this.loading == value) return;

                this.loading = value;

                if (this.ResourceChanged != null)
                {
                    this.ResourceChanged(this, EventArgs.Empty);
                }
            }
        }

        public ResourcePackage Package
        {
            get { return this.package; }
        }

        public String PreviewUrl
        {
            get { return this.previewUrl; }
        }

        public Image Icon
        {
            get
            {
                if (this.icon == null) return null;
                // Each read returns a new Bitmap copy, so the caller owns it and may dispose it
                // while the stored icon stays intact.
                return new Bitmap(this.icon);
            }
        }

        public string Description
        {
            get { return this.desc; }
        }
        #endregion

        #region Events
        public event EventHandler ResourceChanged;
        #endregion

        #region Methods
        public void SetData(string desc)
        {
            bool changed = false;

            // Raises ResourceChanged only when the text differs.
            if (this.desc != desc)
            {
                this.desc = desc;
                changed = true;
            }

            if (changed == true && this.ResourceChanged != null)
            {
                this.ResourceChanged(this, EventArgs.Empty);
            }
        }

        public void SetData(ResourcePackage resource, Image icon, String previewUrl)
        {
            var descOld = "";
            bool changed = false;

            if (this.package != resource)
            {
                this.package = resource;
                changed = true;
            }

            if (this.icon != icon)
            {
                this.icon = icon;
                changed = true;
            }

            if (this.previewUrl != previewUrl)
            {
                this.previewUrl = previewUrl;
                changed = true;
            }

            // Resets the description to an empty string. This counts as a change whenever it held
            // anything else, so a null description also raises the event.
            if (desc != descOld)
            {
                desc = descOld;
                changed = true;
            }

            // Raises one event per call, however many fields changed.
            if (changed == true && this.ResourceChanged != null)
            {
                this.ResourceChanged(this, EventArgs.Empty);
            }
        }
        #endregion
    }
}
