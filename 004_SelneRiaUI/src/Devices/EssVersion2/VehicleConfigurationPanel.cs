/*
 * Edits one vehicle's audio config together with the device config of the sound device that
 * vehicle.Device returns. Setting Vehicle moves the ConfigChanged subscription, hands the vehicle
 * to every page and reloads. The reload tracks vehicle.Device, moves the Disposed subscription
 * whenever that device changes, imports both configs into the pages and sets Caption from the
 * device's vehicle types. When the tracked device is disposed, Vehicle is cleared on the UI
 * thread. Save validates every page, exports each one, then saves the device config followed by
 * the vehicle config.
 */
using System;
using DevExpress.XtraBars.Docking2010.Views;
using DevExpress.XtraBars.Docking2010.Views.Tabbed;
using Common.Logging;

using SelneRia.Services;
using SelneRia.UI.Controls;
using Brivono.Utils;

using Brivono.Editors;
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
	public class VehicleConfigurationPanel : ConfigurationPanel
	{
		#region private fields

		private static readonly ILog log = LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

		/// <summary>
		/// This is vehicle.Device cast to SoundDevice, kept so that its Disposed handler can be
		/// removed when the device changes. A device of another type leaves this null and unhooked.
		/// </summary>
		private SoundDevice device = null;
		private Vehicle vehicle = null;
		
		#endregion

		public VehicleConfigurationPanel()
		{
			InitializeComponent();
		}

		#region public, protected properties

		public Vehicle Vehicle
		{
			get { return vehicle; }
			set
			{
				// Returning early on the same instance avoids subscribing ConfigChanged twice.
				if (vehicle == value)
					return;

				if (vehicle != null)
				{
					vehicle.ConfigChanged -= vehicle_ConfigChanged;

					// Pages are detached from the old vehicle before the new one is assigned.
					foreach (var item in detailPanels.Values)
						item.Vehicle = null;
				}

				vehicle = value;

				if (vehicle != null)
				{
					vehicle.ConfigChanged += vehicle_ConfigChanged;

					foreach (var item in detailPanels.Values)
						item.Vehicle = vehicle;

					// This is the initial load, and it runs only when a vehicle is set.
					vehicle_ConfigChanged(vehicle, EventArgs.Empty);
				}

				//set message
				if (vehicle == null || vehicle.Device == null)
				{
					ShowMessage(SR.DeviceRemoved);
				}
				else
				{
					ShowMessage(null);
				}
			}
		}



		#endregion

		#region private methods

		private void vehicle_ConfigChanged(object sender, EventArgs e)
		{
			// ConfigChanged may be raised off the UI thread, so the handler re-enters itself on
			// the control's thread.
			if (InvokeRequired)
			{
				this.Invoke(new EventHandler(vehicle_ConfigChanged), sender, e);
				return;
			}

			SelneRia.ISoundDevice d = vehicle == null ? null : vehicle.Device;
			if (device != d)
			{
				if (device != null)
					device.Disposed -= device_Disposed;

				device = d as SoundDevice;
				if (device != null)
					device.Disposed += device_Disposed;
			}

			IDeviceConfig dc = null;
			IAudioConfig ac = null;
			// Invalid firmware is treated exactly like a missing device: the DeviceRemoved
			// message, disabled navigation, the caption "NO DEVICE", and null configs imported.
			if (d == null || !d.Information.FirmwareIsValid)
			{
				ShowMessage(SR.DeviceRemoved);

				dc = null;
				ac = null;
				navigationBar.SelectedItem = null;
				navigationBar.Enabled = false;
				Caption = "NO DEVICE";
			}
			else
			{
				ShowMessage(null);

				dc = d.Config;
				ac = vehicle.Config;
				navigationBar.Enabled = true;
				// Aircraft is tested before Boat, so a device reporting both flags gets the
				// aircraft caption. The caption shows Id + 1, so a vehicle with Id 0 appears as
				// item 1.
				if (((ushort)d.Information.VehicleTypes & (ushort)VehicleTypes.Aircraft) == (ushort)VehicleTypes.Aircraft)
					Caption = string.Format(SR.AircraftItem, vehicle.Id + 1);
				else if (((ushort)d.Information.VehicleTypes & (ushort)VehicleTypes.Boat) == (ushort)VehicleTypes.Boat)
					Caption = string.Format(SR.BoatItem, vehicle.Id + 1);
				else
					Caption = string.Format(SR.CarItem, vehicle.Id + 1);
			}

			//reset panel
			foreach (var item in detailPanels.Values)
				item.ImportFrom(dc, ac);
		}

		/// <summary>
		/// Clearing Vehicle here also removes its ConfigChanged subscription and detaches it from
		/// the pages.
		/// </summary>
		private void device_Disposed(object sender, EventArgs e)
		{
			if (InvokeRequired)
			{
				Invoke(new EventHandler(device_Disposed), sender, e);
				return;
			}
			Vehicle = null;
		}

		#endregion

		
		#region override

		protected override void Reset()
		{
			vehicle_ConfigChanged(this, EventArgs.Empty);
		}

		protected override void Save()
		{
			if (vehicle != null)
			{
				//validate first
				foreach (var item in detailPanels.Values)
				{
					// One invalid page stops the save before any export.
					if (!item.Validate())
						return;
				}

				//export
				foreach (var item in detailPanels.Values)
				{
					item.Export();
				}

				//save
				vehicle.Device.SaveConfig();
				// The device config is saved before the vehicle's own config.
				vehicle.SaveConfig();
			}
		}

		#endregion

		/// <summary>
		/// Detaches the vehicle and its device from this panel and its pages before base disposal.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Both subscriptions are removed so neither the vehicle nor the device calls back into
			// the disposed panel.
			if (vehicle != null)
				vehicle.ConfigChanged -= vehicle_ConfigChanged;
			if (device != null)
				device.Disposed -= device_Disposed;
			foreach (var item in detailPanels.Values)
				item.Vehicle = null;
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			((System.ComponentModel.ISupportInitialize)(this.navigationBar)).BeginInit();
			this.SuspendLayout();
			// 
			// $this
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
			this.ClientSize = new System.Drawing.Size(708, 600);
			this.Name = "VehicleConfigForm";
			this.Text = "Vehicle Editor";
			((System.ComponentModel.ISupportInitialize)(this.navigationBar)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

	}
}
