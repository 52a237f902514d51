/*
 * Checks Brivono utility classes: byte-record framing with escape markers, helpers over an event's
 * invocation list, a UI thread with its own message loop, a queue that runs jobs one at a time
 * across threads, and file-type association in Mono's file-backed registry.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using Brivono.Utils.Threading;
using Brivono.Utils.Threading.SynchronizedQueue;
using Microsoft.Win32;
using Xunit;

namespace Brivono.Tests
{
    /// <summary>Each record is its raw bytes.</summary>
    class ByteRecords : VariableLengthRecords<byte[]>
    {
        /// <summary>
        /// Copies the whole item at offset and returns its length; the buffer must have room, and
        /// the markers and escaping seen in the test are added around this by the base class.
        /// </summary>
        protected override int ToBytes(byte[] item, byte[] buffer, int offset)
        {
            item.CopyTo(buffer, offset);
            return item.Length;
        }

        protected override byte[] FromBytes(byte[] buffer, int offset, int count)
        {
            return buffer.Skip(offset).Take(count).ToArray();
        }
    }

    public class MiscTests
    {
        event EventHandler Changed;

        static void StaticHandler(object sender, EventArgs e) { }

        void InstanceHandler(object sender, EventArgs e) { }

        [Fact]
        public void VariableLengthRecords_EscapesMarkersBothWays()
        {
            ByteRecords records = new ByteRecords();
            byte[] buffer = new byte[32];
            // Traced: FA opens a frame, FD closes it, and FE comes before any data byte equal to
            // FA, FD or FE, so [01 FA] becomes FA 01 FE FA FD and [FE FD 02] becomes FA FE FE FE
            // FD 02 FD; length is 12.
            int length = records.Write(new[] { new byte[] { 0x01, 0xFA }, new byte[] { 0xFE, 0xFD, 0x02 } }, buffer, 1);
            Assert.Equal(new byte[] { 0xFA, 0x01, 0xFE, 0xFA, 0xFD, 0xFA, 0xFE, 0xFE, 0xFE, 0xFD, 0x02, 0xFD }, buffer.Skip(1).Take(length));

            buffer[0] = 0x55; // noise before the first frame is skipped
            // Reads from offset 0 over the noise byte plus the 12 frame bytes.
            var items = records.Read(buffer, 0, length + 1);
            Assert.Equal(new byte[] { 0x01, 0xFA }, items[0]);
            Assert.Equal(new byte[] { 0xFE, 0xFD, 0x02 }, items[1]);
        }

        [Fact]
        public void EventHelper_FindsAndRemovesHandlers()
        {
            EventHandler instance = InstanceHandler;
            Changed += instance;
            Changed += StaticHandler;
            Assert.True(EventHelper.IsInInvocationList(Changed, instance));
            // Same method on another instance: delegate equality also compares the target, so this
            // one counts as absent.
            Assert.True(EventHelper.NotInInvocationList(Changed, new EventHandler(new MiscTests().InstanceHandler)));

            EventHelper.RemoveDeadTargets(ref Changed);
            // The static handler, whose Target is null, is dropped, and the one bound to this test
            // object stays.
            Assert.Equal(new Delegate[] { instance }, Changed.GetInvocationList());
        }

        /// <summary>
        /// Exit is not called: under Mono, Application.ExitThread posts its quit message to the
        /// first UI thread's queue, so the second loop never ends (see README). The start method
        /// makes the loop's thread a background one so that it does not keep the test run alive.
        /// </summary>
        [Fact]
        public void UIThread_RunsCallsOnItsOwnLoop()
        {
            CommunicationTests.Within(20, () =>
            {
                int started = 0;
                UIThread ui = new UIThread(() =>
                {
                    Thread.CurrentThread.IsBackground = true;
                    started = Thread.CurrentThread.ManagedThreadId;
                });
                // The checks that follow rely on Start returning only after the loop runs and the
                // start delegate has set started.
                ui.Start();
                Assert.Equal(UIThreadState.Running, ui.State);
                Assert.Equal(ui.ThreadId, started);
                Assert.Equal(ui.ThreadId, ui.Invoke(new Func<int>(() => Thread.CurrentThread.ManagedThreadId)));
                // Arguments after the delegate are passed to it: 6 gives 7.
                Assert.Equal(7, ui.Invoke(new Func<int, int>(x => x + 1), 6));
                Assert.Equal(ui.MainThreadId, ui.MainThreadInvoke(new Func<int>(() => Thread.CurrentThread.ManagedThreadId)));
            });
        }

        [Fact]
        public void SynchronizedQueue_RunsOneJobAtATime()
        {
            ISynchronizedQueue queue = ComponentFactory.CreateQueue();
            Assert.Throws<ApplicationException>(() => queue.Enqueue(1, new Func<int>(() => 1), null, 0, 0));
            queue.Open();
            int running = 0, most = 0;
            // running counts jobs in progress and most keeps its peak; the 30 ms sleep gives two
            // jobs time to overlap if the queue let them.
            Func<int, int> job = x =>
            {
                most = Math.Max(most, Interlocked.Increment(ref running));
                Thread.Sleep(30);
                Interlocked.Decrement(ref running);
                return x * 2;
            };
            CommunicationTests.Within(10, () =>
            {
                // Enqueue blocks until its job returns, so job 2 is sent from another thread, and
                // the sleep lets it start before the checks.
                Thread other = new Thread(() => queue.Enqueue(2, job, new object[] { 1 }, 0, 0));
                other.Start();
                Thread.Sleep(10);
                Assert.True(queue.IsInQueue(2) && queue.IsBusy);
                // Sent while job 2 runs, this call waits its turn and returns the job's result, 4
                // * 2 = 8.
                Assert.Equal(8, queue.Enqueue(3, job, new object[] { 4 }, 5, 5));
                other.Join();
            });
            // A peak of 1 means the two jobs never ran at once.
            Assert.Equal(1, most);
            Assert.False(queue.IsBusy);
        }

        [Fact]
        public void FileTypeRegister_AssociatesExtensionInMonosRegistry()
        {
            // Mono keeps HKEY_CLASSES_ROOT in files; the test points that store at a folder of its own.
            string store = Path.Combine(Path.GetTempPath(), "brivono-test-" + Guid.NewGuid().ToString("N"));
            Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", store);
            try
            {
                Assert.False(FileTypeRegister.FileTypeRegistered(".brvtest", "/opt/pump.exe"));
                // Arguments are extension, icon path, program path and description, as read back
                // below.
                FileTypeRegister.RegisterFileType(new FileTypeRegInfo(".brvtest", "/opt/pump.ico", "/opt/pump.exe", "Pump file"));

                FileTypeRegInfo info = FileTypeRegister.GetFileTypeRegInfo(".brvtest");
                Assert.Equal("/opt/pump.exe", info.ExePath);
                Assert.Equal("/opt/pump.ico", info.IcoPath);
                Assert.Equal("Pump file", info.Description);
                // Program paths are matched without regard to case.
                Assert.True(FileTypeRegister.FileTypeRegistered(".brvtest", "/OPT/PUMP.EXE"));
                Assert.False(FileTypeRegister.FileTypeRegistered(".brvtest", "/opt/other.exe"));
            }
            finally
            {
                Registry.ClassesRoot.DeleteSubKeyTree(".brvtest", false);
                // Registering also made this key; false skips any key that is missing.
                Registry.ClassesRoot.DeleteSubKeyTree("BRVTEST_FileType", false);
                if (Directory.Exists(store))
                    Directory.Delete(store, true);
            }
        }
    }
}
