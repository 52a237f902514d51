/*
 * Packs records into byte frames and unpacks them, with subclasses supplying each record's byte
 * layout through ToBytes and FromBytes. Write runs each item through a ConfigFormatter, which
 * serializes into a scratch buffer and copies it out between start and end markers, escaping
 * marker bytes. Read feeds bytes one at a time to a fresh ConfigParser, a small state machine that
 * strips escapes and hands each completed frame to FromBytes. Decoded items collect in the
 * parser's list, which Read returns.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using Common.Logging;

namespace Brivono
{
	public abstract class VariableLengthRecords<T>
	{
		protected class ConfigFormatter
		{
			VariableLengthRecords<T> owner;
			readonly byte[] sendBuffer = new byte[MAX_RECORD_LENGTH];

			public ConfigFormatter(VariableLengthRecords<T> owner)
			{
				this.owner = owner;
			}

			/// <summary>
			/// ToBytes must fit in MAX_RECORD_LENGTH bytes. The buffer needs up to 2 * len + 2 free bytes from
			/// offset.
			/// </summary>
			public int Write(T item, byte[] buffer, int offset)
			{
				var len = owner.ToBytes(item, sendBuffer, 0);

				var start = offset;
				buffer[offset++] = FRAME_START;
				for (int i = 0; i < len; i++)
				{
					var b = sendBuffer[i];
					switch (b)
					{
						case FRAME_START:
						case FRAME_END:
						case ESCAPE:
							// A marker byte in the payload is preceded by ESCAPE, so record bytes
							// 01 FA 02 become FA 01 FE FA 02 FD, 6 bytes in all.
							buffer[offset++] = ESCAPE;
							break;
						default:
							break;
					}
					buffer[offset++] = b;
				}

				buffer[offset++] = FRAME_END;

				return offset - start;
			}
		}

		protected class ConfigParser
		{
			private static readonly ILog log = LogManager.GetLogger(MethodInfo.GetCurrentMethod().DeclaringType);

			/// <summary>
			/// While waitPrefix is set, bytes are ignored until a frame start; isEscaped makes the
			/// next byte count as data.
			/// </summary>
			volatile bool waitPrefix = true;
			volatile bool isEscaped = false;
			volatile int receivedCount = 0;
			readonly byte[] receivedBuffer = new byte[MAX_RECORD_LENGTH];
			readonly byte[] sendBuffer = new byte[MAX_RECORD_LENGTH];
			readonly List<T> list;
			VariableLengthRecords<T> owner;

			public ConfigParser(VariableLengthRecords<T> owner)
			{
				this.owner = owner;
				this.list = new List<T>();

				Reset();
			}

			void Reset()
			{
				waitPrefix = true;
				isEscaped = false;
				receivedCount = 0;
			}

			void FrameStart()
			{
				Reset();
				waitPrefix = false;
			}

			void FrameFinish()
			{
				// An empty frame, a start directly followed by an end, yields no item.
				if (receivedCount < 1)
				{
					Reset();
					return;
				}

				var cmd = receivedBuffer[0];

				var data = new byte[receivedCount - 1];
				if (data.Length > 0)
				{
					Array.Copy(receivedBuffer, 1, data, 0, data.Length);
				}

				// FromBytes gets every unescaped byte of the frame, the first one included.
				var item = owner.FromBytes(receivedBuffer, 0, receivedCount);
				list.Add(item);

				Reset();
			}

			public void Received(byte data)
			{
				if (waitPrefix)
				{
					if (data == FRAME_START)
					{
						FrameStart();
					}

					return;
				}

				if (isEscaped)
				{
					isEscaped = false;
					Append(data);
					return;
				}

				switch (data)
				{
					// A start marker inside a frame discards the partial frame and begins a new
					// one.
					case FRAME_START:
						FrameStart();
						return;
					case FRAME_END:
						FrameFinish();
						return;
					case ESCAPE:
						isEscaped = true;
						return;
					default:
						break;
				}

				Append(data);
			}

			private void Append(byte data)
			{
				// An over-long frame is dropped, and parsing waits for the next start marker.
				if (receivedCount >= receivedBuffer.Length)
				{
					Reset();
					return;
				}

				receivedBuffer[receivedCount++] = data;
			}

			public IList<T> Items
			{
				get { return list; }
			}
		}


		const byte FRAME_START = 0xFA;
		const byte FRAME_END = 0xFD;
		const byte ESCAPE = 0xFE;
		/// <summary>
		/// The longest record: the device protocol's largest frame (WriteApplicationData, command
		/// and 2050 bytes of content; a reply adds a 2-byte code) must fit.
		/// </summary>
		const int MAX_RECORD_LENGTH = 4096;


		protected abstract int ToBytes(T item, byte[] buffer, int offset);
		protected abstract T FromBytes(byte[] buffer, int offset, int count);


		public int Write(IEnumerable<T> items, byte[] buffer, int offset)
		{
			var start = offset;
			var formatter = new ConfigFormatter(this);

			foreach (var item in items)
			{
				// Frames are laid end to end, so the buffer needs room for each one's escaped
				// size.
				offset += formatter.Write(item, buffer, offset);
			}

			return offset - start;
		}


		public IList<T> Read(byte[] buffer, int offset, int count)
		{
			// A fresh parser on each call means a frame left open at the end of the range is lost
			// rather than carried into the next Read.
			var parser = new ConfigParser(this);

			for (int i = 0; i < count; i++)
			{
				parser.Received(buffer[offset + i]);
			}

			return parser.Items;
		}
	}
}
