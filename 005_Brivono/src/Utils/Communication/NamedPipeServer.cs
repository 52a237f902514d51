using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Pipes;
using System.Linq;
using System.Reflection;
using System.Threading;
using Common.Logging;
using Brivono.Utils.Caches;
using Brivono.Utils.Communication.CommandMessages;

namespace Brivono.Utils.Communication
{
    /// <summary>
    /// 命名管道服务
    /// </summary>
    /// <typeparam name="TRequest">请求消息</typeparam>
    /// <typeparam name="TResponse">响应消息</typeparam>
    public abstract class NamedPipeServer<TRequest, TResponse> : IDisposable
        where TRequest : AbstractMessage
        where TResponse : AbstractMessage
    {
        /// <summary>
        /// 日志
        /// </summary>
        private static readonly ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
        
        /// <summary>
        /// 命名管道名称
        /// </summary>
        private readonly string pipeName;
        /// <summary>
        /// 命名管道安全设置
        /// </summary>
        protected PipeSecurity pipeSecurity;
        /// <summary>
        /// 支持的请求消息类型
        /// </summary>
        private readonly IDictionary<int, Type> supportedRequestTypes;
        /// <summary>
        /// 命名管道流列表
        /// </summary>
        protected readonly List<NamedPipeServerStream> pipeStreamList;

        /// <summary>
        /// Buffer sizes in bytes for each server instance. They take effect only for instances
        /// created after they are set.
        /// </summary>
        protected int inBufferSize = 1024;
        protected int outBufferSize = 1024;

        private readonly int maxNumberOfServerInstances = 1;
        /// <summary>
        /// 等待中的管道流
        /// </summary>
        private NamedPipeServerStream waitingPipeStream;
        /// <summary>
        /// 异步结果
        /// </summary>
        private IAsyncResult waitingAR;

        /// <summary>
        /// 得到支持的请求消息
        /// </summary>
        protected abstract IDictionary<int, Type> GetSupportedRequestMessages();
        /// <summary>
        /// 处理消息
        /// </summary>
        /// <param name="threadId">消息线程ID</param>
        /// <param name="request">消息请求</param>
        protected abstract TResponse processMessage(int threadId, TRequest request);

        /// <summary>
        /// 等待消息到达的超时时间
        /// <para>单位：毫秒</para>
        /// <para>不大于 0：永久等待</para>
        /// </summary>
        public int WaitTimeout { get; set; }
        /// <summary>
        /// 读写超时时间
        /// </summary>
        public int MillisecondsTimeout { get; set; }
        /// <summary>
        /// 命名管道名称
        /// </summary>
        public string PipeName { get { return pipeName; } }

        /// <summary>
        /// 初始化命名管道服务
        /// </summary>
        /// <param name="pipeName">命名管道名称</param>
        /// <param name="maxNumberOfServerInstances">允许存在的服务实例数</param>
        public NamedPipeServer(string pipeName, int maxNumberOfServerInstances)
        {
            this.pipeName = pipeName;
            this.maxNumberOfServerInstances = maxNumberOfServerInstances;
            // Called before any derived constructor body runs, so the override must not depend on
            // derived fields.
            supportedRequestTypes = GetSupportedRequestMessages();
            pipeStreamList = new List<NamedPipeServerStream>();
            MillisecondsTimeout = 10000;
            // -1: a connection thread waits for the next request without limit.
            WaitTimeout = -1;
        }

        /// <summary>
        /// 释放资源
        /// </summary>
        public virtual void Dispose()
        {
            // The field is cleared before disposing. NewConnection compares waitingPipeStream with
            // its own stream, so after this it does not call Start again.
            NamedPipeServerStream waiting = waitingPipeStream;
            if (waiting != null)
            {
                this.waitingPipeStream = null;
                this.waitingAR = null;
                waiting.Dispose();
            }
            // Same lock as NewStream's cleanup, which removes streams from this list on pool
            // threads.
            lock (pipeStreamList)
            {
                foreach (var stream in pipeStreamList)
                {
                    if (stream != null)
                    {
                        stream.Disconnect();
                        stream.Dispose();
                    }
                }
                pipeStreamList.Clear();
            }
        }

        /// <summary>
        /// 启动命名管道服务
        /// </summary>
        public void Start()
        {
            // An IOException is treated as "all instances in use": it waits 5 s and tries again,
            // so Start blocks its caller until an instance can be created.
            while (true)
            {
                try
                {
                    waitingPipeStream = new NamedPipeServerStream(pipeName, PipeDirection.InOut, maxNumberOfServerInstances, PipeTransmissionMode.Byte, PipeOptions.Asynchronous, inBufferSize, outBufferSize, pipeSecurity);
                }
                catch (IOException)
                {
                    log.WarnFormat("[{0}]已超出最大服务器实例数。", Thread.CurrentThread.ManagedThreadId);
                    Thread.Sleep(5000);
                    continue;
                }
                break;
            }
            // Only one instance waits at a time. Each accepted connection calls Start again from
            // NewConnection, on the callback thread.
            waitingAR = waitingPipeStream.BeginWaitForConnection(new AsyncCallback(NewConnection), waitingPipeStream);
        }

        /// <summary>
        /// 结束命名管道服务
        /// </summary>
        public void Stop()
        {
            Dispose();
        }

        /// <summary>
        /// 处理客户端连接
        /// </summary>
        /// <param name="ar">异步结果</param>
        private void NewConnection(IAsyncResult ar)
        {
            // Get the pipe
            NamedPipeServerStream pipeStream = ar.AsyncState as NamedPipeServerStream;
            try
            {
                // End waiting for the connection
                pipeStream.EndWaitForConnection(ar);

                lock (pipeStreamList)
                {
                    // Added before the hand-off so that Dispose can disconnect it even while its
                    // thread is running.
                    this.pipeStreamList.Add(pipeStream);
                }

                // Launch Thread to handle pipe.
                ThreadPool.QueueUserWorkItem(NewStream, pipeStream);
            }
            catch (Exception ex)
            {
                log.Error("接受连接请求时出错，" + ex.Message, ex);
            }

            // Accepted client has been handed off into its own thread,
            // other clients can connect to own thread.
            // We are free to listen for a new connection request, unless the service was stopped.
            if (waitingPipeStream == pipeStream)
                Start();
        }

        /// <summary>
        /// Handler exceptions are swallowed so they cannot end the connection thread. The id is a
        /// pool thread id and can repeat for later clients.
        /// </summary>
        protected virtual void OnClientConnected(int clientId)
        {
            try
            {
                if (ClientConnected != null)
                {
                    ClientConnected(this, new ClientEventArgs(clientId));
                }
            }
            catch (Exception) { }
        }

        protected virtual void OnClientDisconnected(int clientId)
        {
            try
            {
                if (ClientDisconnected != null)
                {
                    ClientDisconnected(this, new ClientEventArgs(clientId));
                }
            }
            catch (Exception) { }
        }

        /// <summary>
        /// 客户端连接线程
        /// </summary>
        /// <param name="state">管道流</param>
        private void NewStream(object state)
        {
            // The client id is the managed id of the pool thread serving this connection.
            OnClientConnected(Thread.CurrentThread.ManagedThreadId);
            NamedPipeServerStream pipeStream = state as NamedPipeServerStream;
            NamedPipeCommunicator<TResponse, TRequest> comm = null;
            try
            {
                comm = new NamedPipeCommunicator<TResponse, TRequest>(pipeStream, supportedRequestTypes);
                // One request, then one response, repeated until any exception ends the
                // connection. A client closing the pipe makes the read fail.
                while (true)
                {
                    // Allow connection to be broken
                    TRequest request = default(TRequest);
                    TResponse response = default(TResponse);

                    // Read the request
                    try
                    {
                        request = comm.Read(WaitTimeout);

                        // Process the request
                        response = processMessage(Thread.CurrentThread.ManagedThreadId, request);
                    }
                    catch (Exception ex)
                    {
                        throw ex;
                    }

                    // Write the response
                    try
                    {
                        comm.Write(response, MillisecondsTimeout);
                    }
                    catch (Exception ex)
                    {
                        throw ex;
                    }
                }
            }
            catch (Exception)
            {
                // If there are any exceptions with the stream, it's 
                // also likely that the client is disconnected.
                OnClientDisconnected(Thread.CurrentThread.ManagedThreadId);
                // Catch the IOException that is raised if the pipe is broken or disconnected.
                return;
            }
            finally
            {
                // Dispose the NamedPipeCommunicator
                if (comm != null)
                {
                    comm.Dispose();
                    comm = null;
                }

                // Close the original pipe (we created it)
                if (pipeStream != null)
                {
                    // Removal takes the same lock as Dispose, which may be clearing the list at
                    // the same moment.
                    lock (pipeStreamList)
                    {
                        if (pipeStreamList.Contains(pipeStream))
                            pipeStreamList.Remove(pipeStream);
                    }
                    // This thread closes the stream it was handed. If Dispose disposes it too, the
                    // second Dispose does nothing.
                    pipeStream.Close();
                    pipeStream.Dispose();
                    pipeStream = null;
                }
            }
        }

        /// <summary>
        /// 客户端连接
        /// </summary>
        public event EventHandler<ClientEventArgs> ClientConnected;
        /// <summary>
        /// 客户端断开
        /// </summary>
        public event EventHandler<ClientEventArgs> ClientDisconnected;
    }

    /// <summary>
    /// 客户端事件参数
    /// </summary>
    public class ClientEventArgs : EventArgs
    {
        /// <summary>
        /// 客户端ID
        /// </summary>
        public int ClientId { get; private set; }

        /// <summary>
        /// 初始化
        /// </summary>
        /// <param name="clientId">客户端编号</param>
        public ClientEventArgs(int clientId)
        {
            ClientId = clientId;
        }
    }
}
