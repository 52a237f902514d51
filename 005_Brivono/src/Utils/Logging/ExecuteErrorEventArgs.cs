/*
 * Event data for an error: the lazily formatted message plus a subcategory, a numeric code, a test
 * case name and a settable project file, serializable together with its base classes.
 */
using System;

namespace Brivono.Utils.Logging
{
    [Serializable]
    public class ExecuteErrorEventArgs : LazyFormattedExecuteEventArgs
    {
        public string Subcategory { get; private set; }

        /// <summary>
        /// Gets the error code.
        /// </summary>
        public long Code { get; private set; }

        public string TestCaseName { get; private set; }

        public string ProjectFile
        {
            get;
            set;
        }

        public ExecuteErrorEventArgs(string subcategory, long code, string testCaseName, string message, string helpKeyword, string senderName, DateTime eventTimestamp, params object[] messageArgs)
			: base(message, helpKeyword, senderName, eventTimestamp, messageArgs)
        {
            this.Subcategory = subcategory;
            this.Code = code;
            this.TestCaseName = testCaseName;
        }

        /// <summary>
        /// Stamps the event with the current local time and passes no format arguments, so Message
        /// is returned exactly as given.
        /// </summary>
        public ExecuteErrorEventArgs(string subcategory, long code, string testCaseName, string message, string helpKeyword, string senderName)
			: this(subcategory, code, testCaseName, message, helpKeyword, senderName, DateTime.Now)
        {
        }

        /// <summary>
        /// Uses code -1 and empty strings; -1 is also the code the event log gives errors built
        /// from plain text or from an exception.
        /// </summary>
        protected ExecuteErrorEventArgs()
			: this("", -1, "", "", "", "", DateTime.Now)
        {
        }
    }
}
