/*
 * An ILogger that passes the text of each event from an event source to a caller-supplied write
 * callback, always with an empty header and black color. Initialize and Shutdown subscribe and
 * unsubscribe the same handler, so both must be given the same source.
 */
using System.Drawing;

namespace Brivono.Utils.Logging
{
    public sealed class ConsoleLogger : ILogger
    {
        private readonly ConsoleWriteCallback writeCallback;
        public ConsoleLogger(ConsoleWriteCallback writeCallback)
        {
            this.writeCallback = writeCallback;
        }

        /// <summary>
        /// A null callback makes the logger silent instead of throwing.
        /// </summary>
        private void LogMessage(string header, string message, Color color)
        {
            if (writeCallback != null)
            {
                writeCallback(header, message, color);
            }
        }

        /// <summary>
        /// Has no settings: reads give an empty string and writes are ignored.
        /// </summary>
        public string Parameters
        {
            get
            {
                return "";
            }
            set
            {

            }
        }

        public void Initialize(IEventSource eventSource)
        {
            eventSource.AnyEventRaised += eventSource_AnyEventRaised;
        }

        private void eventSource_AnyEventRaised(object sender, ExecuteEventArgs e)
        {
            LogMessage("", e.Message, Color.Black);
        }

        public void Shutdown(IEventSource eventSource)
        {
            eventSource.AnyEventRaised -= eventSource_AnyEventRaised;
        }
    }
}
