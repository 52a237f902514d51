/*
 * Pane that edits AudioConfig.EngineAutoOffDelay, which is stored in milliseconds. A toggle switch
 * turns auto-off on or off. An edit bar, shown only while the switch is on, holds the delay in
 * seconds. Import maps the stored value onto the controls and Export writes it back. GetModified
 * compares the same encoding as Export with the stored value, where off is stored as -2.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using SelneRia.UI.Controls;
using SelneRia.UI.Devices.EssVersion1.Common;
using SelneRia.Controls;
using SelneRia;
using SelneRia.Devices.EssVersion2;

namespace SelneRia.UI.Devices.Aircraft.ConfigItemPanes
{
    public class PaneEngineIdle : PaneBase
    {
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.ToggleSwitch switchAutoOff;
        private SelneRia.UI.Controls.PanelControl panelEngineOffDelay;
        private SelneRia.Controls.EditBar editEngineOffDelay;
        private DevExpress.XtraEditors.LabelControl labelControl8;

        public PaneEngineIdle()
        {
            InitializeComponent();

            // This is attached before IsOn is set, so the constructor's own assignment already
            // shows or hides the delay panel.
            this.switchAutoOff.EditValueChanged += (sender, e) =>
            {
                this.panelEngineOffDelay.Visible = (sender as DevExpress.XtraEditors.ToggleSwitch).IsOn;
            };
            switchAutoOff.IsOn = true;

            this.editEngineOffDelay.SetParameters(1, 60, 5, 0, 1);

            // These are hooked only after the initial setup, so setting IsOn and the parameters in
            // the constructor does not raise ModifiedChanged.
            switchAutoOff.EditValueChanged += this.ValueChanged;
            this.editEngineOffDelay.ValueChanged += this.ValueChanged;
        }

        public override bool GetModified(AudioConfig audioConfig)
        {
            // Encodes the controls the same way Export does: when on, seconds times 1000 (5
            // becomes 5000); when off, -2. Any difference from the stored delay counts as
            // modified.
            if (((switchAutoOff.IsOn ? (int)(this.editEngineOffDelay.Value * 1000) : -2) != audioConfig.EngineAutoOffDelay)
                )
            {
                return true;
            }
            else
                return false;
        }

        public override void Import(SelneRia.ISoundDevice device, AudioConfig audioConfig)
        {
            if (audioConfig == null)
            {
                this.switchAutoOff.IsOn = false;
                this.editEngineOffDelay.SetDefault();
                return;
            }
            // Zero or any negative value, including the -2 written by Export, shows as switched
            // off with the edit bar at its default.
            if (audioConfig.EngineAutoOffDelay > 0)
            {
                this.switchAutoOff.IsOn = true;
                // Milliseconds are rounded to whole seconds, so 2600 shows as 3. GetModified then
                // compares 3000 with 2600.
                this.editEngineOffDelay.Value = (int)Math.Round((double)audioConfig.EngineAutoOffDelay / 1000);
            }
            else
            {
                this.switchAutoOff.IsOn = false;
                this.editEngineOffDelay.SetDefault();
            }
        }

        public override void Export(AudioConfig audioConfig)
        {
            // A null config is left alone.
            if (audioConfig != null)
            {
                audioConfig.EngineAutoOffDelay = switchAutoOff.IsOn ? (int)(this.editEngineOffDelay.Value * 1000) : -2;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PaneEngineIdle));
            this.switchAutoOff = new DevExpress.XtraEditors.ToggleSwitch();
            this.panelEngineOffDelay = new SelneRia.UI.Controls.PanelControl();
            this.editEngineOffDelay = new SelneRia.Controls.EditBar();
            this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.switchAutoOff.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelEngineOffDelay)).BeginInit();
            this.panelEngineOffDelay.SuspendLayout();
            this.SuspendLayout();
            // 
            // switchAutoOff
            // 
            resources.ApplyResources(this.switchAutoOff, "switchAutoOff");
            this.switchAutoOff.Name = "switchAutoOff";
            this.switchAutoOff.Properties.AllowFocused = false;
            this.switchAutoOff.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("switchAutoOff.Properties.Appearance.Font")));
            this.switchAutoOff.Properties.Appearance.Options.UseFont = true;
            this.switchAutoOff.Properties.OffText = resources.GetString("switchAutoOff.Properties.OffText");
            this.switchAutoOff.Properties.OnText = resources.GetString("switchAutoOff.Properties.OnText");
            // 
            // panelEngineOffDelay
            // 
            this.panelEngineOffDelay.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelEngineOffDelay.Controls.Add(this.editEngineOffDelay);
            resources.ApplyResources(this.panelEngineOffDelay, "panelEngineOffDelay");
            this.panelEngineOffDelay.Name = "panelEngineOffDelay";
            // 
            // editEngineOffDelay
            // 
            this.editEngineOffDelay.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("editEngineOffDelay.Appearance.Font")));
            this.editEngineOffDelay.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.editEngineOffDelay, "editEngineOffDelay");
            this.editEngineOffDelay.Name = "editEngineOffDelay";
            this.editEngineOffDelay.ReadOnly = false;
            this.editEngineOffDelay.Value = 0F;
            // 
            // labelControl8
            // 
            this.labelControl8.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl8.Appearance.Font")));
            this.labelControl8.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            resources.ApplyResources(this.labelControl8, "labelControl8");
            this.labelControl8.Name = "labelControl8";
            // 
            // PaneEngineIdle
            // 
            this.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("PaneEngineIdle.Appearance.Font")));
            this.Appearance.Options.UseFont = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.switchAutoOff);
            this.Controls.Add(this.panelEngineOffDelay);
            this.Controls.Add(this.labelControl8);
            this.Name = "PaneEngineIdle";
            ((System.ComponentModel.ISupportInitialize)(this.switchAutoOff.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelEngineOffDelay)).EndInit();
            this.panelEngineOffDelay.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
