/*
 * Stores a named sound as a set of typed tracks and converts it to and from a binary package.
 * WriteTo defines the layout, Length must count exactly the same bytes, and FromStream reads them
 * back in the same order. ToBytes, Save and FromFile wrap these methods around a memory stream or
 * a file.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;

namespace SelneRia
{
	/// <summary>
	/// 声音数据
	/// </summary>
	public class SoundData  : IDisposable
    {
		/// <summary>
		/// 文件前缀长度
		/// </summary>
		public const int PREFIX_LENGTH = 16;

		/// <summary>
		/// 声音名称长度
		/// </summary>
		public const int NAME_LENGTH = 40;

		/// <summary>
		/// 文件前缀
		/// </summary>
		public const string PREFIX = "RCX.AUDIO.v1";

		static readonly byte[] prefix;

		public const int HEADER_LENGTH = 2048;

		/// <summary>
		/// The prefix is the ASCII text padded with zeros to 16 bytes, or cut to 16 if longer.
		/// </summary>
		static SoundData()
		{
			prefix = new byte[PREFIX_LENGTH];
			byte[] asciiBytes = ASCIIEncoding.ASCII.GetBytes(PREFIX);
			Array.Copy(asciiBytes, prefix, Math.Min(asciiBytes.Length, prefix.Length));
		}

		/// <summary>
		/// 获取声音ID
		/// </summary>
		public Guid Id { get; private set; }

		/// <summary>
		/// 获取声音名称
		/// </summary>
		public string Name { get; private set; }

		/// <summary>
		/// 获取声音轨道
		/// </summary>
		public Dictionary<SoundComponentType, SoundComponent> Tracks { get; private set; }

		/// <summary>
		/// 构造方法
		/// </summary>
		public SoundData(Guid id, string name)
		{
			this.Id = id;
			this.Name = name;

			this.Tracks = new Dictionary<SoundComponentType, SoundComponent>();
		}

		/// <summary>
		/// 转换数据包长度，即总字节数
		/// </summary>
		public long Length
		{
			// Example: two tracks of 100 and 200 bytes give 16 + 16 + 40 + 1 + 2*5 + 300 = 383,
			// where the second 16 is the byte length of the GUID.
			get
			{
				// 修改这个方法请一定要同时修改 WriteTo 方法！

				int len = 0;
				// 数据包前缀和版本
				len += PREFIX_LENGTH;
				// 声音ID
				len += PREFIX_LENGTH;

				len += NAME_LENGTH;

				// 轨道数量
				len += 1;

				// 轨道数据头
				len += Tracks.Count * 5;

				// 封包数据
				foreach (var comp in Tracks.Values)
				{
					len += comp.RawData.Length;
				}

				return len;
			}
		}

		/// <summary>
		/// 输出数据到二进制数据包写入器。
		/// </summary>
		/// <param name="writer">二进制数据包写入器。调用方法传入。</param>
		public void WriteTo(BinaryWriter writer)
		{
			// 修改请一定要修改 Length 方法。

			// 补齐40位
			byte[] nameBuffer = new byte[NAME_LENGTH];
			System.Array.Clear(nameBuffer, 0, nameBuffer.Length);
			byte[] buffer = Encoding.UTF8.GetBytes(Name);
			// The name is UTF-8 encoded, then cut to 40 bytes or zero-padded to 40.
			Array.Copy(buffer, nameBuffer, Math.Min(buffer.Length, NAME_LENGTH));

			// 写入数据包前缀、声音ID和名称
			writer.Write(prefix);
			writer.Write(this.Id.ToByteArray());
			writer.Write(nameBuffer);

			// 写入轨道数量和轨道包头
			writer.Write((byte)Tracks.Count);
			// Each header is a type byte and a 4-byte length, which BinaryWriter writes
			// little-endian. All headers come before all data, and both loops walk Tracks in the
			// same order.
			foreach (var item in Tracks)
			{
				writer.Write((byte)item.Key);
				writer.Write(item.Value.RawData.Length);
			}

			// 写入封包数据
			foreach (var item in Tracks)
			{
				writer.Write(item.Value.RawData);
			}
		}

		/// <summary>
		/// 从数据流中读取一个声音数据包。
		/// </summary>
		/// <param name="stream">数据流。调用方法传入。</param>
		/// <returns>返回读取到的声音数据包。</returns>
		public static SoundData FromStream(Stream stream)
		{
			// 修改请一定要修改 Length 方法和 WriteTo 方法。

			SoundData soundData = null;

			// The prefix is read and skipped without being checked. Disposing the reader also
			// closes the caller's stream.
			using (BinaryReader reader = new BinaryReader(stream))
			{
				// 跳过前缀
				reader.ReadBytes(PREFIX_LENGTH);

				Guid id = new Guid(reader.ReadBytes(16));

				// 字符串长度40
				byte[] stringBuff = reader.ReadBytes(NAME_LENGTH);
				// 去掉末尾补齐的00
				string name = Encoding.UTF8.GetString(stringBuff).Trim('\0');

				soundData = new SoundData(id, name);

				// 组件数量
				byte count = reader.ReadByte();

				// 组件描述数据
				Dictionary<SoundComponentType, int> compLengths = new Dictionary<SoundComponentType, int>();

				for (int i = 0; i < count; i++)
				{
					SoundComponentType compType = (SoundComponentType)reader.ReadByte();
					int compLen = reader.ReadInt32();

					// A track type repeated in the headers makes Add throw.
					compLengths.Add(compType, compLen);
				}

				// 读取组件数据

				foreach (var kv in compLengths)
				{
					// Data blocks are read in header order, which matches the order WriteTo emits
					// them.
					byte[] compData = reader.ReadBytes(kv.Value);
					SoundComponent comp = SoundComponent.FromBytes(kv.Key, compData);
					soundData.Tracks.Add(kv.Key, comp);
				}
			}

			return soundData;
		}

		/// <summary>
		/// 将声音数据输出为一个数组。
		/// </summary>
		/// <returns>返回声音数据包。</returns>
		public byte[] ToBytes()
		{
			byte[] data = null;
			using (MemoryStream stream = new MemoryStream())
			{
				using (BinaryWriter writer = new BinaryWriter(stream))
				{
					this.WriteTo(writer);
					writer.Flush();
					// Flush pushes any buffered bytes into the stream before ToArray copies them.
					data = stream.ToArray();
				}
			}

			return data;
		}

		/// <summary>
		/// 将该声音数据保存到指定文件。
		/// </summary>
		/// <param name="fileName">保存的文件路径。</param>
		public void Save(string fileName)
		{
			// File.Create overwrites an existing file.
			using (Stream stream = File.Create(fileName))
			{
				using (BinaryWriter writer = new BinaryWriter(stream))
				{
					this.WriteTo(writer);
				}
			}
		}

		/// <summary>
		/// 从一个声音文件中读取声音数据。
		/// </summary>
		/// <param name="fileName">声音文件路径。</param>
		/// <returns>返回读取的声音数据。</returns>
		public static SoundData FromFile(string fileName)
		{
			SoundData eess = null;

			using (FileStream stream = File.OpenRead(fileName))
			{
				eess = FromStream(stream);
			}

			return eess;
		}


		public void Dispose()
		{
			// After Dispose, Tracks is null, so Length, WriteTo, ToBytes and Save throw
			// NullReferenceException. The instance must not be used again.
			this.Tracks = null;
			GC.Collect();
		}
	}
}
