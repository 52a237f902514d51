/*
 * Creates or opens the named memory-mapped file that RemotingLogReader connects to, lays out a
 * circular cache of log entries over it, and appends entries to it. Both sides use the
 * REMOTING_LOG. prefix and offset 0, so a writer and a reader with the same log name share entries
 * across processes.
 */
using System;
using System.IO.MemoryMappedFiles;
using Brivono.Utils.Caches;
using Common.Logging;

namespace Brivono.Utils.Logging
{
    public sealed class RemotingLogWriter : IDisposable
    {
        readonly LogCache cacheLog;
        readonly string logName;
        readonly MemoryMappedFile mmf;
        public RemotingLogWriter(string logName, int entryCount, int cacheSize)
        {
            this.logName = logName;
            mmf = MemoryMappedFile.CreateOrOpen("REMOTING_LOG." + this.logName, cacheSize, MemoryMappedFileAccess.ReadWrite);

            // Formats the whole map, from offset 0 to cacheSize bytes, as a circular cache of
            // entryCount slots before LogCache attaches to it.
            CircleCache<LogEntry>.Create(mmf, new DataRange(0, cacheSize), entryCount);

            cacheLog = new LogCache(mmf, 0);
        }

        /// <summary>
        /// Defaults to 500 entries in 128000 bytes.
        /// </summary>
        public RemotingLogWriter(string logName)
			: this(logName, 500, 128000)
        {
        }

        public void Dispose()
        {
            mmf.Dispose();
        }

        public long Append(LogLevel level, string category, string message, DateTime timestamp)
        {
            return cacheLog.Append(new LogEntry(level, category, message, timestamp));
        }

        public long Append(LogLevel level, string message, DateTime timestamp)
        {
            return cacheLog.Append(new LogEntry(level, message, timestamp));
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
