namespace Brivono.Utils.Communication.CommandMessages
{
    using Caches;

    /// <summary>
    /// 响应消息。
    /// </summary>
    public abstract class ResponseMessage : AbstractMessage
    {
        /// <summary>
        /// 获取消息类型。
        /// </summary>
        public ResponseMessageId MessageType
        {
            // Casts back the id the constructor stored from a ResponseMessageId; requests and
            // responses share the same int field.
            get { return (ResponseMessageId)MessageId; }
        }

        /// <summary>
        /// 初始化 <see cref="ResponseMessage"/> 类的新实例。
        /// </summary>
        protected ResponseMessage(ResponseMessageId messageId) : base((int)messageId)
        {
        }
    }
}
