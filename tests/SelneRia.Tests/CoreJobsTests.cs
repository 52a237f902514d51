/*
 * Tests the core SelneRia types: device models and their advanced-mode gate, serial numbers and
 * serial port settings, XML round trips of device records and device info, the binary sound file,
 * the website URL document, navigation URLs, trigger mode text and the settings file read by
 * GlobalSettings. Several tests use process-wide singletons (GlobalSettings.Default,
 * WebsiteUrls.Default), so a test that changes one either sets it back or loads it fully before
 * use. Each test first moves the working directory to TestFolder.Root, where files are written.
 */
using System;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Net;
using SelneRia;
using Xunit;

namespace SelneRia.Tests
{
    /// <summary>
    /// GlobalSettings lands its folders and settings.xml relative to the working directory under
    /// Mono, so the tests run in a temporary folder of their own.
    /// </summary>
    public static class TestFolder
    {
        /// <summary>
        /// Created when the class is first used, with a GUID in its name so each run has a folder
        /// of its own.
        /// </summary>
        public static readonly string Root = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "SelneRia.Tests." + Guid.NewGuid().ToString("N"))).FullName;

        public static string File(string name)
        {
            return Path.Combine(Root, name);
        }

        public static string Data(string name)
        {
            // Input files come from a data folder beside the test assembly, not from Root.
            return Path.Combine(Path.GetDirectoryName(typeof(TestFolder).Assembly.Location), "data", name);
        }
    }

    public class CoreJobsTests
    {
        public CoreJobsTests()
        {
            // xUnit builds a new instance for each test, so this runs before every one.
            Environment.CurrentDirectory = TestFolder.Root;
        }

        [Fact]
        public void DeviceModel_Create_AcceptsOnlyListedModelsUnlessAdvancedMode()
        {
            // The mode is reset first, since the Default instance outlives any one test.
            GlobalSettings.Default.SetAdvancedMode(false);
            try
            {
                // A listed model gets its own friendly name when none is passed.
                var model = DeviceModel.Create(FirmwareId.EssVehicleGalrilor, RegionId.Retail, null);
                Assert.Equal(0x01020003u, model.Id);
                Assert.Equal(ProtocalVersion.EssVersion1, model.DeviceType);
                Assert.Equal(DeviceType.EssOne, model.Series);
                Assert.Equal("ess-one-galrilor", model.Name);
                Assert.Equal("Galrilor Engine Sound Simulator", model.FriendlyName);
                Assert.Equal(FirmwareId.EssVehicleGalrilor, model.ProductId);
                // Outside advanced mode an unlisted model throws, whatever name is given.
                Assert.Throws<NotSupportedException>(() => DeviceModel.Create(FirmwareId.EssVehiclePro, RegionId.Retail, "Pro"));

                GlobalSettings.Default.SetAdvancedMode(true);
                // In advanced mode the same model is accepted and takes the given name.
                model = DeviceModel.Create(FirmwareId.EssVehiclePro, RegionId.Retail, "My Pro");
                Assert.Equal(0x01010001u, model.Id);
                Assert.Equal("My Pro", model.FriendlyName);
            }
            finally
            {
                // Reset even on failure, so later tests start outside advanced mode.
                GlobalSettings.Default.SetAdvancedMode(false);
            }
        }

        [Fact]
        public void SerialNumber_FormatsAndParses()
        {
            var sn = new SerialNumber(FirmwareId.EssVehicleOne, FactoryIds.Ningbo, (byte)7, (ushort)23, 1234);
            // ToString puts model, factory, year, week and number into one 11-character text;
            // Parse gives each field back.
            Assert.Equal("017230YASV1", sn.ToString());

            var parsed = SerialNumber.Parse("017230YASV1");
            Assert.Equal(FirmwareId.EssVehicleOne, parsed.ModelId);
            Assert.Equal(FactoryIds.Ningbo, parsed.FactoryId);
            Assert.Equal(7, parsed.ProdocedYear);
            Assert.Equal(23, parsed.ProdocedWeek);
            Assert.Equal(1234, parsed.Number);
        }

        [Fact]
        public void SerialPortSettings_FormatsAndParses_BaudRatesMapToCodes()
        {
            // The text holds baud rate, data bits, parity name and stop bits, comma-separated;
            // StopBits.One is written as 1.
            Assert.Equal("115200,8,None,1", new SerialPortSettings(115200, 8, Parity.None, StopBits.One).ToString());

            // Spaces around the text are ignored and 1.5 reads as StopBits.OnePointFive; Parse
            // returns a nullable that is set on success.
            SerialPortSettings? parsed = SerialPortSettings.Parse(" 921600,7,Even,1.5 ");
            Assert.True(parsed.HasValue);
            Assert.Equal(921600, parsed.Value.BaudRate);
            Assert.Equal(7, parsed.Value.DataBits);
            Assert.Equal(Parity.Even, parsed.Value.Parity);
            Assert.Equal(StopBits.OnePointFive, parsed.Value.StopBits);

            Assert.Equal(230400, SerialBaudRateHelper.GetBaudRate(SerialBaudRateEnum.BaudRate_230400));
            Assert.Equal(SerialBaudRateEnum.BaudRate_460800, SerialBaudRateHelper.GetValue(460800));
            // Only rates with an enum member map; 9600 has none and gives Unknown.
            Assert.Equal(SerialBaudRateEnum.Unknown, SerialBaudRateHelper.GetValue(9600));
        }

        [Fact]
        public void DeviceRecord_And_DeviceInfo_RoundTripThroughXml()
        {
            var record = new DeviceRecord
            {
                DeviceId = 70000,
                DeviceISN = Guid.NewGuid(),
                FactoryId = FactoryIds.Ningbo,
                DeviceModelId = FirmwareId.EssVehicleOneX2,
                DateProduced = new DateTime(2017, 5, 6),
                IndexProduced = 12,
                ChannelId = RegionId.Japan,
                SerialNumber = "017180CHSA2",
                FirmwareVersion = new Version(1, 2, 3, 4),
                DeviceState = DeviceStateEnums.Sold,
                DateSold = new DateTime(2017, 6, 1, 10, 20, 30),
                Description = "boxed <A & B>",
                SalesOrderId = 100000,
                SalesOrderGuid = Guid.NewGuid(),
                ProductionOrderId = 200000,
                ProductionOrderGuid = Guid.NewGuid(),
                DateCreated = new DateTime(2017, 5, 6, 8, 0, 0),
                DateModified = new DateTime(2017, 6, 1, 9, 0, 0),
                Published = DeviceRecordState.Published,
                PublishLog = "ok",
            };
            string file = TestFolder.File("record.xml");
            record.Save(file);
            var read = DeviceRecord.Load(file);
            // The ids come back as unsigned values equal to the numbers set.
            Assert.Equal(70000u, read.DeviceId);
            Assert.Equal(100000u, read.SalesOrderId);
            Assert.Equal(200000u, read.ProductionOrderId);
            Assert.Equal(record.DeviceISN, read.DeviceISN);
            Assert.Equal(record.SalesOrderGuid, read.SalesOrderGuid);
            Assert.Equal(record.ProductionOrderGuid, read.ProductionOrderGuid);
            Assert.Equal(FactoryIds.Ningbo, read.FactoryId);
            Assert.Equal(FirmwareId.EssVehicleOneX2, read.DeviceModelId);
            Assert.Equal(record.DateProduced, read.DateProduced);
            Assert.Equal(12, read.IndexProduced);
            Assert.Equal(RegionId.Japan, read.ChannelId);
            Assert.Equal(record.SerialNumber, read.SerialNumber);
            Assert.Equal(record.FirmwareVersion, read.FirmwareVersion);
            Assert.Equal(DeviceStateEnums.Sold, read.DeviceState);
            // DateLeaveFactory was never set and reads back as null.
            Assert.Null(read.DateLeaveFactory);
            Assert.Equal(record.DateSold, read.DateSold);
            // The angle brackets and ampersand survive XML escaping.
            Assert.Equal("boxed <A & B>", read.Description);
            Assert.Equal(record.DateModified, read.DateModified);
            Assert.Equal(DeviceRecordState.Published, read.Published);
            Assert.Equal("ok", read.PublishLog);

            var info = new DeviceInfo(Guid.NewGuid(), "Maker", "ESS ONE+ 2016", (uint)RegionId.Retail_RYU, "017230YASV1", new DateTime(2017, 5, 6, 7, 8, 9));
            file = TestFolder.File("device.xml");
            info.WriteXml(file);
            var readInfo = DeviceInfo.FromXml(file);
            Assert.Equal(info.ISN, readInfo.ISN);
            Assert.Equal("Maker", readInfo.Manufacturer);
            Assert.Equal("ESS ONE+ 2016", readInfo.ModelFriendlyName);
            Assert.Equal((uint)RegionId.Retail_RYU, readInfo.RegionId);
            Assert.Equal("017230YASV1", readInfo.SerialNumber);
            Assert.Equal(info.Timestamp, readInfo.Timestamp);
        }

        [Fact]
        public void SoundData_SavedAndLoaded()
        {
            byte[] brake = new byte[512];
            // Each component block starts with its name in UTF-8, padded with zeros.
            System.Text.Encoding.UTF8.GetBytes("Brake A").CopyTo(brake, 0);
            // Bytes 100 and 101 of the brake block read back as BreakCondition1 and
            // BreakCondition2.
            brake[100] = 80;
            brake[101] = 90;
            byte[] custom = new byte[600];
            System.Text.Encoding.UTF8.GetBytes("Horn").CopyTo(custom, 0);
            // In the custom block byte 100 = 1 turns looping on, byte 101 left at 0 gives
            // PlayWholeSegment false, and byte 102 = 3 is the play count.
            custom[100] = 1;
            custom[102] = 3;

            var sound = new SoundData(Guid.NewGuid(), "V8 Muscle");
            sound.Tracks.Add(SoundComponentType.Brake, SoundComponent.FromBytes(SoundComponentType.Brake, brake));
            sound.Tracks.Add(SoundComponentType.Custom, SoundComponent.FromBytes(SoundComponentType.Custom, custom));
            string file = TestFolder.File("v8.audio");
            // saved over a longer file, which keeps none of its bytes
            File.WriteAllBytes(file, new byte[sound.Length + 100]);
            sound.Save(file);
            // Save cuts the file to exactly sound.Length.
            Assert.Equal(sound.Length, new FileInfo(file).Length);

            var read = SoundData.FromFile(file);
            Assert.Equal(sound.Id, read.Id);
            Assert.Equal("V8 Muscle", read.Name);
            // FromFile returns the class for each track type: Brake gives BrakeSoundComponent,
            // Custom gives CustomSoundComponent.
            var readBrake = Assert.IsType<BrakeSoundComponent>(read.Tracks[SoundComponentType.Brake]);
            Assert.Equal("Brake A", readBrake.Name);
            Assert.Equal(80, readBrake.BreakCondition1);
            Assert.Equal(90, readBrake.BreakCondition2);
            // The whole 512-byte block is kept as RawData.
            Assert.Equal(brake, readBrake.RawData);
            var readCustom = Assert.IsType<CustomSoundComponent>(read.Tracks[SoundComponentType.Custom]);
            Assert.Equal("Horn", readCustom.Name);
            Assert.True(readCustom.PlayLoopEnabled);
            Assert.False(readCustom.PlayWholeSegment);
            Assert.Equal(3, readCustom.PlayCount);
        }

        [Fact]
        public void WebsiteXml_GivesCategoriesPerRegionAndFilledInterfaces()
        {
            var doc = WebsiteXmlDocument.CreateFrom(File.ReadAllText(TestFolder.Data("website.xml")));
            Assert.Equal(new Version(1, 0, 0, 0), doc.Version);
            // The asserts below read the loaded values from the shared WebsiteUrls.Default.
            WebsiteUrls.Default.LoadFrom(doc);

            Assert.Equal(new Uri("http://127.0.0.1:8080/home/"), WebsiteUrls.Default.WebsiteHome.Url);
            var cars = WebsiteUrls.Default.Url_Resource.Categories["cars"];
            Assert.Equal(new Uri("http://127.0.0.1:8080/sounds/cars/"), cars.Url);
            // Categories keep the visibility flag from the document; this one is hidden.
            Assert.False(cars.Visible);

            // With no region only the common categories come; a region adds its own category after
            // them.
            Assert.Equal(new[] { "home", "resources" }, WebsiteUrls.Default.GetCategories().Select(c => c.Name));
            Assert.Equal(new[] { "home", "resources", "ae" }, WebsiteUrls.Default.GetCategories(0x00020001).Select(c => c.Name));
            Assert.Equal(new[] { "home", "resources", "japan" }, WebsiteUrls.Default.GetCategories((uint)RegionId.Japan | 1).Select(c => c.Name));

            // The keywords are query-encoded, a space becoming '+'.
            Assert.Equal("http://127.0.0.1:8080/search?keywords=v8+engine", WebsiteUrls.Default.GetSearchUrl("v8 engine").ToString());
            // The forward address is percent-encoded with lower-case hex; OriginalString is
            // compared because Uri.ToString would unescape it.
            Assert.Equal("http://127.0.0.1:8081/login?forward=http%3a%2f%2fa%2fb%3fc%3d1",
                WebsiteUrls.Default.GetLoginUrl(new Uri("http://a/b?c=1")).OriginalString);
        }

        [Fact]
        public void NavigateUrl_ParsesEachSchemeAndRoundTrips()
        {
            // Parse picks the subclass from the scheme and host: a settings link gives
            // SystemNavigateUrl, with key and description from its query.
            var system = Assert.IsType<SystemNavigateUrl>(NavigateUrl.Parse("rcplus://settings/?type=unknown&key=k1&desc=d1"));
            Assert.Equal("settings", system.Module);
            Assert.Equal("k1", system.Key);
            Assert.Equal("d1", system.Description);
            // ToUri and Parse round-trip: the same fields come back.
            system = Assert.IsType<SystemNavigateUrl>(NavigateUrl.Parse(system.ToUri()));
            Assert.Equal("settings", system.Module);
            Assert.Equal("k1", system.Key);
            Assert.Equal("d1", system.Description);

            Guid id = Guid.NewGuid();
            var device = Assert.IsType<DeviceNavigateUrl>(NavigateUrl.Parse(NavigateUrl.GetUri(id, DeviceType.EssOneX, DeviceConfigPage.SoundList, "t2")));
            Assert.Equal(id, device.DeviceId);
            Assert.Equal(DeviceType.EssOneX, device.Series);
            Assert.Equal(DeviceConfigPage.SoundList, device.ConfigPage);
            Assert.Equal("t2", device.ConfigPageTab);
            // The device host is named after the series.
            Assert.Equal("ess.vehicle.onex", device.ToUri().Host);

            var resource = Assert.IsType<ResourceNavigateUrl>(NavigateUrl.Parse(new ResourceNavigateUrl(AudioType.Turbo, id).ToUri()));
            Assert.Equal(AudioType.Turbo, resource.AudioType);
            Assert.Equal(id, resource.ResourceId);
            // A resource URL with no audio type and no id comes back with both null.
            resource = Assert.IsType<ResourceNavigateUrl>(NavigateUrl.Parse(new ResourceNavigateUrl().ToUri()));
            Assert.Null(resource.AudioType);
            Assert.Null(resource.ResourceId);

            var web = Assert.IsType<WebNavigateUrl>(NavigateUrl.Parse("https://www.shop.example/a?b=1"));
            // Other schemes give WebNavigateUrl, which keeps the URI as it was.
            Assert.Equal(new Uri("https://www.shop.example/a?b=1"), web.ToUri());
        }

        [Fact]
        public void TriggerModeData_ShowsTheStringOfEachMode()
        {
            Assert.Equal("Disabled", new TriggerModeData(TriggerMode.Disabled).ToString());
            Assert.Equal("AUX", new TriggerModeData(TriggerMode.AUX).ToString());
            Assert.Equal("Always", new TriggerModeData(TriggerMode.Always).ToString());
            // A value with no defined mode gives an empty string.
            Assert.Equal("", new TriggerModeData((TriggerMode)9).ToString());
        }

        [Fact]
        public void GlobalSettings_ReadsAndWritesSettingsXml_AndMakesItsFolders()
        {
            // GetFullPath resolves the path against the current directory, the test folder, when
            // the special folder gives a relative one, as the TestFolder note describes.
            string settingsFile = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonDocuments), "Brivono", "RCPlus", "settings.xml");
            Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(settingsFile)));
            string home = TestFolder.File("home");
            // The file names the user data folder and the server address as host:port.
            File.WriteAllText(settingsFile, "<settings xmlns=\"http://schemas.belvotec.com/rcplus/2014\"><userDataSet><userDataSavePath>"
                + home + "</userDataSavePath></userDataSet><server>127.0.0.1:8123</server></settings>");

            // The constructor is non-public, so Activator with true builds a fresh instance, apart
            // from Default, which reads the file written above.
            var settings = (GlobalSettings)Activator.CreateInstance(typeof(GlobalSettings), true);
            Assert.Equal(new DnsEndPoint("127.0.0.1", 8123), settings.ServerEndPoint);
            Assert.Equal(home, settings.RCPlusFiles);
            // Reading the settings creates the All Users and cache folders under the data path.
            Assert.True(Directory.Exists(Path.Combine(home, "All Users")));
            Assert.Equal(Path.Combine(home, "All Users"), settings.AllUsersDataPath);
            Assert.Equal(Path.Combine(home, "Downloads"), settings.DownloadPath);
            Assert.Equal(Path.Combine(home, "Downloads", "cache"), settings.ResourceCachePath);
            Assert.True(Directory.Exists(settings.ResourceCachePath));

            settings.ServerEndPoint = new DnsEndPoint("localhost", 9001);
            // SaveAppSetting writes the changed endpoint to settings.xml; a second fresh instance
            // reads it back and keeps the data path.
            settings.SaveAppSetting();
            var reread = (GlobalSettings)Activator.CreateInstance(typeof(GlobalSettings), true);
            Assert.Equal(new DnsEndPoint("localhost", 9001), reread.ServerEndPoint);
            Assert.Equal(home, reread.RCPlusFiles);
        }
    }
}
