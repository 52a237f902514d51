/*
 * Version-one device module that creates its own content panel and serves as its own sound device
 * panel.
 */
using Microsoft.Win32;
using SelneRia.Devices;

namespace SelneRia.UI.Devices.EssVersion1
{
    public partial class DeviceModule<T> : SelneRia.UI.DeviceModule<T>, ISoundDevicePanel where T : SoundDevice
    {
        protected override Devices.ModuleContentPanel CreateContentUI()
        {
            return new ModuleContentPanel();
        }

        protected override ISoundDevicePanel SoundDevicePanel { get { return this; } }
    }
}
