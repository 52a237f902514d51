using System;
using System.Globalization;
using System.Linq;
using SelneRia.Services;
using SelneRia.UI;
using Xunit;

namespace SelneRia.Web.Tests
{
    public class FirmwareServicesTests : IClassFixture<WebServerFixture>
    {
        [Fact]
        public void FirmwareVersions_AreReadOldestFirst_WithTheirImages()
        {
            var services = new RcxServices(WebsiteUrls.Default.ApiUrl_ServicesBaseUrl);
            var culture = CultureInfo.GetCultureInfo("en-US");
            var versions = services.GetVersions(FirmwareId.EssVehicleGalrilor, culture);
            Assert.Equal(new[] { "1.8.0", "1.9.0", "1.9.2" }, versions.Keys.Select(v => v.ToString()));
            Assert.Equal("Smoother throttle response at idle.", versions.Last().Value.Description);
            Assert.Equal(new Version(1, 9, 2), FirmwareService.Default.GetLastedVersion(FirmwareId.EssVehicleGalrilor, culture).Version);

            // The image names its firmware and version in its header.
            Assert.Equal(new byte[] { 0x01, 0x04, 1, 9, 2 }, services.GetFirmware(FirmwareId.EssVehicleGalrilor, versions.Last().Value).Take(5));

            // A firmware with no versions on the server is refused with NoResult rather than
            // returned as an empty list.
            var ex = Assert.Throws<RequestException>(() => services.GetVersions(FirmwareId.EssBoat, culture));
            Assert.Equal(ResponseCode.NoResult, ex.Code);
        }
    }
}
