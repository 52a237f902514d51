/*
 * Opens a factory data package for reading and, when it holds factory.xml, parses that into
 * DeviceFactoryData at construction. Later reads, such as the firmware image, go through the same
 * open archive by entry name. A missing entry reads as null, which GetFirmwareData turns into
 * FileNotFoundException.
 */
using System.IO;
using System.IO.Compression;
using System.Xml;

namespace SelneRia
{
    /// <summary>
    /// A model's factory data package (a zip): factory.xml (DeviceFactoryData), the firmware image
    /// firmware.bin and the vehicles' sound packages. FactoryData is null when the package holds
    /// no factory.xml.
    /// </summary>
    public class DeviceRestoreData
    {
        public DeviceRestoreData(Stream stream)
        {
            // The archive reads from the stream on demand, so the stream must stay open while
            // Package, Read or LoadAudios is used.
            this.Package = new ZipArchive(stream, ZipArchiveMode.Read);
            byte[] xml = Read(DeviceFactoryData.XmlName);
            if (xml != null)
            {
                var doc = new XmlDocument();
                // With no resolver, the document's external references are not fetched while
                // loading.
                doc.XmlResolver = null;
                doc.Load(new MemoryStream(xml));
                this.FactoryData = DeviceFactoryData.FromXml(doc.DocumentElement);
            }
        }

        public DeviceFactoryData FactoryData { get; private set; }

        public ZipArchive Package { get; private set; }

        public byte[] GetFirmwareData()
        {
            byte[] data = Read(DeviceFactoryData.FirmwareName);
            if (data == null)
                throw new FileNotFoundException("The factory data have no firmware.");
            return data;
        }

        private byte[] Read(string name)
        {
            // Entry names are matched exactly, with no folder prefix.
            ZipArchiveEntry entry = Package.GetEntry(name);
            if (entry == null)
                return null;
            using (Stream stream = entry.Open())
            using (var buffer = new MemoryStream())
            {
                stream.CopyTo(buffer);
                return buffer.ToArray();
            }
        }
    }
}
