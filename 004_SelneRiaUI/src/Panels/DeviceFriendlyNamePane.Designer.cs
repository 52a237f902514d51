namespace SelneRia.UI.Panels
{
	partial class DeviceFriendlyNamePane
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

		#region Component Designer generated code

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DeviceFriendlyNamePane));
			this.btnDeviceNameEdit_Cancel = new DevExpress.XtraEditors.SimpleButton();
			this.btnDeviceNameEdit = new DevExpress.XtraEditors.SimpleButton();
			this.labelFriendlyName = new DevExpress.XtraEditors.LabelControl();
			this.SuspendLayout();
			// 
			// btnDeviceNameEdit_Cancel
			// 
			this.btnDeviceNameEdit_Cancel.AllowFocus = false;
			this.btnDeviceNameEdit_Cancel.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
			this.btnDeviceNameEdit_Cancel.Location = new System.Drawing.Point(296, 3);
			this.btnDeviceNameEdit_Cancel.Name = "btnDeviceNameEdit_Cancel";
			this.btnDeviceNameEdit_Cancel.Size = new System.Drawing.Size(26, 26);
			this.btnDeviceNameEdit_Cancel.TabIndex = 212;
			this.btnDeviceNameEdit_Cancel.Text = "cancel";
			this.btnDeviceNameEdit_Cancel.ToolTip = "cancel.";
			// 
			// btnDeviceNameEdit
			// 
			this.btnDeviceNameEdit.AllowFocus = false;
			this.btnDeviceNameEdit.Image = ((System.Drawing.Image)(resources.GetObject("btnDeviceNameEdit.Image")));
			this.btnDeviceNameEdit.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
			this.btnDeviceNameEdit.Location = new System.Drawing.Point(264, 3);
			this.btnDeviceNameEdit.Name = "btnDeviceNameEdit";
			this.btnDeviceNameEdit.Size = new System.Drawing.Size(26, 26);
			this.btnDeviceNameEdit.TabIndex = 211;
			this.btnDeviceNameEdit.Text = "Change the device name";
			this.btnDeviceNameEdit.ToolTip = "Change the device name";
			// 
			// labelFriendlyName
			// 
			this.labelFriendlyName.Appearance.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold);
			this.labelFriendlyName.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
			this.labelFriendlyName.Location = new System.Drawing.Point(4, 4);
			this.labelFriendlyName.Margin = new System.Windows.Forms.Padding(4);
			this.labelFriendlyName.Name = "labelFriendlyName";
			this.labelFriendlyName.Size = new System.Drawing.Size(249, 21);
			this.labelFriendlyName.TabIndex = 210;
			this.labelFriendlyName.Text = "Gen\' SoundDevice";
			// 
			// DeviceFriendlyNamePane
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.btnDeviceNameEdit_Cancel);
			this.Controls.Add(this.btnDeviceNameEdit);
			this.Controls.Add(this.labelFriendlyName);
			this.Name = "DeviceFriendlyNamePane";
			this.Size = new System.Drawing.Size(334, 32);
			this.ResumeLayout(false);

		}

		#endregion

		private DevExpress.XtraEditors.SimpleButton btnDeviceNameEdit_Cancel;
		private DevExpress.XtraEditors.SimpleButton btnDeviceNameEdit;
		private DevExpress.XtraEditors.LabelControl labelFriendlyName;
	}
}
