/*
 * Tests the file formats in Brivono.IO. EntryFile keeps entries in a data file with a timestamp
 * index in a second file, appends across reopening and finds entries by time; SettingFile places
 * named items at fixed byte positions in the order they are added and moves their bytes through
 * the Read and Write overrides; KeyValueAttribute maps properties to string keys with default
 * values.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using Brivono.IO;
using Brivono.Utils.Caches;
using Common.Logging;
using Xunit;

namespace Brivono.Tests
{
    /// <summary>A settings block kept in memory, laid out by the Add calls.</summary>
    class MemorySettings : SettingFile
    {
        /// <summary>
        /// 32 bytes, more than the 20 the items take; the last 12 are never written.
        /// </summary>
        public readonly byte[] Data = new byte[32];

        public MemorySettings()
        {
            // Positions follow the order of the Add calls: Volume at 0 (4 bytes), Name at 4 (8
            // bytes), Gain at 12 (8 bytes), 20 in all.
            Add("Volume", SettingType.Int32);
            Add("Name", SettingType.String, 8);
            Add("Gain", SettingType.Double);
        }

        public void Set(string key, object value) { SetValue(key, value); }

        /// <summary>
        /// Position is the item's byte offset in the block; count bytes are copied and all are
        /// reported as read.
        /// </summary>
        protected override int Read(int position, byte[] buffer, int offset, int count)
        {
            Array.Copy(Data, position, buffer, offset, count);
            return count;
        }

        protected override void Write(int position, byte[] buffer, int offset, int count)
        {
            Array.Copy(buffer, offset, Data, position, count);
        }
    }

    public class PumpSettings
    {
        /// <summary>
        /// The key, then the default string used when a dictionary lacks the key.
        /// </summary>
        [KeyValue("volume", "5")]
        public int Volume { get; set; }

        [KeyValue("name")]
        public string Name { get; set; }

        [KeyValue("gain", "0.5")]
        public double Gain { get; set; }
    }

    public class StorageTests
    {
        [Fact]
        public void EntryFile_AppendsReopensAndFindsByTime()
        {
            string path = Path.Combine(Path.GetTempPath(), "brivono-test-" + Guid.NewGuid().ToString("N"));
            DateTime t0 = new DateTime(2020, 1, 1, 10, 0, 0);
            try
            {
                using (EntryFile<LogEntry> file = new EntryFile<LogEntry>(path + ".idx", path + ".dat"))
                {
                    for (int i = 0; i < 3; i++)
                        file.Append(t0.AddSeconds(10 * i), new LogEntry(LogLevel.Info, "m" + i, t0));
                    Assert.Equal("m2", file[2].Data.Message);
                    // Reading an earlier entry after a later one, and the same entry twice, must
                    // give the same data.
                    Assert.Equal("m1", file[1].Data.Message);
                    Assert.Equal("m1", file[1].Data.Message);
                }
                using (EntryFile<LogEntry> file = new EntryFile<LogEntry>(path + ".idx", path + ".dat"))
                {
                    // The reopened file continues after the three stored entries, so this one
                    // becomes index 3.
                    file.Append(t0.AddSeconds(30), new LogEntry(LogLevel.Info, "m3", t0));
                    // 10.4 s lies 0.4 s from the entry at 10 s, inside the tolerance, giving index
                    // 1; 15 s lies 5 s from both neighbours, giving -1.
                    Assert.Equal(1, file.GetEntryIndex(t0.AddSeconds(10.4), 1000));
                    Assert.Equal(-1, file.GetEntryIndex(t0.AddSeconds(15), 1000));
                    // Both ends are included: the entries at 10, 20 and 30 s.
                    Assert.Equal(new[] { "m1", "m2", "m3" }, file.GetEntries(t0.AddSeconds(10), t0.AddSeconds(30)).Select(e => e.Data.Message));
                    // Ends with no entry near them: the entries between them still come.
                    Assert.Equal(new[] { "m0", "m1" }, file.GetEntries(t0.AddSeconds(-5), t0.AddSeconds(15)).Select(e => e.Data.Message));
                }
                using (FileStream stream = File.Open(path + ".idx", FileMode.Open))
                using (IndexReader<EntryHead> reader = new IndexReader<EntryHead>(stream, Marshal.SizeOf(typeof(EntryHead))))
                {
                    // Four records show that reopening appended rather than overwrote; records are
                    // read at the size of EntryHead.
                    Assert.Equal(4, reader.Count);
                    Assert.Equal(t0, reader.First().Timestamp);
                    Assert.Equal(t0.AddSeconds(10), reader.Next().Timestamp);
                    Assert.Equal(t0.AddSeconds(30), reader.Last().Timestamp);
                }
            }
            finally
            {
                File.Delete(path + ".idx");
                File.Delete(path + ".dat");
            }
        }

        [Fact]
        public void SettingFile_StoresItemsAtTheirFixedPositions()
        {
            MemorySettings settings = new MemorySettings();
            Assert.Equal(20, settings.ByteCount);
            settings.Set("Volume", 7);
            // Keys match regardless of case, here and in GetValue below.
            settings.Set("name", "pump");
            settings.Set("Gain", 1.5);

            Assert.Equal(BitConverter.GetBytes(7), settings.Data.Take(4));
            // The string begins at byte 4, where the Name item was placed.
            Assert.Equal((byte)'p', settings.Data[4]);
            // Gain's 8 bytes start at 12, in the byte order BitConverter uses.
            Assert.Equal(BitConverter.GetBytes(1.5), settings.Data.Skip(12).Take(8));
            Assert.Equal(7, settings.GetValue("VOLUME", null));
            Assert.Equal("pump", settings.GetValue("Name", null));
            Assert.Equal("none", settings.GetValue("Missing", "none"));

            // Clear zeroes the block, so Volume reads back as 0.
            settings.Clear();
            Assert.Equal(0, settings.GetValue("Volume", null));
            Assert.Equal(new byte[32], settings.Data);
        }

        [Fact]
        public void KeyValueAttribute_MapsPropertiesToStringsAndBack()
        {
            PumpSettings settings = new PumpSettings();
            // Only "name" is given, so Volume and Gain take their default strings, parsed as 5 and
            // 0.5.
            KeyValueAttribute.FromDictionary(new Dictionary<string, string> { { "name", "pump" } }, settings);
            Assert.Equal(5, settings.Volume);
            Assert.Equal("pump", settings.Name);
            Assert.Equal(0.5, settings.Gain);

            settings.Gain = 2.25;
            Dictionary<string, string> saved = new Dictionary<string, string> { { "other", "x" } };
            // The keys of the properties are added or replaced; other keys stay in place.
            KeyValueAttribute.ToDictionary(saved, settings);
            Assert.Equal("2.25", saved["gain"]);
            Assert.Equal("5", saved["volume"]);
            Assert.Equal("x", saved["other"]);
        }
    }
}
