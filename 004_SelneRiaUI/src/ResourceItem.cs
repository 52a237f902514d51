/*
 * Describes one sound slot. Its fixed identity is set once in the constructor: product type,
 * vehicle id, audio type, component information and integrated flag. Its loaded state (loading
 * flag, package, icon, preview address, description) changes through the Loading setter and the
 * two SetData overloads. Each of these raises ResourceChanged only when something actually
 * changes. The event is raised synchronously on whatever thread made the call, so a listener that
 * touches controls must take care of the thread itself.
 */
using System;
using System.Drawing;

namespace SelneRia.UI
{
    /// <summary>
    /// One installed sound slot of a vehicle, filled in by PanelResources' background query; an
    /// integrated slot is a component that came with the vehicle's engine package.
    /// </summary>
    public class ResourceItem
    {
        #region Initialize
        private readonly VehicleTypes productType;
        private readonly byte vehicleId;
        private readonly AudioType audioType;
        private readonly SoundComponentItem info;
        private readonly bool integrated;
        /// <summary>
        /// This and the fields below change after construction; the readonly fields above never do.
        /// </summary>
        private bool loading;
        private ResourcePackage package;
        private string previewUrl;
        private string desc;
        private Image icon;

        public ResourceItem(VehicleTypes productType, byte vehicleId, AudioType audioType, SoundComponentItem info, bool integrated)
        {
            this.productType = productType;
            this.vehicleId = vehicleId;
            this.audioType = audioType;
            this.info = info;
            this.integrated = integrated;
        }
        #endregion

        #region Properties
        public VehicleTypes ProductType
        {
            get { return this.productType; }
        }

        public byte VehicleId
        {
            get { return this.vehicleId; }
        }

        public AudioType AudioType
        {
            get { return this.audioType; }
        }

        public SoundComponentItem Information
        {
            get { return this.info; }
        }

        public bool Integrated
        {
            get { return this.integrated; }
        }

        public bool Loading
        {
            get { return this.loading; }
            set
            {
                // Assigning the current value raises no event.
                if (this.loading == value) return;

                this.loading = value;

                if (this.ResourceChanged != null)
                {
                    this.ResourceChanged(this, EventArgs.Empty);
                }
            }
        }

        public ResourcePackage Package
        {
            get { return this.package; }
        }

        public String PreviewUrl
        {
            get { return this.previewUrl; }
        }

        public Image Icon
        {
            get
            {
                if (this.icon == null) return null;
                // A new copy on every read: the caller owns it and may dispose it.
                return new Bitmap(this.icon);
            }
        }

        public string Description
        {
            get { return this.desc; }
        }
        #endregion

        #region Events
        /// <summary>
        /// Raised with EventArgs.Empty, so listeners read the item's properties to see what
        /// changed.
        /// </summary>
        public event EventHandler ResourceChanged;
        #endregion

        #region Methods
        public void SetData(string desc)
        {
            // Strings are compared by value, so setting the same text again raises nothing.
            if (this.desc == desc) return;

            // A description doesn't clear the package, icon or preview address, and the other
            // overload doesn't clear the description.
            this.desc = desc;

            if (this.ResourceChanged != null)
            {
                this.ResourceChanged(this, EventArgs.Empty);
            }
        }

        public void SetData(ResourcePackage resource, Image icon, String previewUrl)
        {
            // Package and icon are compared by reference, so a new but identical Image still
            // counts as a change and raises the event.
            if (this.package == resource && this.icon == icon && this.previewUrl == previewUrl) return;

            this.package = resource;
            this.icon = icon;
            this.previewUrl = previewUrl;

            if (this.ResourceChanged != null)
            {
                this.ResourceChanged(this, EventArgs.Empty);
            }
        }
        #endregion
    }
}
