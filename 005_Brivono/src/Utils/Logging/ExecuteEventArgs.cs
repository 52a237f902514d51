/*
 * Abstract base for execution event data: message, help keyword, sender name and timestamp, each
 * set once at construction.
 */
using System;

namespace Brivono.Utils.Logging
{
    [Serializable]
    public abstract class ExecuteEventArgs :EventArgs
    {
        public string HelpKeyword { get; private set; }

        /// <summary>
        /// Virtual with a protected setter so LazyFormattedExecuteEventArgs can format the stored
        /// text on read; the constructors here assign the raw text.
        /// </summary>
        public virtual string Message { get; protected set; }

        public string SenderName { get; private set; }

        public int ThreadId { get; private set; }

        public DateTime Timestamp { get; private set; }

        protected ExecuteEventArgs(string message, string helpKeyword, string senderName, DateTime eventTimestamp)
        {
            this.Message = message;
            this.HelpKeyword = helpKeyword;
            this.SenderName = senderName;
            this.Timestamp = eventTimestamp;
        }

        /// <summary>
        /// The timestamp comes from DateTime.Now, which is local time.
        /// </summary>
        protected ExecuteEventArgs(string message, string helpKeyword, string senderName)
			: this(message, helpKeyword, senderName, DateTime.Now)
        {
        }

        protected ExecuteEventArgs()
			: this("", "", "", DateTime.Now)
        {
        }
    }
}
