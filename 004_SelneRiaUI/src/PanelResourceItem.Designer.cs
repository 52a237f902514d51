using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using System.Drawing.Imaging;
using SelneRia;
using SelneRia.Devices;
using SelneRia.UI.Panels.AudioPlayer;
using SelneRia.UI.Panels;
using System.Text;

namespace SelneRia.UI
{      
	partial class PanelResourceItem
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

      #region Component Designer generated code
      /// <summary> 
      /// Required method for Designer support - do not modify 
      /// the contents of this method with the code editor.
      /// </summary>
      private void InitializeComponent()
      {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PanelResourceItem));
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.labelName = new DevExpress.XtraEditors.LabelControl();
            this.panelControl3 = new DevExpress.XtraEditors.PanelControl();
            this.pictureLoading = new DevExpress.XtraEditors.PictureEdit();
            this.pictureResourceLogo = new SelneRia.UI.Panels.CircleImageView();
            this.panelControl2 = new DevExpress.XtraEditors.PanelControl();
            this.btnPlay = new DevExpress.XtraEditors.SimpleButton();
            this.panelControl4 = new DevExpress.XtraEditors.PanelControl();
            this.btnChange = new DevExpress.XtraEditors.SimpleButton();
            this.panelDelete = new DevExpress.XtraEditors.PanelControl();
            this.btnDelete = new DevExpress.XtraEditors.SimpleButton();
            this.pictureComponentType = new DevExpress.XtraEditors.PictureEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.toolTipController = new DevExpress.Utils.ToolTipController(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl3)).BeginInit();
            this.panelControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureLoading.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
            this.panelControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl4)).BeginInit();
            this.panelControl4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelDelete)).BeginInit();
            this.panelDelete.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureComponentType.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // panelControl1
            // 
            resources.ApplyResources(this.panelControl1, "panelControl1");
            this.toolTipController.SetAllowHtmlText(this.panelControl1, ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("panelControl1.AllowHtmlText"))));
            this.panelControl1.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("panelControl1.Appearance.BackColor")));
            this.panelControl1.Appearance.FontSizeDelta = ((int)(resources.GetObject("panelControl1.Appearance.FontSizeDelta")));
            this.panelControl1.Appearance.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("panelControl1.Appearance.FontStyleDelta")));
            this.panelControl1.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("panelControl1.Appearance.GradientMode")));
            this.panelControl1.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("panelControl1.Appearance.Image")));
            this.panelControl1.Appearance.Options.UseBackColor = true;
            this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl1.Controls.Add(this.labelName);
            this.panelControl1.Controls.Add(this.panelControl3);
            this.panelControl1.Controls.Add(this.panelControl2);
            this.panelControl1.Controls.Add(this.panelControl4);
            this.panelControl1.Controls.Add(this.panelDelete);
            this.panelControl1.Name = "panelControl1";
            this.toolTipController.SetTitle(this.panelControl1, resources.GetString("panelControl1.Title"));
            this.toolTipController.SetToolTip(this.panelControl1, resources.GetString("panelControl1.ToolTip"));
            this.toolTipController.SetToolTipIconType(this.panelControl1, ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("panelControl1.ToolTipIconType"))));
            // 
            // labelName
            // 
            resources.ApplyResources(this.labelName, "labelName");
            this.labelName.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("labelName.Appearance.BackColor")));
            this.labelName.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelName.Appearance.Font")));
            this.labelName.Appearance.FontSizeDelta = ((int)(resources.GetObject("labelName.Appearance.FontSizeDelta")));
            this.labelName.Appearance.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("labelName.Appearance.FontStyleDelta")));
            this.labelName.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("labelName.Appearance.ForeColor")));
            this.labelName.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("labelName.Appearance.GradientMode")));
            this.labelName.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("labelName.Appearance.Image")));
            this.labelName.Appearance.Options.UseBackColor = true;
            this.labelName.Appearance.Options.UseFont = true;
            this.labelName.Appearance.Options.UseForeColor = true;
            this.labelName.Name = "labelName";
            // 
            // panelControl3
            // 
            resources.ApplyResources(this.panelControl3, "panelControl3");
            this.toolTipController.SetAllowHtmlText(this.panelControl3, ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("panelControl3.AllowHtmlText"))));
            this.panelControl3.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("panelControl3.Appearance.BackColor")));
            this.panelControl3.Appearance.FontSizeDelta = ((int)(resources.GetObject("panelControl3.Appearance.FontSizeDelta")));
            this.panelControl3.Appearance.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("panelControl3.Appearance.FontStyleDelta")));
            this.panelControl3.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("panelControl3.Appearance.GradientMode")));
            this.panelControl3.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("panelControl3.Appearance.Image")));
            this.panelControl3.Appearance.Options.UseBackColor = true;
            this.panelControl3.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl3.Controls.Add(this.pictureLoading);
            this.panelControl3.Controls.Add(this.pictureResourceLogo);
            this.panelControl3.Name = "panelControl3";
            this.toolTipController.SetTitle(this.panelControl3, resources.GetString("panelControl3.Title"));
            this.toolTipController.SetToolTip(this.panelControl3, resources.GetString("panelControl3.ToolTip"));
            this.toolTipController.SetToolTipIconType(this.panelControl3, ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("panelControl3.ToolTipIconType"))));
            // 
            // pictureLoading
            // 
            resources.ApplyResources(this.pictureLoading, "pictureLoading");
            this.pictureLoading.Cursor = System.Windows.Forms.Cursors.Default;
            this.pictureLoading.EditValue = global::SelneRia.UI.Properties.Resources.loading;
            this.pictureLoading.Name = "pictureLoading";
            this.pictureLoading.Properties.AccessibleDescription = resources.GetString("pictureLoading.Properties.AccessibleDescription");
            this.pictureLoading.Properties.AccessibleName = resources.GetString("pictureLoading.Properties.AccessibleName");
            this.pictureLoading.Properties.AllowFocused = false;
            this.pictureLoading.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("pictureLoading.Properties.Appearance.BackColor")));
            this.pictureLoading.Properties.Appearance.BackColor2 = ((System.Drawing.Color)(resources.GetObject("pictureLoading.Properties.Appearance.BackColor2")));
            this.pictureLoading.Properties.Appearance.BorderColor = ((System.Drawing.Color)(resources.GetObject("pictureLoading.Properties.Appearance.BorderColor")));
            this.pictureLoading.Properties.Appearance.FontSizeDelta = ((int)(resources.GetObject("pictureLoading.Properties.Appearance.FontSizeDelta")));
            this.pictureLoading.Properties.Appearance.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("pictureLoading.Properties.Appearance.FontStyleDelta")));
            this.pictureLoading.Properties.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("pictureLoading.Properties.Appearance.GradientMode")));
            this.pictureLoading.Properties.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("pictureLoading.Properties.Appearance.Image")));
            this.pictureLoading.Properties.Appearance.Options.UseBackColor = true;
            this.pictureLoading.Properties.Appearance.Options.UseBorderColor = true;
            this.pictureLoading.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pictureLoading.Properties.ReadOnly = true;
            this.pictureLoading.Properties.ShowMenu = false;
            this.pictureLoading.Properties.ZoomAccelerationFactor = 1D;
            this.pictureLoading.Properties.ZoomPercent = 7D;
            // 
            // pictureResourceLogo
            // 
            resources.ApplyResources(this.pictureResourceLogo, "pictureResourceLogo");
            this.toolTipController.SetAllowHtmlText(this.pictureResourceLogo, ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("pictureResourceLogo.AllowHtmlText"))));
            this.pictureResourceLogo.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.pictureResourceLogo.CircleLineWidth = 1;
            this.pictureResourceLogo.Image = null;
            this.pictureResourceLogo.Name = "pictureResourceLogo";
            this.toolTipController.SetTitle(this.pictureResourceLogo, resources.GetString("pictureResourceLogo.Title"));
            this.toolTipController.SetToolTip(this.pictureResourceLogo, resources.GetString("pictureResourceLogo.ToolTip"));
            this.toolTipController.SetToolTipIconType(this.pictureResourceLogo, ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("pictureResourceLogo.ToolTipIconType"))));
            // 
            // panelControl2
            // 
            resources.ApplyResources(this.panelControl2, "panelControl2");
            this.toolTipController.SetAllowHtmlText(this.panelControl2, ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("panelControl2.AllowHtmlText"))));
            this.panelControl2.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("panelControl2.Appearance.BackColor")));
            this.panelControl2.Appearance.FontSizeDelta = ((int)(resources.GetObject("panelControl2.Appearance.FontSizeDelta")));
            this.panelControl2.Appearance.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("panelControl2.Appearance.FontStyleDelta")));
            this.panelControl2.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("panelControl2.Appearance.GradientMode")));
            this.panelControl2.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("panelControl2.Appearance.Image")));
            this.panelControl2.Appearance.Options.UseBackColor = true;
            this.panelControl2.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl2.Controls.Add(this.btnPlay);
            this.panelControl2.Name = "panelControl2";
            this.toolTipController.SetTitle(this.panelControl2, resources.GetString("panelControl2.Title"));
            this.toolTipController.SetToolTip(this.panelControl2, resources.GetString("panelControl2.ToolTip"));
            this.toolTipController.SetToolTipIconType(this.panelControl2, ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("panelControl2.ToolTipIconType"))));
            // 
            // btnPlay
            // 
            resources.ApplyResources(this.btnPlay, "btnPlay");
            this.btnPlay.AllowFocus = false;
            this.btnPlay.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("btnPlay.Appearance.Font")));
            this.btnPlay.Appearance.FontSizeDelta = ((int)(resources.GetObject("btnPlay.Appearance.FontSizeDelta")));
            this.btnPlay.Appearance.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("btnPlay.Appearance.FontStyleDelta")));
            this.btnPlay.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("btnPlay.Appearance.GradientMode")));
            this.btnPlay.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("btnPlay.Appearance.Image")));
            this.btnPlay.Appearance.Options.UseFont = true;
            this.btnPlay.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.TopCenter;
            this.btnPlay.Name = "btnPlay";
            // 
            // panelControl4
            // 
            resources.ApplyResources(this.panelControl4, "panelControl4");
            this.toolTipController.SetAllowHtmlText(this.panelControl4, ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("panelControl4.AllowHtmlText"))));
            this.panelControl4.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("panelControl4.Appearance.BackColor")));
            this.panelControl4.Appearance.FontSizeDelta = ((int)(resources.GetObject("panelControl4.Appearance.FontSizeDelta")));
            this.panelControl4.Appearance.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("panelControl4.Appearance.FontStyleDelta")));
            this.panelControl4.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("panelControl4.Appearance.GradientMode")));
            this.panelControl4.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("panelControl4.Appearance.Image")));
            this.panelControl4.Appearance.Options.UseBackColor = true;
            this.panelControl4.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl4.Controls.Add(this.btnChange);
            this.panelControl4.Name = "panelControl4";
            this.toolTipController.SetTitle(this.panelControl4, resources.GetString("panelControl4.Title"));
            this.toolTipController.SetToolTip(this.panelControl4, resources.GetString("panelControl4.ToolTip"));
            this.toolTipController.SetToolTipIconType(this.panelControl4, ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("panelControl4.ToolTipIconType"))));
            // 
            // btnChange
            // 
            resources.ApplyResources(this.btnChange, "btnChange");
            this.btnChange.AllowFocus = false;
            this.btnChange.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("btnChange.Appearance.Font")));
            this.btnChange.Appearance.FontSizeDelta = ((int)(resources.GetObject("btnChange.Appearance.FontSizeDelta")));
            this.btnChange.Appearance.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("btnChange.Appearance.FontStyleDelta")));
            this.btnChange.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("btnChange.Appearance.GradientMode")));
            this.btnChange.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("btnChange.Appearance.Image")));
            this.btnChange.Appearance.Options.UseFont = true;
            this.btnChange.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.TopCenter;
            this.btnChange.Name = "btnChange";
            // 
            // panelDelete
            // 
            resources.ApplyResources(this.panelDelete, "panelDelete");
            this.toolTipController.SetAllowHtmlText(this.panelDelete, ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("panelDelete.AllowHtmlText"))));
            this.panelDelete.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("panelDelete.Appearance.BackColor")));
            this.panelDelete.Appearance.FontSizeDelta = ((int)(resources.GetObject("panelDelete.Appearance.FontSizeDelta")));
            this.panelDelete.Appearance.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("panelDelete.Appearance.FontStyleDelta")));
            this.panelDelete.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("panelDelete.Appearance.GradientMode")));
            this.panelDelete.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("panelDelete.Appearance.Image")));
            this.panelDelete.Appearance.Options.UseBackColor = true;
            this.panelDelete.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelDelete.Controls.Add(this.btnDelete);
            this.panelDelete.Name = "panelDelete";
            this.toolTipController.SetTitle(this.panelDelete, resources.GetString("panelDelete.Title"));
            this.toolTipController.SetToolTip(this.panelDelete, resources.GetString("panelDelete.ToolTip"));
            this.toolTipController.SetToolTipIconType(this.panelDelete, ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("panelDelete.ToolTipIconType"))));
            // 
            // btnDelete
            // 
            resources.ApplyResources(this.btnDelete, "btnDelete");
            this.btnDelete.AllowFocus = false;
            this.btnDelete.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("btnDelete.Appearance.Font")));
            this.btnDelete.Appearance.FontSizeDelta = ((int)(resources.GetObject("btnDelete.Appearance.FontSizeDelta")));
            this.btnDelete.Appearance.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("btnDelete.Appearance.FontStyleDelta")));
            this.btnDelete.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("btnDelete.Appearance.GradientMode")));
            this.btnDelete.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("btnDelete.Appearance.Image")));
            this.btnDelete.Appearance.Options.UseFont = true;
            this.btnDelete.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.TopCenter;
            this.btnDelete.Name = "btnDelete";
            // 
            // pictureComponentType
            // 
            resources.ApplyResources(this.pictureComponentType, "pictureComponentType");
            this.pictureComponentType.Cursor = System.Windows.Forms.Cursors.Default;
            this.pictureComponentType.Name = "pictureComponentType";
            this.pictureComponentType.Properties.AccessibleDescription = resources.GetString("pictureComponentType.Properties.AccessibleDescription");
            this.pictureComponentType.Properties.AccessibleName = resources.GetString("pictureComponentType.Properties.AccessibleName");
            this.pictureComponentType.Properties.AllowFocused = false;
            this.pictureComponentType.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("pictureComponentType.Properties.Appearance.BackColor")));
            this.pictureComponentType.Properties.Appearance.BackColor2 = ((System.Drawing.Color)(resources.GetObject("pictureComponentType.Properties.Appearance.BackColor2")));
            this.pictureComponentType.Properties.Appearance.BorderColor = ((System.Drawing.Color)(resources.GetObject("pictureComponentType.Properties.Appearance.BorderColor")));
            this.pictureComponentType.Properties.Appearance.FontSizeDelta = ((int)(resources.GetObject("pictureComponentType.Properties.Appearance.FontSizeDelta")));
            this.pictureComponentType.Properties.Appearance.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("pictureComponentType.Properties.Appearance.FontStyleDelta")));
            this.pictureComponentType.Properties.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("pictureComponentType.Properties.Appearance.GradientMode")));
            this.pictureComponentType.Properties.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("pictureComponentType.Properties.Appearance.Image")));
            this.pictureComponentType.Properties.Appearance.Options.UseBackColor = true;
            this.pictureComponentType.Properties.Appearance.Options.UseBorderColor = true;
            this.pictureComponentType.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pictureComponentType.Properties.ReadOnly = true;
            this.pictureComponentType.Properties.ShowMenu = false;
            this.pictureComponentType.Properties.ZoomAccelerationFactor = 1D;
            // 
            // labelControl1
            // 
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.LineVisible = true;
            this.labelControl1.Name = "labelControl1";
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.toolTipController.SetAllowHtmlText(this, ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("$this.AllowHtmlText"))));
            this.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("PanelResourceItem.Appearance.BackColor")));
            this.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("PanelResourceItem.Appearance.Font")));
            this.Appearance.FontSizeDelta = ((int)(resources.GetObject("PanelResourceItem.Appearance.FontSizeDelta")));
            this.Appearance.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("PanelResourceItem.Appearance.FontStyleDelta")));
            this.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("PanelResourceItem.Appearance.GradientMode")));
            this.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("PanelResourceItem.Appearance.Image")));
            this.Appearance.Options.UseBackColor = true;
            this.Appearance.Options.UseFont = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.pictureComponentType);
            this.Controls.Add(this.panelControl1);
            this.Name = "PanelResourceItem";
            this.toolTipController.SetTitle(this, resources.GetString("$this.Title"));
            this.toolTipController.SetToolTip(this, resources.GetString("$this.ToolTip"));
            this.toolTipController.SetToolTipIconType(this, ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("$this.ToolTipIconType"))));
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl3)).EndInit();
            this.panelControl3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureLoading.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
            this.panelControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl4)).EndInit();
            this.panelControl4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelDelete)).EndInit();
            this.panelDelete.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureComponentType.Properties)).EndInit();
            this.ResumeLayout(false);

      }
      #endregion

      private DevExpress.XtraEditors.PictureEdit pictureLoading;
      private DevExpress.XtraEditors.PanelControl panelControl1;
      private DevExpress.XtraEditors.SimpleButton btnPlay;
      private DevExpress.XtraEditors.SimpleButton btnDelete;
      private DevExpress.XtraEditors.SimpleButton btnChange;
      private DevExpress.XtraEditors.PanelControl panelControl2;
      private DevExpress.XtraEditors.PanelControl panelControl4;
      private DevExpress.XtraEditors.PanelControl panelDelete;
      private DevExpress.XtraEditors.PictureEdit pictureComponentType;
      private DevExpress.XtraEditors.LabelControl labelName;
      private DevExpress.XtraEditors.PanelControl panelControl3;
       private SelneRia.UI.Panels.CircleImageView pictureResourceLogo;
      private LabelControl labelControl1;
      private ToolTipController toolTipController;


   }
}
