using System.Drawing;

namespace SelneRia.UI
{
    /// <summary>
    /// Pictures and names of the module models.
    /// </summary>
    public static class DeviceInformationData
    {
        /// <summary>
        /// The 24-pixel menu icon of a model.
        /// </summary>
        public static Bitmap GetModelIcon24(string modelName)
        {
            return SelneRia.Themes.Resources.nav_engine_24;
        }
    }
}
