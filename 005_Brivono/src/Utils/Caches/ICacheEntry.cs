/*
 * Contracts for cache entries: an entry is binary-formattable and states how many bytes it writes.
 * The delegates move data through a BinaryWriter or BinaryReader, and the reader is also given the
 * stored length. The event arguments pair an entry with its index in the cache.
 */
namespace Brivono.Utils.Caches
{
    using System.IO;
    using Formatters;

    /// <summary>
    /// 缓存项。
    /// </summary>
    public interface ICacheEntry : IBinaryFormattable
    {
        /// <summary>
        /// WriteTo 写入的字节数。
        /// </summary>
        long ByteCount { get; }
    }

    /// <summary>
    /// 写入数据的委托。
    /// </summary>
    public delegate void WriteBytes<T>(BinaryWriter writer, T data);

    /// <summary>
    /// 读取数据的委托。
    /// </summary>
    public delegate T ReadBytes<T>(BinaryReader reader, long length);

    /// <summary>
    /// 收到新缓存项的事件参数。
    /// </summary>
    public class EntryReceivedEventArgs<T> : System.EventArgs
    {
        public EntryReceivedEventArgs(T entry, long index)
        {
            this.Entry = entry;
            this.Index = index;
        }

        public T Entry { get; private set; }

        public long Index { get; private set; }
    }
}
