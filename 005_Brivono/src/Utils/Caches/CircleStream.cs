/*
 * Exposes a window of a ring buffer, held in another stream, as a seekable stream of its own.
 * Logical positions from 0 to length start at offset and wrap back to 0 when they pass capacity.
 * Read and Write set the inner stream's Position before each contiguous piece, so every call moves
 * the inner stream.
 */
namespace Brivono.Utils.Caches
{
    using System;
    using System.IO;

    /// <summary>
    /// 环形缓冲区上的一段数据流：从 offset 开始，长度为 length，越过 capacity 时回到 0。
    /// </summary>
    class CircleStream : Stream
    {
        private readonly Stream stream;
        private readonly int capacity;
        private readonly int offset;
        private readonly int length;
        private int position;

        public CircleStream(Stream stream, int capacity, int offset, int length)
        {
            this.stream = stream;
            this.capacity = capacity;
            this.offset = offset;
            this.length = length;
        }

        public override bool CanRead { get { return stream.CanRead; } }

        public override bool CanSeek { get { return true; } }

        public override bool CanWrite { get { return stream.CanWrite; } }

        public override long Length { get { return length; } }

        /// <summary>
        /// Neither Position nor Seek checks bounds; at or past length, Read returns 0 and Write
        /// throws.
        /// </summary>
        public override long Position
        {
            get { return position; }
            set { position = (int)value; }
        }

        public override void Flush()
        {
            stream.Flush();
        }

        public override long Seek(long offset, SeekOrigin origin)
        {
            switch (origin) {
                case SeekOrigin.Begin: position = (int)offset; break;
                case SeekOrigin.Current: position += (int)offset; break;
                default: position = length + (int)offset; break;
            }
            return position;
        }

        public override void SetLength(long value)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// 把逻辑位置转化为缓冲区位置，并返回到缓冲区末尾前可连续访问的字节数。
        /// </summary>
        private int Locate(int count, out int chunk)
        {
            // Example: with capacity 100 and offset 90, position 15 maps to buffer position 5;
            // position 5 maps to 95 with a chunk of at most 5, so a 15-byte access splits into 5
            // bytes and then 10.
            int pos = (offset + position) % capacity;
            chunk = Math.Min(count, capacity - pos);
            return pos;
        }

        public override int Read(byte[] buffer, int offset, int count)
        {
            // Reads are cut at the window's end, so a read at or past length returns 0.
            count = Math.Min(count, length - position);
            int done = 0;
            while (done < count) {
                int chunk;
                stream.Position = Locate(count - done, out chunk);
                int r = stream.Read(buffer, offset + done, chunk);
                // After a short read from the inner stream, the loop continues from the new
                // position; only a result of zero or less ends it early.
                if (r <= 0) {
                    break;
                }
                done += r;
                position += r;
            }
            return done;
        }

        public override void Write(byte[] buffer, int offset, int count)
        {
            // A write must fit whole in the window: unlike a read it is never shortened, and if it
            // does not fit nothing is written.
            if (count > length - position) {
                throw new IOException("写入的数据超出了分配的空间。");
            }
            int done = 0;
            while (done < count) {
                int chunk;
                stream.Position = Locate(count - done, out chunk);
                stream.Write(buffer, offset + done, chunk);
                done += chunk;
                position += chunk;
            }
        }
    }
}
