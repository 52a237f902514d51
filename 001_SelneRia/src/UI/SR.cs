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
    }
}
