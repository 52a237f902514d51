namespace SelneRia.UI
{
    partial class DeviceForm
    {
        private System.ComponentModel.IContainer components = null;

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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DeviceForm));
            this.labelControl18 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl17 = new DevExpress.XtraEditors.LabelControl();
            this.labelSN_Details = new DevExpress.XtraEditors.LabelControl();
            this.labelControl16 = new DevExpress.XtraEditors.LabelControl();
            this.labelProductId = new DevExpress.XtraEditors.LabelControl();
            this.labelControl21 = new DevExpress.XtraEditors.LabelControl();
            this.labelSerialNumber = new DevExpress.XtraEditors.LabelControl();
            this.btnUpdateToNewest = new DevExpress.XtraEditors.SimpleButton();
            this.labelDeviceGuid = new DevExpress.XtraEditors.LabelControl();
            this.labelFirmwareVersion = new DevExpress.XtraEditors.LabelControl();
            this.labelControl19 = new DevExpress.XtraEditors.LabelControl();
            this.labelChannelId = new DevExpress.XtraEditors.LabelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.labelComponentEngine = new DevExpress.XtraEditors.LabelControl();
            this.labelComponentBrake = new DevExpress.XtraEditors.LabelControl();
            this.labelComponentTurbo = new DevExpress.XtraEditors.LabelControl();
            this.labelComponentCustom = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.panelSerialNumber = new SelneRia.UI.Panels.PanelQRCode();
            this.popupMenu = new DevExpress.XtraBars.PopupMenu(this.components);
            this.menuCopy = new DevExpress.XtraBars.BarButtonItem();
            this.barManager = new DevExpress.XtraBars.BarManager(this.components);
            this.bar1 = new DevExpress.XtraBars.Bar();
            this.btnSave = new DevExpress.XtraBars.BarButtonItem();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).BeginInit();
            this.SuspendLayout();
            // 
            // labelControl18
            // 
            this.labelControl18.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl18.Appearance.Font")));
            this.labelControl18.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            resources.ApplyResources(this.labelControl18, "labelControl18");
            this.labelControl18.Name = "labelControl18";
            // 
            // labelControl17
            // 
            this.labelControl17.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl17.Appearance.Font")));
            this.labelControl17.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            resources.ApplyResources(this.labelControl17, "labelControl17");
            this.labelControl17.Name = "labelControl17";
            // 
            // labelSN_Details
            // 
            this.labelSN_Details.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelSN_Details.Appearance.Font")));
            this.labelSN_Details.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("labelSN_Details.Appearance.ForeColor")));
            this.labelSN_Details.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            resources.ApplyResources(this.labelSN_Details, "labelSN_Details");
            this.labelSN_Details.Name = "labelSN_Details";
            this.barManager.SetPopupContextMenu(this.labelSN_Details, this.popupMenu);
            // 
            // labelControl16
            // 
            this.labelControl16.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl16.Appearance.Font")));
            this.labelControl16.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            resources.ApplyResources(this.labelControl16, "labelControl16");
            this.labelControl16.Name = "labelControl16";
            // 
            // labelProductId
            // 
            this.labelProductId.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("labelProductId.Appearance.BackColor")));
            this.labelProductId.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelProductId.Appearance.Font")));
            this.labelProductId.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("labelProductId.Appearance.ForeColor")));
            resources.ApplyResources(this.labelProductId, "labelProductId");
            this.labelProductId.Name = "labelProductId";
            this.barManager.SetPopupContextMenu(this.labelProductId, this.popupMenu);
            // 
            // labelControl21
            // 
            this.labelControl21.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl21.Appearance.Font")));
            this.labelControl21.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            resources.ApplyResources(this.labelControl21, "labelControl21");
            this.labelControl21.Name = "labelControl21";
            // 
            // labelSerialNumber
            // 
            this.labelSerialNumber.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("labelSerialNumber.Appearance.BackColor")));
            this.labelSerialNumber.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelSerialNumber.Appearance.Font")));
            this.labelSerialNumber.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("labelSerialNumber.Appearance.ForeColor")));
            resources.ApplyResources(this.labelSerialNumber, "labelSerialNumber");
            this.labelSerialNumber.Name = "labelSerialNumber";
            this.barManager.SetPopupContextMenu(this.labelSerialNumber, this.popupMenu);
            // 
            // btnUpdateToNewest
            // 
            this.btnUpdateToNewest.AllowFocus = false;
            this.btnUpdateToNewest.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("btnUpdateToNewest.Appearance.Font")));
            this.btnUpdateToNewest.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.btnUpdateToNewest, "btnUpdateToNewest");
            this.btnUpdateToNewest.Name = "btnUpdateToNewest";
            // 
            // labelDeviceGuid
            // 
            this.labelDeviceGuid.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("labelDeviceGuid.Appearance.BackColor")));
            this.labelDeviceGuid.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelDeviceGuid.Appearance.Font")));
            this.labelDeviceGuid.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("labelDeviceGuid.Appearance.ForeColor")));
            resources.ApplyResources(this.labelDeviceGuid, "labelDeviceGuid");
            this.labelDeviceGuid.Name = "labelDeviceGuid";
            this.barManager.SetPopupContextMenu(this.labelDeviceGuid, this.popupMenu);
            // 
            // labelFirmwareVersion
            // 
            this.labelFirmwareVersion.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("labelFirmwareVersion.Appearance.BackColor")));
            this.labelFirmwareVersion.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelFirmwareVersion.Appearance.Font")));
            this.labelFirmwareVersion.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("labelFirmwareVersion.Appearance.ForeColor")));
            resources.ApplyResources(this.labelFirmwareVersion, "labelFirmwareVersion");
            this.labelFirmwareVersion.Name = "labelFirmwareVersion";
            this.barManager.SetPopupContextMenu(this.labelFirmwareVersion, this.popupMenu);
            // 
            // labelControl19
            // 
            this.labelControl19.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl19.Appearance.Font")));
            this.labelControl19.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            resources.ApplyResources(this.labelControl19, "labelControl19");
            this.labelControl19.Name = "labelControl19";
            // 
            // labelChannelId
            // 
            this.labelChannelId.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("labelChannelId.Appearance.BackColor")));
            this.labelChannelId.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelChannelId.Appearance.Font")));
            this.labelChannelId.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("labelChannelId.Appearance.ForeColor")));
            resources.ApplyResources(this.labelChannelId, "labelChannelId");
            this.labelChannelId.Name = "labelChannelId";
            this.barManager.SetPopupContextMenu(this.labelChannelId, this.popupMenu);
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl1.Appearance.Font")));
            this.labelControl1.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.LineVisible = true;
            this.labelControl1.Name = "labelControl1";
            // 
            // labelComponentEngine
            // 
            this.labelComponentEngine.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("labelComponentEngine.Appearance.BackColor")));
            this.labelComponentEngine.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelComponentEngine.Appearance.Font")));
            this.labelComponentEngine.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("labelComponentEngine.Appearance.ForeColor")));
            resources.ApplyResources(this.labelComponentEngine, "labelComponentEngine");
            this.labelComponentEngine.Name = "labelComponentEngine";
            this.barManager.SetPopupContextMenu(this.labelComponentEngine, this.popupMenu);
            // 
            // labelComponentBrake
            // 
            this.labelComponentBrake.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("labelComponentBrake.Appearance.BackColor")));
            this.labelComponentBrake.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelComponentBrake.Appearance.Font")));
            this.labelComponentBrake.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("labelComponentBrake.Appearance.ForeColor")));
            resources.ApplyResources(this.labelComponentBrake, "labelComponentBrake");
            this.labelComponentBrake.Name = "labelComponentBrake";
            this.barManager.SetPopupContextMenu(this.labelComponentBrake, this.popupMenu);
            // 
            // labelComponentTurbo
            // 
            this.labelComponentTurbo.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("labelComponentTurbo.Appearance.BackColor")));
            this.labelComponentTurbo.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelComponentTurbo.Appearance.Font")));
            this.labelComponentTurbo.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("labelComponentTurbo.Appearance.ForeColor")));
            resources.ApplyResources(this.labelComponentTurbo, "labelComponentTurbo");
            this.labelComponentTurbo.Name = "labelComponentTurbo";
            this.barManager.SetPopupContextMenu(this.labelComponentTurbo, this.popupMenu);
            // 
            // labelComponentCustom
            // 
            this.labelComponentCustom.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("labelComponentCustom.Appearance.BackColor")));
            this.labelComponentCustom.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelComponentCustom.Appearance.Font")));
            this.labelComponentCustom.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("labelComponentCustom.Appearance.ForeColor")));
            resources.ApplyResources(this.labelComponentCustom, "labelComponentCustom");
            this.labelComponentCustom.Name = "labelComponentCustom";
            this.barManager.SetPopupContextMenu(this.labelComponentCustom, this.popupMenu);
            // 
            // labelControl2
            // 
            this.labelControl2.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl2.Appearance.Font")));
            this.labelControl2.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            resources.ApplyResources(this.labelControl2, "labelControl2");
            this.labelControl2.Name = "labelControl2";
            // 
            // labelControl3
            // 
            this.labelControl3.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl3.Appearance.Font")));
            this.labelControl3.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            resources.ApplyResources(this.labelControl3, "labelControl3");
            this.labelControl3.Name = "labelControl3";
            // 
            // labelControl4
            // 
            this.labelControl4.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl4.Appearance.Font")));
            this.labelControl4.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            resources.ApplyResources(this.labelControl4, "labelControl4");
            this.labelControl4.Name = "labelControl4";
            // 
            // labelControl5
            // 
            this.labelControl5.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl5.Appearance.Font")));
            this.labelControl5.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            resources.ApplyResources(this.labelControl5, "labelControl5");
            this.labelControl5.Name = "labelControl5";
            // 
            // panelSerialNumber
            // 
            this.panelSerialNumber.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("panelSerialNumber.Appearance.BackColor")));
            this.panelSerialNumber.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("panelSerialNumber.Appearance.ForeColor")));
            this.panelSerialNumber.Appearance.Options.UseBackColor = true;
            this.panelSerialNumber.Appearance.Options.UseForeColor = true;
            resources.ApplyResources(this.panelSerialNumber, "panelSerialNumber");
            this.panelSerialNumber.Name = "panelSerialNumber";
            this.panelSerialNumber.SerialNumber = "0123456789A";
            // 
            // popupMenu
            // 
            this.popupMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.menuCopy)});
            this.popupMenu.Manager = this.barManager;
            this.popupMenu.Name = "popupMenu";
            // 
            // menuCopy
            // 
            resources.ApplyResources(this.menuCopy, "menuCopy");
            this.menuCopy.Id = 0;
            this.menuCopy.Name = "menuCopy";
            // 
            // barManager
            // 
            this.barManager.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.bar1});
            this.barManager.DockControls.Add(this.barDockControlTop);
            this.barManager.DockControls.Add(this.barDockControlBottom);
            this.barManager.DockControls.Add(this.barDockControlLeft);
            this.barManager.DockControls.Add(this.barDockControlRight);
            this.barManager.Form = this;
            this.barManager.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.menuCopy,
            this.btnSave});
            this.barManager.MaxItemId = 2;
            // 
            // bar1
            // 
            this.bar1.BarName = "Custom 2";
            this.bar1.DockCol = 0;
            this.bar1.DockRow = 0;
            this.bar1.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.bar1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.btnSave)});
            this.bar1.OptionsBar.AllowDelete = true;
            this.bar1.OptionsBar.AllowQuickCustomization = false;
            this.bar1.OptionsBar.DisableClose = true;
            this.bar1.OptionsBar.DisableCustomization = true;
            this.bar1.OptionsBar.DrawBorder = false;
            this.bar1.OptionsBar.DrawDragBorder = false;
            this.bar1.OptionsBar.UseWholeRow = true;
            resources.ApplyResources(this.bar1, "bar1");
            // 
            // btnSave
            // 
            resources.ApplyResources(this.btnSave, "btnSave");
            this.btnSave.Id = 1;
            this.btnSave.Name = "btnSave";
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
            // DeviceForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.labelControl5);
            this.Controls.Add(this.labelControl4);
            this.Controls.Add(this.labelControl3);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.labelComponentCustom);
            this.Controls.Add(this.labelComponentTurbo);
            this.Controls.Add(this.labelComponentBrake);
            this.Controls.Add(this.labelComponentEngine);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.labelChannelId);
            this.Controls.Add(this.labelControl18);
            this.Controls.Add(this.labelControl17);
            this.Controls.Add(this.labelSN_Details);
            this.Controls.Add(this.labelControl16);
            this.Controls.Add(this.labelProductId);
            this.Controls.Add(this.labelControl21);
            this.Controls.Add(this.labelSerialNumber);
            this.Controls.Add(this.btnUpdateToNewest);
            this.Controls.Add(this.labelDeviceGuid);
            this.Controls.Add(this.labelFirmwareVersion);
            this.Controls.Add(this.labelControl19);
            this.Controls.Add(this.panelSerialNumber);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "DeviceForm";
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).EndInit();
            this.ResumeLayout(false);
        }

        private DevExpress.XtraEditors.LabelControl labelControl18;
        private DevExpress.XtraEditors.LabelControl labelControl17;
        private DevExpress.XtraEditors.LabelControl labelSN_Details;
        private DevExpress.XtraEditors.LabelControl labelControl16;
        private DevExpress.XtraEditors.LabelControl labelProductId;
        private DevExpress.XtraEditors.LabelControl labelControl21;
        private DevExpress.XtraEditors.LabelControl labelSerialNumber;
        private DevExpress.XtraEditors.SimpleButton btnUpdateToNewest;
        private DevExpress.XtraEditors.LabelControl labelDeviceGuid;
        private DevExpress.XtraEditors.LabelControl labelFirmwareVersion;
        private DevExpress.XtraEditors.LabelControl labelControl19;
        private SelneRia.UI.Panels.PanelQRCode panelSerialNumber;
        private DevExpress.XtraEditors.LabelControl labelChannelId;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl labelComponentEngine;
        private DevExpress.XtraEditors.LabelControl labelComponentBrake;
        private DevExpress.XtraEditors.LabelControl labelComponentTurbo;
        private DevExpress.XtraEditors.LabelControl labelComponentCustom;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraBars.PopupMenu popupMenu;
        private DevExpress.XtraBars.BarManager barManager;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarButtonItem menuCopy;
        private DevExpress.XtraBars.Bar bar1;
        private DevExpress.XtraBars.BarButtonItem btnSave;
    }
}
