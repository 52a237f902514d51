/*
 * Tests ring caches kept in memory-mapped files. CircleCache<T>.Create lays out a cache in a byte
 * range of the map with a fixed number of items; a writing cache and a ReadOnlyCircleCache opened
 * at the same offset then share it, the writer's Append returning each entry's index and the
 * reader raising EntryReceived once started. The small subclasses here fill in what the base
 * caches leave open: how an entry is read back, and which message type each message id stands for.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.IO.MemoryMappedFiles;
using System.Linq;
using System.Threading;
using Brivono.Utils.Caches;
using Brivono.Utils.Communication;
using Brivono.Utils.Communication.CommandMessages;
using Brivono.Utils.Logging;
using Common.Logging;
using Xunit;

namespace Brivono.Tests
{
    class EntryCache<T> : CircleCache<T> where T : ICacheEntry
    {
        public EntryCache(MemoryMappedFile mmf, int offset) : base(mmf, offset) { }
    }

    class EntryReader<T> : ReadOnlyCircleCache<T> where T : ICacheEntry
    {
        readonly Func<BinaryReader, T> load;

        public EntryReader(MemoryMappedFile mmf, int offset, Func<BinaryReader, T> load) : base(mmf, offset) { this.load = load; }

        /// <summary>
        /// The reader is handed to the given function, such as ImageEntry.Load, so one class serves
        /// every entry type.
        /// </summary>
        protected override T ReadEntry(BinaryReader reader, long length) { return load(reader); }
    }

    class RequestCache : MessageCache<RequestMessage>
    {
        public RequestCache(MemoryMappedFile mmf, int offset) : base(mmf, offset) { }

        /// <summary>
        /// Writer and reader both return the map from RequestTypes, so each message id resolves to
        /// the same type on both sides.
        /// </summary>
        protected override IDictionary<int, Type> GetSupportedMessages() { return CacheTests.RequestTypes(); }
    }

    class RequestReadOnlyCache : MessageReadOnlyCache<RequestMessage>
    {
        public RequestReadOnlyCache(MemoryMappedFile mmf, int offset) : base(mmf, offset) { }

        protected override IDictionary<int, Type> GetSupportedMessages() { return CacheTests.RequestTypes(); }
    }

    public class CacheTests
    {
        internal static IDictionary<int, Type> RequestTypes()
        {
            return new Dictionary<int, Type>
            {
                { (int)RequestMessageId.Command, typeof(CommandRequest) },
                { (int)RequestMessageId.StopRequest, typeof(StopRequestMessage) }
            };
        }

        /// <summary>Mono maps no anonymous memory; each test takes a map of its own name.</summary>
        static MemoryMappedFile NewMap(int size)
        {
            return MemoryMappedFile.CreateNew("brivono-test-" + Guid.NewGuid().ToString("N"), size);
        }

        /// <summary>Starts the reader from the oldest entry and collects until lastIndex arrives.</summary>
        static List<EntryReceivedEventArgs<T>> ReadUpTo<T>(ReadOnlyCircleCache<T> reader, long lastIndex) where T : ICacheEntry
        {
            List<EntryReceivedEventArgs<T>> got = new List<EntryReceivedEventArgs<T>>();
            ManualResetEvent done = new ManualResetEvent(false);
            // Without this, entries appended before Start would not be delivered and the wait
            // below would time out.
            reader.OnlyNewEntry = false;
            // The handler can run on the reader's thread, so the list is locked; the event is set
            // only when the index of the last appended entry arrives.
            reader.EntryReceived += (s, e) => { lock (got) got.Add(e); if (e.Index == lastIndex) done.Set(); };
            reader.Start();
            bool ok = done.WaitOne(5000);
            // Stop runs before the assert so the reader halts even when the wait timed out.
            reader.Stop();
            Assert.True(ok, "entry " + lastIndex + " not received");
            return got;
        }

        [Fact]
        public void LogCache_KeepsNewestEntriesIntact_WhenTheRingFillsUp()
        {
            // 184 bytes leave 48 data bytes after the cache header and a 10-item list: three entries of 16.
            using (MemoryMappedFile mmf = NewMap(184))
            {
                CircleCache<LogEntry>.Create(mmf, new DataRange(0, 184), 10);
                LogCache cache = new LogCache(mmf, 0);
                long last = -1;
                // Six appends into room for three: indices run 0 to 5 and the oldest entries are
                // overwritten, so the last Append returns 5.
                for (int i = 0; i < 6; i++)
                    last = cache.Append(LogLevel.Info, "m" + i, DateTime.Now);
                Assert.Equal(5, last);

                List<EntryReceivedEventArgs<LogEntry>> got = ReadUpTo(new LogReadOnlyCache(mmf, 0), last);
                // Only the newest entries survive, so at least the last two must come; each
                // message must match its own index (entry 5 carries "m5"), showing no entry is
                // read half old and half new.
                Assert.True(got.Count >= 2);
                Assert.All(got, e => Assert.Equal("m" + e.Index, e.Entry.Message));
            }
        }

        [Fact]
        public void MessageCache_PassesRequestsToReadOnlyCache()
        {
            using (MemoryMappedFile mmf = NewMap(16384))
            {
                // The cache takes the 8192 bytes starting at 4096, inside the 16384-byte map;
                // writer and reader are both opened at that offset.
                CircleCache<RequestMessage>.Create(mmf, new DataRange(4096, 8192), 8);
                RequestCache cache = new RequestCache(mmf, 4096);
                Guid run = Guid.NewGuid();
                cache.Append(new StopRequestMessage { RunGuid = run });
                long last = cache.Append(new CommandRequest("ICalculator", "Add", CommandType.Method, 2, 3));

                List<EntryReceivedEventArgs<RequestMessage>> got = ReadUpTo(new RequestReadOnlyCache(mmf, 4096), last);
                // Entries come in append order: the stop request first, then the command, each
                // read back as its own type.
                Assert.Equal(run, ((StopRequestMessage)got[0].Entry).RunGuid);
                CommandData command = ((CommandRequest)got[1].Entry).Commands.Single();
                Assert.Equal("Add", command.Command);
                // The arguments return as boxed ints equal to the object array 2, 3.
                Assert.Equal(new object[] { 2, 3 }, command.Arguments);
            }
        }

        [Fact]
        public void ImageEntries_RoundTripThroughCaches()
        {
            Bitmap bitmap = new Bitmap(4, 3);
            bitmap.SetPixel(1, 2, Color.Red);
            using (MemoryMappedFile mmf = NewMap(65536))
            {
                // Two caches share one map in separate halves, each reached by its own offset.
                CircleCache<ImageEntry>.Create(mmf, new DataRange(0, 32768), 4);
                CircleCache<RawImageEntry>.Create(mmf, new DataRange(32768, 32768), 4);
                EntryCache<ImageEntry> images = new EntryCache<ImageEntry>(mmf, 0);
                images.Append(new PngImageEntry(bitmap));
                long lastImage = images.Append(new JpegImageEntry(bitmap, 90));
                EntryCache<RawImageEntry> raws = new EntryCache<RawImageEntry>(mmf, 32768);
                raws.Append(new RawImageEntry(bitmap));
                // An indexed image keeps its palette: index 0, every pixel here, is red.
                Bitmap indexed = new Bitmap(4, 3, PixelFormat.Format8bppIndexed);
                ColorPalette palette = indexed.Palette;
                palette.Entries[0] = Color.Red;
                // Palette returns a copy, so the changed palette must be assigned back for the
                // bitmap to use it.
                indexed.Palette = palette;
                long lastRaw = raws.Append(new RawImageEntry(indexed));

                var got = ReadUpTo(new EntryReader<ImageEntry>(mmf, 0, ImageEntry.Load), lastImage);
                // PNG is lossless, so the red pixel at (1, 2) comes back exact; the lossy JPEG
                // entry is checked by size only.
                Assert.Equal(Color.Red.ToArgb(), got[0].Entry.Image.GetPixel(1, 2).ToArgb());
                Assert.Equal(new Size(4, 3), got[1].Entry.Image.Size);
                var raw = ReadUpTo(new EntryReader<RawImageEntry>(mmf, 32768, RawImageEntry.Load), lastRaw);
                Assert.Equal(Color.Red.ToArgb(), raw[0].Entry.Image.GetPixel(1, 2).ToArgb());
                Assert.Equal(Color.Red.ToArgb(), raw[1].Entry.Image.GetPixel(0, 0).ToArgb());
            }
        }

        [Fact]
        public void RemotingLog_WriterEntriesReachReaderThroughNamedMap()
        {
            string name = "brivono-test-" + Guid.NewGuid().ToString("N");
            // The writer creates the map under this name; the reader finds it by the name alone.
            using (RemotingLogWriter writer = new RemotingLogWriter(name, 50, 8192))
            {
                // Written before the reader connects, this entry still arrives first, at index 0,
                // with its category.
                writer.Append(LogLevel.Info, "pump", "first", DateTime.Now);
                RemotingLogReader reader = new RemotingLogReader();
                reader.Connect(name);
                List<LogEntry> got = new List<LogEntry>();
                ManualResetEvent second = new ManualResetEvent(false);
                reader.LogReceived += (s, e) => { got.Add(e.Entry); if (e.Index == 1) second.Set(); };
                writer.Append(LogLevel.Warn, "second", DateTime.Now);
                Assert.True(second.WaitOne(5000));
                reader.Dispose();
                // After Dispose the reader reports itself closed; the list is read only after the
                // wait, once both entries are in.
                Assert.False(reader.IsOpen);

                Assert.Equal(new[] { "first", "second" }, got.Select(e => e.Message));
                Assert.Equal("pump", got[0].Category);
                Assert.Equal(LogLevel.Warn, got[1].Level);
            }
        }
    }
}
