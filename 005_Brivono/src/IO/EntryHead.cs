using System.Runtime.InteropServices;

namespace Brivono.IO
{
    /// <summary>
    /// 条目索引文件的文件头。
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct EntryHead
    {
        /// <summary>
        /// 索引条目的字节数。
        /// </summary>
        public int EntryLength;
    }
}
