/*
 * Builds a device speaker settings panel: a combo box of sound box presets plus two edit bars for
 * left and right channel volume. In advanced mode the constructor wires change handlers and a
 * BackgroundWorker, which OnLoad starts to fetch sound boxes from ConfigService;
 * UpdateSoundBoxList merges them with one built-in entry and a custom entry. Import copies
 * deviceConfig into the controls while isMyself is set, and isMyself suppresses the confirmation
 * in cmbSoundBoxs_EditValueChanging. Export writes the selection and both volumes back, and
 * GetModified compares those same three values. Choosing a preset fills and locks the bars, while
 * choosing the Guid.Empty custom entry unlocks them.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Threading;
using DevExpress.XtraEditors.Controls;
using SelneRia.Services;

namespace SelneRia.UI.Devices.EssVersion1.Common
{
	public class PanelSpeaker : DetailPanel
	{
		#region 字段
        /// <summary>
        /// Created only in advanced mode and null otherwise, so OnLoad checks it before starting.
        /// </summary>
        private readonly BackgroundWorker bw;
        /// <summary>
        /// Built-in entries, copied first on every rebuild so fetched entries with the same Guid
        /// replace them.
        /// </summary>
        private readonly Dictionary<Guid, SoundBoxInformation> dicInnerSoundBoxs = new Dictionary<Guid, SoundBoxInformation>();
        /// <summary>
        /// Merged list behind the combo box items; after UpdateSoundBoxList it holds a Guid.Empty
        /// custom entry, which Import indexes directly.
        /// </summary>
        private readonly Dictionary<Guid, SoundBoxInformation> dicSoundBoxs = new Dictionary<Guid, SoundBoxInformation>();
        /// <summary>
        /// The device max power
        /// </summary>
		private byte deviceMaxPower = 100;
        /// <summary>
        /// 正在设置自己
        /// </summary>
        private volatile bool isMyself;
		#endregion
		#region Auto Generated
		private System.ComponentModel.IContainer components;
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
		#endregion

		#region 构造函数

        /// <summary>
        /// Initializes a new instance of the <see cref="PanelSpeaker"/> class.
        /// </summary>
        public PanelSpeaker()
		{
			// Must run first, because every following line touches designer-created controls.
			this.InitializeComponent();

			this.Key = "speaker";
			this.Title = SR.Speaker;
			this.Description = SR.Speaker_Description;

			if (GlobalSettings.Default.AdvancedMode)
			{
				// Starts the bars on a 100 range; Import replaces both 100s with the device's
				// MaxPower when a device is present.
				this.editBarLeftChannel.SetParameters(0, 100, 100, 0, 1);
				this.editBarRightChannel.SetParameters(0, 100, 100, 0, 1);

				this.editBarLeftChannel.ValueChanged += ValueChanged;
				this.editBarRightChannel.ValueChanged += ValueChanged;
                // ValueChanged is attached to SelectedIndexChanged before
                // cmbSoundBoxs_SelectedIndexChanged, so one selection change reaches both
                // handlers.
                this.cmbSoundBoxs.SelectedIndexChanged += ValueChanged;

                // With text editing disabled, the user can only pick listed items, so SelectedItem
                // is a SoundBoxInformation or null.
                this.cmbSoundBoxs.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
                this.cmbSoundBoxs.EditValueChanging += cmbSoundBoxs_EditValueChanging;
                this.cmbSoundBoxs.SelectedIndexChanged += cmbSoundBoxs_SelectedIndexChanged;

                this.bw = new BackgroundWorker();
                this.bw.DoWork += this.bw_DoWork;
                this.bw.ProgressChanged += this.bw_ProgressChanged;
                this.bw.RunWorkerCompleted += this.bw_RunWorkerCompleted;
			}
			else
			{
                // Without advanced mode no handlers or worker exist, and the sound box row is
                // hidden.
                this.panelControl2.Visible = false;
                this.label3.Visible = false;
			}

            // Seeds one built-in preset whose last two constructor arguments are its left and
            // right volumes (20 and 20), so it is listed even if the fetch fails.
            Guid guid = Guid.Parse("D1F73BC3-7257-4743-8F5A-7890142F4EBF");
            this.dicInnerSoundBoxs.Add(guid, new SoundBoxInformation(guid, "CONTOSO", "S1510", 20, 20));

            // Called with null so the list holds the built-in and custom entries before any fetch;
            // nothing is selected yet, so selectedGuid is Guid.Empty and the custom entry becomes
            // selected.
            this.UpdateSoundBoxList(null);
		}
        private void cmbSoundBoxs_EditValueChanging(object sender, ChangingEventArgs e)
        {
            // Import changes the selection in code, so no prompt is shown then.
            if (this.isMyself)
            {
                return;
            }

            SoundBoxInformation oldInfo = e.OldValue as SoundBoxInformation;
            SoundBoxInformation newInfo = e.NewValue as SoundBoxInformation;
            // Only leaving a preset (non-empty Guid) for the custom entry or for nothing asks
            // first; answering anything but Yes cancels, and preset-to-preset or custom-to-preset
            // switches are never prompted.
            if (oldInfo != null && oldInfo.Guid != Guid.Empty && (newInfo == null || newInfo.Guid == Guid.Empty))
            {
                if (DevExpress.XtraEditors.XtraMessageBox.Show(this.FindForm(), SR.PowerModifyEcho, "Warning", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Warning, System.Windows.Forms.MessageBoxDefaultButton.Button2) != System.Windows.Forms.DialogResult.Yes)
                {
                    e.Cancel = true;
                }
            }
        }
		#endregion

		#region 重写方法

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            if (this.bw != null)
            {
                // The result comes back in bw_RunWorkerCompleted on the UI thread, which may
                // re-select the current item.
                this.bw.RunWorkerAsync();
            }
        }
		#endregion

		#region private
        private void bw_ProgressChanged(object sender, System.ComponentModel.ProgressChangedEventArgs e)
        {
        }

        private void bw_DoWork(object sender, DoWorkEventArgs e)
        {
            // UI文化一致
            System.Threading.Thread.CurrentThread.CurrentUICulture = GlobalSettings.Default.CurrentUICulture;

            // The result goes back through e.Result, and an exception here arrives as e.Error,
            // which leaves the list as it was.
            var v = ConfigService.Default.GetSoundBoxs();
            e.Result = v;
        }

        private void bw_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // On cancellation or error the list keeps only the built-in, custom and selected
            // entries.
            if (!e.Cancelled && e.Error == null)
            {
                // A result of any other type becomes null and is treated like no fetched entries.
                var result = e.Result as IDictionary<Guid, SoundBoxInformation>;
                this.UpdateSoundBoxList(result);
            }
        }

        private void UpdateSoundBoxList(IDictionary<Guid, SoundBoxInformation> dic)
        {
            // Rebuild order: built-in entries, then fetched ones overwriting equal Guids, then the
            // custom entry overwriting anything under Guid.Empty.
            this.dicSoundBoxs.Clear();

            foreach (var pair in this.dicInnerSoundBoxs)
            {
                if (this.dicSoundBoxs.ContainsKey(pair.Key))
                {
                    this.dicSoundBoxs[pair.Key] = pair.Value;
                }
                else
                {
                    this.dicSoundBoxs.Add(pair.Key, pair.Value);
                }
            }

            if (dic != null)
            {
                foreach (KeyValuePair<Guid, SoundBoxInformation> pair in dic)
                {
                    if (this.dicSoundBoxs.ContainsKey(pair.Key))
                    {
                        this.dicSoundBoxs[pair.Key] = pair.Value;
                    }
                    else
                    {
                        this.dicSoundBoxs.Add(pair.Key, pair.Value);
                    }
                }
            }

            if (this.dicSoundBoxs.ContainsKey(Guid.Empty))
            {
                this.dicSoundBoxs[Guid.Empty] = new SoundBoxInformation(Guid.Empty, "", SR.SoundBox_Custom, 0, 0);
            }
            else
            {
                this.dicSoundBoxs.Add(Guid.Empty, new SoundBoxInformation(Guid.Empty, "", SR.SoundBox_Custom, 0, 0));
            }

            // The selection is kept by Guid across the rebuild. If that Guid is gone, the
            // selected entry is kept in the list.
            var selected = this.cmbSoundBoxs.SelectedItem as SoundBoxInformation;
            Guid selectedGuid = selected == null ? Guid.Empty : selected.Guid;
            // For example, a placeholder that Import added for an unknown Guid is dropped by the
            // Clear above, so it is re-added here while it is selected.
            if (selected != null && !this.dicSoundBoxs.ContainsKey(selectedGuid))
            {
                this.dicSoundBoxs.Add(selectedGuid, selected);
            }
            this.cmbSoundBoxs.Properties.Items.Clear();
            foreach (SoundBoxInformation info in this.dicSoundBoxs.Values)
            {
                this.cmbSoundBoxs.Properties.Items.Add(info);
            }

            // Reselects through the Guid, so the combo box ends up holding the newly merged object
            // for that Guid.
            this.cmbSoundBoxs.SelectedItem = this.dicSoundBoxs[selectedGuid];
        }

        private void cmbSoundBoxs_SelectedIndexChanged(object sender, EventArgs e)
        {
            SoundBoxInformation selected = this.cmbSoundBoxs.SelectedItem as SoundBoxInformation;
            if (selected == null)
            {
                return;
            }

            // The custom entry unlocks the bars but keeps their current values.
            if (selected.Guid == Guid.Empty)
            {
                this.editBarLeftChannel.ReadOnly = false;
                this.editBarRightChannel.ReadOnly = false;
                return;
            }

            // A preset pushes its stored volumes into the bars and locks them against edits.
            this.editBarLeftChannel.Value = selected.LeftChannel;
            this.editBarRightChannel.Value = selected.RightChannel;
            this.editBarLeftChannel.ReadOnly = true;
            this.editBarRightChannel.ReadOnly = true;

        }
		#endregion

		#region 事件处理
		/// <summary>
		/// Values the changed.
		/// </summary>
		/// <param name="sender">The sender.</param>
		/// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
		private void ValueChanged(object sender, EventArgs e)
		{
			this.UpdateModified();
		}
		#endregion

		#region 重写父类方法
        /// <summary>
        /// Reports a change when the base does, or when the selected Guid or either volume differs
        /// from deviceConfig; with no config there is nothing to compare, so it reports none.
        /// </summary>
        protected override bool GetModified()
        {
			if (base.GetModified())
			{
				return true;
			}

			if (this.deviceConfig == null)
			{
				return false;
			}

            SoundBoxInformation selected = this.cmbSoundBoxs.SelectedItem as SoundBoxInformation;
            var selectedGuid = selected == null ? Guid.Empty : selected.Guid;
            if (selectedGuid != this.deviceConfig.SelectedSoundBox)
            {
                return true;
            }

			// The cast truncates the bar's float value (20.7 becomes 20), matching the cast in
			// Export.
			if ((byte)this.editBarLeftChannel.Value != this.deviceConfig.LeftVolumePercent)
			{
				return true;
			}

			if ((byte)this.editBarRightChannel.Value != this.deviceConfig.RightVolumePercent)
			{
				return true;
			}

			return false;
        }


        public override void Import()
        {
            // The flag covers the whole body and is cleared in finally after base.Import, even if
            // an exception is thrown.
            this.isMyself = true;

            try
            {
                if (this.device != null)
                {
                    // Without a device the bars keep their previous range.
                    this.deviceMaxPower = this.device.Information.MaxPower;
                    this.editBarLeftChannel.SetParameters(0, this.deviceMaxPower, this.deviceMaxPower, 0, 1);
                    this.editBarRightChannel.SetParameters(0, this.deviceMaxPower, this.deviceMaxPower, 0, 1);
                }

                if (this.deviceConfig == null)
                {
                    // With no config, both bars go to their defaults and the custom entry is
                    // selected; the return still runs the finally block.
                    this.editBarLeftChannel.SetDefault();
                    this.editBarRightChannel.SetDefault();

                    this.cmbSoundBoxs.SelectedItem = this.dicSoundBoxs[Guid.Empty];
                    return;
                }

                // An unknown preset Guid from the config gets a placeholder entry with the
                // config's name and volumes, added to both the dictionary and the items so the
                // lookup below finds it.
                if (this.deviceConfig.SelectedSoundBox != Guid.Empty && !this.dicSoundBoxs.ContainsKey(this.deviceConfig.SelectedSoundBox))
                {
                    SoundBoxInformation info = new SoundBoxInformation(this.deviceConfig.SelectedSoundBox, "", this.deviceConfig.SelectedSoundBoxName, this.deviceConfig.LeftVolumePercent, this.deviceConfig.RightVolumePercent);
                    this.dicSoundBoxs.Add(info.Guid, info);
                    this.cmbSoundBoxs.Properties.Items.Add(info);
                }

                // In advanced mode, a change of selection runs cmbSoundBoxs_SelectedIndexChanged,
                // which locks or unlocks the bars; the config volumes below then overwrite
                // whatever a preset filled in.
                this.cmbSoundBoxs.SelectedItem = this.dicSoundBoxs[this.deviceConfig.SelectedSoundBox];

                this.editBarLeftChannel.Value = this.deviceConfig.LeftVolumePercent;
                this.editBarRightChannel.Value = this.deviceConfig.RightVolumePercent;
            }
            finally
            {
                base.Import();
                this.isMyself = false;
            }
        }

        public override void Export()
        {
            try
            {
                // With no config nothing is written, but base.Export still runs through finally.
                if (this.deviceConfig == null)
                {
                    return;
                }

                SoundBoxInformation selected = this.cmbSoundBoxs.SelectedItem as SoundBoxInformation;
                // No selection is stored as Guid.Empty, the same as the custom entry.
                var selectedGuid = selected == null ? Guid.Empty : selected.Guid;
                this.deviceConfig.SelectedSoundBox = selectedGuid;

                // The cast keeps only the whole part of the float value.
                this.deviceConfig.LeftVolumePercent = (byte)this.editBarLeftChannel.Value;
                this.deviceConfig.RightVolumePercent = (byte)this.editBarRightChannel.Value;
            }
            finally
            {
                base.Export();
            }
        }
		#endregion

		#region Component Designer generated code

		/// <summary>
		///     Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			// Disposes designer-created components only on explicit disposal, not from a
			// finalizer.
			if (disposing && (this.components != null))
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		///     Required method for Designer support - do not modify
		///     the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PanelSpeaker));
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
			this.label2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(81)))), ((int)(((byte)(81)))), ((int)(((byte)(81)))));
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
			this.label3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(81)))), ((int)(((byte)(81)))), ((int)(((byte)(81)))));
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
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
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

		#endregion
    }
}
