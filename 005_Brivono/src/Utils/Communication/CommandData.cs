/*
 * Describes one call on the server's service object: an interface name, a member name, whether
 * that member is a method, a property getter or a property setter, and its arguments. WriteTo and
 * LoadFrom define its binary layout: two length-prefixed strings, one byte for the kind, an Int32
 * length, and that many bytes of BinaryFormatter output for the argument array. ToString renders
 * the call in a readable form for display.
 */
using System;
using System.IO;
using System.Runtime.Serialization;
using System.Text;
using Brivono.Formatters;
using Brivono.Utils.Caches;

namespace Brivono.Utils.Communication
{
    /// <summary>
    /// 命令数据
    /// </summary>
    public class CommandData : IBinaryFormattable
    {
        /// <summary>
        /// 接口名称
        /// </summary>
        public string InterfaceName { get; set; }
        /// <summary>
        /// 命令
        /// </summary>
        public string Command { get; set; }
        /// <summary>
        /// 命令类型
        /// </summary>
        public CommandType CommandType { get; set; }
        /// <summary>
        /// 参数
        /// </summary>
        public object[] Arguments { get; set; }

        /// <summary>
        /// 初始化
        /// </summary>
        public CommandData()
        {
        }

        /// <summary>
        /// 初始化
        /// </summary>
        /// <param name="interfaceName">接口名称</param>
        /// <param name="command">命令</param>
        /// <param name="type">命令类型</param>
        /// <param name="args">参数</param>
        public CommandData(string interfaceName, string command, CommandType type, params object[] args)
        {
            InterfaceName = interfaceName;
            Command = command;
            this.CommandType = type;
            Arguments = args;
        }

        /// <summary>
        /// 写入数据
        /// </summary>
        /// <param name="writer">写入器</param>
        public void WriteTo(BinaryWriter writer)
        {
            // Null strings are written as empty strings, so they read back as "" rather than null.
            // An empty InterfaceName makes CommandServer.Execute target the service's own runtime
            // type.
            writer.Write(InterfaceName ?? "");
            writer.Write(Command ?? "");
            // Only one byte is written, so every CommandType value sent this way must fit in
            // 0..255.
            writer.Write((byte)this.CommandType);
            if (Arguments == null)
            {
                // A null argument array is marked by length 0 and has no payload. An empty but
                // non-null array is still serialized, has a non-zero length and reads back as an
                // empty array.
                writer.Write(0);
                return;
            }
            byte[] buffer = null;
            IFormatter formatter = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
            using (MemoryStream ms = new MemoryStream())
            {
                // Every argument must be serializable by BinaryFormatter; otherwise Serialize
                // throws and nothing is written past the kind byte.
                formatter.Serialize(ms, Arguments);
                buffer = ms.ToArray();
            }
            writer.Write(buffer.Length);
            writer.Write(buffer, 0, buffer.Length);
        }

        /// <summary>
        /// 读取数据
        /// </summary>
        /// <param name="reader">读取器</param>
        public void LoadFrom(BinaryReader reader)
        {
            // Fields are read in exactly the order WriteTo wrote them. In a CommandRequest the
            // next command starts immediately after this one's payload.
            InterfaceName = reader.ReadString();
            Command = reader.ReadString();
            this.CommandType = (CommandType)reader.ReadByte();
            int length = reader.ReadInt32();
            // A length of 0 (or a negative length) means no arguments, which matches the null case
            // in WriteTo.
            if (length < 1)
            {
                Arguments = null;
                return;
            }
            // If the stream ends early, ReadBytes returns fewer bytes than requested, and
            // deserialization then fails.
            byte[] buffer = reader.ReadBytes(length);
            IFormatter formatter = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
            using (MemoryStream ms = new MemoryStream(buffer))
            {
                Arguments = (object[])formatter.Deserialize(ms);
            }
        }

        /// <summary>
        /// 读取命令数据
        /// </summary>
        /// <param name="reader">读取器</param>
        /// <returns>命令数据</returns>
        public static CommandData Load(BinaryReader reader)
        {
            // Goes through the Brivono.Formatters loader rather than the System BinaryFormatter
            // used for the arguments.
            return Brivono.Formatters.BinaryFormatter.Load<CommandData>(reader);
        }

        /// <summary>
        /// 转换为字符串
        /// </summary>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            // A null InterfaceName gives a leading ".". A CommandType not handled by the switch
            // below adds nothing after the dot.
            sb.Append(InterfaceName + ".");
            switch (this.CommandType)
            {
                case CommandType.Method:
                    // Example: InterfaceName "IFoo", Command "Add" and arguments {1, 2} give
                    // "IFoo.Add(1, 2)".
                    sb.Append(Command);
                    sb.Append("(");
                    if (Arguments != null)
                    {
                        for (int i = 0; i < Arguments.Length; i++)
                        {
                            if (i > 0)
                                sb.Append(", ");
                            sb.Append(Arguments[i]);
                        }
                    }
                    sb.Append(")");
                    break;

                case CommandType.GetProperty:
                    // The accessor prefix is hidden, so "get_Name" on IFoo renders as "IFoo.Name".
                    // A null Command throws NullReferenceException here.
                    sb.Append(Command.StartsWith("get_") ? Command.Substring("get_".Length) : Command);
                    break;

                case CommandType.SetProperty:
                    sb.Append(Command.StartsWith("set_") ? Command.Substring("set_".Length) : Command);
                    sb.Append(" = ");
                    // Example: "set_Name" with arguments {"x"} renders as "IFoo.Name = x". With no
                    // arguments the value shows as <NULL>.
                    sb.Append(Arguments == null || Arguments.Length < 1 ? "<NULL>" : Arguments[0]);
                    break;
            }
            return sb.ToString();
        }
    }
}
