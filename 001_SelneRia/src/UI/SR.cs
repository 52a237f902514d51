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
    }
}
