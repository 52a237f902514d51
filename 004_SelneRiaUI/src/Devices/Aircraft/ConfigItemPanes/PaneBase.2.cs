/*
 * Base control for a configuration pane. Subclasses override GetModified, Import and Export to
 * compare, load and store their settings against an AudioConfig. They route editor changes through
 * ValueChanged so that ModifiedChanged fires. The base versions do nothing and report no change.
 */
using DevExpress.XtraEditors;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace SelneRia.UI.Devices.Aircraft.ConfigItemPanes {
    public class PaneBase : XtraUserControl {
        private System.ComponentModel.IContainer components;
        public PaneBase() {
            InitializeComponent();
        }

        /// <summary>
        /// Shared handler that subclasses attach to their editors' change events. It re-raises any
        /// change as ModifiedChanged, with this pane as the sender.
        /// </summary>
        protected void ValueChanged(object sender, EventArgs e) {
            if (ModifiedChanged != null)
                ModifiedChanged.Invoke(this, EventArgs.Empty);
        }

        public virtual bool GetModified(SelneRia.Devices.EssVersion2.AudioConfig audioConfig) {
            return false;
        }

        public virtual void Import(SelneRia.ISoundDevice device, SelneRia.Devices.EssVersion2.AudioConfig audioConfig) { }

        public virtual void Export(SelneRia.Devices.EssVersion2.AudioConfig audioConfig) { }

        public event EventHandler ModifiedChanged;
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.SuspendLayout();
            // 
            // PaneBase
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoSize = true;
            this.Margin = new System.Windows.Forms.Padding(3, 9, 3, 9);
            this.Name = "PaneBase";
            this.Size = new System.Drawing.Size(600, 81);
            this.ResumeLayout(false);

        }
    }
}
