/*
 * Byte codes for sound components, from preview and engine through turbo, lock, warnings and turn
 * signal, each with a Description string. Codes 0x01 to 0x0B run in order, Custom jumps to 0xFF,
 * and Unknown has no Description.
 */
using System.ComponentModel;


namespace SelneRia
{
    public enum SoundComponentType : byte
    {
        Unknown = 0x00,

        [Description("preview")]
        Preview = 0x01,

        [Description("engine")]
        Engine = 0x02,

        [Description("brake")]
        Brake = 0x03,

        [Description("turbo")]
        Turbo = 0x04,

        [Description("reverse")]
        Reverse = 0x05,

        [Description("unlock")]
        Unlock = 0x06,

        [Description("lock")]
        Lock = 0x07,

        [Description("warning")]
        Warning = 0x08,

        [Description("HighSpeed")]
        HighSpeed = 0x09,

        [Description("LeaveSeatWarn")]
        LeaveSeatWarn = 0x0A,

        [Description("TurnSignal")]
        TurnSignal = 0x0B,

        [Description("custom")]
        Custom = 0xFF,
    }
}
