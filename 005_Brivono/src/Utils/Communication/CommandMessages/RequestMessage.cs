namespace Brivono.Utils.Communication.CommandMessages
{
    using System.Diagnostics.CodeAnalysis;
    using Caches;

    /// <summary>
    /// 请求消息。
    /// </summary>
    public abstract class RequestMessage : AbstractMessage
    {
        /// <summary>
        /// 获取类型。
        /// </summary>
        public RequestMessageId MessageType
        {
            // The constructor stored the int value of a RequestMessageId, so the cast gives back
            // the same enum value.
            get { return (RequestMessageId)this.MessageId; }
        }

        /// <summary>
        /// 初始化 <see cref="RequestMessage"/> 类的新实例。
        /// </summary>
        protected RequestMessage(RequestMessageId messageId) : base((int)messageId)
        {
        }
    }
}
