namespace Brivono.Utils.Communication
{
    /// <summary>
    /// 命令类型，以一个字节传送。
    /// </summary>
    public enum CommandType : byte
    {
        /// <summary>调用方法。</summary>
        Method,
        /// <summary>读取属性。</summary>
        GetProperty,
        /// <summary>设置属性。</summary>
        SetProperty
    }
}
