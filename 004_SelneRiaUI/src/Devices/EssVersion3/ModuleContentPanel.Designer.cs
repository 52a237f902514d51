#region Using Directives

using System.ComponentModel;
using DevExpress.XtraEditors.Controls;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using System.Windows.Forms;
using SelneRia.UI.Controls;
using SelneRia.Devices;
using SelneRia.Communication;
using System.Collections.Generic;
using SelneRia;
using SelneRia.UI.Panels;
using Brivono.Editors;
using SelneRia.UI;
using Common.Logging;
using SelneRia.UI.Devices.EssVersion2.ForAircrafts;
using SelneRia.UI.Devices.EssVersion2.ForVehicles;

#endregion

namespace SelneRia.UI.Devices.EssVersion3 {

    partial class ModuleContentPanel {

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SelneRia.UI.Devices.EssVersion3.ModuleContentPanel));
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.btnConfig = new DevExpress.XtraEditors.SimpleButton();
            this.pictureLogo = new SelneRia.UI.Panels.CircleImageView();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.labelModel = new DevExpress.XtraEditors.LabelControl();
            this.labelSerialNumber = new DevExpress.XtraEditors.LabelControl();
            this.progressBarCapacity = new DevExpress.XtraEditors.ProgressBarControl();
            this.labelCapacity = new DevExpress.XtraEditors.LabelControl();
            this.paneFirmware = new SelneRia.UI.Panels.FirmwareVersionPane();
            this.panelFriendlyName = new SelneRia.UI.Panels.DeviceFriendlyNamePane();
            this.panelControl2 = new DevExpress.XtraEditors.PanelControl();
            this.panelVehicles = new SelneRia.UI.PanelVehicles();
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.popupMenuSerialNumber = new DevExpress.XtraBars.PopupMenu(this.components);
            this.menuSerialNumber_Copy = new DevExpress.XtraBars.BarButtonItem();
            this.bar1 = new DevExpress.XtraBars.Bar();
            this.bar2 = new DevExpress.XtraBars.Bar();
            this.bar3 = new DevExpress.XtraBars.Bar();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.menuDeviceDetails = new DevExpress.XtraBars.BarButtonItem();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.progressBarCapacity.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
            this.panelControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuSerialNumber)).BeginInit();
            this.SuspendLayout();
            // 
            // panelControl1
            // 
            resources.ApplyResources(this.panelControl1, "panelControl1");
            this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl1.Controls.Add(this.btnConfig);
            this.panelControl1.Controls.Add(this.pictureLogo);
            this.panelControl1.Controls.Add(this.labelControl4);
            this.panelControl1.Controls.Add(this.labelControl1);
            this.panelControl1.Controls.Add(this.labelControl3);
            this.panelControl1.Controls.Add(this.labelModel);
            this.panelControl1.Controls.Add(this.labelSerialNumber);
            this.panelControl1.Controls.Add(this.progressBarCapacity);
            this.panelControl1.Controls.Add(this.labelCapacity);
            this.panelControl1.Controls.Add(this.paneFirmware);
            this.panelControl1.Controls.Add(this.panelFriendlyName);
            this.panelControl1.Name = "panelControl1";
            // 
            // btnConfig
            // 
            this.btnConfig.AllowFocus = false;
            this.btnConfig.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("btnConfig.Appearance.Font")));
            this.btnConfig.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.btnConfig, "btnConfig");
            this.btnConfig.Name = "btnConfig";
            // 
            // pictureLogo
            // 
            this.pictureLogo.BackColor = System.Drawing.Color.FromArgb(244, 244, 244);
            this.pictureLogo.Image = null;
            resources.ApplyResources(this.pictureLogo, "pictureLogo");
            this.pictureLogo.Name = "pictureLogo";
            // 
            // labelControl4
            // 
            this.labelControl4.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl4.Appearance.Font")));
            this.labelControl4.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            resources.ApplyResources(this.labelControl4, "labelControl4");
            this.labelControl4.Name = "labelControl4";
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl1.Appearance.Font")));
            this.labelControl1.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            // 
            // labelControl3
            // 
            this.labelControl3.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl3.Appearance.Font")));
            this.labelControl3.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            resources.ApplyResources(this.labelControl3, "labelControl3");
            this.labelControl3.Name = "labelControl3";
            // 
            // labelModel
            // 
            this.labelModel.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelModel.Appearance.Font")));
            resources.ApplyResources(this.labelModel, "labelModel");
            this.labelModel.Name = "labelModel";
            // 
            // labelSerialNumber
            // 
            this.labelSerialNumber.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelSerialNumber.Appearance.Font")));
            resources.ApplyResources(this.labelSerialNumber, "labelSerialNumber");
            this.labelSerialNumber.Name = "labelSerialNumber";
            this.barManager1.SetPopupContextMenu(this.labelSerialNumber, this.popupMenuSerialNumber);
            // 
            // progressBarCapacity
            // 
            resources.ApplyResources(this.progressBarCapacity, "progressBarCapacity");
            this.progressBarCapacity.Name = "progressBarCapacity";
            this.progressBarCapacity.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("progressBarCapacity.Properties.Appearance.Font")));
            this.progressBarCapacity.Properties.Maximum = 1000;
            this.progressBarCapacity.Properties.Step = 1;
            // 
            // labelCapacity
            // 
            this.labelCapacity.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelCapacity.Appearance.Font")));
            resources.ApplyResources(this.labelCapacity, "labelCapacity");
            this.labelCapacity.Name = "labelCapacity";
            // 
            // paneFirmware
            // 
            this.paneFirmware.Device = null;
            resources.ApplyResources(this.paneFirmware, "paneFirmware");
            this.paneFirmware.Name = "paneFirmware";
            // 
            // panelFriendlyName
            // 
            resources.ApplyResources(this.panelFriendlyName, "panelFriendlyName");
            this.panelFriendlyName.Name = "panelFriendlyName";
            this.panelFriendlyName.Value = "Gen\' SoundDevice";
            // 
            // panelControl2
            // 
            resources.ApplyResources(this.panelControl2, "panelControl2");
            this.panelControl2.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;

            this.panelControl2.Controls.Add(this.panelVehicles);

            this.panelControl2.Name = "panelControl2";
            // 
            // panelVehicles
            // 
            this.panelVehicles.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("panelVehicles.Appearance.BackColor")));
            this.panelVehicles.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("panelVehicles.Appearance.Font")));
            this.panelVehicles.Appearance.Options.UseBackColor = true;
            this.panelVehicles.Appearance.Options.UseFont = true;
            this.panelVehicles.Caption = "Vehicles:";
            resources.ApplyResources(this.panelVehicles, "panelVehicles");
            this.panelVehicles.Name = "panelVehicles";
            this.panelVehicles.Vehicles = null;
            // 
            // barManager1
            // 
            this.barManager1.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.bar1,
            this.bar2,
            this.bar3});
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.Form = this;
            this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.menuSerialNumber_Copy,
            this.menuDeviceDetails});
            this.barManager1.MainMenu = this.bar2;
            this.barManager1.MaxItemId = 2;
            this.barManager1.StatusBar = this.bar3;
            // 
            // popupMenuSerialNumber
            // 
            this.popupMenuSerialNumber.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.menuSerialNumber_Copy),
            new DevExpress.XtraBars.LinkPersistInfo(this.menuDeviceDetails, true)});
            this.popupMenuSerialNumber.Manager = this.barManager1;
            this.popupMenuSerialNumber.Name = "popupMenuSerialNumber";
            // 
            // menuSerialNumber_Copy
            // 
            resources.ApplyResources(this.menuSerialNumber_Copy, "menuSerialNumber_Copy");
            this.menuSerialNumber_Copy.Id = 0;
            this.menuSerialNumber_Copy.Name = "menuSerialNumber_Copy";
            // 
            // bar1
            // 
            this.bar1.BarName = "Tools";
            this.bar1.DockCol = 0;
            this.bar1.DockRow = 1;
            this.bar1.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            resources.ApplyResources(this.bar1, "bar1");
            // 
            // bar2
            // 
            this.bar2.BarName = "Main menu";
            this.bar2.DockCol = 0;
            this.bar2.DockRow = 0;
            this.bar2.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.bar2.OptionsBar.MultiLine = true;
            this.bar2.OptionsBar.UseWholeRow = true;
            resources.ApplyResources(this.bar2, "bar2");
            // 
            // bar3
            // 
            this.bar3.BarName = "Status bar";
            this.bar3.CanDockStyle = DevExpress.XtraBars.BarCanDockStyle.Bottom;
            this.bar3.DockCol = 0;
            this.bar3.DockRow = 0;
            this.bar3.DockStyle = DevExpress.XtraBars.BarDockStyle.Bottom;
            this.bar3.OptionsBar.AllowQuickCustomization = false;
            this.bar3.OptionsBar.DrawDragBorder = false;
            this.bar3.OptionsBar.UseWholeRow = true;
            resources.ApplyResources(this.bar3, "bar3");
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            resources.ApplyResources(this.barDockControlTop, "barDockControlTop");
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            resources.ApplyResources(this.barDockControlBottom, "barDockControlBottom");
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            resources.ApplyResources(this.barDockControlLeft, "barDockControlLeft");
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            resources.ApplyResources(this.barDockControlRight, "barDockControlRight");
            // 
            // menuDeviceDetails
            // 
            resources.ApplyResources(this.menuDeviceDetails, "menuDeviceDetails");
            this.menuDeviceDetails.Id = 1;
            this.menuDeviceDetails.Name = "menuDeviceDetails";
            // 
            // ModuleContentPanel
            // 
            this.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("ModuleContentPanel.Appearance.BackColor")));
            this.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("ModuleContentPanel.Appearance.Font")));
            this.Appearance.Options.UseBackColor = true;
            this.Appearance.Options.UseFont = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.panelControl2);
            this.Controls.Add(this.panelControl1);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);

            resources.ApplyResources(this, "$this");
            this.Name = "ModuleContentPanel";
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.panelControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.progressBarCapacity.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
            this.panelControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuSerialNumber)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.LabelControl labelModel;
        private DevExpress.XtraEditors.LabelControl labelSerialNumber;
        private DevExpress.XtraEditors.ProgressBarControl progressBarCapacity;
        private DevExpress.XtraEditors.LabelControl labelCapacity;
        private DevExpress.XtraEditors.PanelControl panelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.Bar bar1;
        private DevExpress.XtraBars.Bar bar2;
        private DevExpress.XtraBars.Bar bar3;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarButtonItem menuSerialNumber_Copy;
        private DevExpress.XtraBars.PopupMenu popupMenuSerialNumber;
        private SelneRia.UI.PanelVehicles panelVehicles;
        private SelneRia.UI.Panels.CircleImageView pictureLogo;
        private DevExpress.XtraEditors.SimpleButton btnConfig;
        private SelneRia.UI.Panels.FirmwareVersionPane paneFirmware;
        private SelneRia.UI.Panels.DeviceFriendlyNamePane panelFriendlyName;
        private DevExpress.XtraBars.BarButtonItem menuDeviceDetails;
    }
}
