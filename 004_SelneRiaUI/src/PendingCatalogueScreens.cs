// Transitional: the installed-sounds list (PanelResourceItem's Change button) names the
// catalogue's sound picker and sound writer, whose files (LocalResourcesForm.cs,
// SelneRia/WriteAudioForm.cs) are not in the build yet (see README). These declarations hold only
// the members that button calls: the picker closes as cancelled, so nothing is written. Delete
// this file when those files enter the build.
using System.Windows.Forms;
using SelneRia.UI;

namespace SelneRia.UI
{
	public class LocalResourcesForm : DevExpress.XtraEditors.XtraForm
	{
		public LocalResourcesForm(DeviceEntry device, byte vehicleId, SoundComponentType componentType)
		{
			this.Load += delegate { this.DialogResult = DialogResult.Cancel; };
		}

		public ResourcePackage SelectedPackage { get; set; }
	}
}

namespace SelneRia
{
	public static class WriteAudioForm
	{
		public static void WriteAudio(IWin32Window owner, IUserSettings settings, DeviceEntry device, byte vehicleId, ResourcePackage package, byte customId, bool checkDevice)
		{
		}
	}
}
