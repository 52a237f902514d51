/*
 * Defines the index record that locates one serialized entry: a byte offset and length in the data
 * file, plus a timestamp. It serializes as three Int64 values in field order, which is why
 * ByteCount is 24. Index readers and writers use that constant as the record stride, so any change
 * to the written fields must keep the two in step.
 */
using System;
using System.IO;
using Brivono.Formatters;

namespace Brivono.IO
{
    /// <summary>
    /// 保存的Index条目格式。
    /// </summary>
    public struct IndexEntry : IBinaryFormattable
    {
        /// <summary>
        /// 字节长度。
        /// </summary>
        public const int ByteCount = 24;

        /// <summary>
        /// 位移
        /// </summary>
        public long Offset;

        /// <summary>
        /// 长度
        /// </summary>
        public long Length;

        /// <summary>
        /// 时间戳
        /// </summary>
        public DateTime Timestamp;

        /// <summary>
        /// 初始化一个新的<see cref="IndexEntry"/>结构的新实例。
        /// </summary>
        public IndexEntry(long offset, long length, DateTime timestamp)
        {
            this.Offset = offset;
            this.Length = length;
            this.Timestamp = timestamp;
        }

        #region IBinaryFormattable Members

        public void WriteTo(BinaryWriter writer)
        {
            writer.Write(this.Offset);
            writer.Write(this.Length);
            // ToBinary keeps the DateTimeKind, and FromBinary restores it on load.
            writer.Write(this.Timestamp.ToBinary());
        }

        public void LoadFrom(BinaryReader reader)
        {
            this.Offset = reader.ReadInt64();
            this.Length = reader.ReadInt64();
            this.Timestamp = DateTime.FromBinary(reader.ReadInt64());
        }

        public static IndexEntry Load(BinaryReader reader)
        {
            return BinaryFormatter.Load<IndexEntry>(reader);
        }

        #endregion
    }
}
