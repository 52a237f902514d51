/*
 * Reads type-tagged messages from a binary stream. An Int32 id is read first and looked up in an
 * id-to-type map. The mapped type is checked against the expected base type T, then an instance of
 * it is created and loads its own body. MessageReader validates a map once at construction and
 * then hands every read to MessageFactory.ReadMessage. Writing only calls the message's own
 * WriteTo, so the leading id that reading expects must come from WriteTo or from the caller.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Common.Logging;

namespace Brivono.Formatters
{
    /// <summary>
    /// 消息格式化工厂。
    /// </summary>
    public class MessageFactory
    {
        /// <summary>
        /// 读取消息。
        /// </summary>
        public static T ReadMessage<T>(Dictionary<int, Type> types, BinaryReader reader)
            where T : IMessage
        {
            // The id is four little-endian bytes and must sit at the reader's current position.
            int id = reader.ReadInt32();
            if (!types.ContainsKey(id))
            {
                throw new NotSupportedException(string.Format("不支持 MessageId={0} 的消息。", id));
            }

            Type type = types[id];
            // Rejects mapped types that can't be cast to T, so the cast after creation can't fail
            // for a registered id.
            if (type != typeof(T) && !(typeof(T).IsAssignableFrom(type)))
            {
                throw new NotSupportedException(string.Format("消息类型不是从{0}派生的。MessageId={1} Type={2}",
                                             typeof(T).FullName, id, type.FullName));
            }

            T message = (T)Activator.CreateInstance(type);
            if (message != null)
            {
                message.LoadFrom(reader);
            }

            return message;
        }

        public static void Write(BinaryWriter writer, IMessage message)
        {
            if (message == null)
            {
                // A null message writes nothing at all, not even an id.
                return;
            }

            message.WriteTo(writer);
        }

        private static readonly ILog log = LogManager.GetLogger(System.Reflection.MethodInfo.GetCurrentMethod().DeclaringType);
    }


    public class MessageReader<T>
        where T : IMessage
    {
        private readonly Dictionary<int, Type> messageTypes = new Dictionary<int, Type>();

        public MessageReader(IDictionary<int, Type> supportedTypes)
        {
            foreach (KeyValuePair<int, Type> kvp in supportedTypes)
            {
                int id = kvp.Key;
                Type type = kvp.Value;
                // Every entry is checked up front, so a bad map fails at construction with the
                // first offending id rather than at read time.
                if (type != typeof(T) && !(typeof(T).IsAssignableFrom(type)))
                {
                    throw new NotSupportedException(string.Format("消息类型不是从{0}派生的。MessageId={1} Type={2}",
                                                 typeof(T).FullName, id, type.FullName));
                }
                messageTypes.Add(id, type);
            }
        }


        public T ReadMessage(BinaryReader reader)
        {
            return MessageFactory.ReadMessage<T>(messageTypes, reader);
        }
    }
}
