using System.IO;

namespace Brivono.Formatters
{
    /// <summary>
    /// 可写入二进制流、并可从二进制流读回的对象。
    /// </summary>
    public interface IBinaryFormattable
    {
        /// <summary>
        /// 写入到流中。
        /// </summary>
        void WriteTo(BinaryWriter writer);

        /// <summary>
        /// 从流的当前位置读取。
        /// </summary>
        void LoadFrom(BinaryReader reader);
    }

    /// <summary>
    /// 以消息编号开头的二进制消息。
    /// </summary>
    public interface IMessage : IBinaryFormattable
    {
    }
}
