/*
 * Header strip that shows a caption text beside an icon and tooltip picked from the audio
 * component type and the vehicle profile. The AudioType and Profile setters store the new value
 * and rerun UpdateUI only when it differs, and the constructor does not call UpdateUI, so the
 * designer image stays until one of them is set to a value other than its current one. Caption
 * only changes the label text.
 */
using System.Drawing;
using System.Windows.Forms;
using SelneRia.Themes;

namespace SelneRia.UI.Panels.InstalledResources
{
    /// <summary>
    /// 自定义音频类型标题面板。
    /// </summary>
    public partial class PanelCaption : DevExpress.XtraEditors.XtraUserControl
    {
        private AudioType audioType;
        private VehicleTypes profile;
        /// <summary>
        /// Starts empty, so the constructor replaces the designer's label text with an empty
        /// caption.
        /// </summary>
        private string caption = "";
        /// <summary>
        /// 初始化<see cref="PanelCaption"/>的新实例。
        /// </summary>
        public PanelCaption()
        {
            InitializeComponent();
            labelCaption.Text = caption;
        }

        private void UpdateUI()
        {
            // AudioType values without a case here leave the previous image and tooltip in place.
            switch (audioType)
            {
                // Example: Engine with Boat shows the boat engine image; Engine with Vehicle falls
                // through to the generic engine image.
                case AudioType.Engine:
                    // Profile is compared with ==, so a combined flag value such as Aircraft|Boat takes
                    // the generic engine icon.
                    if (profile == VehicleTypes.Aircraft)
                    {
                        pictureComponentType.Image = InstalledSounds.component_aircraft_engine_48;
                        pictureComponentType.ToolTip = InstalledSounds.EngineDescription;
                    }
                    else if (profile == VehicleTypes.Boat)
                    {
                        pictureComponentType.Image = InstalledSounds.component_boat_engine_48;
                        pictureComponentType.ToolTip = InstalledSounds.EngineDescription;
                    }
                    else
                    {
                        pictureComponentType.Image = InstalledSounds.component_engine_48;
                        pictureComponentType.ToolTip = InstalledSounds.EngineDescription;
                    }

                    break;
                case AudioType.Brake:
                    pictureComponentType.Image = InstalledSounds.component_brake_48;
                    pictureComponentType.ToolTip = InstalledSounds.BrakeDescription;

                    break;
                case AudioType.Turbo:
                    pictureComponentType.Image = InstalledSounds.component_turbo2_48;
                    pictureComponentType.ToolTip = InstalledSounds.TurboDescription;

                    break;
                // Custom2 and Custom share one icon: a gun for Aircraft, a horn for every other profile.
                case AudioType.Custom2:
                case AudioType.Custom:
                    // Aircraft also gets its own tooltip text here, while the engine branch above
                    // uses the same tooltip for every profile.
                    if (profile == VehicleTypes.Aircraft)
                    {
                        pictureComponentType.Image = InstalledSounds.component_gun_48;
                        pictureComponentType.ToolTip = InstalledSounds.CustomAircraftDescription;
                    }
                    else
                    {
                        pictureComponentType.Image = InstalledSounds.component_horn_48;
                        pictureComponentType.ToolTip = InstalledSounds.CustomVehicleDescription;
                    }

                    break;
            }
        }
        /// <summary>
        /// 获取或者设置自定义音频类型。
        /// </summary>
        public AudioType AudioType
        {
            get
            {
                return this.audioType;
            }
            set
            {
                // Either setter may be called first; each reruns UpdateUI with the other field's
                // current value, so the icon reflects both once both are set.
                if (this.audioType == value)
                    return;
                this.audioType = value;
                this.UpdateUI();
            }
        }
        /// <summary>
        /// 获取或者设置声音组件的产品类型。
        /// </summary>
        public VehicleTypes Profile
        {
            get { return profile; }
            set
            {
                if (profile == value) { return; }
                profile = value;
                UpdateUI();
            }
        }
        /// <summary>
        /// 获取或者设置标题。
        /// </summary>
        public string Caption
        {
            get
            {
                return this.caption;
            }
            set
            {
                // String equality is by value, so reassigning equal text is a no-op; null is
                // stored and passed to the label as is.
                if (this.caption == value)
                    return;
                this.caption = value;
                this.labelCaption.Text = this.caption;
            }
        }
    }
}
