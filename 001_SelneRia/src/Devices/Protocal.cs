using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using SelneRia.Devices.Messaging;

namespace SelneRia.Devices
{
	/// <summary>
	/// Speaks the device protocol over the link of one end point: frames the messages, sends
	/// them and turns a reply's error code into DeviceException (licence codes 48-51 into
	/// DeviceLicenseException). Baud rate, retry count, multi read/write and block length come
	/// from GlobalSettings.Default.AppSettings when it is set.
	/// </summary>
	public class Protocal : IProtocal, IDisposable
	{
		readonly MessageRecords records = new MessageRecords();
		readonly IBaseDevice baseDevice;
		readonly bool allowMultiRW;

		public Protocal(DeviceEndPoint endPoint)
		{
			SerialPortEndPoint serialPort = endPoint as SerialPortEndPoint;
			if (serialPort == null)
				throw new NotSupportedException(endPoint.ToString());

			IAppSettings settings = GlobalSettings.Default.AppSettings;
			baseDevice = new SerialPortDevice(serialPort.PortName, settings != null ? settings.GetSerialPortSettings() : null);
			RetryCount = settings != null ? settings.ProtocalMaxRetryCount : 3;
			allowMultiRW = settings == null || settings.ProtocalAllowMultiReadWrite;
			MaxBlockLength = settings != null ? settings.ProtocalMaxBlockLength : (ushort)512;
		}

		public IBaseDevice BaseDevice
		{
			get { return baseDevice; }
		}

		/// <summary>
		/// When set, the device reports the transfer rate with the progress of a sound write.
		/// </summary>
		public Boolean BandwidthVisible { get; set; }

		/// <summary>
		/// Several frames are written before their replies are read.
		/// </summary>
		public bool IsSupportedMultiRW { get; set; }

		public int RetryCount { get; set; }

		/// <summary>
		/// The most bytes of sound data one WriteSoundData frame carries.
		/// </summary>
		public ushort MaxBlockLength { get; set; }

		/// <summary>
		/// Bytes a second of the last request.
		/// </summary>
		public double Bandwidth { get; private set; }

		public bool CheckSupportedMultiRW()
		{
			return allowMultiRW && Request(Command.ReadProtocalInfo)[1] != 0;
		}

		public bool IsBootLoader()
		{
			return Request(Command.ReadProtocalInfo)[0] != 0;
		}

		public byte[] Request(Command command, params byte[] data)
		{
			return Request(new[] { new Message(command, data) })[0].Data;
		}

		public IList<Message> Request(IList<Message> messages)
		{
			lock (records)
			{
				if (!baseDevice.IsOpen)
					baseDevice.Open();

				// Framing at most doubles a frame (an escape byte before each marker byte).
				byte[] buffer = new byte[messages.Sum(m => 2 * m.Data.Length + 4)];
				int count = records.Write(messages, buffer, 0);
				byte[] received;
				int receivedCount;
				Stopwatch watch = Stopwatch.StartNew();
				baseDevice.Request(buffer, count, out received, out receivedCount, RetryCount);
				Bandwidth = (count + receivedCount) / Math.Max(watch.Elapsed.TotalSeconds, 0.001);

				IList<Message> replies = records.Read(received, 0, receivedCount);
				if (replies.Count != messages.Count)
					throw new IOException(string.Format("{0}: {1} replies to {2} requests.", messages[0].Command, replies.Count, messages.Count));
				foreach (Message reply in replies)
				{
					ushort code = (ushort)reply.ErrorCode;
					if (code >= 48 && code <= 51)
						throw new DeviceLicenseException(reply.ErrorCode);
					if (code != 0)
						throw new DeviceException(reply.ErrorCode);
				}
				return replies;
			}
		}

		public void Dispose()
		{
			baseDevice.Dispose();
		}
	}
}
