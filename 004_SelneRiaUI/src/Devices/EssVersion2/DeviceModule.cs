/*
 * Specializes the base device module for sound devices, creating a ModuleContentPanel as content
 * UI.
 */
namespace SelneRia.UI.Devices.EssVersion2
{
    public class DeviceModule<T> : SelneRia.UI.DeviceModule<T> where T : SelneRia.Devices.SoundDevice 
    {
        protected override Devices.ModuleContentPanel CreateContentUI()
        {
            return new ModuleContentPanel();
        }
    }
}
