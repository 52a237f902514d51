/*
 * Shows one selectable sound-component tile: a single check button whose icon, caption and tooltip
 * are picked from a vehicle profile and a component kind. The Profile and Component setters both
 * route through SetData, so changing either one rebuilds all three visuals from the pair. The
 * inner button's Click is re-raised as ButtonClicked with the pane as sender. Its CheckedChanged
 * recolors the pane's background, so checking the tile through Checked also highlights it.
 */
using System;
using System.ComponentModel;

using DevExpress.XtraEditors;

using Brivono.Editors;
using SelneRia.Themes;

namespace SelneRia.UI.Panels.ResourceBuilder
{
    public partial class ComponentPane : XtraUserControl
    {
        /// <summary>
        /// A flags value; SetData tests individual bits of it rather than comparing whole values.
        /// </summary>
        VehicleTypes profile;
        SoundComponentType component;

        public ComponentPane()
        {
            InitializeComponent();
            this.checkButton.CheckedChanged += checkButton_CheckedChanged;
            this.checkButton.Click += this.checkButton_Click;
            // Runs the handler once so BackColor matches the button's initial checked state before
            // any change event fires.
            this.checkButton_CheckedChanged(this, EventArgs.Empty);
            // Gives a new pane the vehicle engine visuals. Designer-set Component and Profile then
            // call SetData again, each time with the other field's current value.
            SetData(VehicleTypes.Vehicle, SoundComponentType.Engine);
        }

        public event EventHandler ButtonClicked;

        void checkButton_Click(object sender, EventArgs e)
        {
            // Raised with this pane as sender, not the inner button, so a listener can cast the
            // sender to ComponentPane.
            if (ButtonClicked != null)
            {
                ButtonClicked.Invoke(this, e);
            }
        }

        void checkButton_CheckedChanged(object sender, EventArgs e)
        {
            // Checked tiles take the theme highlight; unchecked ones go transparent and show the
            // parent behind them.
            this.BackColor = checkButton.Checked ? AppTheme.Default.ColorHighlight : System.Drawing.Color.Transparent;
        }

        /// <summary>
        /// Sets both fields and the visuals together. A component outside the cases, such as Unknown,
        /// leaves image, caption and tooltip null and clears the button.
        /// </summary>
        public void SetData(VehicleTypes profile, SoundComponentType component)
        {
            this.profile = profile;
            this.component = component;

            System.Drawing.Image image = null;
            string imageText = null;
            string imageDescription = null;
            switch (this.component)
            {
                case SoundComponentType.Engine:
                    // Aircraft is tested before Boat, so a profile carrying both flags shows the
                    // aircraft engine icon. The caption and tooltip are the same engine strings in
                    // every branch; only the icon differs.
                    if ((this.profile & VehicleTypes.Aircraft) == VehicleTypes.Aircraft)
                    {
                        image = InstalledSounds.component_aircraft_engine_48;
                        imageText = InstalledSounds.Engine;
                        imageDescription = InstalledSounds.EngineDescription;
                    }
                    else if ((this.profile & VehicleTypes.Boat) == VehicleTypes.Boat)
                    {
                        image = InstalledSounds.component_boat_engine_48;
                        imageText = InstalledSounds.Engine;
                        imageDescription = InstalledSounds.EngineDescription;
                    }
                    else
                    {
                        image = InstalledSounds.component_engine_48;
                        imageText = InstalledSounds.Engine;
                        imageDescription = InstalledSounds.EngineDescription;
                    }
                    break;
                case SoundComponentType.Brake:
                    image = InstalledSounds.component_brake_48;
                    imageText = InstalledSounds.Brake;
                    imageDescription = InstalledSounds.BrakeDescription;
                    break;
                case SoundComponentType.Turbo:
                    image = InstalledSounds.component_turbo2_48;
                    imageText = InstalledSounds.Turbo;
                    imageDescription = InstalledSounds.TurboDescription;
                    break;
                case SoundComponentType.Custom:
                    // Any profile without the Aircraft bit, Boat included, gets the horn icon and
                    // the vehicle texts.
                    if ((this.profile & VehicleTypes.Aircraft) == VehicleTypes.Aircraft)
                    {
                        image = InstalledSounds.component_gun_48;
                        imageText = InstalledSounds.CustomAircraft;
                        imageDescription = InstalledSounds.CustomAircraftDescription;
                    }
                    else
                    {
                        image = InstalledSounds.component_horn_48;
                        imageText = InstalledSounds.CustomVehicle;
                        imageDescription = InstalledSounds.CustomVehicleDescription;
                    }
                    break;
            }
            this.checkButton.Image = image;
            this.checkButton.Text = imageText;
            this.checkButton.ToolTip = imageDescription;
        }

        [DefaultValue(VehicleTypes.None)]
        public VehicleTypes Profile
        {
            get
            {
                return profile;
            }
            set
            {
                // Keeps the current component and rebuilds the visuals for the new profile.
                SetData(value, this.component);
            }
        }

        [DefaultValue(SoundComponentType.Unknown)]
        public SoundComponentType Component
        {
            get
            {
                return component;
            }
            set
            {
                SetData(this.profile, value);
            }
        }

        public bool Checked
        {
            get
            {
                return this.checkButton.Checked;
            }
            set
            {
                // Setting this fires the inner CheckedChanged, so the background highlight
                // follows.
                this.checkButton.Checked = value;
            }
        }

    }
}
