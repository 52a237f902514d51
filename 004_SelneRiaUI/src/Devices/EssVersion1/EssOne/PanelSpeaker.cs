/*
 * Edits a device's speaker settings: a sound-box model chosen in a combo box, plus left and right
 * channel volumes on two edit bars. The constructor fills the list with one built-in model and a
 * custom entry. In advanced mode, OnLoad then fetches more models from ConfigService on a
 * background worker and merges them in. Import copies deviceConfig into the controls, GetModified
 * compares the controls with it, and Export writes them back.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using SelneRia.Devices;
using SelneRia.Services;

namespace SelneRia.UI.Devices.EssVersion1.EssOne {
	public class PanelSpeaker : DetailPanel {
		/// <summary>
		/// Created only in advanced mode and null otherwise, which is why OnLoad checks it before
		/// starting the fetch.
		/// </summary>
		private readonly BackgroundWorker bw;

		public PanelSpeaker() {
			this.InitializeComponent();
			this.Key = "speaker";
			this.Title = SR.Speaker;
			this.Description = SR.ESS1_Speaker_Description;

			// Outside advanced mode no handlers are attached, and panelControl2 (the combo box and
			// both bars) is hidden together with label3.
			if (SelneRia.GlobalSettings.Default.AdvancedMode) {
				this.editBarLeftChannel.SetParameters(0, 100, 100, 0, 1);
				this.editBarRightChannel.SetParameters(0, 100, 100, 0, 1);
				this.editBarLeftChannel.ValueChanged += ValueChanged;
				this.editBarRightChannel.ValueChanged += ValueChanged;
				this.cmbSoundBoxs.SelectedIndexChanged += this.ValueChanged;
				this.cmbSoundBoxs.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
				this.cmbSoundBoxs.EditValueChanging += cmbSoundBoxs_EditValueChanging;
				this.cmbSoundBoxs.SelectedIndexChanged += this.cmbSoundBoxs_SelectedIndexChanged;
				this.bw = new BackgroundWorker();
				this.bw.DoWork += this.bw_DoWork;
				this.bw.ProgressChanged += this.bw_ProgressChanged;
				this.bw.RunWorkerCompleted += this.bw_RunWorkerCompleted;
			} else {
				this.panelControl2.Visible = false;
				this.label3.Visible = false;
			}

			// The built-in model is registered before the first list build, so the combo box still
			// has it and the custom entry if the fetch fails or never runs.
			var guid = new Guid("{D1F73BC3-7257-4743-8F5A-7890142F4EBF}");
			dicInnerSoundBoxs.Add(guid, new SoundBoxInformation(guid, "CONTOSO", "S1510", 20, 20));
			UpdateSoundBoxList(null);
		}

		//内置在音箱选择选单中的几个音频服务器列表
		private readonly Dictionary<Guid, SoundBoxInformation> dicInnerSoundBoxs = new Dictionary<Guid, SoundBoxInformation>();

		//可用的音频服务器列表
		private readonly Dictionary<Guid, SoundBoxInformation> dicSoundBoxs = new Dictionary<Guid, SoundBoxInformation>();

		/// <summary>
		/// Stays 100 until Import reads MaxPower from the device.
		/// </summary>
		private byte deviceMaxPower = 100;

		/// <summary>
		/// Only a move from a named model to no selection or the custom entry asks for
		/// confirmation. No is the default button, and any answer but Yes cancels the change.
		/// </summary>
		private void cmbSoundBoxs_EditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e) {
			if (isMyself) return;

			var oldSoundBox = e.OldValue as SoundBoxInformation;
			var newSoundBox = e.NewValue as SoundBoxInformation;
			if (oldSoundBox != null && oldSoundBox.Guid != Guid.Empty && (newSoundBox == null || newSoundBox.Guid == Guid.Empty)) {
				if (DevExpress.XtraEditors.XtraMessageBox.Show(FindForm(), SR.PowerModifyEcho, "Warning", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) != DialogResult.Yes) {
					e.Cancel = true;
				}
			}
		}

		protected override void OnLoad(EventArgs e) {
			base.OnLoad(e);
			if (this.bw != null) {
				this.bw.RunWorkerAsync();
			}
		}

		private void bw_ProgressChanged(object sender, System.ComponentModel.ProgressChangedEventArgs e) {
		}

		private void bw_DoWork(object sender, DoWorkEventArgs e) {
			// The worker thread is given the application's UI culture before ConfigService runs.
			// The fetched dictionary reaches the completed handler through e.Result.
			Thread.CurrentThread.CurrentUICulture = GlobalSettings.Default.CurrentUICulture;
			var dic = ConfigService.Default.GetSoundBoxs();
			e.Result = dic;
		}

		/// <summary>
		/// On cancel or error the list keeps only the built-in and custom entries. A result that is
		/// not a Guid-keyed dictionary becomes null and has the same effect.
		/// </summary>
		private void bw_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e) {
			if (!e.Cancelled && e.Error == null) {
				var dic = e.Result as IDictionary<Guid, SoundBoxInformation>;
				this.UpdateSoundBoxList(dic);
			}
		}

		/// <summary>
		/// 将内部和外部的音频服务器列表整合在一起并放入下拉列表中
		/// </summary>
		/// <param name="dic"></param>
		private void UpdateSoundBoxList(IDictionary<Guid, SoundBoxInformation> dic) {
			// Built-in models go in first, so a fetched model with the same Guid replaces them:
			// built-in {A} and fetched {A', B} give {A', B}.
			dicSoundBoxs.Clear();
			foreach (var kvp in dicInnerSoundBoxs) {
				if (dicSoundBoxs.ContainsKey(kvp.Key)) {
					dicSoundBoxs[kvp.Key] = kvp.Value;
				} else {
					dicSoundBoxs.Add(kvp.Key, kvp.Value);
				}
			}
			if (dic != null) {
				foreach (var kvp in dic) {
					if (dicSoundBoxs.ContainsKey(kvp.Key)) {
						dicSoundBoxs[kvp.Key] = kvp.Value;
					} else {
						dicSoundBoxs.Add(kvp.Key, kvp.Value);
					}
				}
			}

			//追加一个自定义对象
			if (dicSoundBoxs.ContainsKey(Guid.Empty)) {
				dicSoundBoxs[Guid.Empty] = new SoundBoxInformation(Guid.Empty, "", SR.SoundBox_Custom, 0, 0);
			} else {
				dicSoundBoxs.Add(Guid.Empty, new SoundBoxInformation(Guid.Empty, "", SR.SoundBox_Custom, 0, 0));
			}

			// With nothing selected the Guid falls back to Guid.Empty, so the rebuilt list selects
			// the custom entry.
			var selectedItem = cmbSoundBoxs.SelectedItem as SoundBoxInformation;
			var selectedGuid = selectedItem == null ? Guid.Empty : selectedItem.Guid;
			if (selectedItem != null && !dicSoundBoxs.ContainsKey(selectedGuid)) {
				dicSoundBoxs.Add(selectedGuid, selectedItem);
			}

			this.cmbSoundBoxs.Properties.Items.Clear();
			foreach (var item in this.dicSoundBoxs.Values) {
				this.cmbSoundBoxs.Properties.Items.Add(item);
			}

			// The selection is kept by Guid. A selected model missing from the new list is kept as
			// an entry.
			this.cmbSoundBoxs.SelectedItem = this.dicSoundBoxs[selectedGuid];
		}

		/// <summary>
		/// The custom entry unlocks both bars and keeps their values. A named model writes its own
		/// channel values into the bars and locks them.
		/// </summary>
		private void cmbSoundBoxs_SelectedIndexChanged(object sender, EventArgs e) {
			var soundbox = this.cmbSoundBoxs.SelectedItem as SoundBoxInformation;
			if (soundbox == null) return;

			if (soundbox.Guid == Guid.Empty) {
				this.editBarLeftChannel.ReadOnly = false;
				this.editBarRightChannel.ReadOnly = false;
			} else {
				this.editBarLeftChannel.Value = soundbox.LeftChannel;
				this.editBarRightChannel.Value = soundbox.RightChannel;
				this.editBarLeftChannel.ReadOnly = true;
				this.editBarRightChannel.ReadOnly = true;
			}
		}

		private void ValueChanged(object sender, EventArgs e) {
			this.UpdateModified();
		}

		/// <summary>
		/// Bar values are truncated to byte as in Export, so 45.7 compares as 45.
		/// </summary>
		protected override bool GetModified() {
			if (base.GetModified()) return true;
			if (this.deviceConfig == null) return false;

			var selectedItem = this.cmbSoundBoxs.SelectedItem as SoundBoxInformation;
			var selectedGuid = selectedItem == null ? Guid.Empty : selectedItem.Guid;
			if (selectedGuid != this.deviceConfig.SelectedSoundBox) return true;

			if ((byte)this.editBarLeftChannel.Value != this.deviceConfig.LeftVolumePercent) return true;
			if ((byte)this.editBarRightChannel.Value != this.deviceConfig.RightVolumePercent) return true;

			return false;
		}

		/// <summary>
		/// Set during Import so programmatic selections skip the confirmation prompt.
		/// </summary>
		private volatile bool isMyself;

		/// <summary>
		/// The model is selected before the volumes are set. In advanced mode, selecting a named
		/// model copies its channel values into the bars, and the saved volumes must overwrite
		/// them.
		/// </summary>
		public override void Import() {
			this.isMyself = true;
			try {
				if (this.device != null) {
					this.deviceMaxPower = this.device.Information.MaxPower;
					this.editBarLeftChannel.SetParameters(0, deviceMaxPower, deviceMaxPower, 0, 1f);
					this.editBarRightChannel.SetParameters(0, deviceMaxPower, deviceMaxPower, 0, 1f);
				}
				// With no config the bars take their defaults and the custom entry is selected.
				// The finally block still runs base.Import and clears isMyself.
				if (this.deviceConfig == null) {
					this.editBarLeftChannel.SetDefault();
					this.editBarRightChannel.SetDefault();
					this.cmbSoundBoxs.SelectedItem = this.dicSoundBoxs[Guid.Empty];
					return;
				}
				// A saved model missing from the list is rebuilt from the config's name and
				// volumes and added to both the dictionary and the combo items. Without it, the
				// indexer lookup below would throw KeyNotFoundException.
				if (deviceConfig.SelectedSoundBox != Guid.Empty && !dicSoundBoxs.ContainsKey(deviceConfig.SelectedSoundBox)) {
					var info = new SoundBoxInformation(this.deviceConfig.SelectedSoundBox, "", this.deviceConfig.SelectedSoundBoxName, this.deviceConfig.LeftVolumePercent, this.deviceConfig.RightVolumePercent);
					dicSoundBoxs.Add(info.Guid, info);
					this.cmbSoundBoxs.Properties.Items.Add(info);
				}
				this.cmbSoundBoxs.SelectedItem = dicSoundBoxs[this.deviceConfig.SelectedSoundBox];
				this.editBarLeftChannel.Value = this.deviceConfig.LeftVolumePercent;
				this.editBarRightChannel.Value = this.deviceConfig.RightVolumePercent;
			} finally {
				base.Import();
				this.isMyself = false;
			}
		}

		/// <summary>
		/// Custom or no selection is stored as Guid.Empty. base.Export runs even without a config.
		/// </summary>
		public override void Export() {
			try {
				if (this.deviceConfig == null) return;

				var selectedItem = this.cmbSoundBoxs.SelectedItem as SoundBoxInformation;
				var selectedGuid = selectedItem == null ? Guid.Empty : selectedItem.Guid;

				this.deviceConfig.SelectedSoundBox = selectedGuid;
				this.deviceConfig.LeftVolumePercent = (byte)this.editBarLeftChannel.Value;
				this.deviceConfig.RightVolumePercent = (byte)this.editBarRightChannel.Value;
			} finally {
				base.Export();
			}
		}

		private IContainer components;
		private DevExpress.XtraEditors.LabelControl labelControl1;
		private SelneRia.Controls.EditBar editBarRightChannel;
		private SelneRia.Controls.EditBar editBarLeftChannel;
		private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
		private DevExpress.XtraEditors.PanelControl panelControl1;
		private DevExpress.XtraEditors.PanelControl panelControl2;
		private DevExpress.XtraEditors.LabelControl labelControl6;
		private SelneRia.UI.Controls.PanelControl panelLowWarning;
		private DevExpress.XtraEditors.ComboBoxEdit cmbSoundBoxs;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label2;

		protected override void Dispose(bool disposing) {
			if (disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// panelLowWarning, which holds both bars, sits inside panelControl2 with the combo box, so
		/// hiding panelControl2 hides all of them.
		/// </summary>
		private void InitializeComponent() {
			var resources = new System.ComponentModel.ComponentResourceManager(typeof(PanelSpeaker));
			this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
			this.editBarRightChannel = new SelneRia.Controls.EditBar();
			this.editBarLeftChannel = new SelneRia.Controls.EditBar();
			this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
			this.label2 = new System.Windows.Forms.Label();
			this.panelControl2 = new DevExpress.XtraEditors.PanelControl();
			this.cmbSoundBoxs = new DevExpress.XtraEditors.ComboBoxEdit();
			this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
			this.panelLowWarning = new SelneRia.UI.Controls.PanelControl();
			this.label3 = new System.Windows.Forms.Label();
			this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
			((System.ComponentModel.ISupportInitialize)(this.panelContent)).BeginInit();
			this.panelContent.SuspendLayout();
			this.flowLayoutPanel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
			this.panelControl2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.cmbSoundBoxs.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.panelLowWarning)).BeginInit();
			this.panelLowWarning.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
			this.panelControl1.SuspendLayout();
			this.SuspendLayout();
			// 
			// panelContent
			// 
			this.panelContent.Controls.Add(this.flowLayoutPanel1);
			resources.ApplyResources(this.panelContent, "panelContent");
			// 
			// labelControl1
			// 
			this.labelControl1.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl1.Appearance.Font")));
			this.labelControl1.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
			this.labelControl1.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
			resources.ApplyResources(this.labelControl1, "labelControl1");
			this.labelControl1.Name = "labelControl1";
			this.labelControl1.ShowToolTips = false;
			// 
			// editBarRightChannel
			// 
			resources.ApplyResources(this.editBarRightChannel, "editBarRightChannel");
			this.editBarRightChannel.Name = "editBarRightChannel";
			this.editBarRightChannel.ReadOnly = false;
			this.editBarRightChannel.Value = 0F;
			// 
			// editBarLeftChannel
			// 
			resources.ApplyResources(this.editBarLeftChannel, "editBarLeftChannel");
			this.editBarLeftChannel.Name = "editBarLeftChannel";
			this.editBarLeftChannel.ReadOnly = false;
			this.editBarLeftChannel.Value = 0F;
			// 
			// flowLayoutPanel1
			// 
			this.flowLayoutPanel1.Controls.Add(this.label2);
			this.flowLayoutPanel1.Controls.Add(this.panelControl2);
			this.flowLayoutPanel1.Controls.Add(this.label3);
			this.flowLayoutPanel1.Controls.Add(this.panelControl1);
			resources.ApplyResources(this.flowLayoutPanel1, "flowLayoutPanel1");
			this.flowLayoutPanel1.Name = "flowLayoutPanel1";
			// 
			// label2
			// 
			this.label2.BackColor = System.Drawing.Color.FromArgb(81, 81, 81);
			resources.ApplyResources(this.label2, "label2");
			this.label2.Name = "label2";
			// 
			// panelControl2
			// 
			resources.ApplyResources(this.panelControl2, "panelControl2");
			this.panelControl2.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.panelControl2.Controls.Add(this.cmbSoundBoxs);
			this.panelControl2.Controls.Add(this.labelControl6);
			this.panelControl2.Controls.Add(this.panelLowWarning);
			this.panelControl2.Name = "panelControl2";
			// 
			// cmbSoundBoxs
			// 
			resources.ApplyResources(this.cmbSoundBoxs, "cmbSoundBoxs");
			this.cmbSoundBoxs.Name = "cmbSoundBoxs";
			this.cmbSoundBoxs.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("cmbSoundBoxs.Properties.Appearance.Font")));
			this.cmbSoundBoxs.Properties.Appearance.Options.UseFont = true;
			this.cmbSoundBoxs.Properties.AppearanceDropDown.Font = ((System.Drawing.Font)(resources.GetObject("cmbSoundBoxs.Properties.AppearanceDropDown.Font")));
			this.cmbSoundBoxs.Properties.AppearanceDropDown.Options.UseFont = true;
			this.cmbSoundBoxs.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cmbSoundBoxs.Properties.Buttons"))))});
			this.cmbSoundBoxs.Properties.NullValuePrompt = resources.GetString("cmbSoundBoxs.Properties.NullValuePrompt");
			// 
			// labelControl6
			// 
			this.labelControl6.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl6.Appearance.Font")));
			this.labelControl6.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			resources.ApplyResources(this.labelControl6, "labelControl6");
			this.labelControl6.Name = "labelControl6";
			// 
			// panelLowWarning
			// 
			this.panelLowWarning.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.panelLowWarning.Controls.Add(this.editBarLeftChannel);
			this.panelLowWarning.Controls.Add(this.editBarRightChannel);
			resources.ApplyResources(this.panelLowWarning, "panelLowWarning");
			this.panelLowWarning.Name = "panelLowWarning";
			// 
			// label3
			// 
			this.label3.BackColor = System.Drawing.Color.FromArgb(81, 81, 81);
			resources.ApplyResources(this.label3, "label3");
			this.label3.Name = "label3";
			// 
			// panelControl1
			// 
			resources.ApplyResources(this.panelControl1, "panelControl1");
			this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.panelControl1.Controls.Add(this.labelControl1);
			this.panelControl1.Name = "panelControl1";
			// 
			// PanelSpeaker
			// 
			this.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("PanelSpeaker.Appearance.Font")));
			this.Appearance.Options.UseFont = true;
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			resources.ApplyResources(this, "$this");
			this.Name = "PanelSpeaker";
			((System.ComponentModel.ISupportInitialize)(this.panelContent)).EndInit();
			this.panelContent.ResumeLayout(false);
			this.flowLayoutPanel1.ResumeLayout(false);
			this.flowLayoutPanel1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
			this.panelControl2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.cmbSoundBoxs.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.panelLowWarning)).EndInit();
			this.panelLowWarning.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
			this.panelControl1.ResumeLayout(false);
			this.ResumeLayout(false);
		}

	}
}
