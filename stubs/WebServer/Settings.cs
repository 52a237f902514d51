// Stand-in for the website's settings lists, part of the website stand-in (Program.cs): the
// speaker presets at services/soundboxs.xml (the "rcx.services" address), one preset.
namespace WebServer
{
	public partial class Server
	{
		const string SoundBoxs = @"<?xml version=""1.0"" encoding=""utf-8""?>
<soundboxs>
  <soundbox guid=""5B0F8E2A-3C1D-4E6F-9A7B-2D4C6E8F0A1B"" brand=""Galdanix"" name=""GS-40"" left=""15"" right=""18"" />
</soundboxs>
";

		void AddSettingsRoutes()
		{
			Routes["/services/soundboxs.xml"] = call => SoundBoxs;
		}
	}
}
