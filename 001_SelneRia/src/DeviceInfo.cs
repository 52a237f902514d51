/*
 * Reads and writes a small XML description of a device: identifier, manufacturer, model name,
 * region (stored under ChannelId), serial number and timestamp. FromXml loads a file whose root is
 * Device with children in NamespaceURI, checks the required fields and builds an instance.
 * WriteXml produces the same layout, creating every child in the root's namespace so a later
 * FromXml finds them through its m prefix.
 */
using System;
using System.Xml;
using System.Globalization;
using System.IO;

namespace SelneRia {
    public class DeviceInfo {
        /// <summary>
        /// 命名空间
        /// </summary>
        public const string NamespaceURI = @"http://schemas.devicemaker.example/rcplus/2014";

        public Guid ISN { get; private set; }
        public string Manufacturer { get; set; }
        public string ModelFriendlyName { get; set; }
        public UInt32 RegionId { get; set; }
        public string SerialNumber { get; set; }
        public DateTime? Timestamp { get; set; }
        public UInt32? ModelId { get; set; }
        public VehicleTypes? VehicleType { get; set; }
        public string ModelName { get; set; }
        public string DefaultLanguage { get; set; }
        public DeviceInfo(Guid isn, string manufacturer, string modelFriendlyName, UInt32 regionId, string sn, DateTime? timestamp) {
            this.ISN = isn;
            this.Manufacturer = manufacturer;
            this.ModelFriendlyName = modelFriendlyName;
            this.RegionId = regionId;
            this.SerialNumber = sn;
            this.Timestamp = timestamp;
        }

        /// <summary>
        /// Returns the text of the first element matching the prefixed XPath, or defaultValue when
        /// nothing matches, leaving FromXml to decide which missing fields are errors.
        /// </summary>
        private static string GetInnerText(XmlElement parent, string xpath, XmlNamespaceManager nsmgr, string defaultValue) {
            XmlElement elem = parent.SelectSingleNode(xpath, nsmgr) as XmlElement;
            if(elem == null) {
                return defaultValue;
            } else {
                return elem.InnerText;
            }
        }

        /// <summary>
        /// Always appends a new child in the parent's namespace; it never replaces an existing
        /// element of the same name.
        /// </summary>
        private static void SetInnerText(XmlElement parent, string name, string value) {
            XmlDocument doc = parent.OwnerDocument;
            var elem = parent.AppendChild(doc.CreateElement(name, parent.NamespaceURI)) as XmlElement;
            elem.InnerText = value;
        }

        public static DeviceInfo FromXml(string fileName) {
            if(!File.Exists(fileName)) {
                throw new FileNotFoundException("DeviceInfo file not found.", fileName);
            }
            var doc = new XmlDocument();
            doc.XmlResolver = null;
            XmlNamespaceManager nsmgr = new XmlNamespaceManager(doc.NameTable);
            nsmgr.AddNamespace("m", NamespaceURI);
            try {
                doc.Load(fileName);
            } catch(Exception e) {
                throw new Exception("Failed to load DeviceInfo file." + e.Message);
            }
            XmlElement root = doc.DocumentElement;
            // Name is the qualified name, so a root written with a prefix such as x:Device fails
            // this check even in the right namespace.
            if(root == null || root.Name != "Device") {
                throw new Exception("DeviceInfo file format error. (#1 Root)");
            }
            string str = GetInnerText(root, "m:Guid", nsmgr, "");
            string manufacturer = GetInnerText(root, "m:Manufacturer", nsmgr, "");
            string modelFriendlyName = GetInnerText(root, "m:Model", nsmgr, "");
            string sChannelId = GetInnerText(root, "m:ChannelId", nsmgr, "");
            string sn = GetInnerText(root, "m:SerialNumber", nsmgr, "");
            string time = GetInnerText(root, "m:Timestamp", nsmgr, "");
            // Guid, SerialNumber and Timestamp are required and throw numbered format errors;
            // Manufacturer and Model may be missing and become empty strings.
            Guid isn;
            if(!Guid.TryParse(str, out isn)) {
                throw new Exception("DeviceInfo file format error. (#2 ISN)");
            }
            if(string.IsNullOrEmpty(sn)) {
                throw new Exception("DeviceInfo file format error. (#3 SerialNumber)");
            }
            DateTime dt;
            if(!DateTime.TryParse(time, out dt)) {
                throw new Exception("DeviceInfo file format error. (#4 Timestamp)");
            }
            UInt32 channelId;
            // The region is hex text: "0000001A" gives 26, and a missing or malformed value
            // becomes 0 instead of an error.
            if(!UInt32.TryParse(sChannelId, NumberStyles.HexNumber, null, out channelId)) {
                channelId = 0;
            }
            DeviceInfo info = new DeviceInfo(isn, manufacturer, modelFriendlyName, channelId, sn, dt);
            return info;
        }

        public void WriteXml(string fileName) {
            var di = Path.GetDirectoryName(Path.GetFullPath(fileName));
            XmlDocument doc = new XmlDocument();
            XmlDeclaration xmldecl = doc.CreateXmlDeclaration("1.0", "utf-8", null);
            doc.AppendChild(xmldecl);
            XmlElement root = doc.CreateElement("Device", DeviceInfo.NamespaceURI);
            root.SetAttribute("xmlns", DeviceInfo.NamespaceURI);
            doc.AppendChild(root);
            // The Guid is written as 32 lowercase hex digits without hyphens, a form Guid.TryParse
            // accepts when FromXml reads it back.
            SetInnerText(root, "Guid", ISN.ToString("N").ToLower());
            SetInnerText(root, "Manufacturer", Manufacturer);
            SetInnerText(root, "Model", ModelFriendlyName);
            // X8 pads to eight hex digits, so region 26 is written as 0000001A, matching the hex
            // parse in FromXml.
            SetInnerText(root, "ChannelId", RegionId.ToString("X8"));
            SetInnerText(root, "SerialNumber", SerialNumber);
            // The "s" format gives yyyy-MM-ddTHH:mm:ss; a null Timestamp is written as an empty
            // element, which FromXml rejects with the #4 error, so only files with a timestamp
            // load back.
            SetInnerText(root, "Timestamp", Timestamp == null ? "" : (Timestamp.Value.ToString("s")));
            doc.Save(fileName);
        }
    }
}
