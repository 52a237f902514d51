/*
 * Moves whole messages over a pipe stream that it does not own. Read decodes one TRead through a
 * MessageReader, and Write serializes a TWrite into memory and writes it to the pipe in a single
 * call. Both methods lock the same object, so a read and a write on one instance never overlap. A
 * read that is blocked waiting for data therefore holds the lock and delays writes until it
 * returns. Dispose does nothing, and closing the stream is left to its owner.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;
using System.IO.Pipes;
using Brivono.Formatters;
using Brivono.Utils.Caches;

namespace Brivono.Utils.Communication
{
    /// <summary>
    /// 命名管道通行证
    /// </summary>
    /// <typeparam name="TWrite">写消息</typeparam>
    /// <typeparam name="TRead">读消息</typeparam>
    internal class NamedPipeCommunicator<TWrite, TRead> : IDisposable
        where TWrite : AbstractMessage
        where TRead : AbstractMessage
    {
        private readonly MessageReader<TRead> messageReader;
        private readonly PipeStream pipeStream;
        /// <summary>
        /// One lock guards both directions, so every access to pipeStream through this class is
        /// serialized.
        /// </summary>
        private readonly object lockObj = new object();

        public NamedPipeCommunicator(PipeStream stream, IDictionary<int, Type> supportedTypes)
        {
            pipeStream = stream;
            messageReader = new MessageReader<TRead>(supportedTypes);
        }

        /// <summary>
        /// 读取消息
        /// </summary>
        /// <param name="timeout">毫秒超时</param>
        public TRead Read(int timeout)
        {
            lock (lockObj)
            {
                TRead msg = default(TRead);
                // leaveOpen is true so that disposing this per-call reader does not close the
                // pipe. UTF8 matches the encoding Write uses for strings.
                using (BinaryReader reader = new BinaryReader(pipeStream, Encoding.UTF8, true))
                {
                    msg = messageReader.ReadMessage(reader);
                }
                return msg;
            }
        }

        /// <summary>
        /// 写消息
        /// </summary>
        /// <param name="message">消息</param>
        /// <param name="timeout">毫秒超时</param>
        public void Write(TWrite message, int timeout)
        {
            lock (lockObj)
            {
                byte[] buffer = null;
                // The message is built in memory first so that it reaches the pipe in one Write
                // rather than as many small writes.
                using (MemoryStream ms = new MemoryStream())
                using (BinaryWriter writer = new BinaryWriter(ms, Encoding.UTF8))
                {
                    message.WriteTo(writer);
                    buffer = ms.ToArray();
                }

                // Writing only the bytes of the finished message means a serialization error never
                // leaves a partial message on the pipe.
                pipeStream.Write(buffer, 0, buffer.Length);
                buffer = null;
            }
        }

        /// <summary>
        /// Intentionally empty. Callers still call it, and the pipe stream is closed separately by
        /// whoever created it.
        /// </summary>
        public void Dispose()
        {
        }
    }
}
