/*
 * Reads index records by deserializing each 24-byte record field by field, instead of marshaling
 * raw struct bytes; the header length comes from the caller.
 */
using System.IO;

namespace Brivono.IO
{
    /// <summary>
    /// 迁移索引文件读取器。
    /// </summary>
    public class IndexReader<THead> : SequentialReader<THead, IndexEntry> where THead : struct
    {
        public IndexReader(Stream stream, int headLength)
            : base(stream, headLength, IndexEntry.ByteCount)
        { }

        protected override IndexEntry ReadEntry(BinaryReader reader)
        {
            return IndexEntry.Load(reader);
        }
    }
}
