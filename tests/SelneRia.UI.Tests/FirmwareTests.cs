using System;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Windows.Forms;
using SelneRia.Devices;
using SelneRia.Services;
using Xunit;

namespace SelneRia.UI.Tests
{
    /// <summary>
    /// The firmware update as the screens run it, on a first-generation stand-in module (firmware
    /// 1.9.0) behind socat, with the website stand-in serving the versions.
    /// </summary>
    [Collection("Program")]
    public class FirmwareTests
    {
        const string Port = "/dev/ttyUSB87";

        static T Wait<T>(Func<T> found) where T : class
        {
            T result = null;
            ProgramFixture.Wait(() => (result = found()) != null);
            return result;
        }

        static DeviceEntry Module(Func<DeviceEntry, bool> state)
        {
            return Wait(() => DeviceManager.Default.GetDevices().FirstOrDefault(d => d.EndPoint.Id == Port && state(d)));
        }

        /// <summary>
        /// Shows UpdateFirmwareForm over the main form, as the screens do, and returns its text
        /// once the update has ended.
        /// </summary>
        static string Flash(DeviceEntry entry, byte[] image)
        {
            ISoundDevice device = DeviceManager.Default.OpenDevice(entry);
            var form = ProgramFixture.OnUI(() => new UpdateFirmwareForm(device, image));
            RCPlusSubject.MainForm.BeginInvoke(new Action(() => form.ShowDialog(RCPlusSubject.MainForm)));
            Control close = form.Controls.Find("btnClose", true)[0];
            ProgramFixture.Wait(() => ProgramFixture.OnUI(() => form.Visible));
            // It closes itself when the updated module is back.
            ProgramFixture.Wait(() => ProgramFixture.OnUI(() => close.Visible || !form.Visible));
            return ProgramFixture.OnUI(() => { string text = form.Controls.Find("labelDesc", true)[0].Text; form.Close(); return text; });
        }

        [Fact]
        public void Update_RefusedImageFails_ThenTheNewestComesBackUnderTheSameIsn()
        {
            var probe = new System.Net.Sockets.TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int webPort = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            string web = Path.Combine(Path.GetDirectoryName(typeof(FirmwareTests).Assembly.Location), "WebServer.exe");
            var server = Process.Start(new ProcessStartInfo("mono", string.Format("\"{0}\" {1} \"{2}\"", web, webPort, Path.Combine(Path.GetTempPath(), "SelneRia.UI.Tests." + Guid.NewGuid().ToString("N")))) { UseShellExecute = false, RedirectStandardOutput = true });
            server.StandardOutput.ReadLine();
            var module = new StandIn(87, 1);
            try
            {
                DeviceEntry entry = Module(d => true);
                Assert.Equal(new Version(1, 9, 0), entry.FirmwareVersion);

                // Not an image of the module: refused with a code that the module's error table
                // doesn't name; the module waits in its boot loader.
                Assert.Equal(SR.FirmwareUpgradeError + " Device Error：0x0034 52", Flash(entry, new byte[5000]));
                entry = Module(d => !d.FirmwareIsValid);

                // The newest from the website, written from the boot loader.
                var services = new RcxServices(new Uri("http://127.0.0.1:" + webPort + "/services/"));
                VersionHistory newest = services.GetLastedVersion(entry.FirmwareId, CultureInfo.GetCultureInfo("en-US"));
                Assert.Equal(SR.FirmwareUpgradeFinished, Flash(entry, services.GetFirmware(entry.FirmwareId, newest)));
                DeviceEntry updated = Module(d => d.FirmwareIsValid);
                Assert.Equal(entry.ISN, updated.ISN);
                Assert.Equal(new Version(1, 9, 2), updated.FirmwareVersion);
            }
            finally
            {
                module.Dispose();
                server.Kill();
                server.WaitForExit();
            }
        }
    }
}
