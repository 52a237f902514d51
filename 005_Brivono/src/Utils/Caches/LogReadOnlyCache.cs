namespace Brivono.Utils.Caches
{
    using System.Diagnostics.CodeAnalysis;
    using System.IO;
    using System.IO.MemoryMappedFiles;
    using Formatters;

    /// <summary>
    /// 为只读日志提供缓存。
    /// </summary>
    [ExcludeFromCodeCoverage]
    public sealed class LogReadOnlyCache : ReadOnlyCircleCache<LogEntry>
    {
        /// <summary>
        /// 初始化 <see cref="LogReadOnlyCache"/> 类的新实例。
        /// </summary>
        /// <param name="mmf">内存映射。</param>
        /// <param name="offset">偏移量。</param>
        public LogReadOnlyCache(MemoryMappedFile mmf, int offset) : base(mmf, offset)
        {
        }

        /// <summary>
        /// 读取缓存项。
        /// </summary>
        /// <param name="reader">内存映射。</param>
        /// <param name="length">记录字节数。</param>
        /// <returns></returns>
        protected override LogEntry ReadEntry(BinaryReader reader, long length)
        {
            // length is not needed: LogEntry delimits itself, with fixed-size fields and
            // length-prefixed strings.
            return LogEntry.Load(reader);
        }
    }
}
