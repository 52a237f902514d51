/*
 * Runs a modal picker in which the user checks one sound-component tile and confirms with OK.
 * Clicking any tile checks it and clears the other seven. OK then copies the profile and component
 * of the first checked tile into the nullable Selected properties. As built here, only the car
 * custom tile is shown, and it starts checked.
 */
using System;

using DevExpress.XtraEditors;

using SelneRia.Themes;

namespace SelneRia.UI.Panels.ResourceBuilder
{
    public partial class SelectForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// The order matters, because OK takes the first checked tile in this order.
        /// </summary>
        readonly ComponentPane[] arrayPanels;
        public SelectForm()
        {
            InitializeComponent();
            this.btnOK.Click += this.btnOK_Click;

            arrayPanels = new ComponentPane[] 
            {
                this.btnEngine, 
                this.btnBrake, 
                this.btnTurbo,                
                this.btnCarCustom,
                this.btnAircraftEngine,                 
                this.btnAircraftCustom,
                this.btnBoatEngine,
                this.btnBoatCustom,
            };
            foreach (var pane in arrayPanels)
            {
                pane.ButtonClicked += pane_ButtonClicked;
            }
            // Preselected so that OK succeeds without any click. Every other tile is either
            // disabled and hidden here or sits in the aircraft and boat panels hidden below.
            this.btnCarCustom.Checked = true;
            this.btnEngine.Enabled = false;
            this.btnEngine.Visible = false;
            this.btnBrake.Enabled = false;
            this.btnBrake.Visible = false;
            this.btnTurbo.Enabled = false;
            this.btnTurbo.Visible = false;
            this.btnAircraftEngine.Enabled = false;
            this.btnAircraftEngine.Visible = false;
            this.btnBoatEngine.Enabled = false;
            this.btnBoatEngine.Visible = false;

            // Set after InitializeComponent, so it replaces the size applied from the form's
            // resources.
            this.Size = new System.Drawing.Size(500, 300);

            this.labelControl1.Visible = false;
            this.flowLayoutPanel3.Visible = false;

            this.labelControl2.Visible = false;
            this.flowLayoutPanel4.Visible = false;
        }

        public VehicleTypes? SelectedProfile { get; set; }
        public SoundComponentType? SelectedComponentType { get; set; }

        void btnOK_Click(object sender, EventArgs e)
        {
            // Cleared first so that a previous OK attempt cannot leave stale values when nothing
            // is checked now.
            SelectedProfile = null;
            SelectedComponentType = null;
            foreach (var pane in arrayPanels)
            {
                if (pane.Checked)
                {
                    SelectedProfile = pane.Profile;
                    SelectedComponentType = pane.Component;
                    break;
                }
            }
            // A tile whose Profile is None or whose Component is Unknown counts as no choice.
            // DialogResult stays unset, so the dialog remains open.
            if ((!SelectedProfile.HasValue || SelectedProfile == VehicleTypes.None) ||
                (!SelectedComponentType.HasValue || SelectedComponentType == SoundComponentType.Unknown))
            {
                XtraMessageBox.Show(this, "Please select the audio type.", "tip");
                return;
            }

            // Setting DialogResult on a modal form closes it and makes ShowDialog return OK.
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
        }

        void pane_ButtonClicked(object sender, EventArgs e)
        {
            var pane = sender as ComponentPane; 
            // Loops over all eight tiles, hidden ones included, so a tile checked earlier is
            // cleared wherever it sits.
            foreach (var other in arrayPanels)
            {
                if (other == pane)
                {
                    other.Checked = true;
                    continue;
                }
                other.Checked = false;
            }
        }


    }
}
