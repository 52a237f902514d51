/*
 * Three device configuration pages, Home, Config and SoundList, each carrying a Description
 * string.
 */
using System.ComponentModel;


namespace SelneRia
{
    public enum DeviceConfigPage
    {
        [Description("")]
        Home = 0,

        [Description("config")]
        Config = 1,

        [Description("soundlist")]
        SoundList = 2,
    }
}
