/*
 * Wraps a pair of one-way anonymous pipes in a BinaryCommunicator so that two processes can
 * exchange typed messages in both directions. The server creates an outbound and an inbound pipe
 * with inheritable handles and exposes their client ends as strings through InPipe and OutPipe.
 * The client opens those strings in the opposite directions, so its outPipe argument must be the
 * server's InPipe and its inPipe must be the server's OutPipe. Each side builds a BinaryWriter and
 * a BinaryReader over its streams and hands them to the base constructor.
 */
using System;
using System.IO;
using System.IO.Pipes;
using Brivono.Formatters;
using Brivono.Utils.Caches;

namespace Brivono.Utils.Communication
{
    /// <summary>
    /// 匿名管道客户端
    /// </summary>
    /// <typeparam name="TWrite">写消息类型</typeparam>
    /// <typeparam name="TRead">读取消息类型</typeparam>
    public abstract class AnonymousPipeClient<TWrite, TRead> : BinaryCommunicator<TWrite, TRead>, IDisposable
        where TWrite : AbstractMessage
        where TRead : AbstractMessage
    {
        /// <summary>
        /// These are kept alongside the base class's writer and reader so that Dispose can close
        /// the pipe streams themselves.
        /// </summary>
        private readonly AnonymousPipeClientStream outStream;
        private readonly AnonymousPipeClientStream inStream;

        /// <summary>
        /// The base constructor runs before the fields are assigned, so a GetSupportedReadMessages
        /// override must not rely on outStream or inStream.
        /// </summary>
        private AnonymousPipeClient(AnonymousPipeClientStream outStream, AnonymousPipeClientStream inStream)
            : base(new BinaryWriter(outStream), new BinaryReader(inStream))
        {
            this.outStream = outStream;
            this.inStream = inStream;
        }

        /// <summary>
        /// 初始化匿名管道客户端
        /// </summary>
        /// <param name="outPipe">输出管道</param>
        /// <param name="inPipe">输入管道</param>
        public AnonymousPipeClient(string outPipe, string inPipe)
            : this(new AnonymousPipeClientStream(PipeDirection.Out, outPipe)
                , new AnonymousPipeClientStream(PipeDirection.In, inPipe))
        {
        }

        /// <summary>
        /// 释放资源
        /// </summary>
        public void Dispose()
        {
            // Disposing the writer and the reader closes the pipes. The base read thread, if
            // started, then fails with an IO or disposed error, raises ErrorReceived and leaves
            // its loop.
            writer.Dispose();
            reader.Dispose();
            outStream.Dispose();
            inStream.Dispose();
        }
    }

    /// <summary>
    /// 匿名管道服务端
    /// </summary>
    /// <typeparam name="TWrite">写消息类型</typeparam>
    /// <typeparam name="TRead">读取消息类型</typeparam>
    public abstract class AnonymousPipeServer<TWrite, TRead> : BinaryCommunicator<TWrite, TRead>, IDisposable
        where TWrite : AbstractMessage
        where TRead : AbstractMessage
    {
        private readonly AnonymousPipeServerStream outStream;
        private readonly AnonymousPipeServerStream inStream;

        /// <summary>
        /// The server streams are passed on in the same way as on the client side: writes go to the
        /// Out pipe and reads come from the In pipe.
        /// </summary>
        private AnonymousPipeServer(AnonymousPipeServerStream outStream, AnonymousPipeServerStream inStream)
            : base(new BinaryWriter(outStream), new BinaryReader(inStream))
        {
            this.outStream = outStream;
            this.inStream = inStream;
        }

        /// <summary>
        /// 初始化匿名管道服务端
        /// </summary>
        public AnonymousPipeServer()
            : this(new AnonymousPipeServerStream(PipeDirection.Out, HandleInheritability.Inheritable)
                , new AnonymousPipeServerStream(PipeDirection.In, HandleInheritability.Inheritable))
        {
        }

        /// <summary>
        /// 输入管道
        /// </summary>
        public string InPipe { get { return inStream.GetClientHandleAsString(); } }
        /// <summary>
        /// 输出管道
        /// </summary>
        public string OutPipe { get { return outStream.GetClientHandleAsString(); } }

        /// <summary>
        /// 释放资源
        /// </summary>
        public void Dispose()
        {
            writer.Dispose();
            reader.Dispose();
            inStream.Dispose();
            outStream.Dispose();
        }
        /// <summary>
        /// Releases the resources held by the local copy of the client pipe end in an anonymous pipe connection.
        /// </summary>
        public void DisposeLocalCopyOfClientHandle()
        {
            // The InPipe and OutPipe strings refer to these local client handles, so call this
            // only after those strings have been handed to the client process.
            inStream.DisposeLocalCopyOfClientHandle();
            outStream.DisposeLocalCopyOfClientHandle();
        }
    }
}
