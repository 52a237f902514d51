/*
 * Reads TRead messages on a dedicated thread and raises MessageReceived for each one. Sends TWrite
 * messages synchronously on the caller's thread. The subclass supplies the map from message id to
 * type through GetSupportedReadMessages, and the constructor passes it to a MessageReader. Start
 * must be called once to launch the reader thread. Stop only sets a flag that is checked between
 * reads, so a read that is blocked on the stream keeps the thread running until a message or an
 * error arrives.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using Brivono.Formatters;
using Brivono.Utils.Caches;

namespace Brivono.Utils.Communication
{
    /// <summary>
    /// 二进制通行器
    /// </summary>
    public abstract class BinaryCommunicator<TWrite, TRead> where TWrite : AbstractMessage where TRead : AbstractMessage
    {
        private volatile bool stopPending = false;
        private readonly Thread threadRead;

        protected readonly BinaryReader reader;
        protected readonly BinaryWriter writer;
        protected readonly MessageReader<TRead> messageReader;

        public event EventHandler<MessageReceivedEventArgs<TRead>> MessageReceived;
        public event EventHandler<ErrorReceivedEventArgs> ErrorReceived;

        /// <summary>
        /// This is called from the base constructor, before any derived constructor body runs, so
        /// the map cannot depend on derived instance fields.
        /// </summary>
        protected abstract IDictionary<int, Type> GetSupportedReadMessages();

        public BinaryCommunicator(BinaryWriter writer, BinaryReader reader)
        {
            this.writer = writer;
            this.reader = reader;
            messageReader = new MessageReader<TRead>(GetSupportedReadMessages());
            // The thread is created here but only started by Start. Thread.Start throws if it is
            // called a second time, and a thread left as foreground keeps the process alive while
            // it blocks in a read.
            threadRead = new Thread(ReadMessage);
        }

        private void ReadMessage()
        {
            while (!stopPending)
            {
                try
                {
                    // Each message is decoded from the shared reader and handed synchronously to
                    // MessageReceived on this thread. A slow handler therefore delays the next
                    // read.
                    TRead msg = messageReader.ReadMessage(reader);
                    if (MessageReceived != null)
                    {
                        MessageReceived(this, new MessageReceivedEventArgs<TRead>(msg));
                    }
                }
                catch (Exception ex)
                {
                    if (ErrorReceived != null)
                    {
                        ErrorReceived(this, new ErrorReceivedEventArgs("接收数据时出错", ex));
                    }
                    // An IOException or ObjectDisposedException means the stream can no longer be
                    // used, so the loop ends after reporting it. Any other exception is only
                    // reported, and reading continues with the next message.
                    if (ex is IOException || ex is ObjectDisposedException)
                    {
                        break;
                    }
                }
            } // EndOf: while
        }

        public bool StopPending { get { return stopPending; } }

        public virtual void Start()
        {
            threadRead.Start();
        }

        public virtual void Stop()
        {
            // The flag is volatile so the reader thread sees it. It takes effect only once the
            // current ReadMessage call returns.
            stopPending = true;
        }

        public void Send(TWrite message)
        {
            try
            {
                message.WriteTo(writer);
            }
            catch (Exception ex)
            {
                // Only the original message text is kept in the new exception; the original
                // exception object and its type are not attached.
                throw new Exception("发送数据时出错，" + ex.Message);
            }
        }
    }

    /// <summary>
    /// 接收消息事件参数
    /// </summary>
    /// <typeparam name="T">消息类型</typeparam>
    public class MessageReceivedEventArgs<T> : EventArgs where T : AbstractMessage
    {
        /// <summary>
        /// 接收到的消息
        /// </summary>
        public T Message { get; private set; }

        public MessageReceivedEventArgs(T message)
        {
            Message = message;
        }
    }

    /// <summary>
    /// 读取消息发生的错误
    /// </summary>
    public class ErrorReceivedEventArgs : EventArgs
    {
        /// <summary>
        /// 指示发生了什么错误？
        /// </summary>
        public string Message { get; private set; }
        /// <summary>
        /// 读取消息时发生的错误
        /// </summary>
        public Exception Error { get; private set; }

        /// <summary>
        /// 初始化
        /// </summary>
        /// <param name="message">指示发生了什么错误？</param>
        /// <param name="error">读取消息时发生的错误</param>
        public ErrorReceivedEventArgs(string message, Exception error)
        {
            Message = message;
            Error = error;
        }
    }
}
