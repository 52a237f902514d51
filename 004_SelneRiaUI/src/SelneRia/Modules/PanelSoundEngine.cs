/*
 * Wraps one SkinProductPane in a DevExpress user control and keeps no state of its own. The skin,
 * the selected and focused buttons, the focused button name and the two change events are all
 * forwarded straight to the pane on every get, set, add and remove. Resizing keeps the pane
 * centred.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Brivono;
using DevExpress.XtraEditors;

namespace SelneRia.Modules
{
    public partial class PanelSoundEngine : XtraUserControl
    {
        public PanelSoundEngine()
        {
            InitializeComponent();
        }

        [Browsable(false)]
        internal ProductSkin Skin
        {
            get { return this.skinProductPane1.Skin; }
            set { this.skinProductPane1.Skin = value; }
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            // Integer division centres the pane. For example, a 392x321 control with a 259x196
            // pane places it at (66, 62). A control smaller than the pane gives negative offsets,
            // so the pane is clipped on both sides.
            this.skinProductPane1.Location = new Point((this.Width - this.skinProductPane1.Width) / 2, (this.Height - this.skinProductPane1.Height) / 2);
        }

        public ProductSkinButton SelectedButton
        {
            get { return this.skinProductPane1.SelectedButton; }
            set { this.skinProductPane1.SelectedButton = value; }
        }

        public ProductSkinButton FocusedButton
        {
            get { return this.skinProductPane1.FocusedButton; }
            set { this.skinProductPane1.FocusedButton = value; }
        }

        public string FocusedButtonName
        {
            get { return this.skinProductPane1.FocusedButtonName; }
            set { this.skinProductPane1.FocusedButtonName = value; }
        }

        public event EventHandler SelectedButtonChanged
        {
            add { this.skinProductPane1.SelectedButtonChanged += value; }
            remove { this.skinProductPane1.SelectedButtonChanged -= value; }
        }

        public event EventHandler FocusedButtonChanged
        {
            add { this.skinProductPane1.FocusedButtonChanged += value; }
            remove { this.skinProductPane1.FocusedButtonChanged -= value; }
        }
    }
}
