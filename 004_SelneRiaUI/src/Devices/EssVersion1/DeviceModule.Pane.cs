namespace SelneRia.UI.Devices.EssVersion1
{
    public partial class DeviceModule<T>
    {
        /// <summary>
        /// The first-generation settings window for a device and one of its vehicles (null: the
        /// first), with the pages of its series: LED, power, then the ESS One's own speaker and
        /// USB pages, or the common ones and the ESS-PRO's throttle page; firmware last.
        /// </summary>
        public DeviceConfigForm CreateDevicePane(ISoundDevice device, Vehicle vehicle)
        {
            DetailPanel[] pages;
            if (device.Information.Model.Series == DeviceType.EssOne)
                pages = new DetailPanel[] { new Common.PanelLED(), new Common.PanelPower(), new EssOne.PanelSpeaker(), new EssOne.PanelUSB(), new Common.PanelUpdateFirmware() };
            else
                pages = new DetailPanel[] { new Common.PanelLED(), new Common.PanelPower(), new Common.PanelSpeaker(), new Common.PanelUSB(), new EssPro.PanelThrottle(), new Common.PanelUpdateFirmware() };
            return new DeviceConfigForm(device, vehicle, pages);
        }
    }
}
