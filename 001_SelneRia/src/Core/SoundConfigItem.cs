using System;
using System.Globalization;
using SelneRia.Devices.EssVersion2;

namespace SelneRia.Core
{
    /// <summary>
    /// 一个音效参数项：键与值。值的类型取自 AudioConfig 中与键同名的属性（AudioConfig 按
    /// SoundConfigKeys 命名）。
    /// </summary>
    public class SoundConfigItem
    {
        public SoundConfigItem(SoundConfigKeys key, object value)
        {
            this.Key = key;
            this.Value = value;
        }

        public SoundConfigKeys Key { get; private set; }

        public object Value { get; set; }

        /// <summary>
        /// Parses the text as the type of the key; a key without a plain value type, or text that
        /// does not parse, throws.
        /// </summary>
        public void ValueFromString(string value)
        {
            Type type = typeof(AudioConfig).GetProperty(this.Key.ToString()).PropertyType;
            type = Nullable.GetUnderlyingType(type) ?? type;
            this.Value = type.IsEnum ? Enum.Parse(type, value) : Convert.ChangeType(value, type, CultureInfo.InvariantCulture);
        }

        public string ValueToString()
        {
            return Convert.ToString(this.Value, CultureInfo.InvariantCulture);
        }
    }
}
