/*
 * Runs the SelneRia admin tool against a local S3 server started with moto. The MotoS3 fixture is
 * created once for the test class, makes two buckets and points the S3 client, the OSS folder and
 * the label output at it through environment variables, which programs started by Run inherit. The
 * tests run the tool's repack and publish commands as child processes, or call the mirror and
 * storage classes directly, and check results through the same clients. Label printing runs in a
 * child process of this assembly, whose Main prints two labels; TEA is tested on its own.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Amazon;
using SelneRia.AdminTools;
using Xunit;

namespace SelneRia.AdminTools.Tests
{
    /// <summary>
    /// Starts moto's S3 server on a free port with the buckets rcx-down and rcx-mirror, points
    /// the S3 client (AWS_ENDPOINT_URL_S3) and the OSS stand-in (ALIYUN_OSS_FOLDER) at it and at a
    /// fresh folder, for this process and the programs it starts; stops the server and removes the
    /// folder at the end.
    /// </summary>
    public class MotoS3 : IDisposable
    {
        /// <summary>
        /// One folder per fixture, holding the OSS folder and the label output; Dispose removes it.
        /// </summary>
        public readonly string Root = Path.Combine(Path.GetTempPath(), "SelneRia.AdminTools.Tests." + Guid.NewGuid().ToString("N"));
        readonly Process server;

        public MotoS3()
        {
            // Port 0 lets the system choose a free port; the listener is stopped at once so the
            // server can bind it.
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();

            server = Process.Start(new ProcessStartInfo("python3", "-m moto.server -H 127.0.0.1 -p " + port) { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true });
            // Both streams are redirected and drained into empty handlers, so the server never
            // stalls on a full pipe and its output stays out of the test log.
            server.OutputDataReceived += (s, e) => { };
            server.ErrorDataReceived += (s, e) => { };
            server.BeginOutputReadLine();
            server.BeginErrorReadLine();
            string url = "http://127.0.0.1:" + port;
            foreach (var bucket in new[] { "rcx-down", "rcx-mirror" })
            {
                // Each bucket is created by a PUT on its path, retried every 100 ms while the
                // server starts; once i reaches 300, about 30 s, the filter no longer matches and
                // the WebException fails the fixture.
                for (int i = 0; ; i++)
                {
                    try
                    {
                        var request = WebRequest.Create(url + "/" + bucket);
                        request.Method = "PUT";
                        request.GetResponse().Close();
                        break;
                    }
                    catch (WebException) when (i < 300)
                    {
                        Thread.Sleep(100);
                    }
                }
            }
            // Set only after both buckets exist; these process-wide variables are copied into
            // every program started afterwards.
            Environment.SetEnvironmentVariable("AWS_ENDPOINT_URL_S3", url);
            Environment.SetEnvironmentVariable("ALIYUN_OSS_FOLDER", Path.Combine(Root, "oss"));
            // The label test reads its output from the labels folder under Root.
            Environment.SetEnvironmentVariable("BARTENDER_OUTPUT", Path.Combine(Root, "labels"));
        }

        public void Dispose()
        {
            // The server is stopped and waited for before Root and everything under it are
            // deleted.
            server.Kill();
            server.WaitForExit();
            Directory.Delete(Root, true);
        }
    }

    public class AdminJobsTests : IClassFixture<MotoS3>
    {
        readonly string root;

        /// <summary>
        /// xUnit passes the one shared fixture to every test instance.
        /// </summary>
        public AdminJobsTests(MotoS3 moto)
        {
            root = moto.Root;
        }

        /// <summary>
        /// Runs a program under mono; its exit code, or a failure after a minute.
        /// </summary>
        static int Run(string exe, string arguments)
        {
            // The program is taken from the test output folder and run under mono.
            var psi = new ProcessStartInfo("mono", "\"" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, exe) + "\" " + arguments) { UseShellExecute = false, RedirectStandardOutput = true };
            using (var p = Process.Start(psi))
            {
                // Output is drained into Stream.Null without waiting, so the program cannot block
                // on a full pipe.
                p.StandardOutput.BaseStream.CopyToAsync(Stream.Null);
                if (!p.WaitForExit(60000))
                {
                    p.Kill();
                    Assert.Fail(exe + " " + arguments + " did not end.");
                }
                return p.ExitCode;
            }
        }

        /// <summary>
        /// A package laid out in a folder (package.xml and sound.dat), as repack takes it.
        /// </summary>
        static string MakePackageFolder(string dir, Guid id, string description)
        {
            Directory.CreateDirectory(dir);
            // The content file holds "sound " and the package id as ASCII text, which the tests
            // read back to compare.
            File.WriteAllBytes(Path.Combine(dir, ResourcePackage.SoundDataName), Encoding.ASCII.GetBytes("sound " + id));
            string xml = Path.Combine(dir, ResourcePackage.PackageXmlName);
            // The id appears in the attribute in its default form and in the name without dashes.
            File.WriteAllText(xml, string.Format(
                "<resource type='audio' id='{0}' revision='2' timestamp='2020-05-01T10:00:00'><name>V8 {0:N}</name><publisher>Shop</publisher>" +
                "<description>{1}</description><meta key='ProductType'>Vehicle</meta><meta key='ComponentTypes'>Custom</meta>" +
                "<content name='sound.dat' type='application/octet-stream' length='38' hash='' /></resource>", id, description));
            return xml;
        }

        [Fact]
        public void Repack_ThroughCommand_WritesPackageThatOpens()
        {
            var id = Guid.NewGuid();
            string xml = MakePackageFolder(Path.Combine(root, "repack"), id, "Big block");
            string rcx = Path.Combine(root, "repack.rcx");

            // Each key=value argument is quoted, so a path with spaces stays one argument.
            Assert.Equal(0, Run("SelneRia.AdminTools.exe", string.Format("repack \"src={0}\" \"dest={1}\"", xml, rcx)));

            using (var package = ResourcePackage.FromZip(rcx))
            {
                Assert.Equal(id, package.Resource.Id);
                Assert.Equal("Big block", package.Resource.Description);
                // The attachment is found by its name, and its bytes are the text
                // MakePackageFolder wrote.
                Assert.Equal("sound " + id, Encoding.ASCII.GetString(package.GetContent(package.Resource.Attachments["sound.dat"])));
            }
        }

        /// <summary>
        /// Two packages go to S3 and to OSS, each with its content file; a long description comes
        /// back cut between two characters (its Base64 is not cut in the middle of one).
        /// </summary>
        [Fact]
        public void Publish_ThroughCommand_UploadsEachPackageToS3AndOss()
        {
            string dir = Directory.CreateDirectory(Path.Combine(root, "publish")).FullName;
            // 300 characters: "A引擎" repeated 100 times.
            string longText = string.Concat(Enumerable.Repeat("A引擎", 100));
            var ids = new[] { Guid.NewGuid(), Guid.NewGuid() };
            foreach (var id in ids)
            {
                string xml = MakePackageFolder(Path.Combine(root, "src", id.ToString("N")), id, longText);
                // Each folder is packed into its own .rcx in the publish folder, which the command
                // scans with *.rcx.
                using (var package = ResourcePackage.FromXml(new LocalPackageStore(Path.GetDirectoryName(xml), 0, null, DateTime.Now), xml))
                    package.WriteToZip(Path.Combine(dir, id.ToString("N") + ".rcx"));
            }

            Assert.Equal(0, Run("SelneRia.AdminTools.exe", string.Format("publish \"path={0}\" searchPattern=*.rcx s3AccessKey=key s3SecretKey=secret ossAccessId=id ossAccessKey=key", dir)));

            var s3 = new AmazonS3("key", "secret", "rcx-down", RegionEndpoint.USWest2);
            var oss = new AliyunOSS("id", "key", "rcx-down");
            foreach (var id in ids)
            {
                string key = "resource/" + id.ToString("N");
                var ossObject = oss.GetObject(key, null);
                // Equal ETags, compared without regard to case, show both services hold the same
                // package bytes.
                Assert.Equal(ossObject.ETag, s3.GetObject(key).ETag, StringComparer.OrdinalIgnoreCase);
                // The content file lies under resource.cache and the package id, beside the
                // package under resource.
                Assert.NotNull(s3.GetObject("resource.cache/" + id.ToString("N") + "/sound.dat"));
                Assert.Equal("sound " + id, Encoding.ASCII.GetString(oss.GetObject("resource.cache/" + id.ToString("N") + "/sound.dat", null, true).Data));

                // The published name and description are rebuilt from the OSS object's metadata
                // and length.
                var published = ResourceService.Default.ParseResource(id, (int)ossObject.ContentLength, ossObject.Metadata);
                Assert.Equal("V8 " + id.ToString("N"), published.Resource.Name);
                // 164 characters are 54 repeats (162) plus "A引", so the cut falls after a whole
                // character.
                Assert.Equal(longText.Substring(0, 164), published.Resource.Description);
            }
        }

        /// <summary>
        /// The mirror copies what OSS has and S3 lacks or holds otherwise, and deletes from S3 what
        /// OSS no longer has.
        /// </summary>
        [Fact]
        public void Mirror_FromOss_CopiesChangedAndDeletesWhatOssLacks()
        {
            var s3 = new AmazonS3("key", "secret", "rcx-mirror", RegionEndpoint.USWest2);
            var oss = new AliyunOSS("id", "key", "rcx-mirror");
            var metadata = new Dictionary<string, string> { { "ContentHash", "abc" } };
            // The six uploads give each case: new only in OSS, changed with other bytes in S3,
            // same in both, gone only in S3.
            oss.Upload("m/new", new byte[] { 1 }, "application/octet-stream", metadata);
            oss.Upload("m/changed", new byte[] { 2 }, "application/octet-stream", metadata);
            oss.Upload("m/same", new byte[] { 3 }, "application/octet-stream", metadata);
            s3.Upload("m/changed", new byte[] { 9 }, "application/octet-stream", metadata);
            s3.Upload("m/same", new byte[] { 3 }, "application/octet-stream", metadata);
            s3.Upload("m/gone", new byte[] { 4 }, "application/octet-stream", metadata);

            // The mirror works on the keys under the prefix "m/".
            new AmazonTool(s3, oss).UploadFromAliyunOss("m/");

            var mirrored = s3.ListObjects("m/");
            // Sorted ordinally so the order of the listing does not matter.
            Assert.Equal(new[] { "m/changed", "m/new", "m/same" }, mirrored.Keys.OrderBy(k => k, StringComparer.Ordinal));
            // The mirror leaves OSS as it was.
            Assert.Equal(3, oss.ListObjects("m/").Count);
            foreach (var kvp in mirrored)
                Assert.Equal(oss.GetObject(kvp.Key, null).ETag, kvp.Value.ETag, StringComparer.OrdinalIgnoreCase);

            // An upload that the service refuses (no such bucket) fails; it does not pass as done.
            var refused = new AmazonS3("key", "secret", "no-such-bucket", RegionEndpoint.USWest2);
            Assert.ThrowsAny<Amazon.S3.AmazonS3Exception>(() => refused.Upload("m/new", new byte[] { 1 }, "application/octet-stream", metadata));
            var completed = new System.Threading.Tasks.TaskCompletionSource<Exception>();
            // The handler is attached before UploadAsync so the result cannot come before it;
            // TrySetResult ignores any later report.
            refused.UploadCompleted += (sender, e) => completed.TrySetResult(e.Error);
            refused.UploadAsync("m/new", new byte[] { 1 }, "application/octet-stream", metadata);
            Assert.True(completed.Task.Wait(30000));
            // The error travels in e.Error; the 30 s wait only bounds the test.
            Assert.IsAssignableFrom<Amazon.S3.AmazonS3Exception>(completed.Task.Result);
        }

        [Fact]
        public void Label_Printed_WritesItsFieldsToThePrinter()
        {
            var isn = Guid.NewGuid();
            // The test assembly itself runs as the program, with the ISN as its only argument; its
            // Main is below.
            Assert.Equal(0, Run("SelneRia.AdminTools.Tests.exe", isn.ToString()));

            // The labels land in a text file named after the printer, in the BARTENDER_OUTPUT
            // folder the fixture set.
            var lines = File.ReadAllLines(Path.Combine(root, "labels", "Label Printer.txt"));
            // Each job is written as Key=Value lines closed by an empty line; the ISN appears
            // without dashes.
            Assert.Equal(new[] { "Job=ESS-ONE CX5-US13T1-16", "Template=ess-one-1.btw", "Copies=2", "SerialNumber=CX5-US13T1-16", "ISN=" + isn.ToString("N"), "",
                "Job=ESS-ONE Bad sound", "Template=ess-one-error.btw", "Copies=1", "Error=Bad sound", "ISN=" + isn.ToString("N"), "" }, lines);
        }

        /// <summary>
        /// Prints the labels of the test above in a process of its own, so that SerialNumberPrinter
        /// finds its templates and font beside the program.
        /// </summary>
        internal static void Main(string[] args)
        {
            var isn = Guid.Parse(args[0]);
            // The jobs appear in the file in call order: the serial number label with 2 copies,
            // then the error label with 1.
            SerialNumberPrinter.Print("Label Printer", null, isn, "CX5-US13T1-16", 2);
            SerialNumberPrinter.PrintError("Label Printer", isn, "Bad sound", 1);
        }

        [Fact]
        public void Tea_EncryptsKnownBlockAndDecryptsWithPadding()
        {
            Assert.Equal(new byte[] { 0x0A, 0x3A, 0xEA, 0x41, 0x40, 0xA9, 0xBA, 0x94 }, TEA.Encrypt(new byte[8], new byte[16]));

            var key = Encoding.ASCII.GetBytes("0123456789abcdef");
            var data = Encoding.ASCII.GetBytes("ESS-ONE 13 by");
            var cipher = TEA.Encrypt(data, key);
            // The 13 data bytes are padded to 16, the next multiple of the 8-byte block.
            Assert.Equal(16, cipher.Length);
            // Decrypt keeps the padding: the three added bytes come back as 0xFF.
            Assert.Equal(data.Concat(new byte[] { 0xFF, 0xFF, 0xFF }), TEA.Decrypt(cipher, key));
            // A 12-byte input, not a whole number of blocks, is refused.
            Assert.Throws<ArgumentException>(() => TEA.Decrypt(new byte[12], key));
        }
    }
}
