/*
 * Checks the rules of core value types at their edges: how device models are made from firmware
 * and region, and which strings the serial number, serial port, navigation URL, USB device id,
 * device record and website document parsers accept, refuse or fill with defaults. Refusal takes a
 * different form per type: some calls throw and others return null. The only state the tests share
 * is the working folder and the advanced-mode switch, and the one test that turns that switch on
 * turns it off again.
 */
using System;
using System.IO;
using System.IO.Ports;
using System.Xml;
using SelneRia;
using Xunit;

namespace SelneRia.Tests
{
    public class CoreRulesTests
    {
        public CoreRulesTests()
        {
            // xUnit builds the class anew for each test, so each test starts with TestFolder.Root
            // as the working folder, and relative paths opened by the code under test resolve
            // there.
            Environment.CurrentDirectory = TestFolder.Root;
        }

        [Fact]
        public void DeviceModel_Create_MapsFirmwareAndRegion_OrTakesTheGivenModelId()
        {
            // GlobalSettings.Default is process-wide, so the finally block switches advanced mode
            // off again even when an assertion fails.
            GlobalSettings.Default.SetAdvancedMode(true);
            try
            {
                var japanese = DeviceModel.Create(FirmwareId.EssVehicleOneX2, RegionId.Japan, null, defaultLanguage: "en-US");
                Assert.Equal(0x0201000Cu, japanese.Id);
                // For the Japan region the given default language is replaced by ja-JP, while the
                // Retail model below keeps en-US.
                Assert.Equal("ja-JP", japanese.DefaultLanguage);
                var other = DeviceModel.Create(FirmwareId.EssVehicleOneX2, RegionId.Retail, null, defaultLanguage: "en-US");
                Assert.Equal(0x02010006u, other.Id);
                Assert.Equal("en-US", other.DefaultLanguage);

                var given = DeviceModel.Create(FirmwareId.EssBoat, RegionId.Retail, "Boat 3", 0x03010005u, "ess-boat-3", VehicleTypes.Boat);
                Assert.Equal(ProtocalVersion.EssVersion3, given.DeviceType);
                Assert.Equal(DeviceType.EssPro2, given.Series);
                Assert.Equal(5u, given.SubId);
                Assert.Equal(VehicleTypes.Boat, given.VehicleType);

                // An unknown firmware has no model, whatever the region or name.
                Assert.Throws<NotSupportedException>(() => DeviceModel.Create(FirmwareId.Unknown, RegionId.Retail, "x"));
            }
            finally
            {
                GlobalSettings.Default.SetAdvancedMode(false);
            }
        }

        [Fact]
        public void SerialNumber_RefusesMalformedStringsAndUnknownModels()
        {
            Assert.Throws<ArgumentNullException>(() => SerialNumber.Parse(null));
            // Each malformed string fails in its own way: the ten-character string and the
            // eleven-character one with unknown letters raise ArgumentException, and letters in
            // the numeric part raise FormatException.
            Assert.Throws<ArgumentException>(() => SerialNumber.Parse("017230YASV"));
            Assert.Throws<ArgumentException>(() => SerialNumber.Parse("017230YAXYZ"));
            Assert.Throws<FormatException>(() => SerialNumber.Parse("017XX0YASV1"));
            // The constructor accepts an unknown firmware; the refusal comes only when ToString
            // formats the number.
            Assert.Throws<ArgumentException>(() => new SerialNumber(FirmwareId.Unknown, FactoryIds.Ningbo, (byte)7, (ushort)1, 1).ToString());
        }

        [Fact]
        public void SerialPortSettings_RefusesMalformedStrings()
        {
            // Parse returns null instead of throwing for null, for three fields instead of four,
            // for a non-numeric baud rate or data bit count, for a parity name outside the enum,
            // and for stop bits 3, even though StopBits has a member with that value.
            Assert.Null(SerialPortSettings.Parse(null));
            Assert.Null(SerialPortSettings.Parse("115200,8,None"));
            Assert.Null(SerialPortSettings.Parse("fast,8,None,1"));
            Assert.Null(SerialPortSettings.Parse("115200,eight,None,1"));
            Assert.Null(SerialPortSettings.Parse("115200,8,Sometimes,1"));
            Assert.Null(SerialPortSettings.Parse("115200,8,None,3"));
            // The constructor accepts StopBits.None, but writing the settings as a string refuses
            // it.
            Assert.Throws<ArgumentException>(() => new SerialPortSettings(115200, 8, Parity.None, StopBits.None).ToString());
        }

        [Fact]
        public void NavigateUrl_RefusesUnknownSchemes_AndDefaultsMalformedDeviceQueries()
        {
            // An empty string and an unknown scheme give null, while text that is not a URI at all
            // throws.
            Assert.Null(NavigateUrl.Parse(""));
            Assert.Null(NavigateUrl.Parse("ftp://files.example/a"));
            Assert.Throws<UriFormatException>(() => NavigateUrl.Parse("not a url"));

            // In a device URL each unreadable part falls back to a default: the unknown host to
            // DeviceType.Unknown, the non-GUID deviceId to Guid.Empty and the page to Home.
            var device = Assert.IsType<DeviceNavigateUrl>(NavigateUrl.Parse("device://ess.vehicle.other/?deviceId=xyz&page=Config"));
            Assert.Equal(DeviceType.Unknown, device.Series);
            Assert.Equal(Guid.Empty, device.DeviceId);
            Assert.Equal(DeviceConfigPage.Home, device.ConfigPage);
            // Going the other way, an unknown series is written as the host not-supported and the
            // empty GUID as 32 digits without dashes.
            Assert.Equal("device://not-supported/?deviceId=00000000000000000000000000000000", new DeviceNavigateUrl(Guid.Empty, DeviceType.Unknown).ToUri().ToString());
        }

        [Fact]
        public void DeviceID_Parse_ReadsWin7AndXpInstanceNames()
        {
            // The Windows 7 form carries the interface suffix MI_00, and its last instance segment
            // (&0000) is dropped from Path, which leaves channel 0.
            var win7 = DeviceID.Parse(@"USB\VID_0451&PID_9900&MI_00\6&1530b90a&0&0000", null);
            Assert.Equal(0x0451, win7.VID);
            Assert.Equal(0x9900, win7.PID);
            Assert.Equal("6&1530b90a&0", win7.Path);
            Assert.Equal((ushort)0, win7.Channel);

            // The XP form has no such segment, so channel and hub come from the location string:
            // Port_#0003 gives 3 and Hub_#0002 gives 2.
            var xp = DeviceID.Parse(@"USB\VID_0451&PID_9900\5&53a158b&0", "Port_#0003.Hub_#0002");
            Assert.Equal("5&53a158b&0", xp.Path);
            Assert.Equal((ushort)3, xp.Channel);
            Assert.Equal((ushort)2, xp.Hub);

            // A non-USB instance name gives null.
            Assert.Null(DeviceID.Parse(@"ACPI\PNP0501\1", null));
        }

        [Fact]
        public void DeviceRecord_ReadsOldPublishedFlags_AndDefaultsMissingValues()
        {
            var doc = new XmlDocument();
            // Only DeviceId and the old Boolean Published element are present, so every other
            // value must come out as its default.
            doc.LoadXml("<data><DeviceId>5</DeviceId><Published>True</Published></data>");
            var record = DeviceRecord.FromXml(doc.DocumentElement);
            Assert.Equal(5u, record.DeviceId);
            Assert.Equal(DeviceRecordState.Published, record.Published);
            Assert.Equal(new DateTime(1970, 1, 1), record.DateProduced);
            Assert.Equal(new Version(0, 0, 0, 0), record.FirmwareVersion);
            Assert.Null(record.DateSold);

            doc.LoadXml("<data><Published>false</Published></data>");
            // Both True and false are read, so case does not matter; false maps to Waiting, and
            // text that is neither value maps to Unknown.
            Assert.Equal(DeviceRecordState.Waiting, DeviceRecord.FromXml(doc.DocumentElement).Published);
            doc.LoadXml("<data><Published>Later</Published></data>");
            Assert.Equal(DeviceRecordState.Unknown, DeviceRecord.FromXml(doc.DocumentElement).Published);
        }

        [Fact]
        public void WebsiteXml_RefusesWrongRootVersionOrTimestamp()
        {
            string good = File.ReadAllText(TestFolder.Data("website.xml"));
            // Each replacement breaks one part of a valid document (the root element's name in
            // both tags, the version text or the timestamp), and each must make CreateFrom throw.
            Assert.ThrowsAny<Exception>(() => WebsiteXmlDocument.CreateFrom(good.Replace("<website ", "<site ").Replace("</website>", "</site>")));
            Assert.ThrowsAny<Exception>(() => WebsiteXmlDocument.CreateFrom(good.Replace("1.0.0.0", "one")));
            Assert.ThrowsAny<Exception>(() => WebsiteXmlDocument.CreateFrom(good.Replace("2020-01-02T03:04:05", "soon")));
        }
    }
}
