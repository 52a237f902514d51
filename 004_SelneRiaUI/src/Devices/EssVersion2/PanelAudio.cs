/*
 * Shows the sound components of the selected vehicle on the connected device and warns when none
 * of them carries a real track id. OnDeviceChanged and OnVehicleConfigChanged both hand the device
 * to panelResources and read the vehicle's SoundComponents. If that read throws, they log the
 * error and build a placeholder list from the device's supported tracks, each with Guid.Empty as
 * its id. Both handlers then go through SetData, which decides whether the warning label is
 * visible and passes the same arguments on to panelResources.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;

using SelneRia;
using SelneRia.Devices.EssVersion2;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraBars.Ribbon;

namespace SelneRia.UI.Devices.EssVersion2
{
    public class PanelAudio : DetailPanel
    {
        /// <summary>
        /// One logger for the class, named after the declaring type found through reflection.
        /// </summary>
        static readonly Common.Logging.ILog log = Common.Logging.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
        #region === Constructor ===

        /// <summary>
        /// Constructor.
        /// </summary>
        public PanelAudio()
        {
            InitializeComponent();
            
            // Property boiler plate
            this.Key = "audio";
            this.Title = "Audio";
            this.Description = "";
            // The warning stays hidden until SetData has checked a list; its icon is set here from
            // the theme resources rather than in the designer.
            this.labelWarning.Visible = false;
            labelWarning.Appearance.Image = ThemeResources.warning_yellow_24;
        }

        protected override void OnDeviceChanged(EventArgs e)
        {
            base.OnDeviceChanged(e);

            // Without a vehicle the method returns before touching panelResources, so the panel
            // keeps showing whatever it showed before.
            if (this.vehicle == null) return;

            this.panelResources.Device = this.device;

            // With no device, SetData gets a null list, so the warning becomes visible.
            if (this.device == null)
            {
                // Data fill
                this.SetData(null, vehicle.Id, null);
                return;
            }

            SoundComponentItem[] list = null;
            try
            {
                // Any exception from this lookup is logged and handled the same way: the list is
                // rebuilt from the supported tracks.
                list = this.device.Vehicles[vehicle.Id].SoundComponents;
            }
            catch (Exception ex)
            {
                log.Error("device.GetAudioInfos Error.", ex);
                var items = new List<SoundComponentItem>();
                foreach (var item in device.GetSupportedTracks())
                {
                    // Placeholder items carry Guid.Empty, so SetData counts none of them as found
                    // and shows the warning.
                    items.Add(new SoundComponentItem(Guid.Empty, item, null));
                }
                list = items.ToArray();
            }
            // Data fill
            this.SetData(device.Information.Model, vehicle.Id, list);
        }

        /// <summary>
        /// Unlike OnDeviceChanged, this still refreshes without a vehicle, and it passes vehicle id 0
        /// when there is no device or no vehicle.
        /// </summary>
        protected override void OnVehicleConfigChanged(EventArgs e)
        {
            base.OnVehicleConfigChanged(e);

            this.panelResources.Device = this.device;

            if (this.device == null || this.vehicle == null)
            {
                // Data fill
                this.SetData(null, 0, null);
                return;
            }

            SoundComponentItem[] list = null;
            try
            {
                // Same lookup and fallback as in OnDeviceChanged.
                list = this.device.Vehicles[vehicle.Id].SoundComponents;
            }
            catch (Exception ex)
            {
                log.Error("device.GetAudioInfos Error.", ex);
                var items = new List<SoundComponentItem>();
                foreach (var item in device.GetSupportedTracks())
                {
                    items.Add(new SoundComponentItem(Guid.Empty, item, null));
                }
                list = items.ToArray();
            }
            // Data fill
            this.SetData(device.Information.Model, vehicle.Id, list);
        }


        #endregion
       
        #region === Methods ===

        /// <summary>
        /// Scans for the first non-null item with a non-empty Id and stops there. A null or empty
        /// list, or a list such as three placeholders that all have Guid.Empty, leaves tracksFound
        /// false and shows the warning. The list is passed on unchanged, null included.
        /// </summary>
        public void SetData(DeviceModel model, byte vehicleId, SoundComponentItem[] list)
        {
            bool tracksFound = false;

            if (list != null)
            {
                foreach (var item in list)
                {
                    if (item != null && item.Id != Guid.Empty)
                    {
                        tracksFound = true; // When at least one track is found
                        break;
                    }
                }
            }

            this.labelWarning.Visible = !tracksFound;
            // ResourcePanel Data fill
            this.panelResources.SetData(model, vehicleId, list);
        }

        #endregion

        #region === Dispose ===

        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container only on an explicit Dispose, then defers to the base
            // panel.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region === Components ===

        private System.ComponentModel.IContainer components;

        #endregion

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PanelAudio));
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.panelResources = new SelneRia.UI.PanelResources();
            this.labelWarning = new DevExpress.XtraEditors.LabelControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.panelContent)).BeginInit();
            this.panelContent.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelContent
            // 
            resources.ApplyResources(this.panelContent, "panelContent");
            this.panelContent.Controls.Add(this.labelWarning);
            this.panelContent.Controls.Add(this.labelControl3);
            this.panelContent.Controls.Add(this.labelControl2);
            this.panelContent.Controls.Add(this.panelResources);
            // 
            // labelControl2
            // 
            resources.ApplyResources(this.labelControl2, "labelControl2");
            this.labelControl2.Appearance.DisabledImage = ((System.Drawing.Image)(resources.GetObject("labelControl2.Appearance.DisabledImage")));
            this.labelControl2.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl2.Appearance.Font")));
            this.labelControl2.Appearance.FontSizeDelta = ((int)(resources.GetObject("labelControl2.Appearance.FontSizeDelta")));
            this.labelControl2.Appearance.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("labelControl2.Appearance.FontStyleDelta")));
            this.labelControl2.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("labelControl2.Appearance.GradientMode")));
            this.labelControl2.Appearance.HoverImage = ((System.Drawing.Image)(resources.GetObject("labelControl2.Appearance.HoverImage")));
            this.labelControl2.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("labelControl2.Appearance.Image")));
            this.labelControl2.Appearance.PressedImage = ((System.Drawing.Image)(resources.GetObject("labelControl2.Appearance.PressedImage")));
            this.labelControl2.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.labelControl2.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.labelControl2.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.labelControl2.Name = "labelControl2";
            // 
            // panelResources
            // 
            resources.ApplyResources(this.panelResources, "panelResources");
            this.panelResources.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("panelResources.Appearance.Font")));
            this.panelResources.Appearance.FontSizeDelta = ((int)(resources.GetObject("panelResources.Appearance.FontSizeDelta")));
            this.panelResources.Appearance.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("panelResources.Appearance.FontStyleDelta")));
            this.panelResources.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("panelResources.Appearance.GradientMode")));
            this.panelResources.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("panelResources.Appearance.Image")));
            this.panelResources.Appearance.Options.UseFont = true;
            this.panelResources.Name = "panelResources";
            // 
            // labelWarning
            // 
            resources.ApplyResources(this.labelWarning, "labelWarning");
            this.labelWarning.Appearance.DisabledImage = ((System.Drawing.Image)(resources.GetObject("labelWarning.Appearance.DisabledImage")));
            this.labelWarning.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelWarning.Appearance.Font")));
            this.labelWarning.Appearance.FontSizeDelta = ((int)(resources.GetObject("labelWarning.Appearance.FontSizeDelta")));
            this.labelWarning.Appearance.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("labelWarning.Appearance.FontStyleDelta")));
            this.labelWarning.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("labelWarning.Appearance.ForeColor")));
            this.labelWarning.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("labelWarning.Appearance.GradientMode")));
            this.labelWarning.Appearance.HoverImage = ((System.Drawing.Image)(resources.GetObject("labelWarning.Appearance.HoverImage")));
            this.labelWarning.Appearance.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelWarning.Appearance.PressedImage = ((System.Drawing.Image)(resources.GetObject("labelWarning.Appearance.PressedImage")));
            this.labelWarning.ImageAlignToText = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.labelWarning.Name = "labelWarning";
            // 
            // labelControl3
            // 
            resources.ApplyResources(this.labelControl3, "labelControl3");
            this.labelControl3.Appearance.DisabledImage = ((System.Drawing.Image)(resources.GetObject("labelControl3.Appearance.DisabledImage")));
            this.labelControl3.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl3.Appearance.Font")));
            this.labelControl3.Appearance.FontSizeDelta = ((int)(resources.GetObject("labelControl3.Appearance.FontSizeDelta")));
            this.labelControl3.Appearance.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("labelControl3.Appearance.FontStyleDelta")));
            this.labelControl3.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("labelControl3.Appearance.GradientMode")));
            this.labelControl3.Appearance.HoverImage = ((System.Drawing.Image)(resources.GetObject("labelControl3.Appearance.HoverImage")));
            this.labelControl3.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("labelControl3.Appearance.Image")));
            this.labelControl3.Appearance.PressedImage = ((System.Drawing.Image)(resources.GetObject("labelControl3.Appearance.PressedImage")));
            this.labelControl3.Name = "labelControl3";
            // 
            // PanelAudio
            // 
            resources.ApplyResources(this, "$this");
            this.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("PanelAudio.Appearance.Font")));
            this.Appearance.FontSizeDelta = ((int)(resources.GetObject("PanelAudio.Appearance.FontSizeDelta")));
            this.Appearance.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("PanelAudio.Appearance.FontStyleDelta")));
            this.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("PanelAudio.Appearance.GradientMode")));
            this.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("PanelAudio.Appearance.Image")));
            this.Appearance.Options.UseFont = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Name = "PanelAudio";
            ((System.ComponentModel.ISupportInitialize)(this.panelContent)).EndInit();
            this.panelContent.ResumeLayout(false);
            this.panelContent.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
        private DevExpress.XtraEditors.LabelControl labelControl2;
        /// <summary>
        /// Child panel that receives both the device and the list; this class itself decides only
        /// whether labelWarning is visible.
        /// </summary>
        private PanelResources panelResources;
        private DevExpress.XtraEditors.LabelControl labelWarning;
        private DevExpress.XtraEditors.LabelControl labelControl3;
    }
}
