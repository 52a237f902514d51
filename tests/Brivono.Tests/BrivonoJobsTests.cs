/*
 * Tests small Brivono helpers: byte packing in both byte orders, enum display names, byte-count
 * text, parsing of ranges and points, and the key=value command line read by ProgramBase. The
 * ProgramBase test starts this same test assembly as a program under mono, so its Main runs in a
 * child process and prints the values the parent compares.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Threading;
using Brivono;
using Brivono.Utils;
using Xunit;

namespace Brivono.Tests
{
    /// <summary>
    /// Each member shows one naming source: a StringValue attribute, a Description, or neither, so
    /// that the member name is used.
    /// </summary>
    public enum Sample
    {
        [StringValue("Lithium")] LiPo,
        [Description("Nickel")] NiMh,
        Lead
    }

    public class BrivonoJobsTests
    {
        [Fact]
        public void BitFormatter_PacksBigAndLittleEndian()
        {
            byte[] big = new byte[6];
            // False gives big-endian order: the bytes asserted below put the most significant byte
            // first.
            BitFormatter be = new BitFormatter(false);
            Assert.Equal(4, be.FormatUInt32(big, 0, 0x12345678));
            Assert.Equal(2, be.FormatUInt16(big, 4, 0xABCD));
            Assert.Equal(new byte[] { 0x12, 0x34, 0x56, 0x78, 0xAB, 0xCD }, big);
            Assert.Equal(0x12345678u, be.GetUInt32(big, 0));
            // 0xABCD read as a signed 16-bit value is 43981 - 65536 = -21555.
            Assert.Equal((short)-21555, be.GetInt16(big, 4));

            byte[] little = new byte[4];
            BitFormatter le = new BitFormatter(true);
            le.FormatUInt32(little, 0, 0x12345678);
            Assert.Equal(new byte[] { 0x78, 0x56, 0x34, 0x12 }, little);
            // The two bytes at offset 0 are 0x78, 0x56, which read in little-endian order give
            // 0x5678.
            Assert.Equal((ushort)0x5678, le.GetUInt16(little, 0));
        }

        [Fact]
        public void EnumHelper_NamesComeFromStringValueThenDescriptionThenMember()
        {
            Assert.Equal("Lithium", EnumHelper.GetName(Sample.LiPo));
            Assert.Equal("Nickel", EnumHelper.GetName(typeof(Sample), Sample.NiMh));
            Assert.Equal("Lead", EnumHelper.GetName(Sample.Lead));
            // The display name is matched regardless of case, so "nickel" finds NiMh; the plain
            // member name of NiMh, which its Description names, gives null.
            Assert.Equal((int)Sample.NiMh, EnumHelper.Parse(typeof(Sample), "nickel"));
            Assert.Null(EnumHelper.Parse(typeof(Sample), "NiMh"));
        }

        [Fact]
        public void GetReadableByteCount_ScalesByUnit()
        {
            Assert.Equal("512 B", CommonMethods.GetReadableByteCount(512));
            // Units are binary by default: 425503 / 1024 = 415.53, shown with one decimal as 415.5
            // KiB; string.Format uses the same current culture for the decimal mark, while 512
            // stays in bytes.
            Assert.Equal(string.Format("{0:F1} KiB", 415.5), CommonMethods.GetReadableByteCount(425503));
            // With true the divisor is 1000, so 1500000 gives 1.5 MB.
            Assert.Equal(string.Format("{0:F1} MB", 1.5), CommonMethods.GetReadableByteCount(1500000, true));
        }

        [Fact]
        public void Parsers_ReadRangesAndPoints()
        {
            // Minimum and maximum are kept in the order written, not swapped, so 3 and -7 stay as
            // given.
            Range r = Range.Parse("[3, -7]");
            Assert.Equal(3, r.Minimum);
            Assert.Equal(-7, r.Maximum);
            Assert.Equal(r.ToString(), Range.Parse(r.ToString()).ToString());
            // A semicolon separator is accepted as well as a comma.
            RangeF f = RangeF.Parse("[0.5; 2.25]");
            Assert.Equal(0.5f, f.Minimum);
            Assert.Equal(2.25f, f.Maximum);
            // Where the culture writes a comma for the decimal point, a range reads back as written.
            CultureInfo culture = Thread.CurrentThread.CurrentCulture;
            Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
            try
            {
                RangeD d = new RangeD(1.5, 2.25);
                Assert.Equal(d, RangeD.Parse(d.ToString()));
            }
            finally
            {
                // Restoring the culture keeps later tests on this thread unaffected, even when the
                // assert fails.
                Thread.CurrentThread.CurrentCulture = culture;
            }
            Point2 p = Point2.Parse("(10, 20)");
            Assert.Equal(new Point2(10, 20), p);
            // The type converter also accepts the two numbers separated by a space alone.
            Assert.Equal(p, (Point2)TypeDescriptor.GetConverter(typeof(Point2)).ConvertFrom("(10 20)"));

            Range bad;
            Assert.False(Range.TryParse("[a, b]", out bad));
            Assert.Throws<FormatException>(() => Point2.Parse("12"));
        }

        [Fact]
        public void ProgramBase_ReadsKeyValueArgumentsAndAssemblyAttributes()
        {
            string exe = typeof(BrivonoJobsTests).Assembly.Location;
            // The arguments cover a key written in other case than its lookup, a quoted value
            // holding a space, and a bare word with no '='.
            ProcessStartInfo psi = new ProcessStartInfo("mono", "\"" + exe + "\" Src=a.rcx dest=\"b c\" flag")
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
                WorkingDirectory = Path.GetDirectoryName(exe)
            };
            using (Process p = Process.Start(psi))
            {
                // The whole output is read before waiting for the exit, so a child that fills the
                // pipe cannot block both processes.
                string output = p.StandardOutput.ReadToEnd().Trim();
                p.WaitForExit();
                // Expected: title and version from this assembly's attributes, then src and DEST
                // matched without regard to case, an empty value for the bare flag, and the
                // default for the missing key.
                Assert.Equal("Brivono Tests|2.3.4.5|a.rcx|b c||none", output);
            }
        }

        /// <summary>
        /// Started by the test above with its own command line.
        /// </summary>
        internal static void Main(string[] args)
        {
            ProgramBase program = new ProgramBase(typeof(BrivonoJobsTests), "", Path.Combine(Path.GetTempPath(), "brivono-tests-log"));
            Console.WriteLine(string.Join("|", program.ApplicationTitle, program.ApplicationVersion,
                program.GetArgument("src", null), program.GetArgument("DEST", null),
                program.GetArgument("flag", null), program.GetArgument("missing", "none")));
        }
    }
}
