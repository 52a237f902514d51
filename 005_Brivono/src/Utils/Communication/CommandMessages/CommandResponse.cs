/*
 * A reply message with the Command id that carries a single return value. The value is stored as
 * an Int32 length followed by its BinaryFormatter bytes, and a null value is written as length 0.
 */
using System;
using System.IO;
using System.Runtime.Serialization;

namespace Brivono.Utils.Communication.CommandMessages
{
    /// <summary>
    /// 命令响应
    /// </summary>
    [Serializable]
    public class CommandResponse : ResponseMessage
    {
        /// <summary>
        /// 返回值
        /// </summary>
        public object ReturnValue { get; set; }

        /// <summary>
        /// 初始化
        /// </summary>
        public CommandResponse()
            : base(ResponseMessageId.Command)
        {
        }

        /// <summary>
        /// 初始化
        /// </summary>
        /// <param name="value">返回值</param>
        public CommandResponse(object value)
            : base(ResponseMessageId.Command)
        {
            ReturnValue = value;
        }

        /// <summary>
        /// 写入消息体
        /// </summary>
        /// <param name="writer">写入器</param>
        protected override void WriteBody(BinaryWriter writer)
        {
            // Null is sent as length 0 with no payload, and ReadBody turns length 0 back into
            // null.
            if (ReturnValue == null)
            {
                writer.Write(0);
                return;
            }
            byte[] buffer = null;
            IFormatter formatter = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
            using (MemoryStream ms = new MemoryStream())
            {
                // The return value must be serializable by BinaryFormatter. Otherwise writing the
                // reply throws on the server.
                formatter.Serialize(ms, ReturnValue);
                buffer = ms.ToArray();
            }
            writer.Write(buffer.Length);
            writer.Write(buffer, 0, buffer.Length);
        }

        /// <summary>
        /// 读取消息体
        /// </summary>
        /// <param name="reader">读取器</param>
        protected override void ReadBody(BinaryReader reader)
        {
            // Any length below 1 is read as no value.
            int length = reader.ReadInt32();
            if (length < 1)
            {
                ReturnValue = null;
                return;
            }
            // Reads exactly the announced number of bytes. A shorter read at the end of the stream
            // makes the Deserialize call below fail.
            byte[] buffer = reader.ReadBytes(length);
            IFormatter formatter = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
            using (MemoryStream ms = new MemoryStream(buffer))
            {
                ReturnValue = formatter.Deserialize(ms);
            }
        }
    }
}
