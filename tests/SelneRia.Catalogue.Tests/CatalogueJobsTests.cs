using System;
using System.IO;
using System.Linq;
using Xunit;

namespace SelneRia.Catalogue.Tests
{
    public class CatalogueJobsTests
    {
        static readonly string Root = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "SelneRia.Catalogue.Tests." + Guid.NewGuid().ToString("N"))).FullName;

        public CatalogueJobsTests()
        {
            Environment.CurrentDirectory = Root;
        }

        /// <summary>
        /// A package laid out in a folder (package.xml and its contents), as RepackResource takes
        /// it, is written to an .rcx and read back from it.
        /// </summary>
        [Fact]
        public void Package_WrittenToZip_ReadsBack()
        {
            var id = Guid.NewGuid();
            string dir = Directory.CreateDirectory(Path.Combine(Root, "pkg")).FullName;
            var sound = new SoundData(id, "Big Block");
            sound.Tracks.Add(SoundComponentType.Custom, SoundComponent.FromBytes(SoundComponentType.Custom, new byte[200]));
            sound.Save(Path.Combine(dir, ResourcePackage.SoundDataName));
            File.WriteAllBytes(Path.Combine(dir, ResourcePackage.SoundSettingsName), new byte[] { 1, 2, 3 });
            File.WriteAllText(Path.Combine(dir, ResourcePackage.PackageXmlName), string.Format(
                "<resource type='audio' id='{0}' revision='3' timestamp='2020-05-01T10:00:00'><name>Big Block</name><publisher>Shop</publisher>" +
                "<description>V8</description><meta key='ProductType'>Vehicle, Boat</meta><meta key='ComponentTypes'>Custom</meta>" +
                "<content name='sound.dat' type='application/octet-stream' length='{1}' hash='' /><content name='settings.dat' type='application/octet-stream' length='3' hash='' /></resource>",
                id, sound.Length));

            string rcx = Path.Combine(Root, "big.rcx");
            using (var package = ResourcePackage.FromXml(new LocalPackageStore(dir, 0, null, DateTime.Now), Path.Combine(dir, ResourcePackage.PackageXmlName)))
            {
                package.WriteToZip(rcx);
            }

            using (var package = ResourcePackage.FromZip(rcx))
            {
                var resource = Assert.IsType<AudioResource>(package.Resource);
                Assert.Equal(id, resource.Id);
                Assert.Equal("Big Block", resource.Name);
                Assert.Equal(3, resource.Revision);
                Assert.Equal(VehicleTypes.Vehicle | VehicleTypes.Boat, resource.ProductType);
                Assert.Equal(new[] { SoundComponentType.Custom }, resource.ComponentTypes);
                Assert.Equal(new FileInfo(rcx).Length, package.DataLength);
                Assert.Equal(id, package.GetSoundData().Id);
                Assert.Equal(new byte[] { 1, 2, 3 }, package.GetSoundSettings());
                Assert.Null(package.GetSoundLicense());
                Assert.Null(package.GetIconImage());
            }
        }
    }
}
