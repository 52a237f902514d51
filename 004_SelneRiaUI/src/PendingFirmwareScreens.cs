// Transitional: the summary pages and DeviceForm name the firmware screens, whose files
// (Panels/FirmwareVersionPane.cs, SelneRia/UpdateFirmwareForm.cs) and firmware client are not in
// the build yet (see README). These declarations hold only the members those pages call; the
// firmware pane stays hidden there and the version query fails with "not available"; delete this
// file when those files enter the build.
using System;
using System.Collections.Generic;
using System.Globalization;

namespace SelneRia.UI.Panels
{
	public class FirmwareVersionPane : System.Windows.Forms.UserControl
	{
		public ISoundDevice Device { get; set; }
	}
}

namespace SelneRia.Services
{
	public class VersionHistory
	{
		public Version Version { get; set; }
	}

	public class FirmwareService
	{
		public static readonly FirmwareService Default = new FirmwareService();

		public IDictionary<Version, VersionHistory> GetVersions(FirmwareId firmwareId, CultureInfo culture)
		{
			throw new NotSupportedException("Firmware versions are not available.");
		}

		public byte[] GetFirmware(FirmwareId firmwareId, VersionHistory version)
		{
			throw new NotSupportedException("Firmware versions are not available.");
		}
	}
}

namespace SelneRia
{
	public class UpdateFirmwareForm : DevExpress.XtraEditors.XtraForm
	{
		public UpdateFirmwareForm(ISoundDevice device, byte[] firmwareData)
		{
		}
	}
}
