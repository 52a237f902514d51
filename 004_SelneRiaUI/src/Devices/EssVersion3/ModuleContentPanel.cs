/*
 * Shows one sound device's summary (friendly name, model and logo, serial number or ID, flash
 * capacity, vehicle list) and opens its configuration panels. Assigning Device moves the event
 * subscriptions from the old device to the new one and then calls OnDeviceChanged. OnDeviceChanged
 * loads model data and the logo, then calls UpdateUI_SerialNumber and UpdateAudioInformation to
 * fill the remaining controls. Configuration panels are created on first use, cached in fields and
 * hosted one at a time in a flyout panel that is also created once and reused. Device events later
 * refresh parts of this UI.
 */
using System;
using SelneRia;

namespace SelneRia.UI.Devices.EssVersion3 {

    public partial class ModuleContentPanel : SelneRia.UI.Devices.ModuleContentPanel {

        private readonly ResourceService resourceService;
        /// <summary>
        /// When true, or when the device has no serial number, the ID (ISNString) is shown in place
        /// of the serial number; clicking the serial label flips it.
        /// </summary>
        private bool showISN;

        /// <summary>
        /// Created on the first ShowVehicleConfigPane call and reused for every later vehicle; its
        /// concrete type is chosen only at that first creation.
        /// </summary>
        private SelneRia.UI.Devices.EssVersion2.VehicleConfigurationPanel paneVehicleConfig;
        /// <summary>
        /// Created on the first logo or config-button click for EssVersion2 or EssVersion3 devices;
        /// once it exists, the Device setter keeps its Device in step.
        /// </summary>
        private SelneRia.UI.Devices.EssVersion2.DeviceConfigurationPanel paneDeviceConfig;
        /// <summary>
        /// Backing field of Device; when it is null, most handlers below return without doing
        /// anything.
        /// </summary>
        protected SelneRia.ISoundDevice device;

        public ModuleContentPanel() {
            InitializeComponent();

            this.Text = SR.DeviceSummary;

            this.resourceService = ResourceService.Default;

            this.panelFriendlyName.FriendlyNameChanging += this.panelFriendlyName_FriendlyNameChanging;

            this.pictureLogo.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureLogo.Click += this.pictureLogo_Click;
            // The config button shares the logo's click handler, so both open the same
            // configuration view.
            this.btnConfig.Click += this.pictureLogo_Click;
            
            this.labelSerialNumber.Click += this.labelSerialNumber_Click;
            this.menuSerialNumber_Copy.ItemClick += this.menuSerialNumber_Copy_ItemClick;

            this.menuDeviceDetails.ItemClick += this.menuDeviceDetails_ItemClick;

            // Hidden, though the Device setter still passes the device to it.
            this.paneFirmware.Visible = false;
        }


        /// <summary>
        /// Handles a rename request from the friendly-name pane and reports the outcome through
        /// e.Cancel: true with no device or when ChangeName throws, false after a successful
        /// ChangeName. A WaitForm stays open while the call runs and is disposed when the using
        /// block ends.
        /// </summary>
        private void panelFriendlyName_FriendlyNameChanging(object sender, SelneRia.UI.Panels.FriendlyNameChangingEventArgs e) {

            if (this.device == null) {
                e.Cancel = true;
                return;
            }

            using (WaitForm form = new WaitForm(this.ParentForm, SR.ChangeDeviceName, string.Format(SR.DeviceNameChangeTo, e.NewName))) {
                try {
                    this.device.ChangeName(e.NewName);

                    e.Cancel = false;

                } catch (Exception ex) {

                    e.Cancel = true;

                    form.SetCaption(SR.ChangeDeviceNameFailed);
                    form.SetDescription(ex.Message);
                    // Leaves the failure caption and message on screen for two seconds before the
                    // form is disposed; the calling thread is blocked meanwhile.
                    System.Threading.Thread.Sleep(2000);
                }



            }
        }

        private void labelSerialNumber_Click(object sender, EventArgs e) {
            this.showISN = !this.showISN;
            this.UpdateUI_SerialNumber();
        }

        private void menuSerialNumber_Copy_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
            // Copies whatever the label currently shows, so either the serial number or the ID
            // depending on showISN.
            System.Windows.Forms.Clipboard.SetText(this.labelSerialNumber.Text);
        }

        private void menuDeviceDetails_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {

            if (this.device == null)
                return;

            var form = new DeviceForm(device.Information) {
                StartPosition = System.Windows.Forms.FormStartPosition.CenterParent,
                ShowInTaskbar = false,
            };
            form.ShowDialog(this);
        }

        #region Flyout Panel
        private DevExpress.Utils.FlyoutPanel flyoutPanel = null;

        private DevExpress.Utils.FlyoutPanelControl flyoutPanelControl;

        /// <summary>
        /// Hosts one control at a time in a flyout over this panel. On the first call it builds the
        /// flyout, adds it to this control and makes this control its owner. Every call then swaps
        /// in the new content, resets the options, sizes the flyout to this panel and slides it in
        /// from the bottom; a click outside closes it.
        /// </summary>
        private void ShowPanel(System.Windows.Forms.Control control) {

            if (this.flyoutPanel == null) {
                this.flyoutPanel = new DevExpress.Utils.FlyoutPanel();

                this.flyoutPanelControl = new DevExpress.Utils.FlyoutPanelControl();
                this.flyoutPanelControl.Dock = System.Windows.Forms.DockStyle.Fill;
                this.flyoutPanelControl.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;

                this.flyoutPanelControl.FlyoutPanel = this.flyoutPanel;
                this.flyoutPanel.Controls.Add(this.flyoutPanelControl);
                this.Controls.Add(this.flyoutPanel);
                this.flyoutPanel.OwnerControl = this;
            }

            // Controls.Clear only detaches the previous panel without disposing it, so the cached
            // configuration panels can be added again later.
            this.flyoutPanelControl.Controls.Clear();
            this.flyoutPanelControl.Controls.Add(control);
            control.Dock = System.Windows.Forms.DockStyle.Fill;

            this.flyoutPanel.Options.CloseOnHidingOwner = false;
            this.flyoutPanel.Options.CloseOnOuterClick = true;
            this.flyoutPanel.Options.AnimationType = DevExpress.Utils.Win.PopupToolWindowAnimation.Slide;
            this.flyoutPanel.Options.HorzIndent = 0;
            this.flyoutPanel.Options.VertIndent = 20;
            this.flyoutPanel.Options.AnchorType = DevExpress.Utils.Win.PopupToolWindowAnchor.Bottom;
            // The size is reapplied on each call, so the flyout follows any resize of this panel
            // between calls.
            this.flyoutPanel.Width = this.Width;
            this.flyoutPanel.Height = this.Height;
            this.flyoutPanel.ShowPopup();

        }
        #endregion

        #region public void ShowVehicleConfigPane(byte vehicleId)
        /// <summary>
        /// vehicleId is a zero-based index into device.Vehicles; an index past the end shows a
        /// message box and returns. The caption numbers from one, so vehicleId 0 becomes item 1.
        /// </summary>
        public void ShowVehicleConfigPane(byte vehicleId) {

            if (this.device == null)
                return;

            if (this.device.Vehicles.Length <= vehicleId) {
                DevExpress.XtraEditors.XtraMessageBox.Show(this.FindForm(),
                    string.Format("Failed to load vehicle data (id:{0}). Please retry.", vehicleId), "Failed");
                return;
            }

            if (paneVehicleConfig == null) {
                // Flag value 2 in VehicleTypes selects the aircraft panel, and any other value
                // selects the vehicle panel. This test runs only while the field is null.
                if (((UInt16)this.device.Information.VehicleTypes & 2) == 2) {
                    this.paneVehicleConfig = new Devices.EssVersion2.ForAircrafts.VehicleConfigurationPanel();
                } else {
                    this.paneVehicleConfig = new Devices.EssVersion2.ForVehicles.VehicleConfigurationPanel();
                }
            }
            this.paneVehicleConfig.Vehicle = this.device.Vehicles[vehicleId];

            // Bit 2 is tested before bit 4, so a VehicleTypes value with both bits set (6) is
            // captioned as an aircraft; a value with neither bit set falls through to the car
            // caption.
            if (((UInt16)this.device.Information.VehicleTypes & 2) == 2) {
                this.paneVehicleConfig.Caption = string.Format(SR.AircraftItem, vehicleId + 1);
            } else if (((UInt16)this.device.Information.VehicleTypes & 4) == 4) {
                this.paneVehicleConfig.Caption = string.Format(SR.BoatItem, vehicleId + 1);
            } else {
                this.paneVehicleConfig.Caption = string.Format(SR.CarItem, vehicleId + 1);
            }

            ShowPanel(this.paneVehicleConfig);
        }
        #endregion

        #region private void pictureLogo_Click(object sender, EventArgs e)
        /// <summary>
        /// EssVersion3 and EssVersion2 devices take the same path: a cached
        /// DeviceConfigurationPanel is shown in the flyout. It receives the device cast to
        /// SoundDevice, which is null when the device is not that type. Any other protocol gets a
        /// modal DeviceConfigForm from Owner; an exception is shown in a message box, and the form
        /// is closed in every case once it exists.
        /// </summary>
        private void pictureLogo_Click(object sender, EventArgs e) {
            if (this.device == null)
                return;

            if (this.device.Information.Model.DeviceType == ProtocalVersion.EssVersion3) {
                if (this.paneDeviceConfig == null) {
                    this.paneDeviceConfig = new Devices.EssVersion2.DeviceConfigurationPanel();
                    this.paneDeviceConfig.Device = this.device as SelneRia.Devices.SoundDevice;
                }

                ShowPanel(this.paneDeviceConfig);

            } else if (this.device.Information.Model.DeviceType == ProtocalVersion.EssVersion2) {
                if (this.paneDeviceConfig == null) {
                    this.paneDeviceConfig = new Devices.EssVersion2.DeviceConfigurationPanel();
                    this.paneDeviceConfig.Device = this.device as SelneRia.Devices.SoundDevice;
                }

                ShowPanel(this.paneDeviceConfig);

            } else {
                DeviceConfigForm form = null;
                try {
                    form = this.Owner.CreateDevicePane(this.device, null);
                    // Places the dialog over this panel: its top-left corner in screen coordinates
                    // plus its current size.
                    form.TargetBounds = new System.Drawing.Rectangle(this.PointToScreen(new System.Drawing.Point(0, 0)), this.Size);
                    form.ShowDialog(this);
                } catch (Exception ex) {
                    DevExpress.XtraEditors.XtraMessageBox.Show(this, "Failed to open device config form. \r\n\r\n" + ex.Message, "Error");
                } finally {
                    if (form != null) 
                        form.Close();

                    form = null;
                }
            }
        }
        #endregion

        /// <summary>
        /// Setting the same instance again returns at once, so handlers are not subscribed twice
        /// and the UI is not reloaded. The old device's handlers are removed before the field
        /// changes.
        /// </summary>
        public override SelneRia.ISoundDevice Device {
            get {
                return this.device;
            }
            set {
                if (this.device == value) return;

                if (this.device != null) {
                    this.device.SystemConfigChanged -= this.device_SystemConfigChanged;
                    this.device.VehicleChanged -= this.device_AudioConfigChanged;
                    this.device.FriendlyNameChanged -= this.device_FriendlyNameChanged;
                }

                this.device = value;

                if (this.device != null) {
                    this.device.SystemConfigChanged += this.device_SystemConfigChanged;
                    // VehicleChanged is routed to device_AudioConfigChanged, which reloads
                    // capacity and the vehicle list.
                    this.device.VehicleChanged += this.device_AudioConfigChanged;
                    this.device.FriendlyNameChanged += this.device_FriendlyNameChanged;
                }

                if (this.device == null) {
                    panelVehicles.Visible = false;
                } else {
                    panelVehicles.Visible = true;

                    // Same flag order as the vehicle captions: 2 for aircraft, then 4 for boat,
                    // otherwise car.
                    if (((UInt16)this.device.Information.VehicleTypes & 2) == 2) {
                        this.panelVehicles.Caption = SR.AircraftList;
                    } else if (((UInt16)this.device.Information.VehicleTypes & 4) == 4) {
                        this.panelVehicles.Caption = SR.BoatList;
                    } else {
                        this.panelVehicles.Caption = SR.CarList;
                    }
                }

                this.paneFirmware.Device = this.device;

                if (this.paneDeviceConfig != null) {
                    this.paneDeviceConfig.Device = this.device as SelneRia.Devices.SoundDevice;
                }

                // Runs for a null device too, so the panel switches to its not-found state.
                this.OnDeviceChanged(EventArgs.Empty);
            }
        }

        private void device_SystemConfigChanged(object sender, EventArgs e) {
            if (this.device == null)
                return;

            this.panelVehicles.RefreshDeviceConfig();
        }

        private void device_FriendlyNameChanged(object sender, EventArgs e) {
            if (this.device == null)
                return;

            this.panelFriendlyName.Value = this.device.FriendlyName;

            // Tells the main form which device was renamed, by its Id.
            RCPlusSubject.MainForm.DeviceFriendlyNameChanged(this.device.Id);
        }


        private void device_AudioConfigChanged(object sender, EventArgs e) {

            // When the event is raised off the UI thread, the handler runs again through Invoke
            // before touching any control.
            if (this.InvokeRequired) {
                this.Invoke(new EventHandler(device_AudioConfigChanged), new object[] { sender, e });
                return;
            }

            this.UpdateAudioInformation();
        }

        /// <summary>
        /// Refreshes the whole summary for the current device. A null device hides the serial
        /// labels and shows a not-found name. Otherwise it loads the model's friendly name and
        /// icon, swaps the logo, and fills the name, model, serial, capacity and vehicle controls.
        /// </summary>
        protected virtual void OnDeviceChanged(EventArgs e) {

            this.UpdateUI_SerialNumber();

            if (this.device == null) {
                this.panelFriendlyName.Value = "(" + SR.DeviceNotFound + ")";
                return;
            }


            System.Drawing.Image image = null;
            string modelFriendlyName = null;
            try {
				// Any failure here is logged and leaves both the image and the model name null, so
				// the logo is cleared and the model label falls back to the device's own model
				// name.
				var data = DeviceInformationData.LoadData(this.device.Information.Model.Name);
                modelFriendlyName = data.FactoryData.Model.FriendlyName;
                image = data.GetIcon();
            } catch (Exception ex) {
                log.Error("LoadImage Error.", ex);
                image = null;
            }

            // The old image is detached from the control before it is disposed, so the control
            // never holds a disposed image.
            if (this.pictureLogo.Image != null) {
                var originalImage = this.pictureLogo.Image;
                this.pictureLogo.Image = null;
                originalImage.Dispose();

                GC.Collect();
            }

            this.pictureLogo.Image = image;

            if (string.IsNullOrWhiteSpace(modelFriendlyName)) {
                modelFriendlyName = this.device.Information.Model.FriendlyName;
            }

            if (this.device.Information.FirmwareIsValid) {
                this.panelFriendlyName.Value = this.device.FriendlyName;
                this.labelModel.Text = modelFriendlyName;

            } else {
                this.panelFriendlyName.Value = this.device.FriendlyName;
                this.labelModel.Text = modelFriendlyName;
            }


            this.UpdateUI_SerialNumber();
            this.UpdateAudioInformation();

        }

        /// <summary>
        /// Hides both serial labels without a device. With a device, it shows the Device ID title
        /// and ISNString when the serial number is null or empty or showISN is set, and otherwise
        /// the serial-number title and value.
        /// </summary>
        private void UpdateUI_SerialNumber() {
            if (this.device == null) {
                this.labelControl1.Visible = false;
                this.labelSerialNumber.Visible = false;
            } else {
                if (string.IsNullOrEmpty(this.device.Information.SerialNumber) || this.showISN) {
                    this.labelControl1.Text = SR.TitleDeviceId;
                    this.labelSerialNumber.Text = this.device.Information.ISNString;

                } else {
                    this.labelControl1.Text = SR.TitleDeviceSN;
                    this.labelSerialNumber.Text = this.device.Information.SerialNumber;
                }

                this.labelControl1.Visible = true;
                this.labelSerialNumber.Visible = true;
            }
        }


        /// <summary>
        /// Reads flash usage from the device; if the call throws or returns null, the capacity row
        /// is hidden. Otherwise a progress bar runs from 0 to TotalSpace with used space as its
        /// value, replacing the designer's maximum of 1000. With TotalSpace 1000 and FreeSpace 250,
        /// the bar value is 750 and its tooltip is 75.0%.
        /// </summary>
        private void UpdateAudioInformation() {


            IDeviceFlashInfo deviceInfo = null;

            #region info
            try {
                deviceInfo = this.device.GetFlashSpaceInfo();
            } catch (Exception ex) {
                log.Error("device.GetFlashSpaceInfo Error.", ex);
                deviceInfo = null;
            }

            if (deviceInfo == null) {
                this.labelControl4.Visible = false;
                this.labelCapacity.Visible = false;
                this.progressBarCapacity.Visible = false;

            } else {

                this.labelControl4.Visible = true;

                string total = null, free = null;

                // Advanced mode shows readable byte counts as "total, free"; otherwise only the
                // free share as a percentage.
                if (SelneRia.GlobalSettings.Default.AdvancedMode) {
                    total = Brivono.Utils.CommonMethods.GetReadableByteCount((long)deviceInfo.TotalSpace, false);
                    free = Brivono.Utils.CommonMethods.GetReadableByteCount((long)deviceInfo.FreeSpace, false);

                    total = string.Format("{0}, {1}", total, free);

                } else {
                    // Multiplying by 100.0 first keeps the division in floating point: FreeSpace
                    // 250 of TotalSpace 1000 gives "25.0%".
                    total = string.Format("{0:0.0}%", 100.0 * deviceInfo.FreeSpace / deviceInfo.TotalSpace);
                }

                this.labelCapacity.Text = string.Format(SR.SpaceFreeFormat, total);
                this.labelCapacity.Visible = true;

                this.progressBarCapacity.Properties.Minimum = 0;
                this.progressBarCapacity.Properties.Maximum = (int)deviceInfo.TotalSpace;
                this.progressBarCapacity.EditValue = deviceInfo.TotalSpace - deviceInfo.FreeSpace;
                this.progressBarCapacity.ToolTip = string.Format("{0:0.0}%", 100.0 * (deviceInfo.TotalSpace - deviceInfo.FreeSpace) / deviceInfo.TotalSpace);
                this.progressBarCapacity.Visible = true;
            }
            #endregion

            #region vehicle.

            // The vehicle list is loaded separately, so a failure here clears only the list and
            // leaves the capacity display as set above.
            try {
                this.panelVehicles.Vehicles = this.device.Vehicles;

            } catch (Exception ex) {
                log.Error("device.GetAudioInfos Error.", ex);
                this.panelVehicles.Vehicles = null;
            }
            #endregion
        }

        /// <summary>
        /// One logger shared by all instances, named after this class.
        /// </summary>
        private static readonly Common.Logging.ILog log = Common.Logging.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
    }
}
