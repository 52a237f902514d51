namespace Brivono.Utils.Caches
{
    using System;
    using System.Diagnostics.CodeAnalysis;
    using System.IO;
    using System.IO.MemoryMappedFiles;
    using Common.Logging;
    using Formatters;

    /// <summary>
    /// 日志缓存项。
    /// </summary>
    [Serializable]
    public class LogEntry : IBinaryFormattable, ICacheEntry
    {
        /// <summary>
        /// 获取或设置日志级别。
        /// </summary>
        public LogLevel Level { get; private set; }

        /// <summary>
        /// 获取或设置类别。
        /// </summary>
        public string Category { get; private set; }

        /// <summary>
        /// 获取或设置日志内容。
        /// </summary>
        public string Message { get; private set; }

        /// <summary>
        /// 获取或设置日志时间。
        /// </summary>
        public DateTime Timestamp { get; private set; }

        /// <summary>
        /// 初始化 <see cref="LogEntry"/> 类的新实例。
        /// </summary>
        [ExcludeFromCodeCoverage]
        public LogEntry()
        {
            // Defaults keep Category and Message non-null; Timestamp is the construction time.
            this.Level = LogLevel.All;
            this.Category = "";
            this.Message = "";
            this.Timestamp = DateTime.Now;
        }

        /// <summary>
        /// 初始化 <see cref="LogEntry"/> 类的新实例。
        /// </summary>
        /// <param name="level">日志级别。</param>
        /// <param name="category">日志类别。</param>
        /// <param name="message">日志信息。</param>
        /// <param name="timestamp">记录时间。</param>
        public LogEntry(LogLevel level, string category, string message, DateTime timestamp)
        {
            this.Level = level;
            this.Category = category;
            this.Message = message;
            this.Timestamp = timestamp;
        }

        /// <summary>
        /// 初始化 <see cref="LogEntry"/> 类的新实例。
        /// </summary>
        /// <param name="level">日志级别。</param>
        /// <param name="message">日志信息。</param>
        /// <param name="timestamp">记录时间。</param>
        public LogEntry(LogLevel level, string message, DateTime timestamp)
            : this(level, "", message, timestamp)
        {
        }

        /// <summary>
        /// 写到二进制写入器中。
        /// </summary>
        /// <param name="writer">二进制写入器。</param>
        public void WriteTo(BinaryWriter writer)
        {
            // Layout: level as int, two length-prefixed strings, then the timestamp as Int64.
            // LoadFrom reads back in the same order.
            writer.Write((int)Level);
            // Nulls are written as empty strings, so they come back as "" and not as null.
            writer.Write(Category ?? "");
            writer.Write(Message ?? "");
            // ToBinary keeps the DateTimeKind, which FromBinary restores on load.
            writer.Write(Timestamp.ToBinary());
        }

        /// <summary>
        /// 从二进制读取器中读取。
        /// </summary>
        /// <param name="reader">二进制读取器。</param>
        public void LoadFrom(BinaryReader reader)
        {
            this.Level = (LogLevel)reader.ReadInt32();
            this.Category = reader.ReadString();
            this.Message = reader.ReadString();
            this.Timestamp = DateTime.FromBinary(reader.ReadInt64());
        }

        /// <summary>
        /// 加载日志缓存项。
        /// </summary>
        /// <param name="reader">二进制读取器。</param>
        /// <returns></returns>
        [ExcludeFromCodeCoverage]
        public static LogEntry Load(BinaryReader reader)
        {
            return BinaryFormatter.Load<LogEntry>(reader);
        }

        /// <summary>
        /// 获取缓存项占用的字节长度。
        /// </summary>
        public long ByteCount
        {
            get
            {
                // Size is measured by serializing into a scratch stream, so it always equals what
                // WriteTo writes, e.g. empty strings give 4 + 1 + 1 + 8 = 14 bytes.
                using (MemoryStream stream = new MemoryStream()) {
                    using (BinaryWriter writer = new BinaryWriter(stream)) {
                        long prev = stream.Position;
                        this.WriteTo(writer);
                        return stream.Position - prev;
                    }
                }
            }
        }
    }

    /// <summary>
    /// 为可写日志提供缓存。
    /// </summary>
    /// <remarks>
    /// 线程安全。
    /// </remarks>
    [ExcludeFromCodeCoverage]
    public sealed class LogCache : CircleCache<LogEntry>
    {
        /// <summary>
        /// 初始化 <see cref="LogCache"/> 类的新实例。
        /// </summary>
        /// <param name="mmf">内存映射。</param>
        /// <param name="offset">偏移量。</param>
        public LogCache(MemoryMappedFile mmf, int offset) : base(mmf, offset)
        {
        }

        /// <summary>
        /// 添加一条新日志。
        /// </summary>
        /// <param name="level">级别。</param>
        /// <param name="category">类别。</param>
        /// <param name="message">日志信息。</param>
        /// <param name="timestamp">时间。</param>
        /// <returns>返回记录索引。</returns>
        public long Append(LogLevel level, string category, string message, DateTime timestamp)
        {
            // Appends under the base class lock. The returned index grows by one per record and
            // keeps growing after old records are evicted.
            return this.Append(new LogEntry(level, category, message, timestamp));
        }

        /// <summary>
        /// 添加一条新日志。
        /// </summary>
        /// <param name="level">级别。</param>
        /// <param name="message">日志。</param>
        /// <param name="timestamp">时间。</param>
        /// <returns>返回记录索引。</returns>
        public long Append(LogLevel level, string message, DateTime timestamp)
        {
            // The category is stored as an empty string.
            return this.Append(new LogEntry(level, message, timestamp));
        }
    }
}
