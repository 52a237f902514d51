/*
 * Base user control for panes that edit one part of an AudioConfig. Subclasses override Import to
 * fill their editors, GetModified to compare the editors with the config, and Export to write the
 * values back. The base versions do nothing and report no change. Derived panes hook their
 * editors' change events to ValueChanged, which raises ModifiedChanged so a host can recheck.
 */
using DevExpress.XtraEditors;
using SelneRia;
using SelneRia.Devices.EssVersion2;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace SelneRia.UI.Devices.Aircraft.ConfigItemPanes
{
    public class PaneBase : XtraUserControl
    {
        private System.ComponentModel.IContainer components;

        public PaneBase()
        {
            InitializeComponent();
        }

        /// <summary>
        /// It matches the EventHandler signature, so editor events can subscribe to it directly. It
        /// passes this pane as sender, not the editor.
        /// </summary>
        protected void ValueChanged(object sender, EventArgs e)
        {
            if (ModifiedChanged != null)
                ModifiedChanged(this,EventArgs.Empty);
        }
        public event EventHandler ModifiedChanged;
        public virtual bool GetModified(AudioConfig audioConfig)
        {
            return false;
        }
        public virtual void Import(ISoundDevice device,AudioConfig audioConfig)
        {
        }

        public virtual void Export(AudioConfig audioConfig)
        {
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
