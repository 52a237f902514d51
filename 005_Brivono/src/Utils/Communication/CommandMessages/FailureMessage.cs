namespace Brivono.Utils.Communication.CommandMessages
{
    using System;
    using System.Diagnostics.CodeAnalysis;
    using System.IO;
    using Caches;

    /// <summary>
    /// 失败响应报文。
    /// </summary>
    public class FailureMessage : ResponseMessage
    {
        /// <summary>
        /// 获取或设置请求报文处理失败时的错误信息。
        /// </summary>
        public Exception Error { get; set; }

        /// <summary>
        /// 初始化 <see cref="FailureMessage"/> 类的新实例。
        /// </summary>
        public FailureMessage() : base(ResponseMessageId.Failure)
        {
        }

        /// <summary>
        /// 初始化 <see cref="FailureMessage"/> 类的新实例。
        /// </summary>
        /// <param name="error">请求报文处理失败时的错误信息。</param>
        public FailureMessage(Exception error) : this()
        {
            Error = error;
        }

        /// <summary>
        /// 写消息正文。
        /// </summary>
        /// <param name="writer"></param>
        protected override void WriteBody(BinaryWriter writer)
        {
            // A zero length prefix stands for "no error"; ReadBody turns any length below 1 back
            // into a null Error.
            if (Error == null) {
                writer.Write(0);
                return;
            }

            // The error is packed into its own buffer first, so its byte length can be written
            // ahead of it and ReadBody can take the whole block in one read.
            byte[] errorData = null;
            using (MemoryStream ms = new MemoryStream()) {
                using (BinaryWriter errorWriter = new BinaryWriter(ms)) {
                    errorWriter.Write(Error.GetType().FullName);
                    errorWriter.Write(Error.Message ?? String.Empty);
                }
                errorData = ms.ToArray();
            }
            writer.Write(errorData.Length);
            writer.Write(errorData, 0, errorData.Length);
        }

        /// <summary>
        /// 读消息正文。
        /// </summary>
        /// <param name="reader"></param>
        protected override void ReadBody(BinaryReader reader)
        {
            int length = reader.ReadInt32();
            if (length < 1) {
                Error = null;
                return;
            }

            byte[] errorData = reader.ReadBytes(length);
            using (MemoryStream ms = new MemoryStream(errorData)) {
                using (BinaryReader errorReader = new BinaryReader(ms)) {
                    string typeName = errorReader.ReadString();
                    string message = errorReader.ReadString();
                    // Only the type name and message are carried, so the receiver always gets a
                    // plain Exception, e.g. "System.IO.IOException: disk full".
                    Error = new Exception(String.Format("{0}: {1}", typeName, message));
                }
            }
        }
    }
}
