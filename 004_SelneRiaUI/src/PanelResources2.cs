/*
 * Wraps PanelResources with a heading label and a warning label. The warning shows when no entry
 * in the given list has a non-empty Id, and Device and SetData are passed through to the inner
 * panel.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;

using Brivono;
using SelneRia;
using SelneRia.UI;

namespace SelneRia.UI
{
    public class PanelResources2 : DevExpress.XtraEditors.XtraUserControl
    {
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl labelWarning;
        private PanelResources panelResources;

        public PanelResources2()
        {
            InitializeComponent();
            labelWarning.Visible = false;
            labelWarning.Appearance.Image = ThemeResources.warning_yellow_24;
        }

        [Browsable(false)]
        internal ISoundDevice Device
        {
            set
            {
                panelResources.Device = value;
            }
            get
            {
                return panelResources.Device;
            }
        }

        /// <summary>
        /// The warning is visible for a null list or for a list whose entries are all null or have
        /// Guid.Empty Ids. The data is always forwarded, so the inner panel shows its empty rows as
        /// well.
        /// </summary>
        public void SetData(DeviceModel model, byte vehicleId, SoundComponentItem[] list)
        {
            bool hasInstalled = false;
            System.Guid id = Guid.Empty;
            if (list != null)
            {
                foreach (SoundComponentItem item in list)
                {
                    if (item != null && item.Id != Guid.Empty)
                    {
                        hasInstalled = true;
                        break;
                    }
                }
            }
            this.labelWarning.Visible = !hasInstalled;
            panelResources.SetData(model, vehicleId, list);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PanelResources2));
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelWarning = new DevExpress.XtraEditors.LabelControl();
            this.panelResources = new PanelResources();
            this.SuspendLayout();
            // 
            // labelControl2
            // 
            this.labelControl2.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl2.Appearance.Font")));
            resources.ApplyResources(this.labelControl2, "labelControl2");
            this.labelControl2.Name = "labelControl2";
            // 
            // labelWarning
            // 
            this.labelWarning.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelWarning.Appearance.Font")));
            this.labelWarning.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("labelWarning.Appearance.ForeColor")));
            this.labelWarning.Appearance.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            resources.ApplyResources(this.labelWarning, "labelWarning");
            this.labelWarning.ImageAlignToText = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.labelWarning.Name = "labelWarning";
            // 
            // panelResources
            // 
            resources.ApplyResources(this.panelResources, "panelResources");
            this.panelResources.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("panelResources.Appearance.Font")));
            this.panelResources.Appearance.Options.UseFont = true;
            this.panelResources.Name = "panelResources";
            // 
            // PanelResources2
            // 
            this.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("PanelResources2.Appearance.Font")));
            this.Appearance.Options.UseFont = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.panelResources);
            this.Controls.Add(this.labelWarning);
            this.Controls.Add(this.labelControl2);
            resources.ApplyResources(this, "$this");
            this.Name = "PanelResources2";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
