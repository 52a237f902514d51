using System;
using System.IO;
using System.IO.Ports;

namespace SelneRia.Devices
{
	/// <summary>
	/// The serial link to a module. A request is written as it stands; then as many reply frames
	/// are read as the request holds frames (each frame ends with an unescaped 0xFD). A request
	/// that gets no full reply in RequestTimeout is written again, up to retryCount times.
	/// </summary>
	public class SerialPortDevice : IBaseDevice
	{
		const byte FRAME_START = 0xFA;
		const byte FRAME_END = 0xFD;
		const byte ESCAPE = 0xFE;

		readonly Brivono.Utils.IO.SerialPort port;
		volatile bool valid = true;

		public SerialPortDevice(string portName, SerialPortSettings? settings)
		{
			SerialPortSettings s = settings ?? new SerialPortSettings(115200, 8, Parity.None, StopBits.One);
			port = new Brivono.Utils.IO.SerialPort(portName, s.BaudRate);
			port.DataBits = s.DataBits;
			port.Parity = s.Parity;
			port.StopBits = s.StopBits;
			RequestTimeout = 2000;
		}

		public Int32 RequestTimeout { get; set; }

		public Boolean IsOpen
		{
			get { return port.IsOpen; }
		}

		/// <summary>
		/// False once the port failed under a request (the module was unplugged) or was disposed.
		/// </summary>
		public Boolean Valid
		{
			get { return valid; }
		}

		public void Open()
		{
			port.Open();
		}

		public void Close()
		{
			port.Close();
		}

		public void Dispose()
		{
			valid = false;
			port.Dispose();
		}

		public void Request(Byte[] data, Int32 count, out Byte[] received, out Int32 receivedCount, Int32 retryCount = 0)
		{
			bool escaped = false;
			int frames = CountMarkers(data, 0, count, FRAME_START, ref escaped);
			received = new byte[1024];

			for (int attempt = 0; ; attempt++)
			{
				try
				{
					port.DiscardInBuffer();
					port.Write(data, 0, count);

					receivedCount = 0;
					escaped = false;
					int ended = 0;
					int deadline = Environment.TickCount + RequestTimeout;
					while (ended < frames)
					{
						int left = deadline - Environment.TickCount;
						if (left <= 0)
							throw new TimeoutException();
						if (receivedCount == received.Length)
							Array.Resize(ref received, received.Length * 2);

						port.ReadTimeout = left;
						int n = port.Read(received, receivedCount, received.Length - receivedCount);
						ended += CountMarkers(received, receivedCount, n, FRAME_END, ref escaped);
						receivedCount += n;
					}
					return;
				}
				catch (TimeoutException)
				{
					if (attempt >= retryCount)
						throw;
				}
				catch (IOException ex)
				{
					valid = false;
					throw new PortClosedException(port.PortName, ex);
				}
				catch (InvalidOperationException ex)
				{
					valid = false;
					throw new PortClosedException(port.PortName, ex);
				}
			}
		}

		/// <summary>
		/// Counts the marker bytes that no ESCAPE byte stands before.
		/// </summary>
		static int CountMarkers(byte[] buffer, int offset, int count, byte marker, ref bool escaped)
		{
			int found = 0;
			for (int i = offset; i < offset + count; i++)
			{
				if (escaped)
					escaped = false;
				else if (buffer[i] == ESCAPE)
					escaped = true;
				else if (buffer[i] == marker)
					found++;
			}
			return found;
		}
	}
}
