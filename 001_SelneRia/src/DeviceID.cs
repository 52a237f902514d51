/*
 * Turns a Windows USB device instance name, plus optional location text, into vendor and product
 * ids, an instance path and hub and port numbers. Parse runs the instance regex first and returns
 * null if it fails or an id overflows, then lets the location regex override the port and supply
 * the hub. ToString prints the ids back as four-digit hex with the path and channel.
 */
using System.Globalization;
using System.Text.RegularExpressions;
using Common.Logging;

namespace SelneRia {
    public class DeviceID {
        //for WIN7:   "USB\VID_0451&PID_9900&MI_00\6&1530b90a&0&0000"
        //for WIN XP: "USB\VID_0451&PID_9900\5&53a158b&0"
        private static readonly ILog log = LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
        /// <summary>
        /// The path is up to three hex groups joined by '&amp;' and the port is a fourth group when
        /// present; the sample names above show both the Win7 and XP shapes this accepts.
        /// </summary>
        private static readonly Regex regex = new Regex(@"USB\\VID_(?<vid>[\da-f]+)&PID_(?<pid>[\da-f]+)(&MI_[\da-f]+)?\\(?<path>[\da-f]+(&[\da-f]+){0,2})(&(?<port>[\da-f]+))?", RegexOptions.IgnoreCase | RegexOptions.Singleline);
        /// <summary>
        /// The dot between the two parts is unescaped, so any single character may separate the
        /// port and hub numbers.
        /// </summary>
        private static readonly Regex regexLocationInformation = new Regex(@"Port_#(?<port>[0-9a-f]+).Hub_#(?<hub>[0-9a-f]+)", RegexOptions.IgnoreCase | RegexOptions.Singleline);

        public ushort PID { get; private set; }
        public ushort VID { get; private set; }
        /// <summary>
        /// WIN7 @"6&1530b90a&0" , WIN XP @"5&53a158b&0"
        /// </summary>
        public string Path { get; set; }
        public ushort? Hub { get; private set; }
        public ushort? Channel { get; private set; }
        public string PortName { get; set; }

        public DeviceID(ushort vid, ushort pid, string path, ushort? hub, ushort? port) {
            this.PID = pid;
            this.VID = vid;
            this.Path = path;
            this.Hub = hub;
            this.Channel = port;
        }

        /// <summary>
        /// Returns null rather than throwing; only a failed instance-name match is logged, while a
        /// vid or pid too large for ushort, such as hex 10000, returns null silently.
        /// </summary>
        public static DeviceID Parse(string instanceName, string locationInformation) {
            var match = regex.Match(instanceName);
            if(!match.Success) {
                log.WarnFormat("Input string format error. str=[{0}]", instanceName);
                return null;
            }

            ushort vid;
            if(!ushort.TryParse(match.Groups["vid"].Value, NumberStyles.HexNumber, null, out vid)) {
                return null;
            }
            ushort pid;
            if(!ushort.TryParse(match.Groups["pid"].Value, NumberStyles.HexNumber, null, out pid)) {
                return null;
            }
            string path = match.Groups["path"].Value;
            ushort? hub = null, port = null;
            ushort value;
            // An absent port group yields an empty string, which fails TryParse and leaves port
            // null.
            if(ushort.TryParse(match.Groups["port"].Value, NumberStyles.HexNumber, null, out value)) {
                port = value;
            }
            // Location data wins over the instance name: "Port_#0003.Hub_#0004" sets port 3 and
            // hub 4, and the digits are read as hex, so "Port_#0010" gives 16.
            if(!string.IsNullOrEmpty(locationInformation)) {
                match = regexLocationInformation.Match(locationInformation);
                if(match.Success) {
                    if(ushort.TryParse(match.Groups["port"].Value, NumberStyles.HexNumber, null, out value)) {
                        port = value;
                    }
                    if(ushort.TryParse(match.Groups["hub"].Value, NumberStyles.HexNumber, null, out value)) {
                        hub = value;
                    }
                }
            }
            return new DeviceID(vid, pid, path, hub, port);
        }

        /// <summary>
        /// Ids are zero-padded to four uppercase hex digits, so a VID of 0x451 prints as VID_0451;
        /// Hub and PortName are left out, and a null Channel prints as empty text.
        /// </summary>
        public override string ToString() {
            if(string.IsNullOrEmpty(Path)) {
                return string.Format(@"VID_{0:X4}&PID_{1:X4}\\{2}", VID, PID, this.Channel);
            } else {
                return string.Format(@"VID_{0:X4}&PID_{1:X4}\\{2}&{3}", this.VID, this.PID, this.Path, this.Channel);
            }
        }
    }
}
