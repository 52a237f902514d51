namespace Brivono.Utils.Caches
{
    using System;
    using System.Diagnostics.CodeAnalysis;
    using System.IO;
    using System.IO.MemoryMappedFiles;
    using System.Runtime.InteropServices;

    /// <summary>
    /// 交叉缓存项记录。
    /// </summary>
    [Serializable]
    struct CacheItem
    {
        /// <summary>
        /// 偏移量。
        /// </summary>
        public int Offset;

        /// <summary>
        /// 长度。
        /// </summary>
        public int Length;

        public CacheItem(int offset, int length)
        {
            this.Offset = offset;
            this.Length = length;
        }
    }

    /// <summary>
    /// 抽象交叉缓存。
    /// </summary>
    /// <typeparam name="T">ICacheEntry</typeparam>
    public abstract class AbstractCircleCache<T> where T : ICacheEntry
    {
        /// <summary>
        /// Sizes come from the marshalled struct layouts; every process sharing the mapping must
        /// use the same layouts.
        /// </summary>
        internal static int HEADER_SIZE = Marshal.SizeOf(typeof(CircleCacheProperties));
        internal static int ITEM_SIZE = Marshal.SizeOf(typeof(CacheItem));
        internal readonly AbstractCircleList<CacheItem> items;
        internal readonly CircleCacheData cacheData;
        internal readonly CircleCacheProperties properties;

        /// <summary>
        /// 初始化 <see cref="AbstractCircleCache{T}"/> 类的新实例。
        /// </summary>
        /// <param name="mmf">内存映射。</param>
        /// <param name="offset">偏移量。</param>
        /// <param name="readOnly">是否为只读访问。</param>
        protected AbstractCircleCache(MemoryMappedFile mmf, int offset, bool readOnly)
        {
            // 读取头部信息。
            MemoryMappedViewAccessor accessor = mmf.CreateViewAccessor(offset, HEADER_SIZE, MemoryMappedFileAccess.Read);
            // Read once here; Create writes this header, and nothing in these classes rewrites it
            // later.
            accessor.Read<CircleCacheProperties>(0, out properties);

            // Empty is the all-zero default, so a region still at zero has not been set up by
            // Create.
            if (properties == CircleCacheProperties.Empty) {
                throw new ArgumentException("共享内存空间尚未初始化。");
            }

            // 索引列表。
            if (readOnly) {
                // Header offsets are relative to the cache start, hence the added offset.
                items = new ReadOnlyCircleList<CacheItem>(mmf, offset + properties.ListOffset);
            }
            else {
                items = new CircleList<CacheItem>(mmf, offset + properties.ListOffset);
            }

            // 缓存空间。
            cacheData = new CircleCacheData(mmf, offset + properties.BufferOffset, properties.BufferSize, readOnly);
        }
    }

    /// <summary>
    /// 循环缓存。
    /// </summary>
    /// <remarks>
    /// 线程安全。
    /// </remarks>
    public abstract class CircleCache<T> : AbstractCircleCache<T> where T : ICacheEntry
    {
        /// <summary>
        /// The lock covers eviction and append together, so within this instance the index list and
        /// the data area change as a unit.
        /// </summary>
        readonly object lockObj = new object();
        private CircleList<CacheItem> items;

        /// <summary>
        /// 创建缓存。
        /// </summary>
        /// <param name="mmf">内存映射文件。</param>
        /// <param name="space">空间区域。</param>
        /// <param name="entryCount">项数。</param>
        /// <returns>缓存元素数量。</returns>
        public static int Create(MemoryMappedFile mmf, DataRange space, int entryCount)
        {
            #region 参数测试
            if (entryCount < 1) {
                throw new ArgumentOutOfRangeException("entryCount", "entryCount必须大于零。");
            }
            #endregion

            // Region layout: cache header, then the index list (its header, tick and items), then
            // a data buffer taking all remaining bytes. E.g. Size 4096, a 20-byte header and a
            // 116-byte list for 10 entries leave 3960 bytes of data.
            int offset = space.Offset;
            MemoryMappedViewAccessor accessorHeader = mmf.CreateViewAccessor(offset, HEADER_SIZE, MemoryMappedFileAccess.ReadWrite);
            offset += HEADER_SIZE;

            // 索引列表。
            int listSize = CircleList<CacheItem>.Create(mmf, offset, entryCount);
            offset += listSize;

            // 缓存空间。
            if (space.Size <= HEADER_SIZE + listSize) {
                throw new ArgumentException("预分配的空间不足。", "space");
            }

            // 写头部信息。
            CircleCacheProperties properties = new CircleCacheProperties();
            properties.CacheSize = space.Size;
            properties.ListOffset = HEADER_SIZE;
            properties.ListSize = listSize;
            properties.BufferOffset = properties.ListOffset + properties.ListSize;
            properties.BufferSize = properties.CacheSize - properties.BufferOffset;
            // Written last, after the list exists, so the Empty check keeps failing until the
            // layout is in place.
            accessorHeader.Write(0, ref properties);

            // The return value is always the whole region size.
            return space.Size;
        }

        /// <summary>
        /// 初始化 <see cref="CircleCache{T}"/> 类的新实例。
        /// </summary>
        /// <param name="mmf">内存映射。</param>
        /// <param name="offset">偏移量。</param>
        public CircleCache(MemoryMappedFile mmf, int offset) : base(mmf, offset, false)
        {
            // Typed view of the base list; it is non-null because the base constructor builds a
            // CircleList when readOnly is false.
            this.items = base.items as CircleList<CacheItem>;
        }

        void WriteEntry(BinaryWriter writer, T entry)
        {
            entry.WriteTo(writer);
        }

        /// <summary>
        /// 在最后追加新项。
        /// </summary>
        /// <param name="entry">缓存项。</param>
        /// <returns>新项的索引。</returns>
        public long Append(T entry)
        {
            // Measured before the lock. It must equal what WriteEntry writes, since eviction frees
            // space based on it.
            int byteCount = (int)entry.ByteCount;
            // Evicts the oldest entries until the new one fits with a byte to spare, so a full ring
            // is never read as empty. Each eviction frees exactly the length recorded for that
            // item; if the list empties and there is still not enough room, cacheData.Append throws.
            lock (lockObj) {
                // 检查数据缓存空间和记录项数，以申请释放空间。
                while ((items.Count > 0) && (cacheData.FreeSpace <= byteCount)) {
                    // 移除记录，释放记录和数据空间。
                    CacheItem item = items.RemoveFirst();
                    cacheData.ReleaseSpace(item.Length);
                }

                // 分配数据缓存空间。
                int offset;
                int length;
                // offset and length are the real position and the bytes actually written, and the
                // index records them.
                cacheData.Append(entry, byteCount, WriteEntry, out offset, out length);

                // 逻辑列表加索引记录。
                return items.AppendItem(new CacheItem(offset, length));
            }
        }
    }
}
