namespace Brivono.Utils.Caches
{
    using System;
    using System.IO;
    using System.IO.MemoryMappedFiles;
    using System.Reflection;
    using System.Runtime.InteropServices;
    using Common.Logging;

    /// <summary>
    /// 抽象循环列表。
    /// </summary>
    /// <typeparam name="T">元素类型必须是无托管的。</typeparam>
    public abstract class AbstractCircleList<T> where T : struct
    {
        private static readonly ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Each list region holds this header, then a 4-byte uint tick at offset HEADER_SIZE, then
        /// Capacity items of ITEM_SIZE bytes.
        /// </summary>
        public static int HEADER_SIZE = Marshal.SizeOf(typeof(CircleListProperties));
        public static int ITEM_SIZE = Marshal.SizeOf(typeof(T));
        /// <summary>
        /// Tick seen at the last header load; a different value in shared memory means a writer has
        /// saved a new header.
        /// </summary>
        protected uint currentTick;
        internal CircleListProperties properties;
        protected readonly UnmanagedMemoryAccessor accessorHeader;
        protected readonly UnmanagedMemoryAccessor accessor;
        protected readonly object lockObj = new object();

        /// <summary>
        /// 初始化 <see cref="AbstractCircleList{T}"/> 类的新实例。
        /// </summary>
        protected AbstractCircleList(MemoryMappedFile mmf, int offset, bool readOnly)
        {
            MemoryMappedFileAccess mmfAccess;
            if (readOnly) {
                mmfAccess = MemoryMappedFileAccess.Read;
            }
            else {
                mmfAccess = MemoryMappedFileAccess.ReadWrite;
            }

            // Maps the header and the tick together, because readers and writers both use the
            // tick.
            accessorHeader = mmf.CreateViewAccessor(offset, HEADER_SIZE + 4, mmfAccess);

            offset += HEADER_SIZE + 4;

            LoadHeader();

            if (properties == CircleListProperties.Empty) {
                throw new ArgumentException("共享内存空间尚未初始化。");
            }
            // The item area follows the tick, and its size comes from the header, so the header
            // must be loaded first.
            accessor = mmf.CreateViewAccessor(offset, properties.BufferSize, mmfAccess);
        }

        /// <summary>
        /// 加载头部信息。
        /// </summary>
        protected void LoadHeader()
        {
            accessorHeader.Read(0, out properties);
            // The tick is stored so CheckNewData can tell when the header must be read again.
            currentTick = GetTick();
        }

        /// <summary>
        /// 读取滴答值。
        /// </summary>
        /// <returns></returns>
        public uint GetTick()
        {
            uint tick;
            accessorHeader.Read(HEADER_SIZE, out tick);
            return tick;
        }

        /// <summary>
        /// 转换为内部存储的位置。
        /// </summary>
        /// <param name="index"></param>
        protected int GetBufferPostion(long index)
        {
            // An index counts items appended since Create. StartIndex is the oldest live index and
            // grows as items drop out, e.g. with StartIndex 1000 and Count 5, index 1002 is slot
            // 2.
            int logicalPos = (int)(index - properties.StartIndex);
            if ((logicalPos < 0) || (logicalPos > (properties.Count - 1))) {
                throw new ArgumentOutOfRangeException("index", String.Format("{0}不在范围[{1}, {2}]内。", index, properties.StartIndex, properties.StartIndex + properties.Count));
            }

            // One wrap is enough because logicalPos < Count <= Capacity, e.g. BufferSize 80 (10
            // items of 8), DataStart 64 and logicalPos 3 give 88 - 80 = 8.
            int pos = (properties.DataStart + logicalPos * ITEM_SIZE);
            if (pos >= properties.BufferSize) {
                pos -= properties.BufferSize;
            }

            return pos;
        }

        /// <summary>
        /// 检查新数据。
        /// </summary>
        protected void CheckNewData()
        {
            // A full header read happens only when the tick has changed since the last load.
            uint tick = GetTick();
            if (currentTick != tick) {
                LoadHeader();
            }
        }

        /// <summary>
        /// 检查索引是否有效。
        /// </summary>
        /// <param name="index">索引。</param>
        /// <returns></returns>
        public bool HasIndex(long index)
        {
            CheckNewData();
            // Indices before StartIndex give a negative position and are reported as absent.
            int logicalPos = (int)(index - properties.StartIndex);
            return (logicalPos >= 0) && (logicalPos < properties.Count);
        }

        /// <summary>
        /// 索引。
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        public T this[long index]
        {
            get
            {
                lock (lockObj) {
                    CheckNewData();
                    int bufferPos = GetBufferPostion(index);
                    T item;
                    accessor.Read(bufferPos, out item);
                    return item;
                }
            }
        }

        /// <summary>
        /// 返回第一个元素。
        /// </summary>
        /// <returns></returns>
        public T First()
        {
            CheckNewData();

            // Throws when Count is 0, because GetBufferPostion rejects every index on an empty
            // list.
            return this[properties.StartIndex];
        }

        /// <summary>
        /// 获取实际项数。
        /// </summary>
        public int Count
        {
            get
            {
                lock (lockObj) {
                    CheckNewData();
                    return properties.Count;
                }
            }
        }

        /// <summary>
        /// 获取列表有效范围。
        /// </summary>
        public RangeL Range
        {
            get
            {
                CheckNewData();
                // For an empty list the end is StartIndex - 1, one below the start.
                return new RangeL(properties.StartIndex, (properties.StartIndex + properties.Count - 1));
            }
        }
    }

    /// <summary>
    /// 只读循环列表。
    /// </summary>
    /// <typeparam name="T">元素类型必须是无托管的。</typeparam>
    public sealed class ReadOnlyCircleList<T> : AbstractCircleList<T> where T : struct
    {
        public ReadOnlyCircleList(MemoryMappedFile mmf, int offset)
            : base(mmf, offset, true)
        {
        }
    }

    /// <summary>
    /// 线程安全的可读写的循环列表。
    /// </summary>
    /// <typeparam name="T">元素类型必须是无托管的。</typeparam>
    /// <remarks>
    /// 线程安全。
    /// </remarks>
    public sealed class CircleList<T> : AbstractCircleList<T> where T : struct
    {
        /// <summary>
        /// Writes a fresh header with Count 0 and tick 0, and returns the bytes used: header,
        /// 4-byte tick and entryCount * ITEM_SIZE, e.g. 10 items of 8 bytes add 80.
        /// </summary>
        public static int Create(MemoryMappedFile mmf, int offset, int entryCount)
        {
            #region 参数测试
            if (entryCount < 1) {
                throw new ArgumentOutOfRangeException("entryCount", "entryCount必须大于零。");
            }
            #endregion

            MemoryMappedViewAccessor accessorHeader = mmf.CreateViewAccessor(offset, HEADER_SIZE + 4, MemoryMappedFileAccess.ReadWrite);
            offset += HEADER_SIZE + 4;

            //写头部信息
            CircleListProperties props = new CircleListProperties();
            props.Capacity = entryCount;
            // Relative to the list start, matching the offset the constructor adds.
            props.BufferOffset = HEADER_SIZE + 4;
            props.BufferSize = entryCount * ITEM_SIZE;
            props.StartIndex = 0;
            props.Count = 0;
            props.DataStart = 0;
            accessorHeader.Write(0, ref props);

            uint tick = 0;
            accessorHeader.Write(HEADER_SIZE, ref tick);

            return (props.BufferOffset + props.BufferSize);
        }

        /// <summary>
        /// 初始化 <see cref="CircleList{T}"/> 类的新实例。
        /// </summary>
        public CircleList(MemoryMappedFile mmf, int offset)
            : base(mmf, offset, false)
        {
        }

        /// <summary>
        /// 保存头部信息。
        /// </summary>
        void SaveHeader()
        {
            // Header first, then the tick, because readers reload only after they see a new tick.
            accessorHeader.Write(0, ref properties);
            currentTick = UpdateTick();
        }

        /// <summary>
        /// 更新滴答。
        /// </summary>
        /// <returns></returns>
        uint UpdateTick()
        {
            uint tick;
            accessorHeader.Read(HEADER_SIZE, out tick);
            // Wraps to 0 after uint.MaxValue; readers only test for inequality, so the wrap still
            // counts as a change.
            tick = (tick >= uint.MaxValue) ? 0 : (tick + 1);
            accessorHeader.Write(HEADER_SIZE, ref tick);
            return tick;
        }

        /// <summary>
        /// 移除第一项。
        /// </summary>
        /// <returns></returns>
        public T RemoveFirst()
        {
            T item;
            lock (lockObj) {
                // Picks up header changes saved through other instances before modifying.
                CheckNewData();

                if (properties.Count < 1) {
                    throw new ArgumentOutOfRangeException("index", "列表为空，没有第一项。");
                }

                item = First();

                // Drops the oldest item by moving StartIndex and DataStart on by one slot; its
                // bytes stay in place until a later append overwrites them.
                properties.StartIndex += 1;
                properties.Count -= 1;
                properties.DataStart += ITEM_SIZE;
                if (properties.DataStart > properties.BufferSize) {
                    properties.DataStart -= properties.BufferSize;
                }

                SaveHeader();
            }
            return item;
        }

        /// <summary>
        /// 在最后追加新项。
        /// </summary>
        /// <param name="item">新项。</param>
        /// <returns>新项的索引。</returns>
        public long AppendItem(T item)
        {
            long itemIndex;

            lock (lockObj) {
                CheckNewData();
                // The new index follows the last live one, so indices are never reused.
                itemIndex = this.properties.StartIndex + this.properties.Count;

                // 确定空间。
                while ((itemIndex - this.properties.StartIndex) >= this.properties.Capacity) {
                    // At capacity the oldest index is dropped to make room, as in RemoveFirst;
                    // while Count stays within Capacity the loop runs at most once.
                    this.properties.Count -= 1;
                    this.properties.StartIndex += 1;

                    int dataStart = this.properties.DataStart + ITEM_SIZE;
                    if (dataStart >= this.properties.BufferSize) {
                        dataStart -= this.properties.BufferSize;
                    }
                    this.properties.DataStart = dataStart;
                }

                // 添加记录。
                this.properties.Count += 1;

                // 写记录。
                int bufferPos = GetBufferPostion(itemIndex);
                // Count was raised first, so GetBufferPostion accepts the new index.
                accessor.Write(bufferPos, ref item);

                // 保存属性。
                SaveHeader();
            }

            // E.g. with Capacity 3, StartIndex 0 and Count 3, this returns index 3 and StartIndex
            // becomes 1.
            return itemIndex;
        }
    }
}
