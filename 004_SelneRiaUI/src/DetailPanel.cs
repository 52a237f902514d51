/*
 * Base configuration page that tracks a vehicle and its sound device, hears their change events on
 * the UI thread and hands them to virtual hooks for subclasses. Subclasses load editors in Import,
 * write them back in Export and report unsaved edits through GetModified and UpdateModified.
 * Modified shows or hides the OK/Reset strip and raises ModifiedChanged. OK validates the editors,
 * exports, then saves the device and vehicle configs behind a wait form, while Reset imports
 * again. ImportFrom must supply a device config first, or OK saves nothing.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;

using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

using Brivono.Editors;

namespace SelneRia.UI
{
    public partial class DetailPanel : XtraUserControl
    {
        protected Vehicle vehicle;
        protected ISoundDevice device;
        protected IDeviceConfig deviceConfig;
        protected IAudioConfig audioConfig;
        /// <summary>
        /// Set once Video has been read, even if loading threw, so later reads return the cached
        /// image and never retry.
        /// </summary>
        private bool imageLoaded;
        private Image video;
        private bool isModified;

        public DetailPanel()
        {
            InitializeComponent();
            this.btnOK.Click += new EventHandler(btnOK_Click);
            this.btnReset.Click += new EventHandler(btnReset_Click);
            this.labelDescription.Text = "";
            // If the theme gives no accent colour, the OK button keeps the colours from the
            // resources.
            try
            {
                Color accent = AppTheme.Default.ColorHighlight;
                btnOK.Appearance.BackColor = accent;
                btnOK.Appearance.BackColor2 = accent;
                btnOK.Appearance.BorderColor = accent;
            }
            catch (Exception)
            {
            }
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Makes the buttons and tool strip match the starting Modified value (false, so the
            // strip is hidden) and raises ModifiedChanged once.
            OnModifiedChanged(EventArgs.Empty);
        }

        [DefaultValue(true)]
        public bool HeaderVisible
        {
            get { return panelHeader.Visible; }
            set { panelHeader.Visible = value; }
        }

        public string Key { get; protected set; }

        public string Title { get { return Text; } set { Text = value; } }
        public string Description { get; set; }
        public Vehicle Vehicle
        {
            get { return vehicle; }
            set
            {
                // Casting to object compares references only. Assigning the same vehicle again
                // therefore skips resubscribing and the hooks.
                if ((object)vehicle == (object)value) return;
                if (vehicle != null)
                {
                    // Detaches from the old vehicle so it no longer calls into this page.
                    vehicle.ConfigChanged -= vehicle_ConfigChanged;
                }
                vehicle = value;
                if (vehicle != null)
                {
                    vehicle.ConfigChanged += vehicle_ConfigChanged;
                }
                // The device follows the vehicle, so OnDeviceChanged, if the device differs, runs
                // before OnVehicleConfigChanged.
                Device = vehicle == null ? null : vehicle.Device;
                OnVehicleConfigChanged(EventArgs.Empty);
            }
        }
        private void vehicle_ConfigChanged(object sender, EventArgs e)
        {
            // The event may be raised on another thread, so Invoke replays this handler on the UI
            // thread and waits for it.
            if (this.InvokeRequired)
            {
                this.Invoke(new EventHandler(vehicle_ConfigChanged), sender, e);
                return;
            }
            OnVehicleConfigChanged(e);
        }
        protected virtual void OnVehicleConfigChanged(EventArgs e) { }

        public ISoundDevice Device
        {
            get { return device; }
            set
            {
                if ((object)device == (object)value) return;
                if (device != null)
                {
                    device.VehicleChanged -= device_VehicleChanged;
                }
                device = value;
                if (device != null)
                {
                    device.VehicleChanged += device_VehicleChanged;
                }
                FireDeviceChanged(this, EventArgs.Empty);
            }
        }

        private void device_VehicleChanged(object sender, EventArgs e)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new EventHandler(device_VehicleChanged), sender, e);
                return;
            }
            // A device's vehicle change goes to the same hook as a vehicle's config change.
            OnVehicleConfigChanged(e);
        }

        private void FireDeviceChanged(object sender, EventArgs e)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new EventHandler(FireDeviceChanged), sender, e);
                return;
            }
            OnDeviceChanged(e);
        }

        protected virtual void OnDeviceChanged(EventArgs e) { }

        private void btnReset_Click(object sender, EventArgs e)
        {
            Import();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Disabled during the save so a second click can't start another one.
            btnOK.Enabled = false;
            btnOK.ButtonStyle = BorderStyles.Default;
            try
            {
                using (WaitForm form = new WaitForm(FindForm(), "Save", "Saving configuration changes..."))
                {
                    try
                    {
                        // Returning here still disposes the wait form and runs the finally that
                        // restores the button.
                        if (deviceConfig == null) return;
                        if (!Validate()) return;
                        Export();
                        // The device is saved before the vehicle; the vehicle is saved only when
                        // one is set.
                        device.SaveConfig();
                        if (vehicle != null) vehicle.SaveConfig();
                        form.SetCaption("Save successful.");
                        form.SetDescription("The configuration has been saved.");
                        // Keeps the result on the wait form for a moment; this blocks the UI
                        // thread.
                        Thread.Sleep(1000);
                    }
                    catch (Exception ex)
                    {
                        // Marks the page dirty again so OK and Reset stay available for a retry.
                        Modified = true;
                        form.SetCaption("Save failed");
                        form.SetDescription(ex.Message);
                        Thread.Sleep(2000);
                    }
                }
            }
            finally
            {
                btnOK.Enabled = true;
                btnOK.ButtonStyle = BorderStyles.HotFlat;
            }
        }

        /// <summary>
        /// Keeps both configs for Export and the save, then refreshes the editors from them.
        /// </summary>
        public void ImportFrom(IDeviceConfig deviceConfig, IAudioConfig audioConfig)
        {
            this.deviceConfig = deviceConfig;
            this.audioConfig = audioConfig;
            Import();
        }

        /// <summary>
        /// The base versions only clear Modified, so an override that calls base ends in the clean
        /// state.
        /// </summary>
        public virtual void Import() { Modified = false; }
        public virtual void Export() { Modified = false; }
        public virtual void Navigate() { }

        public Image Video
        {
            get
            {
                if (imageLoaded) return video;
                try
                {
                    // Frees any earlier image before reloading.
                    if (video != null)
                    {
                        video.Dispose();
                        video = null;
                    }
                    if (string.IsNullOrEmpty(VideoFile))
                    {
                        video = null;
                        return video;
                    }
                    String Path = System.IO.Path.Combine(GlobalSettings.StartupPath, VideoFile);
                    // Relative to StartupPath: a VideoFile of "a.gif" reads StartupPath\a.gif. The
                    // memory stream stays open because the Image needs its stream while in use.
                    video = Image.FromStream(new MemoryStream(File.ReadAllBytes(Path)));
                }
                finally
                {
                    // In finally, a missing or bad file throws on the first read only; later reads
                    // return null.
                    imageLoaded = true;
                }
                return video;
            }
        }

        public bool Modified {
            get { return isModified; }
            protected set
            {
                // Hooks and the event fire only on a real change.
                if (isModified == value) return;
                isModified = value;
                OnModifiedChanged(EventArgs.Empty);
            }
        }

        /// <summary>
        /// False when an editor of the page refuses its value. Mono's ContainerControl.Validate
        /// validates nothing, so the page's editors are validated here.
        /// </summary>
        public new bool Validate()
        {
            return ValidateChildren();
        }

        protected void UpdateModified()
        {
            // The base GetModified returns false, so a page that doesn't override it counts as
            // clean here.
            Modified = GetModified();
        }

        protected virtual bool GetModified() { return false; }

        protected virtual void OnModifiedChanged(EventArgs e)
        {
            // Both buttons and the tool strip are available only while there are unsaved edits.
            btnOK.Enabled = btnReset.Enabled = Modified;
            if (Modified)
            {
                panelTools.Visible = true;
            }
            else
            {
                panelTools.Visible = false;
            }
            // Raised after the buttons and strip are updated.
            if (ModifiedChanged != null) ModifiedChanged(this, EventArgs.Empty);
        }
        public event EventHandler ModifiedChanged;

        /// <summary>
        /// Null means no video; Video then returns null.
        /// </summary>
        protected virtual string VideoFile { get { return null; } }

        /// <summary>
        /// A trigger's value panel shows while its switch is on and a mode is chosen.
        /// </summary>
        protected static void UpdateUI(ToggleSwitch switchEnabled, ComboBoxEdit cmbMode, SelneRia.UI.Controls.PanelControl panelValue)
        {
            // With the switch on but no mode selected, the panel stays hidden.
            panelValue.Visible = switchEnabled.IsOn && cmbMode.SelectedItem != null;
        }
    }
}
