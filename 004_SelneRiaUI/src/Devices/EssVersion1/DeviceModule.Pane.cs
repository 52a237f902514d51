namespace SelneRia.UI.Devices.EssVersion1
{
    public partial class DeviceModule<T>
    {
        /// <summary>
        /// The first-generation settings window for a device and one of its vehicles (null: the
        /// first).
        /// </summary>
        public DeviceConfigForm CreateDevicePane(ISoundDevice device, Vehicle vehicle)
        {
            return new DeviceConfigForm(device, vehicle, null);
        }
    }
}
