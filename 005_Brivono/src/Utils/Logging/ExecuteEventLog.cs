/*
 * Central event source for execution logging. Callers report through the Message, Warning and
 * Error overloads, which build the matching event data and raise the specific event first and
 * AnyEventRaised second. Registered loggers attach to these events in their Initialize call, and
 * their handlers run synchronously on the reporting thread. Exceptions thrown by handlers are
 * written to the Common.Logging log and swallowed, so a faulty handler does not fail the report.
 */
using System;
using System.Collections.Generic;

namespace Brivono.Utils.Logging
{
    public class ExecuteEventLog : IEventSource
    {
        readonly static Common.Logging.ILog log = Common.Logging.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Kept in registration order; adding the same logger twice stores it twice and initializes
        /// it twice.
        /// </summary>
        private readonly List<ILogger> loggers = new List<ILogger>();
        /// <summary>
        /// Stamped as the sender only on warnings and errors; messages are built with an empty
        /// sender name.
        /// </summary>
        private readonly string senderName = "";

        public ExecuteEventLog(string senderName)
        {
            this.senderName = senderName;
        }

        public ExecuteEventLog()
            : this("")
        {
        }

        /// <summary>
        /// The logger is stored before Initialize runs, and from then on it receives each event
        /// this log raises.
        /// </summary>
        public void RegisterLogger(ILogger logger)
        {
            loggers.Add(logger);
            logger.Initialize(this);
        }

        public void RegisterLoggers(IEnumerable<ILogger> loggers)
        {
            foreach (var logger in loggers)
                RegisterLogger(logger);
        }

        /// <summary>
        /// Calls Shutdown on each logger so it detaches from this log's events.
        /// </summary>
        public void UnregisterAllLoggers()
        {
            foreach (var logger in loggers)
                logger.Shutdown(this);
        }

        public event EventHandler<ExecuteEventArgs> AnyEventRaised;

        public event EventHandler<ExecuteMessageEventArgs> MessageRaised;

        public event EventHandler<ExecuteWarningEventArgs> WarningRaised;

        public event EventHandler<ExecuteErrorEventArgs> ErrorRaised;

        /// <summary>
        /// A handler that throws ends the call for the remaining subscribers of that event, because
        /// a multicast delegate stops at the first exception. The exception is logged and the
        /// caller continues, and the three raisers below follow the same pattern.
        /// </summary>
        protected virtual void OnAnyEventRaised(ExecuteEventArgs e)
        {
            try
            {
                if (this.AnyEventRaised != null)
                {
                    this.AnyEventRaised(this, e);
                }
            }
            catch (Exception ex)
            {
                log.Error(ex);
            }
        }

        protected virtual void OnMessageRaised(ExecuteMessageEventArgs e)
        {
            try
            {
                if (this.MessageRaised != null)
                {
                    this.MessageRaised(this, e);
                }
            }
            catch (Exception ex)
            {
                log.Error(ex);
            }
        }

        protected virtual void OnWarningRaised(ExecuteWarningEventArgs e)
        {
            try
            {
                if (this.WarningRaised != null)
                {
                    this.WarningRaised(this, e);
                }
            }
            catch (Exception ex)
            {
                log.Error(ex);
            }
        }

        protected virtual void OnErrorRaised(ExecuteErrorEventArgs e)
        {
            try
            {
                if (this.ErrorRaised != null)
                {
                    this.ErrorRaised(this, e);
                }
            }
            catch (Exception ex)
            {
                log.Error(ex);
            }
        }

        public void Message(string message, MessageImportance importance = MessageImportance.Normal)
        {
            Message(message, DateTime.Now, importance);
        }

        /// <summary>
        /// MessageRaised is raised before AnyEventRaised, so type-specific handlers run before
        /// catch-all handlers such as ConsoleLogger. The text is passed with no format arguments,
        /// so braces in it are not treated as placeholders.
        /// </summary>
        public void Message(string message, DateTime timestamp, MessageImportance importance = MessageImportance.Normal)
        {
            var e = new ExecuteMessageEventArgs(
                message,
                "",
                "",
                importance,
                timestamp
                );
            OnMessageRaised(e);
            OnAnyEventRaised(e);
        }

        /// <summary>
        /// Formats at once with String.Format, so a bad format string throws FormatException here
        /// before any event is raised.
        /// </summary>
        public void MessageFormat(string format, params object[] args)
        {
            Message(String.Format(format, args), DateTime.Now, MessageImportance.Normal);
        }

        /// <summary>
        /// The test case name and help keyword are passed as empty strings.
        /// </summary>
        public void Warning(string subcategory, long code, string message, DateTime timestamp)
        {
            var e = new ExecuteWarningEventArgs(
                subcategory,
                code,
                "",
                message,
                "",
                this.senderName,
                timestamp
                );
            OnWarningRaised(e);
            OnAnyEventRaised(e);
        }

        public void WarningFormat(string subcategory, long code, string format, params object[] args)
        {
            Warning(subcategory, code, String.Format(format, args), DateTime.Now);
        }

        /// <summary>
        /// Keeps only ex.Message, with code -1; the stack trace and inner exceptions are not
        /// carried into the event.
        /// </summary>
        public void Error(string subcategory, Exception ex, DateTime timestamp)
        {
            Error(subcategory, -1, ex.Message, timestamp);
        }

        /// <summary>
        /// The other Error overloads all end here, filling in code -1, an empty subcategory or the
        /// current time as needed.
        /// </summary>
        public void Error(string subcategory, long code, string message, DateTime timestamp)
        {
            var e = new ExecuteErrorEventArgs(
                subcategory,
                code,
                "",
                message,
                "",
                this.senderName,
                timestamp
                );
            OnErrorRaised(e);
            OnAnyEventRaised(e);
        }

        public void Error(string subcategory, string message, DateTime timestamp)
        {
            Error(subcategory, -1, message, timestamp);
        }

        public void Error(string message, DateTime timestamp)
        {
            Error("", message, timestamp);
        }

        public void Error(string message)
        {
            Error(message, DateTime.Now);
        }

        public void ErrorFormat(string subcategory, long code, string format, params object[] args)
        {
            Error(subcategory, code, String.Format(format, args), DateTime.Now);
        }

        public void StartLogAppStatus(int deviceIndex, string processName)
        {

        }

        public void StopLogAppStatus(int deviceIndex)
        {

        }
    }
}
