/*
 * Runs the catalogue code against WebServer.exe, started under mono on a free loopback port with a
 * temporary root. xUnit builds the WebSite fixture once for the test class and disposes it
 * afterwards, which kills the server. Each test instance points GlobalSettings at the server and
 * makes the root the current directory. The tests then read the catalogue, download a package
 * through DownloadManager, or write a package folder to an .rcx and read it back.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Xunit;

namespace SelneRia.Catalogue.Tests
{
    /// <summary>
    /// The website stand-in (WebServer.exe, built beside the tests) on a free port, with
    /// its default catalogue.
    /// </summary>
    public sealed class WebSite : IDisposable
    {
        /// <summary>
        /// Created once per test process, with a Guid so that runs don't share files; the server
        /// serves its web subfolder, and the tests use the root as their working directory.
        /// </summary>
        public static readonly string Root = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "SelneRia.Catalogue.Tests." + Guid.NewGuid().ToString("N"))).FullName;
        public static readonly int Port = FreePort();
        public readonly string BaseUrl = "http://127.0.0.1:" + Port + "/";
        readonly Process server;

        /// <summary>
        /// Binding to port 0 lets the system choose a free port; Stop releases it so the server can
        /// bind it.
        /// </summary>
        static int FreePort()
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            return port;
        }

        public WebSite()
        {
            string exe = Path.Combine(Path.GetDirectoryName(typeof(WebSite).Assembly.Location), "WebServer.exe");
            // Arguments are the server exe, the port, the web folder and a host name.
            server = Process.Start(new ProcessStartInfo("mono", string.Format("\"{0}\" {1} \"{2}\" downloads.example", exe, Port, Path.Combine(Root, "web")))
            {
                // Standard output can only be redirected with UseShellExecute false.
                UseShellExecute = false,
                RedirectStandardOutput = true
            });
            // Blocks until the server writes its first line, so the constructor returns only after
            // that.
            server.StandardOutput.ReadLine();
        }

        public void Dispose()
        {
            server.Kill();
            // Waiting after Kill makes sure the process is gone before the fixture ends.
            server.WaitForExit();
        }
    }

    public class CatalogueJobsTests : IClassFixture<WebSite>
    {
        /// <summary>
        /// The package that the download test fetches and checks.
        /// </summary>
        static readonly Guid V8 = new Guid("a1000000000000000000000000000001");
        readonly WebSite site;

        public CatalogueJobsTests(WebSite site)
        {
            this.site = site;
            // xUnit makes a new instance per test, so each test sets these again; relative paths
            // in the code under test then resolve inside Root.
            Environment.CurrentDirectory = WebSite.Root;
            GlobalSettings.Default.ServerEndPoint = new DnsEndPoint("127.0.0.1", WebSite.Port);
        }

        [Fact]
        public void Catalogue_IsReadFromTheWebsite()
        {
            Guid id;
            string name, publisher, note;
            int fileCount;
            DateTime updated;
            // FromWeb returns the category tree and fills the out values; name and fileCount are
            // checked below.
            var document = SoundListDocument.FromWeb(out id, out name, out publisher, out note, out fileCount, out updated);

            Assert.Equal("Sound Store", name);
            Assert.Equal(12, fileCount);
            Assert.Equal(new[] { "Cars", "Boats", "Aircraft" }, document.Categories.Select(c => c.FriendlyName));
            var cars = document.Categories[0];
            Assert.Equal(new[] { "V8", "Trucks" }, cars.Categories.Select(c => c.FriendlyName));
            Assert.Equal(5, cars.Categories[0].Items.Count);
            // DicItems maps an item's Id to its details.
            var details = document.DicItems[cars.Categories[0].Items[0].Id];
            Assert.Equal("V8 Muscle Car", details.Name);
            Assert.Equal(VehicleTypes.Vehicle, details.VehicleTypes);
            Assert.Equal(new[] { "engine", "brake", "turbo" }, details.Tracks);
            // VehicleTypes is a set of flags; this item carries two.
            Assert.Equal(VehicleTypes.Vehicle | VehicleTypes.Boat, document.DicItems[new Guid("a100000000000000000000000000000a")].VehicleTypes);
        }

        [Fact]
        public void Download_SavesAPackage_ThatIsReportedDownloadedAndOpens()
        {
            var done = new ManualResetEventSlim();
            DownloadJobCompletedEventArgs completed = null;
            // Subscribed before Start so that a quick completion is not missed; the handler stays
            // on the shared Default manager.
            DownloadManager.Default.DownloadCompleted += (s, e) => { completed = e; done.Set(); };

            // The URL ends with the id in N format, 32 hex digits without hyphens.
            DownloadManager.Default.CreateJob(V8, "V8 Muscle Car", new Uri(site.BaseUrl + "resource/" + V8.ToString("N"))).Start();
            Assert.True(done.Wait(TimeSpan.FromSeconds(20)));

            Assert.Null(completed.Error);
            Assert.Equal(V8, completed.PackageId);
            Assert.True(DownloadManager.Default.IsDownloaded(V8, true));
            Assert.Contains(V8, DownloadManager.Default.PackageKeys);
            using (var package = DownloadManager.Default.GetResource(V8))
            {
                var resource = Assert.IsType<AudioResource>(package.Resource);
                Assert.Equal("V8 Muscle Car", resource.Name);
                Assert.Equal(new[] { SoundComponentType.Engine, SoundComponentType.Brake, SoundComponentType.Turbo }, resource.ComponentTypes);
                Assert.Equal(3, package.GetSoundData().Tracks.Count);
                Assert.NotNull(package.GetIconImage());
            }
            // GetPreviewUrl gives a local file path here, and that file must exist after the
            // download.
            Assert.True(File.Exists(DownloadManager.Default.GetPreviewUrl(V8)));
        }

        /// <summary>
        /// A package laid out in a folder (package.xml and its contents), as RepackResource takes
        /// it, is written to an .rcx and read back from it.
        /// </summary>
        [Fact]
        public void Package_WrittenToZip_ReadsBack()
        {
            var id = Guid.NewGuid();
            string dir = Directory.CreateDirectory(Path.Combine(WebSite.Root, "pkg")).FullName;
            var sound = new SoundData(id, "Big Block");
            // One Custom track of 200 zero bytes.
            sound.Tracks.Add(SoundComponentType.Custom, SoundComponent.FromBytes(SoundComponentType.Custom, new byte[200]));
            sound.Save(Path.Combine(dir, ResourcePackage.SoundDataName));
            File.WriteAllBytes(Path.Combine(dir, ResourcePackage.SoundSettingsName), new byte[] { 1, 2, 3 });
            // The length attributes must match the files: the sound file's Length, and 3 for the
            // settings; the ProductType meta "Vehicle, Boat" comes back as two flags.
            File.WriteAllText(Path.Combine(dir, ResourcePackage.PackageXmlName), string.Format(
                "<resource type='audio' id='{0}' revision='3' timestamp='2020-05-01T10:00:00'><name>Big Block</name><publisher>Shop</publisher>" +
                "<description>V8</description><meta key='ProductType'>Vehicle, Boat</meta><meta key='ComponentTypes'>Custom</meta>" +
                "<content name='sound.dat' type='application/octet-stream' length='{1}' hash='' /><content name='settings.dat' type='application/octet-stream' length='3' hash='' /></resource>",
                id, sound.Length));

            string rcx = Path.Combine(WebSite.Root, "big.rcx");
            // The folder is the package's store; FromXml reads package.xml from it.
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
                // DataLength of a package read from a zip equals the file's size.
                Assert.Equal(new FileInfo(rcx).Length, package.DataLength);
                Assert.Equal(id, package.GetSoundData().Id);
                Assert.Equal(new byte[] { 1, 2, 3 }, package.GetSoundSettings());
                // The folder had no licence or icon file, so both come back null.
                Assert.Null(package.GetSoundLicense());
                Assert.Null(package.GetIconImage());
            }
        }
    }
}
