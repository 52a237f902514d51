/*
 * A settings panel that edits a device configuration's battery type, cell count, low-voltage alarm
 * switch and alarm threshold: Import copies deviceConfig into the controls and Export copies them
 * back. Changing the type or cell count rescales the threshold editor through UpdateWarningState
 * and may show a warning label. Every edit calls UpdateModified, and GetModified compares each
 * control with deviceConfig.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.DXErrorProvider;
using Brivono.Editors;
using SelneRia;
using SelneRia.Controls;
using SelneRia.UI.Controls;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace SelneRia.UI.Devices.EssVersion1.Common
{
	public partial class PanelPower : DetailPanel
	{
		public PanelPower()
		{
			this.InitializeComponent();
			base.Key = "power";
			base.Title = SR.Power;
			base.Description = SR.Power_Description;
			this.labelWarning.Visible = false;
			this.editLowBattery.SetParameters(5f, 26f, 6f, 1, 100f);
			// The switch is set on, the handler attached, then set off, so the handler runs once
			// and hides panelLowWarning from the start.
			this.switchLowWarning.IsOn = true;
            this.switchLowWarning.EditValueChanged += delegate(object sender, EventArgs e)
            {
                this.panelLowWarning.Visible = (sender as ToggleSwitch).IsOn;
            };
            this.switchLowWarning.IsOn = false;
			this.cmbBatteryCellCount.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
			for (int i = 1; i <= 12; i++)
				this.cmbBatteryCellCount.Properties.Items.Add(i);
			// Selected before its handler is attached, so this does not run UpdateWarningState.
			this.cmbBatteryCellCount.SelectedItem = 2;
			this.cmbBatteryCellCount.SelectedIndexChanged += new EventHandler(this.cmbBatteryCellCount_SelectedIndexChanged);
			this.cmbBatteryType.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
			// Attached before the items are added, so the LiPo selection below runs
			// UpdateWarningState with 2 cells: maximum 8.4, threshold 6, no warning.
			this.cmbBatteryType.SelectedIndexChanged += new EventHandler(this.cmbBatteryType_SelectedIndexChanged);
			this.cmbBatteryType.Properties.Items.Clear();
			this.cmbBatteryType.Properties.Items.AddRange(new BatteryTypeData[]
			{
				new BatteryTypeData(BatteryType.LiPo),
				new BatteryTypeData(BatteryType.NiMh_OR_NiCd)
			});
			this.cmbBatteryType.SelectedItem = new BatteryTypeData(BatteryType.LiPo);
			// Change tracking is hooked up last so the setup above does not call UpdateModified.
			this.editLowBattery.ValueChanged += new EventHandler(this.ValueChanged);
			this.switchLowWarning.EditValueChanged += new EventHandler(this.ValueChanged);
			this.cmbBatteryCellCount.SelectedIndexChanged += new EventHandler(this.ValueChanged);
			this.cmbBatteryType.SelectedIndexChanged += new EventHandler(this.ValueChanged);
			this.labelWarning.ForeColor = AppTheme.Default.ColorHighlight;
			this.labelWarning.Appearance.Image = ThemeResources.warning_yellow_24;
		}

		private void cmbBatteryCellCount_SelectedIndexChanged(object sender, EventArgs e)
		{
			this.UpdateWarningState();
		}

		private void cmbBatteryType_SelectedIndexChanged(object sender, EventArgs e)
		{
			this.UpdateWarningState();
		}

		private void UpdateWarningState()
		{
			BatteryTypeData batteryTypeData = (BatteryTypeData)this.cmbBatteryType.SelectedItem;
			// An empty cell-count selection is treated as 2 cells.
			int cellCount = (this.cmbBatteryCellCount.SelectedItem == null) ? 2 : ((int)this.cmbBatteryCellCount.SelectedItem);
			// These defaults stay for any type other than the two below.
			float minimum = 0f;
			float maximum = 26f;
			float threshold = 6f;
			bool visible = false;
			BatteryType data = batteryTypeData.Data;
			if (data != BatteryType.LiPo)
			{
				if (data == BatteryType.NiMh_OR_NiCd)
				{
					minimum = 0f;
					// For example, 10 cells give a maximum of 16 and a threshold of 10, and the
					// warning shows because 10 > 9.
					maximum = 1.6f * cellCount;
					threshold = 1f * cellCount;
					if (cellCount > 9)
					{
						visible = true;
					}
				}
			}
			else
			{
				minimum = 0f;
				// For example, 3 LiPo cells give a maximum of 12.6 and a threshold of 9; 4 or
				// more cells show the warning.
				maximum = 4.2f * cellCount;
				threshold = 3f * cellCount;
				if (cellCount > 3)
				{
					visible = true;
				}
			}
			this.editLowBattery.SetParameters(minimum, maximum, threshold, 1, 100f);
			// Every type or cell-count change overwrites the threshold with the computed default.
			this.editLowBattery.Value = threshold;
			this.labelWarning.Visible = visible;
		}

		private void ValueChanged(object sender, EventArgs e)
		{
			this.UpdateModified();
		}

		public override void Import()
		{
			// With no configuration the controls show defaults and the threshold editor is
			// disabled.
			if (this.deviceConfig == null)
			{
				this.cmbBatteryType.SelectedItem = new BatteryTypeData(BatteryType.LiPo);
				this.cmbBatteryCellCount.SelectedItem = 2;
				this.switchLowWarning.IsOn = false;
				this.editLowBattery.Enabled = false;
				this.editLowBattery.SetDefault();
			}
			else
			{
				this.cmbBatteryType.SelectedItem = new BatteryTypeData(this.deviceConfig.BatteryType);
				this.cmbBatteryCellCount.SelectedItem = (int)this.deviceConfig.BatteryCellCount;
				this.switchLowWarning.IsOn = this.deviceConfig.BatteryLowVoltageAlarmEnabled;
				this.editLowBattery.Enabled = true;
				// Set after the type and cell count, because their selection handlers reset the
				// threshold value.
				this.editLowBattery.Value = this.deviceConfig.BatteryLowVoltageThreshold;
			}
			base.Import();
		}

		protected override bool GetModified()
		{
			if (base.GetModified())
				return true;
			if (this.deviceConfig == null)
				return false;
			// A null cell-count selection compares unequal to any stored count, so it counts as
			// modified.
			return ((BatteryTypeData)this.cmbBatteryType.SelectedItem).Data != this.deviceConfig.BatteryType
				|| (this.cmbBatteryCellCount.SelectedItem as int?) != this.deviceConfig.BatteryCellCount
				|| this.switchLowWarning.IsOn != this.deviceConfig.BatteryLowVoltageAlarmEnabled
				|| this.editLowBattery.Value != this.deviceConfig.BatteryLowVoltageThreshold;
		}

		public override void Export()
		{
			// The finally block runs base.Export even on the early return or if a cast or
			// conversion throws.
			try
			{
				if (this.deviceConfig == null)
					return;
				this.deviceConfig.BatteryType = ((BatteryTypeData)this.cmbBatteryType.SelectedItem).Data;
				// Convert.ToByte turns a null selection into 0.
				this.deviceConfig.BatteryCellCount = Convert.ToByte(this.cmbBatteryCellCount.SelectedItem);
				this.deviceConfig.BatteryLowVoltageAlarmEnabled = this.switchLowWarning.IsOn;
				this.deviceConfig.BatteryLowVoltageThreshold = this.editLowBattery.Value;
			}
			finally
			{
				base.Export();
			}
		}
	}
}
