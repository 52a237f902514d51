/*
 * Converts setting values to and from strings through the type's TypeConverter with the invariant
 * culture, so saved text reads back the same under any machine locale; a converter that cannot
 * handle the type throws NotSupportedException.
 */
using System;
using System.ComponentModel;
using System.Globalization;

namespace Brivono.Utils
{
    /// <summary>
    /// 属性值与保存的字符串之间的转换，使用类型的 TypeConverter 和固定区域性。
    /// </summary>
    public static class KeyValueSettings
    {
        public static object FromString(Type type, string s)
        {
            return TypeDescriptor.GetConverter(type).ConvertFromString(null, CultureInfo.InvariantCulture, s);
        }

        public static string ToString(Type type, object value)
        {
            return TypeDescriptor.GetConverter(type).ConvertToString(null, CultureInfo.InvariantCulture, value);
        }
    }
}
