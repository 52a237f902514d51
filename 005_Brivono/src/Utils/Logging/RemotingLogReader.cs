/*
 * Reads log entries that another process writes into a named memory-mapped file laid out by
 * RemotingLogWriter, and passes them on through LogReceived. Connect opens the map read-only and
 * wraps it in a LogReadOnlyCache. The cache runs only while LogReceived has subscribers:
 * UpdateCacheLog starts or stops it whenever a subscriber is added or removed or the connection
 * opens. Disconnect and Dispose release both the cache and the map.
 */
using System;
using System.IO.MemoryMappedFiles;
using Brivono.Utils.Caches;

namespace Brivono.Utils.Logging
{
    public sealed class RemotingLogReader : IDisposable
    {
        LogReadOnlyCache cacheLog;
        MemoryMappedFile mmf;
        string logName;
        public RemotingLogReader()
        {
        }

        public void Dispose()
        {
            Clear();
        }

        /// <summary>
        /// Does nothing if already connected. The name must match the writer's, because both sides
        /// build the map name from the same prefix. If no such map exists, state is cleared and the
        /// exception is rethrown.
        /// </summary>
        public void Connect(string logName)
        {
            if (IsOpen)
                return;

            this.logName = logName;

            try
            {
                mmf = MemoryMappedFile.OpenExisting("REMOTING_LOG." + logName, MemoryMappedFileRights.Read);
            }
            catch (Exception ex)
            {
                Clear();
                throw ex;
            }

            cacheLog = new LogReadOnlyCache(mmf, 0);
            cacheLog.OnlyNewEntry = false;
            // The handler is attached before UpdateCacheLog starts the cache, and subscribers
            // added before Connect start reading here.
            cacheLog.EntryReceived += cacheLog_EntryReceived;

            UpdateCacheLog();
        }

        /// <summary>
        /// The cache is detached and stopped before the map it reads is disposed.
        /// </summary>
        void Clear()
        {
            if (cacheLog != null)
            {
                cacheLog.EntryReceived -= cacheLog_EntryReceived;
                cacheLog.Stop();
                cacheLog = null;
            }

            if (mmf != null)
            {
                mmf.Dispose();
                mmf = null;
            }

            UpdateCacheLog();
        }

        public void Disconnect()
        {
            if (!IsOpen)
                return;

            Clear();
        }

        private void UpdateCacheLog()
        {
            if (!IsOpen)
                return;

            if (logReceived != null)
            {
                cacheLog.Start();
            }
            else
            {
                cacheLog.Stop();
            }
        }

        void cacheLog_EntryReceived(object sender, EntryReceivedEventArgs<LogEntry> e)
        {
            if (logReceived != null)
            {
                logReceived(this, new EntryReceivedEventArgs<LogEntry>(e.Entry, e.Index));
            }
        }

        private event EventHandler<EntryReceivedEventArgs<LogEntry>> logReceived;

        /// <summary>
        /// Each add or remove re-checks whether the cache should run, so the reader only works
        /// while someone is listening.
        /// </summary>
        public event EventHandler<EntryReceivedEventArgs<LogEntry>> LogReceived
        {
            add
            {
                logReceived += value;
                UpdateCacheLog();
            }
            remove
            {
                logReceived -= value;
                UpdateCacheLog();
            }
        }

        public bool IsOpen
        {
            get
            {
                return cacheLog != null;
            }
        }

        public string LogName
        {
            get
            {
                return logName;
            }
        }
    }
}
