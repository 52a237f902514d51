/*
 * Shows a summary panel for one sound device: logo, friendly name, model, serial number or ISN,
 * flash capacity and sound component info. Assigning Device moves the event subscriptions from the
 * old device to the new one, passes the device to the child panes, and then runs OnDeviceChanged.
 * OnDeviceChanged reloads the logo and model text and refreshes the serial and audio sections.
 * Clicking the logo or the config button opens either a cached configuration pane in a shared
 * flyout or a modal form supplied by Owner. Device events may arrive on another thread, so the
 * vehicle-change handler marshals itself onto the UI thread before touching controls.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.Utils;
using SelneRia.UI.Devices.EssVersion2;
using SelneRia.Devices;
using SelneRia.UI.Panels;
using Common.Logging;
using System.Reflection;

namespace SelneRia.UI.Devices.EssVersion1
{
    public partial class ModuleContentPanel : SelneRia.UI.Devices.ModuleContentPanel
    {
        static readonly ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        readonly ResourceService resourceService;
        /// <summary>
        /// When false, the serial number is shown if the device has one. Each click on the serial
        /// label flips this flag, and UpdateUI_SerialNumber reads it.
        /// </summary>
        bool showISN;

        /// <summary>
        /// Built on the first ShowPanel call and reused for every later pane, so only one flyout is
        /// ever added to this control.
        /// </summary>
        FlyoutPanel flyoutPanel;
        FlyoutPanelControl flyoutPanelControl;

        /// <summary>
        /// Both panes are created on first use and kept for later calls. The Device setter
        /// refreshes paneDeviceConfig so a cached pane does not keep pointing at the old device.
        /// </summary>
        SelneRia.UI.Devices.EssVersion2.VehicleConfigurationPanel paneVehicleConfig;
        SelneRia.UI.Devices.EssVersion2.DeviceConfigurationPanel paneDeviceConfig;

        /// <summary>
        /// Assign it through the Device property, not directly, so that event subscriptions and
        /// child panes stay in step with it.
        /// </summary>
        protected SelneRia.ISoundDevice device;

        public ModuleContentPanel()
        {
            InitializeComponent();

            Text = SR.DeviceSummary;

            this.resourceService = ResourceService.Default;

            // Renames typed into the pane go through this handler, which can veto them by setting
            // Cancel.
            panelFriendlyName.FriendlyNameChanging += panelFriendlyName_FriendlyNameChanging;

            pictureLogo.Cursor = Cursors.Hand;
            pictureLogo.Click += new EventHandler(pictureLogo_Click);
            // The config button reuses the logo handler, so both open the same configuration UI.
            btnConfig.Click += pictureLogo_Click;

            labelSerialNumber.Click += labelSerialNumber_Click;

            this.menuSerialNumber_Copy.ItemClick += menuSerialNumber_Copy_ItemClick;

            // Does nothing while no device is attached. Otherwise it opens a modal details dialog
            // built from device.Information.
            this.menuDeviceDetails.ItemClick += delegate
            {
                if (device == null)
                    return;

                DeviceForm frm = new DeviceForm(device.Information);
                frm.StartPosition = FormStartPosition.CenterParent;
                frm.ShowInTaskbar = false;
                frm.ShowDialog(this);
            };
            // The firmware pane stays hidden even though the Device setter still hands it each new
            // device.
            paneFirmware.Visible = false;
        }

        /// <summary>
        /// Cancels the rename when there is no device. Otherwise it calls ChangeName while a wait
        /// form is shown. On failure it puts the error text on the wait form and sleeps the calling
        /// thread for two seconds so the message is readable before the using block disposes the
        /// form.
        /// </summary>
        void panelFriendlyName_FriendlyNameChanging(object sender, FriendlyNameChangingEventArgs e)
        {
            if (this.device == null)
            {
                e.Cancel = true;
                return;
            }

            using (WaitForm wait = new WaitForm(this.ParentForm, SR.ChangeDeviceName, String.Format(SR.DeviceNameChangeTo, e.NewName)))
            {
                try
                {
                    this.device.ChangeName(e.NewName);
                    // Clearing Cancel lets the pane accept the new name only after the device call
                    // has returned without throwing.
                    e.Cancel = false;
                }
                catch (Exception ex)
                {
                    e.Cancel = true;

                    wait.SetCaption(SR.ChangeDeviceNameFailed);
                    wait.SetDescription(ex.Message);

                    System.Threading.Thread.Sleep(2000);
                }
            }
        }

        void labelSerialNumber_Click(object sender, EventArgs e)
        {
            showISN = !showISN;

            this.UpdateUI_SerialNumber();
        }

        void menuSerialNumber_Copy_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Copies whatever the label shows at that moment, which is the serial number or the
            // ISN depending on showISN.
            Clipboard.SetText(labelSerialNumber.Text);
        }

        /// <summary>
        /// Builds the flyout and its host control once. Each call then swaps in the given control,
        /// resizes the flyout to this panel's current size and shows it as a popup.
        /// </summary>
        private void ShowPanel(Control control)
        {
            if (this.flyoutPanel == null)
            {
                this.flyoutPanel = new FlyoutPanel();
                this.flyoutPanelControl = new FlyoutPanelControl();
                this.flyoutPanelControl.Dock = DockStyle.Fill;
                this.flyoutPanelControl.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
                this.flyoutPanelControl.FlyoutPanel = this.flyoutPanel;

                this.flyoutPanel.Controls.Add(this.flyoutPanelControl);

                this.Controls.Add(this.flyoutPanel);
                this.flyoutPanel.OwnerControl = this;
            }

            // Clearing the host removes the previously shown pane from the flyout. The cached pane
            // objects are kept, so they can be shown again later.
            this.flyoutPanelControl.Controls.Clear();
            this.flyoutPanelControl.Controls.Add(control);
            control.Dock = DockStyle.Fill;

            // Because the flyout closes on an outside click, the user dismisses it by clicking
            // outside it.
            this.flyoutPanel.Options.CloseOnHidingOwner = false;
            this.flyoutPanel.Options.CloseOnOuterClick = true;
            this.flyoutPanel.Options.AnimationType = DevExpress.Utils.Win.PopupToolWindowAnimation.Fade;
            this.flyoutPanel.Options.HorzIndent = 0;
            this.flyoutPanel.Options.VertIndent = 20;
            this.flyoutPanel.Options.AnchorType = DevExpress.Utils.Win.PopupToolWindowAnchor.Center;

            this.flyoutPanel.Width = this.Width;
            this.flyoutPanel.Height = this.Height;

            flyoutPanel.ShowPopup();
        }

        /// <summary>
        /// vehicleId is a zero-based index into device.Vehicles. An index out of range shows a
        /// retry message instead of throwing.
        /// </summary>
        public void ShowVehicleConfigPane(byte vehicleId)
        {
            if (device == null)
                return;

            // Example: with 2 vehicles, ids 0 and 1 pass, while id 2 makes 2 <= 2 true and shows
            // the message.
            if (device.Vehicles.Length <= vehicleId)
            {
                XtraMessageBox.Show(this.FindForm(), String.Format("Failed to load vehicle data (id:{0}). Please retry.", vehicleId), "Failed");
                return;
            }
            
            if (paneVehicleConfig == null)
                paneVehicleConfig = new SelneRia.UI.Devices.EssVersion2.VehicleConfigurationPanel();

            paneVehicleConfig.Vehicle = device.Vehicles[vehicleId];

            // The caption number is one-based: id 0 gives item 1. Aircraft is checked first, so a
            // device flagged as both Aircraft and Boat gets the aircraft caption. A device with
            // neither flag falls back to the car caption.
            if ((device.Information.VehicleTypes & SelneRia.VehicleTypes.Aircraft) == SelneRia.VehicleTypes.Aircraft)
                paneVehicleConfig.Caption = String.Format(SR.AircraftItem, vehicleId + 1);
            else if ((device.Information.VehicleTypes & SelneRia.VehicleTypes.Boat) == SelneRia.VehicleTypes.Boat)
                paneVehicleConfig.Caption = String.Format(SR.BoatItem, vehicleId + 1);
            else
                paneVehicleConfig.Caption = String.Format(SR.CarItem, vehicleId + 1);

            this.ShowPanel(paneVehicleConfig);
        }

        void pictureLogo_Click(object sender, EventArgs e)
        {
            if (device == null)
                return;

            // EssVersion2 and EssVersion3 both use the same embedded panel. Its device is set only
            // when the panel is created; after that, device changes reach it through the Device
            // setter.
            if (device.Information.Model.DeviceType == SelneRia.ProtocalVersion.EssVersion2)
            {
                if (paneDeviceConfig == null)
                {
                    paneDeviceConfig = new SelneRia.UI.Devices.EssVersion2.DeviceConfigurationPanel();
                    paneDeviceConfig.Device = device as SelneRia.Devices.SoundDevice;
                }

                this.ShowPanel(paneDeviceConfig);
            }
            else if (device.Information.Model.DeviceType == SelneRia.ProtocalVersion.EssVersion3)
            {
                if (paneDeviceConfig == null)
                {
                    paneDeviceConfig = new SelneRia.UI.Devices.EssVersion2.DeviceConfigurationPanel();
                    paneDeviceConfig.Device = device as SelneRia.Devices.SoundDevice;
                }

                this.ShowPanel(paneDeviceConfig);
            }
            else
            {
                // Any other device type gets a modal form from Owner.CreateDevicePane, placed over
                // this panel's screen rectangle. The finally block closes the form after
                // ShowDialog returns or after creation or display throws.
                DeviceConfigForm frm = null;
                try
                {
                    frm = this.Owner.CreateDevicePane(this.device, null);
                    frm.TargetBounds = new Rectangle(this.PointToScreen(new Point(0, 0)), this.Size);
                    frm.ShowDialog(this);
                }
                catch (Exception ex)
                {
                    XtraMessageBox.Show(this, "Failed to open device config form. \r\n\r\n" + ex.Message, "Error");
                }
                finally
                {
                    if (frm != null)
                        frm.Close();
                    frm = null;
                }
            }
        }        

        public override SelneRia.ISoundDevice Device
        {
            get { return this.device;  }
            set
            {
                // Assigning the same reference returns early, so handlers are not attached twice
                // and OnDeviceChanged does not run again.
                if (this.device == value)
                    return;

                // Detaching from the old device first stops its events from updating this panel
                // after the swap.
                if (this.device != null)
                {
                    this.device.VehicleChanged -= device_AudioConfigChanged;
                    this.device.FriendlyNameChanged -= device_FriendlyNameChanged;
                }

                this.device = value;

                if (this.device != null)
                {
                    // Vehicle changes refresh the capacity and sound component display through
                    // device_AudioConfigChanged.
                    this.device.VehicleChanged += device_AudioConfigChanged;
                    this.device.FriendlyNameChanged += device_FriendlyNameChanged;
                }

                if (this.device == null)
                {
                    this.panelSoundInfo.Visible = false;
                }
                else
                {
                    this.panelSoundInfo.Visible = true;
                }

                // The child panes receive the new value even when it is null, so they clear along
                // with this panel.
                this.paneFirmware.Device = this.device;
                this.panelSoundInfo.Device = this.device;

                if (this.paneDeviceConfig != null)
                    this.paneDeviceConfig.Device = device as SelneRia.Devices.SoundDevice;
                    
                this.OnDeviceChanged(EventArgs.Empty);
            }
        }

        void device_FriendlyNameChanged(object sender, EventArgs e)
        {
            if (this.device == null)
                return;

            this.panelFriendlyName.Value = this.device.FriendlyName;
            // Also tells the main form which device id was renamed.
            SelneRia.RCPlusSubject.MainForm.DeviceFriendlyNameChanged(this.device.Id);
        }


        void device_AudioConfigChanged(object sender, EventArgs e)
        {
            // Re-enters this handler on the UI thread when the event is raised from another
            // thread.
            if (this.InvokeRequired)
            {
                this.Invoke(new EventHandler(device_AudioConfigChanged), new object[] { sender, e });
                return;
            }

            this.UpdateAudioInformation();
        }

        /// <summary>
        /// Refreshes the serial section first, which hides those labels when the device is null,
        /// and then shows a not-found name and stops. For a real device it loads stored model data
        /// by model name. If loading fails, the error is logged and both the image and the model
        /// name stay null.
        /// </summary>
        protected virtual void OnDeviceChanged(EventArgs e)
        {
            this.UpdateUI_SerialNumber();

            if (this.device == null)
            {
                this.panelFriendlyName.Value = "(" + SR.DeviceNotFound + ")";
                return;
            }

            System.Drawing.Image newImage = null;
            string modeName = null;
            try
            {
                var di = SelneRia.DeviceInformationData.LoadData(device.Information.Model.Name);
                modeName = di.FactoryData.Model.FriendlyName;
                newImage = di.GetIcon();
            }
            catch(Exception ex)
            {
                log.Error("LoadImage Error.", ex);
                newImage = null;
            }

            // The old image is detached before it is disposed, so the picture control never keeps
            // a reference to a disposed image.
            if (pictureLogo.Image != null)
            {
                System.Drawing.Image oldImage = pictureLogo.Image;
                pictureLogo.Image = null;
                oldImage.Dispose();
                GC.Collect();
            }
            pictureLogo.Image = newImage;

            // Falls back to the device's own model name when the stored data supplied none or
            // failed to load.
            if (string.IsNullOrWhiteSpace(modeName))
                modeName = device.Information.Model.FriendlyName;

            if (this.device.Information.FirmwareIsValid)
            {
                this.panelFriendlyName.Value = this.device.FriendlyName;
                this.labelModel.Text = modeName;
            }
            else
            {
                this.panelFriendlyName.Value = this.device.FriendlyName;
                this.labelModel.Text = modeName;
            }

            this.UpdateUI_SerialNumber();
            this.UpdateAudioInformation();
        }

        /// <summary>
        /// Hides the ID row when there is no device. An empty serial number or showISN shows the
        /// ISN under the device-ID title; otherwise the serial number is shown under the SN title.
        /// </summary>
        void UpdateUI_SerialNumber()
        {
            if (device == null)
            {
                labelControl1.Visible = false;
                labelSerialNumber.Visible = false;
                return;
            }

            if (string.IsNullOrEmpty(this.device.Information.SerialNumber) || showISN)
            {
                labelControl1.Text = SR.TitleDeviceId;
                labelSerialNumber.Text = this.device.Information.ISNString;
            }
            else
            {
                labelControl1.Text = SR.TitleDeviceSN;
                labelSerialNumber.Text = this.device.Information.SerialNumber;
            }

            labelControl1.Visible = true;
            labelSerialNumber.Visible = true;
        }

        /// <summary>
        /// Reads flash space from the device. If the call throws or returns null, the capacity
        /// widgets are hidden and the sound component section below is still filled in.
        /// </summary>
        private void UpdateAudioInformation()
        {
            SelneRia.IDeviceFlashInfo flashInfo = null;
            try
            {
                flashInfo = this.device.GetFlashSpaceInfo();
            }
            catch (Exception ex)
            {
                log.Error("device.GetFlashSpaceInfo Error.", ex);
                flashInfo = null;
            }

            if (flashInfo == null)
            {
                labelControl4.Visible = false;
                labelCapacity.Visible = false;
                progressBarCapacity.Visible = false;
            }
            else
            {
                labelControl4.Visible = true;

                string t = null;
                // Advanced mode shows the readable total and free byte counts. Otherwise it shows
                // the free share, for example total 1000 and free 250 gives "25.0%".
                if (SelneRia.GlobalSettings.Default.AdvancedMode)
                {
                    t = String.Format("{0}, {1}",
                        Brivono.Utils.CommonMethods.GetReadableByteCount((Int64)flashInfo.TotalSpace, false),
                        Brivono.Utils.CommonMethods.GetReadableByteCount((Int64)flashInfo.FreeSpace, false));
                }
                else
                {
                    t = String.Format("{0:0.0}%", 100d * flashInfo.FreeSpace / flashInfo.TotalSpace);
                }

                labelCapacity.Text = string.Format(SR.SpaceFreeFormat, t);
                labelCapacity.Visible = true;

                // The bar shows used space: with total 1000 and free 250, Maximum is 1000, the
                // value is 750 and the tooltip reads "75.0%".
                this.progressBarCapacity.Properties.Minimum = 0;
                this.progressBarCapacity.Properties.Maximum = (Int32)flashInfo.TotalSpace;
                this.progressBarCapacity.EditValue = flashInfo.TotalSpace - flashInfo.FreeSpace;
                this.progressBarCapacity.ToolTip = String.Format("{0:0.0}%", (100d * (flashInfo.TotalSpace - flashInfo.FreeSpace) / flashInfo.TotalSpace));
                this.progressBarCapacity.Visible = true;
            }

            // Takes the components of the first vehicle. If that throws, it builds one placeholder
            // item per supported track, each with Guid.Empty and no third argument, so the info
            // pane still lists the tracks.
            SelneRia.SoundComponentItem[] components = null;
            try
            {
                components = this.device.Vehicles[0].SoundComponents;
            }
            catch (Exception ex)
            {
                log.Error("device.GetAudioInfos Error.", ex);

                var list = new List<SelneRia.SoundComponentItem>();
                foreach (SelneRia.AudioType type in this.device.GetSupportedTracks())
                    list.Add(new SelneRia.SoundComponentItem(Guid.Empty, type, null));

                components = list.ToArray();
            }

            // Passes the model and slot 0 to the sound info pane together with the components.
            var model = (device == null) ? null : device.Information.Model;
            panelSoundInfo.SetData(model, 0, components);
        }

        public override void Navigate()
        {
        }

        public override void LostVisible()
        {
        }
    }
}
