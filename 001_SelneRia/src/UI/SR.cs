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

        public static string WriteFailed { get { return resourceManager.GetString("WriteFailed"); } }

        public static string CompatibleDeviceNotFound { get { return resourceManager.GetString("CompatibleDeviceNotFound"); } }

        public static string AudioWriteError { get { return resourceManager.GetString("AudioWriteError"); } }

        public static string AudioWriteCancelled { get { return resourceManager.GetString("AudioWriteCancelled"); } }

        public static string AudioWriteFinished { get { return resourceManager.GetString("AudioWriteFinished"); } }

        public static string Vehicle { get { return resourceManager.GetString("Vehicle"); } }

        public static string Aircraft { get { return resourceManager.GetString("Aircraft"); } }

        public static string Boat { get { return resourceManager.GetString("Boat"); } }

        public static string FirmwareUpgradeError { get { return resourceManager.GetString("FirmwareUpgradeError"); } }

        public static string FirmwareUpgradeCancelled { get { return resourceManager.GetString("FirmwareUpgradeCancelled"); } }

        public static string FirmwareUpgradeFinished { get { return resourceManager.GetString("FirmwareUpgradeFinished"); } }
    }
}
