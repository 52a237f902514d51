/*
 * Represents one vehicle slot on a sound device, made from its owner device, a byte ID and an
 * audio config. Saving and reloading go through the owning ISoundDevice. Reloading also replaces
 * the component list and then raises ConfigChanged. The Resource properties all come from the
 * first component whose ID is not Guid.Empty.
 */
using System;
using Brivono.Utils;

namespace SelneRia
{
    public class Vehicle
    {
        public Vehicle(ISoundDevice owner, byte id, IAudioConfig config)
        {
            this.owner = owner;
            this.vehicleId = id;
            this.config = config;
        }

        private readonly ISoundDevice owner;
        public ISoundDevice Device
        {
            get { return owner; }
        }

        private readonly byte vehicleId;
        public byte Id
        {
            get { return vehicleId; }
        }

        protected readonly IAudioConfig config;
        public IAudioConfig Config
        {
            get { return config; }
        }


        public event EventHandler ConfigChanged;

        /// <summary>
        /// Assigned directly or by ReloadConfig; may be null or hold entries with Guid.Empty IDs,
        /// which the lookups below skip.
        /// </summary>
        private SoundComponentItem[] components;
        public SoundComponentItem[] SoundComponents
        {
            get { return components; }
            set { components = value; }
        }


        public void SaveConfig()
        {
            owner.SaveAudioConfig(this);
        }

        /// <summary>
        /// Order matters: the device reloads the config first, then the component list is fetched
        /// by this vehicle's ID, and only then are ConfigChanged handlers told, so they see both
        /// updated.
        /// </summary>
        public void ReloadConfig()
        {
            owner.ReloadAudioConfig(this);
            this.SoundComponents = owner.GetAudioInfos(vehicleId);

            if (ConfigChanged != null)
            {
                ConfigChanged(this, EventArgs.Empty);
            }
        }

        public bool HasComponents
        {
            get
            {
                return GetFirstComponent() != null;
            }
        }

        /// <summary>
        /// Returns the first entry with a non-empty ID, or null when the array is null, empty or
        /// holds only Guid.Empty IDs. HasComponents is false in those cases.
        /// </summary>
        private SoundComponentItem GetFirstComponent()
        {
            if (components == null || components.Length < 1)
            {
                return null;
            }
            foreach (var item in components)
            {
                if (item.Id != Guid.Empty)
                {
                    return item;
                }
            }
            return null;
        }

        /// <summary>
        /// Guid.Empty when no component qualifies; ResourceName and ResourceIdString return null in
        /// the same case.
        /// </summary>
        public Guid ResourceId
        {
            get
            {
                SoundComponentItem comp = GetFirstComponent();
                if (comp == null) return Guid.Empty;
                return comp.Id;
            }
        }

        public string ResourceName
        {
            get
            {
                SoundComponentItem comp = GetFirstComponent();
                if (comp == null) return null;
                return comp.Name;
            }
        }

        public string ResourceIdString
        {
            get
            {
                SoundComponentItem comp = GetFirstComponent();
                if (comp == null) return null;
                return comp.IdString;
            }
        }
    }
}
