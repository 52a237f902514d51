/*
 * Runs one write of an audio resource package to a sound device inside a modal progress dialog. A
 * static WriteAudio entry point first resolves which connected device to use and then shows the
 * form. Once the form is shown, it loads the package parts, opens the device, checks its firmware,
 * gets a license and starts an asynchronous write. The license comes from the package, a cached
 * file, or an online request with an optional login. Device progress and completion events are
 * marshalled back to the UI thread, and each failure step writes its message into the title and
 * label and relabels the button Close.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using DevExpress.XtraEditors;
using Common.Logging;
using DevExpress.Utils.Taskbar.Core;
using DevExpress.Utils.Taskbar;
using System.IO;
using SelneRia.Devices;
using SelneRia.Themes;
using SelneRia.UI;

namespace SelneRia
{
    public partial class WriteAudioForm : XtraForm
    {
        private static readonly ILog log = LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
        /// <summary>
        /// Overlay icons for the taskbar button in the finished, failed and in-progress states.
        /// </summary>
        private Bitmap imageFinished = Resources.apply_16x16, imageFailed = Resources.cancel_16x16, imageWritting = Resources.download_16x16;
        /// <summary>
        /// Set once in the constructor. deviceEntry and package are null-checked there, but
        /// settings may stay null, which only disables the login retry in StartWork.
        /// </summary>
        private readonly DeviceEntry currentDeviceEntry = null;
        private readonly byte vehicleId = 0, customId = 0;
        private readonly ResourcePackage package = null;
        private readonly IUserSettings settings = null;
        /// <summary>
        /// Opened in StartWork and still null if the package or connect step fails. OnClosing and
        /// btnClose_Click test it before touching the device.
        /// </summary>
        private SoundDevice device = null;

        public WriteAudioForm(IUserSettings settings, DeviceEntry deviceEntry, byte vehicleId, byte customId, ResourcePackage package)
        {
            this.settings = settings;
            // These checks run before InitializeComponent, so a bad argument throws before any
            // control exists. The static WriteAudio callers catch it and show it in a message box.
            if (deviceEntry == null) throw new ArgumentNullException("deviceEntry", "device cannot be null.");
            if (package == null) throw new ArgumentNullException("package", "package cannot be null.");

            this.currentDeviceEntry = deviceEntry;
            this.vehicleId = vehicleId;
            this.customId = customId;
            this.package = package;

            InitializeComponent();

            // The 0 to 100 range matches the ProgressPercentage values that the progress handler
            // writes. ShowProgressInTaskBar mirrors the bar on the taskbar button.
            this.progressBarControl1.Properties.Minimum = 0;
            this.progressBarControl1.Properties.Maximum = 100;
            this.progressBarControl1.ShowProgressInTaskBar = true;
            this.btnClose.Click += new EventHandler(btnClose_Click);
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            this.btnClose.Text = "Cancel";
            // StartWork runs synchronously on the UI thread and can block on the license request
            // or a login dialog. Pending messages are pumped first so the form can draw itself and
            // its Cancel label.
            Application.DoEvents();
            StartWork();
        }

        protected override void OnClosing(CancelEventArgs e)
        {
            // Handlers are detached before cancelling, so progress or completion raised after
            // closing no longer reaches this form's controls.
            if (device != null)
            {
                device.WriteAudioProgressChanged -= device_WriteAudioProgressChanged;
                device.WriteAudioCompleted -= device_WriteAudioCompleted;
                device.CancelWriteAudioAsync();
            }
            base.OnClosing(e);
        }

        private void StartWork()
        {
            AudioResource resource = null;
            SoundData soundData = null;
            byte[] soundSettings = null;
            byte[] soundLicense = null;
            // If reading the package fails, the exception message is shown and the method stops.
            // Because device is still null, Close then just ends the dialog.
            try
            {
                resource = package.Resource as AudioResource;
                soundData = package.GetSoundData();
                soundSettings = package.GetSoundSettings();
                soundLicense = package.GetSoundLicense();
            }
            catch (Exception ex)
            {
                log.Error(ex);
                this.taskbarAssistant.OverlayIcon = imageFailed;
                this.Text = SR.WriteFailed;
                this.labelDesc.Text = ex.Message;
                this.btnClose.Text = "Close";
                return;
            }

            try
            {
                // The result is cast to SoundDevice, so a device of another kind gives null. That
                // case is reported like a failed connect, with the compatible-device-not-found
                // message.
                device = DeviceManager.Default.OpenDevice(currentDeviceEntry.ISN) as SoundDevice;
                if (device == null) throw new Exception("Device connect failed.");
            }
            catch (Exception ex)
            {
                log.Error(ex);
                this.taskbarAssistant.OverlayIcon = imageFailed;
                this.Text = SR.WriteFailed;
                this.labelDesc.Text = SR.CompatibleDeviceNotFound;
                this.btnClose.Text = "Close";
                return;
            }

            // This check returns before any event subscription, so nothing is attached to the
            // device when the firmware is invalid.
            if (device.Information.FirmwareIsValid == false)
            {
                this.taskbarAssistant.OverlayIcon = imageFailed;
                this.Text = SR.WriteFailed;
                this.labelDesc.Text = "Firmware is invalid. Please upgrade the firmware for your device.";
                this.btnClose.Text = "Close";
                return;
            }

            // Subscribed before the license step so the handlers are in place when WriteAudioAsync
            // starts. OnClosing detaches them.
            device.WriteAudioProgressChanged += device_WriteAudioProgressChanged;
            device.WriteAudioCompleted += device_WriteAudioCompleted;

            // A license bundled in the package is used as is. Otherwise the cached license file
            // for this device and resource is tried, and a read error leaves soundLicense null so
            // the online request below runs.
            if (soundLicense == null)
            {
                string licenseFilename = GlobalSettings.Default.GetLicenseFile(device.Id, resource.Id);
                if (File.Exists(licenseFilename))
                {
                    try
                    {
                        soundLicense = File.ReadAllBytes(licenseFilename);
                    }
                    catch (Exception)
                    {
                        soundLicense = null;
                    }
                }
            }
            // Repeats until a license arrives. A RequestException, any other error without a login
            // prompt, or a declined login returns. A successful login breaks only the inner loop,
            // so the request is sent again.
            while (soundLicense == null)
            {
                try
                {
                    soundLicense = new LicenseRequest().Request(soundData.Id, device.Information.ISN, (uint)device.Information.RegionId);
                    // A null reply becomes an exception so it reaches the generic handler below,
                    // where its message is tested against the login text.
                    if (soundLicense == null) throw new Exception("License Request Failed, Please log in to buy the resource.");
                }
                catch (RequestException ex)
                {
                    this.Text = "Sound license is invalid";
                    this.labelDesc.Text = "License Request Failed: " + ex.Message;
                    this.btnClose.Text = "Close";
                    return;
                }
                catch (Exception ex)
                {
                    // The login prompt is offered only when the message contains a fixed text and
                    // settings were supplied. Otherwise the error is shown and the method returns.
                    if (ex.Message.Contains("登录") && this.settings != null)
                    {
                        var loginForm = new LoginForm2(this.settings);
                        loginForm.Text = SR.Login;
                        loginForm.StartPosition = FormStartPosition.CenterParent;
                        loginForm.ShowInTaskbar = false;
                        // The login dialog is shown again after each failed login, with the error
                        // in ErrorMessage. Any result other than OK abandons the write.
                        while (true)
                        {
                            if (loginForm.ShowDialog(this) != DialogResult.OK)
                            {
                                this.taskbarAssistant.OverlayIcon = imageFailed;
                                this.Text = "Sound license is invalid";
                                this.labelDesc.Text = "License Request Failed: " + ex.Message;
                                this.btnClose.Text = "Close";
                                return;
                            }

                            try
                            {
                                // The wait form is disposed as soon as Login returns or throws,
                                // and only a successful login reaches the break.
                                using (var wf = new WaitForm(this, SR.Member_Waiting, "Try to login..."))
                                {
                                    SessionManager.Default.Login();
                                }
                                break;
                            }
                            catch (Exception ex2)
                            {
                                loginForm.ErrorMessage = ex2.Message;
                            }
                        }
                    }
                    else
                    {
                        this.Text = "Sound license is invalid";
                        this.labelDesc.Text = "License Request Failed: " + ex.Message;
                        this.btnClose.Text = "Close";
                        return;
                    }
                }
            }

            try
            {
                SoundConfigFile config = null;
                // Sound settings are optional. Without them, a null config is passed to
                // WriteAudioAsync.
                if (soundSettings != null)
                {
                    config = new SoundConfigFile();
                    config.FromBytes(soundSettings, 0, soundSettings.Length);
                }

                this.taskbarAssistant.OverlayIcon = imageWritting;
                if (GlobalSettings.Default.AdvancedMode)
                {
                    device.Protocal.BandwidthVisible = true;
                }
                // This call returns at once and the outcome arrives later through
                // device_WriteAudioCompleted. Errors raised while starting the write are shown by
                // the catch below.
                device.WriteAudioAsync(vehicleId, customId, soundLicense, soundData, config);
            }
            catch (Exception ex)
            {
                this.taskbarAssistant.OverlayIcon = imageFailed;
                this.Text = SR.WriteFailed;
                this.labelDesc.Text = SR.AudioWriteError + " " + ex.Message;
                this.btnClose.Text = "Close";
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            // While a write runs, the button cancels it and leaves the dialog open, and the
            // completion handler then reports the cancel. Otherwise, setting DialogResult closes
            // the modal dialog.
            if (device != null && device.WriteAudioRunning)
            {
                device.CancelWriteAudioAsync();
            }
            else
            {
                this.DialogResult = DialogResult.OK;
            }
        }

        void device_WriteAudioCompleted(object sender, CompletedEventArgs e)
        {
            // Invoke reruns the handler on the UI thread and blocks the device's thread until it
            // finishes, so controls are only touched from the UI thread.
            if (this.InvokeRequired)
            {
                this.Invoke(new EventHandler<CompletedEventArgs>(device_WriteAudioCompleted), sender, e);
                return;
            }
            // Error is tested before Cancelled, so a run that both failed and was cancelled is
            // reported as an error.
            if (e.Error != null)
            {
                // When the device rejects the license, the cached license file for this device and
                // resource is deleted, so the next attempt skips the cache and requests a new one.
                // A failed delete is ignored.
                if ((e.Error is DeviceLicenseException) && currentDeviceEntry != null)
                {
                    string licenseFile = GlobalSettings.Default.GetLicenseFile(currentDeviceEntry.ISN, package.Resource.Id);
                    if (File.Exists(licenseFile))
                    {
                        try
                        {
                            File.Delete(licenseFile);
                        }
                        catch (Exception)
                        {
                        }
                    }
                }

                // Both failure and cancel put the taskbar progress into Error mode, while success
                // sets it back to Normal.
                this.taskbarAssistant.ProgressMode = TaskbarButtonProgressMode.Error;
                this.taskbarAssistant.OverlayIcon = imageFailed;
                this.labelDesc.Text = SR.AudioWriteError + " " + e.Error.Message;
                this.btnClose.Text = "Close";
                this.btnClose.Visible = true;
            }
            else if (e.Cancelled)
            {
                this.taskbarAssistant.ProgressMode = TaskbarButtonProgressMode.Error;
                this.taskbarAssistant.OverlayIcon = imageFailed;
                this.btnClose.Text = "Close";
                this.btnClose.Visible = true;
                this.labelDesc.Text = SR.AudioWriteCancelled;
            }
            else
            {
                this.taskbarAssistant.ProgressMode = TaskbarButtonProgressMode.Normal;
                this.taskbarAssistant.OverlayIcon = imageFinished;
                this.btnClose.Text = "Close";
                this.btnClose.Visible = true;
                this.labelDesc.Text = SR.AudioWriteFinished;
            }
        }

        void device_WriteAudioProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new EventHandler<ProgressChangedEventArgs>(device_WriteAudioProgressChanged), sender, e);
                return;
            }
            // EditValue takes the percentage directly because the bar's range is 0 to 100. The
            // taskbar is set to Normal mode with the same maximum on every report.
            this.progressBarControl1.EditValue = e.ProgressPercentage;
            this.labelDesc.Text = e.Description;

            this.taskbarAssistant.ProgressMode = TaskbarButtonProgressMode.Normal;
            this.taskbarAssistant.ProgressMaximumValue = 100;
            this.taskbarAssistant.ProgressCurrentValue = e.ProgressPercentage;
        }

        /// <summary>
        /// Picks or validates the target device. With no entry and at least one device connected,
        /// it takes the first device sharing Vehicle, Aircraft or Boat with productType, or simply
        /// the first device when checkDevice is false. A given entry is checked only when
        /// checkDevice is set, and a null result throws the compatible-device-not-found message.
        /// </summary>
        private static DeviceEntry GetDefaultDevice(VehicleTypes productType, DeviceEntry deviceEntry, bool checkDevice = true)
        {
            if (deviceEntry == null)
            {
                if (DeviceManager.Default.ConnectedDeviceCount > 0)
                {
                    if (checkDevice)
                    {
                        foreach (var item in DeviceManager.Default.GetDevices())
                        {
                            var deivceType = VehicleTypes.Vehicle;
                            // Types are tested as bit flags, so a device and product with several
                            // types match on any type they share. For example, a Vehicle|Boat
                            // device matches a Boat product on the third test.
                            if ((item.VehicleTypes & deivceType) == deivceType
                                && (productType & deivceType) == deivceType)
                            {
                                deviceEntry = item;
                                break;
                            }
                            deivceType = VehicleTypes.Aircraft;
                            if ((item.VehicleTypes & deivceType) == deivceType
                                && (productType & deivceType) == deivceType)
                            {
                                deviceEntry = item;
                                break;
                            }
                            deivceType = VehicleTypes.Boat;
                            if ((item.VehicleTypes & deivceType) == deivceType
                                && (productType & deivceType) == deivceType)
                            {
                                deviceEntry = item;
                                break;
                            }
                        }
                    }
                    else
                    {
                        deviceEntry = DeviceManager.Default.GetDevices()[0];
                    }
                }
            }
            else if (checkDevice)
            {
                bool compatible = false;
                foreach (var vt in new VehicleTypes[] { VehicleTypes.Vehicle, VehicleTypes.Boat, VehicleTypes.Aircraft })
                {
                    if ((deviceEntry.VehicleTypes & vt) == vt
                        && (productType & vt) == vt)
                    {
                        compatible = true;
                        break;
                    }
                }
                // For example, a Boat device with a Vehicle product fails all three tests and
                // throws with SR.Boat in the message. Only a single-type device gets a name, so a
                // combined flag value leaves dti null and the type appears empty.
                if (!compatible)
                {
                    string dti = null;
                    switch (deviceEntry.VehicleTypes)
                    {
                        case VehicleTypes.Vehicle: dti = SR.Vehicle; break;
                        case VehicleTypes.Aircraft: dti = SR.Aircraft; break;
                        case VehicleTypes.Boat: dti = SR.Boat; break;
                        default: break;
                    }
                    throw new Exception(string.Format("Incompatible resources. This device can ONLY install {0} resource.", dti));
                }
            }

            if (deviceEntry == null)
                throw new Exception(SR.CompatibleDeviceNotFound);
            return deviceEntry;
        }

        public static void WriteAudio(IWin32Window owner, IUserSettings settings, DeviceEntry deviceEntry, byte vehicleId, ResourcePackage package, byte customId = 0, bool checkDevice = true)
        {
            try
            {
                // ProductType drives the device choice. Errors from device resolution or the
                // constructor are logged and shown in a message box, while failures during the
                // write stay inside the form. The caller keeps ownership of package.
                var resource = package.Resource as AudioResource;
                deviceEntry = GetDefaultDevice(resource.ProductType, deviceEntry, checkDevice);

                WriteAudioForm chf = new WriteAudioForm(settings, deviceEntry, vehicleId, customId, package);
                chf.StartPosition = FormStartPosition.CenterParent;
                chf.ShowDialog(owner);
            }
            catch (Exception ex)
            {
                log.Error(ex);
                XtraMessageBox.Show(owner, ex.Message, SR.WriteFailed);
            }
        }

        public static void WriteAudio(IWin32Window owner, IUserSettings settings, DeviceEntry deviceEntry, byte vehicleId, string packageFile, byte customId = 0, bool checkDevice = true)
        {
            try
            {
                // ShowDialog blocks until the form closes, so the package opened from the zip
                // stays alive for the whole write and is disposed afterwards.
                using (var package = ResourcePackage.FromZip(packageFile))
                {
                    var resource = package.Resource as AudioResource;
                    deviceEntry = GetDefaultDevice(resource.ProductType, deviceEntry, checkDevice);

                    WriteAudioForm chf = new WriteAudioForm(settings, deviceEntry, vehicleId, customId, package);
                    chf.StartPosition = FormStartPosition.CenterParent;
                    chf.ShowDialog(owner);
                }
            }
            catch (Exception ex)
            {
                log.Error(ex);
                XtraMessageBox.Show(owner, ex.Message, SR.WriteFailed);
            }
        }
    }
}
