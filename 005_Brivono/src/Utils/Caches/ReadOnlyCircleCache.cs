/*
 * Polls a cache that lives in a memory-mapped file on a background thread and raises EntryReceived
 * once for each entry it has not yet reported, in index order. Start and Stop begin and end the
 * thread. The next index is kept between runs, so a restarted reader resumes where it stopped.
 * Subclasses decode each entry in ReadEntry.
 */
namespace Brivono.Utils.Caches
{
    using System;
    using System.IO;
    using System.IO.MemoryMappedFiles;
    using System.Threading;

    /// <summary>
    /// 只读循环缓存：在后台线程中读取写入端追加的新项，并通过 EntryReceived 事件报告。
    /// </summary>
    public abstract class ReadOnlyCircleCache<T> : AbstractCircleCache<T> where T : ICacheEntry
    {
        private Thread thread;
        private volatile bool running;
        /// <summary>
        /// -1 means no position has been chosen yet; the first Run picks one from OnlyNewEntry, so
        /// OnlyNewEntry only matters before the first Start.
        /// </summary>
        private long nextIndex = -1;

        /// <summary>
        /// 初始化 <see cref="ReadOnlyCircleCache{T}"/> 类的新实例。
        /// </summary>
        protected ReadOnlyCircleCache(MemoryMappedFile mmf, int offset) : base(mmf, offset, true)
        {
            OnlyNewEntry = true;
        }

        /// <summary>
        /// 为 true 时只报告启动之后追加的项，否则从缓存中最早的项开始报告。
        /// </summary>
        public bool OnlyNewEntry { get; set; }

        /// <summary>
        /// 收到新项。
        /// </summary>
        public event EventHandler<EntryReceivedEventArgs<T>> EntryReceived;

        /// <summary>
        /// 读取缓存项。
        /// </summary>
        protected abstract T ReadEntry(BinaryReader reader, long length);

        /// <summary>
        /// 开始读取。
        /// </summary>
        public void Start()
        {
            // running is set before the thread starts, so a repeated Start sees it and returns.
            if (running) {
                return;
            }

            running = true;
            thread = new Thread(Run);
            thread.IsBackground = true;
            thread.Start();
        }

        /// <summary>
        /// 停止读取。
        /// </summary>
        public void Stop()
        {
            running = false;
            // When Stop is called from an EntryReceived handler it runs on the reader thread
            // itself, where Join would never return, so it only clears the flag.
            if (thread != null && thread != Thread.CurrentThread) {
                thread.Join();
            }
            thread = null;
        }

        private void Run()
        {
            if (nextIndex < 0) {
                RangeL range = items.Range;
                // Example: for range 10..25, OnlyNewEntry starts at 26; without it reading starts
                // at 10.
                nextIndex = OnlyNewEntry ? range.Maximum + 1 : range.Minimum;
            }

            while (running) {
                RangeL range = items.Range;
                // 已被覆盖的项无法再读取。
                if (nextIndex < range.Minimum) {
                    nextIndex = range.Minimum;
                }

                // Entries up to the range read at the top of the pass are reported; entries added
                // later wait for the next pass, after the 20 ms sleep.
                while (running && nextIndex <= range.Maximum) {
                    CacheItem item = items[nextIndex];
                    T entry = cacheData.GetData<T>(item.Offset, item.Length, ReadEntry);
                    EventHandler<EntryReceivedEventArgs<T>> handler = EntryReceived;
                    if (handler != null) {
                        // Handlers run on the reader thread, and an exception they throw is not
                        // caught here.
                        handler(this, new EntryReceivedEventArgs<T>(entry, nextIndex));
                    }
                    nextIndex++;
                }

                Thread.Sleep(20);
            }
        }
    }
}
