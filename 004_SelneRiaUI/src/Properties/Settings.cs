/*
 * Stores the program's user-scoped settings through ApplicationSettingsBase. Each property reads
 * and writes the indexer under its own name, and DefaultSettingValue gives the value used before
 * anything is saved. Plain setters change only the in-memory value. SetSerialPortSettings and
 * SetProtocal assign and then call Save, which writes every pending change to user.config.
 */
using System;
using System.Configuration;

namespace SelneRia.UI.Properties
{
    /// <summary>
    /// The program's settings, kept in the user's settings file (user.config).
    /// </summary>
    public sealed class Settings : ApplicationSettingsBase, IAppSettings, IUserSettings
    {
        /// <summary>
        /// Synchronized wraps the single instance so settings access is serialized across threads.
        /// </summary>
        private static readonly Settings defaultInstance = (Settings)Synchronized(new Settings());

        public static Settings Default
        {
            get { return defaultInstance; }
        }

        /// <summary>
        /// "baud,data bits,parity,stop bits", as SerialPortSettings writes it.
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("921600,8,None,1")]
        public string SerialPortSettings
        {
            // The indexer key must match the property name exactly; the cast fails if the stored
            // value has another type.
            get { return (string)this["SerialPortSettings"]; }
            set { this["SerialPortSettings"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("3")]
        public int ProtocalMaxRetryCount
        {
            get { return (int)this["ProtocalMaxRetryCount"]; }
            set { this["ProtocalMaxRetryCount"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("True")]
        public bool ProtocalAllowAutomaticBaudrate
        {
            get { return (bool)this["ProtocalAllowAutomaticBaudrate"]; }
            set { this["ProtocalAllowAutomaticBaudrate"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("True")]
        public bool ProtocalAllowMultiReadWrite
        {
            get { return (bool)this["ProtocalAllowMultiReadWrite"]; }
            set { this["ProtocalAllowMultiReadWrite"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("256")]
        public ushort ProtocalMaxBlockLength
        {
            // Stored as ushort, so the length can't go past 65535; the default is 256.
            get { return (ushort)this["ProtocalMaxBlockLength"]; }
            set { this["ProtocalMaxBlockLength"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string Language
        {
            get { return (string)this["Language"]; }
            // Empty means Program falls back to the system UI culture.
            set { this["Language"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("en-US")]
        public string DefaultLanguage
        {
            get { return (string)this["DefaultLanguage"]; }
            set { this["DefaultLanguage"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("False")]
        public bool AdvancedMode
        {
            get { return (bool)this["AdvancedMode"]; }
            set { this["AdvancedMode"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string LoginEmail
        {
            get { return (string)this["LoginEmail"]; }
            set { this["LoginEmail"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string LoginPassword
        {
            get { return (string)this["LoginPassword"]; }
            set { this["LoginPassword"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("False")]
        public bool LoginRememberPassword
        {
            get { return (bool)this["LoginRememberPassword"]; }
            // Persisted only once Save runs, like every plain setter here.
            set { this["LoginRememberPassword"] = value; }
        }

        public SerialPortSettings? GetSerialPortSettings()
        {
            // The type is fully qualified because inside this class the bare name
            // SerialPortSettings means the string property. The result is nullable and may be
            // null, which SetSerialPortSettings handles.
            return SelneRia.SerialPortSettings.Parse(SerialPortSettings);
        }

        /// <summary>
        /// Keeps the other serial settings and saves.
        /// </summary>
        public void SetSerialPortSettings(int baudRate)
        {
            // If the saved string doesn't parse, the other settings fall back to 8 data bits, no
            // parity and one stop bit.
            SerialPortSettings settings = GetSerialPortSettings() ?? new SerialPortSettings(baudRate, 8, System.IO.Ports.Parity.None, System.IO.Ports.StopBits.One);
            settings.BaudRate = baudRate;
            // Only the baud rate changes. For example, "921600,8,None,1" with 115200 is written
            // back in the same format as "115200,8,None,1" and saved at once.
            SerialPortSettings = settings.ToString();
            Save();
        }

        /// <summary>
        /// All four protocol values are assigned before a single Save, so they reach user.config
        /// together.
        /// </summary>
        public void SetProtocal(int retryCount, bool allowAutomaticBaudrate, bool allowMultiReadWrite, UInt16 blockLength)
        {
            ProtocalMaxRetryCount = retryCount;
            ProtocalAllowAutomaticBaudrate = allowAutomaticBaudrate;
            ProtocalAllowMultiReadWrite = allowMultiReadWrite;
            ProtocalMaxBlockLength = blockLength;
            Save();
        }
    }
}
