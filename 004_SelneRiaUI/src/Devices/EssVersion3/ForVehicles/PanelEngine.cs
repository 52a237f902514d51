/*
 * Engine detail panel that stacks five configuration panes in a flow layout and handles them as
 * one unit. The constructor gathers the panes into configPanes and subscribes to their
 * ModifiedChanged, so any edit ends in UpdateModified. GetModified, Import and Export then walk
 * the panes in that same fixed order. Each pane receives the panel's audioConfig cast to the
 * EssVersion2 type.
 */
using DevExpress.XtraEditors;
using SelneRia.UI.Devices.Aircraft.ConfigItemPanes;
using SelneRia.UI.Panels.InstalledResources;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace SelneRia.UI.Devices.EssVersion3.ForVehicles {
    public class PanelEngine : DetailPanel {
        /// <summary>
        /// Fixed pane order used by every modification check, import and export.
        /// </summary>
        readonly PaneBase[] configPanes;
        private IContainer components;
        private FlowLayoutPanel flowLayoutPanel1;
        private PanelCaption panelCaption1;
        private LabelControl labelControl2;
        private PaneEngineIdle paneEngineIdle;
        private LabelControl separatorRevLimiter;
        private PaneEngineRevLimiter panelRevLimiter;
        private LabelControl labelSeparator1;
        private ThrottleDelay paneThrottleDelay;
        private LabelControl separatorShifting;
        private PaneEngineShifting panelShifting;
        private LabelControl separatorTorqueParameters;
        private PaneEngineTorque panelTorqueParameters;

        public PanelEngine() {
            InitializeComponent();

            Key = "engine";
            Title = SelneRia.Themes.InstalledSounds.Engine;
            Description = "";
            panelCaption1.Caption = SelneRia.Themes.InstalledSounds.EngineDescription;

            var panes = new List<PaneBase>();
            panes.Add(paneEngineIdle);
            panes.Add(panelRevLimiter);
            panes.Add(paneThrottleDelay);
            panes.Add(panelShifting);
            panes.Add(panelTorqueParameters);
            configPanes = panes.ToArray();
            foreach (var pane in configPanes)
                pane.ModifiedChanged += ValueChanged;

            // The torque pane and its separator are hidden, but the pane stays in configPanes. It
            // is therefore still imported, exported and checked for changes.
            separatorTorqueParameters.Visible = false;
            panelTorqueParameters.Visible = false;
        }

        private void ValueChanged(object sender, EventArgs e) {
            UpdateModified();
        }

        /// <summary>
        /// The base state is checked first. The panes are asked only if it reports no change, and
        /// the loop stops at the first pane that does.
        /// </summary>
        protected override bool GetModified() {
            if (base.GetModified())
                return true;

            var audioConfig = this.audioConfig as SelneRia.Devices.EssVersion2.AudioConfig;
            foreach (var pane in configPanes)
                if (pane.GetModified(audioConfig))
                    return true;

            return false;
        }

        public override void Import() {
            try {
                // The as-cast yields null for any other config type. Each pane's Import then loads
                // its defaults.
                var audioConfig = this.audioConfig as SelneRia.Devices.EssVersion2.AudioConfig;
                foreach (var pane in configPanes)
                    pane.Import(device, audioConfig);
            }
            finally {
                // Because this runs in finally, the base import step still runs if a pane throws.
                base.Import();
            }
        }

        public override void Export() {
            try {
                var c = this.audioConfig as SelneRia.Devices.EssVersion2.AudioConfig;
                foreach (var pane in configPanes)
                    pane.Export(c);
            }
            finally {
                // Runs after every pane has written into the config. Because it is in finally, it
                // also runs if one of the panes throws.
                base.Export();
            }
        }
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SelneRia.UI.Devices.EssVersion3.ForVehicles.PanelEngine));
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.panelCaption1 = new SelneRia.UI.Panels.InstalledResources.PanelCaption();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.paneEngineIdle = new SelneRia.UI.Devices.Aircraft.ConfigItemPanes.PaneEngineIdle();
            this.separatorRevLimiter = new DevExpress.XtraEditors.LabelControl();
            this.panelRevLimiter = new SelneRia.UI.Devices.Aircraft.ConfigItemPanes.PaneEngineRevLimiter();
            this.labelSeparator1 = new DevExpress.XtraEditors.LabelControl();
            this.paneThrottleDelay = new SelneRia.UI.Devices.Aircraft.ConfigItemPanes.ThrottleDelay();
            this.separatorShifting = new DevExpress.XtraEditors.LabelControl();
            this.panelShifting = new SelneRia.UI.Devices.Aircraft.ConfigItemPanes.PaneEngineShifting();
            this.separatorTorqueParameters = new DevExpress.XtraEditors.LabelControl();
            this.panelTorqueParameters = new SelneRia.UI.Devices.Aircraft.ConfigItemPanes.PaneEngineTorque();
            ((System.ComponentModel.ISupportInitialize)(this.panelContent)).BeginInit();
            this.panelContent.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelContent
            // 
            this.panelContent.Controls.Add(this.flowLayoutPanel1);
            resources.ApplyResources(this.panelContent, "panelContent");
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this.panelCaption1);
            this.flowLayoutPanel1.Controls.Add(this.labelControl2);
            this.flowLayoutPanel1.Controls.Add(this.paneEngineIdle);
            this.flowLayoutPanel1.Controls.Add(this.separatorRevLimiter);
            this.flowLayoutPanel1.Controls.Add(this.panelRevLimiter);
            this.flowLayoutPanel1.Controls.Add(this.labelSeparator1);
            this.flowLayoutPanel1.Controls.Add(this.paneThrottleDelay);
            this.flowLayoutPanel1.Controls.Add(this.separatorShifting);
            this.flowLayoutPanel1.Controls.Add(this.panelShifting);
            this.flowLayoutPanel1.Controls.Add(this.separatorTorqueParameters);
            this.flowLayoutPanel1.Controls.Add(this.panelTorqueParameters);
            resources.ApplyResources(this.flowLayoutPanel1, "flowLayoutPanel1");
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            // 
            // panelCaption1
            // 
            this.panelCaption1.AudioType = SelneRia.AudioType.Engine;
            this.panelCaption1.Caption = "Engine sound component.";
            resources.ApplyResources(this.panelCaption1, "panelCaption1");
            this.panelCaption1.Name = "panelCaption1";
            this.panelCaption1.Profile = SelneRia.VehicleTypes.Aircraft;
            // 
            // labelControl2
            // 
            resources.ApplyResources(this.labelControl2, "labelControl2");
            this.labelControl2.LineVisible = true;
            this.labelControl2.Name = "labelControl2";
            // 
            // paneEngineIdle
            // 
            resources.ApplyResources(this.paneEngineIdle, "paneEngineIdle");
            this.paneEngineIdle.Name = "paneEngineIdle";
            // 
            // separatorRevLimiter
            // 
            resources.ApplyResources(this.separatorRevLimiter, "separatorRevLimiter");
            this.separatorRevLimiter.LineVisible = true;
            this.separatorRevLimiter.Name = "separatorRevLimiter";
            // 
            // panelRevLimiter
            // 
            resources.ApplyResources(this.panelRevLimiter, "panelRevLimiter");
            this.panelRevLimiter.Name = "panelRevLimiter";
            // 
            // labelSeparator1
            // 
            resources.ApplyResources(this.labelSeparator1, "labelSeparator1");
            this.labelSeparator1.LineVisible = true;
            this.labelSeparator1.Name = "labelSeparator1";
            // 
            // paneThrottleDelay
            // 
            resources.ApplyResources(this.paneThrottleDelay, "paneThrottleDelay");
            this.paneThrottleDelay.Name = "paneThrottleDelay";
            // 
            // separatorShifting
            // 
            resources.ApplyResources(this.separatorShifting, "separatorShifting");
            this.separatorShifting.LineVisible = true;
            this.separatorShifting.Name = "separatorShifting";
            // 
            // panelShifting
            // 
            resources.ApplyResources(this.panelShifting, "panelShifting");
            this.panelShifting.Name = "panelShifting";
            // 
            // separatorTorqueParameters
            // 
            resources.ApplyResources(this.separatorTorqueParameters, "separatorTorqueParameters");
            this.separatorTorqueParameters.LineVisible = true;
            this.separatorTorqueParameters.Name = "separatorTorqueParameters";
            // 
            // panelTorqueParameters
            // 
            resources.ApplyResources(this.panelTorqueParameters, "panelTorqueParameters");
            this.panelTorqueParameters.Name = "panelTorqueParameters";
            // 
            // PanelEngine
            // 
            this.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("PanelEngine.Appearance.Font")));
            this.Appearance.Options.UseFont = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.Name = "PanelEngine";
            ((System.ComponentModel.ISupportInitialize)(this.panelContent)).EndInit();
            this.panelContent.ResumeLayout(false);
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
