/*
 * Shows one device's details in a form: the constructor links a serial number to a context copy
 * menu and to component labels, OnLoad opens the device, and RefreshDeviceInformation fills the
 * labels from the entry and the opened device. Every label text goes through ShowText, which also
 * sets colours and moves the call to the UI thread when needed. Writing the serial-number label
 * fires its TextChanged handler, which parses the serial and redraws the details text and QR
 * panel. The toolbar save button writes a record built from the entry to a file, and the update
 * button downloads the newest firmware and hands it to an updater dialog.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using SelneRia.Services;
using SelneRia;
using SelneRia.Devices;
using Brivono;
using DevExpress.XtraEditors;
using DevExpress.Utils;

namespace SelneRia.UI
{
    public partial class DeviceForm : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Stays null when opening the device fails; the update button and component list depend on
        /// it.
        /// </summary>
        private ISoundDevice device;
        private readonly DeviceEntry deviceEntry;
        /// <summary>
        /// Maps each shown sound type to its label so UpdateComponents can place a component by its
        /// AudioType.
        /// </summary>
        private readonly Dictionary<AudioType, LabelControl> dicComponentPanes;

        public DeviceForm(DeviceEntry deviceEntry)
        {
            this.deviceEntry = deviceEntry;

            InitializeComponent();

            this.btnUpdateToNewest.Click += new EventHandler(btnUpdateToNewest_Click);
            this.labelSerialNumber.TextChanged += new EventHandler(labelSerialNumber_TextChanged);
            // Runs the handler once so the details label and QR panel match the label text the
            // form starts with; Tag is still null here, so no creation time is shown.
            this.labelSerialNumber_TextChanged(labelSerialNumber, EventArgs.Empty);

            this.dicComponentPanes = new Dictionary<AudioType, LabelControl>();
            this.dicComponentPanes.Add(AudioType.Engine, labelComponentEngine);
            this.dicComponentPanes.Add(AudioType.Brake, labelComponentBrake);
            this.dicComponentPanes.Add(AudioType.Turbo, labelComponentTurbo);
            this.dicComponentPanes.Add(AudioType.Custom, labelComponentCustom);

            // The popup records which label it opened on, so menuCopy_ItemClick knows whose text
            // to copy.
            this.barManager.QueryShowPopupMenu += new DevExpress.XtraBars.QueryShowPopupMenuEventHandler(barManager_QueryShowPopupMenu);
            this.menuCopy.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(menuCopy_ItemClick);

            this.btnSave.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(btnSave_ItemClick);
        }

        /// <summary>
        /// Builds the record before asking for a file name, so a cancelled dialog only discards it.
        /// </summary>
        void btnSave_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            SerialNumber sn = null;

            try
            {
                // A serial that does not parse is not an error here; the serial-derived fields
                // then keep their defaults.
                sn = SerialNumber.Parse(deviceEntry.SerialNumber);
            }
            catch (Exception)
            {
                sn = null;
            }

            var deviceInfo = new DeviceRecord();

            deviceInfo.DeviceId = 0;
            deviceInfo.DeviceISN = deviceEntry.ISN;

            if (sn != null)
            {
                deviceInfo.FactoryId = sn.FactoryId;
                // Year value Y and week W give January 1 of 2010+Y plus 7*W days; for example week
                // 10 adds 70 days, and week 0 lands on January 1.
                deviceInfo.DateCreated = new DateTime(2010 + sn.ProdocedYear, 1, 1).AddDays(sn.ProdocedWeek * 7);
                deviceInfo.IndexProduced = (ushort)sn.Number;
            }

            deviceInfo.DeviceModelId = deviceEntry.FirmwareId;
            
            deviceInfo.ChannelId = deviceEntry.RegionId;
            deviceInfo.SerialNumber = deviceEntry.SerialNumber;
            deviceInfo.FirmwareVersion = deviceEntry.FirmwareVersion;
            deviceInfo.DeviceState = DeviceStateEnums.Produced;

            // Both dates copy DateCreated, so they keep its default when the serial did not parse.
            deviceInfo.DateProduced = deviceInfo.DateCreated;
            deviceInfo.DateModified = deviceInfo.DateCreated;


            SaveFileDialog dialog = new SaveFileDialog();

            dialog.Title = "Save device information to file";
            dialog.Filter = "Device Information file|*.xml|All files|*.*";

            if (dialog.ShowDialog(this) != System.Windows.Forms.DialogResult.OK) return;

            var filename = dialog.FileName;

            try
            {
                deviceInfo.Save(filename);
            }
            catch (Exception ex)
            {
                // Save failures are only reported; the form stays open.
                XtraMessageBox.Show(this, "Failed to save device information file.\r\nERROR:" + ex.Message, "Failed");
            }
            
        }

        void barManager_QueryShowPopupMenu(object sender, DevExpress.XtraBars.QueryShowPopupMenuEventArgs e)
        {
            // Runs before the menu appears, so the Tag holds the label the user right-clicked.
            this.menuCopy.Tag = e.Control;
        }

        void menuCopy_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            var ctrl = this.menuCopy.Tag as Control;

            if (ctrl == null)
                return;

            // Copies the label's current text, including placeholders such as "-" or "Unknown".
            Clipboard.SetText(ctrl.Text);
        }

        public enum MessageState
        {
            Disable,
            Green,
            Red,
            Yellow
        }

        /// <summary>
        /// A state outside the four listed leaves the label's colours unchanged.
        /// </summary>
        private static void SetLabelState(Control label, MessageState state)
        {
            switch (state)
            {
                default:
                    return;
                case MessageState.Disable:
                    label.BackColor = Color.Gray;
                    label.ForeColor = Color.White;
                    break;
                case MessageState.Green:
                    label.BackColor = Color.Green;
                    label.ForeColor = Color.White;
                    break;
                case MessageState.Red:
                    // Red uses a pale background with dark red text, not a red fill.
                    label.BackColor = Color.FromArgb(0xff, 0xff, 0xc0);
                    label.ForeColor = Color.FromArgb(0xC0, 0, 0);
                    break;
                case MessageState.Yellow:
                    label.BackColor = Color.FromArgb(241, 127, 33);
                    label.ForeColor = Color.White;
                    break;
            }
        }

        private delegate void ShowTextDelegate(Control label, string message, MessageState state);

        /// <summary>
        /// From a worker thread the call re-enters itself through Invoke on the label's UI thread
        /// and waits there; on the UI thread it sets colours first, then text.
        /// </summary>
        public static void ShowText(Control label, string message, MessageState state)
        {
            if (label.InvokeRequired)
            {
                label.Invoke(new ShowTextDelegate(ShowText), label, message, state);

                return;
            }

            SetLabelState(label, state);
            // For labelSerialNumber this assignment fires labelSerialNumber_TextChanged, which
            // rebuilds the serial details.
            label.Text = message;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);


            try
            {
                // Any failure to open is treated as no device; the labels are still filled from
                // the entry.
                this.device = DeviceManager.Default.OpenDevice(deviceEntry);
            }
            catch (Exception)
            {
                this.device = null;
            }

            if (this.device == null)
            {
                this.btnUpdateToNewest.Enabled = false;
            }
            else
            {
                this.btnUpdateToNewest.Enabled = true;
            }

            this.RefreshDeviceInformation();
        }

        private void RefreshDeviceInformation()
        {
            if (deviceEntry == null)
            {
                this.Text = "Device (null)";

                ShowText(this.labelDeviceGuid, "Unknown", MessageState.Disable);
                ShowText(this.labelProductId, "Unknown", MessageState.Disable);
                ShowText(this.labelChannelId, "-", MessageState.Red);
                ShowText(this.labelFirmwareVersion, "-", MessageState.Disable);
                // Tag must be set before the text, because the TextChanged handler reads it as the
                // creation time.
                this.labelSerialNumber.Tag = null;
                ShowText(this.labelSerialNumber, "-", MessageState.Disable);
                this.panelSerialNumber.Visible = false;
                UpdateComponents(null);

                return;
            }
            
            this.Text = "Device " + deviceEntry.FriendlyName;

            // The "N" format yields 32 hex digits without dashes; only the first 24 are shown.
            ShowText(this.labelDeviceGuid, deviceEntry.ISN.ToString("N").ToUpper().Substring(0, 24), MessageState.Disable);
            ShowText(this.labelProductId, EnumHelper.GetName<FirmwareId>(deviceEntry.FirmwareId), MessageState.Disable);
            RegionId regionId = deviceEntry.RegionId;
            // The region value as 8 hex digits, shown as two groups of four followed by its enum
            // name, e.g. 0x00010002 gives "0001 0002 | name"; an undefined value leaves the name
            // empty.
            string s = ((uint)regionId).ToString("X8");
            ShowText(this.labelChannelId, string.Format("{0} {1} | {2}", s.Substring(0, 4), s.Substring(4, 4), Enum.GetName(typeof(RegionId), regionId)), MessageState.Green);
            if (deviceEntry.FirmwareIsValid)
            {
                ShowText(this.labelFirmwareVersion, deviceEntry.FirmwareVersion.ToString(), MessageState.Green);
            }
            else
            {
                ShowText(this.labelFirmwareVersion, "Invalid", MessageState.Red);
            }
            
            // Set before the serial text changes so the details label shows this entry's
            // production time.
            this.labelSerialNumber.Tag = deviceEntry.DateProduced;
            if (string.IsNullOrEmpty(deviceEntry.SerialNumber))
            {
                ShowText(this.labelSerialNumber, "-", MessageState.Red);
                this.panelSerialNumber.Visible = false;
            }
            else
            {
                ShowText(this.labelSerialNumber, deviceEntry.SerialNumber, MessageState.Green);
                this.panelSerialNumber.SerialNumber = deviceEntry.SerialNumber;
                this.panelSerialNumber.Visible = true;
            }

            SoundComponentItem[] componentList = null;
            
            try
            {
                // With no opened device, or no vehicles, this throws and the component labels all
                // show "-".
                componentList = device.Vehicles[0].SoundComponents;
            }
            catch (Exception)
            {
                componentList = null;
            }
            
            UpdateComponents(componentList);

        }

        /// <summary>
        /// Clears every label first so components from an earlier call do not linger.
        /// </summary>
        private void UpdateComponents(SoundComponentItem[] list)
        {
            foreach (var pane in this.dicComponentPanes.Values)
            {
                pane.Text = "-";
            }

            if (list == null) return;
            if (list.Length == 0) return;

            foreach (var component in list)
            {
                // Types without a label are skipped; a later component of the same type overwrites
                // an earlier one.
                if (this.dicComponentPanes.ContainsKey(component.AudioType))
                {
                    this.dicComponentPanes[component.AudioType].Text = string.Format("{0} : {1}", component.Name, component.IdString);
                }
            }
        }

        void labelSerialNumber_TextChanged(object sender, EventArgs e)
        {
            SerialNumber sn = null;
            DateTime? created = null;

            try
            {
                // A failed parse or a Tag that is not a DateTime ends in the catch, which treats
                // the serial as invalid.
                sn = SerialNumber.Parse(this.labelSerialNumber.Text);
                created = (DateTime?)this.labelSerialNumber.Tag;
            }
            catch (Exception)
            {
                sn = null;
            }

            if (sn == null)
            {
                this.labelSN_Details.Text = "";
                // An invalid serial gives the QR panel a fixed placeholder instead of the label
                // text.
                this.panelSerialNumber.SerialNumber = "00000000000";
                return;
            }

            this.labelSN_Details.Text = string.Format("FACTORY:{0} YEAR:{1} WEEK:{2} NUMBER:{3} MODEL:{4}\r\nCREATED:{5}",
                EnumHelper.GetName(typeof(FactoryIds), sn.FactoryId), sn.ProdocedYear, sn.ProdocedWeek, sn.Number, EnumHelper.GetName<FirmwareId>(sn.ModelId),
                !created.HasValue ? "-" : created.Value.ToString("yyyy-MM-dd HH:mm"));

            // Uses the parsed serial's own string form rather than the raw label text.
            this.panelSerialNumber.SerialNumber = sn.ToString();
        }

        private void btnUpdateToNewest_Click(object sender, EventArgs e)
        {
            if (this.device == null)
            {
                return;
            }

            // Disabled for the whole run to block repeated clicks; the finally block turns it back
            // on whatever happens.
            this.btnUpdateToNewest.Enabled = false;

            try
            {
                byte[] buffer = null;
                using (var waitForm = new WaitForm(this.FindForm(), SR.FirmwareUpgrade, SR.FirmwareUpgrading))
                {
                    waitForm.SetDescription(SR.FirmwareDownloading);
                    // Takes the last entry of the returned versions as the newest; an empty result
                    // throws and is reported by the outer catch.
                    var latestVersion = FirmwareService.Default.GetVersions(deviceEntry.FirmwareId, GlobalSettings.Default.CurrentUICulture).Last().Value;
                    if (device.Information.FirmwareVersion >= latestVersion.Version)
                    {
                        // Being already current is reported through the same upgrade-failed
                        // message box as real errors.
                        throw new Exception( SR.FirmwareIsLatest);
                    }
                    try
                    {
                        buffer = FirmwareService.Default.GetFirmware(deviceEntry.FirmwareId, latestVersion);
                    }
                    catch (Exception ex)
                    {
                        // Download errors are rethrown with a localized prefix so the message box
                        // shows the reason.
                        throw new Exception( SR.FirmwareDownloadFailed + ex.Message);
                    }
                }

                // The wait form is disposed when the using block ends, before the updater dialog
                // opens.
                var formFirmwareUpdater = new UpdateFirmwareForm(device, buffer)
                {
                    ShowInTaskbar = false,
                    StartPosition = FormStartPosition.CenterParent
                };
                formFirmwareUpdater.ShowDialog(this);

            }
            catch (Exception ex)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(this, SR.FirmwareUpgradeFailed + "\r\n\r\n" + ex.Message, SR.FirmwareUpgradeFailedTitle);
            }
            finally
            {
                this.btnUpdateToNewest.Enabled = true;
            }
        }
    }
}
