/*
 * Renders one vehicle slot as a card showing the slot number, resource logo, name, a loading
 * picture, and a set-default button with an arrow that marks the device's current vehicle. The
 * VehicleItem property attaches the card to a VehicleItem and subscribes to its ResourceChanged
 * event. The background query raises that event from another thread, so the handler marshals to
 * the UI thread before calling UpdateUI. Clicks on the card open the owner's configuration pane
 * for the slot. The set-default button writes the slot into the device config and saves it.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace SelneRia.UI
{
    public partial class PanelVehicleItem : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Logo shown whenever no icon is available: when there is no item, no vehicle information,
        /// or no package yet.
        /// </summary>
        private readonly System.Drawing.Image IMAGE_NODATA;
        
        private readonly System.Drawing.Image IMAGE_BRAKE = SelneRia.Themes.Resources.component_brake_128;

        private readonly System.Drawing.Image IMAGE_VAVLE = SelneRia.Themes.Resources.component_turbo_128;

        private readonly System.Drawing.Image IMAGE_CUSTOM = SelneRia.Themes.Resources.component_alarm_128;

        private readonly ResourceService resourceService;
        /// <summary>
        /// Parent list; through owner.Owner the card reaches the device config and the
        /// configuration pane. Every handler checks both for null before using them.
        /// </summary>
        private readonly PanelVehicles owner;

        private string audioTempFile;
        /// <summary>
        /// Backing field; assign through the VehicleItem property so the event subscription stays
        /// paired with the current item.
        /// </summary>
        private VehicleItem vehicleItem;

        public PanelVehicleItem(PanelVehicles owner)
        {
            this.owner = owner;

            InitializeComponent();

            this.resourceService = ResourceService.Default;

            // Every part of the card except the set-default button opens the configuration pane;
            // the pictures and the name also show a hand cursor.
            this.btnConfig.Click += new EventHandler(btnConfig_Click);
            this.labelVehicleId.Click += new EventHandler(btnConfig_Click);

            this.pictureLoading.Click += new EventHandler(btnConfig_Click);
            this.pictureLoading.Cursor = System.Windows.Forms.Cursors.Hand;

            this.pictureResourceLogo.Click += new EventHandler(btnConfig_Click);
            this.pictureResourceLogo.Cursor = System.Windows.Forms.Cursors.Hand;

            this.txtName.Click += new EventHandler(btnConfig_Click);
            this.txtName.Cursor = System.Windows.Forms.Cursors.Hand;

            this.btnSetDefault.Click += new EventHandler(btnSetDefault_Click);
        }

        void btnSetDefault_Click(object sender, EventArgs e)
        {
            // Saving needs the device as well as the item; if either is missing, the click is
            // ignored.
            if (this.vehicleItem == null || this.owner == null || this.owner.Owner == null || this.owner.Owner.Device == null) return;
            
            try
            {
                // The wait form is disposed when the block exits, including when SaveConfig throws
                // and the catch below shows the message.
                using(new WaitForm(this.FindForm(), "Saving device config...", ""))
                {
                    var device = this.owner.Owner.Device;
                    // This handler does not redraw the card; the button and arrow change when
                    // UpdateUI runs again, for example from PanelVehicles.RefreshDeviceConfig.
                    device.Config.CurrentVehicleId = this.vehicleItem.VehicleId;
                    device.SaveConfig();
                }
            }
            catch(Exception ex)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(this.FindForm(), "Failed to save device config.\r\n\r\n" + ex.Message, "Failed");
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Clearing the item unsubscribes from ResourceChanged, so the item can no longer reach
            // this disposed card from the worker thread.
            this.VehicleItem = null;

            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        void btnConfig_Click(object sender, EventArgs e)
        {
            if (this.vehicleItem == null || this.owner == null || this.owner.Owner == null) return;
            
            // Does nothing unless owner and owner.Owner are set. Unlike the set-default path, it
            // does not need the device.
            owner.Owner.ShowVehicleConfigPane(this.vehicleItem.VehicleId);
            return;
        }

        [System.ComponentModel.Browsable(false)]
        public VehicleItem VehicleItem
        {
            get { return this.vehicleItem; }
            set
            {
                // Reassigning the same item returns early, so the handler is never subscribed
                // twice.
                if (this.vehicleItem == value) return;
                
                if (this.vehicleItem != null)
                {
                    // Event removal matches by target and method, so a new delegate instance
                    // removes the one added earlier.
                    this.vehicleItem.ResourceChanged -= new EventHandler(audioId_ResourceChanged);
                }

                this.vehicleItem = value;

                if (this.vehicleItem != null)
                {
                    this.vehicleItem.ResourceChanged += new EventHandler(audioId_ResourceChanged);
                }

                this.UpdateUI();
            }
        }

        void audioId_ResourceChanged(object sender, EventArgs e)
        {
            // ResourceChanged is raised from the background query thread; Invoke reruns this
            // handler on the UI thread and blocks the worker until it finishes.
            if (this.InvokeRequired)
            {
                this.Invoke(new EventHandler(audioId_ResourceChanged), sender, e);
                return;
            }

            this.UpdateUI();
        }

        public void UpdateUI()
        {
            // First sets the button and arrow. They are hidden when there is no device. For the
            // device's current vehicle they show a disabled "Default" button plus the arrow;
            // otherwise an enabled "Set as default". The content below then covers four cases in
            // turn: no item, no information, no package, and a loaded package.
            if (this.vehicleItem == null || this.owner == null || this.owner.Owner == null || this.owner.Owner.Device == null)
            {
                this.btnSetDefault.Visible = false;
                this.labelArrow.Visible = false;
            }
            else if (this.owner.Owner.Device.Config.CurrentVehicleId == this.vehicleItem.VehicleId)
            {
                this.btnSetDefault.Visible = true;
                this.btnSetDefault.Text = "Default";
                this.btnSetDefault.Enabled = false;
                this.labelArrow.Visible = true;
            }
            else
            {
                this.btnSetDefault.Visible = true;
                this.btnSetDefault.Text = "Set as default";
                this.btnSetDefault.Enabled = true;
                this.labelArrow.Visible = false;
            }

            if (vehicleItem == null)
            {
                this.labelVehicleId.Text = "-";
                this.pictureLoading.Visible = false;
                this.pictureResourceLogo.Image = IMAGE_NODATA;
                
                this.txtName.Text = "(NO DATA)";
                return;
            }

            // Slots are shown one-based, so VehicleId 0 displays as "1".
            this.labelVehicleId.Text = string.Format("{0}", this.vehicleItem.VehicleId + 1);
            
            if (vehicleItem.Information == null)
            {
                this.pictureLoading.Visible = false;
                this.pictureResourceLogo.Image = IMAGE_NODATA;
                // A new font is derived from the current one on each call to switch between italic
                // and regular.
                this.txtName.Font = new System.Drawing.Font(this.txtName.Font, System.Drawing.FontStyle.Italic);
                this.txtName.Text = "[no data]";
                return;
            }
            
            if (vehicleItem.Package == null)
            {
                // While the worker queries this slot, the loading picture is shown; once Loading
                // is cleared without a package, only the name from the vehicle information
                // remains.
                if (vehicleItem.Loading == true)
                {
                    this.pictureLoading.Visible = true;
                    this.pictureResourceLogo.Image = IMAGE_NODATA;
                }
                else
                {
                    this.pictureLoading.Visible = false;
                    this.pictureResourceLogo.Image = IMAGE_NODATA;
                }

                if (string.IsNullOrEmpty(vehicleItem.Information.ResourceName))
                {
                    this.txtName.Font = new System.Drawing.Font(this.txtName.Font, System.Drawing.FontStyle.Italic);
                    this.txtName.Text = "[no data]";
                }
                else
                {
                    this.txtName.Font = new System.Drawing.Font(this.txtName.Font, System.Drawing.FontStyle.Regular);
                    this.txtName.Text = vehicleItem.Information.ResourceName;
                }

                return;
            }

            var package = vehicleItem.Package;

            this.pictureLoading.Visible = false;

            // Icon returns a new Bitmap on each read, so the card owns the image it shows and
            // disposes the old one before replacing it.
            if (pictureResourceLogo.Image != null)
            {
                var tempImage = pictureResourceLogo.Image;

                pictureResourceLogo.Image = null;

                tempImage.Dispose();

                GC.Collect();
            }

            this.pictureResourceLogo.Image = vehicleItem.Icon;
            
            this.txtName.Font = new System.Drawing.Font(this.txtName.Font, System.Drawing.FontStyle.Regular);
            this.txtName.Text = package.Resource.Name;
            // Keeps the preview URL from the last loaded package.
            audioTempFile = vehicleItem.PreviewUrl;
        }

        /// <summary>
        /// Empty virtual hooks; a derived card can override them.
        /// </summary>
        public virtual void Navigate()
        {}

        public virtual void LostVisible()
        {}
    }
}
