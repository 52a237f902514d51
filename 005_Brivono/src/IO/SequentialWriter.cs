/*
 * Appends fixed-size records to a sequential file at the stream's current position, serializing
 * each by struct marshaling unless a subclass overrides WriteEntry.
 */
using System.IO;

namespace Brivono.IO
{
    /// <summary>
    /// 顺序写入器。
    /// </summary>
    public class SequentialWriter<THead, TEntry> : SequentialFile<THead, TEntry>
        where THead : struct
        where TEntry : struct
    {
        /// <summary>
        /// 初始化写入器类实例。
        /// </summary>
        public SequentialWriter(Stream stream, int headLength, int entryLength)
            : base(stream, headLength, entryLength)
        { }
        /// <summary>
        /// 初始化写入器类实例。
        /// </summary>
        public SequentialWriter(Stream stream)
            : base(stream)
        { }

        /// <summary>
        /// 写入条目。
        /// </summary>
        protected virtual void WriteEntry(BinaryWriter writer, TEntry entry)
        {
            WriteStruct(writer, entry, entryLength);
        }

        /// <summary>
        /// 追加新的数据项。
        /// </summary>
        public long Append(TEntry entry)
        {
            // Writes wherever the stream already is, without seeking to the end, so callers must
            // position it first. The result is the cursor after the new record: from CurrentIndex
            // 5 the record goes to slot 5 and 6 is returned.
            WriteEntry(writer, entry);
            currentIndex++;
            return currentIndex;
        }
    }
}
