/*
 * Makes sure a local copy of one resource package exists and is current, then exposes it through
 * Data. OnShown starts a BackgroundWorker with resourceId. DoWork compares DownloadManager's local
 * package with ResourceService's entry, creates a download job when the local copy is missing or
 * has a lower Revision, polls it, and re-reads the local package. While the job runs,
 * DownloadManager progress for this package drives the bar and label. bw_RunWorkerCompleted shows
 * the outcome and reveals Close; the caller reads Data after the dialog returns.
 */
using DevExpress.XtraEditors;
using SelneRia.Devices;
using SelneRia.UI;
using Brivono.Utils;
using System;
using System.ComponentModel;
using System.Threading;
using System.Windows.Forms;
using Common.Logging;
namespace SelneRia
{
    public class UpdateResourceForm : DevExpress.XtraEditors.XtraForm
    {
        private static readonly ILog log = LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Passed to every DownloadJob this form creates.
        /// </summary>
        private const string UserAgent = "Mozilla/4.0 (compatible; MSIE 7.0; Windows NT 6.3; WOW64; Trident/8.0; .NET4.0C; .NET4.0E; .NET CLR 2.0.50727; .NET CLR 3.0.30729; .NET CLR 3.5.30729; Tablet PC 2.0) RCPlus/1.5.6.0";

        private readonly BackgroundWorker bw;
        private volatile bool isSuccessed = false;
        /// <summary>
        /// Passed to the worker as its argument, and used to filter DownloadManager progress events
        /// down to this package.
        /// </summary>
        private readonly Guid resourceId = Guid.Empty;

        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.LabelControl labelDesc;
        private DevExpress.XtraEditors.ProgressBarControl progressBarControl1;
        private DevExpress.XtraEditors.SimpleButton btnClose;

        /// <summary>
        /// Only wires the worker; OnShown starts it.
        /// </summary>
        public UpdateResourceForm(Guid resourceId)
        {
            InitializeComponent();
            this.resourceId = resourceId;
            this.progressBarControl1.Properties.Minimum = 0;
            this.progressBarControl1.Properties.Maximum = 100;
            this.progressBarControl1.ShowProgressInTaskBar = true;
            this.btnClose.Click += new EventHandler(btnClose_Click);

            // Hidden until bw_RunWorkerCompleted reveals it, so the dialog stays open while the
            // worker runs.
            this.btnClose.Visible = false;

            bw = new BackgroundWorker();
            bw.WorkerSupportsCancellation = true;
            bw.WorkerReportsProgress = true;
            bw.DoWork += new DoWorkEventHandler(bw_DoWork);
            bw.ProgressChanged += new ProgressChangedEventHandler(bw_ProgressChanged);
            bw.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bw_RunWorkerCompleted);
        }

        /// <summary>
        /// Shows UserState only when it is a string; any other value clears the label.
        /// </summary>
        void bw_ProgressChanged(object sender, System.ComponentModel.ProgressChangedEventArgs e)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new EventHandler<System.ComponentModel.ProgressChangedEventArgs>(bw_ProgressChanged), new object[] { sender, e });
            }
            else
            {
                this.progressBarControl1.EditValue = e.ProgressPercentage;
                this.labelDesc.Text = e.UserState as string;
            }
        }

        /// <summary>
        /// There are four cases. No local or server copy throws "Resource not exists.". Only a
        /// server copy starts a download. Both copies download only when the server is newer: local
        /// 3 with server 5 downloads, while 5 against 5 keeps the local one. Only a local copy
        /// keeps it.
        /// </summary>
        void bw_DoWork(object sender, DoWorkEventArgs e)
        {
            System.Threading.Thread.CurrentThread.CurrentUICulture = GlobalSettings.Default.CurrentUICulture;
            var bw = sender as BackgroundWorker;
            Guid resourceId = (Guid)e.Argument;

            ResourcePackage resource = null;
            try
            {
                // A failure here is logged and rethrown, ending the worker with e.Error set.
                resource = DownloadManager.Default.GetResource(resourceId);
            }
            catch (Exception ex)
            {
                log.Error("DownloadManager.GetResource Error.", ex);
                throw ex;
            }

            // The server is queried in both branches: its entry supplies the job's name and the
            // revision to compare.
            var serverRes = ResourceService.Default.GetResourceFromServive(resourceId);
            DownloadJob job = null;
            if (resource == null)
            {
                if (serverRes == null)
                {
                    throw new Exception("Resource not exists.");
                }
                else
                {
                    job = DownloadManager.Default.CreateJob(
                        resourceId,
                        serverRes.Resource.Name,
                        new Uri(ResourceService.GetDownloadUrl(resourceId)),
                        "",
                        UserAgent
                        );
                }
            }
            else
            {
                //判断版本
                //RCS/RSD升级
                if (serverRes != null)
                {
                    if (serverRes.Resource.Revision > resource.Resource.Revision)
                    {
                        job = DownloadManager.Default.CreateJob(
                            resourceId,
                            serverRes.Resource.Name,
                            new Uri(ResourceService.GetDownloadUrl(resourceId)),
                            "",
                            UserAgent
                            );
                    }
                }
            }
            if (job != null)
            {
                // Subscribing before Start means no early progress for this job is missed; the
                // matching -= after the loop detaches it.
                DownloadManager.Default.DownloadProgressChanged+=new EventHandler<DownloadJobProgressChangedEventArgs>(Default_DownloadProgressChanged);

                job.Start();

                // Polls every 500 ms; a pending cancellation exits the loop even if the job is
                // unfinished.
                while (!job.IsFinished)
                {

                    if (bw.CancellationPending)
                    {
                        break;
                    }

                    Thread.Sleep(500);
                }

                DownloadManager.Default.DownloadProgressChanged -= new EventHandler<DownloadJobProgressChangedEventArgs>(Default_DownloadProgressChanged);

                // Reads the package again so Data holds what DownloadManager has after the job,
                // not the copy found before it.
                resource = DownloadManager.Default.GetResource(resourceId);
            }
            this.Data = resource;
        }

        /// <summary>
        /// Returns before InvokeRequired for other packages, so unrelated downloads cost no
        /// cross-thread call. Byte counts are formatted by GetReadableByteCount.
        /// </summary>
        void Default_DownloadProgressChanged(object sender, DownloadJobProgressChangedEventArgs e)
        {
            if (resourceId != e.PackageId)
            {
                return;
            }
            if (this.InvokeRequired)
            {
                this.Invoke(new EventHandler<DownloadJobProgressChangedEventArgs>(Default_DownloadProgressChanged), new object[] { sender, e });
            }
            else
            {
                this.progressBarControl1.Position = e.ProgressPercentage;
                this.labelDesc.Text = string.Format("Downloading ({0}/{1})...", Brivono.Utils.CommonMethods.GetReadableByteCount(e.BytesReceived, false), Brivono.Utils.CommonMethods.GetReadableByteCount(e.TotalBytesToReceive, false));
            }
        }
        /// <summary>
        /// Error is checked before Cancelled, and the Close button is shown in every outcome.
        /// </summary>
        void bw_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new EventHandler<RunWorkerCompletedEventArgs>(bw_RunWorkerCompleted), new object[] { sender, e });
            }
            else
            {
                if (e.Error != null)
                {
                    this.labelDesc.Text = SR.FirmwareUpgradeError + " " + e.Error.Message;
                }
                else if (e.Cancelled)
                {
                    this.labelDesc.Text = SR.FirmwareUpgradeCancelled;
                }
                else
                {
                    this.labelDesc.Text = SR.FirmwareUpgradeFinished;
                    isSuccessed = true;
                }
                this.btnClose.Visible = true;
            }
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            Application.DoEvents();

            // The ID travels as the worker argument; bw_DoWork reads it back from e.Argument.
            bw.RunWorkerAsync(this.resourceId);
        }
        private void btnClose_Click(object sender, EventArgs e)
        {
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
        }

        /// <summary>
        /// Assigned on the worker thread at the end of bw_DoWork; it stays null if the worker
        /// throws before then.
        /// </summary>
        public ResourcePackage Data { get; private set; }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UpdateResourceForm));
            this.labelDesc = new DevExpress.XtraEditors.LabelControl();
            this.progressBarControl1 = new DevExpress.XtraEditors.ProgressBarControl();
            this.btnClose = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.progressBarControl1.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // labelDesc
            // 
            resources.ApplyResources(this.labelDesc, "labelDesc");
            this.labelDesc.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelDesc.Appearance.Font")));
            this.labelDesc.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.labelDesc.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.labelDesc.Name = "labelDesc";
            // 
            // progressBarControl1
            // 
            resources.ApplyResources(this.progressBarControl1, "progressBarControl1");
            this.progressBarControl1.Name = "progressBarControl1";
            // 
            // btnClose
            // 
            this.btnClose.AllowFocus = false;
            this.btnClose.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("btnClose.Appearance.Font")));
            this.btnClose.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.btnClose, "btnClose");
            this.btnClose.Name = "btnClose";
            // 
            // UpdateResourceForm
            // 
            this.Appearance.Options.UseFont = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.ControlBox = false;
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.progressBarControl1);
            this.Controls.Add(this.labelDesc);
            this.FormBorderEffect = DevExpress.XtraEditors.FormBorderEffect.Glow;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "UpdateResourceForm";
            ((System.ComponentModel.ISupportInitialize)(this.progressBarControl1.Properties)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
