/*
 * Contracts for logging: a logger is given an event source at Initialize and again at Shutdown,
 * and can subscribe to its AnyEventRaised. Output lines go through a callback that takes a header,
 * a message and a colour.
 */
using System;
using System.Drawing;

namespace Brivono.Utils.Logging
{
    /// <summary>
    /// 日志记录器，从事件源接收事件。
    /// </summary>
    public interface ILogger
    {
        string Parameters { get; set; }

        void Initialize(IEventSource eventSource);

        void Shutdown(IEventSource eventSource);
    }

    /// <summary>
    /// 事件源。
    /// </summary>
    public interface IEventSource
    {
        event EventHandler<ExecuteEventArgs> AnyEventRaised;
    }

    /// <summary>
    /// 输出一行日志。
    /// </summary>
    public delegate void ConsoleWriteCallback(string header, string message, Color color);

    /// <summary>
    /// 消息的重要性。
    /// </summary>
    public enum MessageImportance
    {
        High,
        Normal,
        Low
    }
}
