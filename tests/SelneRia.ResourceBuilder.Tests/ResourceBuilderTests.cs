/*
 * Builds sound components from raw test clips and from a WAV file, and checks the bytes that come
 * out. Each test writes its inputs into a private temporary folder, saves a component source to
 * XML and loads it back before building, so each check covers the save, the load and the build
 * together. The built image is read as 512-byte sectors: a header sector holding big-endian clip
 * slots and settings, then the packed clips, each starting on a sector boundary. The last two
 * tests drive ResBuilderExec end to end, once into a package file and once into an error.
 */
using System;
using System.IO;
using SelneRia;
using NAudio.Wave;
using SelneRia.ResourceBuilder;
using Xunit;

namespace SelneRia.ResourceBuilder.Tests
{
    public class ResourceBuilderTests : IDisposable
    {
        /// <summary>
        /// xUnit makes one instance of the class per test, so each test gets its own folder for
        /// clips, XML and packages, and Dispose removes the folder with everything in it.
        /// </summary>
        readonly string folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "SelneRia.ResourceBuilder.Tests." + Guid.NewGuid().ToString("N"))).FullName;

        public void Dispose()
        {
            Directory.Delete(folder, true);
        }

        /// <summary>
        /// A raw 16-bit clip of the given length whose bytes count up from seed.
        /// </summary>
        string Clip(string name, int length, int seed)
        {
            byte[] data = new byte[length];
            // The byte cast wraps past 255, so a 1002-byte clip from seed 0 runs 0 to 255 three
            // times and ends on 233; seed 7 shifts the run, which keeps the two clips of a test
            // apart.
            for (int i = 0; i < length; i++)
                data[i] = (byte)(seed + i);
            string file = Path.Combine(folder, name);
            File.WriteAllBytes(file, data);
            return file;
        }

        /// <summary>
        /// Saves the source as an XML document, loads it back and builds it.
        /// </summary>
        byte[] SaveLoadBuild(SoundComponentSource source, string name)
        {
            string xml = Path.Combine(folder, name + ".xml");
            source.Save(xml);
            SoundComponentSource loaded = SoundComponentSource.Load(xml);
            // Build runs on the loaded object, not on the original, so anything the XML fails to
            // keep shows up in the bytes.
            Assert.Equal(source.GetType(), loaded.GetType());
            using (MemoryStream stream = new MemoryStream())
            {
                loaded.Build(name, stream);
                return stream.ToArray();
            }
        }

        static int Int32At(byte[] b, int offset)
        {
            // Big-endian, most significant byte first: the bytes 00 00 02 EE read as 750.
            return (b[offset] << 24) | (b[offset + 1] << 16) | (b[offset + 2] << 8) | b[offset + 3];
        }

        static int Int16At(byte[] b, int offset)
        {
            return (b[offset] << 8) | b[offset + 1];
        }

        /// <summary>
        /// 1002 source bytes pack to 750 (two sectors from sector 1), 800 to 600 (from sector 3).
        /// </summary>
        static void AssertSlots(byte[] raw, int slotOffset)
        {
            // Each slot is six bytes, a 4-byte packed length and then a 2-byte starting sector, so
            // the second slot starts at slotOffset + 6.
            Assert.Equal(750, Int32At(raw, slotOffset));
            Assert.Equal(1, Int16At(raw, slotOffset + 4));
            Assert.Equal(600, Int32At(raw, slotOffset + 6));
            Assert.Equal(3, Int16At(raw, slotOffset + 10));
            // Sector 0 is the header; 750 bytes take sectors 1 and 2 (1024 bytes) and 600 bytes
            // take sectors 3 and 4, which makes five sectors in all.
            Assert.Equal(512 * 5, raw.Length);
            // the first 4 bytes (0, 1, 2, 3) of the first clip, packed at sector 1
            Assert.Equal(new byte[] { 1 + 49, 3 ^ 85, 0 + 117 }, new[] { raw[512], raw[513], raw[514] });
        }

        [Fact]
        public void Brake_SavedLoadedAndBuilt_ReadsBackConditionsAndClipSlots()
        {
            var source = new BrakeSoundComponentSource(70, 95, new AudioClip(Clip("b1.raw", 1002, 0)), new AudioClip(Clip("b2.raw", 800, 7)));

            byte[] raw = SaveLoadBuild(source, "brake");

            // The image is parsed back by the runtime reader, which must find the name given to
            // Build and the two conditions given to the source.
            var brake = (BrakeSoundComponent)SoundComponent.FromBytes(SoundComponentType.Brake, raw);
            Assert.Equal("brake", brake.Name);
            Assert.Equal(70, brake.BreakCondition1);
            Assert.Equal(95, brake.BreakCondition2);
            Assert.Equal(2, raw[511]);
            AssertSlots(raw, 20);

            // a comment among the clips and the settings is skipped on load
            string xml = Path.Combine(folder, "brake.xml");
            var doc = new System.Xml.XmlDocument();
            doc.Load(xml);
            // The XPath matches on local name, so it finds both lists whatever namespace the saved
            // XML uses; PrependChild puts the comment before the first entry, so a loader that
            // reads children in order meets it first.
            foreach (System.Xml.XmlNode list in doc.SelectNodes("//*[local-name()='clips' or local-name()='settings']"))
                list.PrependChild(doc.CreateComment("edited by hand"));
            doc.Save(xml);
            using (MemoryStream stream = new MemoryStream())
            {
                SoundComponentSource.Load(xml).Build("brake", stream);
                // The image rebuilt from the edited XML must match the first one byte for byte.
                Assert.Equal(raw, stream.ToArray());
            }
        }

        [Fact]
        public void Custom_SavedLoadedAndBuilt_ReadsBackPlaySettings()
        {
            // looping off: the count is written
            var source = new CustomSoundComponentSource(true, false, 3, new AudioClip(Clip("c1.raw", 1002, 0)), new AudioClip(Clip("c2.raw", 800, 7)));

            byte[] raw = SaveLoadBuild(source, "custom");

            var custom = (CustomSoundComponent)SoundComponent.FromBytes(SoundComponentType.Custom, raw);
            Assert.Equal("custom", custom.Name);
            Assert.False(custom.PlayLoopEnabled);
            Assert.True(custom.PlayWholeSegment);
            Assert.Equal(3, custom.PlayCount);
            AssertSlots(raw, 20);
        }

        [Fact]
        public void Turbo_SavedLoadedAndBuilt_PlacesAddPressClipAfterReliefClips()
        {
            // The add-press clip is passed first but ends up after the relief clip: the 1002-byte
            // relief clip takes the slot at 20 and sector 1, and the 800-byte add-press clip takes
            // the slot at 0x192 and sector 3.
            var source = new TurboSoundComponentSource(60, 20, 30, new TurboAddPressAudioClip(Clip("t2.raw", 800, 7)), new TurboReliefAudioClip(Clip("t1.raw", 1002, 0)));

            byte[] raw = SaveLoadBuild(source, "turbo");

            Assert.Equal("turbo", ((TurboSoundComponent)SoundComponent.FromBytes(SoundComponentType.Turbo, raw)).Name);
            Assert.Equal(750, Int32At(raw, 20));
            Assert.Equal(1, Int16At(raw, 24));
            Assert.Equal(600, Int32At(raw, 0x192));
            Assert.Equal(3, Int16At(raw, 0x196));
            // 60 and 20 sit just before the add-press slot, and 30 at 0x198, right after the
            // slot's six bytes (0x192 + 6).
            Assert.Equal(new byte[] { 60, 20, 30 }, new[] { raw[0x18D], raw[0x18E], raw[0x198] });
            Assert.Equal(0x11, raw[0x1FF]);
            Assert.Equal(512 * 5, raw.Length);
        }

        /// <summary>
        /// A stereo WAV goes through the builder program to a boat package of one custom track:
        /// 1000 frames become 2000 bytes of mono PCM, packed to 1500 bytes in 3 sectors.
        /// </summary>
        [Fact]
        public void ResBuilderExec_Build_TurnsWavIntoPackage()
        {
            string wav = Path.Combine(folder, "horn.wav");
            using (WaveFileWriter writer = new WaveFileWriter(wav, new WaveFormat(22050, 16, 2)))
            {
                // 4000 zero bytes of 16-bit stereo make 1000 frames of four bytes each.
                writer.Write(new byte[4000], 0, 4000);
            }
            string rcx = Path.Combine(folder, "horn.Boat.rcx");

            ResBuilderExec.Build("horn", wav, VehicleTypes.Boat, rcx);

            using (ResourcePackage package = ResourcePackage.FromZip(rcx))
            {
                AudioResource resource = Assert.IsType<AudioResource>(package.Resource);
                Assert.Equal("horn", resource.Name);
                Assert.Equal(VehicleTypes.Boat, resource.ProductType);
                Assert.Equal(new[] { SoundComponentType.Custom }, resource.ComponentTypes);
                SoundData sound = package.GetSoundData();
                Assert.Equal(resource.Id, sound.Id);
                // The package must hold exactly one track, and that track must be a custom
                // component.
                CustomSoundComponent custom = Assert.IsType<CustomSoundComponent>(Assert.Single(sound.Tracks).Value);
                Assert.Equal("horn", custom.Name);
                // The 1500 packed bytes need three sectors (1536 bytes), and the header sector
                // makes four.
                Assert.Equal(512 * 4, custom.RawData.Length);
                Assert.Equal(1500, Int32At(custom.RawData, 20));
            }
        }

        [Fact]
        public void ResBuilderExec_Build_ReportsNonAudioInput()
        {
            string input = Path.Combine(folder, "notes.wav");
            File.WriteAllText(input, "not audio");
            string rcx = Path.Combine(folder, "notes.Vehicle.rcx");

            // Assert.Throws requires exactly Exception, not a subclass; the message must name
            // RIFF, the tag a WAV file starts with, and the failed build must leave no package
            // behind.
            Exception ex = Assert.Throws<Exception>(() => ResBuilderExec.Build("notes", input, VehicleTypes.Vehicle, rcx));
            Assert.Contains("RIFF", ex.Message);
            Assert.False(File.Exists(rcx));
        }
    }
}
