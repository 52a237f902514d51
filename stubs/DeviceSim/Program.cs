// Stand-in for an ESS engine-sound module (the device) on a USB serial port. It answers the
// device protocol's frames on stdin/stdout from a state it keeps in a folder; socat shows it to
// the program as a serial port:
//   socat PTY,link=/dev/ttyUSB0,raw,echo=0 EXEC:"mono DeviceSim.exe GENERATION STATEDIR"
// GENERATION is 1, 2 or 3 (one, two or four vehicles); a new STATEDIR gets a module of that
// generation. The state: identity.txt (model, firmware, ISN, region, serial number, versions,
// names, flash size, tracks), system.cfg and audioN.cfg (the config blocks, kept as they are
// written), components.txt (installed sounds: vehicle, track, id, size, name). It refuses every
// licence, so no sound is ever written to it. It has a boot loader (the firmware update's
// commands 0x30-0x32): it takes an image of its own firmware id whose code sums up as its header
// says (FirmwareId, version, 3 reserved, code length, code sum; 16 bytes), then runs that version;
// any other image it refuses (code 52) and stays in its boot loader, its firmware invalid.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using Brivono;
using Brivono.Utils;

namespace DeviceSim
{
	class Frame
	{
		public byte Command;
		public ushort Code;
		public byte[] Data;
	}

	/// <summary>
	/// Requests come as command and data, replies go out as command, code (2) and data.
	/// </summary>
	class Frames : VariableLengthRecords<Frame>
	{
		protected override int ToBytes(Frame item, byte[] buffer, int offset)
		{
			buffer[offset] = item.Command;
			Program.Formatter.FormatUInt16(buffer, offset + 1, item.Code);
			Array.Copy(item.Data, 0, buffer, offset + 3, item.Data.Length);
			return item.Data.Length + 3;
		}

		protected override Frame FromBytes(byte[] buffer, int offset, int count)
		{
			byte[] data = new byte[count - 1];
			Array.Copy(buffer, offset + 1, data, 0, data.Length);
			return new Frame { Command = buffer[offset], Data = data };
		}
	}

	class Program
	{
		public static readonly BitFormatter Formatter = new BitFormatter(false);
		const int Block = 512;

		int generation;
		string dir;
		Dictionary<string, string> id;
		/// <summary>
		/// Running the boot loader: asked to, or with no valid firmware to run.
		/// </summary>
		bool boot;
		MemoryStream image;

		static int Main(string[] args)
		{
			if (args.Length < 2)
			{
				Console.Error.WriteLine("usage: DeviceSim.exe GENERATION(1|2|3) STATEDIR");
				return 2;
			}
			new Program { generation = int.Parse(args[0]), dir = args[1] }.Run();
			return 0;
		}

		int VehicleCount
		{
			get { return generation == 3 ? 4 : generation; }
		}

		void Run()
		{
			Directory.CreateDirectory(dir);
			if (!File.Exists(Path("identity.txt")))
				CreateState();
			id = File.ReadAllLines(Path("identity.txt")).Where(l => l.Contains('='))
				.ToDictionary(l => l.Substring(0, l.IndexOf('=')), l => l.Substring(l.IndexOf('=') + 1));

			boot = id["FirmwareValid"] == "0";

			Stream input = new BufferedStream(Console.OpenStandardInput());
			Stream output = Console.OpenStandardOutput();
			Frames frames = new Frames();
			List<byte> frame = new List<byte>();
			byte[] buffer = new byte[4096];
			bool escaped = false;
			int b;
			while ((b = input.ReadByte()) >= 0)
			{
				if (frame.Count == 0 && b != 0xFA)
					continue;
				frame.Add((byte)b);
				if (escaped)
					escaped = false;
				else if (b == 0xFE)
					escaped = true;
				else if (b == 0xFD)
				{
					foreach (Frame request in frames.Read(frame.ToArray(), 0, frame.Count))
					{
						Frame reply = new Frame { Command = request.Command, Data = new byte[0] };
						reply.Code = Handle(request.Command, request.Data, ref reply.Data);
						output.Write(buffer, 0, frames.Write(new[] { reply }, buffer, 0));
					}
					output.Flush();
					frame.Clear();
				}
			}
		}

		/// <summary>
		/// Returns the error code (0: done) and sets the reply's data.
		/// </summary>
		ushort Handle(byte command, byte[] data, ref byte[] reply)
		{
			int vehicle = data.Length > 0 ? data[0] : 0;
			bool vehicleValid = vehicle >= 1 && vehicle <= VehicleCount;
			if (boot && command > 0x02 && command < 0x30)
				return 2;
			switch (command)
			{
				case 0x01: // ReadDeviceInfo
					reply = Identity();
					return 0;
				case 0x02: // ReadProtocalInfo: boot loader or application running, several frames a write
					reply = new byte[] { (byte)(boot ? 1 : 0), 1 };
					return 0;
				case 0x30: // RunToBootLoader: restarts there at once
					boot = true;
					return 0;
				case 0x31: // WriteApplicationData: block number, 2048 bytes
					if (!boot) return 2;
					if (data.Length != 2050) return 11;
					if (Formatter.GetUInt16(data, 0) == 0)
					{
						image = new MemoryStream();
						SetIdentity("FirmwareValid", "0");
					}
					if (image == null) return 2;
					image.Position = Formatter.GetUInt16(data, 0) * 2048;
					image.Write(data, 2, 2048);
					return 0;
				case 0x32: // RunApplication: image length
					if (!boot) return 2;
					if (image == null || data.Length != 4) return 2;
					return RunImage(image.ToArray(), Formatter.GetUInt32(data, 0));
				case 0x10: // ReadSystemCfg
					reply = ReadBlock("system.cfg");
					return 0;
				case 0x11: // WriteSystemCfg
					if (data.Length != Block) return 20;
					File.WriteAllBytes(Path("system.cfg"), data);
					return 0;
				case 0x12: // ReadAudioCfg
					if (data.Length != 1) return 21;
					if (!vehicleValid) return 22;
					reply = ReadBlock("audio" + vehicle + ".cfg");
					return 0;
				case 0x13: // WriteAudioCfg
					if (data.Length != Block + 1) return 23;
					if (!vehicleValid) return 24;
					File.WriteAllBytes(Path("audio" + vehicle + ".cfg"), data.Skip(1).ToArray());
					return 0;
				case 0x14: // WriteDeviceName
					SetIdentity("Name", Text(data, 0, data.Length));
					return 0;
				case 0x15: // ReadFlashInfo
					uint size = uint.Parse(id["FlashSize"]);
					reply = new byte[8];
					Formatter.FormatUInt32(reply, 0, size);
					Formatter.FormatUInt32(reply, 4, size - (uint)Components().Sum(c => long.Parse(c[3])));
					return 0;
				case 0x16: // ReadSupportedTracks
					reply = id["Tracks"].Split(',').Select(byte.Parse).ToArray();
					return 0;
				case 0x17: // ReadEngineName
					if (data.Length != 2) return 12;
					if (!vehicleValid) return 13;
					string[] c = Components().FirstOrDefault(x => x[0] == data[0].ToString() && x[1] == data[1].ToString());
					if (c != null)
					{
						reply = new byte[56];
						Array.Copy(new Guid(c[2]).ToByteArray(), reply, 16);
						PutText(reply, 16, 40, c[4]);
					}
					return 0;
				case 0x18: // GetThrottlePosition
					if (data.Length != 1) return 25;
					if (data[0] > 1) return 26;
					reply = new byte[2];
					Formatter.FormatUInt16(reply, 0, ushort.Parse(id["ThrottlePosition"]));
					return 0;
				case 0x19: // MassStorageWriteStatus
					if (data.Length > 1) return 46;
					if (data.Length == 0)
						reply = new byte[] { byte.Parse(id["WriteProtected"]) };
					else if (data[0] > 1)
						return 47;
					else
						SetIdentity("WriteProtected", data[0].ToString());
					return 0;
				case 0x1A: // ReadHardwareInfo: crystal running, amplifier at 12.00 V
					reply = new byte[] { 1, 0x04, 0xB0 };
					return 0;
				case 0x1B: // WriteDeviceInfo
					SetIdentity("ISN", new Guid(data.Take(12).Concat(new byte[4]).ToArray()).ToString());
					SetIdentity("Region", Formatter.GetUInt32(data, 12).ToString());
					SetIdentity("Manufacturer", Text(data, 16, 40));
					SetIdentity("ModelFriendlyName", Text(data, 56, 40));
					SetIdentity("SerialNumber", Text(data, 96, 40));
					return 0;
				case 0x1C: // ProduceCommand
					return 0;
				case 0x20: // WriteLicense: refused, missing (51) or not for this module (49)
					return (ushort)(data.Length > 18 ? 49 : 51);
				case 0x21: // WriteSoundDataStart
				case 0x22: // WriteSoundData: no licence taken
					return 51;
				case 0x23: // AudioDelete
					if (generation == 1) return 2;
					if (!vehicleValid) return 13;
					File.WriteAllLines(Path("components.txt"), Components()
						.Where(x => !(x[0] == data[0].ToString() && x[1] == data[1].ToString())).Select(x => string.Join("\t", x)));
					return 0;
				default:
					return 2;
			}
		}

		/// <summary>
		/// Checks the image written and runs it: the new version, under the same ISN.
		/// </summary>
		ushort RunImage(byte[] written, uint length)
		{
			if (length < 16 || length > written.Length || Formatter.GetUInt16(written, 0) != Convert.ToUInt16(id["FirmwareId"], 16)
				|| Formatter.GetUInt32(written, 8) != length - 16
				|| Formatter.GetUInt32(written, 12) != (uint)written.Skip(16).Take((int)length - 16).Sum(b => (long)b))
				return 52;

			SetIdentity("FirmwareVersion", written[2] + "." + written[3] + "." + written[4]);
			SetIdentity("FirmwareValid", "1");
			image = null;
			boot = false;
			return 0;
		}

		byte[] Identity()
		{
			byte[] r = new byte[272];
			Formatter.FormatUInt32(r, 0, Convert.ToUInt32(id["ModelId"], 16));
			Formatter.FormatUInt16(r, 4, Convert.ToUInt16(id["FirmwareId"], 16));
			Array.Copy(new Guid(id["ISN"]).ToByteArray(), 0, r, 6, 12);
			Formatter.FormatUInt32(r, 18, Convert.ToUInt32(id["Region"]));
			Formatter.FormatUInt16(r, 22, ushort.Parse(id["VehicleTypes"]));
			int[] firmware = id["FirmwareVersion"].Split('.').Select(int.Parse).ToArray();
			int[] bootloader = id["BootloaderVersion"].Split('.').Select(int.Parse).ToArray();
			r[24] = (byte)firmware[0]; r[25] = (byte)firmware[1]; r[26] = (byte)firmware[2];
			r[27] = (byte)bootloader[0]; r[28] = (byte)bootloader[1];
			r[29] = byte.Parse(id["FirmwareValid"]);
			r[30] = 1; // config version v1
			r[31] = byte.Parse(id["MaxPower"]);
			string[] texts = { "HardwareVersion", "SerialNumber", "ModelName", "ModelFriendlyName", "Manufacturer", "Name" };
			for (int i = 0; i < texts.Length; i++)
				PutText(r, 32 + i * 40, 40, id[texts[i]]);
			return r;
		}

		void CreateState()
		{
			string[][] models =
			{
				new[] { "01020003", "0104", "ess-one-galrilor", "Galrilor Engine Sound Simulator", "SAM", "1.9.0", "4194304", "0,1,2" },
				new[] { "02010013", "010A", "ess-dualx-galrilor", "Galrilor Engine Sound Simulator", "SA2", "2.1.0", "16777216", "0,1,2,3" },
				new[] { "03010001", "0101", "ess-pro2", "ESS-PRO 2", "SVP", "3.0.0", "33554432", "0,1,2,3,4" },
			};
			string[] m = models[generation - 1];
			byte[] isn = Guid.NewGuid().ToByteArray();
			Array.Clear(isn, 12, 4);
			File.WriteAllLines(Path("identity.txt"), new[]
			{
				"ModelId=" + m[0], "FirmwareId=" + m[1], "ISN=" + new Guid(isn), "Region=65536",
				"SerialNumber=0181200A" + m[4], "HardwareVersion=1.2", "BootloaderVersion=1.0",
				"FirmwareVersion=" + m[5], "FirmwareValid=1", "MaxPower=20", "VehicleTypes=1",
				"ModelName=" + m[2], "ModelFriendlyName=" + m[3], "Manufacturer=Galdanix", "Name=",
				"FlashSize=" + m[6], "Tracks=" + m[7], "WriteProtected=0", "ThrottlePosition=1500",
			});
			File.WriteAllBytes(Path("system.cfg"), new byte[Block]);
			for (int v = 1; v <= VehicleCount; v++)
			{
				File.WriteAllBytes(Path("audio" + v + ".cfg"), new byte[Block]);
				File.AppendAllText(Path("components.txt"), string.Format("{0}\t0\t{1}\t1048576\tV8 Muscle Car\n", v, Guid.NewGuid()));
			}
		}

		IEnumerable<string[]> Components()
		{
			return File.ReadAllLines(Path("components.txt")).Where(l => l.Length > 0).Select(l => l.Split('\t')).ToList();
		}

		void SetIdentity(string key, string value)
		{
			id[key] = value;
			File.WriteAllLines(Path("identity.txt"), id.Select(kv => kv.Key + "=" + kv.Value));
		}

		byte[] ReadBlock(string name)
		{
			return File.ReadAllBytes(Path(name));
		}

		string Path(string name)
		{
			return System.IO.Path.Combine(dir, name);
		}

		static string Text(byte[] data, int offset, int length)
		{
			return Encoding.UTF8.GetString(data, offset, Math.Min(length, data.Length - offset)).TrimEnd('\0');
		}

		static void PutText(byte[] data, int offset, int length, string value)
		{
			byte[] bytes = Encoding.UTF8.GetBytes(value);
			Array.Copy(bytes, 0, data, offset, Math.Min(bytes.Length, length));
		}
	}
}
