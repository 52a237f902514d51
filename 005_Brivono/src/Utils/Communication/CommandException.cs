using System;
using System.Runtime.Serialization;
using System.Security;
using System.Security.Permissions;

namespace Brivono.Utils.Communication
{
    /// <summary>
    /// 命令异常
    /// </summary>
    [Serializable]
    public class CommandException : Exception, ISerializable
    {
        /// <summary>
        /// 从序列化数据初始化
        /// </summary>
        /// <param name="info">序列化信息</param>
        /// <param name="context">流上下文</param>
        [SecuritySafeCritical]
        protected CommandException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        /// <summary>
        /// 初始化
        /// </summary>
        public CommandException()
        {
        }

        /// <summary>
        /// 初始化
        /// </summary>
        /// <param name="message">错误消息</param>
        public CommandException(string message)
            : base(message)
        {
        }

        /// <summary>
        /// 初始化
        /// </summary>
        /// <param name="message">错误消息</param>
        /// <param name="innerException">内部异常</param>
        public CommandException(string message, Exception innerException)
            : base(message, innerException)
        {
        }

        /// <summary>
        /// 设置序列化数据
        /// </summary>
        /// <param name="info">序列化信息</param>
        /// <param name="context">流上下文</param>
        [SecurityPermission(SecurityAction.Demand, SerializationFormatter = true)]
        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // Only the base exception data is stored. Any field added to this class must be
            // written here and read back in the protected serialization constructor, or it will be
            // lost when the exception crosses the pipe.
            base.GetObjectData(info, context);
        }
    }
}
