/*
 * Byte-backed device lifecycle states whose EnumMember values set their serialized names; the
 * codes jump to 0x10 for Sold and 0xFF for Disused.
 */
using System.Runtime.Serialization;


namespace SelneRia
{
    public enum DeviceStateEnums : byte
    {
        [EnumMember(Value = "")]
        Unknown = 0,

        [EnumMember(Value = "produced")]
        Produced = 1,

        [EnumMember(Value = "leaveFactory")]
        LeaveFactory = 2,

        [EnumMember(Value = "sold")]
        Sold = 0x10,

        [EnumMember(Value = "disused")]
        Disused = 0xFF,
    }
}
