/*
 * Shows the connected device's firmware version, asks a web service for available releases, and
 * starts firmware updates from the newest release, from an older release picked from a list, or
 * from a local .bin file; a separate button opens a restore dialog for the device. Assigning
 * Device resets the pane's state and starts an asynchronous version query. Its completion handler
 * stores the newest release or an error text. UpdateUI then derives the information label and the
 * button states from the device, that result and whether the query is still running. Each click
 * handler disables its own button while it works and reports failures in a message box.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using SelneRia.Services;

namespace SelneRia.UI.Panels
{
    /// <summary>
    /// User control for updating the device firmware.
    /// </summary>
    public partial class FirmwareVersionPane : UserControl
    {
        /// <summary>
        /// Created once in the constructor and shared by the asynchronous query started from Device
        /// and by the blocking calls in the click handlers.
        /// </summary>
        private readonly RcxServices services;
        /// <summary>
        /// Null means the newest release is unknown. UpdateUI uses GetVersionsWorking to tell a
        /// pending query from a failed one.
        /// </summary>
        private VersionHistory latestVersion;
        /// <summary>
        /// Text appended to SR.RefreshFailed when no release is known. It is written by the
        /// completion handler and the update click handler, and reset to null whenever
        /// latestVersion is set.
        /// </summary>
        private volatile string latestVersionRefreshError;
        /// <summary>
        /// Cleared when Device changes and set by UpdateUI the first time a newer release is seen
        /// for that device.
        /// </summary>
        private volatile bool firmwareUpdateTipShown;
        protected ISoundDevice device;
        /// <summary>
        /// Kept so that a device change or a new update click can close a still-visible details
        /// window before going on.
        /// </summary>
        private VersionDetailsForm formVersionDetails;

        public FirmwareVersionPane()
        {
            this.InitializeComponent();

            // The handler is attached here, before the first GetVersionsAsync call in the Device
            // setter, so no completion is missed.
            this.services = new RcxServices(WebsiteUrls.Default.ApiUrl_ServicesBaseUrl);
            this.services.GetVersionsCompleted += this.firmwareService_GetVersionsCompleted;

            this.btnBrowse_Firmware.Click += new System.EventHandler(this.btnBrowse_Firmware_Click);
            this.btnUpdateToNewest.Click += new System.EventHandler(this.btnUpdateToNewest_Click);
            this.btnRestore.Click += new System.EventHandler(this.btnRestore_Click);
            this.btnOlderVersions.Click += new System.EventHandler(this.btnOlderVersions_Click);

            // Any exception from the theme lookup is swallowed so the constructor still completes.
            // The button then keeps the colors set by InitializeComponent.
            try
            {
                // Just set it to be highlightened
                this.btnUpdateToNewest.Appearance.BackColor = Brivono.Editors.AppTheme.Default.ColorHighlight; ;
                this.btnUpdateToNewest.Appearance.BackColor2 = Brivono.Editors.AppTheme.Default.ColorHighlight;
                this.btnUpdateToNewest.Appearance.BorderColor = Brivono.Editors.AppTheme.Default.ColorHighlight;
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Got or set an device to update firmware.
        /// </summary>
        public ISoundDevice Device
        {
            get
            {
                return this.device;
            }

            set
            {
                // Assigning the same instance again does not restart the version query; the value
                // must actually change to refresh.
                if (this.device == value)
                {
                   return;
                }

                this.device = value;
                // Clearing this lets UpdateUI treat the new device as one whose newer-release tip
                // has not been shown yet.
                this.firmwareUpdateTipShown = false;

                // Close current version detail window
                if (this.formVersionDetails != null && this.formVersionDetails.Visible == true)
                {
                    this.formVersionDetails.Close();
                    this.formVersionDetails = null;
                }

                if (this.device != null)
                {
                    // When the firmware is valid, the label shows three version components and the
                    // tooltip shows only the firmware version. Otherwise the label says invalid
                    // and the tooltip shows the bootloader version.
                    if (this.device.Information.FirmwareIsValid)
                    {
                        this.labelFirmwareVersion.Text = SR.FirmwareVersion + ": v" + this.device.Information.FirmwareVersion.ToString(3);
                        this.labelFirmwareVersion.ToolTip = string.Format("Firmware: v{1}",
                            this.device.Information.BootloaderVersion,
                            this.device.Information.FirmwareVersion);
                    }
                    else
                    {
                        this.labelFirmwareVersion.Text = SR.FirmwareVersion + ": (" + SR.Invalid + ")";
                        this.labelFirmwareVersion.ToolTip = string.Format("Bootloader: v{0}",
                            this.device.Information.BootloaderVersion,
                            this.device.Information.FirmwareVersion);
                    }
                    
                    // Clearing both before the query starts makes the UpdateUI call below show
                    // SR.Refreshing while GetVersionsWorking is true, instead of the previous
                    // device's result.
                    this.latestVersion = null;
                    this.latestVersionRefreshError = null;
                    this.services.GetVersionsAsync(this.device.Information, GlobalSettings.Default.CurrentUICulture);
                }

                // Also runs when Device is set to null; in that case it shows SR.RefreshFailed and
                // disables both update buttons.
                this.UpdateUI();
            }
        }

        private void btnRestore_Click(object sender, System.EventArgs e)
        {
            this.btnRestore.Enabled = false;

            try
            {
                // The default button is No, so pressing Enter does not start a restore. Any
                // exception from the confirmation or from RestoreForm is shown with the
                // upgrade-failed message.
                if (XtraMessageBox.Show(this.FindForm(), SR.Restore_EchoText, SR.Restore_Title,
                    MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2) != DialogResult.Yes)
                {
                    return;
                }
                // RestoreForm receives only the device's ISN, not firmware bytes.
                var frm = new RestoreForm(device.Information.ISN)
                {
                    ShowInTaskbar = true,
                    StartPosition = FormStartPosition.CenterParent
                };

                frm.ShowDialog(this);
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(this, SR.FirmwareUpgradeFailed + "\r\n\r\n" + ex.Message, SR.FirmwareUpgradeFailedTitle);
            }
            finally
            {
                this.btnRestore.Enabled = true;
            }
        }

        private void btnUpdateToNewest_Click(object sender, System.EventArgs e)
        {
            // Only the style is reset here. The finally block calls UpdateUI, which works out the
            // real enabled state again instead of simply turning the button back on.
            this.btnUpdateToNewest.Enabled = false;
            this.btnUpdateToNewest.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Default;
            
            try
            {
                byte[] firmware = null;

                // Try to get lastest version
                using (var wait = new WaitForm(this.FindForm(), SR.FirmwareUpgrade, SR.FirmwareUpgrading))
                {
                    wait.SetDescription(SR.GetFirmwareVersionList);
                    try
                    {
                        // The newest release is fetched again with a blocking call rather than
                        // taken from the cached value. A failure is recorded the same way the
                        // completion handler records it.
                        this.latestVersion = this.services.GetLastedVersion(this.device.Information.FirmwareId, GlobalSettings.Default.CurrentUICulture);
                        this.latestVersionRefreshError = null;

                    }
                    catch (Exception ex)
                    {
                        this.latestVersion = null;
                        this.latestVersionRefreshError = ex.Message;
                    }

                    // A failed fetch is turned into an exception, so it reaches the outer catch
                    // and is shown in the upgrade-failed box. The wait form is disposed as the
                    // exception leaves the using block.
                    if (this.latestVersion == null)
                    {
                        throw new Exception(this.latestVersionRefreshError);
                    }

                    // Equal versions count as current, so re-flashing the same release through
                    // this button ends with the SR.FirmwareIsLatest message.
                    if (this.device.Information.FirmwareVersion >= this.latestVersion.Version)
                    {
                        throw new Exception(SR.FirmwareIsLatest);
                    }
                }

                // Close current version detail window
                if (this.formVersionDetails != null && this.formVersionDetails.Visible == true)
                {
                    this.formVersionDetails.Close();
                    this.formVersionDetails = null;
                }

                // Show version detail window
                this.formVersionDetails = new VersionDetailsForm(this.latestVersion);
                this.formVersionDetails.ShowInTaskbar = false;
                this.formVersionDetails.StartPosition = FormStartPosition.CenterParent;
                // If the user cancels the details dialog, the method returns without downloading;
                // the finally block still refreshes the UI.
                if (this.formVersionDetails.ShowDialog(this.TopLevelControl) != DialogResult.OK)
                {
                    return;
                }

                using (var wait = new WaitForm(this.FindForm(), SR.FirmwareUpgrade, SR.FirmwareUpgrading))
                {
                    wait.SetDescription(SR.FirmwareDownloading);
                    try
                    {
                        // The download error is prefixed with SR.FirmwareDownloadFailed so the
                        // outer message box says which step failed.
                        firmware = this.services.GetFirmware(this.device.Information.FirmwareId, this.latestVersion);
                    }
                    catch (Exception ex)
                    {
                        throw new Exception(SR.FirmwareDownloadFailed + ex.Message);
                    }
                }

                // The downloaded bytes are handed to UpdateFirmwareForm together with the current
                // device.
                var frm = new UpdateFirmwareForm(this.Device, firmware)
                {
                    ShowInTaskbar = false,
                    StartPosition = FormStartPosition.CenterParent
                };
                frm.ShowDialog(this);
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(this, SR.FirmwareUpgradeFailed + "\r\n\r\n" + ex.Message, SR.FirmwareUpgradeFailedTitle);
            }
            finally
            {
                // Because latestVersion was just re-fetched, a failed fetch here leaves
                // latestVersion null. The pane then shows the error text and disables both update
                // buttons.
                this.UpdateUI();
            }
        }

        private void btnOlderVersions_Click(object sender, System.EventArgs e)
        {
            this.btnOlderVersions.Enabled = false;

            try
            {
                byte[] firmware = null;
                System.Collections.Generic.IDictionary<Version, VersionHistory> versions = null;
                VersionHistory selectedVersion = null;

                // Get all available version
                using (var wait = new WaitForm(this.FindForm(), SR.FirmwareUpgrade, SR.FirmwareUpgrading))
                {
                    wait.SetDescription(SR.ConnectingToServer);
                    // Exceptions from this call are not wrapped, so they reach the outer catch
                    // with the service's own message.
                    versions = this.services.GetVersions(this.device.Information.FirmwareId, GlobalSettings.Default.CurrentUICulture);
                }

                // Show all available versions
                var form = new FirmwareVersionForm(versions);
                form.ShowInTaskbar = false;
                form.StartPosition = FormStartPosition.CenterParent;
                if (form.ShowDialog(this.TopLevelControl) != DialogResult.OK)
                {
                    return;
                }

                // The release chosen in FirmwareVersionForm is the one downloaded. Unlike the
                // newest-release path, its version is not compared with the device's.
                selectedVersion = form.SelectedVersion;

                // Download firmware data
                try
                {
                    // The download runs without a wait form and blocks the UI thread until it
                    // finishes.
                    firmware = this.services.GetFirmware(this.device.Information.FirmwareId, selectedVersion);
                }
                catch (Exception ex)
                {
                    throw new Exception(SR.FirmwareDownloadFailed + ex.Message);
                }

                var frm = new UpdateFirmwareForm(this.Device, firmware)
                {
                    ShowInTaskbar = false,
                    StartPosition = FormStartPosition.CenterParent
                };
                frm.ShowDialog(this);
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(this, SR.FirmwareUpgradeFailed + "\r\n\r\n" + ex.Message, SR.FirmwareUpgradeFailedTitle);
            }
            finally
            {
                // This button is set back to enabled directly, without going through UpdateUI.
                this.btnOlderVersions.Enabled = true;
            }
        }

        /// <summary>
        /// Handles the end of the asynchronous query in one of three ways: cancelled, failed, or
        /// finished with data. In every case it then calls UpdateUI.
        /// </summary>
        private void firmwareService_GetVersionsCompleted(object sender, FirmwareVersionsEventArgs e)
        {
            if (e.Cancelled == true)
            {
                this.latestVersion = null;
                // The fixed text "Cancelled." is shown after SR.RefreshFailed in the information
                // label.
                this.latestVersionRefreshError = "Cancelled.";
            }
            else if (e.Error != null)
            {
                this.latestVersion = null;
                this.latestVersionRefreshError = e.Error.Message;
            }
            else
            {
                var result = e.Data;
                // A null or empty result is treated as a failure with the generic text "Error.".
                if (result == null || !result.Any())
                {
                    this.latestVersion = null;
                    this.latestVersionRefreshError = "Error.";
                }
                else
                {
                    // The last entry in the dictionary's enumeration order is taken as the newest
                    // release. An empty result is handled above like a null one.
                    this.latestVersion = result.Last().Value;
                    this.latestVersionRefreshError = null;
                }
            }

            this.UpdateUI();
        }

        /// <summary>
        /// Maps the current state to the label and buttons. With no device, both update buttons are
        /// disabled. With no known release, the label shows refreshing or failed and both update
        /// buttons are disabled. Otherwise the device version is compared with the newest one. For
        /// example, device 1.2.0 against newest 1.3.0 shows SR.NewVersionAvailable with "1.3.0" and
        /// enables the highlighted update button.
        /// </summary>
        private void UpdateUI()
        {
            if (this.device == null)
            {
                this.labelFirmwareInformation.Text = SR.RefreshFailed;
                this.btnUpdateToNewest.Enabled = false;
                this.btnUpdateToNewest.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Default;
                this.btnOlderVersions.Enabled = false;
                return;
            }

            // Check latest version
            if (this.latestVersion == null)
            {
                // A null release while the query is still running means "still loading" rather
                // than "failed".
                if (this.services.GetVersionsWorking == true)
                {
                    this.labelFirmwareInformation.Text = SR.Refreshing;

                    this.btnUpdateToNewest.Enabled = false;
                    this.btnUpdateToNewest.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Default;
                    this.btnOlderVersions.Enabled = false;
                }
                else
                {
                    this.labelFirmwareInformation.Text = SR.RefreshFailed + " " + this.latestVersionRefreshError;

                    this.btnUpdateToNewest.Enabled = false;
                    this.btnUpdateToNewest.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Default;
                    this.btnOlderVersions.Enabled = false;
                }
                return;
            }

            // Check if current version is the latest version
            var isLatestVersion = this.device.Information.FirmwareVersion >= this.latestVersion.Version;

            if (isLatestVersion == true)
            {
                this.labelFirmwareInformation.Text = string.Format(SR.IsNewest, this.device.Information.FirmwareVersion.ToString(3));
            }
            else
            {
                this.labelFirmwareInformation.Text = string.Format(SR.NewVersionAvailable, this.latestVersion.Version.ToString(3));
            }

            // Button 'btnUpdateToNewest'
            if (isLatestVersion == true)
            {
                this.btnUpdateToNewest.Enabled = false;
                this.btnUpdateToNewest.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Default;
                // Once a release is known, older versions can be picked whether or not the device
                // is current.
                this.btnOlderVersions.Enabled = true;
            }
            else
            {
                
                this.btnUpdateToNewest.Enabled = true;
                this.btnUpdateToNewest.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
                this.btnOlderVersions.Enabled = true;
            }

            // Show tip
            if (isLatestVersion == false && this.firmwareUpdateTipShown == false)
            {
                // Only the flag is set here; nothing else is shown.
                this.firmwareUpdateTipShown = true;
            }
        }

        private void btnBrowse_Firmware_Click(object sender, System.EventArgs e)
        {
            this.btnBrowse_Firmware.Enabled = false;

            try
            {
                // With no device the handler returns at once; the finally block still re-enables
                // the button.
                if (this.Device == null)
                {
                    return;
                }

                var fd = new OpenFileDialog();
                fd.Multiselect = false;
                // The filter has two entries, firmware .bin files first and all files second, so
                // .bin is preselected.
                fd.Filter = SR.FirmwareFile + " (*.bin)|*.bin|All files (*.*)|*.*";
                fd.Title = SR.SelectFirmwareFile;
                if (fd.ShowDialog(this) == DialogResult.OK)
                {
                    byte[] firmware = null;
                    try
                    {
                        // The whole file is read into memory. A read error is reported with
                        // SR.FirmwareLoadFailed and the method returns without opening the update
                        // form.
                        firmware = File.ReadAllBytes(fd.FileName);
                    }
                    catch (Exception ex)
                    {
                        XtraMessageBox.Show(this, SR.FirmwareLoadFailed + "\r\n" + ex.Message, SR.Error);
                        return;
                    }
                    // The bytes go to UpdateFirmwareForm exactly as read from disk.
                    var frm = new UpdateFirmwareForm(this.Device, firmware)
                    {
                        ShowInTaskbar = false,
                        StartPosition = FormStartPosition.CenterParent
                    };
                    frm.ShowDialog(this);
                }
            }
            finally
            {
                this.btnBrowse_Firmware.Enabled = true;
            }
        }
    }
}
