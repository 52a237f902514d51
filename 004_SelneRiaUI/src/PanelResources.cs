/*
 * Lists the sound components given for one vehicle, with one PanelResourceItem row for each entry,
 * and fills in each row's package details on a background worker. SetData rebuilds the shared
 * listItems and the rows on the UI thread, then starts the worker. If the worker is already
 * running, SetData sets reloadPending instead, and RunWorkerCompleted then starts a fresh pass.
 * The worker fetches each item's package, icon and preview URL from ResourceService and writes
 * them back into that item. Both threads reach listItems only under lock(listItems).
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;

using Brivono;
using SelneRia;

namespace SelneRia.UI
{
    public class PanelResources : DevExpress.XtraEditors.XtraUserControl
    {
        public PanelResources()
        {
            InitializeComponent();
            this.resourceService = ResourceService.Default;

            bwGetResource = new System.ComponentModel.BackgroundWorker();
            bwGetResource.WorkerSupportsCancellation = true;
            bwGetResource.WorkerReportsProgress = true;
            bwGetResource.DoWork += new System.ComponentModel.DoWorkEventHandler(bwGetResource_DoWork);
            bwGetResource.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(bwGetResource_RunWorkerCompleted);
        }

        /// <summary>
        /// Calling SetData(null, 0, null) clears the items and disposes the rows, but only on the
        /// UI thread. It does nothing if vehicle id 0 and a null list are already stored, because
        /// of SetData's early return.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Ignore all errors!!
            try
            {
                if (!this.InvokeRequired)
                {
                    this.SetData(null, 0, null);
                }
            }
            catch (System.Exception)
            {
            }

            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        internal ISoundDevice Device { get; set; }

        /// <summary>
        /// The last vehicle id and list are kept so that a repeated SetData call is skipped; the
        /// list is compared by reference, not by content.
        /// </summary>
        private byte vehicleId;
        private SoundComponentItem[] audioId;
        private readonly ResourceService resourceService;
        private readonly System.ComponentModel.BackgroundWorker bwGetResource;
        /// <summary>
        /// Set by SetData when it arrives during a query, so the completed handler runs the worker
        /// again on the new items.
        /// </summary>
        private bool reloadPending;

        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.XtraScrollableControl panelList;

        /// <summary>
        /// Shared between SetData on the UI thread and the worker thread, so every read and write
        /// goes through lock(listItems).
        /// </summary>
        private readonly List<ResourceItem> listItems = new List<ResourceItem>();
        private readonly List<PanelResourceItem> listPanels = new List<PanelResourceItem>();

        #region Internal

        /// <summary>
        /// Runs on the worker thread and copies the application's UI culture so that text built
        /// here is localized. Items are read one index at a time under the lock rather than by
        /// enumeration. If SetData refills the list mid-pass, the loop just carries on at the
        /// current index with the new items, and the pending reload queries them again from the
        /// start.
        /// </summary>
        private void bwGetResource_DoWork(object sender, DoWorkEventArgs e)
        {
            System.Threading.Thread.CurrentThread.CurrentUICulture = SelneRia.GlobalSettings.Default.CurrentUICulture;
            System.ComponentModel.BackgroundWorker worker = (sender as System.ComponentModel.BackgroundWorker);

            if (listItems.Count < 1)
            {
                return;
            }

            // Query
            int id = 0;
            for (int i = 0; ; i++)
            {
                ResourceItem item = null;
                lock (listItems)
                {
                    // The count check and the indexed read are taken together under the lock.
                    if (i >= listItems.Count)
                    {
                        break;
                    }
                    item = listItems[i];
                }
                item.Loading = true;
                ResourcePackage package = null;
                Image iconImage = null;
                string previewUrl = null;
                try
                {
                    // Progress always reports 0 percent; only the status text changes.
                    worker.ReportProgress(0, string.Format("Query resource information [{0}]...", item.Information.IdString));
                    package = resourceService.GetResource(item.Information.Id);
                    iconImage = package.GetIconImage();
                    previewUrl = ResourceService.GetPreviewUrl(item.Information.Id);
                }
                catch (System.Exception x)
                {
                    // The catch's continue still runs the finally block below, so Loading is
                    // cleared for a failed item as well.
                    item.SetData("Query Failed: " + x.Message);
                    continue;
                }
                finally
                {
                    item.Loading = false;
                    item.SetData(package, iconImage, previewUrl);
                    id++;
                }
            }
        }

        /// <summary>
        /// Runs when a pass ends. A reload requested during that pass starts a new pass over the
        /// current items from index 0.
        /// </summary>
        private void bwGetResource_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (reloadPending)
            {
                reloadPending = false;
                bwGetResource.RunWorkerAsync();
            }
            // e.Error is set only by an exception that escapes DoWork; exceptions from each item's
            // query are caught inside the loop.
            if (e.Error != null)
            {
                string message = string.Format("Query Failed: {0}", e.Error.Message);
                return;
            }
        }

        #endregion

        /// <summary>
        /// Passing a new array with the same contents and the same vehicle id still rebuilds
        /// everything, because only references are compared.
        /// </summary>
        [Browsable(false)]
        public void SetData(DeviceModel model, byte vehicleId, SoundComponentItem[] list)
        {
            // Save
            if (this.vehicleId == vehicleId && this.audioId == list)
            {
                return;
            }
            this.vehicleId = vehicleId;
            this.audioId = list;

            #region Create Resource Items

            lock (listItems)
            {
                listItems.Clear();
            }
            // The first non-null Engine entry's Id is kept for the selection test below.
            System.Guid horn = Guid.Empty;
            if (this.audioId != null)
            {
                foreach (var sci in audioId)
                {
                    if (sci != null && sci.AudioType == AudioType.Engine)
                    {
                        horn = sci.Id;
                        break;
                    }
                }
            }
            VehicleTypes vehicleType = (model == null) ? VehicleTypes.None : model.VehicleType;
            ProtocalVersion deviceType = (model == null) ? ProtocalVersion.Unknown : model.DeviceType;
            if (this.audioId != null)
            {
                lock (listItems)
                {
                    foreach (SoundComponentItem info in this.audioId)
                    {
                        if (info == null)
                        {
                            continue;
                        }
                        // A non-Engine entry is selected when its Id matches the Engine entry's
                        // Id. With no Engine entry the Id stays Guid.Empty, and such entries take
                        // the null-info branch, so nothing is marked.
                        bool selected = info.AudioType != AudioType.Engine && info.Id == horn;
                        // An empty Id makes a row for the audio type with no component
                        // information.
                        if (info.Id == Guid.Empty)
                        {
                            listItems.Add(new ResourceItem(vehicleType, this.vehicleId, info.AudioType, null, false));
                        }
                        else
                        {
                            listItems.Add(new ResourceItem(vehicleType, this.vehicleId, info.AudioType, info, selected));
                        }
                    }
                }
            }

            #endregion

            #region Intialize UI Panels

            // Rows are removed from the scroll control before they are disposed and replaced.
            panelList.Controls.Clear();
            foreach (PanelResourceItem panel in listPanels)
            {
                try
                {
                    panel.Dispose(); // 释放按钮的资源位图
                }
                catch (Exception)
                {
                }
            }
            foreach (PanelResourceItem panel in listPanels)
            {
                panel.ResourceItem = null; // Cause free the button images.
                panel.Dispose();
            }
            listPanels.Clear();
            lock (listItems)
            {
                foreach (ResourceItem item in listItems)
                {
                    PanelResourceItem panel = new PanelResourceItem(this);
                    panel.Dock = DockStyle.Top;
                    panel.ResourceItem = item;
                    // The delete button is offered only for the devices that delete (SoundDeviceV2 and V3).
                    panel.DeleteButtonVisiable = deviceType == ProtocalVersion.EssVersion2 || deviceType == ProtocalVersion.EssVersion3;
                    listPanels.Add(panel);
                }
            }
            // 从下往上填充
            for (int i = 0; i < listPanels.Count; i++)
            {
                // Adding in reverse puts listPanels[0] at the top, because Dock Top controls later
                // in the collection dock first. For three rows the order of adding is [2], [1],
                // [0].
                panelList.Controls.Add(listPanels[listPanels.Count - i - 1]);
            }

            // With no rows, only the "no resource installed" label is shown and no query starts.
            if (listPanels.Count < 1)
            {
                LabelControl noInstalled = new LabelControl();
                noInstalled.Dock = DockStyle.Top;
                noInstalled.Text = SR.NoResourceInstalled;
                panelList.Controls.Add(noInstalled);
                return;
            }

            #endregion

            // If a query is already running, a new one starts from the first item once it
            // completes.
            if (!bwGetResource.IsBusy)
                bwGetResource.RunWorkerAsync(); // 启动异步下载资源数据
            else
                reloadPending = true;
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PanelResources));
            this.panelList = new DevExpress.XtraEditors.XtraScrollableControl();
            this.SuspendLayout();
            // 
            // panelList
            // 
            this.panelList.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("panelList.Appearance.BackColor")));
            this.panelList.Appearance.BackColor2 = ((System.Drawing.Color)(resources.GetObject("panelList.Appearance.BackColor2")));
            this.panelList.Appearance.BorderColor = ((System.Drawing.Color)(resources.GetObject("panelList.Appearance.BorderColor")));
            this.panelList.Appearance.Options.UseBackColor = true;
            this.panelList.Appearance.Options.UseBorderColor = true;
            resources.ApplyResources(this.panelList, "panelList");
            this.panelList.Name = "panelList";
            // 
            // PanelResources
            // 
            this.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("PanelResources.Appearance.Font")));
            this.Appearance.Options.UseFont = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.panelList);
            resources.ApplyResources(this, "$this");
            this.Name = "PanelResources";
            this.ResumeLayout(false);
        }
    }
}
