/*
 * Runs a firmware update on one sound device in a modal dialog and closes it once the updated
 * device comes back. OnShown starts a BackgroundWorker with the firmware bytes. bw_DoWork opens a
 * dedicated port, switches the device into boot-loader mode if needed, writes the firmware and
 * waits, reporting progress that bw_ProgressChanged shows. bw_RunWorkerCompleted shows the outcome
 * and the close button, and sets isSuccessed on success. Only after that does a DeviceAdded event
 * carrying the same ISN end the dialog with OK.
 */
using System;
using System.Windows.Forms;
using Brivono;
using SelneRia.Devices;
using SelneRia.UI;
using System.ComponentModel;
using System.Threading;
using System.Resources;

namespace SelneRia
{
    public partial class UpdateFirmwareForm : DevExpress.XtraEditors.XtraForm
    {
        readonly ISoundDevice device;
        readonly byte[] firmwareData;
        readonly BackgroundWorker bw;
        /// <summary>
        /// ISN captured at construction, used to recognise this device when DeviceManager reports
        /// it again.
        /// </summary>
        readonly Guid deviceISN = Guid.Empty;
        /// <summary>
        /// Written on the UI thread when the work completes, and read from
        /// DeviceManager_DeviceAdded, which may run on another thread.
        /// </summary>
        volatile bool isSuccessed = false;

        public UpdateFirmwareForm(ISoundDevice device, byte[] firmwareData)
        {
            this.InitializeComponent();
            this.device = device;
            this.deviceISN = device.Information.ISN;
            this.firmwareData = firmwareData;

            this.progressBarControl1.Properties.Minimum = 0;
            this.progressBarControl1.Properties.Maximum = 100;
            this.progressBarControl1.ShowProgressInTaskBar = true;
            this.btnClose.Click += new EventHandler(btnClose_Click);
            this.btnClose.Visible = false;

            this.bw = new BackgroundWorker();
            this.bw.WorkerSupportsCancellation = true;
            this.bw.WorkerReportsProgress = true;
            this.bw.DoWork += new DoWorkEventHandler(bw_DoWork);
            this.bw.ProgressChanged += new ProgressChangedEventHandler(bw_ProgressChanged);
            this.bw.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bw_RunWorkerCompleted);

            // Lets the device, once it reappears, close the dialog after a successful write.
            DeviceManager.Default.DeviceAdded += new EventHandler<DeviceAddedEventArgs>(DeviceManager_DeviceAdded);
            // A closed form takes no more arrivals: Invoke on it would throw on DeviceManager's thread.
            this.FormClosed += delegate { DeviceManager.Default.DeviceAdded -= new EventHandler<DeviceAddedEventArgs>(DeviceManager_DeviceAdded); };
        }

        void bw_ProgressChanged(object sender, System.ComponentModel.ProgressChangedEventArgs e)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new EventHandler<System.ComponentModel.ProgressChangedEventArgs>(bw_ProgressChanged), sender, e);
                return;
            }

            this.progressBarControl1.EditValue = e.ProgressPercentage;
            this.labelDesc.Text = e.UserState as String;
        }

        void bw_DoWork(object sender, DoWorkEventArgs e)
        {
            Thread.CurrentThread.CurrentUICulture = GlobalSettings.Default.CurrentUICulture;

            BackgroundWorker bw = sender as BackgroundWorker;
            // The firmware arrives as the worker argument passed by OnShown.
            byte[] fwData = e.Argument as Byte[];

            DevicePort dp = null;
            Protocal protocal = null;
            SelneRia.Devices.EssVersion1.Messaging.Version1Actions action = null;
            try
            {
                DeviceModel model = this.device.Information.Model;
                // A separate port is opened for the update; the finally block removes it again
                // whether the work succeeds or throws.
                dp = DeviceManager.Default.AddDeviceForUpdateFirmware(this.device);
                System.Threading.Thread.Sleep(1000);    //wait to find new device.
                protocal = new Protocal(dp.EndPoint);
                SelneRia.Devices.SoundDevice.UpdateProtocal(model.DeviceType, protocal);
                action = new SelneRia.Devices.EssVersion1.Messaging.Version1Actions(protocal);

                protocal.IsSupportedMultiRW = protocal.CheckSupportedMultiRW();

                bw.ReportProgress(0, SR.FirmwareWriting);
                // A device not already in boot-loader mode is told to restart into it. The old
                // protocol is disposed, and after a 20-second wait a new one is built on the same
                // endpoint.
                if (!protocal.IsBootLoader())
                {
                    action.RunToBootLoader();
                    protocal.Dispose();
                    protocal = null;
                    bw.ReportProgress(0, "Wait for device reboot (20s)...");
                    const int c_time = 20;
                    for (int i = 0; i < c_time; i++)
                    {
                        // Integer steps of 100/20 = 5, so the bar moves 0, 5, ... 95 during the
                        // wait.
                        bw.ReportProgress(i * (100 / c_time), String.Format("Wait for device reboot ({0}s)...", c_time - i));
                        System.Threading.Thread.Sleep(1000);    //wait to find new device.
                    }
                    // reget protocal
                    protocal = new Protocal(dp.EndPoint);
                    SelneRia.Devices.SoundDevice.UpdateProtocal(model.DeviceType, protocal);
                    action = new SelneRia.Devices.EssVersion1.Messaging.Version1Actions(protocal);

                    protocal.IsSupportedMultiRW = protocal.CheckSupportedMultiRW();
                }

                // Checked again after any restart. If the device is still not in boot-loader mode
                // the work aborts, and the exception reaches bw_RunWorkerCompleted as e.Error.
                if (!protocal.IsBootLoader())
                {
                    throw new Exception("Failed to switch bootLoader mode.");
                }

                SimpleBackgroundWorker sbw = new SimpleBackgroundWorker(bw);
                action.WriteFirmwareFileToDevice(sbw, fwData);
                protocal.Dispose();
                protocal = null;
                bw.ReportProgress(0, "write finished. wait 10s...");
                for (int i = 0; i < 10; i++)
                {
                    // Progress runs 10, 19, ... 91 over the ten seconds, then reaches 100 with the
                    // finished text.
                    bw.ReportProgress(10 + i * 9, String.Format("write finished. wait {0}s...", 10 - i));
                    System.Threading.Thread.Sleep(1000);    //wait to find new device.
                }
                bw.ReportProgress(100, SR.FirmwareUpgradeFinished);
            }
            finally
            {
                if (protocal != null)
                    protocal.Dispose();
                protocal = null;

                if (dp != null)
                    DeviceManager.Default.RemoveDeviceUpdateFirmware(dp);
            }
        }

        void bw_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Marshals to the UI thread before touching controls when raised elsewhere.
            if (this.InvokeRequired)
            {
                this.Invoke(new EventHandler<RunWorkerCompletedEventArgs>(bw_RunWorkerCompleted), sender, e);
                return;
            }
            // An error takes priority over cancellation. Only a run that neither threw nor was
            // cancelled counts as success and arms DeviceManager_DeviceAdded.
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
                this.isSuccessed = true;
            }

            this.btnClose.Visible = true;
        }

        void DeviceManager_DeviceAdded(object sender, DeviceAddedEventArgs e)
        {
            // Ignores other devices and any arrival before success. Invoke is used only after both
            // checks, so unrelated events never block on the UI thread.
            if (e.Entry.ISN != this.deviceISN)
            {
                return;
            }

            if (!this.isSuccessed)
            {
                return;
            }

            if (this.InvokeRequired)
            {
                this.Invoke(new EventHandler<DeviceAddedEventArgs>(DeviceManager_DeviceAdded), sender, e);
                return;
            }

            // Setting DialogResult closes the modal dialog.
            this.DialogResult = DialogResult.OK;
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);

            // Processes pending messages so the form can finish painting before the worker starts.
            Application.DoEvents();

            this.bw.RunWorkerAsync(this.firmwareData);
        }

        void btnClose_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
        }
    }
}
