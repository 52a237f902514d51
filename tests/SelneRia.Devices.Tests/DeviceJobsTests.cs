/*
 * Tests DeviceManager against modules run by DeviceSim behind socat, each on its own /dev/ttyUSB
 * port and state folder. Each test starts a Module, takes the DeviceAdded event for its port with
 * Next, opens the device and works with it. Reopen passes the port through the firmware-update
 * path and back, so the device is detected and opened anew and its values are read from the
 * module. Events arrive on other threads and are queued in a BlockingCollection, which Next drains
 * in order.
 */
using System;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.IO;
using System.Threading;
using SelneRia.Devices;
using Xunit;

namespace SelneRia.Devices.Tests
{
    /// <summary>
    /// A stand-in module (DeviceSim) behind socat on /dev/ttyUSB{N}, a name that Mono's
    /// SerialPort.GetPortNames lists. Needs root (to make the link) and ptyserial.so preloaded
    /// (build.sh does both).
    /// </summary>
    sealed class Module : IDisposable
    {
        /// <summary>
        /// One folder per test process; each module keeps its state in its own subfolder, and the
        /// tests run with this folder as their working directory.
        /// </summary>
        public static readonly string Root = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "SelneRia.Devices.Tests." + Guid.NewGuid().ToString("N"))).FullName;

        readonly Process socat;
        public readonly string Port;

        public Module(int number, string exec)
        {
            Port = "/dev/ttyUSB" + number;
            // socat makes a raw PTY without echo, links it at Port, and joins it to the command's
            // standard input and output.
            socat = Process.Start(new ProcessStartInfo("socat", string.Format("PTY,link={0},raw,echo=0 \"EXEC:{1}\"", Port, exec)) { UseShellExecute = false });
            // Waits up to 50 × 50 ms = 2.5 s for the link to appear, then goes on either way.
            for (int i = 0; i < 50 && !File.Exists(Port); i++)
                Thread.Sleep(50);
        }

        public static Module Start(int number, int generation)
        {
            string sim = Path.Combine(Path.GetDirectoryName(typeof(Module).Assembly.Location), "DeviceSim.exe");
            // Runs DeviceSim under mono with the generation and the folder sim{number}; the tests
            // use distinct numbers, 81 to 85, so ports and folders don't collide.
            return new Module(number, string.Format("mono {0} {1} {2}", sim, generation, Path.Combine(Root, "sim" + number)));
        }

        /// <summary>
        /// SIGTERM, so that socat takes its link away as a module's port goes when unplugged.
        /// </summary>
        public void Dispose()
        {
            // Dispose can run twice, as in the test that unplugs a module inside its using; the
            // second time socat has exited and only WaitForExit runs.
            if (!socat.HasExited)
                Process.Start("kill", socat.Id.ToString()).WaitForExit();
            socat.WaitForExit();
        }
    }

    public class DeviceJobsTests
    {
        /// <summary>
        /// The limit for each wait in Next and for the write to complete.
        /// </summary>
        static readonly TimeSpan Timeout = TimeSpan.FromSeconds(10);
        /// <summary>
        /// xUnit makes one instance per test, so each test has its own queue; the constructor adds
        /// handlers to the shared Default manager.
        /// </summary>
        readonly BlockingCollection<DeviceEventArgs> events = new BlockingCollection<DeviceEventArgs>();

        public DeviceJobsTests()
        {
            Environment.CurrentDirectory = Module.Root;
            DeviceManager.Default.DeviceAdded += (s, e) => events.Add(e);
            DeviceManager.Default.DeviceRemoved += (s, e) => events.Add(e);
        }

        DeviceEntry Next(DeviceEventTypes type, string port)
        {
            DeviceEventArgs e;
            // Takes events in arrival order and drops those of another type or port; the limit
            // applies to each take, not to the whole search.
            while (events.TryTake(out e, Timeout))
            {
                if (e.Type == type && e.Entry.EndPoint.Id == port)
                    return e.Entry;
            }
            throw new TimeoutException(type + " " + port);
        }

        /// <summary>
        /// Holds the module's port as for a firmware update and gives it back: the module is
        /// found again and opened afresh, so what it shows comes from the stand-in's state.
        /// </summary>
        ISoundDevice Reopen(ISoundDevice device)
        {
            // The manager disposes the open device when it takes the port, as asserted, and
            // returns that port.
            DevicePort port = DeviceManager.Default.AddDeviceForUpdateFirmware(device);
            Assert.True(((DeviceBase)device).IsDisposed);
            DeviceManager.Default.RemoveDeviceUpdateFirmware(port);
            // Giving the port back makes the manager add it again; the new entry is then opened.
            return DeviceManager.Default.OpenDevice(Next(DeviceEventTypes.DeviceAdded, port.EndPoint.Id));
        }

        [Fact]
        public void Module_IsFoundOpenedAndRemoved()
        {
            using (Module module = Module.Start(81, 2))
            {
                // The expected values are those DeviceSim reports for generation 2.
                DeviceEntry entry = Next(DeviceEventTypes.DeviceAdded, module.Port);
                Assert.Equal("ess-dualx-galrilor", entry.Model.Name);
                Assert.Equal(ProtocalVersion.EssVersion2, entry.Model.DeviceType);
                Assert.Equal("0181200ASA2", entry.FriendlyName);
                Assert.Equal(RegionId.Retail, entry.RegionId);
                Assert.Equal(new Version(2, 1, 0), entry.FirmwareVersion);
                Assert.Contains(entry, DeviceManager.Default.GetDevices());

                SoundDeviceV2 device = DeviceManager.Default.OpenDevice(entry.ISN) as SoundDeviceV2;
                // Opening by ISN and by entry gives the same instance.
                Assert.Same(device, DeviceManager.Default.OpenDevice(entry));
                Assert.Equal(2, device.Vehicles.Length);
                Assert.Equal(new[] { AudioType.Engine, AudioType.Brake, AudioType.Turbo, AudioType.Custom }, device.GetSupportedTracks());
                Assert.Equal("V8 Muscle Car", device.Vehicles[1].ResourceName);
                IDeviceFlashInfo flash = device.GetFlashSpaceInfo();
                // 16777216 bytes of flash minus 2 × 1048576 leaves 14680064 bytes free.
                Assert.Equal(16777216u - 2 * 1048576u, flash.FreeSpace);

                device.AudioDelete(1, AudioType.Engine);
                Assert.Null(device.Vehicles[1].ResourceName);
                // Deleting the engine track of vehicle 1 clears its name and frees 1048576 bytes.
                Assert.Equal(flash.FreeSpace + 1048576u, device.GetFlashSpaceInfo().FreeSpace);

                // Unplugging kills socat, which removes the link; the manager then reports the
                // removal and disposes the open device.
                module.Dispose();
                Assert.Equal(entry.ISN, Next(DeviceEventTypes.DeviceRemoved, module.Port).ISN);
                Assert.True(device.IsDisposed);
                Assert.Null(DeviceManager.Default.OpenDevice(entry.ISN));
            }
        }

        [Fact]
        public void Config_IsSavedAndReadBack()
        {
            using (Module module = Module.Start(82, 2))
            {
                ISoundDevice device = DeviceManager.Default.OpenDevice(Next(DeviceEventTypes.DeviceAdded, module.Port));
                device.Config.Volume = 6;
                device.Config.BatteryLowVoltageThreshold = 6.4f;
                device.Config.SelectedSoundBoxName = "ORBITAL S1510";
                LedConfig led = device.Config.Led1Config;
                led.TriggerThreshold = 1.8f;
                // The changed copy is assigned back to the property rather than changed in place.
                device.Config.Led1Config = led;
                device.SaveConfig();

                EssVersion2.AudioConfig audio = (EssVersion2.AudioConfig)device.Vehicles[1].Config;
                audio.BrakeVolume = 150;
                audio.CustomVolume = null;
                // A negative delay and a null volume are kept as given, as read back below.
                audio.EngineAutoOffDelay = -2;
                audio.CustomAudioTriggerThreshold = 1.5f;
                GearboxConfig gearbox = audio.Gearbox;
                gearbox.ShiftFinishSpeedPercent = 70;
                audio.Gearbox = gearbox;
                device.Vehicles[1].SaveConfig();

                // The values below come from the module after reopening, not from objects held by
                // this test.
                device = Reopen(device);
                Assert.Equal(6, device.Config.Volume);
                Assert.Equal(6.4f, device.Config.BatteryLowVoltageThreshold);
                Assert.Equal("ORBITAL S1510", device.Config.SelectedSoundBoxName);
                Assert.Equal(1.8f, device.Config.Led1Config.TriggerThreshold);
                audio = (EssVersion2.AudioConfig)device.Vehicles[1].Config;
                Assert.Equal((byte?)150, audio.BrakeVolume);
                Assert.Null(audio.CustomVolume);
                Assert.Equal(-2, audio.EngineAutoOffDelay);
                Assert.Equal(1.5f, audio.CustomAudioTriggerThreshold);
                Assert.Equal(70, audio.Gearbox.ShiftFinishSpeedPercent);
                // Vehicle 0 keeps its own brake volume, so saving vehicle 1 touched only that
                // vehicle.
                Assert.NotEqual((byte?)150, ((EssVersion2.AudioConfig)device.Vehicles[0].Config).BrakeVolume);
            }
        }

        [Fact]
        public void ChangeName_Sticks()
        {
            using (Module module = Module.Start(83, 1))
            {
                ISoundDevice device = DeviceManager.Default.OpenDevice(Next(DeviceEventTypes.DeviceAdded, module.Port));
                // Generation 1 opens as SoundDevice; generation 2 opened as SoundDeviceV2 above.
                Assert.IsType<SoundDevice>(device);
                bool raised = false;
                device.FriendlyNameChanged += (s, e) => raised = true;
                device.ChangeName("Land Cruiser");
                Assert.True(raised);
                Assert.Equal("Land Cruiser", device.FriendlyName);

                Assert.Equal("Land Cruiser", Reopen(device).Information.FriendlyName);
            }
        }

        [Fact]
        public void WriteAudio_RefusedLicence_EndsWithDeviceLicenseException()
        {
            using (Module module = Module.Start(84, 2))
            {
                // The cast succeeds for generation 2, so SoundDeviceV2 is a SoundDevice.
                SoundDevice device = (SoundDevice)DeviceManager.Default.OpenDevice(Next(DeviceEventTypes.DeviceAdded, module.Port));
                CompletedEventArgs completed = null;
                ManualResetEvent done = new ManualResetEvent(false);
                // Subscribed before the write starts so that its completion is not missed.
                device.WriteAudioCompleted += (s, e) => { completed = e; done.Set(); };

                // Writes a new SoundData with a fresh id; the write is expected to end with a
                // licence error.
                device.WriteAudioAsync(0, 0, new byte[64], new SoundData(Guid.NewGuid(), "V12"), null);
                Assert.True(done.WaitOne(Timeout));
                DeviceLicenseException error = Assert.IsType<DeviceLicenseException>(completed.Error);
                Assert.Equal((ErrorCodeEnum)49, error.ErrorCode);
                Assert.False(device.WriteAudioRunning);
            }
        }

        [Fact]
        public void SilentPort_IsNotReportedAsDevice()
        {
            // sleep 30 holds the PTY open without ever answering.
            using (Module module = new Module(85, "sleep 30"))
            {
                // Waits one poll interval plus the probe timeout plus 500 ms, so the port has been
                // polled and its probe has timed out.
                Thread.Sleep(DeviceManager.PollInterval + DeviceManager.ProbeTimeout + 500);
                Assert.DoesNotContain(DeviceManager.Default.GetDevices(), e => e.EndPoint.Id == module.Port);
                DeviceEventArgs e;
                // TryTake without a timeout drains only what is queued; none of it may concern
                // this port.
                while (events.TryTake(out e))
                    Assert.NotEqual(module.Port, e.Entry.EndPoint.Id);
            }
        }
    }
}
