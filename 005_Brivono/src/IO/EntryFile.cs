/*
 * Keeps a time-indexed store of entries in two files: a data file of serialized entry bodies, and
 * an index file of 24-byte records (offset, length, timestamp) after a header sized to EntryHead.
 * Appending writes the body first, then an index record that points at it. Lookups read an index
 * record and then load the body from the offset it holds. An index reader and writer share the
 * index stream, so the reader's CurrentIndex is reset around each append to keep its cached
 * position in step with the stream. Time lookups binary-search the index, so they only give right
 * answers when timestamps were appended in ascending order.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using Brivono.Utils.Caches;
using System.Collections.Generic;

namespace Brivono.IO
{
    /// <summary>
    /// Pairs a loaded entry with the index record it was found through, so callers get its
    /// timestamp, data offset and length together.
    /// </summary>
    public class EntryItem<T>
    {
        public IndexEntry Index;
        public T Data;

        public EntryItem(IndexEntry index, T data)
        {
            Index = index;
            Data = data;
        }
    }

    /// <summary>
    /// 条目文件。
    /// </summary>
    public class EntryFile<T> : IDisposable where T : ICacheEntry
    {
        private readonly IndexWriter<EntryHead> indexWriter;
        private readonly IndexReader<EntryHead> indexReader;
        private readonly EntryData<T> dataFile;

        private readonly FileStream streamIndex;
        private readonly FileStream streamData;

        public EntryFile(string indexFile, string dataFile)
        {
            // OpenOrCreate keeps existing contents, so a reopened store continues with the entries
            // already present.
            streamIndex = File.Open(indexFile, FileMode.OpenOrCreate);
            streamData = File.Open(dataFile, FileMode.OpenOrCreate);

            // Both wrap the same stream. Because the writer is created after the reader,
            // construction ends with the stream positioned at the first record after the header.
            indexReader = new IndexReader<EntryHead>(streamIndex, Marshal.SizeOf(typeof(EntryHead)));
            indexWriter = new IndexWriter<EntryHead>(streamIndex, Marshal.SizeOf(typeof(EntryHead)));
            this.dataFile = new EntryData<T>(streamData);
        }

        /// <summary>
        /// 关闭文件。
        /// </summary>
        public void Close()
        {
            // Disposing the readers and writers closes the underlying streams, so the instance is
            // unusable after Close; Dispose routes here too.
            indexReader.Dispose();
            indexWriter.Dispose();
            dataFile.Dispose();

            streamIndex.Close();
            streamData.Close();
        }

        /// <summary>
        /// 根据索引位置获取数据。
        /// </summary>
        public EntryItem<T> this[long index]
        {
            get
            {
                // The index is a record number from 0 to Count-1; the body is loaded from the data
                // file at the offset this record holds.
                IndexEntry entry = indexReader[index];
                T data = dataFile.GetData(entry.Offset, entry.Length);
                return new EntryItem<T>(entry, data);
            }
        }

        /// <summary>
        /// 追加新的条目。
        /// </summary>
        public void Append(DateTime timestamp, T entry)
        {
            long offset;
            long length;
            // The body is written first so that its offset and length are known before the index
            // record is written.
            dataFile.Append(entry, out offset, out length);
            // Timestamps must be appended in ascending order, because GetEntryIndex relies on a
            // binary search.
            // Reader and writer share the stream: move it to the end, then set the reader to the new end.
            indexReader.CurrentIndex = indexReader.Count;
            indexWriter.Append(new IndexEntry(offset, length, timestamp));
            indexReader.CurrentIndex = indexReader.Count;
        }


        /// <summary>
        /// 获取时间范围内的存储位置。
        /// </summary>
        public RangeL GetEntryIndexs(DateTime start, DateTime end)
        {
            // 确定起始时间的位置。
            long index1 = GetEntryIndex(start, 1000);

            // 确定结束时间的位置。
            long index2 = GetEntryIndex(end, 1000);


            // Either end can be -1 when no entry lies within 1000 ms of that time; both values are
            // passed on as found.
            return new RangeL(index1, index2);
        }

        /// <summary>
        /// 获取指定时间的索引位置。
        /// </summary>
        public long GetEntryIndex(DateTime timestamp, int toleranceMS)
        {
            // Returns the index of the entry nearest to the timestamp. It returns -1 when the
            // index is empty or when the nearest entry is toleranceMS or more away.
            long last = indexReader.Count;

            IndexEntry? resultEntry = null;
            long resultIndex = -1;
            long start = 0;
            long end = last - 1;

            // 大小为2分查找
            while (start <= end)
            {
                // A single remaining candidate is taken as the nearest.
                if (start == end)
                {
                    resultEntry = indexReader[start];
                    resultIndex = start;
                    break;
                }

                if (end - start <= 1)
                {
                    IndexEntry left = indexReader[start];
                    IndexEntry right = indexReader[end];
                    // The nearer of the two in time wins; on a tie right is chosen.
                    if (left.Timestamp.Subtract(timestamp).Duration() < right.Timestamp.Subtract(timestamp).Duration())
                    {
                        resultEntry = left;
                        resultIndex = start;
                    }
                    else
                    {
                        resultEntry = right;
                        resultIndex = end;
                    }

                    break;
                }

                // The bounds move to mid rather than mid±1, so the window never drops the
                // neighbour on either side, and the loop ends once two adjacent records remain.
                // Example with timestamps 0 s, 10 s, 20 s, 30 s and target 12 s: mid 1 (10 s) sets
                // start to 1, then mid 2 (20 s) sets end to 2. Now 10 s is 2 s away and 20 s is 8
                // s away, so index 1 is picked.
                long mid = (start + end) / 2;
                IndexEntry midEntry = indexReader[mid];
                DateTime data = midEntry.Timestamp;
                int compareRes = data.CompareTo(timestamp);

                if (compareRes == 0)
                {
                    resultEntry = midEntry;
                    resultIndex = mid;

                    break;
                }
                else if (compareRes < 0)
                {
                    start = mid;
                }
                else
                {
                    end = mid;
                }
            }

            if (!resultEntry.HasValue)
            {
                return -1;
            }

            // 判断精度。
            IndexEntry resEntry = resultEntry.Value;
            var dt = resEntry.Timestamp.Subtract(timestamp);
            // The bound is strict: with toleranceMS 1000, an entry exactly 1000 ms away returns
            // -1, and so does the 2000 ms gap in the example above.
            if (Math.Abs(dt.TotalMilliseconds) < toleranceMS)
            {
                return resultIndex;
            }
            else
            {
                return -1;
            }
        }

        /// <summary>
        /// 获取时间范围内的条目。
        /// </summary>
        public IList<EntryItem<T>> GetEntries(DateTime start, DateTime end)
        {
            RangeL range = GetEntryIndexs(start, end);
            List<EntryItem<T>> list = new List<EntryItem<T>>();
            // Both ends are inclusive. An end with no entry within 1000 ms (-1) widens the search to
            // the whole file, and the entries more than 1000 ms outside start..end are skipped.
            if (range.Minimum < 0 || range.Maximum < 0) range = new RangeL(0, indexReader.Count - 1);
            for (long i = range.Minimum; i <= range.Maximum; i++)
            {
                IndexEntry entry = indexReader[i];
                // Keeps entries strictly between start minus one second and end plus one second.
                // With start 10:00:00, an entry at 09:59:59 is skipped because 09:59:59 plus one
                // second is not after start, while an entry at 09:59:59.5 is kept.
                if (entry.Timestamp.AddSeconds(1) <= start || entry.Timestamp.AddSeconds(-1) >= end) continue;
                T data = dataFile.GetData(entry.Offset, entry.Length);
                list.Add(new EntryItem<T>(entry, data));
            }

            return list;
        }
        /// <summary>
        /// 获取范围内的条目。
        /// </summary>
        public IList<EntryItem<T>> GetEntries(long start, long end)
        {
            // Both ends are inclusive record numbers, and start greater than end gives an empty
            // list. The range must lie within 0 to Count-1, or the index read runs past the end of
            // the file and ReadInt64 throws EndOfStreamException.
            RangeL range = new RangeL(start, end);
            List<EntryItem<T>> list = new List<EntryItem<T>>();
            for (long i = range.Minimum; i <= range.Maximum; i++)
            {
                IndexEntry entry = indexReader[i];
                T data = dataFile.GetData(entry.Offset, entry.Length);
                list.Add(new EntryItem<T>(entry, data));
            }

            return list;
        }

        public void Dispose()
        {
            Close();
        }
    }
}
