/*
 * Supplies the EssVersion3 ModuleContentPanel as the content UI for modules over any SoundDevice
 * type.
 */
namespace SelneRia.UI.Devices.EssVersion3
{
	public class DeviceModule<T> : SelneRia.UI.DeviceModule<T>
		where T : SelneRia.Devices.SoundDevice
	{
		protected override SelneRia.UI.Devices.ModuleContentPanel CreateContentUI()
		{
			return new SelneRia.UI.Devices.EssVersion3.ModuleContentPanel();
		}
	}
}
