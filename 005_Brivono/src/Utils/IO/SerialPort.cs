/*
 * Wraps System.IO.Ports.SerialPort so that each read or write made through it also raises
 * SerialPortIO with the data moved and a flag that is true for writes and false for reads. The
 * wrappers hide the base members with new instead of overriding them. The event therefore fires
 * only when calls go through a reference typed as this class; calls through a base-class reference
 * skip it. A static helper lists the BaudRate enum values as integers.
 */
using System;

namespace Brivono.Utils.IO
{
    public class SerialPort:System.IO.Ports.SerialPort
    {
        /// <summary>
        /// Raised after the base call returns, on the caller's thread; if the base call throws, no
        /// event is raised.
        /// </summary>
        public event EventHandler<SerialPortIOEventArgs> SerialPortIO;

        public SerialPort(string portName):base(portName) { }

        public SerialPort(string portName,int baudRate):base(portName,baudRate){}

        public new void Close()
        {
            base.Close();
        }

        public new void Open()
        {
            base.Open();
        }

        /// <summary>
        /// The event reports r, the count actually read, which can be less than count, so handlers
        /// see only the bytes that were filled in.
        /// </summary>
        public new int Read(byte[] buffer, int offset, int count)
        {
            var r =  base.Read(buffer, offset, count); 
            if (SerialPortIO != null)
            {
                SerialPortIO(this, new SerialPortIOEventArgs(false, buffer,offset, r));
            }
            return r;

        }

        /// <summary>
        /// Same as the byte overload, except that the event carries the char buffer.
        /// </summary>
        public new int Read(char[] buffer, int offset, int count)
        {
            var r = base.Read(buffer, offset, count);
            if (SerialPortIO != null)
            {
                SerialPortIO(this, new SerialPortIOEventArgs(false, buffer, offset, r));
            }
            return r;
        }

        public new int ReadByte()
        {
            var r = base.ReadByte();
            if (SerialPortIO != null)
            {
                SerialPortIO(this, new SerialPortIOEventArgs(false,(byte)r));
            }
            return r;
        }

        public new int ReadChar()
        {
            var r = base.ReadChar();
            if (SerialPortIO != null)
            {
                SerialPortIO(this, new SerialPortIOEventArgs(false, (char)r));
            }
            return r;
        }

        public new string ReadExisting()
        {
            var r = base.ReadExisting();
            if (SerialPortIO != null)
            {
                SerialPortIO(this, new SerialPortIOEventArgs(false, r));
            }
            return r;
        }

        /// <summary>
        /// The base strips the line terminator from r, so it is added back for the event to show
        /// the exact characters received; the caller still gets r without it.
        /// </summary>
        public new string ReadLine()
        {
            var r = base.ReadLine();
            if (SerialPortIO != null)
            {
                SerialPortIO(this, new SerialPortIOEventArgs(false, r + base.NewLine));
            }
            return r;
        }

        public new string ReadTo(string value)
        {
            var r = base.ReadTo(value);
            if (SerialPortIO != null)
            {
                SerialPortIO(this, new SerialPortIOEventArgs(false, r));
            }
            return r;
        }

        public new void Write(string text)
        {
            base.Write(text);
            if (SerialPortIO != null)
            {
                SerialPortIO(this, new SerialPortIOEventArgs(true, text));
            }
        }

        /// <summary>
        /// Unlike Read, the event reports the requested count, because the base Write either sends
        /// the whole range or throws.
        /// </summary>
        public new void Write(byte[] buffer, int offset, int count)
        {
            base.Write(buffer, offset, count);
            if (SerialPortIO != null)
            {
                SerialPortIO(this, new SerialPortIOEventArgs(true, buffer, offset, count));
            }
        }

        public new void Write(char[] buffer, int offset, int count)
        {
            base.Write(buffer, offset, count);
            if (SerialPortIO != null)
            {
                SerialPortIO(this, new SerialPortIOEventArgs(true, buffer, offset, count));
            }
        }

        /// <summary>
        /// The event text includes NewLine because the base sends it after text.
        /// </summary>
        public new void WriteLine(string text)
        {
            base.WriteLine(text);
            if (SerialPortIO != null)
            {
                SerialPortIO(this, new SerialPortIOEventArgs(true, text+base.NewLine));
            }
        }

        /// <summary>
        /// Enum.GetValues returns the BaudRate members sorted by value, so for nonnegative values
        /// the array lists the rates in ascending order.
        /// </summary>
        public static int[] GetBauRates()
        {
            var values = Enum.GetValues(typeof (BaudRate));
            var result = new int[values.Length];
            for (int i = 0; i < values.Length; i++)
            {
                result[i] = (int)values.GetValue(i);
            }
            return result;
        }
    }
}
