/*
 * Holds serial-port framing and converts it to and from comma-separated text in the order baud
 * rate, data bits, parity, stop bits, e.g. 115200,8,None,1. ToString throws for unsupported stop
 * bits, while Parse returns null for any malformed input instead of throwing.
 */
using System;
using System.IO.Ports;

namespace SelneRia {
    public struct SerialPortSettings {
        public int BaudRate;
        public int DataBits;
        public StopBits StopBits;
        public Parity Parity;

        public SerialPortSettings(int baudRate, int dataBits, Parity parity, StopBits stopBits) {
            BaudRate = baudRate;
            DataBits = dataBits;
            Parity = parity;
            StopBits = stopBits;
        }

        /// <summary>
        /// Only One, OnePointFive and Two have a text form; StopBits.None or any other value throws
        /// ArgumentException.
        /// </summary>
        public override string ToString() {
            string StopBitsString = null;
            switch (this.StopBits) {
                case StopBits.One:
                    StopBitsString = "1";
                    break;
                case StopBits.OnePointFive:
                    StopBitsString = "1.5";
                    break;
                case StopBits.Two:
                    StopBitsString = "2";
                    break;
                default:
                    throw new ArgumentException("StopBits 值不受支持。");
            }
            return string.Format("{0},{1},{2},{3}", BaudRate, DataBits, Parity, StopBitsString);
        }

        public static SerialPortSettings? Parse(string serialPortSettings) {
            if (string.IsNullOrEmpty(serialPortSettings)) {
                return null;
            }
            // Empty segments are dropped before counting, so "9600,,8,None,1" still has four
            // parts. Parts beyond the fourth are ignored.
            string[] parts = serialPortSettings.Trim().Split(new string[] { "," }, StringSplitOptions.RemoveEmptyEntries);
            if (parts.Length < 4) { return null; }
            int BaudRate;
            if (!int.TryParse(parts[0], out BaudRate)) { return null; }
            int DataBits;
            if (!int.TryParse(parts[1], out DataBits)) { return null; }
            Parity Parity;
            // This overload is case-sensitive, so None parses but none does not. The names
            // ToString writes parse back.
            if (!Enum.TryParse(parts[2], out Parity)) { return null; }
            StopBits StopBits;
            // Only the stop-bits part is trimmed here; int.TryParse already tolerates surrounding
            // spaces in the first two parts.
            string StopBitsString = parts[3].Trim();
            switch (StopBitsString) {
                case "1":
                    StopBits = StopBits.One;
                    break;
                case "1.5":
                    StopBits = StopBits.OnePointFive;
                    break;
                case "2":
                    StopBits = StopBits.Two;
                    break;
                default:
                    return null;
            }
            return new SerialPortSettings {
                BaudRate = BaudRate,
                DataBits = DataBits,
                Parity = Parity,
                StopBits = StopBits
            };
        }
    }
}
