/*
 * Form that hosts one sound device's configuration pages, plus a home page, and switches between
 * them. The constructor registers each page under its key, with home under the empty key. It lists
 * the pages in a navigation bar and a PanelHome menu and gives every page the device and vehicle.
 * The navigation bar, the skin pane and ChangePanel all select pages through the FlashController;
 * its SelectedIndexChanged handler runs the page's Navigate and shows the page's image. Config is
 * imported into every page at construction, on the vehicle's ConfigChanged and on Reset. OK
 * validates every page, exports them and saves the device and vehicle config.
 */
using Common.Logging;
using DevExpress.XtraBars.Navigation;
using DevExpress.XtraEditors;
using DevExpress.XtraWaitForm;
using SelneRia.Modules;
using SelneRia.UI.Controls;
using SelneRia.UI.Devices.EssVersion1.Common;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

namespace SelneRia.UI.Devices
{
    public class DeviceConfigForm : XtraForm
    {
        private static readonly ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Pages are looked up by key, ignoring case. A duplicate key among the passed pages, or a
        /// page keyed by the empty string, makes the constructor's Add throw.
        /// </summary>
        protected readonly System.Collections.Generic.Dictionary<string, DetailPanel> detailPanels;
        private readonly FlashController flashController;
        private readonly PanelHome panelHome;
        private readonly ISoundDevice device;
        private readonly Vehicle vehicle;

        /// <summary>
        /// Screen rectangle the form slides into when shown and out of when closing. If it is left
        /// empty, the animation has zero width and height.
        /// </summary>
        private Rectangle targetBounds = Rectangle.Empty;

        /// <summary>
        /// Number of animation steps. Step i waits until i*10 ms have passed since the animation
        /// started.
        /// </summary>
        private const int MAX_COUNT = 30;

        private string selectedPanelKey;

        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.XtraScrollableControl xtraScrollableControl1;
        private DevExpress.XtraEditors.PictureEdit pictureEdit1;
        private SelneRia.Modules.PanelSoundEngine panelSkin;
        private DevExpress.XtraEditors.PanelControl panelHeader;
        private SelneRia.UI.Controls.PanelControl panelTools;
        private DevExpress.XtraEditors.SimpleButton btnOK;
        private DevExpress.XtraEditors.SimpleButton btnReset;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        protected DevExpress.XtraBars.Navigation.OfficeNavigationBar navigationBar;
        private DevExpress.XtraBars.Navigation.NavigationBarItem navigationBarItem1;
        private DevExpress.XtraBars.Navigation.NavigationBarItem navigationBarItem2;
        private DevExpress.XtraBars.Navigation.NavigationBarItem navigationBarItem3;
        private System.Windows.Forms.Label label1;

        public DeviceConfigForm(ISoundDevice device, Vehicle vehicle, DetailPanel[] detailPanels)
        {
            InitializeComponent();
            this.ShowInTaskbar = false;
            this.ShowIcon = false;
            this.panelSkin.FocusedButtonChanged += new EventHandler(this.skinMobilePane1_FocusedButtonChanged);
            this.panelSkin.SelectedButtonChanged += new EventHandler(this.skinMobilePane1_SelectedButtonChanged);

            var items = new System.Collections.Generic.List<MenuInfo>();
            if (detailPanels != null)
            {
                foreach (var item in detailPanels)
                {
                    // Pages hide their own header inside this form. Any page's modification change
                    // makes the form recheck every page.
                    item.HeaderVisible = false;
                    item.ModifiedChanged += item_ModifiedChanged;
                    var menuInfo = new MenuInfo(item.Key, item.Title.ToUpper(), item.Description);
                    items.Add(menuInfo);
                }
            }
            this.navigationBar.SelectedItemChanged += new NavigationBarItemClickEventHandler(this.navigationBar_SelectedItemChanged);
            // Removes the three designer placeholders, then adds one item per page. Each item's
            // Tag holds the page key, which navigationBar_SelectedItemChanged reads back.
            this.navigationBar.Items.Clear();
            foreach (var item in items)
            {
                NavigationBarItem navigationBarItem = new NavigationBarItem();
                navigationBarItem.Text = item.Caption;
                navigationBarItem.Tag = item.Key;
                this.navigationBar.Items.Add(navigationBarItem);
            }
                
            // The home menu is built from the same list as the navigation bar and is linked to
            // this form and the skin pane.
            this.panelHome = new PanelHome(items.ToArray());
            this.panelHome.Appearance.Font = new Font("Segoe UI", 12F);
            this.panelHome.Size = new Size(535, 500);
            this.Controls.Add(this.panelHome);
            this.panelHome.PanelDevice = this;
            this.panelHome.PanelSkin = this.panelSkin;

            this.detailPanels = new System.Collections.Generic.Dictionary<string, DetailPanel>(StringComparer.OrdinalIgnoreCase);
            // Putting home in the dictionary means it receives the device, vehicle, config
            // imports, Validate and Export like every other page.
            this.detailPanels.Add("", panelHome);
            if (detailPanels != null)
            {
                foreach (var item in detailPanels)
                {
                    this.detailPanels.Add(item.Key, item);
                }
            }

            // The handler is run once directly, so the picture and the skin selection match the
            // controller's starting page before any change event.
            this.flashController = new FlashController(this.xtraScrollableControl1, this.detailPanels, "");
            this.flashController.SelectedIndexChanged += new EventHandler(flashController_SelectedIndexChanged);
            flashController_SelectedIndexChanged(this, EventArgs.Empty);

            // With no device there is no vehicle. With a device but no vehicle passed in, the
            // device's first vehicle is used.
            this.device = device;
            if (this.device == null)
                this.vehicle = null;
            else if (vehicle == null)
                this.vehicle = device.Vehicles[0];
            else
                this.vehicle = vehicle;

            // This subscription and the Disposed one below are removed in Dispose.
            if (this.vehicle != null)
                this.vehicle.ConfigChanged += new EventHandler(vehicle_ConfigChanged);
            foreach (DetailPanel item in this.detailPanels.Values)
            {
                item.Device = this.device;
                item.Vehicle = this.vehicle;
            }
            // The first import runs only after Device and Vehicle have been set on every page.
            vehicle_ConfigChanged(this, EventArgs.Empty);

            this.Text = "Configuration - " + (device == null ? "(no device)" : device.FriendlyName);

            this.btnOK.Click += new EventHandler(btnOK_Click);
            this.btnReset.Click += new EventHandler(btnReset_Click);
            // Only a DeviceBase exposes Disposed. When it fires, the form's content is replaced by
            // a removal message.
            var d = device as SelneRia.DeviceBase;
            if (d != null)
                d.Disposed += device_Disposed;
            // Any failure reading the theme colour is ignored, and the designer's OK colours stay.
            try
            {
                Color color = Brivono.Editors.AppTheme.Default.ColorHighlight;
                this.btnOK.Appearance.BackColor = color;
                this.btnOK.Appearance.BackColor2 = color;
                this.btnOK.Appearance.BorderColor = color;
            }
            catch (Exception)
            {
            }
        }

        public Rectangle TargetBounds
        {
            get { return this.targetBounds; }
            set { this.targetBounds = value; }
        }

        /// <summary>
        /// Grows the form leftward from the right edge of TargetBounds in MAX_COUNT steps. For a
        /// width of 900, each step adds 30 px and waits until i*10 ms have elapsed, pumping
        /// messages with DoEvents, so the slide takes about 290 ms.
        /// </summary>
        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);

            int size = targetBounds.Width / MAX_COUNT;

            Stopwatch stopwatch = new Stopwatch();
            stopwatch.Start();

            for (int i = 0; i < MAX_COUNT; i++)
            {
                this.Size = new Size(size * (i + 1), targetBounds.Height);
                // Keeps the right edge fixed while the width grows.
                this.Location = new Point(targetBounds.Right - this.Width, targetBounds.Top);
                while (stopwatch.ElapsedMilliseconds < i * 10)
                    Application.DoEvents();
            }

            stopwatch.Stop();

            // Integer division can leave the width short (910/30 = 30 gives 900 after the loop),
            // so the exact bounds are set last.
            this.Size = targetBounds.Size;
            this.Location = targetBounds.Location;


        }

        /// <summary>
        /// Shrinks the form toward the right edge in the same steps, ending at zero width.
        /// DialogResult is then set to OK, whatever way the close began, before the base raises
        /// FormClosing.
        /// </summary>
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            int size = targetBounds.Width / MAX_COUNT;

            Stopwatch stopwatch = new Stopwatch();
            stopwatch.Start();

            for (int i = 0; i < MAX_COUNT; i++)
            {
                this.Size = new Size(targetBounds.Width - size * (i + 1), targetBounds.Height);
                this.Location = new Point(targetBounds.Right - this.Width, targetBounds.Top);
                while (stopwatch.ElapsedMilliseconds < i * 10)
                    Application.DoEvents();
            }

            stopwatch.Stop();

            this.Size = new Size(0, targetBounds.Height);
            this.Location = new Point(targetBounds.Right, targetBounds.Top);
            DialogResult = System.Windows.Forms.DialogResult.OK;

            base.OnFormClosing(e);
        }

        /// <summary>
        /// May be raised off the UI thread, so it calls itself again through Invoke. It removes
        /// every control, including the pages and the OK and Reset buttons, and fills the form with
        /// the SR.DeviceRemoved message. The form stays open.
        /// </summary>
        void device_Disposed(object sender, EventArgs e)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new EventHandler(device_Disposed), sender, e);
                return;
            }
            this.SuspendLayout();
            this.Controls.Clear();
            var message = new ProgressPanel();
            this.Controls.Add(message);

            message.Font = new Font("Segoe UI", 14F, FontStyle.Bold);
            message.ProgressVisible = false;
            message.Message = SR.DeviceRemoved;
            message.Dock = DockStyle.Fill;
            message.BringToFront();
            this.ResumeLayout();
        }



        /// <summary>
        /// Discards edits by importing the current device and vehicle config into every page again.
        /// </summary>
        void btnReset_Click(object sender, EventArgs e)
        {
            vehicle_ConfigChanged(this, EventArgs.Empty);
        }

        /// <summary>
        /// OK is disabled while saving. The finally block enables it again and restores its style
        /// on every path, including the early return when Save declines.
        /// </summary>
        void btnOK_Click(object sender, EventArgs e)
        {
            this.btnOK.Enabled = false;
            this.btnOK.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Default;
            try
            {
                using (var w = new WaitForm(this.FindForm(), "Save", "Saving configuration changes..."))
                {
                    try
                    {
                        // Save returns false when there is no device or a page fails validation;
                        // the wait form then closes without a result message.
                        if (!this.Save())
                            return;
                        w.SetCaption("Save successful.");
                        w.SetDescription("The configuration has been saved.");
                        // Shows the result for one second, or two on failure, before the wait form
                        // is disposed. The UI thread is blocked meanwhile.
                        Thread.Sleep(1000);
                    }
                    catch (Exception ex)
                    {
                        w.SetCaption("Save failed");
                        w.SetDescription(ex.Message);
                        Thread.Sleep(2000);
                    }
                }
            }
            finally
            {
                this.btnOK.Enabled = true;
                this.btnOK.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            }
        }

        /// <summary>
        /// Checks every page instead of only the sender, so the OK and Reset bar shows while any
        /// page is modified and hides once none is.
        /// </summary>
        void item_ModifiedChanged(object sender, EventArgs e)
        {
            bool yes = false;

            foreach (var item in this.detailPanels.Values)
            {
                if (item.Modified)
                {
                    yes = true;
                    break;
                }
            }
            this.btnOK.Enabled = this.btnReset.Enabled = yes;
            if (yes)
            {
                panelTools.Visible = true;
            }
            else
            {
                panelTools.Visible = false;
            }
        }

        /// <summary>
        /// Marshals onto the UI thread. With no device, no vehicle or invalid firmware, every page
        /// imports nulls and the skin pane is cleared and disabled. Otherwise the pages import
        /// device.Config and vehicle.Config.
        /// </summary>
        void vehicle_ConfigChanged(object sender, EventArgs e)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new EventHandler(vehicle_ConfigChanged), sender, e);
                return;
            }
            IDeviceConfig deviceConfig = null;
            IAudioConfig audioConfig = null;

            if (this.device == null || vehicle == null || !this.device.Information.FirmwareIsValid)
            {
                deviceConfig = null;
                audioConfig = null;
                this.panelSkin.SelectedButton = null;
                this.panelSkin.Enabled = false;
            }
            else
            {
                deviceConfig = this.device.Config;
                audioConfig = this.vehicle.Config;
                this.panelSkin.Enabled = true;
            }

            foreach (DetailPanel item in this.detailPanels.Values)
            {
                item.ImportFrom(deviceConfig, audioConfig);
            }
        }

        /// <summary>
        /// Loads the skin for the device's model name. Any failure, including a null device, is
        /// logged and leaves the skin unchanged. ChangePanel then falls back to the home page
        /// unless a page's key is Home.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            try
            {
                var data = DeviceInformationData.LoadData(device.Information.Model.Name);
                this.panelSkin.Skin = data.GetSkin();
            }
            catch (System.Exception ex)
            {
                log.Error("Failed to load Model Skin data."+"'" + device?.Information?.Model?.Name + "'.", ex);
            }
           
            ChangePanel("Home");
        }

        /// <summary>
        /// Any page failing validation stops the save before anything is exported, so no partial
        /// export happens; false when nothing was saved.
        /// </summary>
        bool Save()
        {
            if (device == null)
                return false;

            foreach (var item in this.detailPanels.Values)
            {
                if (!item.Validate())
                    return false;
            }
            foreach (var item in this.detailPanels.Values)
            {
                item.Export();
            }
            // The device config is saved before the vehicle config. An exception from either
            // reaches btnOK_Click, which shows it as a failed save.
            this.device.SaveConfig();
            this.vehicle.SaveConfig();
            return true;
        }

        /// <summary>
        /// Mirrors the focused skin button's name into the home menu's selection, or clears it.
        /// </summary>
        void skinMobilePane1_FocusedButtonChanged(object sender, EventArgs e)
        {
            if (this.panelSkin.FocusedButton == null)
            {
                this.panelHome.SelectedMenu = null;
            }
            else
            {

                this.panelHome.SelectedMenu = this.panelSkin.FocusedButton.Name;
            }

        }

        /// <summary>
        /// Selecting a skin button opens the page whose key is the button's name. Clearing the
        /// selection returns home.
        /// </summary>
        void skinMobilePane1_SelectedButtonChanged(object sender, EventArgs e)
        {
            if (this.panelSkin.SelectedButton == null)
            {
                ChangePanel("Home");
            }
            else
            {
                ChangePanel(this.panelSkin.SelectedButton.Name);
            }
        }

        /// <summary>
        /// The item's Tag is the page key set in the constructor.
        /// </summary>
        private void navigationBar_SelectedItemChanged(object sender, NavigationBarItemEventArgs e)
        {
            if (this.navigationBar.SelectedItem == null)
                return;
            ChangePanel(this.navigationBar.SelectedItem.Tag as string);
        }
        /// <summary>
        /// Any unknown key shows the home page, and lookups ignore case. The key must not be null,
        /// because Dictionary.ContainsKey throws on null.
        /// </summary>
        public void ChangePanel(string key)
        {
            DetailPanel detailPanel = null;
            if (this.detailPanels.ContainsKey(key))
            {
                detailPanel = this.detailPanels[key];
            }
            else
            {
                detailPanel = this.panelHome;
            }
            this.selectedPanelKey = key;
            this.flashController.SelectedPanel = detailPanel;
        }

        /// <summary>
        /// Runs whenever the controller changes page. Returning home clears the skin selection. The
        /// page's Navigate runs, and pictureEdit1 shows its Video image, hidden when the page has
        /// none.
        /// </summary>
        void flashController_SelectedIndexChanged(object sender, EventArgs e)
        {
            var detailPanel = this.flashController.SelectedPanel as DetailPanel;
            if (detailPanel == null)
                return;

            if (detailPanel == this.panelHome)
            {
                this.panelSkin.SelectedButton = null;
            }

            detailPanel.Navigate();

            this.pictureEdit1.Image = detailPanel.Video;
            this.pictureEdit1.Visible = this.pictureEdit1.Image != null;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // A closed window no longer follows the device and the vehicle.
            var d = this.device as SelneRia.DeviceBase;
            if (disposing && d != null)
                d.Disposed -= device_Disposed;
            if (disposing && this.vehicle != null)
                this.vehicle.ConfigChanged -= vehicle_ConfigChanged;
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. The constructor replaces the three navigation placeholders with one
        /// item per page.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DeviceConfigForm));
            this.xtraScrollableControl1 = new DevExpress.XtraEditors.XtraScrollableControl();
            this.pictureEdit1 = new DevExpress.XtraEditors.PictureEdit();
            this.panelHeader = new DevExpress.XtraEditors.PanelControl();
            this.panelTools = new SelneRia.UI.Controls.PanelControl();
            this.btnOK = new DevExpress.XtraEditors.SimpleButton();
            this.btnReset = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.navigationBar = new DevExpress.XtraBars.Navigation.OfficeNavigationBar();
            this.navigationBarItem1 = new DevExpress.XtraBars.Navigation.NavigationBarItem();
            this.navigationBarItem2 = new DevExpress.XtraBars.Navigation.NavigationBarItem();
            this.navigationBarItem3 = new DevExpress.XtraBars.Navigation.NavigationBarItem();
            this.label1 = new System.Windows.Forms.Label();
            this.panelSkin = new SelneRia.Modules.PanelSoundEngine();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelHeader)).BeginInit();
            this.panelHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelTools)).BeginInit();
            this.panelTools.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.navigationBar)).BeginInit();
            this.SuspendLayout();
            // 
            // xtraScrollableControl1
            // 
            resources.ApplyResources(this.xtraScrollableControl1, "xtraScrollableControl1");
            this.xtraScrollableControl1.Name = "xtraScrollableControl1";
            // 
            // pictureEdit1
            // 
            this.pictureEdit1.EditValue = SelneRia.UI.Properties.Resources.usb;
            resources.ApplyResources(this.pictureEdit1, "pictureEdit1");
            this.pictureEdit1.Name = "pictureEdit1";
            this.pictureEdit1.Properties.AllowFocused = false;
            this.pictureEdit1.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pictureEdit1.Properties.ReadOnly = true;
            this.pictureEdit1.Properties.ZoomAccelerationFactor = 1D;
            // 
            // panelHeader
            // 
            resources.ApplyResources(this.panelHeader, "panelHeader");
            this.panelHeader.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelHeader.Controls.Add(this.panelTools);
            this.panelHeader.Controls.Add(this.navigationBar);
            this.panelHeader.Name = "panelHeader";
            // 
            // panelTools
            // 
            resources.ApplyResources(this.panelTools, "panelTools");
            this.panelTools.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("panelTools.Appearance.BackColor")));
            this.panelTools.Appearance.Options.UseBackColor = true;
            this.panelTools.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelTools.Controls.Add(this.btnOK);
            this.panelTools.Controls.Add(this.btnReset);
            this.panelTools.Controls.Add(this.labelControl1);
            this.panelTools.FlashMode = false;
            this.panelTools.Name = "panelTools";
            // 
            // btnOK
            // 
            this.btnOK.AllowFocus = false;
            resources.ApplyResources(this.btnOK, "btnOK");
            this.btnOK.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("btnOK.Appearance.BackColor")));
            this.btnOK.Appearance.BackColor2 = ((System.Drawing.Color)(resources.GetObject("btnOK.Appearance.BackColor2")));
            this.btnOK.Appearance.BorderColor = ((System.Drawing.Color)(resources.GetObject("btnOK.Appearance.BorderColor")));
            this.btnOK.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("btnOK.Appearance.Font")));
            this.btnOK.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("btnOK.Appearance.ForeColor")));
            this.btnOK.Appearance.Options.UseBackColor = true;
            this.btnOK.Appearance.Options.UseBorderColor = true;
            this.btnOK.Appearance.Options.UseFont = true;
            this.btnOK.Appearance.Options.UseForeColor = true;
            this.btnOK.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.btnOK.Name = "btnOK";
            // 
            // btnReset
            // 
            this.btnReset.AllowFocus = false;
            resources.ApplyResources(this.btnReset, "btnReset");
            this.btnReset.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("btnReset.Appearance.Font")));
            this.btnReset.Appearance.Options.UseFont = true;
            this.btnReset.Name = "btnReset";
            // 
            // labelControl1
            // 
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("labelControl1.Appearance.ForeColor")));
            this.labelControl1.Appearance.Options.UseForeColor = true;
            this.labelControl1.Appearance.Options.UseTextOptions = true;
            this.labelControl1.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.labelControl1.AutoEllipsis = true;
            this.labelControl1.Name = "labelControl1";
            // 
            // navigationBar
            // 
            resources.ApplyResources(this.navigationBar, "navigationBar");
            this.navigationBar.AppearanceItem.Normal.Font = ((System.Drawing.Font)(resources.GetObject("navigationBar.AppearanceItem.Normal.Font")));
            this.navigationBar.AppearanceItem.Normal.Options.UseFont = true;
            this.navigationBar.CustomizationButtonVisibility = DevExpress.XtraBars.Navigation.CustomizationButtonVisibility.Hidden;
            this.navigationBar.Items.AddRange(new DevExpress.XtraBars.Navigation.NavigationBarItem[] {
            this.navigationBarItem1,
            this.navigationBarItem2,
            this.navigationBarItem3});
            this.navigationBar.Name = "navigationBar";
            // 
            // navigationBarItem1
            // 
            this.navigationBarItem1.Name = "navigationBarItem1";
            this.navigationBarItem1.Text = "Item1";
            // 
            // navigationBarItem2
            // 
            this.navigationBarItem2.Name = "navigationBarItem2";
            this.navigationBarItem2.Text = "Item2";
            // 
            // navigationBarItem3
            // 
            this.navigationBarItem3.Name = "navigationBarItem3";
            this.navigationBarItem3.Text = "Item3";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.BackColor = System.Drawing.Color.FromArgb(81, 81, 81);
            this.label1.Name = "label1";
            // 
            // panelSkin
            // 
            this.panelSkin.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("panelSkin.Appearance.BackColor")));
            this.panelSkin.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("panelSkin.Appearance.Font")));
            this.panelSkin.Appearance.Options.UseBackColor = true;
            this.panelSkin.Appearance.Options.UseFont = true;
            this.panelSkin.FocusedButton = null;
            this.panelSkin.FocusedButtonName = "";
            resources.ApplyResources(this.panelSkin, "panelSkin");
            this.panelSkin.Name = "panelSkin";
            this.panelSkin.SelectedButton = null;
            // 
            // DeviceConfigForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.label1);
            this.Controls.Add(this.panelHeader);
            this.Controls.Add(this.xtraScrollableControl1);
            this.Controls.Add(this.pictureEdit1);
            this.Controls.Add(this.panelSkin);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DeviceConfigForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelHeader)).EndInit();
            this.panelHeader.ResumeLayout(false);
            this.panelHeader.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelTools)).EndInit();
            this.panelTools.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.navigationBar)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
