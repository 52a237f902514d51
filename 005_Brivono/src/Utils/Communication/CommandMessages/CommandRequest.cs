/*
 * A request message with the Command id that carries an ordered batch of CommandData. The
 * constructors wrap either one call or a given array. The body is an Int32 count followed by each
 * command in its own binary layout.
 */
using System;
using System.IO;

namespace Brivono.Utils.Communication.CommandMessages
{
    /// <summary>
    /// 命令请求
    /// </summary>
    [Serializable]
    public class CommandRequest : RequestMessage
    {
        /// <summary>
        /// 命令列表
        /// </summary>
        public CommandData[] Commands { get; set; }

        /// <summary>
        /// 初始化
        /// </summary>
        public CommandRequest()
            : base(RequestMessageId.Command)
        {
        }

        /// <summary>
        /// 初始化
        /// </summary>
        /// <param name="interfaceName">接口名称</param>
        /// <param name="command">命令</param>
        /// <param name="commandType">命令类型</param>
        /// <param name="args">参数</param>
        public CommandRequest(string interfaceName, string command, CommandType commandType, params object[] args)
            : base(RequestMessageId.Command)
        {
            // The single call is stored as a one-element batch, so the server handles single calls
            // and batches the same way.
            Commands = new CommandData[] { new CommandData(interfaceName, command, commandType, args) };
        }

        /// <summary>
        /// 初始化
        /// </summary>
        /// <param name="commands">命令列表</param>
        public CommandRequest(params CommandData[] commands)
            : base(RequestMessageId.Command)
        {
            Commands = commands;
        }

        /// <summary>
        /// 写入消息体
        /// </summary>
        /// <param name="writer">写入器</param>
        protected override void WriteBody(BinaryWriter writer)
        {
            // A null array and an empty array are both sent as count 0, and both arrive at the
            // receiver as null.
            if (Commands == null || Commands.Length < 1)
            {
                writer.Write(0);
                return;
            }
            writer.Write(Commands.Length);
            foreach (CommandData command in Commands)
            {
                command.WriteTo(writer);
            }
        }

        /// <summary>
        /// 读取消息体
        /// </summary>
        /// <param name="reader">读取器</param>
        protected override void ReadBody(BinaryReader reader)
        {
            // The count tells how many commands follow. No separate total length is sent, so each
            // command must read exactly what it wrote.
            int count = reader.ReadInt32();
            if (count < 1)
            {
                Commands = null;
                return;
            }
            Commands = new CommandData[count];
            for (int i = 0; i < Commands.Length; i++)
            {
                Commands[i] = CommandData.Load(reader);
            }
        }
    }
}
