using System;
using System.Text;
using Brivono;
using Brivono.Utils;

namespace SelneRia.Devices.Messaging
{
	/// <summary>
	/// One frame of the device protocol. A request carries the command byte and then Data; the
	/// module's reply carries the command byte, an ErrorCodeEnum (UInt16, 0 when done) and then
	/// Data. Numbers are big-endian; texts are UTF-8.
	/// </summary>
	public class Message
	{
		public static readonly BitFormatter Formatter = new BitFormatter(false);

		public Message(Command command, byte[] data)
		{
			this.Command = command;
			this.Data = data ?? new byte[0];
		}

		public Command Command { get; private set; }

		public ErrorCodeEnum ErrorCode { get; set; }

		public byte[] Data { get; private set; }

		/// <summary>
		/// A text in a zero-padded field of the given length.
		/// </summary>
		public static string GetString(byte[] data, int offset, int length)
		{
			return Encoding.UTF8.GetString(data, offset, length).TrimEnd('\0');
		}

		/// <summary>
		/// Writes the text zero-padded into the field; a longer text is cut at the field's end.
		/// </summary>
		public static void FormatString(byte[] data, int offset, int length, string value)
		{
			byte[] bytes = Encoding.UTF8.GetBytes(value ?? "");
			Array.Copy(bytes, 0, data, offset, Math.Min(bytes.Length, length));
		}
	}

	/// <summary>
	/// Frames requests and reads replies with VariableLengthRecords' framing (0xFA, 0xFD, 0xFE).
	/// </summary>
	public class MessageRecords : VariableLengthRecords<Message>
	{
		protected override int ToBytes(Message item, byte[] buffer, int offset)
		{
			buffer[offset] = (byte)item.Command;
			Array.Copy(item.Data, 0, buffer, offset + 1, item.Data.Length);
			return item.Data.Length + 1;
		}

		protected override Message FromBytes(byte[] buffer, int offset, int count)
		{
			byte[] data = new byte[Math.Max(count - 3, 0)];
			Array.Copy(buffer, offset + 3, data, 0, data.Length);
			return new Message((Command)buffer[offset], data)
			{
				ErrorCode = (ErrorCodeEnum)Message.Formatter.GetUInt16(buffer, offset + 1)
			};
		}
	}
}
