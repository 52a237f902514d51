/*
 * Edits a device's battery, low-voltage alarm, volume and, in advanced mode, sound-box preset and
 * left/right channel levels. Import copies the device config into the editors while the isMyself
 * flag is set, which suppresses the sound-box confirmation prompt. After OnLoad, a background
 * worker fetches sound boxes from ConfigService and merges them into the combo through
 * UpdateSoundBoxList. Edits made after construction reach UpdateModified through the shared
 * ValueChanged handler.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using SelneRia.Controls;
using SelneRia.Devices;
using SelneRia.Services;
using SelneRia.UI.Controls;
using Brivono.Editors;
namespace SelneRia.UI.Devices.EssVersion3 {
	public partial class PanelDeviceConfig : DetailPanel {
		/// <summary>
		/// dicInnerSoundBoxs holds the built-in entries. dicSoundBoxs is the merged list rebuilt by
		/// UpdateSoundBoxList and mirrored in cmbSoundBoxs; its Guid.Empty key is the Custom entry.
		/// </summary>
		readonly Dictionary<Guid, SoundBoxInformation> dicInnerSoundBoxs = new Dictionary<Guid, SoundBoxInformation>();
		readonly Dictionary<Guid, SoundBoxInformation> dicSoundBoxs = new Dictionary<Guid, SoundBoxInformation>();

		/// <summary>
		/// Replaced by the device's MaxPower in Import and used as both the maximum and the default
		/// of the channel bars.
		/// </summary>
		byte deviceMaxPower = 100;
		/// <summary>
		/// Only created in advanced mode, so it stays null otherwise and OnLoad checks for that.
		/// </summary>
		readonly BackgroundWorker bw;

		public PanelDeviceConfig() {
			InitializeComponent();

			Key = "system";
			Title = "System";
			Description = "Device system configuration.";

			labelWarning.Visible = false;
			labelWarning.ForeColor = AppTheme.Default.ColorHighlight;
			labelWarning.Appearance.Image = ThemeResources.warning_yellow_24;
			editLowBattery.SetParameters(5, 26, 6, 1, 100);

			// Turning the switch on, attaching the handler and then turning it off makes the
			// handler run once, so panelLowWarning starts hidden.
			switchLowWarning.IsOn = true;
			switchLowWarning.EditValueChanged += (sender, e) => {
				panelLowWarning.Visible = (sender as ToggleSwitch).IsOn;
			};
			switchLowWarning.IsOn = false;

			cmbBatteryCellCount.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
			cmbBatteryCellCount.SelectedIndexChanged += cmbBatteryCellCount_SelectedIndexChanged;

			cmbBatteryType.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
			cmbBatteryType.SelectedIndexChanged += cmbBatteryType_SelectedIndexChanged;
			cmbBatteryType.Properties.Items.Clear();
			cmbBatteryType.Properties.Items.AddRange(new BatteryTypeData[] {
										new BatteryTypeData(BatteryType.LiPo),
										new BatteryTypeData(BatteryType.NiMh_OR_NiCd),
									});
			// This selection fires UpdateWarningState, subscribed above, before ValueChanged is
			// attached below, so the initial setup does not mark the panel modified.
			cmbBatteryType.SelectedItem = new BatteryTypeData(BatteryType.LiPo);

			editLowBattery.ValueChanged += ValueChanged;
			switchLowWarning.EditValueChanged += ValueChanged;
			cmbBatteryCellCount.SelectedIndexChanged += ValueChanged;
			cmbBatteryType.SelectedIndexChanged += ValueChanged;

			if (GlobalSettings.Default.AdvancedMode) {
				editBarLeftChannel.SetParameters(0, 100, 100, 0, 1);
				editBarRightChannel.SetParameters(0, 100, 100, 0, 1);

				editBarLeftChannel.ValueChanged += ValueChanged;
				editBarRightChannel.ValueChanged += ValueChanged;

				cmbSoundBoxs.SelectedIndexChanged += ValueChanged;
				cmbSoundBoxs.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
				cmbSoundBoxs.EditValueChanging += cmbSoundBoxs_EditValueChanging;
				cmbSoundBoxs.SelectedIndexChanged += cmbSoundBoxs_SelectedIndexChanged;

				// Background works
				bw = new BackgroundWorker();
				bw.DoWork += bw_DoWork;
				bw.ProgressChanged += bw_ProgressChanged;
				bw.RunWorkerCompleted += bw_RunWorkerCompleted;
			} else {
				panelSoundBox.Visible = false;
				label3.Visible = false;
			}

			var guidSPL = new Guid("{D1F73BC3-7257-4743-8F5A-7890142F4EBF}");
			dicInnerSoundBoxs.Add(guidSPL, new SoundBoxInformation(guidSPL, "NORVEX", "S1510", 20, 20));
			// With no service data yet, the list holds the built-in entry plus Custom, and Custom
			// is selected because nothing was selected before.
			UpdateSoundBoxList(null); //Default

			editBarVolume.SetParameters(0, 8, 2, 0, 1);
			editBarVolume.ValueChanged += ValueChanged;

			label2.Visible = false;
		}

		void cmbBatteryCellCount_SelectedIndexChanged(object sender, EventArgs e) {
			UpdateWarningState();
		}

		void cmbBatteryType_SelectedIndexChanged(object sender, EventArgs e) {
			UpdateWarningState();
		}

		/// <summary>
		/// Rebuilds the threshold range from battery type and cell count, and resets the value to
		/// the default. If no cell count is selected, 2 cells are assumed. Example: LiPo with 4
		/// cells gives max 4.2*4=16.8 and default 12.0, and shows the warning because 4 &gt; 3;
		/// NiMh with 10 cells gives max 16 and default 10, with the warning shown because 10 &gt;
		/// 9.
		/// </summary>
		void UpdateWarningState() {
			var item = (BatteryTypeData)cmbBatteryType.SelectedItem;
			int cellCount = cmbBatteryCellCount.SelectedItem == null ? 2 : (int)cmbBatteryCellCount.SelectedItem;

			float min = 0;
			float max = 26;
			float defaultValue = 6;
			bool warning = false;
			switch (item.Data) {
			case BatteryType.LiPo:
				min = 0;
				max = 4.2f * cellCount;
				defaultValue = 3.0f * cellCount;
				if (cellCount > 3) warning = true;
				break;
			case BatteryType.NiMh_OR_NiCd:
				min = 0;
				max = 1.6f * cellCount;
				defaultValue = 1.0f * cellCount;
				if (cellCount > 9) warning = true;
				break;
			}

			editLowBattery.SetParameters(min, max, defaultValue, 1, 100);
			editLowBattery.Value = defaultValue;
			labelWarning.Visible = warning;
		}

		void ValueChanged(object sender, EventArgs e) {
			UpdateModified();
		}

		volatile bool isMyself = false;
		public override void Import() {
			// Set so that cmbSoundBoxs_EditValueChanging does not prompt while the config is
			// applied.
			isMyself = true;
			try {
				if (this.deviceConfig == null) {
					cmbBatteryType.SelectedItem = new BatteryTypeData(BatteryType.LiPo);
					cmbBatteryCellCount.SelectedItem = 2;
					switchLowWarning.IsOn = false;
					editLowBattery.Enabled = false;
					editLowBattery.SetDefault();
					editBarVolume.Enabled = false;
					editBarVolume.SetDefault();
				} else {
					// Battery type and cell count must be set before the threshold, because their
					// change handlers reset the threshold to its default.
					cmbBatteryType.SelectedItem = new BatteryTypeData(this.deviceConfig.BatteryType);
					cmbBatteryCellCount.SelectedItem = (int)this.deviceConfig.BatteryCellCount;
					switchLowWarning.IsOn = this.deviceConfig.BatteryLowVoltageAlarmEnabled;
					editLowBattery.Enabled = true;
					editLowBattery.Value = this.deviceConfig.BatteryLowVoltageThreshold;
					editBarVolume.Enabled = true;
					editBarVolume.Value = this.deviceConfig.Volume;
				}

				if (this.device != null) {
					this.deviceMaxPower = this.device.Information.MaxPower;
					// Example: MaxPower 80 makes each channel bar range 0..80 with default 80.
					editBarLeftChannel.SetParameters(0, this.deviceMaxPower, this.deviceMaxPower, 0, 1);
					editBarRightChannel.SetParameters(0, this.deviceMaxPower, this.deviceMaxPower, 0, 1);
				}

				if (this.deviceConfig == null) {
					editBarLeftChannel.SetDefault();
					editBarRightChannel.SetDefault();
					// The Custom entry under Guid.Empty is always present after
					// UpdateSoundBoxList, so this lookup cannot miss.
					cmbSoundBoxs.SelectedItem = dicSoundBoxs[Guid.Empty];
					return;
				}

				// A saved sound box that is not in the list is rebuilt from the config's name and
				// channel values, so the lookup below finds it.
				if (deviceConfig.SelectedSoundBox != Guid.Empty && !dicSoundBoxs.ContainsKey(deviceConfig.SelectedSoundBox)) {
					var soundBox = new SoundBoxInformation(deviceConfig.SelectedSoundBox, "", deviceConfig.SelectedSoundBoxName, deviceConfig.LeftVolumePercent, deviceConfig.RightVolumePercent);
					dicSoundBoxs.Add(soundBox.Guid, soundBox);
					cmbSoundBoxs.Properties.Items.Add(soundBox);
				}
				cmbSoundBoxs.SelectedItem = dicSoundBoxs[deviceConfig.SelectedSoundBox];
				// Selecting a preset copies its channel values, so the saved values are applied
				// afterwards and take precedence.
				editBarLeftChannel.Value = deviceConfig.LeftVolumePercent;
				editBarRightChannel.Value = deviceConfig.RightVolumePercent;
			} finally {
				// Runs even after the early return above, and isMyself is cleared only after
				// base.Import has run.
				base.Import();
				this.isMyself = false;
			}
		}

		void cmbSoundBoxs_EditValueChanging(object sender, ChangingEventArgs e) {
			if (this.isMyself) return;

			var soundBoxOld = e.OldValue as SoundBoxInformation;
			var soundBoxNew = e.NewValue as SoundBoxInformation;
			// The prompt appears only when the selection moves from a real preset to Custom or to
			// nothing; any answer other than Yes cancels the change.
			if (soundBoxOld != null && soundBoxOld.Guid != Guid.Empty && (soundBoxNew == null || soundBoxNew.Guid == Guid.Empty)) {
				if (XtraMessageBox.Show(FindForm(), SR.PowerModifyEcho, "Warning", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) != DialogResult.Yes)
					e.Cancel = true;
			}
		}

		protected override void OnLoad(EventArgs e) {
			base.OnLoad(e);
			if (this.bw != null)
				this.bw.RunWorkerAsync();
		}

		void bw_ProgressChanged(object sender, System.ComponentModel.ProgressChangedEventArgs e) {
		}

		void bw_DoWork(object sender, DoWorkEventArgs e) {
			// Culture-dependent lookups on the worker thread use the application's UI culture.
			Thread.CurrentThread.CurrentUICulture = GlobalSettings.Default.CurrentUICulture;
			var dic = ConfigService.Default.GetSoundBoxs();
			e.Result = dic;
		}

		void bw_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e) {
			// A failed or cancelled fetch keeps the current list. A result that is not an
			// IDictionary becomes null and adds no service entries.
			if (!e.Cancelled && e.Error == null) {
				var dic = e.Result as IDictionary<Guid, SoundBoxInformation>;
				UpdateSoundBoxList(dic);
			}
		}

		/// <summary>
		/// Merge order is built-in entries first, then service entries replacing built-ins that
		/// share a Guid, then the Custom entry. The current selection is kept by Guid, and is
		/// added back as an entry if the merged list lacks that Guid.
		/// </summary>
		void UpdateSoundBoxList(IDictionary<Guid, SoundBoxInformation> dic) {
			dicSoundBoxs.Clear();
			foreach (var sb in dicInnerSoundBoxs) {
				if (dicSoundBoxs.ContainsKey(sb.Key)) dicSoundBoxs[sb.Key] = sb.Value; else dicSoundBoxs.Add(sb.Key, sb.Value);
			}
			if (dic != null) {
				foreach (var sb in dic) {
					if (dicSoundBoxs.ContainsKey(sb.Key)) dicSoundBoxs[sb.Key] = sb.Value; else dicSoundBoxs.Add(sb.Key, sb.Value);
				}
			}
			// Custom is always re-created here, overwriting any service entry with an empty Guid.
			if (dicSoundBoxs.ContainsKey(Guid.Empty)) dicSoundBoxs[Guid.Empty] = new SoundBoxInformation(Guid.Empty, "", SR.SoundBox_Custom, 0, 0);
			else dicSoundBoxs.Add(Guid.Empty, new SoundBoxInformation(Guid.Empty, "", SR.SoundBox_Custom, 0, 0));

			var si = cmbSoundBoxs.SelectedItem as SoundBoxInformation;
			var guid = si == null ? Guid.Empty : si.Guid;
			// Keeps the current selection by Guid. For example, an unknown sound box added by
			// Import is re-added when the service list lacks it.
			if (si != null && !dicSoundBoxs.ContainsKey(guid)) dicSoundBoxs.Add(guid, si);

			cmbSoundBoxs.Properties.Items.Clear();
			foreach (var sb in dicSoundBoxs.Values) {
				cmbSoundBoxs.Properties.Items.Add(sb);
			}
			cmbSoundBoxs.SelectedItem = dicSoundBoxs[guid];
		}

		void cmbSoundBoxs_SelectedIndexChanged(object sender, EventArgs e) {
			var soundBox = cmbSoundBoxs.SelectedItem as SoundBoxInformation;
			if (soundBox == null) return;

			// Custom unlocks the channel bars and keeps their current values, while a preset
			// writes its own values and locks the bars.
			if (soundBox.Guid == Guid.Empty) {
				editBarLeftChannel.ReadOnly = false;
				editBarRightChannel.ReadOnly = false;
				return;
			}

			editBarLeftChannel.Value = soundBox.LeftChannel;
			editBarRightChannel.Value = soundBox.RightChannel;
			editBarLeftChannel.ReadOnly = true;
			editBarRightChannel.ReadOnly = true;
		}
	}
}
