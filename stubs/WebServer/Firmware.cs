// Stand-in for the website's services (website.xml's rcx.services, at services/), part of the
// website stand-in (Program.cs): the firmware versions of each module model and their images, and
// a model's factory data. The versions are DATADIR/firmware.xml (written when missing; edit it to
// change them):
//   services/firmware/versions?FirmwareId=0104&Culture=..  the versions (NoResult for an unknown id)
//   services/firmware/file?FirmwareId=0104&Version=1.9.2    the version's image (404 if none)
//   services/factory?Model=ess-one-galrilor                 the model's factory data package (zip:
//       factory.xml, firmware.bin at the factory version, vehicleN.rcx with the model's sound from
//       the catalogue, the system config block)
// An image is what the stand-in module takes (stubs/DeviceSim): a 16-byte header (FirmwareId,
// version, 3 reserved, code length, sum of the code's bytes; big-endian) and the code.
using System;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text;
using System.Xml;

namespace WebServer
{
	public partial class Server
	{
		const string DefaultFirmware = @"<?xml version=""1.0"" encoding=""utf-8""?>
<firmwares>
  <firmware id=""0104"" model=""ess-one-galrilor"" modelId=""01020003"" friendlyName=""Galrilor Engine Sound Simulator"" vehicles=""1"" factory=""1.9.0"" sound=""a1000000000000000000000000000001"">
    <version number=""1.8.0"" timestamp=""2022-11-01T00:00:00""><description>Gearbox shift sounds.</description></version>
    <version number=""1.9.0"" timestamp=""2023-03-01T00:00:00""><description>Rev limiter; faster sound writing.</description></version>
    <version number=""1.9.2"" timestamp=""2023-09-01T00:00:00""><description>Smoother throttle response at idle.</description></version>
  </firmware>
  <firmware id=""010A"" model=""ess-dualx-galrilor"" modelId=""02010013"" friendlyName=""Galrilor Engine Sound Simulator"" vehicles=""2"" factory=""2.1.0"" sound=""a1000000000000000000000000000002"">
    <version number=""2.0.0"" timestamp=""2023-01-01T00:00:00""><description>Two vehicles.</description></version>
    <version number=""2.1.0"" timestamp=""2023-06-01T00:00:00""><description>Turbo sounds.</description></version>
    <version number=""2.2.0"" timestamp=""2024-01-01T00:00:00""><description>Custom sound triggers.</description></version>
  </firmware>
  <firmware id=""0101"" model=""ess-pro2"" modelId=""03010001"" friendlyName=""ESS-PRO 2"" vehicles=""4"" factory=""3.0.0"" sound=""a1000000000000000000000000000006"">
    <version number=""3.0.0"" timestamp=""2023-10-01T00:00:00""><description>First release.</description></version>
    <version number=""3.1.0"" timestamp=""2024-02-01T00:00:00""><description>Four vehicles at once.</description></version>
  </firmware>
</firmwares>
";

		string FirmwareFile
		{
			get { return Path.Combine(DataDir, "firmware.xml"); }
		}

		void AddFirmwareRoutes()
		{
			if (!File.Exists(FirmwareFile)) File.WriteAllText(FirmwareFile, DefaultFirmware);
			Routes["/services/firmware/versions"] = call =>
			{
				var firmware = FindFirmware("@id", call.Form["FirmwareId"]);
				if (firmware == null) return Reply(Code.NoResult, "No firmware is published for this device.");
				var data = new StringBuilder();
				foreach (XmlElement version in firmware.GetElementsByTagName("version")) data.Append(version.OuterXml);
				return Reply(Code.Success, "OK", data.ToString());
			};
			Routes["/services/firmware/file"] = call =>
			{
				var firmware = FindFirmware("@id", call.Form["FirmwareId"]);
				var version = firmware == null ? null : firmware.SelectSingleNode("version[@number='" + (call.Form["Version"] ?? "").Replace("'", "") + "']");
				if (version == null) call.Context.Response.StatusCode = 404;
				else Send(call.Context.Response, "application/octet-stream", BuildImage(firmware.GetAttribute("id"), call.Form["Version"]));
				return null;
			};
			Routes["/services/factory"] = call =>
			{
				var firmware = FindFirmware("@model", call.Form["Model"]);
				if (firmware == null) call.Context.Response.StatusCode = 404;
				else Send(call.Context.Response, "application/zip", BuildFactoryData(firmware));
				return null;
			};
		}

		XmlElement FindFirmware(string key, string value)
		{
			var doc = new XmlDocument();
			doc.Load(FirmwareFile);
			return (XmlElement)doc.DocumentElement.SelectSingleNode("firmware[" + key + "='" + (value ?? "").Replace("'", "") + "']");
		}

		/// <summary>
		/// The image of a version: the header, then 20000 bytes of code made from the id and version.
		/// </summary>
		static byte[] BuildImage(string firmwareId, string version)
		{
			var code = new byte[20000];
			new Random((firmwareId + version).GetHashCode()).NextBytes(code);
			var image = new byte[16 + code.Length];
			ushort id = Convert.ToUInt16(firmwareId, 16);
			image[0] = (byte)(id >> 8); image[1] = (byte)id;
			var parts = version.Split('.');
			for (int i = 0; i < 3; i++) image[2 + i] = byte.Parse(parts[i]);
			PutUInt32(image, 8, (uint)code.Length);
			PutUInt32(image, 12, (uint)code.Sum(b => (long)b));
			code.CopyTo(image, 16);
			return image;
		}

		static void PutUInt32(byte[] data, int offset, uint value)
		{
			for (int i = 0; i < 4; i++) data[offset + i] = (byte)(value >> (24 - 8 * i));
		}

		byte[] BuildFactoryData(XmlElement firmware)
		{
			var soundList = new XmlDocument();
			soundList.Load(SoundListFile);
			var sound = (XmlElement)soundList.DocumentElement.SelectSingleNode("sound[@id='" + firmware.GetAttribute("sound") + "']");
			byte[] package = BuildPackage(sound, BuildContents(sound));

			var xml = new StringBuilder("<?xml version=\"1.0\" encoding=\"utf-8\"?><factory>");
			xml.AppendFormat("<model id=\"{0}\" name=\"{1}\" friendlyName=\"{2}\" />", firmware.GetAttribute("modelId"), firmware.GetAttribute("model"), firmware.GetAttribute("friendlyName"));
			xml.AppendFormat("<firmware number=\"{0}\" />", firmware.GetAttribute("factory"));
			int vehicles = int.Parse(firmware.GetAttribute("vehicles"));
			for (int v = 1; v <= vehicles; v++) xml.AppendFormat("<audio vehicle=\"{0}\" file=\"vehicle{0}.rcx\" />", v);
			// The system config block: vehicle 1, volume 80.
			var config = new byte[512];
			config[1] = 80;
			xml.AppendFormat("<config>{0}</config></factory>", Convert.ToBase64String(config));

			using (var stream = new MemoryStream())
			{
				using (var zip = new ZipArchive(stream, ZipArchiveMode.Create, true))
				{
					Action<string, byte[]> add = (name, data) => { using (var entry = zip.CreateEntry(name).Open()) entry.Write(data, 0, data.Length); };
					add("factory.xml", Encoding.UTF8.GetBytes(xml.ToString()));
					add("firmware.bin", BuildImage(firmware.GetAttribute("id"), firmware.GetAttribute("factory")));
					for (int v = 1; v <= vehicles; v++) add("vehicle" + v + ".rcx", package);
				}
				return stream.ToArray();
			}
		}
	}
}
