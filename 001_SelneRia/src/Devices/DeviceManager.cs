using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using SelneRia.Devices.Messaging;

namespace SelneRia.Devices
{
	/// <summary>
	/// Finds modules on serial ports: every PollInterval it lists the ports, asks each new one
	/// for its identity (ReadDeviceInfo) and gives up on a port that does not answer within
	/// ProbeTimeout. Such a port is asked again at the next poll, unless
	/// GlobalSettings.SkipFailedSerialPort is set. A port that goes away takes its module with it.
	/// </summary>
	public class DeviceManager
	{
		static readonly object syncRoot = new object();
		static DeviceManager instance;

		public static DeviceManager Default
		{
			get
			{
				lock (syncRoot)
				{
					if (instance == null)
						instance = new DeviceManager();
					return instance;
				}
			}
		}

		public const int PollInterval = 1000;
		public const int ProbeTimeout = 1000;

		readonly Dictionary<string, DevicePort> ports = new Dictionary<string, DevicePort>();
		readonly HashSet<string> probing = new HashSet<string>();
		readonly HashSet<string> failed = new HashSet<string>();
		readonly GlobalSettings settings;
		readonly Timer timer;

		DeviceManager()
		{
			// GlobalSettings is made without a lock, so it is made here, before the polls start.
			settings = GlobalSettings.Default;
			timer = new Timer(Poll, null, 0, PollInterval);
		}

		public event EventHandler<DeviceAddedEventArgs> DeviceAdded;
		public event EventHandler<DeviceRemovedEventArgs> DeviceRemoved;

		public int ConnectedDeviceCount
		{
			get { return GetDevices().Length; }
		}

		public DeviceEntry[] GetDevices()
		{
			lock (ports)
			{
				return ports.Values.Where(p => !p.ForUpdateFirmware).Select(p => p.Entry).ToArray();
			}
		}

		public ISoundDevice OpenDevice(DeviceEntry entry)
		{
			return OpenDevice(entry.ISN);
		}

		/// <summary>
		/// The module of that ISN, opened once and shared until it goes away; null if it is not
		/// connected.
		/// </summary>
		public ISoundDevice OpenDevice(Guid deviceISN)
		{
			lock (ports)
			{
				DevicePort port = ports.Values.FirstOrDefault(p => !p.ForUpdateFirmware && p.Entry.ISN == deviceISN);
				if (port == null)
					return null;

				if (port.Device == null || port.Device.IsDisposed)
				{
					Protocal protocal = new Protocal(port.EndPoint);
					try
					{
						port.Device = CreateDevice(port.Entry, protocal);
					}
					catch (Exception)
					{
						protocal.Dispose();
						throw;
					}
				}
				return port.Device;
			}
		}

		static SoundDevice CreateDevice(DeviceEntry entry, Protocal protocal)
		{
			switch (entry.Model.DeviceType)
			{
				case ProtocalVersion.EssVersion2:
					return new SoundDeviceV2(entry, protocal);
				case ProtocalVersion.EssVersion3:
					return new SoundDeviceV3(entry, protocal);
				default:
					return new SoundDevice(entry, protocal);
			}
		}

		/// <summary>
		/// Closes the module and holds its port for a firmware update: the module counts as gone
		/// until RemoveDeviceUpdateFirmware gives the port back and the next poll finds it again.
		/// </summary>
		public DevicePort AddDeviceForUpdateFirmware(ISoundDevice device)
		{
			DevicePort port;
			lock (ports)
			{
				if (!ports.TryGetValue(device.EndPoint.Id, out port) || port.ForUpdateFirmware)
					throw new InvalidOperationException("The device is not connected.");

				port.ForUpdateFirmware = true;
				if (port.Device != null)
					port.Device.Dispose();
			}
			OnDeviceRemoved(port.Entry);
			return port;
		}

		public void RemoveDeviceUpdateFirmware(DevicePort port)
		{
			lock (ports)
			{
				ports.Remove(port.EndPoint.Id);
			}
		}

		void Poll(object state)
		{
			string[] names = System.IO.Ports.SerialPort.GetPortNames();
			List<DevicePort> removed = new List<DevicePort>();
			List<string> added = new List<string>();
			lock (ports)
			{
				foreach (DevicePort port in ports.Values.ToArray())
				{
					if (!port.ForUpdateFirmware && !names.Contains(port.EndPoint.Id))
					{
						ports.Remove(port.EndPoint.Id);
						if (port.Device != null)
							port.Device.Dispose();
						removed.Add(port);
					}
				}
				failed.RemoveWhere(name => !names.Contains(name));

				foreach (string name in names)
				{
					if (ports.ContainsKey(name) || probing.Contains(name) || (failed.Contains(name) && settings.SkipFailedSerialPort))
						continue;
					probing.Add(name);
					added.Add(name);
				}
			}

			foreach (DevicePort port in removed)
				OnDeviceRemoved(port.Entry);
			foreach (string name in added)
				ThreadPool.QueueUserWorkItem(Probe, name);
		}

		void Probe(object state)
		{
			string name = (string)state;
			DevicePort port = new DevicePort(new SerialPortEndPoint(name, null));
			try
			{
				using (Protocal protocal = new Protocal(port.EndPoint))
				{
					protocal.BaseDevice.RequestTimeout = ProbeTimeout;
					protocal.RetryCount = 0;
					port.Entry = ReadEntry(port.EndPoint, protocal.Request(Command.ReadDeviceInfo));
				}
			}
			catch (Exception)
			{
				lock (ports)
				{
					probing.Remove(name);
					failed.Add(name);
				}
				return;
			}

			lock (ports)
			{
				probing.Remove(name);
				failed.Remove(name);
				ports[name] = port;
			}
			if (DeviceAdded != null)
				DeviceAdded(this, new DeviceAddedEventArgs(port.Entry, DateTime.Now));
		}

		void OnDeviceRemoved(DeviceEntry entry)
		{
			if (DeviceRemoved != null)
				DeviceRemoved(this, new DeviceRemovedEventArgs(entry, DateTime.Now));
		}

		/// <summary>
		/// ReadDeviceInfo's reply: model id (4), firmware id (2), ISN with the region in its last
		/// four bytes (16), vehicle types (2), firmware version (3), boot loader version (2),
		/// firmware valid, config version, max power; then hardware version, serial number, model
		/// name, model friendly name, manufacturer and the module's name, 40 bytes each.
		/// </summary>
		static DeviceEntry ReadEntry(DeviceEndPoint endPoint, byte[] data)
		{
			var f = Message.Formatter;
			byte[] guid = new byte[16];
			Array.Copy(data, 6, guid, 0, 16);
			Guid isn;
			RegionId region;
			DeviceSystemInfo.FromGuid(new Guid(guid), out isn, out region);

			DeviceModel model = DeviceModel.Create((FirmwareId)f.GetUInt16(data, 4), region, Message.GetString(data, 152, 40),
				f.GetUInt32(data, 0), Message.GetString(data, 112, 40), (VehicleTypes)f.GetUInt16(data, 22));
			DeviceEntry entry = new DeviceEntry(model, endPoint, isn, region,
				Message.GetString(data, 32, 40), new Version(data[27], data[28]),
				data[29] != 0, new Version(data[24], data[25], data[26]), (DeviceConfigVersion)data[30], data[31],
				Message.GetString(data, 72, 40), Message.GetString(data, 192, 40), null);
			entry.FriendlyName = Message.GetString(data, 232, 40);
			return entry;
		}
	}
}
