/*
 * Edits the turbo sound settings of an EssVersion2 AudioConfig. A toggle switch maps to
 * TurboEnabled and a volume bar maps to TurboVolume. Import fills the controls, Export writes them
 * back, and GetModified compares the two. Each edit calls UpdateModified.
 */
using DevExpress.XtraEditors.Repository;
using System;
using System.Windows.Forms;
using SelneRia.UI;
using SelneRia.UI.Controls;
using SelneRia.Themes;
using SelneRia;

namespace SelneRia.UI.Devices.EssVersion2
{
    public partial class PanelTurbo : DetailPanel
    {
        public PanelTurbo()
        {
            InitializeComponent();

            this.Key = "turbo";
            this.Title = InstalledSounds.Turbo;
            this.Description = "";
            this.panelCaption1.Caption = InstalledSounds.TurboDescription;


            // The volume bar is visible only while the switch is on.
            switchValveTriggerEnabled.EditValueChanged += new EventHandler(
                delegate(object sender, EventArgs e)
                    {                        
                        this.panelTurboVolume.Visible = ((DevExpress.XtraEditors.ToggleSwitch)sender).IsOn;
                        
                    });
            switchValveTriggerEnabled.IsOn = true;

            editTurboVolume.SetParameters(0, 200, 100, 0, 1);

            // Attached after the initial IsOn and SetParameters calls, so setup does not run
            // UpdateModified.
            editTurboVolume.ValueChanged += new EventHandler(ValueChanged);
            switchValveTriggerEnabled.EditValueChanged += new EventHandler(ValueChanged);

        }

        void ValueChanged(object sender, EventArgs e)
        {
            UpdateModified();
        }

        protected override bool GetModified()
        {
            if (base.GetModified())
                return true;
            var ac = audioConfig as SelneRia.Devices.EssVersion2.AudioConfig;
            if (ac == null)
                return false;

            // A null TurboVolume is compared as 100, matching how Import fills the bar.
            if (editTurboVolume.Value != (ac.TurboVolume ?? 100))
                return true;

            if (switchValveTriggerEnabled.IsOn != ac.TurboEnabled)
                return true;

           

            return false;

        }


        public override void Import()
        {
            try
            {
                var ac = audioConfig as SelneRia.Devices.EssVersion2.AudioConfig;
                if (ac == null)
                {
                    // With no config, the switch is turned off and the volume bar returns to its
                    // default. The switch stays enabled here.
                    editTurboVolume.SetDefault();
                    switchValveTriggerEnabled.IsOn = false;
                    return;
                }
                editTurboVolume.Value = ac.TurboVolume ?? 100;
                switchValveTriggerEnabled.IsOn = ac.TurboEnabled;
            }
            finally
            {
                // Runs whether Import returned early or not.
                base.Import();
            }
        }

        public override void Export()
        {
            try
            {
                var ac = audioConfig as SelneRia.Devices.EssVersion2.AudioConfig;
                if (ac == null)
                    return;

                ac.TurboEnabled = switchValveTriggerEnabled.IsOn;
                // The float-to-byte cast truncates any fraction. Export always writes a non-null
                // volume.
                ac.TurboVolume = (byte)editTurboVolume.Value;

            }
            finally
            {
                base.Export();
            }
        }


    }
}
