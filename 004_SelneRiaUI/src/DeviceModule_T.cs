/*
 * Shows one sound device of type T inside a navigation module. Navigate takes a DeviceNavigateUrl
 * and opens that device. On the first call it also builds the content panel, which subclasses
 * supply through CreateContentUI and SoundDevicePanel. Every DeviceAdded or DeviceRemoved event
 * re-opens the stored device id, so the panel follows the device as it is unplugged and
 * reconnected; the removed label shows in between.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SelneRia.Devices;

namespace SelneRia.UI
{
    public partial class DeviceModule<T> : ModuleBase where T : SoundDevice
    {
        private static readonly Common.Logging.ILog log = Common.Logging.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        private Guid deviceId = Guid.Empty;
        private T device = null;
        protected Devices.ModuleContentPanel panelContent = null;

        private System.ComponentModel.IContainer components = null;
        private Panels.NavigationBar.NavCaptionPane navCaptionPane1;
        private Panel panel1;
        private DevExpress.XtraEditors.LabelControl labelDeviceRemoved;

        public DeviceModule()
        {
            InitializeComponent();

            try
            {
                // If the skin cannot be applied, the error is ignored and the default look stays.
                LookAndFeel.SkinName = Brivono.Editors.BrivonoSkins.SkinName;
            }
            catch (Exception)
            {
            }

            SetTitle("ESS");

            DeviceManager.Default.DeviceAdded += new EventHandler<DeviceAddedEventArgs>(DeviceManager_DeviceAdded);
            DeviceManager.Default.DeviceRemoved += new EventHandler<DeviceRemovedEventArgs>(DeviceManager_DeviceRemoved);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            navCaptionPane1.Text = Title;
        }

        protected override void OnTitleChanged(EventArgs e)
        {
            base.OnTitleChanged(e);

            navCaptionPane1.Text = Title;
        }

        private void DeviceManager_DeviceAdded(object sender, DeviceAddedEventArgs e)
        {
            // Device events may arrive on any thread, so each handler re-enters through Invoke
            // before it touches controls.
            if (InvokeRequired)
            {
                Invoke(new EventHandler<DeviceAddedEventArgs>(DeviceManager_DeviceAdded), sender, e);
                return;
            }

            UpdateDevice();
        }

        private void DeviceManager_DeviceRemoved(object sender, DeviceRemovedEventArgs e)
        {
            if (InvokeRequired)
            {
                Invoke(new EventHandler<DeviceRemovedEventArgs>(DeviceManager_DeviceRemoved), sender, e);
                return;
            }

            UpdateDevice();
        }

        protected virtual Devices.ISoundDevicePanel SoundDevicePanel
        {
            get { return null; }
        }

        private void OpenDevice(Guid deviceId)
        {
            // Returns when nothing is open and no id is given, or when the same device is already
            // open. Any other case stores the id and re-opens, so an empty id closes the current
            // device.
            if (device == null && deviceId == Guid.Empty)
                return;

            if (device != null && device.Id == deviceId)
                return;

            this.deviceId = deviceId;

            UpdateDevice();
        }

        /// <summary>
        /// Opens the device of deviceId again, as it may have gone or come back, and hands it to
        /// the content panel; while it is not connected the removed message shows instead.
        /// </summary>
        private void UpdateDevice()
        {
            T newDevice = null;
            if (deviceId != Guid.Empty)
            {
                try
                {
                    // The as T cast yields null when the device exists but has another type. That
                    // shows the removed label, just like a failed open, and open errors are logged
                    // and handled the same way.
                    newDevice = DeviceManager.Default.OpenDevice(deviceId) as T;
                }
                catch (Exception ex)
                {
                    log.Error("OpenDevice Error.", ex);
                }
            }

            device = newDevice;
            labelDeviceRemoved.Visible = device == null;
            if (panelContent != null)
            {
                panelContent.Visible = device != null;
                panelContent.Device = device;
            }
        }

        public override void Navigate(NavigateArguments args)
        {
            // Other URL kinds are ignored and raise no OnNavigated.
            if (!(args.Url is DeviceNavigateUrl))
                return;

            DeviceNavigateUrl deviceUrl = args.Url as DeviceNavigateUrl;
            OpenDevice(deviceUrl.DeviceId);

            // The panel is built once, after OpenDevice, so its first Device is the one just
            // opened. Later changes reach it through UpdateDevice.
            if (panelContent == null)
            {
                panelContent = CreateContentUI();
                panelContent.Dock = DockStyle.Fill;
                Controls.Add(panelContent);
                panelContent.Owner = SoundDevicePanel;
                panelContent.Device = device;
            }

            // Bringing the panel to front places it over panel1 and the removed label; its Visible
            // flag then decides which one shows.
            panelContent.BringToFront();
            panelContent.Navigate();
            OnNavigated(new NavigatedEventArgs(args));
        }

        protected virtual Devices.ModuleContentPanel CreateContentUI()
        {
            return new Devices.ModuleContentPanel();
        }

        public override void LostVisible()
        {
            // The content panel is told first, then the base class.
            if (panelContent != null)
                panelContent.LostVisible();

            base.LostVisible();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            // A disposed module no longer follows the connected devices.
            if (disposing)
            {
                DeviceManager.Default.DeviceAdded -= DeviceManager_DeviceAdded;
                DeviceManager.Default.DeviceRemoved -= DeviceManager_DeviceRemoved;
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.navCaptionPane1 = new Panels.NavigationBar.NavCaptionPane();
            this.panel1 = new Panel();
            this.labelDeviceRemoved = new DevExpress.XtraEditors.LabelControl();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // navCaptionPane1
            // 
            this.navCaptionPane1.Appearance.BackColor = Color.FromArgb(23, 23, 23);
            this.navCaptionPane1.Appearance.Font = new Font("Segoe UI", 12F);
            this.navCaptionPane1.Appearance.Options.UseBackColor = true;
            this.navCaptionPane1.Appearance.Options.UseFont = true;
            this.navCaptionPane1.Dock = DockStyle.Top;
            this.navCaptionPane1.Location = new Point(0, 0);
            this.navCaptionPane1.Name = "navCaptionPane1";
            this.navCaptionPane1.Size = new Size(752, 46);
            this.navCaptionPane1.TabIndex = 3;
            this.navCaptionPane1.Text = "Device";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.labelDeviceRemoved);
            this.panel1.Dock = DockStyle.Fill;
            this.panel1.Location = new Point(0, 46);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(752, 470);
            this.panel1.TabIndex = 11;
            // 
            // labelDeviceRemoved
            // 
            this.labelDeviceRemoved.Appearance.Font = new Font("Segoe UI Light", 24F);
            this.labelDeviceRemoved.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelDeviceRemoved.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.labelDeviceRemoved.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelDeviceRemoved.Dock = DockStyle.Fill;
            this.labelDeviceRemoved.Location = new Point(0, 0);
            this.labelDeviceRemoved.Name = "labelDeviceRemoved";
            this.labelDeviceRemoved.Size = new Size(752, 470);
            this.labelDeviceRemoved.TabIndex = 2;
            this.labelDeviceRemoved.Text = "The device is removed.";
            // 
            // DeviceModule
            // 
            this.Appearance.BackColor = Color.FromArgb(244, 244, 244);
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleMode = AutoScaleMode.None;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.navCaptionPane1);
            this.Name = "DeviceModule";
            this.Size = new Size(752, 516);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
