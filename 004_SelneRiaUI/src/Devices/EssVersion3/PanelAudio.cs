/*
 * Shows a vehicle's sound components in a resource panel and warns when none of them has a real
 * id. Device changes and vehicle config changes both read the current vehicle's components from
 * the device. If that read throws, they build one empty-id placeholder per supported track
 * instead, and they always hand the result to SetData.
 */
using DevExpress.XtraEditors;
using SelneRia;
using SelneRia.Devices.EssVersion2;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing.Design;
using System.Reflection;
using System.Windows.Forms.Design;

namespace SelneRia.UI.Devices.EssVersion3
{
	public partial class PanelAudio : DetailPanel
	{
		static readonly Common.Logging.ILog log = Common.Logging.LogManager.GetLogger(MethodInfo.GetCurrentMethod().DeclaringType);


		public PanelAudio()
		{
			InitializeComponent();

			Key = "audio";
			Title = "Audio";
			Description = "";

			this.labelWarning.Visible = false;
			this.labelWarning.Appearance.Image = ThemeResources.warning_yellow_24;
		}

		protected override void OnDeviceChanged(EventArgs e)
		{
			base.OnDeviceChanged(e);
			// With no vehicle selected there is no id to look up, so the resource panel keeps its
			// old device and data.
			if (vehicle == null)
				return;

			this.panelResources.Device = device;
			if (device == null)
			{
				// A null list leaves hasData false, so the warning is shown.
				SetData(null, this.vehicle.Id, null);
				return;
			}
			SoundComponentItem[] infos = null;
			try
			{
				infos = device.Vehicles[this.vehicle.Id].SoundComponents;
			}
			catch (Exception ex)
			{
				log.Error("device.GetAudioInfos Error.", ex);
				var list = new List<SoundComponentItem>();
				foreach (var type in device.GetSupportedTracks())
				{
					// These placeholders all carry Guid.Empty, so SetData still shows the warning
					// after a failed read.
					list.Add(new SoundComponentItem(Guid.Empty, type, null));
				}
				infos = list.ToArray();
			}
			SetData(device.Information.Model, this.vehicle.Id, infos);
		}

		protected override void OnVehicleConfigChanged(EventArgs e)
		{
			base.OnVehicleConfigChanged(e);

			this.panelResources.Device = device;
			if (device == null)
			{
				// Vehicle id 0 is passed here because there is no device to read from.
				SetData(null, 0, null);
				return;
			}
			SoundComponentItem[] infos = null;
			try
			{
				infos = device.Vehicles[this.vehicle.Id].SoundComponents;
			}
			catch (Exception ex)
			{
				log.Error("device.GetAudioInfos Error.", ex);
				var list = new List<SoundComponentItem>();
				foreach (var type in device.GetSupportedTracks())
				{
					list.Add(new SoundComponentItem(Guid.Empty, type, null));
				}
				infos = list.ToArray();
			}
			SetData(device.Information.Model, this.vehicle.Id, infos);
		}




		public void SetData(DeviceModel model, byte vehicleId, SoundComponentItem[] list)
		{
			bool hasData = false;
			if (list != null)
			{
				// Null entries are skipped; one non-empty id is enough to hide the warning, so a
				// list of null and an empty-id item still shows it.
				foreach (var item in list)
				{
					if (item == null)
						continue;
					if (item.Id != Guid.Empty)
					{
						hasData = true;
						break;
					}
				}
			}
			this.labelWarning.Visible = !hasData;
			this.panelResources.SetData(model, vehicleId, list);
		}
	}
}
