/*
 * Synchronous request/reply client for a named pipe on the local machine. Connect opens the pipe
 * and wraps it in a NamedPipeCommunicator. Request writes one message and then reads the next
 * message on the pipe as its reply. When a request fails and the pipe no longer reports a
 * connection, Request can reconnect up to ReconnectRetryCount times and optionally resend the same
 * request once. Subclasses supply the map from reply id to type.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using Brivono.Utils.Communication.CommandMessages;
using Brivono.Utils.Caches;
using System.IO.Pipes;
using Common.Logging;

namespace Brivono.Utils.Communication
{
    /// <summary>
    /// The isConnected flag, which Connect, Disconnect and Request each update, is the state that
    /// every public operation checks.
    /// </summary>
    public abstract class NamedPipeClient<TRequest, TResponse> : IDisposable
        where TRequest : AbstractMessage
        where TResponse : AbstractMessage
    {
        /// <summary>
        /// 日志
        /// </summary>
        private static readonly ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// 命名管道流
        /// </summary>
        protected NamedPipeClientStream pipeStream;
        /// <summary>
        /// 命名管道通行证
        /// </summary>
        private NamedPipeCommunicator<TRequest, TResponse> comm;
        /// <summary>
        /// 已连接？
        /// </summary>
        private volatile bool isConnected;
        /// <summary>
        /// 命名管道名称
        /// </summary>
        protected readonly string pipeName;
        /// <summary>
        /// 支持的请求类型
        /// </summary>
        private readonly IDictionary<int, Type> supportedRequestTypes;

        /// <summary>
        /// 得到支持的响应消息类型
        /// </summary>
        protected abstract IDictionary<int, Type> GetSupportedResponseMessages();

        #region 参数
        /// <summary>
        /// 连接超时
        /// </summary>
        public virtual int ConnectTimeout { get; set; }
        /// <summary>
        /// 读取超时
        /// </summary>
        public virtual int ReadTimeout { get; set; }
        /// <summary>
        /// 写入超时
        /// </summary>
        public virtual int WriteTimeout { get; set; }

        /// <summary>
        /// 在客户端或服务器断开连接后自动恢复连接？此选项在出现某些网络波动的环境中比较有用。
        /// </summary>
        public virtual bool ReconnectAfterBreakUp { get; set; }
        /// <summary>
        /// 重连次数
        /// </summary>
        public virtual int ReconnectRetryCount { get; set; }
        /// <summary>
        /// 重连间隔
        /// </summary>
        public virtual int ReconnectInterval { get; set; }
        /// <summary>
        /// 自动重发最近的超时或中断的消息在恢复连接？
        /// </summary>
        public virtual bool ResendAfterConnectionRecovery { get; set; }
        #endregion

        #region 属性
        /// <summary>
        /// 已连接？
        /// </summary>
        public bool IsConnected { get { return isConnected; } }
        /// <summary>
        /// 命名管道名称
        /// </summary>
        public string PipeName { get { return pipeName; } }
        #endregion

        /// <summary>
        /// 初始化命名管道客户端
        /// </summary>
        /// <param name="pipeName">命名管道名称</param>
        public NamedPipeClient(string pipeName)
        {
            this.pipeName = pipeName;
            // This virtual call runs before any derived constructor body, so the returned map
            // cannot use derived instance fields. The field stores the reply types despite its
            // name.
            supportedRequestTypes = GetSupportedResponseMessages();
            // Defaults: 5 s to connect; 10 s for reads and writes; reconnect after a break, with 3
            // attempts and a 5 s interval; resend after recovery.
            ConnectTimeout = 5000;
            ReadTimeout = 10000;
            WriteTimeout = 10000;
            ReconnectAfterBreakUp = true;
            ReconnectRetryCount = 3;
            ReconnectInterval = 5000;
            ResendAfterConnectionRecovery = true;
        }

        /// <summary>
        /// 释放资源
        /// </summary>
        public virtual void Dispose()
        {
            Disconnect();
        }

        /// <summary>
        /// 连接到命名管道服务
        /// </summary>
        public virtual void Connect()
        {
            // Calling Connect again while connected does nothing, so it is safe to call more than
            // once.
            if (isConnected)
                return;

            try
            {
                pipeStream = new NamedPipeClientStream(".", pipeName, PipeDirection.InOut);
                comm = new NamedPipeCommunicator<TRequest, TResponse>(pipeStream, supportedRequestTypes);
                // A ConnectTimeout of 0 or less waits indefinitely. Otherwise Connect throws
                // TimeoutException when no server instance accepts within that many milliseconds.
                if (ConnectTimeout <= 0)
                    pipeStream.Connect();
                else
                    pipeStream.Connect(ConnectTimeout);
                // ReadMode can only be set once the pipe is connected, which is why this comes
                // after Connect.
                pipeStream.ReadMode = PipeTransmissionMode.Byte;
            }
            finally
            {
                // This is set in finally so that isConnected reflects the real pipe state even
                // when Connect throws, for example on a timeout. In that case it becomes false.
                isConnected = (pipeStream != null && pipeStream.IsConnected);
            }
        }
        /// <summary>
        /// 断开与命名管道服务的连接
        /// </summary>
        public virtual void Disconnect()
        {
            try
            {
                // Close our duplex pipe
                if (comm != null)
                {
                    // The communicator is released first because it reads and writes through
                    // pipeStream.
                    comm.Dispose();
                    comm = null;
                }
                // Close our duplex pipe
                if (pipeStream != null)
                {
                    pipeStream.Close();
                    pipeStream.Dispose();
                    pipeStream = null;
                }
            }
            finally
            {
                // After a normal run pipeStream is null here, so this sets isConnected to false.
                isConnected = (pipeStream != null && pipeStream.IsConnected);
            }
        }

        /// <summary>
        /// 向服务器发送一个请求
        /// </summary>
        /// <typeparam name="T">响应类型</typeparam>
        /// <param name="request">请求对象</param>
        /// <returns>返回响应对象</returns>
        /// <exception cref="InvalidOperationException">尚未连接管道</exception>
        protected virtual T Request<T>(TRequest request) where T : TResponse
        {
            // Connect must have succeeded before any request is sent.
            if (!isConnected)
                throw new InvalidOperationException("尚未打开连接，无法发送请求。");

            TResponse response = null;
            Exception ioex = null;
            try
            {
                comm.Write(request, WriteTimeout);
                // The reply is simply the next message read from the pipe, so it pairs with this
                // request only if no other call is reading from or writing to the same connection.
                response = comm.Read(ReadTimeout);
                return response as T;
            }
            catch (Exception ex)
            {
                // If there are any exceptions with the stream, it's 
                // also likely that the client is disconnected.
                ioex = ex;
                log.WarnFormat("{0}.{1} 请求过程中发生错误：" + ex.Message, this.GetType().Name, MethodBase.GetCurrentMethod().Name);
                // The pipe is asked again whether it is connected. If it still is, the error is
                // not treated as a broken connection and is rethrown without any retry.
                isConnected = pipeStream != null && pipeStream.IsConnected;
                if (isConnected) throw ex;

                // Try to reconnect
                if (ReconnectAfterBreakUp && ReconnectRetryCount > 0)
                {
                    // Example: with ReconnectRetryCount 3, there are at most three Connect calls,
                    // each bounded by ConnectTimeout, and the loop stops at the first one that
                    // connects.
                    for (int count = 0; count < ReconnectRetryCount; count++)
                    {
                        log.WarnFormat("{0}.{1} 尝试重新连接[{2}/{3}]...", this.GetType().Name, MethodBase.GetCurrentMethod().Name, count + 1, ReconnectRetryCount);
                        try
                        {
                            // Connect again
                            this.Connect();
                            // Failed attempts are ignored here. The error reported to the caller
                            // is always the original one saved in ioex.
                            if (isConnected)
                                break;
                        }
                        catch (Exception) { }
                    }
                    if (!isConnected)
                    {
                        log.WarnFormat("{0}.{1} 重新连接失败。", this.GetType().Name, MethodBase.GetCurrentMethod().Name);
                        throw ioex;
                    }
                    else if (ResendAfterConnectionRecovery)
                    {
                        try
                        {
                            // The same request is sent once more on the new connection. If this
                            // fails, the caller sees the original error, not the one from the
                            // resend.
                            comm.Write(request, WriteTimeout);
                            response = comm.Read(ReadTimeout);
                            return response as T;
                        }
                        catch (Exception)
                        {
                            throw ioex;
                        }
                    }
                    else
                    {
                        // The connection is restored but the request is not resent, so the caller
                        // receives null (default(T)) and no exception.
                        return default(T);
                    }
                } // EndOf: if (ReconnectAfterBreakUp)

                // Reached when reconnection is turned off or ReconnectRetryCount is 0 or less.
                throw ioex;
            }
        }
    }
}
