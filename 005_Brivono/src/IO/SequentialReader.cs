using System.IO;

namespace Brivono.IO
{
    /// <summary>
    /// 顺序文件读取器。
    /// </summary>
    public class SequentialReader<THead, TEntry> : SequentialFile<THead, TEntry>
        where THead : struct
        where TEntry : struct
    {
        /// <summary>
        /// 初始化读取器类实例。
        /// </summary>
        public SequentialReader(Stream stream, int headLength, int entryLength)
            : base(stream, headLength, entryLength)
        {
            stream.Seek(0, SeekOrigin.Begin);
            head = ReadStruct<THead>(reader, this.headLength);
        }

        /// <summary>
        /// 初始化读取器类实例。
        /// </summary>
        public SequentialReader(Stream stream)
            : base(stream)
        {
            stream.Seek(0, SeekOrigin.Begin);
            head = ReadStruct<THead>(reader, headLength);
        }

        /// <summary>
        /// 指定的索引。
        /// </summary>
        public TEntry this[long index]
        {
            get
            {
                // Seeks only when index differs from CurrentIndex.
                CurrentIndex = index;
                return Next();
            }
        }

        /// <summary>
        /// 读取条目。
        /// </summary>
        protected virtual TEntry ReadEntry(BinaryReader reader)
        {
            TEntry entry = ReadStruct<TEntry>(reader, entryLength);
            return entry;
        }

        /// <summary>
        /// 读取第一个。
        /// </summary>
        public TEntry First()
        {
            return this[0];
        }

        /// <summary>
        /// 读取下一个。
        /// </summary>
        public TEntry Next()
        {
            // Reads at the current stream position and moves CurrentIndex on by one.
            TEntry entry = ReadEntry(reader);
            currentIndex++;
            return entry;
        }

        /// <summary>
        /// 读取最后一个。
        /// </summary>
        public TEntry Last()
        {
            // An empty file gives index -1 here.
            return this[Count - 1];
        }
    }
}
