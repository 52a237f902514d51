/*
 * Gives each two-byte error code a Description text. Codes run from 1 to 51 with no gaps, and the
 * member names are only the numbers, so the Description is the only meaning attached. Some texts
 * are English sentences; the Chinese ones name the command whose payload check failed.
 */
using System.ComponentModel;


namespace SelneRia
{
    /// <summary>
    /// Backed by ushort; a code outside 0 to 51 still converts to this type but has no named member
    /// or Description.
    /// </summary>
    public enum ErrorCodeEnum : ushort
    {
        [Description("")]
        Unknown = 0,
        /// <summary>
        /// Codes 1, 10, 30, 31, 35, 36 and 42 all carry this same free-space text, so the text
        /// alone cannot recover the code.
        /// </summary>
        [Description("The device does NOT have enough free space.")]
        _1 = 1,
        [Description("The message type is NOT supported.")]
        _2 = 2,
        /// <summary>
        /// The Chinese texts follow one pattern: the command or handler name, then the payload
        /// length in bytes or value range that was not met; here, a WriteSoundData payload that is
        /// not 81 bytes.
        /// </summary>
        [Description("WriteSoundData命令中，内容的长度不为81字节。")]
        _3 = 3,
        /// <summary>
        /// Codes 21 and 22 repeat the texts of codes 4 and 5 word for word.
        /// </summary>
        [Description("ReadAudioCfg命令中，内容长度不为1字节。")]
        _4 = 4,
        [Description("ReadAudioCfg命令中，内容的值不为1-4")]
        _5 = 5,
        [Description("WriteAudioCfg命令中，内容长度不为9字节。")]
        _6 = 6,
        [Description("WriteAudioCfg命令中，语音段数内容的值不为1-4")]
        _7 = 7,
        [Description("WriteSystemCfg命令中，内容长度不为9字节。")]
        _8 = 8,
        [Description("WriteSystemCfg命令中，语音段数内容的值不为1-4")]
        _9 = 9,
        [Description("The device does NOT have enough free space.")]
        _10 = 10,
        [Description("WriteApplicationData命令中，内容的长度不为2050字节。")]
        _11 = 11,
        [Description("ReadEngineName命令中，语音段数内容长度不为2字节")]
        _12 = 12,
        [Description("ReadEngineName命令中，语音段数内容的值不为1-4")]
        _13 = 13,
        [Description("WriteMaxVolumeCmdHander命令中，内容长度不为1字节")]
        _14 = 14,
        [Description("WriteMaxVolumeCmdHander命令中，内容不为0-100")]
        _15 = 15,
        [Description("ReadLedConfig命令中，内容长度不为1字节")]
        _16 = 16,
        [Description("ReadLedConfig命令中，内容大于1")]
        _17 = 17,
        [Description("WriteLedConfig命令中，内容长度不为32字节")]
        _18 = 18,
        [Description("WriteLedConfig命令中，内容大于1")]
        _19 = 19,
        /// <summary>
        /// Same command as code 8, but this one checks for a 512-byte length where code 8 checks
        /// for 9 bytes.
        /// </summary>
        [Description("WriteSystemCfg命令中，内容长度不为512字节。")]
        _20 = 20,
        [Description("ReadAudioCfg命令中，内容长度不为1字节。")]
        _21 = 21,
        [Description("ReadAudioCfg命令中，内容的值不为1-4")]
        _22 = 22,
        [Description("WriteAudioCfg命令中，内容长度不为513字节。")]
        _23 = 23,
        [Description("WriteAudioCfg命令中，语音段数内容的值不为1-4")]
        _24 = 24,
        [Description("GetThrottlePosition命令中，内容长度不为1")]
        _25 = 25,
        [Description("GetThrottlePosition命令中，内容0-1")]
        _26 = 26,
        [Description("OnChipLedControl命令中，命令长度不为18")]
        _27 = 27,
        [Description("WriteBreakDataStartCmdHandler命令中，内容长度不为81字节。")]
        _28 = 28,
        [Description("WriteBreakDataStartCmdHandler命令中，写入音源数量不是1-4。")]
        _29 = 29,
        [Description("The device does NOT have enough free space.")]
        _30 = 30,
        [Description("The device does NOT have enough free space.")]
        _31 = 31,
        [Description("WriteBreakDataCmdHandler命令中，内容的长度不为81字节。")]
        _32 = 32,
        [Description("WriteValveDataStartCmdHandler命令中，内容长度不为81字节。")]
        _33 = 33,
        [Description("WriteValveDataStartCmdHandler命令中，写入音源数量不是1-4。")]
        _34 = 34,
        [Description("The device does NOT have enough free space.")]
        _35 = 35,
        [Description("The device does NOT have enough free space.")]
        _36 = 36,
        [Description("WriteValveDataCmdHandler命令中，内容的长度不为81字节。")]
        _37 = 37,
        [Description("WriteSoundNameCmdHandler命令中，内容的长度不为42字节。")]
        _38 = 38,
        /// <summary>
        /// Codes 39 and 41 share this text.
        /// </summary>
        [Description("The sound format is NOT supported.")]
        _39 = 39,
        [Description("WriteSoundNameCmdHandler命令中，写入名字所对应声音的段号不为1-4。")]
        _40 = 40,
        [Description("The sound format is NOT supported.")]
        _41 = 41,
        [Description("The device does NOT have enough free space.")]
        _42 = 42,
        [Description("WriteSpecialSoundData命令中，内容的长度不为514字节。")]
        _43 = 43,
        [Description("WriteSpecialSoundDataStartCmdHandler命令中，内容长度不为81字节。")]
        _44 = 44,
        /// <summary>
        /// The other start commands accept 1 to 4 sources; this one accepts 1 to 14.
        /// </summary>
        [Description("WriteSpecialSoundDataStartCmdHandler命令中，写入音源数量不是1-14。")]
        _45 = 45,
        [Description("MassStorageWriteStatusCmdHandler命令中，内容长度不为1字节。")]
        _46 = 46,
        [Description("MassStorageWriteStatusCmdHandler命令中，内容大于1。")]
        _47 = 47,
        /// <summary>
        /// Codes 48 to 51 cover sound license checks: corrupted, serial number mismatch, resource
        /// ID mismatch, missing.
        /// </summary>
        [Description("Sound license is corrupted.")]
        _48 = 48,
        [Description("Sound license is invalid, does NOT match the serial number of the device.")]
        _49 = 49,
        [Description("Sound license is invalid, does NOT match the resource ID.")]
        _50 = 50,
        [Description("Sound license is missing.")]
        _51 = 51,
    }
}
