/*
 * Edits the engine auto-off delay of an AudioConfig using a toggle and a seconds editor, whose
 * panel is shown only while the toggle is on. The config holds milliseconds and the editor holds
 * whole seconds. Import divides and rounds, while Export and GetModified multiply by 1000. A
 * switched-off toggle is always represented as -2. Every editor change is reported upward through
 * the base ValueChanged.
 */
using DevExpress.XtraEditors;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace SelneRia.UI.Devices.Aircraft.ConfigItemPanes {
    public class PaneEngineIdle : PaneBase {
        private System.ComponentModel.IContainer components;
        private ToggleSwitch switchAutoOff;
        private SelneRia.UI.Controls.PanelControl panelEngineOffDelay;
        private SelneRia.Controls.EditBar editEngineOffDelay;
        private LabelControl labelControl8;

        public PaneEngineIdle() {
            InitializeComponent();

            // The visibility handler is attached before IsOn is set, so setting the initial state
            // also drives the delay panel's visibility.
            switchAutoOff.EditValueChanged += (sender, e) => panelEngineOffDelay.Visible = (sender as ToggleSwitch).IsOn;
            switchAutoOff.IsOn = true;
            editEngineOffDelay.SetParameters(1, 60, 5, 0, 1);

            // Modification handlers are attached only after the initial toggle and editor setup,
            // so those defaults don't raise ModifiedChanged.
            switchAutoOff.EditValueChanged += ValueChanged;
            editEngineOffDelay.ValueChanged += ValueChanged;
        }

        public override bool GetModified(SelneRia.Devices.EssVersion2.AudioConfig audioConfig) {
            // The expected value is built the same way Export writes it. With the switch on at 5
            // s, this gives 5000. With the switch off it gives -2, so a stored 0 also counts as
            // modified.
            if ((switchAutoOff.IsOn ? (int)(editEngineOffDelay.Value * 1000) : -2) != audioConfig.EngineAutoOffDelay)
                return true;

            return false;
        }

        public override void Import(SelneRia.ISoundDevice device, SelneRia.Devices.EssVersion2.AudioConfig audioConfig) {
            // Without a config, the pane falls back to the switch off and the editor's default.
            if (audioConfig == null) {
                switchAutoOff.IsOn = false;
                editEngineOffDelay.SetDefault();
            }
            else {
                // Only a positive delay turns the switch on. For example, 1499 ms becomes 1 s, and
                // 2500 ms becomes 2 s because Math.Round rounds halves to even.
                if (audioConfig.EngineAutoOffDelay > 0) {
                    switchAutoOff.IsOn = true;
                    editEngineOffDelay.Value = (int)Math.Round(audioConfig.EngineAutoOffDelay / 1000.0);
                }
                else {
                    switchAutoOff.IsOn = false;
                    editEngineOffDelay.SetDefault();
                }
            }
        }

        public override void Export(SelneRia.Devices.EssVersion2.AudioConfig audioConfig) {
            if (audioConfig != null) {
                audioConfig.EngineAutoOffDelay = switchAutoOff.IsOn ? (int)(editEngineOffDelay.Value * 1000) : -2;
            }
        }
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SelneRia.UI.Devices.Aircraft.ConfigItemPanes.PaneEngineIdle));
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
