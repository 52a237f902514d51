/*
 * Event data for a warning: the lazily formatted message plus a subcategory, a numeric code, a
 * file and a settable project file.
 */
using System;

namespace Brivono.Utils.Logging
{
    [Serializable]
    public class ExecuteWarningEventArgs : LazyFormattedExecuteEventArgs
    {
        public string Subcategory { get; private set; }

        /// <summary>
        /// Gets the warning code.
        /// </summary>
        public long Code { get; private set; }

        public string File { get; private set; }

        public string ProjectFile
        {
            get;
            set;
        }

        /// <summary>
        /// The format arguments go to the base, which applies them each time Message is read.
        /// </summary>
        public ExecuteWarningEventArgs(string subcategory, long code, string testCaseName, string message, string helpKeyword, string senderName, DateTime eventTimestamp, params object[] messageArgs)
			: base(message, helpKeyword, senderName, eventTimestamp, messageArgs)
        {
            this.Subcategory = subcategory;
            this.Code = code;
        }

        /// <summary>
        /// Stamps DateTime.Now and passes no format arguments.
        /// </summary>
        public ExecuteWarningEventArgs(string subcategory, long code, string testCaseName, string message, string helpKeyword, string senderName)
			: this(subcategory, code, testCaseName, message, helpKeyword, senderName, DateTime.Now)
        {
        }

        /// <summary>
        /// Defaults to code -1, empty strings and the current time.
        /// </summary>
        protected ExecuteWarningEventArgs()
			: this("", -1, "", "", "", "")
        {
        }
    }
}
