using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Threading;
using System.Xml;
using SelneRia.Devices;
using SelneRia.Devices.EssVersion1.Messaging;
using SelneRia.Services;

namespace SelneRia
{
    /// <summary>
    /// The data a module model is made with in the factory, as factory.xml of its factory data
    /// package gives them:
    ///   &lt;factory&gt;&lt;model id="01020003" name=".." friendlyName=".." /&gt;
    ///     &lt;firmware number="1.9.0" /&gt; (the image is firmware.bin)
    ///     &lt;audio vehicle="1" file="vehicle1.rcx" /&gt; (a sound package a vehicle)
    ///     &lt;config&gt;(the system config block, Base64)&lt;/config&gt;&lt;/factory&gt;
    /// </summary>
    public class DeviceFactoryData
    {
        public const string XmlName = "factory.xml";
        public const string FirmwareName = "firmware.bin";

        /// <summary>
        /// How long a module may take to restart (in its boot loader, or in its new firmware).
        /// </summary>
        private const int RebootSeconds = 20;

        private readonly Dictionary<byte, string> audios = new Dictionary<byte, string>();

        public DeviceFactoryData(DeviceModel model)
        {
            this.Model = model;
        }

        public DeviceModel Model { get; private set; }

        public VersionHistory Firmware { get; private set; }

        /// <summary>
        /// The system config block, or null.
        /// </summary>
        public byte[] Config { get; private set; }

        public static DeviceFactoryData FromXml(XmlElement root)
        {
            XmlElement model = root["model"];
            var data = new DeviceFactoryData(new DeviceModel(uint.Parse(model.GetAttribute("id"), NumberStyles.HexNumber), model.GetAttribute("name"), model.GetAttribute("friendlyName")));
            data.Firmware = VersionHistory.FromXml(root["firmware"]);
            foreach (XmlElement audio in root.GetElementsByTagName("audio"))
                data.audios[(byte)(byte.Parse(audio.GetAttribute("vehicle")) - 1)] = audio.GetAttribute("file");
            if (root["config"] != null)
                data.Config = Convert.FromBase64String(root["config"].InnerText);
            return data;
        }

        /// <summary>
        /// Downloads the factory data package of the model.
        /// </summary>
        public static Stream Load(string modelName, BackgroundWorker bw)
        {
            bw.ReportProgress(0, "Downloading...");
            Stream stream = FirmwareService.Default.GetFactoryData(modelName);
            bw.ReportProgress(100, "Downloaded.");
            return stream;
        }

        /// <summary>
        /// The sound packages of the vehicles (0-based ids) from the factory data package.
        /// </summary>
        public IDictionary<byte, ResourcePackage> LoadAudios(ZipArchive package)
        {
            var list = new Dictionary<byte, ResourcePackage>();
            foreach (var audio in audios)
            {
                ZipArchiveEntry entry = package.GetEntry(audio.Value);
                if (entry == null)
                    throw new FileNotFoundException("The factory data have no " + audio.Value + ".");

                // ResourcePackage reads a package file whole.
                string file = Path.GetTempFileName();
                try
                {
                    using (Stream source = entry.Open())
                    using (Stream target = File.Create(file))
                        source.CopyTo(target);
                    list[audio.Key] = ResourcePackage.FromZip(file);
                }
                finally
                {
                    File.Delete(file);
                }
            }
            return list;
        }

        /// <summary>
        /// Writes the image to the module: the module restarts in its boot loader, takes the image
        /// and restarts in it; this returns once DeviceManager has found the module again. Unless
        /// force, a module that runs that version already is left as it is.
        /// </summary>
        public static void UpdateFirmware(IBackgroundWorker bw, SoundDevice device, byte[] data, Version version, bool force)
        {
            DeviceEntry entry = device.Information;
            if (!force && entry.FirmwareIsValid && entry.FirmwareVersion == version)
                return;

            DevicePort port = DeviceManager.Default.AddDeviceForUpdateFirmware(device);
            try
            {
                bw.ReportProgress(0, "Wait for device reboot...");
                using (Protocal protocal = OpenBootLoader(port))
                {
                    protocal.IsSupportedMultiRW = protocal.CheckSupportedMultiRW();
                    new Version1Actions(protocal).WriteFirmwareFileToDevice(bw, data);
                }
            }
            finally
            {
                DeviceManager.Default.RemoveDeviceUpdateFirmware(port);
            }

            bw.ReportProgress(100, "Wait for device reboot...");
            DateTime end = DateTime.Now.AddSeconds(RebootSeconds);
            while (!DeviceManager.Default.GetDevices().Any(d => d.ISN == entry.ISN))
            {
                if (DateTime.Now > end)
                    throw new TimeoutException("The device did not come back.");
                Thread.Sleep(500);
            }
        }

        /// <summary>
        /// The port in the module's boot loader: the application is asked to restart there, then
        /// the port is asked until the boot loader answers.
        /// </summary>
        private static Protocal OpenBootLoader(DevicePort port)
        {
            DateTime end = DateTime.Now.AddSeconds(RebootSeconds);
            bool asked = false;
            while (true)
            {
                Protocal protocal = new Protocal(port.EndPoint);
                try
                {
                    if (protocal.IsBootLoader())
                        return protocal;
                    if (!asked)
                    {
                        new Version1Actions(protocal).RunToBootLoader();
                        asked = true;
                    }
                }
                catch (Exception)
                {
                    // The port goes while the module restarts.
                    if (DateTime.Now > end)
                    {
                        protocal.Dispose();
                        throw;
                    }
                }
                protocal.Dispose();
                if (DateTime.Now > end)
                    throw new TimeoutException("Failed to switch bootLoader mode.");
                Thread.Sleep(1000);
            }
        }

        /// <summary>
        /// Writes each vehicle's sound as a sound is written (its licence from the package; a
        /// module that refuses it ends that sound), one after the other through the device's
        /// WriteAudioAsync, so that its progress and end events report it. With writeSettings
        /// the package's sound settings go to the vehicle; with stopOnError the first failed
        /// sound ends the writing with its error.
        /// </summary>
        public static void WriteAudio(IBackgroundWorker bw, SoundDevice device, IDictionary<byte, ResourcePackage> audios, bool writeSettings, bool stopOnError)
        {
            foreach (var audio in audios)
            {
                if (bw.CancellationPending)
                    return;

                SoundConfigFile settings = null;
                byte[] block = audio.Value.GetSoundSettings();
                if (writeSettings && block != null)
                {
                    settings = new SoundConfigFile();
                    settings.FromBytes(block, 0, block.Length);
                }

                Exception error = null;
                using (var done = new ManualResetEvent(false))
                {
                    EventHandler<CompletedEventArgs> completed = (sender, e) => { error = e.Error; done.Set(); };
                    device.WriteAudioCompleted += completed;
                    try
                    {
                        device.WriteAudioAsync(audio.Key, 0, audio.Value.GetSoundLicense() ?? new byte[0], audio.Value.GetSoundData(), settings);
                        done.WaitOne();
                    }
                    finally
                    {
                        device.WriteAudioCompleted -= completed;
                    }
                }
                if (error != null && stopOnError)
                    throw error;
            }
        }

        /// <summary>
        /// Writes the factory system config to the module.
        /// </summary>
        public static void WriteConfig(SoundDevice device, DeviceFactoryData factoryData)
        {
            if (factoryData.Config == null)
                return;
            device.Config.FromBytes(factoryData.Config, 0);
            device.SaveConfig();
        }
    }
}
