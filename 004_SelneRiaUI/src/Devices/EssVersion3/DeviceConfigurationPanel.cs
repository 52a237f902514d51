/*
 * Binds a configuration UI to one sound device. Assigning Device moves the Disposed subscription
 * to the new device, passes it to every detail panel and reloads their settings. When there is no
 * device or its firmware is invalid, the reload clears and disables navigation and gives the
 * panels a null config. Save checks every panel before exporting any, then uploads through
 * SaveConfig. If the device is disposed on another thread, the handler is marshalled to the UI
 * thread and clears the binding.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace SelneRia.UI.Devices.EssVersion3
{
	public class DeviceConfigurationPanel : ConfigurationPanel
	{
		private SelneRia.Devices.SoundDevice device = null;

		public DeviceConfigurationPanel()
			: base()
		{
			this.InitializeComponent();
		}

		public SelneRia.Devices.SoundDevice Device
		{
			get { return this.device; }
			set
			{
				// Assigning the same device again returns early, so no duplicate Disposed handler
				// is added.
				if (this.device == value)
				{
					return;
				}

				// Unhooking the old device first keeps a replaced device from later nulling this
				// panel.
				if (this.device != null)
				{
					this.device.Disposed -= new EventHandler(device_Disposed);
				}

				this.device = value;

				if (this.device != null)
				{
					this.device.Disposed += new EventHandler(device_Disposed);
				}

				// Update UI.
				if (this.device == null)
				{
					ShowMessage(SR.DeviceRemoved);
				}
				else
				{
					ShowMessage(null);
				}

				foreach (DetailPanel panel in this.detailPanels.Values)
				{
					panel.Device = this.device;
				}

				vehicle_ConfigChanged(this.device, EventArgs.Empty);
			}
		}

		private void device_Disposed(object sender, EventArgs e)
		{
			if (this.InvokeRequired)
			{
				// Invoke reruns this handler synchronously on the UI thread, where InvokeRequired
				// is false.
				this.Invoke(new EventHandler(device_Disposed), sender, e);
				return;
			}

			this.Device = null;
		}

		private void vehicle_ConfigChanged(object sender, EventArgs e)
		{
			SelneRia.IDeviceConfig config = null;

			if (this.device == null)
			{
				config = null;
				this.navigationBar.SelectedItem = null;
				this.navigationBar.Enabled = false;
				this.ShowMessage(SR.DeviceRemoved);
			}
			else if (!this.device.Information.FirmwareIsValid)
			{
				config = null;
				this.navigationBar.SelectedItem = null;
				this.navigationBar.Enabled = false;
				this.ShowMessage("Device firmware is invalid. Please upgrade firmware first.");
			}
			else
			{
				config = this.device.Config;
				this.navigationBar.Enabled = true;
				this.ShowMessage(null);
			}

			foreach (DetailPanel panel in this.detailPanels.Values)
			{
				// Every panel imports the same config, which is null in both failure branches.
				panel.ImportFrom(config, null);
			}
		}

		protected override void Reset()
		{
			vehicle_ConfigChanged(this, EventArgs.Empty);
		}

		protected override void Save()
		{
			if (this.device == null)
			{
				return;
			}

			// Validate config setting in panels.
			foreach (DetailPanel panel in this.detailPanels.Values)
			{
				// One failing panel stops the save before anything is exported, so no panel's
				// settings reach the device.
				if (!panel.Validate())
				{
					return;
				}
			}

			// Export config setting from panels.
			foreach (DetailPanel panel in this.detailPanels.Values)
			{
				panel.Export();
			}

			// Upload config setting.
			this.device.SaveConfig();
		}

		protected override DetailPanel[] GetDetailPanels()
		{
			List<DetailPanel> panels = new List<DetailPanel>();
			panels.Add(new PanelDeviceConfig());

			return panels.ToArray();
		}

		private void InitializeComponent()
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(DeviceConfigurationPanel));
			((ISupportInitialize)navigationBar).BeginInit();
			this.SuspendLayout();
			//
			// navigationBar
			//
			resources.ApplyResources(navigationBar, "navigationBar");
			this.navigationBar.AppearanceItem.Normal.Font = (System.Drawing.Font)resources.GetObject("navigationBar.AppearanceItem.Normal.Font");
			this.navigationBar.AppearanceItem.Normal.FontSizeDelta = (int)resources.GetObject("navigationBar.AppearanceItem.Normal.FontSizeDelta");
			this.navigationBar.AppearanceItem.Normal.FontStyleDelta = (System.Drawing.FontStyle)resources.GetObject("navigationBar.AppearanceItem.Normal.FontStyleDelta");
			this.navigationBar.AppearanceItem.Normal.GradientMode = (System.Drawing.Drawing2D.LinearGradientMode)resources.GetObject("navigationBar.AppearanceItem.Normal.GradientMode");
			this.navigationBar.AppearanceItem.Normal.Image = (System.Drawing.Image)resources.GetObject("navigationBar.AppearanceItem.Normal.Image");
			this.navigationBar.AppearanceItem.Normal.Options.UseFont = true;
			//
			// DeviceConfigForm
			//
			resources.ApplyResources(this, "$this");
			this.Caption = "Configuration";
			this.Name = "DeviceConfigForm";
			((ISupportInitialize)(this.navigationBar)).EndInit();
			this.ResumeLayout(false);
		}

		protected override void Dispose(bool disposing)
		{
			// Detach this panel and its panels from the unit before disposing.
			if (this.device != null)
			{
				this.device.Disposed -= new EventHandler(device_Disposed);
			}

			foreach (DetailPanel panel in this.detailPanels.Values)
			{
				panel.Device = null;
			}

			base.Dispose(disposing);
		}
	}
}
