namespace SelneRia.UI.Devices.EssVersion3
{
	partial class PanelAdvanced
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose( bool disposing )
		{
			if( disposing && ( components != null ) )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PanelAdvanced));
			this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
			this.editThrottleDownResponse = new SelneRia.Controls.EditBar();
			this.editThrottleUpResponse = new SelneRia.Controls.EditBar();
			this.panelControl2 = new DevExpress.XtraEditors.PanelControl();
			this.editThrottleMaxReversed = new SelneRia.Controls.EditBar();
			this.editThrottleZero = new SelneRia.Controls.EditBar();
			this.editThrottleMax = new SelneRia.Controls.EditBar();
			this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
			this.panelAudioWrite = new DevExpress.XtraEditors.PanelControl();
			this.txtSpecialAudio = new DevExpress.XtraEditors.TextEdit();
			this.btnBrowseSpecialAudio = new DevExpress.XtraEditors.SimpleButton();
			this.btnWriteSpecialAudio = new DevExpress.XtraEditors.SimpleButton();
			this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
			this.editBrakeThresholdValue1 = new SelneRia.Controls.EditBar();
			this.editBrakeThresholdValue2 = new SelneRia.Controls.EditBar();
			((System.ComponentModel.ISupportInitialize)(this.panelContent)).BeginInit();
			this.panelContent.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
			this.panelControl1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
			this.panelControl2.SuspendLayout();
			this.flowLayoutPanel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.panelAudioWrite)).BeginInit();
			this.panelAudioWrite.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.txtSpecialAudio.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// panelContent
			// 
			this.panelContent.Controls.Add(this.flowLayoutPanel1);
			resources.ApplyResources(this.panelContent, "panelContent");
			// 
			// panelControl1
			// 
			this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.panelControl1.Controls.Add(this.editThrottleDownResponse);
			this.panelControl1.Controls.Add(this.editThrottleUpResponse);
			resources.ApplyResources(this.panelControl1, "panelControl1");
			this.panelControl1.Name = "panelControl1";
			// 
			// editThrottleDownResponse
			// 
			resources.ApplyResources(this.editThrottleDownResponse, "editThrottleDownResponse");
			this.editThrottleDownResponse.Name = "editThrottleDownResponse";
			this.editThrottleDownResponse.ReadOnly = false;
			this.editThrottleDownResponse.Value = 0F;
			// 
			// editThrottleUpResponse
			// 
			resources.ApplyResources(this.editThrottleUpResponse, "editThrottleUpResponse");
			this.editThrottleUpResponse.Name = "editThrottleUpResponse";
			this.editThrottleUpResponse.ReadOnly = false;
			this.editThrottleUpResponse.Value = 0F;
			// 
			// panelControl2
			// 
			this.panelControl2.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.panelControl2.Controls.Add(this.editThrottleMaxReversed);
			this.panelControl2.Controls.Add(this.editThrottleZero);
			this.panelControl2.Controls.Add(this.editThrottleMax);
			resources.ApplyResources(this.panelControl2, "panelControl2");
			this.panelControl2.Name = "panelControl2";
			// 
			// editThrottleMaxReversed
			// 
			resources.ApplyResources(this.editThrottleMaxReversed, "editThrottleMaxReversed");
			this.editThrottleMaxReversed.Name = "editThrottleMaxReversed";
			this.editThrottleMaxReversed.ReadOnly = false;
			this.editThrottleMaxReversed.Value = 0F;
			// 
			// editThrottleZero
			// 
			resources.ApplyResources(this.editThrottleZero, "editThrottleZero");
			this.editThrottleZero.Name = "editThrottleZero";
			this.editThrottleZero.ReadOnly = false;
			this.editThrottleZero.Value = 0F;
			// 
			// editThrottleMax
			// 
			resources.ApplyResources(this.editThrottleMax, "editThrottleMax");
			this.editThrottleMax.Name = "editThrottleMax";
			this.editThrottleMax.ReadOnly = false;
			this.editThrottleMax.Value = 0F;
			// 
			// flowLayoutPanel1
			// 
			this.flowLayoutPanel1.Controls.Add(this.panelControl1);
			this.flowLayoutPanel1.Controls.Add(this.panelControl2);
			this.flowLayoutPanel1.Controls.Add(this.panelAudioWrite);
			this.flowLayoutPanel1.Controls.Add(this.editBrakeThresholdValue1);
			this.flowLayoutPanel1.Controls.Add(this.editBrakeThresholdValue2);
			resources.ApplyResources(this.flowLayoutPanel1, "flowLayoutPanel1");
			this.flowLayoutPanel1.Name = "flowLayoutPanel1";
			// 
			// panelAudioWrite
			// 
			this.panelAudioWrite.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.panelAudioWrite.Controls.Add(this.txtSpecialAudio);
			this.panelAudioWrite.Controls.Add(this.btnBrowseSpecialAudio);
			this.panelAudioWrite.Controls.Add(this.btnWriteSpecialAudio);
			this.panelAudioWrite.Controls.Add(this.labelControl5);
			resources.ApplyResources(this.panelAudioWrite, "panelAudioWrite");
			this.panelAudioWrite.Name = "panelAudioWrite";
			// 
			// txtSpecialAudio
			// 
			resources.ApplyResources(this.txtSpecialAudio, "txtSpecialAudio");
			this.txtSpecialAudio.Name = "txtSpecialAudio";
			// 
			// btnBrowseSpecialAudio
			// 
			this.btnBrowseSpecialAudio.AllowFocus = false;
			this.btnBrowseSpecialAudio.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("btnBrowseSpecialAudio.Appearance.Font")));
			this.btnBrowseSpecialAudio.Appearance.Options.UseFont = true;
			resources.ApplyResources(this.btnBrowseSpecialAudio, "btnBrowseSpecialAudio");
			this.btnBrowseSpecialAudio.Name = "btnBrowseSpecialAudio";
			// 
			// btnWriteSpecialAudio
			// 
			this.btnWriteSpecialAudio.AllowFocus = false;
			this.btnWriteSpecialAudio.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("btnWriteSpecialAudio.Appearance.Font")));
			this.btnWriteSpecialAudio.Appearance.Options.UseFont = true;
			resources.ApplyResources(this.btnWriteSpecialAudio, "btnWriteSpecialAudio");
			this.btnWriteSpecialAudio.Name = "btnWriteSpecialAudio";
			// 
			// labelControl5
			// 
			this.labelControl5.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl5.Appearance.Font")));
			this.labelControl5.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			resources.ApplyResources(this.labelControl5, "labelControl5");
			this.labelControl5.Name = "labelControl5";
			// 
			// editBrakeThresholdValue1
			// 
			resources.ApplyResources(this.editBrakeThresholdValue1, "editBrakeThresholdValue1");
			this.editBrakeThresholdValue1.Name = "editBrakeThresholdValue1";
			this.editBrakeThresholdValue1.ReadOnly = false;
			this.editBrakeThresholdValue1.Value = 0F;
			// 
			// editBrakeThresholdValue2
			// 
			resources.ApplyResources(this.editBrakeThresholdValue2, "editBrakeThresholdValue2");
			this.editBrakeThresholdValue2.Name = "editBrakeThresholdValue2";
			this.editBrakeThresholdValue2.ReadOnly = false;
			this.editBrakeThresholdValue2.Value = 0F;
			// 
			// PanelAdvanced
			// 
			this.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("PanelAdvanced.Appearance.Font")));
			this.Appearance.Options.UseFont = true;
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			resources.ApplyResources(this, "$this");
			this.Name = "PanelAdvanced";
			((System.ComponentModel.ISupportInitialize)(this.panelContent)).EndInit();
			this.panelContent.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
			this.panelControl1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
			this.panelControl2.ResumeLayout(false);
			this.flowLayoutPanel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.panelAudioWrite)).EndInit();
			this.panelAudioWrite.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.txtSpecialAudio.Properties)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion

		private DevExpress.XtraEditors.PanelControl panelControl1;
		private DevExpress.XtraEditors.PanelControl panelControl2;
		private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
		private DevExpress.XtraEditors.PanelControl panelAudioWrite;
		private DevExpress.XtraEditors.TextEdit txtSpecialAudio;
		private DevExpress.XtraEditors.SimpleButton btnBrowseSpecialAudio;
		private DevExpress.XtraEditors.SimpleButton btnWriteSpecialAudio;
		private DevExpress.XtraEditors.LabelControl labelControl5;
		private SelneRia.Controls.EditBar editThrottleDownResponse;
		private SelneRia.Controls.EditBar editThrottleUpResponse;
		private SelneRia.Controls.EditBar editThrottleMaxReversed;
		private SelneRia.Controls.EditBar editThrottleZero;
		private SelneRia.Controls.EditBar editThrottleMax;
		private SelneRia.Controls.EditBar editBrakeThresholdValue1;
		private SelneRia.Controls.EditBar editBrakeThresholdValue2;
	}
}
