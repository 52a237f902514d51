/*
 * Models device connection points: an abstract base fixes the endpoint kind at construction and
 * keeps a settable identifier, and the serial-port subtype stores its port name in that identifier
 * alongside parsed USB identity data.
 */
namespace SelneRia {
    public abstract class DeviceEndPoint {
        protected DeviceEndPoint(DeviceEndPointType type, string id) {
            this.type = type;
            this.Id = id;
        }

        private readonly DeviceEndPointType type = DeviceEndPointType.SerialPort;
        public DeviceEndPointType Type { get { return type; } }

        public string Id { get; set; }

        public override string ToString() {
            return string.Format("{0}:{1}", type, Id);
        }
    }

    public class SerialPortEndPoint : DeviceEndPoint {
        /// <summary>
        /// Reads and writes the base Id, so renaming the port also changes what the base ToString
        /// prints.
        /// </summary>
        public  string PortName {
            get { return Id; }
            set { Id = value; }
        }
        public DeviceID DeviceInfo { get; set; }

        public SerialPortEndPoint(string portName, DeviceID deviceInfo)
            : base(DeviceEndPointType.SerialPort, portName) {
            this.DeviceInfo = deviceInfo;
        }

        public override string ToString() {
            return string.Format("SerialPort:{0};{1}", PortName, DeviceInfo);
        }
    }
}
