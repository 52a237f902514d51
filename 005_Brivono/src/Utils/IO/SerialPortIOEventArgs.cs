using System;

namespace Brivono.Utils.IO
{
    /// <summary>    
    /// 串口输入输出参数
    /// </summary>
    public class SerialPortIOEventArgs : EventArgs
    {
        /// <summary>
        /// 写入标志
        /// </summary>
        public bool WriteToPort { get; private set; }

        /// <summary>
        /// 参数数据
        /// </summary>
        public string Data { get; private set; }

        /// <summary>
        /// 初始化
        /// </summary>
        /// <param name="isWriteToPort">写入标志</param>
        /// <param name="data">参数数据</param>
        public SerialPortIOEventArgs(bool isWriteToPort, string data)
        {
            WriteToPort = isWriteToPort;
            Data = data;
        }

        /// <summary>
        /// 初始化
        /// </summary>
        /// <param name="isWriteToPort">写入标志</param>
        /// <param name="data">参数数据(短)</param>
        /// <param name="offset">起始位置</param>
        /// <param name="length">数据长度</param>
        public SerialPortIOEventArgs(bool isWriteToPort, byte[] data, int offset, int length)
        {
            WriteToPort = isWriteToPort;
            // Example: bytes 01 AB FF give "01 AB FF". Throws if offset and length fall outside
            // the array; a length of 0 gives "".
            Data = BitConverter.ToString(data, offset, length).Replace('-', ' ');
        }

        /// <summary>
        /// 初始化
        /// </summary>
        /// <param name="isWriteToPort">写入标志</param>
        /// <param name="data">参数数据(全)</param>
        public SerialPortIOEventArgs(bool isWriteToPort, byte[] data)
        {
            WriteToPort = isWriteToPort;
            // An empty array gives "".
            Data = BitConverter.ToString(data).Replace('-', ' ');
        }

        /// <summary>
        /// 初始化
        /// </summary>
        /// <param name="isWriteToPort">写入标志</param>
        /// <param name="data">参数数据</param>
        public SerialPortIOEventArgs(bool isWriteToPort, byte data)
        {
            WriteToPort = isWriteToPort;
            // Always two uppercase hex digits: 10 gives "0A".
            Data = data.ToString("X2");
        }

        /// <summary>
        /// 初始化
        /// </summary>
        /// <param name="isWriteToPort">写入标志</param>
        /// <param name="data">参数数据(短)</param>
        /// <param name="offset">起始位置</param>
        /// <param name="length">数据长度</param>
        public SerialPortIOEventArgs(bool isWriteToPort, char[] data, int offset, int length)
        {
            WriteToPort = isWriteToPort;
            // Char data is kept as text, not hex, so the form of Data depends on which constructor
            // was used.
            Data = new string(data, offset, length);
        }

        /// <summary>
        /// 初始化
        /// </summary>
        /// <param name="isWriteToPort">写入标志</param>
        /// <param name="data">参数数据(全)</param>
        public SerialPortIOEventArgs(bool isWriteToPort, char[] data)
        {
            WriteToPort = isWriteToPort;
            // A null array gives an empty string.
            Data = new string(data);
        }

        /// <summary>
        /// 初始化
        /// </summary>
        /// <param name="isWriteToPort">写入标志</param>
        /// <param name="data">参数数据</param>
        public SerialPortIOEventArgs(bool isWriteToPort, char data)
        {
            WriteToPort = isWriteToPort;
            Data = data.ToString();
        }
    }
}
