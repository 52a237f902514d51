namespace Brivono.Utils.Caches
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics.CodeAnalysis;
    using System.IO;
    using System.IO.MemoryMappedFiles;
    using Formatters;

    /// <summary>
    /// 消息缓存项。
    /// </summary>
    [Serializable]
    public abstract class AbstractMessage : ICacheEntry, IBinaryFormattable, IMessage
    {
        /// <summary>
        /// Stored as int so request and response ids share one field; subclasses cast it back to
        /// their own enum.
        /// </summary>
        int messageId;

        /// <summary>
        /// 写消息正文。
        /// </summary>
        /// <param name="writer">二进制写入器。</param>
        protected abstract void WriteBody(BinaryWriter writer);

        /// <summary>
        /// 读消息正文。
        /// </summary>
        /// <param name="reader">二进制读取器。</param>
        protected abstract void ReadBody(BinaryReader reader);

        /// <summary>
        /// 初始化 <see cref="AbstractMessage"/> 类的新实例。
        /// </summary>
        protected AbstractMessage(int messageId)
        {
            this.messageId = messageId;
            // Creation time; WriteTo stores it after the body, and LoadFrom replaces it with the
            // stored value.
            this.Timestamp = DateTime.Now;
        }

        /// <summary>
        /// 写到二进制写入器中。
        /// </summary>
        /// <param name="writer">二进制写入器。</param>
        public void WriteTo(BinaryWriter writer)
        {
            // Layout: id as int, subclass body, then timestamp as Int64. The id leads so a reader
            // can choose the type before parsing the body.
            writer.Write(this.messageId);
            this.WriteBody(writer);
            writer.Write(this.Timestamp.ToBinary());
        }

        /// <summary>
        /// 从二进制读取器中读取。
        /// </summary>
        /// <param name="reader">二进制读取器。</param>
        public void LoadFrom(BinaryReader reader)
        {
            // Reading starts after the id: WriteTo writes it first, so the caller must already
            // have consumed those 4 bytes.
            this.ReadBody(reader);
            this.Timestamp = DateTime.FromBinary(reader.ReadInt64());
        }

        /// <summary>
        /// 获取缓存项占用的字节长度。
        /// </summary>
        public long ByteCount
        {
            get
            {
                // Size comes from a full serialization, so it always includes the 4-byte id and
                // the 8-byte timestamp, e.g. a StopRequestMessage is 4 + 16 + 8 = 28 bytes.
                using (MemoryStream stream = new MemoryStream()) {
                    using (BinaryWriter writer = new BinaryWriter(stream)) {
                        long prev = stream.Position;
                        this.WriteTo(writer);
                        return stream.Position - prev;
                    }
                }
            }
        }

        /// <summary>
        /// 获取内部消息类型标识。
        /// </summary>
        public int MessageId
        {
            get { return messageId; }
        }

        /// <summary>
        /// 获取或设置消息创建时间。
        /// </summary>
        public DateTime Timestamp { get; set; }
    }

    /// <summary>
    /// 消息缓存。
    /// </summary>
    /// <typeparam name="T">消息类型。</typeparam>
    public abstract class MessageCache<T> : CircleCache<T> where T : AbstractMessage
    {
        readonly MessageReader<T> messageReader;

        /// <summary>
        /// 返回支持解析的消息类型。
        /// </summary>
        /// <returns></returns>
        protected abstract IDictionary<int, Type> GetSupportedMessages();

        /// <summary>
        /// 初始化 <see cref="MessageCache{T}"/> 类的新实例。
        /// </summary>
        /// <param name="mmf">内存映射。</param>
        /// <param name="offset">偏移量。</param>
        public MessageCache(MemoryMappedFile mmf, int offset) : base(mmf, offset)
        {
            // GetSupportedMessages is a virtual call made from the constructor; the override runs
            // before the derived constructor body and must not depend on its fields.
            messageReader = new MessageReader<T>(GetSupportedMessages());
        }
    }

    /// <summary>
    /// 消息缓存。
    /// </summary>
    /// <typeparam name="T">消息类型。</typeparam>
    [ExcludeFromCodeCoverage]
    public abstract class MessageReadOnlyCache<T> : ReadOnlyCircleCache<T> where T : AbstractMessage
    {
        /// <summary>
        /// 消息读取器。
        /// </summary>
        protected readonly MessageReader<T> messageReader;

        /// <summary>
        /// 返回支持解析的消息类型。
        /// </summary>
        /// <returns></returns>
        protected abstract IDictionary<int, Type> GetSupportedMessages();

        /// <summary>
        /// 初始化 <see cref="MessageReadOnlyCache{T}"/> 类的新实例。
        /// </summary>
        /// <param name="mmf">内存映射。</param>
        /// <param name="offset">偏移量。</param>
        public MessageReadOnlyCache(MemoryMappedFile mmf, int offset) : base(mmf, offset)
        {
            // As in MessageCache, the GetSupportedMessages override runs before the derived
            // constructor body and must not rely on its fields.
            messageReader = new MessageReader<T>(GetSupportedMessages());
        }

        /// <summary>
        /// 读取缓存项。
        /// </summary>
        /// <param name="reader">内存映射。</param>
        /// <param name="length">记录字节数。</param>
        /// <returns></returns>
        protected override T ReadEntry(BinaryReader reader, long length)
        {
            // length is not needed, since each message layout delimits itself.
            return messageReader.ReadMessage(reader);
        }
    }
}
