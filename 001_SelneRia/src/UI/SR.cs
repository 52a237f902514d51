using System.Resources;

namespace SelneRia.UI
{
    /// <summary>
    /// Localized strings (SR.resx), looked up in the current UI culture.
    /// </summary>
    public static class SR
    {
        private static readonly ResourceManager resourceManager = new ResourceManager("SelneRia.UI.SR", typeof(SR).Assembly);

        public static string TriggerMode_Disabled { get { return resourceManager.GetString("TriggerMode_Disabled"); } }

        public static string TriggerMode_AUX { get { return resourceManager.GetString("TriggerMode_AUX"); } }

        public static string TriggerMode_Always { get { return resourceManager.GetString("TriggerMode_Always"); } }

        public static string NotSupportedDevice { get { return resourceManager.GetString("NotSupportedDevice"); } }

        public static string TheDeviceIsNotSupported { get { return resourceManager.GetString("TheDeviceIsNotSupported"); } }

        public static string Debug { get { return resourceManager.GetString("Debug"); } }

        public static string NoResourceInstalled { get { return resourceManager.GetString("NoResourceInstalled"); } }

        public static string AircraftItem { get { return resourceManager.GetString("AircraftItem"); } }

        public static string BoatItem { get { return resourceManager.GetString("BoatItem"); } }

        public static string CarItem { get { return resourceManager.GetString("CarItem"); } }

        public static string AircraftList { get { return resourceManager.GetString("AircraftList"); } }

        public static string BoatList { get { return resourceManager.GetString("BoatList"); } }

        public static string CarList { get { return resourceManager.GetString("CarList"); } }

        public static string ChangeDeviceName { get { return resourceManager.GetString("ChangeDeviceName"); } }

        public static string ChangeDeviceNameFailed { get { return resourceManager.GetString("ChangeDeviceNameFailed"); } }

        public static string DeviceNameChangeTo { get { return resourceManager.GetString("DeviceNameChangeTo"); } }

        public static string DeviceNotFound { get { return resourceManager.GetString("DeviceNotFound"); } }

        public static string DeviceSummary { get { return resourceManager.GetString("DeviceSummary"); } }

        public static string FirmwareDownloadFailed { get { return resourceManager.GetString("FirmwareDownloadFailed"); } }

        public static string FirmwareDownloading { get { return resourceManager.GetString("FirmwareDownloading"); } }

        public static string FirmwareIsLatest { get { return resourceManager.GetString("FirmwareIsLatest"); } }

        public static string FirmwareUpgrade { get { return resourceManager.GetString("FirmwareUpgrade"); } }

        public static string FirmwareUpgradeFailed { get { return resourceManager.GetString("FirmwareUpgradeFailed"); } }

        public static string FirmwareUpgradeFailedTitle { get { return resourceManager.GetString("FirmwareUpgradeFailedTitle"); } }

        public static string FirmwareUpgrading { get { return resourceManager.GetString("FirmwareUpgrading"); } }

        public static string SpaceFreeFormat { get { return resourceManager.GetString("SpaceFreeFormat"); } }

        public static string TitleDeviceId { get { return resourceManager.GetString("TitleDeviceId"); } }

        public static string TitleDeviceSN { get { return resourceManager.GetString("TitleDeviceSN"); } }

        public static string DeviceRemoved { get { return resourceManager.GetString("DeviceRemoved"); } }

        public static string DeviceConfig { get { return resourceManager.GetString("DeviceConfig"); } }

        public static string LED { get { return resourceManager.GetString("LED"); } }

        public static string LED_Description { get { return resourceManager.GetString("LED_Description"); } }

        public static string Power { get { return resourceManager.GetString("Power"); } }

        public static string Power_Description { get { return resourceManager.GetString("Power_Description"); } }

        public static string Speaker { get { return resourceManager.GetString("Speaker"); } }

        public static string Speaker_Description { get { return resourceManager.GetString("Speaker_Description"); } }

        public static string ESS1_Speaker_Description { get { return resourceManager.GetString("ESS1_Speaker_Description"); } }

        public static string PowerModifyEcho { get { return resourceManager.GetString("PowerModifyEcho"); } }

        public static string SoundBox_Custom { get { return resourceManager.GetString("SoundBox_Custom"); } }

        public static string USB { get { return resourceManager.GetString("USB"); } }

        public static string ESS1_USB { get { return resourceManager.GetString("ESS1_USB"); } }

        public static string USB_Description { get { return resourceManager.GetString("USB_Description"); } }

        public static string EngineResponse_Slow { get { return resourceManager.GetString("EngineResponse_Slow"); } }

        public static string EngineResponse_Normal { get { return resourceManager.GetString("EngineResponse_Normal"); } }

        public static string EngineResponse_Fast { get { return resourceManager.GetString("EngineResponse_Fast"); } }

        public static string NotSupportedByCurrentSound { get { return resourceManager.GetString("NotSupportedByCurrentSound"); } }

        public static string Throttle { get { return resourceManager.GetString("Throttle"); } }

        public static string Throttle_Description { get { return resourceManager.GetString("Throttle_Description"); } }

        public static string Advanced { get { return resourceManager.GetString("Advanced"); } }

        public static string Advanced_Description { get { return resourceManager.GetString("Advanced_Description"); } }

        public static string EditBarToolTip { get { return resourceManager.GetString("EditBarToolTip"); } }
    }
}
