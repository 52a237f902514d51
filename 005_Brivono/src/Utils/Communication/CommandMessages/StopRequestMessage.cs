namespace Brivono.Utils.Communication.CommandMessages
{
    using System;
    using System.Diagnostics.CodeAnalysis;
    using System.IO;

    /// <summary>
    /// 停止任务请求报文。
    /// </summary>
    [Serializable]
    public class StopRequestMessage : RequestMessage
    {
        /// <summary>
        /// 获取或设置当前运行序列号。
        /// </summary>
        public Guid RunGuid { get; set; }

        /// <summary>
        /// 初始化 <see cref="StopRequestMessage"/> 类的新实例。
        /// </summary>
        public StopRequestMessage()
            : base(RequestMessageId.StopRequest)
        {
        }

        /// <summary>
        /// 写消息正文。
        /// </summary>
        /// <param name="writer">二进制写入器。</param>
        protected override void WriteBody(BinaryWriter writer)
        {
            // Guid.ToByteArray always yields 16 bytes with no length prefix; ReadBody relies on
            // that fixed size.
            writer.Write(this.RunGuid.ToByteArray());
        }

        /// <summary>
        /// 读消息正文。
        /// </summary>
        /// <param name="reader">二进制读取器。</param>
        protected override void ReadBody(BinaryReader reader)
        {
            // Must take exactly the 16 bytes WriteBody wrote, or the timestamp that follows is
            // read from the wrong offset.
            this.RunGuid = new Guid(reader.ReadBytes(16));
        }
    }
}
