/*
 * Lists the value types a setting can hold and converts a setting value to and from raw bytes.
 * GetMinLength tells how many bytes a type needs at least, ToBytes encodes a value and FromBytes
 * decodes one from a slice of a buffer. FromBytes must be called with the same SettingType that
 * ToBytes used, since the bytes carry no type marker.
 */
namespace Brivono {
    using System;
    using System.Text;

    /// <summary>
    /// 设置项的数据类型。
    /// </summary>
    public enum SettingType {
        Boolean,
        Byte,
        Int16,
        UInt16,
        Int32,
        UInt32,
        Int64,
        Single,
        Double,
        DateTime,
        String
    }

    /// <summary>
    /// 设置项与字节之间的转换，多字节值按本机字节序，字符串为以 0 补齐的 UTF-8。
    /// </summary>
    public static class SettingHelper {
        /// <summary>
        /// 类型所需的最少字节数。
        /// </summary>
        public static int GetMinLength(SettingType type) {
            // String counts as 1 because its length varies and it needs at least one byte;
            // DateTime, Int64, Double and any value outside the listed cases fall to the default
            // of 8, which matches the 8-byte Int64 that ToBytes writes for a DateTime.
            switch (type) {
                case SettingType.Boolean:
                case SettingType.Byte:
                case SettingType.String:
                    return 1;
                case SettingType.Int16:
                case SettingType.UInt16:
                    return 2;
                case SettingType.Int32:
                case SettingType.UInt32:
                case SettingType.Single:
                    return 4;
                default:
                    return 8;
            }
        }

        /// <summary>
        /// Only the String case reads count; the fixed-size cases take their width from the type,
        /// so the buffer must hold GetMinLength(type) bytes from offset or the read throws.
        /// </summary>
        public static object FromBytes(SettingType type, byte[] buffer, int offset, int count) {
            switch (type) {
                case SettingType.Boolean: return buffer[offset] != 0;
                case SettingType.Byte: return buffer[offset];
                case SettingType.Int16: return BitConverter.ToInt16(buffer, offset);
                case SettingType.UInt16: return BitConverter.ToUInt16(buffer, offset);
                case SettingType.Int32: return BitConverter.ToInt32(buffer, offset);
                case SettingType.UInt32: return BitConverter.ToUInt32(buffer, offset);
                case SettingType.Int64: return BitConverter.ToInt64(buffer, offset);
                case SettingType.Single: return BitConverter.ToSingle(buffer, offset);
                case SettingType.Double: return BitConverter.ToDouble(buffer, offset);
                // A DateTime is stored as the Int64 from ToBinary, which also encodes its Kind, so
                // FromBinary rebuilds both the value and the Kind.
                case SettingType.DateTime: return DateTime.FromBinary(BitConverter.ToInt64(buffer, offset));
                default:
                    // Text ends at the first zero byte inside the slot, or at offset + count if
                    // there is none; e.g. offset 4, count 8 and a zero at index 7 decode bytes 4
                    // to 6, which is three bytes.
                    int end = Array.IndexOf(buffer, (byte)0, offset, count);
                    return Encoding.UTF8.GetString(buffer, offset, (end < 0 ? offset + count : end) - offset);
            }
        }

        public static byte[] ToBytes(SettingType type, object value) {
            switch (type) {
                // Values pass through Convert, so any compatible IConvertible is accepted, and a
                // number out of range throws OverflowException instead of wrapping.
                case SettingType.Boolean: return new byte[] { (byte)(Convert.ToBoolean(value) ? 1 : 0) };
                case SettingType.Byte: return new byte[] { Convert.ToByte(value) };
                case SettingType.Int16: return BitConverter.GetBytes(Convert.ToInt16(value));
                case SettingType.UInt16: return BitConverter.GetBytes(Convert.ToUInt16(value));
                case SettingType.Int32: return BitConverter.GetBytes(Convert.ToInt32(value));
                case SettingType.UInt32: return BitConverter.GetBytes(Convert.ToUInt32(value));
                case SettingType.Int64: return BitConverter.GetBytes(Convert.ToInt64(value));
                case SettingType.Single: return BitConverter.GetBytes(Convert.ToSingle(value));
                case SettingType.Double: return BitConverter.GetBytes(Convert.ToDouble(value));
                // Here the value is cast, not converted, so it must already be a boxed DateTime.
                case SettingType.DateTime: return BitConverter.GetBytes(((DateTime)value).ToBinary());
                // The string bytes get no terminator or padding; FromBytes stops at a zero byte or
                // at count, and the UTF-8 byte length can exceed the character count.
                default: return Encoding.UTF8.GetBytes(Convert.ToString(value));
            }
        }
    }
}
