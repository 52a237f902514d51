/*
 * Shows the throttle-related settings (brake, valve trigger, engine auto-off, overload, gearbox,
 * volumes and throttle delay) as editors and moves them between those editors and the panel's
 * device and audio config objects. The constructor wires each toggle switch to show or hide the
 * controls that depend on it, sets editor ranges, and routes every edit into UpdateModified.
 * Import fills the editors from the configs, Export writes them back, and GetModified compares
 * editors against configs using the same defaults and unit conversions. Delays are held in seconds
 * in the editors and in milliseconds in the configs.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Collections.Generic;

using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraCharts;

using SelneRia;
using SelneRia.Controls;
using SelneRia.UI;
using SelneRia.Devices.EssVersion1;

namespace SelneRia.UI.Devices.EssVersion1.EssPro
{
	public class PanelThrottle : DetailPanel
	{
		private IContainer components;
		private ToggleSwitch switchBrakeEnabled;
		private LabelControl labelControl1;
		private LabelControl labelControl4;
		private ToggleSwitch switchValveTriggerEnabled;
		private LabelControl labelControl8;
		private ToggleSwitch switchAutoOff;
		private SelneRia.UI.Controls.PanelControl panelEngineOffDelay;
		private PanelControl panelControl6;
		private ToggleSwitch switchOverloadEnabled;
		private LabelControl labelControl9;
		private SelneRia.UI.Controls.PanelControl panelOverload;
		private LabelControl labelOverloadSupported;
		private SelneRia.UI.Controls.PanelControl panelBrakeTriggerValue;
		private ChartControl chartControl1;
		private FlowLayoutPanel flowLayoutPanel1;
		private PanelControl panelTorqueParameters;
		private SelneRia.Controls.EditBar editBrakeTriggerValue2;
		private SelneRia.Controls.EditBar editBrakeTriggerValue1;
		private SelneRia.Controls.EditBar editEngineOffDelay;
		private SelneRia.Controls.EditBar editOverloadDelay;
		private ComboBoxEdit cmbBrakeEffect;
		private PanelControl panelControl1;
		private PanelControl panelControl2;
		private PanelControl panelControl5;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		private EditBar editBrakeVolume;
		private SelneRia.UI.Controls.PanelControl panelTurboVolume;
		private EditBar editTurboVolume;
		private System.Windows.Forms.Label label5;
		private PanelControl panelControl4;
		/// <summary>
		/// Range bar whose value is also labelled by the Slow, Normal and Fast bands added in the
		/// constructor.
		/// </summary>
		private RangeEditBar editThrottleDelay;
		private SelneRia.UI.Controls.PanelControl panelBrakeVolume;
		private System.Windows.Forms.Label label6;
		private PanelControl panelControl3;
		private ToggleSwitch switchGearboxEnabled;
		private LabelControl labelControl3;
		private LabelControl labelGearboxTip;
		private EditBar editBarAfterSpeedPercent;

		public PanelThrottle()
			: base()
		{
			// Must run first: every later line in the constructor touches controls that this call
			// creates.
			this.InitializeComponent();

			this.Key = "throttle";
			this.Title = SR.Throttle;
			this.Description = SR.Throttle_Description;

			// Brake type
			this.switchBrakeEnabled.EditValueChanged += new EventHandler(
				delegate(object sender, EventArgs e)
				{
					// GlobalSettings.Default.AdvancedMode is read only when the switch changes, so
					// changing the mode later does not update this panel's visibility until the
					// switch is toggled again.
					if (GlobalSettings.Default.AdvancedMode)
						this.panelBrakeTriggerValue.Visible = (sender as ToggleSwitch).IsOn;
					else
						this.panelBrakeTriggerValue.Visible = false;

					this.cmbBrakeEffect.Visible = (sender as ToggleSwitch).IsOn;
					this.panelBrakeVolume.Visible = (sender as ToggleSwitch).IsOn;
				});


			// The visibility handler is attached just above, so setting IsOn here raises it and
			// the brake effect, volume and (in advanced mode) trigger controls start out visible.
			switchBrakeEnabled.IsOn = true;
			// Brake effect
			this.cmbBrakeEffect.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
			// Only the two active modes are listed; BrakeMode.Disabled is expressed by the brake
			// switch being off, never by a combo item.
			this.cmbBrakeEffect.Properties.Items.AddRange(new object[]
			{
				new BrakeEffectModeData(BrakeMode.Both),
				new BrakeEffectModeData(BrakeMode.ForwardOnly)
			});
			cmbBrakeEffect.SelectedIndexChanged += new EventHandler(this.ValueChanged);

			// ForwardOnly is the starting effect; because the ValueChanged handler is attached on
			// the line above, this assignment also calls UpdateModified.
			cmbBrakeEffect.SelectedItem = new BrakeEffectModeData(BrakeMode.ForwardOnly);
			// Valve trigger
			this.switchValveTriggerEnabled.EditValueChanged += new EventHandler(
				delegate(object sender, EventArgs e)
				{
					this.panelTurboVolume.Visible = (sender as ToggleSwitch).IsOn;
				});

			switchValveTriggerEnabled.IsOn = true;
			// Engine off delay
			this.switchAutoOff.EditValueChanged += new EventHandler(
				delegate(object sender, EventArgs e)
				{
					this.panelEngineOffDelay.Visible = (sender as ToggleSwitch).IsOn;
				});

			switchAutoOff.IsOn = true;
			// Overload
			this.switchOverloadEnabled.EditValueChanged += new EventHandler(
				delegate(object sender, EventArgs e)
				{
					this.panelOverload.Visible = (sender as ToggleSwitch).IsOn;
				});

			switchOverloadEnabled.IsOn = true;
			this.switchGearboxEnabled.EditValueChanged += new EventHandler(
				delegate(object sender, EventArgs e)
				{
					this.editBarAfterSpeedPercent.Visible = (sender as ToggleSwitch).IsOn;
				});

			switchGearboxEnabled.IsOn = true;
			// editEngineOffDelay and editOverloadDelay hold whole seconds, since Export multiplies
			// them by 1000 and Import divides by 1000. The volume bars default to 100, the same
			// value Import uses when the audio config has no volume.
			this.editBrakeTriggerValue1.SetParameters(20, 90, 75, 0, 1);
			this.editBrakeTriggerValue2.SetParameters(20, 90, 90, 0, 1);
			this.editBrakeVolume.SetParameters(0, 200, 100, 0, 1);
			this.editEngineOffDelay.SetParameters(1, 60, 5, 0, 1);
			this.editOverloadDelay.SetParameters(0, 10, 5, 0, 1);
			this.editTurboVolume.SetParameters(0, 200, 100, 0, 1);
			this.editThrottleDelay.SetParameters(21, 179, 100, 0, 1);
			// The bands span 21 to 179, the same bounds given to SetParameters, with 100 inside
			// Normal; 100 is also the fallback Import and GetModified use when TorqueDelay has no
			// value.
			this.editThrottleDelay.Ranges.AddRange(new EditRange[]
			{
				new EditRange(21, 99, SR.EngineResponse_Slow),
				new EditRange(99, 101, SR.EngineResponse_Normal),
				new EditRange(101, 179, SR.EngineResponse_Fast)
			});
			this.editBarAfterSpeedPercent.SetParameters(10, 90, 58, 0, 1);

			// Global
			this.switchBrakeEnabled.EditValueChanged += new EventHandler(ValueChanged);
			this.editBrakeTriggerValue1.ValueChanged += new EventHandler(ValueChanged);
			this.editBrakeTriggerValue2.ValueChanged += new EventHandler(ValueChanged);
			this.editBrakeVolume.ValueChanged += new EventHandler(ValueChanged);
			this.editTurboVolume.ValueChanged += new EventHandler(ValueChanged);
			this.editThrottleDelay.ValueChanged += new EventHandler(ValueChanged);
			this.switchAutoOff.EditValueChanged += new EventHandler(ValueChanged);
			this.editEngineOffDelay.ValueChanged += new EventHandler(ValueChanged);
			this.switchValveTriggerEnabled.EditValueChanged += new EventHandler(ValueChanged);
			this.switchOverloadEnabled.EditValueChanged += new EventHandler(ValueChanged);
			this.editOverloadDelay.ValueChanged += new EventHandler(ValueChanged);
			this.switchGearboxEnabled.EditValueChanged += new EventHandler(ValueChanged);
			this.editBarAfterSpeedPercent.ValueChanged += new EventHandler(ValueChanged);

			panelTorqueParameters.Visible = false;
		}

		/// <summary>
		/// Shared handler for every editor; it does nothing but ask the base panel to refresh its
		/// modified state.
		/// </summary>
		private void ValueChanged(object sender, EventArgs e)
		{
			this.UpdateModified();
		}

		/// <summary>
		/// Folds the brake switch and effect combo into one value: switch on with ForwardOnly
		/// selected gives ForwardOnly, switch off gives Disabled whatever the combo shows.
		/// </summary>
		private BrakeMode BrakeMode
		{
			get { return this.switchBrakeEnabled.IsOn ? ((BrakeEffectModeData)this.cmbBrakeEffect.SelectedItem).Data : BrakeMode.Disabled; }
			set
			{
				// Disabled means the brake is off. The effect box is reset to ForwardOnly so that
				// turning the brake back on starts from that effect.
				if (value == BrakeMode.Disabled)
				{
					this.switchBrakeEnabled.IsOn = false;
					this.cmbBrakeEffect.SelectedItem = new BrakeEffectModeData(BrakeMode.ForwardOnly);
				}
				else
				{
					this.switchBrakeEnabled.IsOn = true;
					this.cmbBrakeEffect.SelectedItem = new BrakeEffectModeData(value);
				}
			}
		}
		
		#region Methods

		/// <summary>
		/// Compares with the same conversions and fallbacks Import uses, so right after Import this
		/// returns false unless the base reports a change. With no device config it returns false
		/// before any audio setting is compared.
		/// </summary>
		protected override bool GetModified()
		{
			if (base.GetModified()) return true;
			
			DeviceConfig deviceConfig = this.deviceConfig as DeviceConfig;
			AudioConfig audioConfig = this.audioConfig as AudioConfig;

			if (deviceConfig == null) return false;
			if (this.BrakeMode != deviceConfig.BrakeEnabled) return true;
			if (this.editBrakeTriggerValue1.Value != deviceConfig.BreakTriggerValue1) return true;
			if (this.editBrakeTriggerValue2.Value != deviceConfig.BreakTriggerValue2) return true;
			if (this.editBrakeVolume.Value != (audioConfig != null && audioConfig.VolumeBrake.HasValue ? audioConfig.VolumeBrake.Value : 100)) return true;
			if (this.editTurboVolume.Value != (audioConfig != null && audioConfig.VolumeTurbo.HasValue ? audioConfig.VolumeTurbo.Value : 100)) return true;
			if (this.editThrottleDelay.Value != (audioConfig != null && audioConfig.TorqueDelay.HasValue ? audioConfig.TorqueDelay.Value : 100)) return true;
			// Off is stored as -2 milliseconds; on converts seconds to milliseconds, e.g. 5
			// becomes 5000.
			if ((this.switchAutoOff.IsOn ? (int)(this.editEngineOffDelay.Value * 1000d) : (int)-2) != deviceConfig.EngineOffDelay) return true;
			if (this.switchValveTriggerEnabled.IsOn != (deviceConfig.ValveAudioId != 0)) return true;

			if (audioConfig == null) return false;
			if (this.switchOverloadEnabled.IsOn != audioConfig.OverloadEnabled) return true;
			// The stored delay is rounded to whole seconds before comparing; Math.Round rounds
			// halves to even, so 2500 ms gives 2 and 3500 ms gives 4.
			if (this.editOverloadDelay.Value != (int)Math.Round((double)audioConfig.OverloadDelay / 1000)) return true;
			if (this.switchGearboxEnabled.IsOn != audioConfig.GearboxConfig.Enabled) return true;
			if (this.editBarAfterSpeedPercent.Value != audioConfig.GearboxConfig.ShiftFinishSpeedPercent) return true;
			
			return false;
		}

		/// <summary>
		/// The finally block makes base.Import run even if filling a control throws.
		/// </summary>
		public override void Import()
		{
			try
			{
				DeviceConfig deviceConfig = this.deviceConfig as DeviceConfig;
				AudioConfig audioConfig = this.audioConfig as AudioConfig;
				// With no device config, brake, valve and auto-off are reset to defaults, and the
				// brake switch is locked off. The volumes and the throttle delay come from the audio
				// config, which Export writes them to, with or without a device config.
				if (deviceConfig == null)
				{
					this.switchBrakeEnabled.Enabled = false;
					this.switchBrakeEnabled.IsOn = false;
					this.editBrakeTriggerValue1.SetDefault();
					this.editBrakeTriggerValue2.SetDefault();
					this.switchValveTriggerEnabled.IsOn = false;
					this.switchAutoOff.IsOn = false;
					this.editEngineOffDelay.SetDefault();
				}
				else
				{
					this.switchBrakeEnabled.Enabled = true;
					this.BrakeMode = deviceConfig.BrakeEnabled;
					this.editBrakeTriggerValue1.Value = deviceConfig.BreakTriggerValue1;
					this.editBrakeTriggerValue2.Value = deviceConfig.BreakTriggerValue2;
					this.switchValveTriggerEnabled.IsOn = deviceConfig.ValveAudioId > 0;
					// Any value above zero means auto-off is on, e.g. 5000 ms shows as 5 s and
					// 1499 ms as 1 s; zero or below, including the -2 that Export writes, turns
					// the switch off and resets the bar.
					if (deviceConfig.EngineOffDelay > 0)
					{
						this.switchAutoOff.IsOn = true;
						this.editEngineOffDelay.Value = (int)Math.Round((double)deviceConfig.EngineOffDelay / (double)1000);
					}
					else
					{
						this.switchAutoOff.IsOn = false;
						this.editEngineOffDelay.SetDefault();
					}
				}
				this.editBrakeVolume.Value = audioConfig != null && audioConfig.VolumeBrake.HasValue ? audioConfig.VolumeBrake.Value : 100;
				this.editTurboVolume.Value = audioConfig != null && audioConfig.VolumeTurbo.HasValue ? audioConfig.VolumeTurbo.Value : 100;
				this.editThrottleDelay.Value = audioConfig != null && audioConfig.TorqueDelay.HasValue ? audioConfig.TorqueDelay.Value : 100;
				if (audioConfig == null)
				{
					this.switchOverloadEnabled.IsOn = false;
					this.editOverloadDelay.SetDefault();
					this.switchGearboxEnabled.Enabled = false;
					this.switchGearboxEnabled.IsOn = false;
					this.editBarAfterSpeedPercent.SetDefault();
				}
				else
				{
					// When overload is unsupported the switch is disabled and off but the delay is
					// still loaded, so Export writes it back as whole seconds; Export also derives
					// OverloadSupported from the switch's Enabled state, so the flag round-trips.
					if (audioConfig.OverloadSupported)
					{
						this.labelOverloadSupported.Text = "";
						this.switchOverloadEnabled.Enabled = true;
						this.switchOverloadEnabled.IsOn = audioConfig.OverloadEnabled;
						this.editOverloadDelay.Value = (int)Math.Round((double)audioConfig.OverloadDelay / 1000);
					}
					else
					{
						this.labelOverloadSupported.Text = SR.NotSupportedByCurrentSound;
						this.switchOverloadEnabled.Enabled = false;
						this.switchOverloadEnabled.IsOn = false;
						this.editOverloadDelay.Value = (int)Math.Round((double)audioConfig.OverloadDelay / 1000);
					}

					// Gearbox settings need valid firmware of version 1.9.0 or later to be
					// editable; otherwise the controls are disabled and the tip shown, but the
					// stored values are still loaded so Export writes them back unchanged.
					if (this.device != null && this.device.Information.FirmwareIsValid
						&& this.device.Information.FirmwareVersion >= new Version(1, 9, 0))
					{
						this.labelGearboxTip.Visible = false;
						this.switchGearboxEnabled.Enabled = true;
						this.editBarAfterSpeedPercent.Enabled = true;
						this.switchGearboxEnabled.IsOn = audioConfig.GearboxConfig.Enabled;
						this.editBarAfterSpeedPercent.Value = audioConfig.GearboxConfig.ShiftFinishSpeedPercent;
					}
					else
					{
						this.labelGearboxTip.Visible = true;
						this.switchGearboxEnabled.Enabled = false;
						this.editBarAfterSpeedPercent.Enabled = false;

						this.switchGearboxEnabled.IsOn = audioConfig.GearboxConfig.Enabled;
						this.editBarAfterSpeedPercent.Value = audioConfig.GearboxConfig.ShiftFinishSpeedPercent;
					}
				}
			}
			finally
			{
				base.Import();
			}
		}

		/// <summary>
		/// Device settings are written only when deviceConfig is a DeviceConfig and audio settings
		/// only when audioConfig is an AudioConfig; the early return still runs base.Export through
		/// finally.
		/// </summary>
		public override void Export()
		{
			try
			{
				DeviceConfig deviceConfig = this.deviceConfig as DeviceConfig;
				if (deviceConfig != null)
				{
					deviceConfig.BrakeEnabled = this.BrakeMode;
					deviceConfig.BreakTriggerValue1 = (byte)this.editBrakeTriggerValue1.Value;
					deviceConfig.BreakTriggerValue2 = (byte)this.editBrakeTriggerValue2.Value;
					// Any nonzero audio id reads back as on, so a stored id other than 1 is
					// written back as 1.
					deviceConfig.ValveAudioId = (byte)(this.switchValveTriggerEnabled.IsOn ? 1 : 0);
					// Seconds become milliseconds when on, e.g. 5 gives 5000; -2 marks auto-off as
					// disabled, which Import reads back as off.
					deviceConfig.EngineOffDelay = this.switchAutoOff.IsOn ? (int)(this.editEngineOffDelay.Value * 1000d) : -2;
				}
				AudioConfig audioConfig = this.audioConfig as AudioConfig;
				if (audioConfig == null) return;
				audioConfig.OverloadSupported = this.switchOverloadEnabled.Enabled;
				audioConfig.OverloadEnabled = this.switchOverloadEnabled.IsOn;
				// Seconds to milliseconds; the bar's upper bound of 10 gives 10000, which fits a
				// ushort.
				audioConfig.OverloadDelay = (ushort)(this.editOverloadDelay.Value * (float)1000);
				audioConfig.VolumeBrake = (byte)this.editBrakeVolume.Value;
				audioConfig.VolumeTurbo = (byte)this.editTurboVolume.Value;
				audioConfig.TorqueDelay = (byte)this.editThrottleDelay.Value;
				
				var gearboxConfig = audioConfig.GearboxConfig;
				gearboxConfig.Enabled = this.switchGearboxEnabled.IsOn;
				gearboxConfig.ShiftFinishSpeedPercent = (byte)this.editBarAfterSpeedPercent.Value;
				// The edited copy is assigned back so the change reaches audioConfig even when the
				// property hands out a value copy.
				audioConfig.GearboxConfig = gearboxConfig;
			}
			finally
			{
				base.Export();
			}
		}

		#endregion

		#region Designer

		/// <summary>
		/// Disposes the component container when disposing is true, then lets the base release the
		/// rest.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null)) components.Dispose();
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds the nested control tree, taking most sizes, texts and fonts from the resource
		/// file; layout is suspended on each container while children are added and resumed at the
		/// end, and the hidden chart's Y axis is fixed to 0 through 800.
		/// </summary>
		private void InitializeComponent()
		{

			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SelneRia.UI.Devices.EssVersion1.EssPro.PanelThrottle));
			DevExpress.XtraEditors.LabelControl labelControl6;
			DevExpress.XtraCharts.XYDiagram xyDiagram1 = new DevExpress.XtraCharts.XYDiagram();
			DevExpress.XtraCharts.Series series1 = new DevExpress.XtraCharts.Series();
			DevExpress.XtraCharts.SplineSeriesView splineSeriesView1 = new DevExpress.XtraCharts.SplineSeriesView();
			DevExpress.XtraCharts.SplineSeriesView splineSeriesView2 = new DevExpress.XtraCharts.SplineSeriesView();
			this.switchBrakeEnabled = new DevExpress.XtraEditors.ToggleSwitch();
			this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
			this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
			this.switchValveTriggerEnabled = new DevExpress.XtraEditors.ToggleSwitch();
			this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
			this.switchAutoOff = new DevExpress.XtraEditors.ToggleSwitch();
			this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
			this.label4 = new System.Windows.Forms.Label();
			this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
			this.panelBrakeVolume = new SelneRia.UI.Controls.PanelControl();
			this.editBrakeVolume = new SelneRia.Controls.EditBar();
			this.cmbBrakeEffect = new DevExpress.XtraEditors.ComboBoxEdit();
			this.panelBrakeTriggerValue = new SelneRia.UI.Controls.PanelControl();
			this.editBrakeTriggerValue2 = new SelneRia.Controls.EditBar();
			this.editBrakeTriggerValue1 = new SelneRia.Controls.EditBar();
			this.label1 = new System.Windows.Forms.Label();
			this.panelControl2 = new DevExpress.XtraEditors.PanelControl();
			this.panelEngineOffDelay = new SelneRia.UI.Controls.PanelControl();
			this.editEngineOffDelay = new SelneRia.Controls.EditBar();
			this.label2 = new System.Windows.Forms.Label();
			this.panelControl5 = new DevExpress.XtraEditors.PanelControl();
			this.labelOverloadSupported = new DevExpress.XtraEditors.LabelControl();
			this.panelOverload = new SelneRia.UI.Controls.PanelControl();
			this.editOverloadDelay = new SelneRia.Controls.EditBar();
			this.switchOverloadEnabled = new DevExpress.XtraEditors.ToggleSwitch();
			this.labelControl9 = new DevExpress.XtraEditors.LabelControl();
			this.label3 = new System.Windows.Forms.Label();
			this.panelControl6 = new DevExpress.XtraEditors.PanelControl();
			this.panelTurboVolume = new SelneRia.UI.Controls.PanelControl();
			this.editTurboVolume = new SelneRia.Controls.EditBar();
			this.label5 = new System.Windows.Forms.Label();
			this.panelControl4 = new DevExpress.XtraEditors.PanelControl();
			this.editThrottleDelay = new SelneRia.Controls.RangeEditBar();
			this.label6 = new System.Windows.Forms.Label();
			this.panelControl3 = new DevExpress.XtraEditors.PanelControl();
			this.editBarAfterSpeedPercent = new SelneRia.Controls.EditBar();
			this.labelGearboxTip = new DevExpress.XtraEditors.LabelControl();
			this.switchGearboxEnabled = new DevExpress.XtraEditors.ToggleSwitch();
			this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
			this.panelTorqueParameters = new DevExpress.XtraEditors.PanelControl();
			this.chartControl1 = new DevExpress.XtraCharts.ChartControl();
			labelControl6 = new DevExpress.XtraEditors.LabelControl();
			((System.ComponentModel.ISupportInitialize)(this.panelContent)).BeginInit();
			this.panelContent.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.switchBrakeEnabled.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.switchValveTriggerEnabled.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.switchAutoOff.Properties)).BeginInit();
			this.flowLayoutPanel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
			this.panelControl1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.panelBrakeVolume)).BeginInit();
			this.panelBrakeVolume.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.cmbBrakeEffect.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.panelBrakeTriggerValue)).BeginInit();
			this.panelBrakeTriggerValue.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
			this.panelControl2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.panelEngineOffDelay)).BeginInit();
			this.panelEngineOffDelay.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.panelControl5)).BeginInit();
			this.panelControl5.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.panelOverload)).BeginInit();
			this.panelOverload.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.switchOverloadEnabled.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.panelControl6)).BeginInit();
			this.panelControl6.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.panelTurboVolume)).BeginInit();
			this.panelTurboVolume.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.panelControl4)).BeginInit();
			this.panelControl4.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.panelControl3)).BeginInit();
			this.panelControl3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.switchGearboxEnabled.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.panelTorqueParameters)).BeginInit();
			this.panelTorqueParameters.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.chartControl1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(xyDiagram1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(series1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(splineSeriesView1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(splineSeriesView2)).BeginInit();
			this.SuspendLayout();
			// 
			// panelContent
			// 
			resources.ApplyResources(this.panelContent, "panelContent");
			this.panelContent.Controls.Add(this.flowLayoutPanel1);
			// 
			// labelControl6
			// 
			resources.ApplyResources(labelControl6, "labelControl6");
			labelControl6.Appearance.DisabledImage = ((System.Drawing.Image)(resources.GetObject("labelControl6.Appearance.DisabledImage")));
			labelControl6.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl6.Appearance.Font")));
			labelControl6.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("labelControl6.Appearance.GradientMode")));
			labelControl6.Appearance.HoverImage = ((System.Drawing.Image)(resources.GetObject("labelControl6.Appearance.HoverImage")));
			labelControl6.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("labelControl6.Appearance.Image")));
			labelControl6.Appearance.PressedImage = ((System.Drawing.Image)(resources.GetObject("labelControl6.Appearance.PressedImage")));
			labelControl6.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			labelControl6.Name = "labelControl6";
			// 
			// switchBrakeEnabled
			// 
			resources.ApplyResources(this.switchBrakeEnabled, "switchBrakeEnabled");
			this.switchBrakeEnabled.Name = "switchBrakeEnabled";
			this.switchBrakeEnabled.Properties.AccessibleDescription = resources.GetString("switchBrakeEnabled.Properties.AccessibleDescription");
			this.switchBrakeEnabled.Properties.AccessibleName = resources.GetString("switchBrakeEnabled.Properties.AccessibleName");
			this.switchBrakeEnabled.Properties.AllowFocused = false;
			this.switchBrakeEnabled.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("switchBrakeEnabled.Properties.Appearance.Font")));
			this.switchBrakeEnabled.Properties.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("switchBrakeEnabled.Properties.Appearance.GradientMode")));
			this.switchBrakeEnabled.Properties.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("switchBrakeEnabled.Properties.Appearance.Image")));
			this.switchBrakeEnabled.Properties.Appearance.Options.UseFont = true;
			this.switchBrakeEnabled.Properties.AutoHeight = ((bool)(resources.GetObject("switchBrakeEnabled.Properties.AutoHeight")));
			this.switchBrakeEnabled.Properties.OffText = resources.GetString("switchBrakeEnabled.Properties.OffText");
			this.switchBrakeEnabled.Properties.OnText = resources.GetString("switchBrakeEnabled.Properties.OnText");
			// 
			// labelControl1
			// 
			resources.ApplyResources(this.labelControl1, "labelControl1");
			this.labelControl1.Appearance.DisabledImage = ((System.Drawing.Image)(resources.GetObject("labelControl1.Appearance.DisabledImage")));
			this.labelControl1.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl1.Appearance.Font")));
			this.labelControl1.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("labelControl1.Appearance.GradientMode")));
			this.labelControl1.Appearance.HoverImage = ((System.Drawing.Image)(resources.GetObject("labelControl1.Appearance.HoverImage")));
			this.labelControl1.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("labelControl1.Appearance.Image")));
			this.labelControl1.Appearance.PressedImage = ((System.Drawing.Image)(resources.GetObject("labelControl1.Appearance.PressedImage")));
			this.labelControl1.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.labelControl1.Name = "labelControl1";
			// 
			// labelControl4
			// 
			resources.ApplyResources(this.labelControl4, "labelControl4");
			this.labelControl4.Appearance.DisabledImage = ((System.Drawing.Image)(resources.GetObject("labelControl4.Appearance.DisabledImage")));
			this.labelControl4.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl4.Appearance.Font")));
			this.labelControl4.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("labelControl4.Appearance.GradientMode")));
			this.labelControl4.Appearance.HoverImage = ((System.Drawing.Image)(resources.GetObject("labelControl4.Appearance.HoverImage")));
			this.labelControl4.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("labelControl4.Appearance.Image")));
			this.labelControl4.Appearance.PressedImage = ((System.Drawing.Image)(resources.GetObject("labelControl4.Appearance.PressedImage")));
			this.labelControl4.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.labelControl4.Name = "labelControl4";
			// 
			// switchValveTriggerEnabled
			// 
			resources.ApplyResources(this.switchValveTriggerEnabled, "switchValveTriggerEnabled");
			this.switchValveTriggerEnabled.Name = "switchValveTriggerEnabled";
			this.switchValveTriggerEnabled.Properties.AccessibleDescription = resources.GetString("switchValveTriggerEnabled.Properties.AccessibleDescription");
			this.switchValveTriggerEnabled.Properties.AccessibleName = resources.GetString("switchValveTriggerEnabled.Properties.AccessibleName");
			this.switchValveTriggerEnabled.Properties.AllowFocused = false;
			this.switchValveTriggerEnabled.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("switchValveTriggerEnabled.Properties.Appearance.Font")));
			this.switchValveTriggerEnabled.Properties.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("switchValveTriggerEnabled.Properties.Appearance.GradientMode")));
			this.switchValveTriggerEnabled.Properties.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("switchValveTriggerEnabled.Properties.Appearance.Image")));
			this.switchValveTriggerEnabled.Properties.Appearance.Options.UseFont = true;
			this.switchValveTriggerEnabled.Properties.AutoHeight = ((bool)(resources.GetObject("switchValveTriggerEnabled.Properties.AutoHeight")));
			this.switchValveTriggerEnabled.Properties.OffText = resources.GetString("switchValveTriggerEnabled.Properties.OffText");
			this.switchValveTriggerEnabled.Properties.OnText = resources.GetString("switchValveTriggerEnabled.Properties.OnText");
			// 
			// labelControl8
			// 
			resources.ApplyResources(this.labelControl8, "labelControl8");
			this.labelControl8.Appearance.DisabledImage = ((System.Drawing.Image)(resources.GetObject("labelControl8.Appearance.DisabledImage")));
			this.labelControl8.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl8.Appearance.Font")));
			this.labelControl8.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("labelControl8.Appearance.GradientMode")));
			this.labelControl8.Appearance.HoverImage = ((System.Drawing.Image)(resources.GetObject("labelControl8.Appearance.HoverImage")));
			this.labelControl8.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("labelControl8.Appearance.Image")));
			this.labelControl8.Appearance.PressedImage = ((System.Drawing.Image)(resources.GetObject("labelControl8.Appearance.PressedImage")));
			this.labelControl8.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.labelControl8.Name = "labelControl8";
			// 
			// switchAutoOff
			// 
			resources.ApplyResources(this.switchAutoOff, "switchAutoOff");
			this.switchAutoOff.Name = "switchAutoOff";
			this.switchAutoOff.Properties.AccessibleDescription = resources.GetString("switchAutoOff.Properties.AccessibleDescription");
			this.switchAutoOff.Properties.AccessibleName = resources.GetString("switchAutoOff.Properties.AccessibleName");
			this.switchAutoOff.Properties.AllowFocused = false;
			this.switchAutoOff.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("switchAutoOff.Properties.Appearance.Font")));
			this.switchAutoOff.Properties.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("switchAutoOff.Properties.Appearance.GradientMode")));
			this.switchAutoOff.Properties.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("switchAutoOff.Properties.Appearance.Image")));
			this.switchAutoOff.Properties.Appearance.Options.UseFont = true;
			this.switchAutoOff.Properties.AutoHeight = ((bool)(resources.GetObject("switchAutoOff.Properties.AutoHeight")));
			this.switchAutoOff.Properties.OffText = resources.GetString("switchAutoOff.Properties.OffText");
			this.switchAutoOff.Properties.OnText = resources.GetString("switchAutoOff.Properties.OnText");
			// 
			// flowLayoutPanel1
			// 
			resources.ApplyResources(this.flowLayoutPanel1, "flowLayoutPanel1");
			this.flowLayoutPanel1.Controls.Add(this.label4);
			this.flowLayoutPanel1.Controls.Add(this.panelControl1);
			this.flowLayoutPanel1.Controls.Add(this.label1);
			this.flowLayoutPanel1.Controls.Add(this.panelControl2);
			this.flowLayoutPanel1.Controls.Add(this.label2);
			this.flowLayoutPanel1.Controls.Add(this.panelControl5);
			this.flowLayoutPanel1.Controls.Add(this.label3);
			this.flowLayoutPanel1.Controls.Add(this.panelControl6);
			this.flowLayoutPanel1.Controls.Add(this.label5);
			this.flowLayoutPanel1.Controls.Add(this.panelControl4);
			this.flowLayoutPanel1.Controls.Add(this.label6);
			this.flowLayoutPanel1.Controls.Add(this.panelControl3);
			this.flowLayoutPanel1.Controls.Add(this.panelTorqueParameters);
			this.flowLayoutPanel1.Name = "flowLayoutPanel1";
			// 
			// label4
			// 
			resources.ApplyResources(this.label4, "label4");
			this.label4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(81)))), ((int)(((byte)(81)))), ((int)(((byte)(81)))));
			this.label4.Name = "label4";
			// 
			// panelControl1
			// 
			resources.ApplyResources(this.panelControl1, "panelControl1");
			this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.panelControl1.Controls.Add(this.panelBrakeVolume);
			this.panelControl1.Controls.Add(this.cmbBrakeEffect);
			this.panelControl1.Controls.Add(this.switchBrakeEnabled);
			this.panelControl1.Controls.Add(this.labelControl1);
			this.panelControl1.Controls.Add(this.panelBrakeTriggerValue);
			this.panelControl1.Name = "panelControl1";
			// 
			// panelBrakeVolume
			// 
			resources.ApplyResources(this.panelBrakeVolume, "panelBrakeVolume");
			this.panelBrakeVolume.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.panelBrakeVolume.Controls.Add(this.editBrakeVolume);
			this.panelBrakeVolume.Name = "panelBrakeVolume";
			// 
			// editBrakeVolume
			// 
			resources.ApplyResources(this.editBrakeVolume, "editBrakeVolume");
			this.editBrakeVolume.Name = "editBrakeVolume";
			this.editBrakeVolume.ReadOnly = false;
			this.editBrakeVolume.Value = 0F;
			// 
			// cmbBrakeEffect
			// 
			resources.ApplyResources(this.cmbBrakeEffect, "cmbBrakeEffect");
			this.cmbBrakeEffect.Name = "cmbBrakeEffect";
			this.cmbBrakeEffect.Properties.AccessibleDescription = resources.GetString("cmbBrakeEffect.Properties.AccessibleDescription");
			this.cmbBrakeEffect.Properties.AccessibleName = resources.GetString("cmbBrakeEffect.Properties.AccessibleName");
			this.cmbBrakeEffect.Properties.AllowFocused = false;
			this.cmbBrakeEffect.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("cmbBrakeEffect.Properties.Appearance.Font")));
			this.cmbBrakeEffect.Properties.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("cmbBrakeEffect.Properties.Appearance.GradientMode")));
			this.cmbBrakeEffect.Properties.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("cmbBrakeEffect.Properties.Appearance.Image")));
			this.cmbBrakeEffect.Properties.Appearance.Options.UseFont = true;
			this.cmbBrakeEffect.Properties.AutoHeight = ((bool)(resources.GetObject("cmbBrakeEffect.Properties.AutoHeight")));
			this.cmbBrakeEffect.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cmbBrakeEffect.Properties.Buttons"))))});
			this.cmbBrakeEffect.Properties.NullValuePrompt = resources.GetString("cmbBrakeEffect.Properties.NullValuePrompt");
			this.cmbBrakeEffect.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("cmbBrakeEffect.Properties.NullValuePromptShowForEmptyValue")));
			// 
			// panelBrakeTriggerValue
			// 
			resources.ApplyResources(this.panelBrakeTriggerValue, "panelBrakeTriggerValue");
			this.panelBrakeTriggerValue.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.panelBrakeTriggerValue.Controls.Add(this.editBrakeTriggerValue2);
			this.panelBrakeTriggerValue.Controls.Add(this.editBrakeTriggerValue1);
			this.panelBrakeTriggerValue.Name = "panelBrakeTriggerValue";
			// 
			// editBrakeTriggerValue2
			// 
			resources.ApplyResources(this.editBrakeTriggerValue2, "editBrakeTriggerValue2");
			this.editBrakeTriggerValue2.Name = "editBrakeTriggerValue2";
			this.editBrakeTriggerValue2.ReadOnly = false;
			this.editBrakeTriggerValue2.Value = 0F;
			// 
			// editBrakeTriggerValue1
			// 
			resources.ApplyResources(this.editBrakeTriggerValue1, "editBrakeTriggerValue1");
			this.editBrakeTriggerValue1.Name = "editBrakeTriggerValue1";
			this.editBrakeTriggerValue1.ReadOnly = false;
			this.editBrakeTriggerValue1.Value = 0F;
			// 
			// label1
			// 
			resources.ApplyResources(this.label1, "label1");
			this.label1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(81)))), ((int)(((byte)(81)))), ((int)(((byte)(81)))));
			this.label1.Name = "label1";
			// 
			// panelControl2
			// 
			resources.ApplyResources(this.panelControl2, "panelControl2");
			this.panelControl2.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.panelControl2.Controls.Add(this.switchAutoOff);
			this.panelControl2.Controls.Add(this.panelEngineOffDelay);
			this.panelControl2.Controls.Add(this.labelControl8);
			this.panelControl2.Name = "panelControl2";
			// 
			// panelEngineOffDelay
			// 
			resources.ApplyResources(this.panelEngineOffDelay, "panelEngineOffDelay");
			this.panelEngineOffDelay.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.panelEngineOffDelay.Controls.Add(this.editEngineOffDelay);
			this.panelEngineOffDelay.Name = "panelEngineOffDelay";
			// 
			// editEngineOffDelay
			// 
			resources.ApplyResources(this.editEngineOffDelay, "editEngineOffDelay");
			this.editEngineOffDelay.Name = "editEngineOffDelay";
			this.editEngineOffDelay.ReadOnly = false;
			this.editEngineOffDelay.Value = 0F;
			// 
			// label2
			// 
			resources.ApplyResources(this.label2, "label2");
			this.label2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(81)))), ((int)(((byte)(81)))), ((int)(((byte)(81)))));
			this.label2.Name = "label2";
			// 
			// panelControl5
			// 
			resources.ApplyResources(this.panelControl5, "panelControl5");
			this.panelControl5.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.panelControl5.Controls.Add(this.labelOverloadSupported);
			this.panelControl5.Controls.Add(this.panelOverload);
			this.panelControl5.Controls.Add(this.switchOverloadEnabled);
			this.panelControl5.Controls.Add(this.labelControl9);
			this.panelControl5.Name = "panelControl5";
			// 
			// labelOverloadSupported
			// 
			resources.ApplyResources(this.labelOverloadSupported, "labelOverloadSupported");
			this.labelOverloadSupported.Appearance.DisabledImage = ((System.Drawing.Image)(resources.GetObject("labelOverloadSupported.Appearance.DisabledImage")));
			this.labelOverloadSupported.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelOverloadSupported.Appearance.Font")));
			this.labelOverloadSupported.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("labelOverloadSupported.Appearance.GradientMode")));
			this.labelOverloadSupported.Appearance.HoverImage = ((System.Drawing.Image)(resources.GetObject("labelOverloadSupported.Appearance.HoverImage")));
			this.labelOverloadSupported.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("labelOverloadSupported.Appearance.Image")));
			this.labelOverloadSupported.Appearance.PressedImage = ((System.Drawing.Image)(resources.GetObject("labelOverloadSupported.Appearance.PressedImage")));
			this.labelOverloadSupported.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
			this.labelOverloadSupported.Name = "labelOverloadSupported";
			// 
			// panelOverload
			// 
			resources.ApplyResources(this.panelOverload, "panelOverload");
			this.panelOverload.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.panelOverload.Controls.Add(this.editOverloadDelay);
			this.panelOverload.Name = "panelOverload";
			// 
			// editOverloadDelay
			// 
			resources.ApplyResources(this.editOverloadDelay, "editOverloadDelay");
			this.editOverloadDelay.Name = "editOverloadDelay";
			this.editOverloadDelay.ReadOnly = false;
			this.editOverloadDelay.Value = 0F;
			// 
			// switchOverloadEnabled
			// 
			resources.ApplyResources(this.switchOverloadEnabled, "switchOverloadEnabled");
			this.switchOverloadEnabled.Name = "switchOverloadEnabled";
			this.switchOverloadEnabled.Properties.AccessibleDescription = resources.GetString("switchOverloadEnabled.Properties.AccessibleDescription");
			this.switchOverloadEnabled.Properties.AccessibleName = resources.GetString("switchOverloadEnabled.Properties.AccessibleName");
			this.switchOverloadEnabled.Properties.AllowFocused = false;
			this.switchOverloadEnabled.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("switchOverloadEnabled.Properties.Appearance.Font")));
			this.switchOverloadEnabled.Properties.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("switchOverloadEnabled.Properties.Appearance.GradientMode")));
			this.switchOverloadEnabled.Properties.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("switchOverloadEnabled.Properties.Appearance.Image")));
			this.switchOverloadEnabled.Properties.Appearance.Options.UseFont = true;
			this.switchOverloadEnabled.Properties.AutoHeight = ((bool)(resources.GetObject("switchOverloadEnabled.Properties.AutoHeight")));
			this.switchOverloadEnabled.Properties.OffText = resources.GetString("switchOverloadEnabled.Properties.OffText");
			this.switchOverloadEnabled.Properties.OnText = resources.GetString("switchOverloadEnabled.Properties.OnText");
			// 
			// labelControl9
			// 
			resources.ApplyResources(this.labelControl9, "labelControl9");
			this.labelControl9.Appearance.DisabledImage = ((System.Drawing.Image)(resources.GetObject("labelControl9.Appearance.DisabledImage")));
			this.labelControl9.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl9.Appearance.Font")));
			this.labelControl9.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("labelControl9.Appearance.GradientMode")));
			this.labelControl9.Appearance.HoverImage = ((System.Drawing.Image)(resources.GetObject("labelControl9.Appearance.HoverImage")));
			this.labelControl9.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("labelControl9.Appearance.Image")));
			this.labelControl9.Appearance.PressedImage = ((System.Drawing.Image)(resources.GetObject("labelControl9.Appearance.PressedImage")));
			this.labelControl9.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.labelControl9.Name = "labelControl9";
			// 
			// label3
			// 
			resources.ApplyResources(this.label3, "label3");
			this.label3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(81)))), ((int)(((byte)(81)))), ((int)(((byte)(81)))));
			this.label3.Name = "label3";
			// 
			// panelControl6
			// 
			resources.ApplyResources(this.panelControl6, "panelControl6");
			this.panelControl6.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.panelControl6.Controls.Add(this.panelTurboVolume);
			this.panelControl6.Controls.Add(this.switchValveTriggerEnabled);
			this.panelControl6.Controls.Add(this.labelControl4);
			this.panelControl6.Name = "panelControl6";
			// 
			// panelTurboVolume
			// 
			resources.ApplyResources(this.panelTurboVolume, "panelTurboVolume");
			this.panelTurboVolume.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.panelTurboVolume.Controls.Add(this.editTurboVolume);
			this.panelTurboVolume.Name = "panelTurboVolume";
			// 
			// editTurboVolume
			// 
			resources.ApplyResources(this.editTurboVolume, "editTurboVolume");
			this.editTurboVolume.Name = "editTurboVolume";
			this.editTurboVolume.ReadOnly = false;
			this.editTurboVolume.Value = 0F;
			// 
			// label5
			// 
			resources.ApplyResources(this.label5, "label5");
			this.label5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(81)))), ((int)(((byte)(81)))), ((int)(((byte)(81)))));
			this.label5.Name = "label5";
			// 
			// panelControl4
			// 
			resources.ApplyResources(this.panelControl4, "panelControl4");
			this.panelControl4.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.panelControl4.Controls.Add(this.editThrottleDelay);
			this.panelControl4.Name = "panelControl4";
			// 
			// editThrottleDelay
			// 
			resources.ApplyResources(this.editThrottleDelay, "editThrottleDelay");
			this.editThrottleDelay.Name = "editThrottleDelay";
			this.editThrottleDelay.ReadOnly = false;
			this.editThrottleDelay.Value = 0F;
			// 
			// label6
			// 
			resources.ApplyResources(this.label6, "label6");
			this.label6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(81)))), ((int)(((byte)(81)))), ((int)(((byte)(81)))));
			this.label6.Name = "label6";
			// 
			// panelControl3
			// 
			resources.ApplyResources(this.panelControl3, "panelControl3");
			this.panelControl3.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.panelControl3.Controls.Add(this.editBarAfterSpeedPercent);
			this.panelControl3.Controls.Add(this.labelGearboxTip);
			this.panelControl3.Controls.Add(this.switchGearboxEnabled);
			this.panelControl3.Controls.Add(this.labelControl3);
			this.panelControl3.Name = "panelControl3";
			// 
			// editBarAfterSpeedPercent
			// 
			resources.ApplyResources(this.editBarAfterSpeedPercent, "editBarAfterSpeedPercent");
			this.editBarAfterSpeedPercent.Name = "editBarAfterSpeedPercent";
			this.editBarAfterSpeedPercent.ReadOnly = false;
			this.editBarAfterSpeedPercent.Value = 0F;
			// 
			// labelGearboxTip
			// 
			resources.ApplyResources(this.labelGearboxTip, "labelGearboxTip");
			this.labelGearboxTip.Appearance.DisabledImage = ((System.Drawing.Image)(resources.GetObject("labelGearboxTip.Appearance.DisabledImage")));
			this.labelGearboxTip.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelGearboxTip.Appearance.Font")));
			this.labelGearboxTip.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("labelGearboxTip.Appearance.ForeColor")));
			this.labelGearboxTip.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("labelGearboxTip.Appearance.GradientMode")));
			this.labelGearboxTip.Appearance.HoverImage = ((System.Drawing.Image)(resources.GetObject("labelGearboxTip.Appearance.HoverImage")));
			this.labelGearboxTip.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("labelGearboxTip.Appearance.Image")));
			this.labelGearboxTip.Appearance.PressedImage = ((System.Drawing.Image)(resources.GetObject("labelGearboxTip.Appearance.PressedImage")));
			this.labelGearboxTip.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
			this.labelGearboxTip.Name = "labelGearboxTip";
			// 
			// switchGearboxEnabled
			// 
			resources.ApplyResources(this.switchGearboxEnabled, "switchGearboxEnabled");
			this.switchGearboxEnabled.Name = "switchGearboxEnabled";
			this.switchGearboxEnabled.Properties.AccessibleDescription = resources.GetString("switchGearboxEnabled.Properties.AccessibleDescription");
			this.switchGearboxEnabled.Properties.AccessibleName = resources.GetString("switchGearboxEnabled.Properties.AccessibleName");
			this.switchGearboxEnabled.Properties.AllowFocused = false;
			this.switchGearboxEnabled.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("switchGearboxEnabled.Properties.Appearance.Font")));
			this.switchGearboxEnabled.Properties.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("switchGearboxEnabled.Properties.Appearance.GradientMode")));
			this.switchGearboxEnabled.Properties.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("switchGearboxEnabled.Properties.Appearance.Image")));
			this.switchGearboxEnabled.Properties.Appearance.Options.UseFont = true;
			this.switchGearboxEnabled.Properties.AutoHeight = ((bool)(resources.GetObject("switchGearboxEnabled.Properties.AutoHeight")));
			this.switchGearboxEnabled.Properties.OffText = resources.GetString("switchGearboxEnabled.Properties.OffText");
			this.switchGearboxEnabled.Properties.OnText = resources.GetString("switchGearboxEnabled.Properties.OnText");
			// 
			// labelControl3
			// 
			resources.ApplyResources(this.labelControl3, "labelControl3");
			this.labelControl3.Appearance.DisabledImage = ((System.Drawing.Image)(resources.GetObject("labelControl3.Appearance.DisabledImage")));
			this.labelControl3.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl3.Appearance.Font")));
			this.labelControl3.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("labelControl3.Appearance.GradientMode")));
			this.labelControl3.Appearance.HoverImage = ((System.Drawing.Image)(resources.GetObject("labelControl3.Appearance.HoverImage")));
			this.labelControl3.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("labelControl3.Appearance.Image")));
			this.labelControl3.Appearance.PressedImage = ((System.Drawing.Image)(resources.GetObject("labelControl3.Appearance.PressedImage")));
			this.labelControl3.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.labelControl3.Name = "labelControl3";
			// 
			// panelTorqueParameters
			// 
			resources.ApplyResources(this.panelTorqueParameters, "panelTorqueParameters");
			this.panelTorqueParameters.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.panelTorqueParameters.Controls.Add(labelControl6);
			this.panelTorqueParameters.Controls.Add(this.chartControl1);
			this.panelTorqueParameters.Name = "panelTorqueParameters";
			// 
			// chartControl1
			// 
			resources.ApplyResources(this.chartControl1, "chartControl1");
			this.chartControl1.AppearanceNameSerializable = "Dark";
			this.chartControl1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
			this.chartControl1.BorderOptions.Visible = false;
			xyDiagram1.AxisX.Visible = false;
			xyDiagram1.AxisX.VisibleInPanesSerializable = "-1";
			xyDiagram1.AxisX.WholeRange.AutoSideMargins = false;
			xyDiagram1.AxisX.WholeRange.SideMarginsValue = 0D;
			xyDiagram1.AxisY.Visible = false;
			xyDiagram1.AxisY.VisibleInPanesSerializable = "-1";
			xyDiagram1.AxisY.VisualRange.Auto = false;
			xyDiagram1.AxisY.VisualRange.MaxValueSerializable = "800";
			xyDiagram1.AxisY.VisualRange.MinValueSerializable = "0";
			xyDiagram1.AxisY.WholeRange.Auto = false;
			xyDiagram1.AxisY.WholeRange.MaxValueSerializable = "800";
			xyDiagram1.AxisY.WholeRange.MinValueSerializable = "0";
			this.chartControl1.Diagram = xyDiagram1;
			this.chartControl1.Legend.Visible = false;
			this.chartControl1.Name = "chartControl1";
			this.chartControl1.PaletteBaseColorNumber = 6;
			this.chartControl1.PaletteName = "Default";
			series1.ArgumentScaleType = DevExpress.XtraCharts.ScaleType.Numerical;
			resources.ApplyResources(series1, "series1");
			series1.ShowInLegend = false;
			series1.View = splineSeriesView1;
			this.chartControl1.SeriesSerializable = new DevExpress.XtraCharts.Series[] {
        series1};
			this.chartControl1.SeriesTemplate.View = splineSeriesView2;
			// 
			// PanelThrottle
			// 
			resources.ApplyResources(this, "$this");
			this.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("PanelThrottle.Appearance.Font")));
			this.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("PanelThrottle.Appearance.GradientMode")));
			this.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("PanelThrottle.Appearance.Image")));
			this.Appearance.Options.UseFont = true;
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.Name = "PanelThrottle";
			((System.ComponentModel.ISupportInitialize)(this.panelContent)).EndInit();
			this.panelContent.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.switchBrakeEnabled.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.switchValveTriggerEnabled.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.switchAutoOff.Properties)).EndInit();
			this.flowLayoutPanel1.ResumeLayout(false);
			this.flowLayoutPanel1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
			this.panelControl1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.panelBrakeVolume)).EndInit();
			this.panelBrakeVolume.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.cmbBrakeEffect.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.panelBrakeTriggerValue)).EndInit();
			this.panelBrakeTriggerValue.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
			this.panelControl2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.panelEngineOffDelay)).EndInit();
			this.panelEngineOffDelay.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.panelControl5)).EndInit();
			this.panelControl5.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.panelOverload)).EndInit();
			this.panelOverload.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.switchOverloadEnabled.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.panelControl6)).EndInit();
			this.panelControl6.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.panelTurboVolume)).EndInit();
			this.panelTurboVolume.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.panelControl4)).EndInit();
			this.panelControl4.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.panelControl3)).EndInit();
			this.panelControl3.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.switchGearboxEnabled.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.panelTorqueParameters)).EndInit();
			this.panelTorqueParameters.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(xyDiagram1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(splineSeriesView1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(series1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(splineSeriesView2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.chartControl1)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion
	}
}
