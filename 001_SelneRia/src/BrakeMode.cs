/*
 * Byte-backed brake modes (off, forward and reverse, or forward only), each with a StringValue
 * text.
 */
using Brivono.Utils;


namespace SelneRia
{
    public enum BrakeMode : byte
    {
        [StringValue("")]
        Disabled = 0,
        
        [StringValue("Forward / Reverse")]
        Both = 1,
        
        [StringValue("Forward Only")]
        ForwardOnly = 2
    }
}
