/*
 * Edits a sound device's configuration through this panel's detail pages. Setting Device moves the
 * Disposed subscription to the new device, hands it to every page and reloads them, and when the
 * device is disposed, Device is cleared on the UI thread. The reload shared with Reset disables
 * navigation when there is no device or its firmware is invalid, and otherwise imports
 * device.Config into every page. Save saves the device only after every page passes validation and
 * has been exported.
 */
using System;
using DevExpress.XtraBars.Docking2010.Views;
using DevExpress.XtraBars.Docking2010.Views.Tabbed;
using Common.Logging;

using SelneRia.Services;
using SelneRia.UI.Controls;
using Brivono.Utils;

using Brivono.Editors;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.Data;
using DevExpress.XtraBars;
using DevExpress.XtraEditors.Controls;
using SelneRia.Devices;

namespace SelneRia.UI.Devices.EssVersion2
{
	public class DeviceConfigurationPanel : ConfigurationPanel
	{
		#region private fields

		private SoundDevice device;

		#endregion

		public DeviceConfigurationPanel()
		{
			InitializeComponent();
		}

		#region public, protected properties

		public SoundDevice Device
		{
			get { return device; }
			set
			{
				// Returning early on the same instance keeps the Disposed handler from being
				// subscribed twice.
				if (device == value)
					return;

				// Unhook the old device first so that its later disposal cannot clear this panel.
				if (device != null)
					device.Disposed -= device_Disposed;

				device = value;

				if (device != null)
				{
					device.Disposed += device_Disposed;
				}

				//set message
				if (device == null)
				{
					ShowMessage(SR.DeviceRemoved);
				}
				else
				{
					ShowMessage(null);
				}

				//set panels
				foreach (var item in detailPanels.Values)
					item.Device = device;

				// Reload every page from the new device, or clear them when it is null.
				vehicle_ConfigChanged(device, EventArgs.Empty);
			}
		}



		#endregion

		#region private methods

		/// <summary>
		/// Disposal may be raised on another thread, so the handler re-invokes itself on the
		/// control's thread before setting Device to null.
		/// </summary>
		private void device_Disposed(object sender, EventArgs e)
		{
			if (InvokeRequired)
			{
				Invoke(new EventHandler(device_Disposed), sender, e);
				return;
			}
			Device = null;
		}

		/// <summary>
		/// Picks the config to load: null with a message when the device is missing or its firmware
		/// is invalid, otherwise device.Config. Every page then imports it with a null audio
		/// config.
		/// </summary>
		private void vehicle_ConfigChanged(object sender, EventArgs e)
		{
			IDeviceConfig dc = null;
			if (device == null)
			{
				dc = null;
				navigationBar.SelectedItem = null;
				navigationBar.Enabled = false;

				ShowMessage(SR.DeviceRemoved);
			}
			else if (!device.Information.FirmwareIsValid)
			{
				dc = null;
				navigationBar.SelectedItem = null;
				navigationBar.Enabled = false;

				ShowMessage("Device firmware is invalid. Please upgrade firmware first.");
			}
			else
			{
				dc = device.Config;
				navigationBar.Enabled = true;

				ShowMessage(null);
			}

			//reset panel
			foreach (var item in detailPanels.Values)
				item.ImportFrom(dc, null);
		}
		#endregion

		#region override

		protected override void Reset()
		{
			vehicle_ConfigChanged(this, EventArgs.Empty);
		}

		protected override void Save()
		{
			if (device != null)
			{
				//validate first
				foreach (var item in detailPanels.Values)
				{
					// The first failing page aborts the whole save, so nothing is exported or
					// saved unless all pages pass.
					if (!item.Validate())
						return;
				}

				//export
				foreach (var item in detailPanels.Values)
				{
					item.Export();
				}

				//save
				device.SaveConfig();
			}
		}

		/// <summary>
		/// Only one page, PanelDeviceConfig, is supplied.
		/// </summary>
		protected override DetailPanel[] GetDetailPanels()
		{
			var list = new List<DetailPanel>() {
					new PanelDeviceConfig()
			};

			return list.ToArray();
		}

		#endregion

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DeviceConfigurationPanel));
			((System.ComponentModel.ISupportInitialize)(this.navigationBar)).BeginInit();
			this.SuspendLayout();
			// 
			// navigationBar
			// 
			resources.ApplyResources(this.navigationBar, "navigationBar");
			this.navigationBar.AppearanceItem.Normal.Font = ((System.Drawing.Font)(resources.GetObject("navigationBar.AppearanceItem.Normal.Font")));
			this.navigationBar.AppearanceItem.Normal.FontSizeDelta = ((int)(resources.GetObject("navigationBar.AppearanceItem.Normal.FontSizeDelta")));
			this.navigationBar.AppearanceItem.Normal.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("navigationBar.AppearanceItem.Normal.FontStyleDelta")));
			this.navigationBar.AppearanceItem.Normal.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("navigationBar.AppearanceItem.Normal.GradientMode")));
			this.navigationBar.AppearanceItem.Normal.Image = ((System.Drawing.Image)(resources.GetObject("navigationBar.AppearanceItem.Normal.Image")));
			this.navigationBar.AppearanceItem.Normal.Options.UseFont = true;
			// 
			// $this
			// 
			resources.ApplyResources(this, "$this");
			this.Caption = "Configuration";
			this.Name = "DeviceConfigForm";
			((System.ComponentModel.ISupportInitialize)(this.navigationBar)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion

		/// <summary>
		/// Detaches the device from every detail panel and from this panel before base disposal.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			foreach (var item in detailPanels.Values)
			{
				item.Device = null;
			}
			// Removing the handler means the device's delegate no longer points at this disposed
			// panel.
			if (device != null)
				device.Disposed -= device_Disposed;
			base.Dispose(disposing);
		}
	}
}
