/*
 * Lets the user flash the device's firmware in three ways: the newest build from FirmwareService,
 * an older version picked in FirmwareVersionForm, or a local .bin file. Each path ends by handing
 * the firmware bytes to a modal UpdateFirmwareForm for the current Device. The version list is
 * fetched on the first Navigate and kept in versions; the Upgrade and Restore handlers fetch it
 * again and overwrite it. Each button disables itself while its handler runs and is re-enabled in
 * a finally block, and errors are shown in a message box.
 */
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using SelneRia.Services;
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;

namespace SelneRia.UI.Devices.EssVersion1.Common
{
    public partial class PanelUpdateFirmware : SelneRia.UI.DetailPanel
    {
        private readonly FirmwareService service;
        /// <summary>
        /// Null until a fetch succeeds, which makes Navigate retry the fetch each time until one
        /// works.
        /// </summary>
        private IDictionary<Version, VersionHistory> versions;

        public PanelUpdateFirmware()
            : base()
        {
            this.InitializeComponent();

            this.Key = "firmware";
            this.Title = "Firmware upgrade";
            this.Description = "";
            this.btnBrowse_Firmware.Click += btnBrowse_Firmware_Click;
            btnUpdateToNewest.Click += btnUpdateToNewest_Click;
            btnRestore.Click += btnRestore_Click;

            this.service = FirmwareService.Default;
        }

        public override void Navigate()
        {
            base.Navigate();

            if (this.versions == null)
            {
                this.RefreshInformation();
            }            
        }

        private void btnUpdateToNewest_Click(object sender, EventArgs e)
        {
            btnUpdateToNewest.Enabled = false;
            try
            {
                byte[] firmware = null;
                // The wait form is disposed when this block ends, so it is closed before the
                // update dialog opens.
                using (var wait = new WaitForm(this.FindForm(), SR.FirmwareUpgrade, SR.FirmwareUpgrading))
                {
                    wait.SetDescription(SR.FirmwareDownloading);

                    versions = this.service.GetVersions(this.device.Information.FirmwareId, GlobalSettings.Default.CurrentUICulture);
                    // Takes the dictionary's last entry as the newest version; an empty list makes
                    // Last throw, and that ends in the failure message below.
                    var latest = versions.Last().Value;
                    // A device already at or above the newest version aborts through an exception,
                    // so the user sees the failure box carrying SR.FirmwareIsLatest.
                    if (this.device.Information.FirmwareVersion >= latest.Version)
                    {
                        throw new Exception(SR.FirmwareIsLatest);
                    }
                    try
                    {
                        firmware = this.service.GetFirmware(this.device.Information.FirmwareId, latest);
                    }
                    catch (Exception e1)
                    {
                        // The download error is re-thrown with the SR.FirmwareDownloadFailed
                        // prefix so the outer catch shows both texts.
                        throw new Exception(SR.FirmwareDownloadFailed + e1.Message);
                    }
                }

                UpdateFirmwareForm dialog = new UpdateFirmwareForm(this.Device, firmware);
                dialog.ShowInTaskbar = false;
                dialog.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
                dialog.ShowDialog(this);
            }
            catch (Exception ex)
            {
                // One message box covers every failure in this handler: the generic failure text,
                // a blank line, then the specific message.
                XtraMessageBox.Show(this, SR.FirmwareUpgradeFailed + "\r\n\r\n" + ex.Message, SR.FirmwareUpgradeFailedTitle);
            }
            finally
            {
                btnUpdateToNewest.Enabled = true;
            }
        }

        private void btnRestore_Click(object sender, EventArgs e)
        {
            btnRestore.Enabled = false;
            try
            {
                byte[] firmware = null;
                VersionHistory selectedVersion = null;
                using (var wait = new WaitForm(this.FindForm(), SR.FirmwareUpgrade, SR.FirmwareUpgrading))
                {
                    wait.SetDescription(SR.ConnectingToServer);
                    versions = this.service.GetVersions(this.device.Information.FirmwareId, GlobalSettings.Default.CurrentUICulture);
                }
                FirmwareVersionForm form = new FirmwareVersionForm(versions);
                form.ShowInTaskbar = false;
                form.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
                // Cancelling the version list returns without downloading; the finally block still
                // re-enables the button.
                if (form.ShowDialog(this.TopLevelControl) != System.Windows.Forms.DialogResult.OK)
                    return;

                selectedVersion = form.SelectedVersion;
                try
                {
                    // Unlike the Upgrade path, this download runs after the wait form has closed.
                    firmware = this.service.GetFirmware(this.device.Information.FirmwareId, selectedVersion);
                }
                catch (Exception e1)
                {
                    throw new Exception(SR.FirmwareDownloadFailed + e1.Message);
                }

                UpdateFirmwareForm dialog = new UpdateFirmwareForm(this.Device, firmware);
                dialog.ShowInTaskbar = false;
                dialog.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
                dialog.ShowDialog(this);
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(this, SR.FirmwareUpgradeFailed + "\r\n\r\n" + ex.Message, SR.FirmwareUpgradeFailedTitle);
            }
            finally
            {
                btnRestore.Enabled = true;
            }
        }
        private void RefreshInformation()
        {
            try
            {
                this.versions = this.service.GetVersions(this.device.Information.FirmwareId, GlobalSettings.Default.CurrentUICulture);
                var latest = this.versions.Last().Value;
                // The label shows the newest version's major.minor.build when the device is
                // behind, for example 1.0.8 on the device and 1.0.9 offered; otherwise it shows
                // the device's own version and disables Upgrade.
                if (this.device.Information.FirmwareVersion < latest.Version)
                {
                    this.labelInformation.Text = string.Format(SR.NewVersionAvailable, latest.Version.ToString(3));
                    this.btnUpdateToNewest.Enabled = true;
                }
                else if (this.device.Information.FirmwareVersion == latest.Version)
                {
                    this.labelInformation.Text = string.Format(SR.IsNewest, this.device.Information.FirmwareVersion.ToString(3));
                    this.btnUpdateToNewest.Enabled = false;
                }
                else
                {
                    this.labelInformation.Text = string.Format(SR.IsNewest, this.device.Information.FirmwareVersion.ToString(3));
                    this.btnUpdateToNewest.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                // On failure the Upgrade button keeps its current enabled state and versions keeps
                // its previous value.
                this.labelInformation.Text = SR.RefreshFailed + " " + ex.Message;
            }
        }

        private void btnBrowse_Firmware_Click(object sender, EventArgs e)
        {
            this.btnBrowse_Firmware.Enabled = false;
            try
            {
                // Returning here still runs the finally block, so the button is re-enabled.
                if (this.Device == null)
                    return;

                System.Windows.Forms.OpenFileDialog dialog = new System.Windows.Forms.OpenFileDialog();
                dialog.Multiselect = false;
                // Offers two filter entries: .bin files first, then all files.
                dialog.Filter = SR.FirmwareFile + " (*.bin)|*.bin|All files (*.*)|*.*";
                dialog.Title = SR.SelectFirmwareFile;

                if (dialog.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
                {
                    byte[] firmware = null;
                    try
                    {
                        // The whole file is read into memory and handed to UpdateFirmwareForm as
                        // it is.
                        firmware = System.IO.File.ReadAllBytes(dialog.FileName);
                    }
                    catch (Exception e1)
                    {
                        XtraMessageBox.Show(this, SR.FirmwareLoadFailed + "\r\n" + e1.Message, SR.Error);
                        return;
                    }

                    var form = new UpdateFirmwareForm(this.Device, firmware);
                    form.ShowInTaskbar = false;
                    form.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
                    form.ShowDialog(this);
                }
            }
            finally
            {
                this.btnBrowse_Firmware.Enabled = true;
            }
        }
    }
}
