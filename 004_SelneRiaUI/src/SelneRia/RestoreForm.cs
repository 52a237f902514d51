/*
 * Runs a factory restore of one sound device in a modal dialog. The steps are: download and check
 * the factory data, rewrite the firmware, reopen the device, write the audio, then write the
 * configuration. OnShown starts a BackgroundWorker whose DoWork runs these steps in order.
 * Progress from the worker and from the device's audio events is marshalled onto the UI thread to
 * drive the label, the progress bar and the taskbar button. A successful run shows the Close
 * button and lets a later DeviceAdded event for the same ISN close the dialog with OK.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Common.Logging;
using SelneRia.Devices;
using SelneRia.Themes;
using SelneRia.UI;

namespace SelneRia
{
    public class RestoreForm : DevExpress.XtraEditors.XtraForm
    {
        private static readonly ILog log = LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        #region resource file

        /// <summary>
        /// Set once in the constructor; bw_DoWork uses it to open the device twice, and
        /// DeviceManager_DeviceAdded uses it to ignore other devices.
        /// </summary>
        private readonly Guid deviceISN = Guid.Empty;

        /// <summary>
        /// Overlay icons for the taskbar button, chosen in bw_RunWorkerCompleted by outcome.
        /// </summary>
        private readonly System.Drawing.Bitmap imageFinished = SelneRia.Themes.Resources.apply_16x16;
        private readonly System.Drawing.Bitmap imageFailed = SelneRia.Themes.Resources.cancel_16x16;
        private readonly System.Drawing.Bitmap imageWritting = SelneRia.Themes.Resources.download_16x16;
        #endregion
        private readonly BackgroundWorker bw;
        /// <summary>
        /// bw_DoWork writes these step fields on the worker thread and bw_ProgressChanged reads
        /// them on the UI thread, so they are volatile.
        /// </summary>
        private volatile int stepCount;
        private volatile int stepIndex;
        private volatile string stepTitle = "";

        /// <summary>
        /// Set only on the UI thread after a successful run, and read in DeviceManager_DeviceAdded,
        /// which may run on another thread.
        /// </summary>
        private volatile bool isSuccessed = false;

        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.LabelControl labelDesc;
        private DevExpress.XtraEditors.ProgressBarControl progressBarControl1;
        private DevExpress.XtraEditors.SimpleButton btnClose;
        private DevExpress.Utils.Taskbar.TaskbarAssistant taskbarAssistant;

        /// <summary>
        /// Only builds and wires the worker; nothing runs until OnShown calls RunWorkerAsync.
        /// </summary>
        public RestoreForm(Guid deviceISN)
        {
            InitializeComponent();

            this.deviceISN = deviceISN;

            // The 0–100 range matches the percentages passed to ReportProgress and the device's
            // audio progress events.
            this.progressBarControl1.Properties.Minimum = 0;
            this.progressBarControl1.Properties.Maximum = 100;
            this.progressBarControl1.ShowProgressInTaskBar = true;
            this.btnClose.Click += new EventHandler(btnClose_Click);

            // Hidden until a completion handler reveals it; with ControlBox off, the user cannot
            // dismiss the dialog mid-restore.
            this.btnClose.Visible = false;

            bw = new BackgroundWorker();
            bw.WorkerSupportsCancellation = true;
            bw.WorkerReportsProgress = true;
            bw.DoWork += new DoWorkEventHandler(bw_DoWork);
            bw.ProgressChanged += new ProgressChangedEventHandler(bw_ProgressChanged);
            bw.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bw_RunWorkerCompleted);
            // A closed form takes no more arrivals: Invoke on it would throw on DeviceManager's thread.
            this.FormClosed += delegate { DeviceManager.Default.DeviceAdded -= new EventHandler<DeviceAddedEventArgs>(DeviceManager_DeviceAdded); };
        }

        /// <summary>
        /// The InvokeRequired guard re-posts the call to the UI thread when it arrives elsewhere.
        /// For example, with stepTitle "[2/4] Restore Firmware", the label reads "[2/4] Restore
        /// Firmware: " followed by the reported text.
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
                if (string.IsNullOrEmpty(stepTitle))
                {
                    this.labelDesc.Text = e.UserState as string;
                }
                else
                {
                    this.labelDesc.Text = stepTitle + ": " + (e.UserState as string);
                }
            }
        }

        /// <summary>
        /// Loads the factory data for the model's name, passing the worker along, and rejects a
        /// null result or one whose Model.Id differs. The error shows both IDs as 8-digit hex (0x1A
        /// prints as 0000001a). The exception ends DoWork, so bw_RunWorkerCompleted shows its
        /// message.
        /// </summary>
        private DeviceRestoreData DownloadFactoryData(DeviceModel model)
        {
            DeviceRestoreData ret = new DeviceRestoreData(DeviceFactoryData.Load(model.Name, this.bw));
            if (ret.FactoryData == null)
            {
                throw new System.FormatException("Factory data format is invalid. Please try again.");
            }
            else if (ret.FactoryData.Model.Id != model.Id)
            {
                throw new System.FormatException(string.Format("Factory data MODEL_ID error({0:x8} <> {1:x8}). Please try again.", ret.FactoryData.Model.Id, model.Id));
            }
            return ret;
        }
        /// <summary>
        /// Sets the UI culture first, so SR strings built on this thread follow the application's
        /// language setting.
        /// </summary>
        void bw_DoWork(object sender, DoWorkEventArgs e)
        {
            System.Threading.Thread.CurrentThread.CurrentUICulture = GlobalSettings.Default.CurrentUICulture;
            var bw = sender as BackgroundWorker;

            // Four steps, so titles run "[1/4]" to "[4/4]"; each title is formatted with stepIndex
            // + 1 before its step starts.
            stepCount = 0;
            stepCount++;//get factory data stream
            stepCount++;//update firmware
            stepCount++;//download resource package
            stepCount++;//write audio
            stepIndex = 0;

            SoundDevice device = DeviceManager.Default.OpenDevice(deviceISN) as SoundDevice;

            stepTitle = string.Format("[{0}/{1}] Download factory data", stepIndex + 1, stepCount);

            DeviceRestoreData fctory = DownloadFactoryData(device.Information.Model);
            DeviceFactoryData factoryData = fctory.FactoryData;
            stepIndex++;
            #region 更新固件
            stepTitle = string.Format("[{0}/{1}] Restore Firmware", stepIndex + 1, stepCount);
            bw.ReportProgress(0, SR.FirmwareWriting);
            var firmware = fctory.GetFirmwareData();
            var firmwareVer = fctory.FactoryData.Firmware.Version;
            // Wrapping bw lets firmware progress reach bw_ProgressChanged under the "Restore
            // Firmware" title.
            DeviceFactoryData.UpdateFirmware(new SimpleBackgroundWorker(bw), device, firmware, firmwareVer, true);

            #endregion
            #region 重新加载固件

            // The audio and settings steps use this newly opened instance, not the one opened
            // before the firmware write.
            device = DeviceManager.Default.OpenDevice(deviceISN) as SoundDevice;

            #endregion

            // Audio events are attached to the new instance; their handlers write the label
            // directly, without the step prefix.
            device.WriteAudioProgressChanged += new EventHandler<ProgressChangedEventArgs>(device_WriteAudioProgressChanged);
            device.WriteAudioCompleted += new EventHandler<CompletedEventArgs>(device_WriteAudioCompleted);

            stepIndex++;
            stepTitle = string.Format("[{0}/{1}] Restore Audio", stepIndex + 1, stepCount);
            var resource=factoryData.LoadAudios(fctory.Package);

            device.Protocal.BandwidthVisible = true;
            DeviceFactoryData.WriteAudio(new SimpleBackgroundWorker(bw), device, resource, true, true);

            device.ReloadAllVehicles();

            stepIndex++;
            stepTitle = string.Format("[{0}/{1}] Restore settings", stepIndex + 1, stepCount);
            // The settings step writes configuration from the factory data downloaded in step one.
            DeviceFactoryData.WriteConfig(device,fctory.FactoryData);


            DevicePort port = null;
            // The finally block removes the port whenever AddDeviceForUpdateFirmware returned one,
            // even if subscribing throws.
            try
            {
                port = DeviceManager.Default.AddDeviceForUpdateFirmware(device);//成功后自动移除端口

                // The handler acts only after isSuccessed is set, which happens in
                // bw_RunWorkerCompleted once this method has returned.
                DeviceManager.Default.DeviceAdded += new EventHandler<DeviceAddedEventArgs>(DeviceManager_DeviceAdded);
            }
            finally
            {
                if (port != null)
                {
                    DeviceManager.Default.RemoveDeviceUpdateFirmware(port);//失败不会个自动移除端口，需要手动移除端口
                }
            }
            bw.ReportProgress(100, "Restore Finished.");
        }
        /// <summary>
        /// Error is checked before Cancelled. Only the success branch sets isSuccessed, which is
        /// what allows DeviceManager_DeviceAdded to close the dialog. The Close button appears in
        /// all three outcomes.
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
                    this.taskbarAssistant.ProgressMode = DevExpress.Utils.Taskbar.Core.TaskbarButtonProgressMode.Error;
                    this.taskbarAssistant.OverlayIcon = imageFailed;
                    this.labelDesc.Text = SR.FirmwareUpgradeError + " " + e.Error.Message;
                }
                else if (e.Cancelled)
                {
                    this.taskbarAssistant.ProgressMode = DevExpress.Utils.Taskbar.Core.TaskbarButtonProgressMode.Error;
                    this.taskbarAssistant.OverlayIcon = imageFailed;
                    this.labelDesc.Text = SR.FirmwareUpgradeCancelled;
                }
                else
                {
                    this.taskbarAssistant.ProgressMode = DevExpress.Utils.Taskbar.Core.TaskbarButtonProgressMode.Normal;
                    this.taskbarAssistant.OverlayIcon = imageFinished;
                    this.labelDesc.Text = SR.FirmwareUpgradeFinished;
                    isSuccessed = true;
                }
                this.btnClose.Visible = true;
            }
        }

        /// <summary>
        /// Both early returns come before InvokeRequired, so events for other ISNs, or any arriving
        /// before success, are dropped without a cross-thread call. Setting DialogResult closes the
        /// modal form.
        /// </summary>
        void DeviceManager_DeviceAdded(object sender, DeviceAddedEventArgs e)
        {
            if (e.Entry.ISN != deviceISN)
            {
                return;
            }

            if (!isSuccessed)
            {
                return;
            }

            if (this.InvokeRequired)
            {
                this.Invoke(new EventHandler<DeviceAddedEventArgs>(DeviceManager_DeviceAdded), new object[] { sender, e });
            }
            else
            {
                this.DialogResult = System.Windows.Forms.DialogResult.OK;
            }
        }

        /// <summary>
        /// DoEvents lets the newly shown form paint before the worker starts reporting.
        /// </summary>
        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            Application.DoEvents();

            bw.RunWorkerAsync();
        }


        /// <summary>
        /// Returns OK whatever the outcome, so the dialog result alone does not tell a caller
        /// whether the restore succeeded.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
        }

        /// <summary>
        /// Shows the audio-write outcome and reveals the Close button, independently of the
        /// worker's own completion handler.
        /// </summary>
        void device_WriteAudioCompleted(object sender, CompletedEventArgs e)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new EventHandler<CompletedEventArgs>(device_WriteAudioCompleted), new object[] { sender, e });
            }
            else
            {
                if (e.Error != null)
                {
                    this.labelDesc.Text = SR.AudioWriteError + " " + e.Error.Message;
                }
                else if (e.Cancelled)
                {
                    this.labelDesc.Text = SR.AudioWriteCancelled;
                }
                else
                {
                    this.labelDesc.Text = SR.AudioWriteFinished;
                }

                this.btnClose.Visible = true;
            }
        }

        /// <summary>
        /// Besides the bar and label, it sets the taskbar progress on a fixed 0–100 scale from the
        /// same percentage.
        /// </summary>
        void device_WriteAudioProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new EventHandler<ProgressChangedEventArgs>(device_WriteAudioProgressChanged), new object[] { sender, e });
            }
            else
            {

                this.progressBarControl1.EditValue = e.ProgressPercentage;
                this.labelDesc.Text = e.Description;

                this.taskbarAssistant.ProgressMode = DevExpress.Utils.Taskbar.Core.TaskbarButtonProgressMode.Normal;
                this.taskbarAssistant.ProgressMaximumValue = 100;
                this.taskbarAssistant.ProgressCurrentValue = e.ProgressPercentage;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Because ControlBox is false, the title bar offers no close box; the Close button is the
        /// only way out.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RestoreForm));
            this.labelDesc = new DevExpress.XtraEditors.LabelControl();
            this.progressBarControl1 = new DevExpress.XtraEditors.ProgressBarControl();
            this.btnClose = new DevExpress.XtraEditors.SimpleButton();
            this.taskbarAssistant = new DevExpress.Utils.Taskbar.TaskbarAssistant();
            ((System.ComponentModel.ISupportInitialize)(this.progressBarControl1.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // labelDesc
            // 
            resources.ApplyResources(this.labelDesc, "labelDesc");
            this.labelDesc.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelDesc.Appearance.Font")));
            this.labelDesc.Appearance.Options.UseFont = true;
            this.labelDesc.Appearance.Options.UseTextOptions = true;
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
            // taskbarAssistant
            // 
            this.taskbarAssistant.ParentControl = this;
            // 
            // RestoreForm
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
            this.Name = "RestoreForm";
            ((System.ComponentModel.ISupportInitialize)(this.progressBarControl1.Properties)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
