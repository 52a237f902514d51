namespace SelneRia.Devices
{
	/// <summary>
	/// A serial port on which DeviceManager found a module. While it is held for a firmware
	/// update, the manager leaves the port alone.
	/// </summary>
	public class DevicePort
	{
		public DevicePort(SerialPortEndPoint endPoint)
		{
			this.EndPoint = endPoint;
		}

		public DeviceEndPoint EndPoint { get; private set; }

		public DeviceEntry Entry { get; internal set; }

		internal SoundDevice Device { get; set; }

		public bool ForUpdateFirmware { get; internal set; }
	}
}
