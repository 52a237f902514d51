/*
 * Edits a device configuration's battery type, cell count, low-voltage alarm, volume and, in
 * advanced mode, a speaker preset with left and right channel levels. The constructor fills the
 * combos and routes every editor change to UpdateModified. Import copies deviceConfig into the
 * editors, GetModified compares the editors with it, and Export writes them back. In advanced mode
 * a BackgroundWorker started in OnLoad fetches speakers from ConfigService and merges them with a
 * built-in entry and a Guid.Empty "custom" entry. Choosing a preset copies its channel levels and
 * locks the channel bars; choosing custom unlocks them.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using Brivono.Editors;
using SelneRia.Services;

namespace SelneRia.UI.Devices.EssVersion2
{
    public partial class PanelDeviceConfig : DetailPanel
    {
        /// <summary>
        /// Built-in speaker entries, merged first on every rebuild so that a fetched entry with the
        /// same Guid replaces them.
        /// </summary>
        private readonly Dictionary<Guid, SoundBoxInformation> dicInnerSoundBoxs = new Dictionary<Guid, SoundBoxInformation>();
        /// <summary>
        /// The merged list shown by cmbSoundBoxs, keyed by Guid. Import and UpdateSoundBoxList
        /// index it directly, so it must always hold Guid.Empty and any Guid that is currently
        /// selected.
        /// </summary>
        private readonly Dictionary<Guid, SoundBoxInformation> dicSoundBoxs = new Dictionary<Guid, SoundBoxInformation>();
        /// <summary>
        /// Created only in advanced mode and null otherwise, which OnLoad checks before starting
        /// it.
        /// </summary>
        private readonly BackgroundWorker bw;
        /// <summary>
        /// Upper bound and default for both channel bars until Import reads the device's MaxPower.
        /// </summary>
        private byte deviceMaxPower = 100;
        /// <summary>
        /// Set while Import fills the editors, so cmbSoundBoxs_EditValueChanging skips its
        /// confirmation prompt.
        /// </summary>
        private volatile bool isMyself;

        public PanelDeviceConfig()
        {
            InitializeComponent();

            Key = "system";
            Title = "System";
            Description = "Device system configuration.";

            labelWarning.Visible = false;
            labelWarning.ForeColor = AppTheme.Default.ColorHighlight;
            labelWarning.Appearance.Image = ThemeResources.warning_yellow_24;

            editLowBattery.SetParameters(5, 26, 6, 1, 100);
            switchLowWarning.IsOn = true;
            // This handler is attached before IsOn is set to false below, so that true-to-false
            // change runs it and hides panelLowWarning from the start.
            switchLowWarning.EditValueChanged += (sender, e) =>
            {
                var toggleSwitch = sender as ToggleSwitch;
                panelLowWarning.Visible = toggleSwitch.IsOn ? true : false;
            };

            switchLowWarning.IsOn = false;
            cmbBatteryCellCount.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
            for (int i = 1; i <= 12; i++)
                cmbBatteryCellCount.Properties.Items.Add(i);
            // Set before the handler is attached, so this assignment does not run
            // UpdateWarningState. The items are boxed ints 1 to 12, which is why SelectedItem is
            // later cast to int.
            cmbBatteryCellCount.SelectedItem = 2;
            cmbBatteryCellCount.SelectedIndexChanged += cmbBatteryCellCount_SelectedIndexChanged;

            cmbBatteryType.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
            cmbBatteryType.SelectedIndexChanged += cmbBatteryType_SelectedIndexChanged;

            cmbBatteryType.Properties.Items.Clear();
            cmbBatteryType.Properties.Items.AddRange(new[]
            {
                new BatteryTypeData(BatteryType.LiPo),
                new BatteryTypeData(BatteryType.NiMh_OR_NiCd)
            });
            // A fresh instance is selected, so the match depends on how BatteryTypeData compares
            // with the listed items. A change of selection runs UpdateWarningState; LiPo with 2
            // cells gives max 8.4 and threshold 6.
            cmbBatteryType.SelectedItem = new BatteryTypeData(BatteryType.LiPo);

            // Attached only after the defaults above are set, so those initial assignments do not
            // reach UpdateModified.
            editLowBattery.ValueChanged += ValueChanged;
            switchLowWarning.EditValueChanged += ValueChanged;
            cmbBatteryCellCount.SelectedIndexChanged += ValueChanged;
            cmbBatteryType.SelectedIndexChanged += ValueChanged;

            // The channel bars, speaker combo and worker are wired only in advanced mode.
            // Otherwise the speaker row and its separator are hidden and bw stays null.
            if (GlobalSettings.Default.AdvancedMode)
            {
                editBarLeftChannel.SetParameters(0, 100, 100, 0, 1);
                editBarRightChannel.SetParameters(0, 100, 100, 0, 1);
                editBarLeftChannel.ValueChanged += ValueChanged;
                editBarRightChannel.ValueChanged += ValueChanged;

                cmbSoundBoxs.SelectedIndexChanged += ValueChanged;
                cmbSoundBoxs.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
                // Raised before the selection changes, so leaving a preset can be cancelled.
                cmbSoundBoxs.EditValueChanging += cmbSoundBoxs_EditValueChanging;
                cmbSoundBoxs.SelectedIndexChanged += cmbSoundBoxs_SelectedIndexChanged;

                bw = new BackgroundWorker();
                bw.DoWork += bw_DoWork;
                bw.ProgressChanged += bw_ProgressChanged;
                bw.RunWorkerCompleted += bw_RunWorkerCompleted;
            }
            else
            {
                panelSoundBox.Visible = false;
                label3.Visible = false;
            }

            // Built-in entry present whether or not the background fetch succeeds.
            var guid = new Guid(@"{D1F73BC3-7257-4743-8F5A-7890142F4EBF}");
            dicInnerSoundBoxs.Add(guid, new SoundBoxInformation(guid, "ORBITAL", "S1510", 20, 20));

            // Builds the list without fetched data, so dicSoundBoxs already holds the built-in and
            // custom entries when Import indexes it.
            UpdateSoundBoxList(null);


            editBarVolume.SetParameters(0, 8, 2, 0, 1);
            editBarVolume.ValueChanged += ValueChanged;

            label2.Visible = false;
        }

        private void cmbBatteryCellCount_SelectedIndexChanged(object sender, EventArgs e)
        {
            UpdateWarningState();
        }

        private void cmbBatteryType_SelectedIndexChanged(object sender, EventArgs e)
        {
            UpdateWarningState();
        }

        /// <summary>
        /// Recomputes the threshold editor's range and default from battery type and cell count. It
        /// also overwrites the current threshold, so changing type or cell count discards a value
        /// the user entered.
        /// </summary>
        private void UpdateWarningState()
        {
            var batteryTypeData = (BatteryTypeData) cmbBatteryType.SelectedItem;
            // An empty cell-count selection falls back to 2 cells.
            var cellCount = cmbBatteryCellCount.SelectedItem == null ? 2 : (int) cmbBatteryCellCount.SelectedItem;
            float min = 0;
            float max = 26;
            float value = 6;
            var showWarning = false;

            // The limits scale with cell count. For example, LiPo with 4 cells gives max 16.8 and
            // threshold 12, and it shows the warning because 4 > 3. NiMH with 10 cells gives max
            // 16 and threshold 10, and it warns because 10 > 9.
            switch (batteryTypeData.Data)
            {
                case BatteryType.LiPo:
                    min = 0;
                    max = 4.2F * cellCount;
                    value = 3F * cellCount;
                    if (cellCount > 3)
                        showWarning = true;
                    break;
                case BatteryType.NiMh_OR_NiCd:
                    min = 0;
                    max = 1.6F * cellCount;
                    value = 1F * cellCount;
                    if (cellCount > 9)
                        showWarning = true;
                    break;
            }
            // The range is applied first, then Value is set to the computed threshold.
            editLowBattery.SetParameters(min, max, value, 1, 100);
            editLowBattery.Value = value;
            labelWarning.Visible = showWarning;

        }

        /// <summary>
        /// Every editor's change event funnels through here into UpdateModified.
        /// </summary>
        private void ValueChanged(object sender, EventArgs e)
        {
            UpdateModified();
        }

        /// <summary>
        /// The order matters: setting battery type and cell count can run UpdateWarningState and
        /// reset the threshold, so the saved threshold is assigned afterwards. The finally block
        /// clears isMyself even if an assignment throws.
        /// </summary>
        public override void Import()
        {
            isMyself = true;
            try
            {
                if (deviceConfig == null)
                {
                    cmbBatteryType.SelectedItem = new BatteryTypeData(BatteryType.LiPo);
                    cmbBatteryCellCount.SelectedItem = 2;
                    switchLowWarning.IsOn = false;
                    editLowBattery.Enabled = false;
                    editLowBattery.SetDefault();
                    editBarVolume.Enabled = false;
                    editBarVolume.SetDefault();
                }
                else
                {
                    cmbBatteryType.SelectedItem = new BatteryTypeData(deviceConfig.BatteryType);
                    cmbBatteryCellCount.SelectedItem = (int)deviceConfig.BatteryCellCount;
                    switchLowWarning.IsOn = deviceConfig.BatteryLowVoltageAlarmEnabled;
                    editLowBattery.Enabled = true;
                    editLowBattery.Value = deviceConfig.BatteryLowVoltageThreshold;
                    editBarVolume.Enabled = true;
                    editBarVolume.Value = deviceConfig.Volume;
                }

                // The channel bars span 0 to the device's MaxPower and default to that maximum.
                if (device != null)
                {
                    deviceMaxPower = device.Information.MaxPower;
                    editBarLeftChannel.SetParameters(0, deviceMaxPower, deviceMaxPower, 0, 1);
                    editBarRightChannel.SetParameters(0, deviceMaxPower, deviceMaxPower, 0, 1);
                }

                if (deviceConfig == null)
                {
                    editBarLeftChannel.SetDefault();
                    editBarRightChannel.SetDefault();
                    // Relies on the Guid.Empty entry that UpdateSoundBoxList always adds.
                    cmbSoundBoxs.SelectedItem = dicSoundBoxs[Guid.Empty];
                }
                else
                {
                    // A saved speaker unknown to the list is added from the saved name and channel
                    // levels, so the lookup below finds it.
                    if (deviceConfig.SelectedSoundBox != Guid.Empty && !dicSoundBoxs.ContainsKey(deviceConfig.SelectedSoundBox))
                    {
                        var newSoundbox = new SoundBoxInformation(deviceConfig.SelectedSoundBox, "",
                            deviceConfig.SelectedSoundBoxName, deviceConfig.LeftVolumePercent, deviceConfig.RightVolumePercent);
                        dicSoundBoxs.Add(newSoundbox.Guid, newSoundbox);
                        cmbSoundBoxs.Properties.Items.Add(newSoundbox);
                    }
                    // For a preset this selection copies the box's levels into the bars; the next
                    // two lines then apply the saved levels.
                    cmbSoundBoxs.SelectedItem = dicSoundBoxs[deviceConfig.SelectedSoundBox];
                    editBarLeftChannel.Value = deviceConfig.LeftVolumePercent;
                    editBarRightChannel.Value = deviceConfig.RightVolumePercent;
                }
            }
            finally
            {
                base.Import();
                isMyself = false;
            }
        }

        /// <summary>
        /// Without a device configuration nothing beyond the base check counts as modified.
        /// </summary>
        protected override bool GetModified()
        {
            if (base.GetModified())
                return true;
            if (deviceConfig == null)
                return false;
            // The cell count is read as int? so an empty selection compares unequal to the stored
            // byte instead of throwing.
            if (((BatteryTypeData)cmbBatteryType.SelectedItem).Data != deviceConfig.BatteryType
                || (cmbBatteryCellCount.SelectedItem as int?) != deviceConfig.BatteryCellCount
                || switchLowWarning.IsOn != deviceConfig.BatteryLowVoltageAlarmEnabled
                || editLowBattery.Value != deviceConfig.BatteryLowVoltageThreshold
                || editBarVolume.Value != deviceConfig.Volume)
                return true;
            // The speaker settings are edited only in advanced mode.
            if (!GlobalSettings.Default.AdvancedMode)
                return false;
            var box = cmbSoundBoxs.SelectedItem as SoundBoxInformation;
            // An empty speaker selection counts as the custom entry, Guid.Empty.
            return (box == null ? Guid.Empty : box.Guid) != deviceConfig.SelectedSoundBox
                || editBarLeftChannel.Value != deviceConfig.LeftVolumePercent
                || editBarRightChannel.Value != deviceConfig.RightVolumePercent;
        }

        /// <summary>
        /// With no device configuration nothing is written, but base.Export still runs through
        /// finally.
        /// </summary>
        public override void Export()
        {
            try
            {
                if (deviceConfig == null)
                    return;
                deviceConfig.BatteryType = ((BatteryTypeData)cmbBatteryType.SelectedItem).Data;
                deviceConfig.BatteryCellCount = Convert.ToByte(cmbBatteryCellCount.SelectedItem);
                deviceConfig.BatteryLowVoltageAlarmEnabled = switchLowWarning.IsOn;
                deviceConfig.BatteryLowVoltageThreshold = editLowBattery.Value;
                // The cast to byte truncates the bar's float value, so 2.9 becomes 2.
                deviceConfig.Volume = (byte)editBarVolume.Value;
                // Outside advanced mode the speaker fields keep whatever deviceConfig already
                // held.
                if (GlobalSettings.Default.AdvancedMode)
                {
                    var box = cmbSoundBoxs.SelectedItem as SoundBoxInformation;
                    deviceConfig.SelectedSoundBox = box == null ? Guid.Empty : box.Guid;
                    deviceConfig.LeftVolumePercent = (byte)editBarLeftChannel.Value;
                    deviceConfig.RightVolumePercent = (byte)editBarRightChannel.Value;
                }
            }
            finally
            {
                base.Export();
            }
        }

        /// <summary>
        /// Asks for confirmation only when moving from a real speaker to the custom entry or to no
        /// selection. Any answer other than Yes, including closing the box, cancels the change; the
        /// default button is No.
        /// </summary>
        private void cmbSoundBoxs_EditValueChanging(object sender, ChangingEventArgs e)
        {
            if (isMyself)
                return;
            var oldValue = e.OldValue as SoundBoxInformation;
            var newValue = e.NewValue as SoundBoxInformation;
            if (oldValue != null && oldValue.Guid != Guid.Empty &&
                (newValue == null || newValue.Guid == Guid.Empty) &&
                XtraMessageBox.Show(FindForm(), SR.PowerModifyEcho, "Warning",
                    MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) != DialogResult.Yes)
                e.Cancel = true;
        }

        /// <summary>
        /// The fetch starts on load rather than in the constructor, and only when the worker was
        /// created in advanced mode.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            if (bw != null)
                bw.RunWorkerAsync();
        }

        private void bw_ProgressChanged(object sender, System.ComponentModel.ProgressChangedEventArgs e)
        {
        }

        /// <summary>
        /// Runs on the worker thread. It applies the configured UI culture before calling the
        /// service and hands the dictionary back through e.Result.
        /// </summary>
        private void bw_DoWork(object sender, DoWorkEventArgs e)
        {
            Thread.CurrentThread.CurrentUICulture = GlobalSettings.Default.CurrentUICulture;

            var dic = ConfigService.Default.GetSoundBoxs();

            e.Result = dic;
        }

        /// <summary>
        /// A cancelled or failed fetch leaves the list built in the constructor. A result of
        /// another type becomes null here, which rebuilds the list with only the built-in and
        /// custom entries.
        /// </summary>
        private void bw_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (!e.Cancelled && e.Error == null)
            {
                var dic = e.Result as IDictionary<Guid, SoundBoxInformation>;
                UpdateSoundBoxList(dic);
            }
        }

        /// <summary>
        /// Merge order decides who wins on a shared Guid: built-ins first, fetched entries replace
        /// them, and the Guid.Empty custom entry with levels 0 and 0 is always forced last. For
        /// example, a fetched entry with the built-in Guid replaces the built-in one.
        /// </summary>
        private void UpdateSoundBoxList(IDictionary<Guid, SoundBoxInformation> dic)
        {
            dicSoundBoxs.Clear();

            foreach (var item in dicInnerSoundBoxs)
            {
                if (dicSoundBoxs.ContainsKey(item.Key))
                    dicSoundBoxs[item.Key] = item.Value;
                else
                    dicSoundBoxs.Add(item.Key, item.Value);
            }

            if (dic != null)
                foreach (var item in dic)
                {
                    if (dicSoundBoxs.ContainsKey(item.Key))
                        dicSoundBoxs[item.Key] = item.Value;
                    else
                        dicSoundBoxs.Add(item.Key, item.Value);
                }
            if (dicSoundBoxs.ContainsKey(Guid.Empty))
                dicSoundBoxs[Guid.Empty] = new SoundBoxInformation(Guid.Empty, "", SR.SoundBox_Custom, 0, 0);
            else
                dicSoundBoxs.Add(Guid.Empty, new SoundBoxInformation(Guid.Empty, "", SR.SoundBox_Custom, 0, 0));

            // The current selection is remembered by Guid because the Items list is cleared and
            // rebuilt. If that Guid has disappeared, the selected entry is kept in the list.
            var box = cmbSoundBoxs.SelectedItem as SoundBoxInformation;
            var guid = box == null ? Guid.Empty : box.Guid;
            if (box != null && !dicSoundBoxs.ContainsKey(guid))
                dicSoundBoxs.Add(guid, box);

            // Clearing the items can drop the selection, which is why the selected box was
            // captured above.
            cmbSoundBoxs.Properties.Items.Clear();
            foreach (var item in dicSoundBoxs.Values)
                cmbSoundBoxs.Properties.Items.Add(item);

            // Reselecting can raise the change events, including the confirmation prompt, because
            // isMyself is not set here.
            cmbSoundBoxs.SelectedItem = dicSoundBoxs[guid];
        }

        /// <summary>
        /// Selecting a preset copies its levels into the channel bars and makes them read-only.
        /// Selecting custom makes them editable again and keeps their current values. An empty
        /// selection leaves the bars unchanged.
        /// </summary>
        private void cmbSoundBoxs_SelectedIndexChanged(object sender, EventArgs e)
        {
            var box = cmbSoundBoxs.SelectedItem as SoundBoxInformation;
            if (box == null)
                return;

            if (box.Guid == Guid.Empty)
            {
                editBarLeftChannel.ReadOnly = false;
                editBarRightChannel.ReadOnly = false;
            }
            else
            {
                editBarLeftChannel.Value = box.LeftChannel;
                editBarRightChannel.Value = box.RightChannel;
                editBarLeftChannel.ReadOnly = true;
                editBarRightChannel.ReadOnly = true;
            }
        }
    }
}
