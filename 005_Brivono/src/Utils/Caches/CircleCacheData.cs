namespace Brivono.Utils.Caches
{
    using System;
    using System.IO;
    using System.IO.MemoryMappedFiles;

    /// <summary>
    /// 缓存空间。
    /// </summary>
    class CircleCacheData
    {
        /// <summary>
        /// 数据起始偏移量。
        /// </summary>
        public int DataStart;

        /// <summary>
        /// 数据结束偏移量（下一个数据的起始）。
        /// </summary>
        public int DataEnd;

        /// <summary>
        /// Live data runs from DataStart to DataEnd and wraps at capacity; both markers live only
        /// in this object, not in the mapping.
        /// </summary>
        protected readonly int capacity;
        protected readonly UnmanagedMemoryAccessor accessor;
        protected readonly UnmanagedMemoryStream stream;

        /// <summary>
        /// 获取数据整体大小。
        /// </summary>
        public int DataSize
        {
            get
            {
                // DataEnd may sit before DataStart after a wrap, e.g. capacity 100, start 80, end
                // 20 gives 20 - 80 + 100 = 40 bytes in use.
                int size = DataEnd - DataStart;
                if (size < 0) {
                    size += capacity;
                }
                return size;
            }
        }

        /// <summary>
        /// 初始化 <see cref="CircleCacheData"/> 类的新实例。
        /// </summary>
        /// <param name="mmf">内存映射文件。</param>
        /// <param name="offset">偏移量。</param>
        /// <param name="capacity">空间大小。</param>
        /// <param name="readOnly">读写方式。</param>
        public CircleCacheData(MemoryMappedFile mmf, int offset, int capacity, bool readOnly)
        {
            if (readOnly) {
                this.accessor = mmf.CreateViewAccessor(offset, capacity, MemoryMappedFileAccess.Read);
                this.stream = mmf.CreateViewStream(offset, capacity, MemoryMappedFileAccess.Read);
            }
            else {
                this.accessor = mmf.CreateViewAccessor(offset, capacity, MemoryMappedFileAccess.ReadWrite);
                this.stream = mmf.CreateViewStream(offset, capacity, MemoryMappedFileAccess.ReadWrite);
            }

            this.capacity = capacity;
        }

        /// <summary>
        /// 释放数据空间。
        /// </summary>
        /// <param name="byteCount">数据字节数。</param>
        public void ReleaseSpace(int byteCount)
        {
            // Asking to release more than is held resets the area to empty instead of moving
            // DataStart past DataEnd.
            if (byteCount > DataSize) {
                // 逻辑错误，直接清空数据。
                this.DataStart = 0;
                this.DataEnd = 0;
                return;
            }

            // One subtraction is enough because byteCount is at most DataSize, e.g. capacity 100,
            // start 90, release 30 gives 20.
            int start = DataStart + byteCount;
            if (start >= capacity) {
                start -= capacity;
            }

            this.DataStart = start;
        }

        /// <summary>
        /// 添加新数据。
        /// </summary>
        /// <param name="data">数据。</param>
        /// <param name="byteCount">数据所占字节数。</param>
        /// <param name="callback">数据写入方法。</param>
        public void Append<T>(T data, int byteCount, WriteBytes<T> callback, out int offset, out int length)
        {
            // Callers must free space first; CircleCache.Append evicts entries until FreeSpace
            // exceeds byteCount. DataEnd == DataStart means empty, so the ring is never filled.
            if (byteCount >= (capacity - DataSize)) {
                throw new ArgumentException("缓存空间不足，无法写入数据。");
            }

            // 分配数据缓存空间。
            offset = this.DataEnd;
            using (CircleStream cs = new CircleStream(stream, capacity, offset, byteCount)) {
                using (BinaryWriter writer = new BinaryWriter(cs)) {
                    long prev = cs.Position;
                    callback(writer, data);
                    // Taken from the stream position, so it is the bytes the callback actually
                    // wrote, not the requested byteCount.
                    length = (int)(cs.Position - prev);
                }
            }

            // E.g. capacity 100, DataEnd 90, length 30 gives an end of 20.
            int end = this.DataEnd + length;
            if (end >= capacity) {
                end -= capacity;
            }

            this.DataEnd = end;
        }

        /// <summary>
        /// 读取缓存项。
        /// </summary>
        /// <param name="offset">字节偏移。</param>
        /// <param name="length">记录字节数。</param>
        /// <param name="callback">委托。</param>
        /// <returns>实体。</returns>
        public T GetData<T>(int offset, int length, ReadBytes<T> callback)
        {
            using (CircleStream cs = new CircleStream(stream, capacity, offset, length)) {
                using (BinaryReader reader = new BinaryReader(cs)) {
                    return callback(reader, length);
                }
            }
        }

        /// <summary>
        /// CircleCache.Append uses this to decide how many old entries to evict.
        /// </summary>
        public int FreeSpace
        {
            get { return capacity - DataSize; }
        }
    }
}
