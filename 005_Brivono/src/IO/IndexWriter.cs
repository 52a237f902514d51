/*
 * Writes index records through IndexEntry's own serializer, using its 24-byte size as the record
 * stride; the header length comes from the caller.
 */
using System.IO;

namespace Brivono.IO
{
    /// <summary>
    /// 迁移索引文件写入器。
    /// </summary>
    public class IndexWriter<THead> : SequentialWriter<THead, IndexEntry> where THead : struct
    {
        public IndexWriter(Stream stream, int headLength)
            : base(stream, headLength, IndexEntry.ByteCount)
        { }

        protected override void WriteEntry(BinaryWriter writer, IndexEntry entry)
        {
            entry.WriteTo(writer);
        }
    }
}
