/*
 * Maps a stream laid out as a header of headLength bytes followed by records of entryLength bytes,
 * so record i starts at headLength + i * entryLength. It keeps a record cursor, CurrentIndex, that
 * derived readers and writers use to position the shared stream. It also offers helpers that copy
 * structs to and from bytes by marshaling. Example: with a 16-byte header and 24-byte records,
 * record 3 starts at byte 88.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;

namespace Brivono.IO
{
    /// <summary>
    /// 顺序文件。
    /// </summary>
    public abstract class SequentialFile<THead, TEntry> : IDisposable
        where THead : struct
        where TEntry : struct
    {
        protected readonly Stream stream;
        protected readonly BinaryReader reader;
        protected readonly BinaryWriter writer;
        protected THead head;

        protected readonly int headLength = 1;
        protected readonly int entryLength = 1;
        /// <summary>
        /// Starts at -1 so that the constructor's assignment of 0 is a change and really seeks to
        /// the first record.
        /// </summary>
        protected long currentIndex = -1;

        protected SequentialFile(Stream stream, int headLength, int entryLength)
        {
            this.headLength = headLength;
            this.entryLength = entryLength;
            this.stream = stream;
            this.reader = new BinaryReader(stream);
            this.writer = new BinaryWriter(stream);

            CurrentIndex = 0;
        }

        protected SequentialFile(Stream stream)
            : this(stream, Marshal.SizeOf(typeof(THead)), Marshal.SizeOf(typeof(TEntry)))
        { }

        public void Dispose()
        {
            writer.Dispose();
            reader.Dispose();
        }
        /// <summary>
        /// 获取或设置当前条目位置。
        /// </summary>
        public long CurrentIndex
        {
            get { return currentIndex; }
            set
            {
                // The seek is skipped when the cached value already matches. Code that moves the
                // stream by other means must therefore set CurrentIndex to a different value
                // before relying on it.
                if (currentIndex == value)
                {
                    return;
                }

                try
                {
                    stream.Seek(headLength + (value * entryLength), SeekOrigin.Begin);
                    currentIndex = value;
                }
                catch (Exception ex)
                {
                    throw ex;
                }
            }
        }

        /// <summary>
        /// 条目个数。
        /// </summary>
        public long Count
        {
            // A trailing partial record is not counted: with a 16-byte header, 24-byte records and
            // a 100-byte stream, (100 - 16) / 24 is 3.
            get { return (stream.Length - headLength) / entryLength; }
        }

        /// <summary>
        /// 获取头信息。
        /// </summary>
        public THead Head
        {
            get { return head; }
        }

        /// <summary>
        /// 将二进制内容转化为指定的结构。
        /// </summary>
        public static T ReadStruct<T>(BinaryReader reader, int structSize) where T : struct
        {
            // An empty read, as at end of stream, yields a default struct rather than an
            // exception.
            byte[] buffer = reader.ReadBytes(structSize);
            if (buffer == null || buffer.Length == 0)
            {
                return new T();
            }

            // Marshaling goes through an unmanaged block that is freed in finally, so a failing
            // conversion doesn't keep that memory.
            IntPtr structPtr = Marshal.AllocHGlobal(structSize);
            object obj;
            try
            {
                Marshal.Copy(buffer, 0, structPtr, buffer.Length);
                obj = Marshal.PtrToStructure(structPtr, typeof(T));
            }
            catch (Exception ex)
            {
                throw new Exception("Error in BytesToStruct ! " + ex.Message);
            }
            finally
            {
                Marshal.FreeHGlobal(structPtr);
            }

            return (T)obj;
        }

        /// <summary>
        /// 将制定的结构写入到流中。
        /// </summary>
        public static void WriteStruct<T>(BinaryWriter writer, T entry, int structSize) where T : struct
        {
            byte[] buffer = null;
            IntPtr structPtr = Marshal.AllocHGlobal(structSize);
            try
            {
                Marshal.StructureToPtr(entry, structPtr, false);
                buffer = new byte[structSize];
                Marshal.Copy(structPtr, buffer, 0, buffer.Length);
            }
            catch (Exception ex)
            {
                throw new Exception("Error in StructToBytes ! " + ex.Message);
            }
            finally
            {
                Marshal.FreeHGlobal(structPtr);
            }

            // Exactly structSize bytes are written, matching the stride that the record positions
            // assume.
            writer.Write(buffer, 0, buffer.Length);
        }
    }
}
