// Stand-in for the website's sound catalogue and its download storage, part of the website
// stand-in (Program.cs). The catalogue is DATADIR/soundlist.xml (written with a dozen sounds
// when missing; edit it to change the catalogue), served as a file. Each sound's package is
// built from its entry there:
//   /resource/{id:N}                  the .rcx package (zip: package.xml, icon.png, preview.wav,
//                                     sound.dat), with the publishing metadata as x-oss-meta-*
//                                     headers (HEAD gives the headers only)
//   /resource.cache/{id:N}/{name}     one content file of the package
// The program fetches them from its fixed download host downloads.example: start the server
// with that HOST argument (the hosts file points the name at this machine).
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.IO.Compression;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Xml;

namespace WebServer
{
	public partial class Server
	{
		const string DefaultSoundList = @"<?xml version=""1.0"" encoding=""utf-8""?>
<soundlist id=""4f1c2a6e-0b7d-4c51-9a3e-6d2f8e1b7c90"" name=""Sound Store"" publisher=""Website stand-in"" updated=""2024-01-01T00:00:00"">
  <note>Catalogue of the website stand-in.</note>
  <category id=""cars"" name=""Cars"">
    <category id=""v8"" name=""V8"">
      <item id=""a1000000000000000000000000000001"" /><item id=""a1000000000000000000000000000002"" /><item id=""a1000000000000000000000000000003"" />
      <item id=""a1000000000000000000000000000004"" /><item id=""a1000000000000000000000000000005"" />
    </category>
    <category id=""trucks"" name=""Trucks"">
      <item id=""a1000000000000000000000000000006"" /><item id=""a1000000000000000000000000000007"" /><item id=""a1000000000000000000000000000008"" />
    </category>
    <item id=""a1000000000000000000000000000009"" /><item id=""a100000000000000000000000000000a"" />
  </category>
  <category id=""boats"" name=""Boats"">
    <item id=""a100000000000000000000000000000b"" />
  </category>
  <category id=""aircraft"" name=""Aircraft"">
    <item id=""a100000000000000000000000000000c"" />
  </category>
  <sound id=""a1000000000000000000000000000001"" name=""V8 Muscle Car"" publisher=""Sound Lab"" revision=""2"" timestamp=""2023-05-01T10:00:00"" vehicles=""Vehicle"" tracks=""engine,brake,turbo""><description>Big block V8 with a rumbling idle.</description></sound>
  <sound id=""a1000000000000000000000000000002"" name=""V8 Supercharged"" publisher=""Sound Lab"" revision=""1"" timestamp=""2023-05-02T10:00:00"" vehicles=""Vehicle"" tracks=""engine,turbo""><description>Supercharger whine over a V8.</description></sound>
  <sound id=""a1000000000000000000000000000003"" name=""Flat Plane V8"" publisher=""Sound Lab"" revision=""1"" timestamp=""2023-05-03T10:00:00"" vehicles=""Vehicle"" tracks=""engine""><description>High revving flat plane crank.</description></sound>
  <sound id=""a1000000000000000000000000000004"" name=""Hot Rod"" publisher=""Garage"" revision=""3"" timestamp=""2023-05-04T10:00:00"" vehicles=""Vehicle"" tracks=""engine,brake""><description>Open headers hot rod.</description></sound>
  <sound id=""a1000000000000000000000000000005"" name=""Muscle Brake"" publisher=""Garage"" revision=""1"" timestamp=""2023-05-05T10:00:00"" vehicles=""Vehicle"" tracks=""brake""><description>Air brake hiss.</description></sound>
  <sound id=""a1000000000000000000000000000006"" name=""Diesel Truck"" publisher=""Sound Lab"" revision=""1"" timestamp=""2023-06-01T10:00:00"" vehicles=""Vehicle"" tracks=""engine,brake""><description>Six cylinder turbo diesel.</description></sound>
  <sound id=""a1000000000000000000000000000007"" name=""Truck Horn"" publisher=""Sound Lab"" revision=""1"" timestamp=""2023-06-02T10:00:00"" vehicles=""Vehicle"" tracks=""custom""><description>Air horn.</description></sound>
  <sound id=""a1000000000000000000000000000008"" name=""Crawler Diesel"" publisher=""Garage"" revision=""1"" timestamp=""2023-06-03T10:00:00"" vehicles=""Vehicle"" tracks=""engine""><description>Slow revving crawler diesel.</description></sound>
  <sound id=""a1000000000000000000000000000009"" name=""Rally Turbo"" publisher=""Garage"" revision=""1"" timestamp=""2023-07-01T10:00:00"" vehicles=""Vehicle"" tracks=""engine,turbo""><description>Four cylinder rally car with blow-off.</description></sound>
  <sound id=""a100000000000000000000000000000a"" name=""Police Siren"" publisher=""Garage"" revision=""1"" timestamp=""2023-07-02T10:00:00"" vehicles=""Vehicle, Boat"" tracks=""custom""><description>Siren for cars and boats.</description></sound>
  <sound id=""a100000000000000000000000000000b"" name=""Outboard Two Stroke"" publisher=""Marine"" revision=""1"" timestamp=""2023-08-01T10:00:00"" vehicles=""Boat"" tracks=""engine""><description>Racing outboard motor.</description></sound>
  <sound id=""a100000000000000000000000000000c"" name=""Radial Engine"" publisher=""Aero"" revision=""1"" timestamp=""2023-09-01T10:00:00"" vehicles=""Aircraft"" tracks=""engine""><description>Nine cylinder radial.</description></sound>
</soundlist>
";

		/// <summary>
		/// libgdiplus draws from one thread at a time only: parallel requests crashed the
		/// stand-in in GdipDrawString.
		/// </summary>
		static readonly object drawing = new object();

		static readonly Dictionary<string, byte> TrackTypes = new Dictionary<string, byte> { { "engine", 2 }, { "brake", 3 }, { "turbo", 4 }, { "custom", 0xFF } };

		string SoundListFile
		{
			get { return Path.Combine(DataDir, "soundlist.xml"); }
		}

		void AddCatalogueRoutes()
		{
			if (!File.Exists(SoundListFile)) File.WriteAllText(SoundListFile, DefaultSoundList);
		}

		/// <summary>
		/// /resource/{id} and /resource.cache/{id}/{name}.
		/// </summary>
		void ServeResource(HttpListenerContext context)
		{
			var parts = context.Request.Url.AbsolutePath.Trim('/').Split('/');
			var soundList = new XmlDocument();
			soundList.Load(SoundListFile);
			XmlElement sound = null;
			Guid id;
			if (parts.Length > 1 && Guid.TryParse(parts[1], out id))
				sound = (XmlElement)soundList.DocumentElement.SelectSingleNode("sound[@id='" + id.ToString("N") + "']");
			if (sound == null || parts.Length != (parts[0] == "resource" ? 2 : 3))
			{
				context.Response.StatusCode = 404;
				return;
			}

			var contents = BuildContents(sound);
			byte[] body;
			if (parts[0] == "resource")
			{
				body = BuildPackage(sound, contents);
				var headers = context.Response.Headers;
				foreach (var item in Metadata(sound, body))
					headers["x-oss-meta-" + item.Key] = item.Value;
			}
			else if (!contents.TryGetValue(parts[2], out body))
			{
				context.Response.StatusCode = 404;
				return;
			}

			context.Response.ContentType = "application/octet-stream";
			context.Response.ContentLength64 = body.Length;
			if (context.Request.HttpMethod != "HEAD")
				context.Response.OutputStream.Write(body, 0, body.Length);
		}

		/// <summary>
		/// The metadata of a published package (names as the admin tools publish them).
		/// </summary>
		static Dictionary<string, string> Metadata(XmlElement sound, byte[] package)
		{
			Func<string, string> b64 = s => Convert.ToBase64String(Encoding.UTF8.GetBytes(s));
			string hash;
			using (var sha1 = SHA1.Create()) hash = BitConverter.ToString(sha1.ComputeHash(package)).Replace("-", "").ToLower();
			return new Dictionary<string, string>
			{
				{ "ResourceId", sound.GetAttribute("id") },
				{ "ResourceName", b64(sound.GetAttribute("name")) },
				{ "ResourceType", "audio" },
				{ "ResourcePublisher", b64(sound.GetAttribute("publisher")) },
				{ "ResourceRevision", sound.GetAttribute("revision") },
				{ "ResourceTimestamp", sound.GetAttribute("timestamp") },
				{ "ResourceDescription", b64(sound["description"].InnerText) },
				{ "PackageHash", hash },
				{ "PackageTimestamp", sound.GetAttribute("timestamp") },
				{ "meta-ProductType", sound.GetAttribute("vehicles") },
				{ "meta-ComponentTypes", ComponentTypes(sound) },
			};
		}

		static string ComponentTypes(XmlElement sound)
		{
			var names = new List<string>();
			foreach (var track in sound.GetAttribute("tracks").Split(','))
				names.Add(char.ToUpper(track[0]) + track.Substring(1));
			return string.Join(",", names);
		}

		static Dictionary<string, byte[]> BuildContents(XmlElement sound)
		{
			var name = sound.GetAttribute("name");
			var contents = new Dictionary<string, byte[]>();

			lock (drawing)
			using (var icon = new Bitmap(128, 128))
			using (var g = Graphics.FromImage(icon))
			using (var stream = new MemoryStream())
			{
				g.Clear(Color.FromArgb(name.GetHashCode() | unchecked((int)0xFF000000)));
				g.DrawString(name, SystemFonts.DefaultFont, Brushes.White, new RectangleF(4, 4, 120, 120));
				icon.Save(stream, ImageFormat.Png);
				contents["icon.png"] = stream.ToArray();
			}

			// One second of a 220 Hz tone, 8 kHz 16-bit mono PCM.
			using (var stream = new MemoryStream())
			using (var w = new BinaryWriter(stream))
			{
				const int rate = 8000;
				w.Write(Encoding.ASCII.GetBytes("RIFF")); w.Write(36 + rate * 2); w.Write(Encoding.ASCII.GetBytes("WAVEfmt "));
				w.Write(16); w.Write((short)1); w.Write((short)1); w.Write(rate); w.Write(rate * 2); w.Write((short)2); w.Write((short)16);
				w.Write(Encoding.ASCII.GetBytes("data")); w.Write(rate * 2);
				for (int i = 0; i < rate; i++) w.Write((short)(8000 * Math.Sin(2 * Math.PI * 220 * i / rate)));
				contents["preview.wav"] = stream.ToArray();
			}

			// The module's sound container "RCX.AUDIO.v1": prefix, id, 40-byte name, track
			// headers (type, length), then each track's data (its name in the first 20 bytes).
			var tracks = sound.GetAttribute("tracks").Split(',');
			using (var stream = new MemoryStream())
			using (var w = new BinaryWriter(stream))
			{
				var prefix = new byte[16];
				Encoding.ASCII.GetBytes("RCX.AUDIO.v1").CopyTo(prefix, 0);
				w.Write(prefix);
				w.Write(Guid.Parse(sound.GetAttribute("id")).ToByteArray());
				var nameBytes = new byte[40];
				var utf8 = Encoding.UTF8.GetBytes(name);
				Array.Copy(utf8, nameBytes, Math.Min(utf8.Length, 40));
				w.Write(nameBytes);
				w.Write((byte)tracks.Length);
				foreach (var track in tracks) { w.Write(TrackTypes[track]); w.Write(1024); }
				foreach (var track in tracks)
				{
					var data = new byte[1024];
					Encoding.UTF8.GetBytes(track).CopyTo(data, 0);
					w.Write(data);
				}
				contents["sound.dat"] = stream.ToArray();
			}
			return contents;
		}

		static byte[] BuildPackage(XmlElement sound, Dictionary<string, byte[]> contents)
		{
			var xml = new XmlDocument();
			var resource = xml.CreateElement("resource");
			xml.AppendChild(resource);
			resource.SetAttribute("type", "audio");
			resource.SetAttribute("id", sound.GetAttribute("id"));
			resource.SetAttribute("revision", sound.GetAttribute("revision"));
			resource.SetAttribute("timestamp", sound.GetAttribute("timestamp"));
			resource.AppendChild(xml.CreateElement("name")).InnerText = sound.GetAttribute("name");
			resource.AppendChild(xml.CreateElement("publisher")).InnerText = sound.GetAttribute("publisher");
			resource.AppendChild(xml.CreateElement("description")).InnerText = sound["description"].InnerText;
			foreach (var item in new[] { new[] { "ProductType", sound.GetAttribute("vehicles") }, new[] { "ComponentTypes", ComponentTypes(sound) } })
			{
				var meta = (XmlElement)resource.AppendChild(xml.CreateElement("meta"));
				meta.SetAttribute("key", item[0]);
				meta.InnerText = item[1];
			}
			using (var sha1 = SHA1.Create())
			{
				foreach (var item in contents)
				{
					var content = (XmlElement)resource.AppendChild(xml.CreateElement("content"));
					content.SetAttribute("name", item.Key);
					content.SetAttribute("type", item.Key.EndsWith(".png") ? "image/png" : item.Key.EndsWith(".wav") ? "audio/wav" : "application/octet-stream");
					content.SetAttribute("length", item.Value.Length.ToString());
					content.SetAttribute("hash", BitConverter.ToString(sha1.ComputeHash(item.Value)).Replace("-", "").ToLower());
				}
			}

			using (var stream = new MemoryStream())
			{
				using (var zip = new ZipArchive(stream, ZipArchiveMode.Create, true))
				{
					// Entries dated by the sound's timestamp, so that a package's bytes (and hash)
					// stay the same from one request to the next.
					var timestamp = DateTime.Parse(sound.GetAttribute("timestamp"));
					var xmlEntry = zip.CreateEntry("package.xml");
					xmlEntry.LastWriteTime = timestamp;
					using (var entry = xmlEntry.Open()) xml.Save(entry);
					foreach (var item in contents)
					{
						var entry = zip.CreateEntry(item.Key);
						entry.LastWriteTime = timestamp;
						using (var stream2 = entry.Open()) stream2.Write(item.Value, 0, item.Value.Length);
					}
				}
				return stream.ToArray();
			}
		}
	}
}
