/*
 * Event data for an informational message, adding an importance level to the lazily formatted
 * message.
 */
using System;

namespace Brivono.Utils.Logging
{
    [Serializable]
    public class ExecuteMessageEventArgs : LazyFormattedExecuteEventArgs
    {
        public MessageImportance Importance { get; private set; }

        public ExecuteMessageEventArgs(string message, string helpKeyword, string senderName, MessageImportance importance, DateTime eventTimestamp, params object[] messageArgs)
			: base(message, helpKeyword, senderName, eventTimestamp, messageArgs)
        {
            this.Importance = importance;
        }

        /// <summary>
        /// Uses the current local time and no format arguments, so Message comes back unformatted.
        /// </summary>
        public ExecuteMessageEventArgs(string message, string helpKeyword, string senderName, MessageImportance importance)
			: this(message, helpKeyword, senderName, importance, DateTime.Now)
        {
        }

        /// <summary>
        /// Leaves each field at its base default: empty strings, the current time and null format
        /// arguments.
        /// </summary>
        protected ExecuteMessageEventArgs()
        {
        }
    }
}
