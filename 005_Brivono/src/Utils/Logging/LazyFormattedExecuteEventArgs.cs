/*
 * Event data whose message is a composite format string, formatted with its arguments each time
 * Message is read, so no formatting is done until a logger reads the text.
 */
using System;

namespace Brivono.Utils.Logging
{
    [Serializable]
    public class LazyFormattedExecuteEventArgs : ExecuteEventArgs
    {
        protected object[] messageArgs;

        /// <summary>
        /// With no arguments the text is returned untouched, so braces in plain messages cause no
        /// error. Example: "Port {0} closed" with arguments ["COM3"] reads as "Port COM3 closed". A
        /// bad format string throws FormatException when Message is read, not at construction.
        /// </summary>
        public override string Message
        {
            get
            {
                if (base.Message == null || messageArgs == null || messageArgs.Length == 0)
                {
                    return base.Message;
                }
                else
                {
                    return String.Format(base.Message, messageArgs);
                }
            }
        }

        protected LazyFormattedExecuteEventArgs()
        {

        }
        public LazyFormattedExecuteEventArgs(string message, string helpKeyword, string senderName, DateTime eventTimestamp, params object[] messageArgs)
			: base(message, helpKeyword, senderName, eventTimestamp)
        {
            this.messageArgs = messageArgs;
        }

        public LazyFormattedExecuteEventArgs(string message, string helpKeyword, string senderName)
			: this(message, helpKeyword, senderName, DateTime.Now, new object[0])
        {
        }
    }
}
