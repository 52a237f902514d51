/*
 * Application settings contract. Serial port and protocol options are read through getters but
 * changed only through SetSerialPortSettings and SetProtocal. Language, default language and
 * advanced mode have setters, and Save is a separate call.
 */
using System;

namespace SelneRia
{
    public interface IAppSettings
    {
        SerialPortSettings? GetSerialPortSettings();

        int ProtocalMaxRetryCount { get; }

        bool ProtocalAllowAutomaticBaudrate { get; }

        bool ProtocalAllowMultiReadWrite { get; }

        UInt16 ProtocalMaxBlockLength { get; }

        String Language { get; set; }

        String DefaultLanguage { get; set; }

        Boolean AdvancedMode { get; set; }

        void SetSerialPortSettings(int baudRate);

        void SetProtocal(int retryCount, bool allowAutomaticBaudrate, bool allowMultiReadWrite, UInt16 blockLength);

        void Save();
    }
}
