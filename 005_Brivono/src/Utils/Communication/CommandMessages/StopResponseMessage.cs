namespace Brivono.Utils.Communication.CommandMessages
{
    using System;
    using System.Diagnostics.CodeAnalysis;
    using System.IO;

    /// <summary>
    /// 停止任务响应报文。
    /// </summary>
    [Serializable]
    public class StopResponseMessage : ResponseMessage
    {
        /// <summary>
        /// 获取或设置当前运行序列号。
        /// </summary>
        public Guid RunGuid { get; set; }

        /// <summary>
        /// 获取或设置是否准备好。
        /// </summary>
        public bool IsReady { get; set; }

        /// <summary>
        /// 获取或设置不准备好的原因。
        /// </summary>
        public string Reason { get; set; }

        /// <summary>
        /// 初始化 <see cref="StopResponseMessage"/> 类的新实例。
        /// </summary>
        public StopResponseMessage()
            : base(ResponseMessageId.StopResponse)
        {
        }

        /// <summary>
        /// 写消息正文。
        /// </summary>
        /// <param name="writer">二进制写入器。</param>
        protected override void WriteBody(BinaryWriter writer)
        {
            // Field order must match ReadBody: a 16-byte Guid, a one-byte bool, then a
            // length-prefixed string.
            writer.Write(this.RunGuid.ToByteArray());
            writer.Write(this.IsReady);
            // A null Reason is written as empty, so after a round trip Reason is never null.
            writer.Write(this.Reason ?? String.Empty);
        }

        /// <summary>
        /// 读消息正文。
        /// </summary>
        /// <param name="reader">二进制读取器。</param>
        protected override void ReadBody(BinaryReader reader)
        {
            this.RunGuid = new Guid(reader.ReadBytes(16));
            this.IsReady = reader.ReadBoolean();
            this.Reason = reader.ReadString();
        }
    }
}
