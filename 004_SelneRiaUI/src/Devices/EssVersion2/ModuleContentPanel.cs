/*
 * Shows a summary panel for one sound device, with its logo, model, friendly name, serial number
 * or ISN, flash capacity and vehicle list, plus actions that open configuration panes. Everything
 * hinges on the Device setter. It moves three event subscriptions from the old device to the new
 * one, sets the vehicle list caption from the device's vehicle-type flags, and calls
 * OnDeviceChanged to redraw every field. Later device events refresh only parts of the panel:
 * config changes refresh the vehicle list, vehicle changes rerun UpdateAudioInformation, and name
 * changes update the name pane. Configuration panes are created on first use and shown one at a
 * time in a single flyout that ShowPanel builds on its first call.
 */
namespace SelneRia.UI.Devices.EssVersion2
{
    using DevExpress.XtraEditors;
    using DevExpress.XtraTab;
    using SelneRia;
    using SelneRia.Devices;
    using SelneRia.UI.Panels;
    using Brivono.Utils;
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    using DevExpress.Data.Filtering;
    using DevExpress.Data.Helpers;
    using DevExpress.Utils;
    using DevExpress.XtraBars;

    public partial class ModuleContentPanel : SelneRia.UI.Devices.ModuleContentPanel
    {
        /// <summary>
        /// Logger for this class type; it records failures while loading model data, flash space
        /// info or vehicle data.
        /// </summary>
        static readonly global::Common.Logging.ILog log = global::Common.Logging.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        readonly ResourceService resourceService;
        /// <summary>
        /// When true, the serial-number label shows the ISN string even if a serial number exists;
        /// clicking the label toggles it.
        /// </summary>
        bool showISN;
        /// <summary>
        /// Null until the first ShowPanel call, which builds it together with flyoutPanelControl;
        /// both are reused by every later call.
        /// </summary>
        DevExpress.Utils.FlyoutPanel flyoutPanel;
        DevExpress.Utils.FlyoutPanelControl flyoutPanelControl;
        /// <summary>
        /// Built by ShowVehicleConfigPane for the device's vehicle type. The Device setter disposes
        /// it and sets it to null, so the next call builds a pane of the right kind.
        /// </summary>
        VehicleConfigurationPanel paneVehicleConfig;
        /// <summary>
        /// Built by the logo or config-button click for EssVersion2 and EssVersion3 devices. It is
        /// kept across device changes, and the Device setter rebinds it.
        /// </summary>
        DeviceConfigurationPanel paneDeviceConfig;
        /// <summary>
        /// Backing field for Device; null means no device is shown. Most handlers return early when
        /// it is null.
        /// </summary>
        protected ISoundDevice device;

        public ModuleContentPanel()
            : base()
        {
            // Must run first, since every control wired below is created inside
            // InitializeComponent.
            InitializeComponent();

            // Gives the vehicles panel a reference back to this content panel.
            this.panelVehicles.Owner = this;
            
            this.Text = SR.DeviceSummary;
            this.resourceService = ResourceService.Default;

            this.panelFriendlyName.FriendlyNameChanging += panelFriendlyName_FriendlyNameChanging;
            this.pictureLogo.Cursor = Cursors.Hand;
            this.pictureLogo.Click += pictureLogo_Click;
            // The config button shares the logo's click handler, so both open the same
            // configuration view.
            this.btnConfig.Click += pictureLogo_Click;
            this.labelSerialNumber.Click += labelSerialNumber_Click;
            this.menuSerialNumber_Copy.ItemClick += menuSerialNumber_Copy_ItemClick;
            this.menuDeviceDetails.ItemClick += menuDeviceDetails_ItemClick;

            // The firmware pane stays hidden, although the Device setter still hands it each new
            // device.
            this.paneFirmware.Visible = false;
        }

        /// <summary>
        /// Vetoes the edit through e.Cancel when no device is bound. Otherwise it sends the new
        /// name to the device while a wait form is shown. On any exception it cancels the change,
        /// writes the error text into the wait form and holds it for 2000 ms before the using block
        /// disposes the form.
        /// </summary>
        private void panelFriendlyName_FriendlyNameChanging(object sender, Panels.FriendlyNameChangingEventArgs e)
        {
            if (this.device == null)
            {
                e.Cancel = true;
                return;
            }

            using (WaitForm wait = new WaitForm(this.ParentForm, SR.ChangeDeviceName, string.Format(SR.DeviceNameChangeTo, e.NewName)))
            {
                try
                {
                    this.device.ChangeName(e.NewName);
                    // The change is allowed only after ChangeName returned without throwing.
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

        private void labelSerialNumber_Click(object sender, EventArgs e)
        {
            // If the device has no serial number, UpdateUI_SerialNumber shows the ISN whatever
            // this flag says, so toggling then changes nothing visible.
            this.showISN = !this.showISN;
            UpdateUI_SerialNumber();
        }
        void menuSerialNumber_Copy_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Copies whichever value is currently shown, either the serial number or the ISN.
            Clipboard.SetText(this.labelSerialNumber.Text);
        }
        /// <summary>
        /// Opens a modal details form for the current device's Information, centered on the parent;
        /// does nothing when no device is bound.
        /// </summary>
        void menuDeviceDetails_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (this.device == null) return;
            DeviceForm form = new DeviceForm(this.device.Information);

            form.StartPosition = FormStartPosition.CenterParent;
            form.ShowInTaskbar = false;

            form.ShowDialog(this);
        }

        /// <summary>
        /// Hosts the given control in a flyout that slides in, is anchored right and is sized to
        /// this panel. Each call clears the inner control's children and adds the new control, so
        /// only one pane is shown at a time. The options are reapplied on every call, and a click
        /// outside the flyout closes it.
        /// </summary>
        private void ShowPanel(Control control)
        {
            if (this.flyoutPanel == null)
            {
                flyoutPanel = new DevExpress.Utils.FlyoutPanel();
                flyoutPanelControl = new DevExpress.Utils.FlyoutPanelControl();


                flyoutPanelControl.Dock = System.Windows.Forms.DockStyle.Fill;
                flyoutPanelControl.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
                flyoutPanelControl.FlyoutPanel = this.flyoutPanel;

                flyoutPanel.Controls.Add(flyoutPanelControl);
                this.Controls.Add(flyoutPanel);

                flyoutPanel.OwnerControl = this;
            }

            // Removing the previous pane from the flyout does not dispose it, so a cached pane can
            // be added again later.
            this.flyoutPanelControl.Controls.Clear();
            this.flyoutPanelControl.Controls.Add(control);
            control.Dock = System.Windows.Forms.DockStyle.Fill;

            this.flyoutPanel.Options.CloseOnHidingOwner = false;
            this.flyoutPanel.Options.CloseOnOuterClick = true;
            this.flyoutPanel.Options.AnimationType = DevExpress.Utils.Win.PopupToolWindowAnimation.Slide;
            this.flyoutPanel.Options.HorzIndent = 0;
            this.flyoutPanel.Options.VertIndent = 20;
            this.flyoutPanel.Options.AnchorType = DevExpress.Utils.Win.PopupToolWindowAnchor.Right;

            // Matches the flyout to this panel's current size each time it opens.
            this.flyoutPanel.Width = this.Width;
            this.flyoutPanel.Height = this.Height;

            this.flyoutPanel.ShowPopup();
        }
        /// <summary>
        /// The vehicleId must be below device.Vehicles.Length. For example, with 4 vehicles, ids 0
        /// to 3 are accepted and id 4 shows an error message. Captions display vehicleId + 1, so id
        /// 0 appears as item 1.
        /// </summary>
        public void ShowVehicleConfigPane(byte vehicleId)
        {
            if (this.device == null) return;
            if (device.Vehicles.Length <= vehicleId)
            {
                XtraMessageBox.Show(this.FindForm(), string.Format("Failed to load vehicle data (id:{0}). Please retry.", vehicleId), "Failed");
                return;
            }
            // The pane type is chosen once from the vehicle-type flags. Aircraft is checked before
            // Boat, and the general vehicle pane is used when neither flag is set.
            if (this.paneVehicleConfig == null)
            {
                if ((this.device.Information.VehicleTypes & SelneRia.VehicleTypes.Aircraft) == SelneRia.VehicleTypes.Aircraft)
                {
                    this.paneVehicleConfig = new ForAircrafts.VehicleConfigurationPanel();
                }
                else if ((this.device.Information.VehicleTypes & SelneRia.VehicleTypes.Boat) == SelneRia.VehicleTypes.Boat)
                {
                    this.paneVehicleConfig = new ForBoats.VehicleConfigurationPanel();
                }
                else
                {
                    this.paneVehicleConfig = new ForVehicles.VehicleConfigurationPanel();
                }
            }
            // Each call rebinds the cached pane to the requested vehicle and sets its caption,
            // checking the flags in the same order.
            this.paneVehicleConfig.Vehicle = device.Vehicles[vehicleId];
            if ((this.device.Information.VehicleTypes & SelneRia.VehicleTypes.Aircraft) == SelneRia.VehicleTypes.Aircraft)
            {
                this.paneVehicleConfig.Caption = string.Format(SR.AircraftItem, vehicleId + 1);
            }
            else if ((this.device.Information.VehicleTypes & SelneRia.VehicleTypes.Boat) == SelneRia.VehicleTypes.Boat)
            {
                this.paneVehicleConfig.Caption = string.Format(SR.BoatItem, vehicleId + 1);
            }
            else
            {
                this.paneVehicleConfig.Caption = string.Format(SR.CarItem, vehicleId + 1);
            }

            ShowPanel(this.paneVehicleConfig);
        }
        /// <summary>
        /// For EssVersion2 and EssVersion3 devices, shows the shared DeviceConfigurationPanel in
        /// the flyout, creating it on first use and binding the device cast to SoundDevice. Any
        /// other device type gets a modal form from Owner.CreateDevicePane placed over this panel.
        /// Errors show a message box, and the form is closed in finally whether or not it opened.
        /// </summary>
        private void pictureLogo_Click(object sender, EventArgs e)
        {
            if (this.device == null) return;

            if (this.device.Information.Model.DeviceType == SelneRia.ProtocalVersion.EssVersion2)
            {
                if (this.paneDeviceConfig == null)
                {
                    this.paneDeviceConfig = new DeviceConfigurationPanel();
                    this.paneDeviceConfig.Device = this.device as SelneRia.Devices.SoundDevice;
                }
                ShowPanel(this.paneDeviceConfig);
            }
            else if (this.device.Information.Model.DeviceType == SelneRia.ProtocalVersion.EssVersion3)
            {
                if (this.paneDeviceConfig == null)
                {
                    this.paneDeviceConfig = new DeviceConfigurationPanel();
                    this.paneDeviceConfig.Device = this.device as SelneRia.Devices.SoundDevice;
                }
                ShowPanel(this.paneDeviceConfig);
            }
            else
            {
                DeviceConfigForm configForm = null;
                try
                {
                    configForm = Owner.CreateDevicePane(this.device, null);

                    // Converts this panel's top-left corner to screen coordinates, so the form's
                    // target rectangle lies exactly over the panel.
                    configForm.TargetBounds = new Rectangle(PointToScreen(new Point(0, 0)), this.Size);

                    configForm.ShowDialog(this);
                }
                catch (Exception ex)
                {
                    XtraMessageBox.Show(this, "Failed to open device config form. \r\n\r\n" + ex.Message, "Error");
                }
                finally
                {
                    if (configForm != null) configForm.Close();
                    configForm = null;
                }
            }
        }
        public override ISoundDevice Device
        {
            get
            {
                return this.device;
            }
            set
            {
                // Assigning the same device again returns at once, so events are not subscribed
                // twice and the panel is not redrawn.
                if (this.device == value) return;

                // Unsubscribing from the old device first keeps its events from updating this
                // panel after the switch.
                if (this.device != null)
                {
                    this.device.SystemConfigChanged -= device_SystemConfigChanged;
                    this.device.VehicleChanged -= device_AudioConfigChanged;
                    this.device.FriendlyNameChanged -= device_FriendlyNameChanged;
                }
                this.device = value;
                if (this.device != null)
                {
                    this.device.SystemConfigChanged += device_SystemConfigChanged;
                    // VehicleChanged is routed to device_AudioConfigChanged, which refreshes both
                    // the capacity display and the vehicle list.
                    this.device.VehicleChanged += device_AudioConfigChanged;
                    this.device.FriendlyNameChanged += device_FriendlyNameChanged;
                }
                if (this.device == null)
                {
                    this.panelVehicles.Visible = false;
                }
                else
                {
                    this.panelVehicles.Visible = true;

                    // Aircraft is checked before Boat, so flags holding both give the aircraft
                    // list caption; flags holding neither give the car list caption.
                    if ((this.device.Information.VehicleTypes & SelneRia.VehicleTypes.Aircraft) == SelneRia.VehicleTypes.Aircraft)
                    {
                        this.panelVehicles.Caption = SR.AircraftList;
                    }
                    else if ((this.device.Information.VehicleTypes & SelneRia.VehicleTypes.Boat) == SelneRia.VehicleTypes.Boat)
                    {
                        this.panelVehicles.Caption = SR.BoatList;
                    }
                    else
                    {
                        this.panelVehicles.Caption = SR.CarList;
                    }
                }

                this.paneFirmware.Device = this.device;

                // The device config pane is kept and rebound instead of being rebuilt; the cast
                // yields null for devices that are not a SoundDevice.
                if (this.paneDeviceConfig != null)
                {
                    this.paneDeviceConfig.Device = this.device as SelneRia.Devices.SoundDevice;
                }

                // The vehicle pane depends on the device's vehicle type, so it is rebuilt for the new device.
                if (this.paneVehicleConfig != null)
                {
                    this.paneVehicleConfig.Dispose();
                    this.paneVehicleConfig = null;
                }

                // Raised last, after every pane holds the new device, so the redraw reads the new
                // state.
                OnDeviceChanged(EventArgs.Empty);
            }
        }

        private void device_SystemConfigChanged(object sender, EventArgs e)
        {
            if (this.device == null)
            {
                return;
            }
            // Only the vehicle list is refreshed here; the other fields are left unchanged.
            this.panelVehicles.RefreshDeviceConfig();
        }

        private void device_FriendlyNameChanged(object sender, EventArgs e)
        {
            if (this.device == null)
            {
                return;
            }
            // Shows the device's new name and tells the main form which device id was renamed.
            this.panelFriendlyName.Value = this.device.FriendlyName;
            SelneRia.RCPlusSubject.MainForm.DeviceFriendlyNameChanged(device.Id);
        }

        private void device_AudioConfigChanged(object sender, EventArgs e)
        {
            // Marshals the call to the UI thread through Invoke, which re-enters this same handler
            // there, because UpdateAudioInformation changes controls.
            if (this.InvokeRequired)
            {
                this.Invoke(new EventHandler(this.device_AudioConfigChanged), new object[] { sender, e });
                return;
            }
            UpdateAudioInformation();
        }

        /// <summary>
        /// Redraws the panel for the current device. With no device it hides the serial labels and
        /// shows a not-found placeholder as the name. Otherwise it loads model data by model name
        /// to get the logo and friendly name. When that name is blank or was not loaded, it falls
        /// back to Information.Model.FriendlyName. It then refreshes the serial number, capacity
        /// and vehicles.
        /// </summary>
        protected virtual void OnDeviceChanged(EventArgs e)
        {
            // Runs before the null check, so the serial labels are hidden when the device is
            // cleared.
            this.UpdateUI_SerialNumber();
            if (this.device == null)
            {
                this.panelFriendlyName.Value = "(" + SR.DeviceNotFound + ")";

                return;
            }

            Image logoImage = null;
            string modelFriendlyName = null;
            try
            {
                var data = SelneRia.DeviceInformationData.LoadData(this.device.Information.Model.Name);
                modelFriendlyName = data.FactoryData.Model.FriendlyName;
                logoImage = data.GetIcon();
            }
            catch (Exception ex)
            {
                // A failure while loading model data is logged and leaves the logo empty; the
                // redraw continues.
                log.Error("LoadImage Error.", ex);
                logoImage = null;
            }

            if (this.pictureLogo.Image != null)
            {
                // The old logo is detached from the control before it is disposed, so the control
                // never holds a disposed image.
                var oldImage = pictureLogo.Image;
                this.pictureLogo.Image = null;
                if (oldImage != null) oldImage.Dispose();
                GC.Collect();
            }
            this.pictureLogo.Image = logoImage;

            if (string.IsNullOrWhiteSpace(modelFriendlyName)) modelFriendlyName = this.device.Information.Model.FriendlyName;

            if (this.device.Information.FirmwareIsValid)
            {
                this.panelFriendlyName.Value = this.device.FriendlyName;
                this.labelModel.Text = modelFriendlyName;
            }
            else
            {
                this.panelFriendlyName.Value = this.device.FriendlyName;
                this.labelModel.Text = modelFriendlyName;
            }

            UpdateUI_SerialNumber();
            UpdateAudioInformation();
        }

        /// <summary>
        /// Shows the ISN when the serial number is null or empty or when showISN is set; otherwise
        /// it shows the serial number. With no device, both labels are hidden.
        /// </summary>
        private void UpdateUI_SerialNumber()
        {
            if (this.device == null)
            {
                this.labelControl1.Visible = false;
                this.labelSerialNumber.Visible = false;
                return;
            }

            if (string.IsNullOrEmpty(this.device.Information.SerialNumber) || this.showISN)
            {
                this.labelControl1.Text = SR.TitleDeviceId;
                this.labelSerialNumber.Text = this.device.Information.ISNString;
            }
            else
            {
                this.labelControl1.Text = SR.TitleDeviceSN;
                this.labelSerialNumber.Text = this.device.Information.SerialNumber;
            }
            this.labelControl1.Visible = true;
            this.labelSerialNumber.Visible = true;
        }

        /// <summary>
        /// Reads flash space info from the device and hides the capacity widgets when the read
        /// throws or returns null. In advanced mode the label shows total and free space as
        /// readable byte counts; otherwise it shows the free percentage. For example, total 1000
        /// and free 250 give "25.0%" free, while the bar value is 750 and the tooltip shows 75.0%
        /// used.
        /// </summary>
        private void UpdateAudioInformation()
        {
            IDeviceFlashInfo flashSpace = null;
            try
            {
                flashSpace = this.device.GetFlashSpaceInfo();
            }
            catch (Exception ex)
            {
                log.Error("device.GetFlashSpaceInfo Error.", ex);
                flashSpace = null;
            }
            if (flashSpace == null)
            {
                this.labelControl4.Visible = false;
                this.labelCapacity.Visible = false;
                this.progressBarCapacity.Visible = false;
            }
            else
            {
                this.labelControl4.Visible = true;

                string capacity = null;
                if (GlobalSettings.Default.AdvancedMode)
                {
                    capacity = string.Format("{0}, {1}", Brivono.Utils.CommonMethods.GetReadableByteCount(flashSpace.TotalSpace, false), Brivono.Utils.CommonMethods.GetReadableByteCount(flashSpace.FreeSpace, false));
                }
                else
                {
                    capacity = string.Format("{0:0.0}%", 100.0 * flashSpace.FreeSpace / flashSpace.TotalSpace);
                }
                this.labelCapacity.Text = string.Format(SR.SpaceFreeFormat, capacity);
                this.labelCapacity.Visible = true;

                this.progressBarCapacity.Properties.Minimum = 0;
                // Replaces the designer's maximum of 1000 with the device's total, so the bar
                // value can be given in the same units as TotalSpace.
                this.progressBarCapacity.Properties.Maximum = (int)flashSpace.TotalSpace;
                this.progressBarCapacity.EditValue = flashSpace.TotalSpace - flashSpace.FreeSpace;
                this.progressBarCapacity.ToolTip = string.Format("{0:0.0}%", 100.0 * (flashSpace.TotalSpace - flashSpace.FreeSpace) / flashSpace.TotalSpace);
                this.progressBarCapacity.Visible = true;
            }

            // The vehicle list is loaded separately, so a failure here is logged and clears the
            // list without affecting the capacity display.
            try
            {
                this.panelVehicles.Vehicles = this.device.Vehicles;
            }
            catch (Exception ex)
            {
                log.Error("device.GetAudioInfos Error.", ex);
                this.panelVehicles.Vehicles = null;
            }
        }
    }
}
