/*
 * Stores variable-length serialized entries in one stream. Append writes at the end and reports
 * the byte offset and length, and GetData seeks back to an offset and deserializes the entry
 * there. The reader and writer share that stream and its position, so each call seeks first.
 */
using System.IO;
using Brivono.Formatters;
using Brivono.Utils.Caches;

namespace Brivono.IO
{
    internal class EntryData<T> where T : ICacheEntry
    {
        private readonly Stream stream;

        private readonly BinaryWriter writer;
        private readonly BinaryReader reader;

        public EntryData(Stream stream)
        {
            this.stream = stream;
            this.reader = new BinaryReader(stream);
            this.writer = new BinaryWriter(stream);
        }

        /// <summary>
        /// 追加新的数据项。
        /// </summary>
        public void Append(T data, out long offset, out long length)
        {
            stream.Seek(0, SeekOrigin.End);
            // Example: with a 100-byte stream and an entry that writes 40 bytes, offset is 100 and
            // length is 40.
            offset = stream.Position;
            data.WriteTo(writer);
            length = stream.Position - offset;
        }

        /// <summary>
        /// 获取数据文件中的数据。
        /// </summary>
        public T GetData(long offset, long length)
        {
            stream.Seek(offset, SeekOrigin.Begin);
            return BinaryFormatter.Load<T>(reader);
        }

        public void Dispose()
        {
            // Disposing the BinaryWriter and BinaryReader closes the shared stream as well.
            writer.Dispose();
            reader.Dispose();
        }
    }
}
