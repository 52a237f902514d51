/*
 * Reads and writes integers, strings and raw byte runs in a buffer whose byte order is fixed for
 * each instance at construction, whatever the host's order. Format methods write into a
 * caller-supplied array at an offset and return the number of bytes written, so a caller can
 * advance its offset by the result. Get methods read the same layout back from a start index. The
 * 16- and 32-bit unsigned methods go through BitConverter and reverse the bytes when the two
 * orders differ, while the 64-bit unsigned and all signed methods build or split values with
 * shifts after checking their arguments.
 */
using System;
using System.Text;

namespace Brivono.Utils
{
    /// <summary>
    /// 可设定字节序的位序转换类。
    /// </summary>
    /// <remarks>使用方法：<para/>
    /// 用 BitFormatter.FormatXXXX(...)方法把某个类型转换成 byte[]。<para/>
    /// 用 BitFormatter.GetXXXX(...)方法把 byte[] 转换成相应类型。<para/>
    /// 若默认字节顺序(C#系统使用 Little-Endian)和指定字节顺序(isLittleEndian 指定)不一致，系统自动进行字节序反转。<para/>
    /// <para/>FormatStringUnicode 和 GetStringUnicode 用于处理 Unicode 字符串的转换，根据 isLittleEndian 使用 System.Text.Encoding.Unicode 或 System.Text.Encoding.BigEndianUnicode。
    /// <para/>FormatStringANSI 和 GetStringANSI 用于处理 ANSI 字符串的转换，使用 System.Text.Encoding.ASCII。
    /// <para/>FormatArray 和 GetArray 仅做简单复制，不做字节反转。
    /// </remarks>
    public class BitFormatter
    {
        /// <summary>
        /// 是否小端（即低位数据在先）字节序。
        /// </summary>
        private readonly bool isLittleEndian;

        /// <summary>
        /// 访问器 - 字节序是否小端（即低位数据在先）字节序。
        /// </summary>
        public bool IsLittleEndian
        {
            get { return isLittleEndian; }
        }

        /// <summary>
        /// 构造函数 - 设定转换器的字节序。
        /// </summary>
        /// <param name="isLittleEndian">使用 Little-Endian 字节序为 true, 使用 Big-Endian 字节序为 false。</param>
        public BitFormatter(bool isLittleEndian)
        {
            // The field is readonly, so a buffer that mixes byte orders needs a separate instance
            // for each order.
            this.isLittleEndian = isLittleEndian;
        }

        #region 转换方法
        /// <summary>
        /// 从 byte[] 获得 UInt16 数值。
        /// </summary>
        /// <param name="value">数据字节数组。</param>
        /// <param name="startIndex">数据开始位置。</param>
        /// <returns>转换的数据值。</returns>
        public ushort GetUInt16(byte[] value, int startIndex)
        {
            // There are no argument checks here: a null array or too few bytes fails inside
            // BitConverter or at the indexer.
            ushort returnValue;

            // When the host and the chosen order match, BitConverter already reads the bytes
            // correctly.
            if (BitConverter.IsLittleEndian == isLittleEndian)
            {
                returnValue = BitConverter.ToUInt16(value, startIndex);
            }
            else
            {
                // Otherwise the bytes are first copied back to front into a scratch array; for
                // example, a big-endian instance on a little-endian host given 12 34 fills temp
                // with 34 12, which BitConverter reads as 0x1234.
                int cnt = sizeof(ushort);
                byte[] temp = new byte[cnt];

                for (int i = 0; i < temp.Length; i++)
                    temp[cnt - i - 1] = value[startIndex + i];

                returnValue = BitConverter.ToUInt16(temp, 0);
            }

            return returnValue;
        }

        /// <summary>
        /// 从 byte[] 获得 UInt32 数值。
        /// </summary>
        /// <param name="value">数据字节数组。</param>
        /// <param name="startIndex">数据开始位置。</param>
        /// <returns>转换的数据值。</returns>
        public uint GetUInt32(byte[] value, int startIndex)
        {
            uint returnValue;

            if (BitConverter.IsLittleEndian == isLittleEndian)
            {
                returnValue = BitConverter.ToUInt32(value, startIndex);
            }
            else
            {
                // This is the same reversal as in GetUInt16, over four bytes: 12 34 56 78 read as
                // big-endian on a little-endian host gives 0x12345678.
                int cnt = sizeof(uint);
                byte[] temp = new byte[cnt];

                for (int i = 0; i < temp.Length; i++)
                    temp[cnt - i - 1] = value[startIndex + i];

                returnValue = BitConverter.ToUInt32(temp, 0);
            }

            return returnValue;
        }

        public ulong GetUInt64(byte[] value, int startIndex)
        {
            ulong returnValue;
            // Unlike the 16- and 32-bit readers, this one ignores host order and builds the value
            // from shifted bytes, so the result depends only on isLittleEndian.
            int len = sizeof(ulong);

            #region 参数检查
            // The checks run before any indexing: null throws ArgumentNullException, and a
            // negative start or fewer than eight bytes from startIndex throws ArgumentException.
            if (value == null)
                throw new ArgumentNullException("value", "value can not be empty.");
            if (startIndex < 0)
                throw new ArgumentException("startIndex", "startIndex 不能小于 0。");
            if (value.Length - startIndex < len)
                throw new ArgumentException("value", "value 长度不足。");
            #endregion

            // Each byte is widened to ulong before shifting, because an int shifted by 32 or more
            // would have its count masked. The big-endian branch treats the last byte as least
            // significant, so 00 00 00 00 00 00 01 00 gives 256.
            if (isLittleEndian)
                returnValue = (ulong)(
                    value[startIndex] +
                    (((ulong)value[startIndex + 1]) << 8) +
                    (((ulong)value[startIndex + 2]) << 16) +
                    (((ulong)value[startIndex + 3]) << 24) +
                    (((ulong)value[startIndex + 4]) << 32) +
                    (((ulong)value[startIndex + 5]) << 40) +
                    (((ulong)value[startIndex + 6]) << 48) +
                    (((ulong)value[startIndex + 7]) << 56));
            else
                returnValue = (ulong)(
                    value[startIndex + 7] +
                    (((ulong)value[startIndex + 6]) << 8) +
                    (((ulong)value[startIndex + 5]) << 16) +
                    (((ulong)value[startIndex + 4]) << 24) +
                    (((ulong)value[startIndex + 3]) << 32) +
                    (((ulong)value[startIndex + 2]) << 40) +
                    (((ulong)value[startIndex + 1]) << 48) +
                    (((ulong)value[startIndex + 0]) << 56));

            return returnValue;
        }

        /// <summary>
        /// 格式化一个 UInt16 到 byte[] 中。
        /// </summary>
        /// <param name="dest">字节数组。</param>
        /// <param name="offset">存放位置。</param>
        /// <param name="value">要存放的值。</param>
        /// <returns>指定值的 byte[] 表示形式的字节数。</returns>
        public int FormatUInt16(byte[] dest, int offset, ushort value)
        {
            // BitConverter gives host-order bytes, which are copied as they are when the orders
            // match and back to front otherwise; on a little-endian host 0x1234 gives 34 12, which
            // a big-endian instance writes as 12 34.
            byte[] temp = BitConverter.GetBytes(value);
            int len = temp.Length;

            // dest is not checked beforehand, so a null or too-short array fails at the first bad
            // write.
            if (BitConverter.IsLittleEndian == isLittleEndian)
            {
                for (int i = 0; i < len; i++)
                    dest[offset + i] = temp[i];
            }
            else
            {
                for (int i = 0; i < len; i++)
                    dest[offset + i] = temp[len - i - 1];
            }

            return len;
        }

        /// <summary>
        /// 格式化一个 UInt32 到 byte[] 中。
        /// </summary>
        /// <param name="dest">字节数组。</param>
        /// <param name="offset">存放位置。</param>
        /// <param name="value">要存放的值。</param>
        /// <returns>指定值的 byte[] 表示形式的字节数。</returns>
        public int FormatUInt32(byte[] dest, int offset, uint value)
        {
            // This uses the same copy-or-reverse scheme as FormatUInt16 over four bytes and
            // returns 4.
            byte[] temp = BitConverter.GetBytes(value);
            int len = temp.Length;

            if (BitConverter.IsLittleEndian == isLittleEndian)
            {
                for (int i = 0; i < len; i++)
                    dest[offset + i] = temp[i];
            }
            else
            {
                for (int i = 0; i < len; i++)
                    dest[offset + i] = temp[len - i - 1];
            }

            return len;
        }

        public int FormatUInt64(byte[] dest, int offset, ulong value)
        {
            #region 参数检查
            // A null dest, or fewer than eight bytes from offset, throws an ArgumentException with
            // no message before anything is written.
            if (dest == null || (dest.Length - offset < 8))
                throw new ArgumentException();
            #endregion

            // Each (byte) cast keeps the low eight bits of the shifted value. Little-endian puts
            // the least significant byte at offset, big-endian at offset + 7, so
            // 0x0102030405060708 in big-endian becomes 01 02 03 04 05 06 07 08.
            if (isLittleEndian)
            {
                dest[offset] = (byte)value;
                dest[offset + 1] = (byte)(value >> 8);
                dest[offset + 2] = (byte)(value >> 16);
                dest[offset + 3] = (byte)(value >> 24);
                dest[offset + 4] = (byte)(value >> 32);
                dest[offset + 5] = (byte)(value >> 40);
                dest[offset + 6] = (byte)(value >> 48);
                dest[offset + 7] = (byte)(value >> 56);
            }
            else
            {
                dest[offset + 7] = (byte)value;
                dest[offset + 6] = (byte)(value >> 8);
                dest[offset + 5] = (byte)(value >> 16);
                dest[offset + 4] = (byte)(value >> 24);
                dest[offset + 3] = (byte)(value >> 32);
                dest[offset + 2] = (byte)(value >> 40);
                dest[offset + 1] = (byte)(value >> 48);
                dest[offset + 0] = (byte)(value >> 56);
            }

            return 8;
        }

        /// <summary>
        /// 从 byte[] 获得 Int16 数值。
        /// </summary>
        /// <param name="value">数据字节数组。</param>
        /// <param name="startIndex">数据开始位置。</param>
        /// <returns>转换的数据值。</returns>
        public short GetInt16(byte[] value, int startIndex)
        {
            short returnValue;
            int len = sizeof(short);

            #region 参数检查
            // Null throws ArgumentNullException, and a negative start or fewer than two bytes from
            // startIndex throws ArgumentException.
            if (value == null)
                throw new ArgumentNullException("value", "value can not be empty.");
            if (startIndex < 0)
                throw new ArgumentException("startIndex", "startIndex 不能小于 0。");
            if (value.Length - startIndex < len)
                throw new ArgumentException("value", "value 长度不足。");
            #endregion

            // The sum is computed in int and then cast; in the default unchecked context FF FF
            // sums to 65535, and the cast to short yields -1, which restores the sign.
            if (isLittleEndian)
                returnValue = (short)(value[startIndex] + (value[startIndex + 1] << 8));
            else
                returnValue = (short)(value[startIndex + 1] + (value[startIndex] << 8));
            return returnValue;
        }

        /// <summary>
        /// 从 byte[] 获得 Int32 数值。
        /// </summary>
        /// <param name="value">数据字节数组。</param>
        /// <param name="startIndex">数据开始位置。</param>
        /// <returns>转换的数据值。</returns>
        public int GetInt32(byte[] value, int startIndex)
        {
            int returnValue;
            int len = sizeof(int);

            #region 参数检查
            // This is the same validation as GetInt16, but it requires four bytes from startIndex.
            if (value == null)
                throw new ArgumentNullException("value", "value can not be empty.");
            if (startIndex < 0)
                throw new ArgumentException("startIndex", "startIndex 不能小于 0。");
            if (value.Length - startIndex < len)
                throw new ArgumentException("value", "value 长度不足。");
            #endregion

            // No widening is needed, because the top byte shifted by 24 lands in the int sign bit:
            // FF FF FF FF sums to 255 + 65280 + 16711680 + (-16777216) = -1.
            if (isLittleEndian)
                returnValue = value[startIndex] +
                    (value[startIndex + 1] << 8) +
                    (value[startIndex + 2] << 16) +
                    (value[startIndex + 3] << 24);
            else
                returnValue = value[startIndex + 3] +
                    (value[startIndex + 2] << 8) +
                    (value[startIndex + 1] << 16) +
                    (value[startIndex + 0] << 24);
            return returnValue;
        }

        /// <summary>
        /// 从 byte[] 获得 Int64 数值。
        /// </summary>
        /// <param name="value">数据字节数组。</param>
        /// <param name="startIndex">数据开始位置。</param>
        /// <returns>转换的数据值。</returns>
        public long GetInt64(byte[] value, int startIndex)
        {
            long returnValue;
            int len = sizeof(long);

            #region 参数检查
            // This is the same validation, but it requires eight bytes from startIndex.
            if (value == null)
                throw new ArgumentNullException("value", "value can not be empty.");
            if (startIndex < 0)
                throw new ArgumentException("startIndex", "startIndex 不能小于 0。");
            if (value.Length - startIndex < len)
                throw new ArgumentException("value", "value 长度不足。");
            #endregion

            // Every byte except the lowest is cast to long before shifting, since an int shift of
            // 32 or more would be masked; the byte shifted by 56 carries the sign, as in GetInt32.
            if (isLittleEndian)
                returnValue = value[startIndex] +
                    ((long)value[startIndex + 1] << 8) +
                    ((long)value[startIndex + 2] << 16) +
                    ((long)value[startIndex + 3] << 24) +
                    ((long)value[startIndex + 4] << 32) +
                    ((long)value[startIndex + 5] << 40) +
                    ((long)value[startIndex + 6] << 48) +
                    ((long)value[startIndex + 7] << 56);
            else
                returnValue = value[startIndex + 7] +
                    ((long)value[startIndex + 6] << 8) +
                    ((long)value[startIndex + 5] << 16) +
                    ((long)value[startIndex + 4] << 24) +
                    ((long)value[startIndex + 3] << 32) +
                    ((long)value[startIndex + 2] << 40) +
                    ((long)value[startIndex + 1] << 48) +
                    ((long)value[startIndex + 0] << 56);

            return returnValue;
        }

        /// <summary>
        /// 格式化一个 Int16 到 byte[] 中。<br/>
        /// </summary>
        /// <remarks>自动检查字节序，必要时进行字节序翻转。</remarks>
        /// <param name="dest">字节数组。</param>
        /// <param name="offset">存放位置。</param>
        /// <param name="value">要存放的值。</param>
        /// <returns>返回值的 byte[] 表示形式的字节数。</returns>
        public int FormatInt16(byte[] dest, int offset, short value)
        {
            #region 参数检查
            // Two bytes must fit from offset; otherwise ArgumentException is thrown before
            // writing.
            if (dest == null || (dest.Length - offset < 2))
                throw new ArgumentException();
            #endregion

            // value is promoted to int and shifted arithmetically, and each (byte) cast keeps the
            // low eight bits: -2 (0xFFFE) is written as FE FF little-endian or FF FE big-endian.
            if (isLittleEndian)
            {
                dest[offset] = (byte)value;
                dest[offset + 1] = (byte)(value >> 8);
            }
            else
            {
                dest[offset + 1] = (byte)value;
                dest[offset] = (byte)(value >> 8);
            }

            return sizeof(short);
        }

        /// <summary>
        /// 格式化一个 Int32 到 byte[] 中。
        /// </summary>
        /// <param name="dest">字节数组。</param>
        /// <param name="offset">存放位置。</param>
        /// <param name="value">要存放的值。</param>
        /// <returns>返回值的 byte[] 表示形式的字节数。</returns>
        public int FormatInt32(byte[] dest, int offset, long value)
        {
            #region 参数检查
            // The method accepts a long but checks for and writes only four bytes, the low 32
            // bits, so any int argument is stored unchanged; for example, -1 becomes FF FF FF FF.
            if (dest == null || (dest.Length - offset < 4))
                throw new ArgumentException();
            #endregion

            if (isLittleEndian)
            {
                dest[offset] = (byte)value;
                dest[offset + 1] = (byte)(value >> 8);
                dest[offset + 2] = (byte)(value >> 16);
                dest[offset + 3] = (byte)(value >> 24);
            }
            else
            {
                dest[offset + 3] = (byte)value;
                dest[offset + 2] = (byte)(value >> 8);
                dest[offset + 1] = (byte)(value >> 16);
                dest[offset + 0] = (byte)(value >> 24);
            }

            // Returns 4, the number of bytes written, not the size of the long parameter.
            return sizeof(int);
        }

        /// <summary>
        /// 格式化一个 Int64 到 byte[] 中。
        /// </summary>
        /// <param name="dest">字节数组。</param>
        /// <param name="offset">存放位置。</param>
        /// <param name="value">要存放的值。</param>
        /// <returns>指定值的 byte[] 表示形式的字节数。</returns>
        public int FormatInt64(byte[] dest, int offset, long value)
        {
            int len = sizeof(long);

            #region 参数检查
            // offset plus eight bytes must fit within dest, which is checked before writing.
            if (dest == null || (dest.Length - offset < len))
                throw new ArgumentException();
            #endregion

            // The byte placement matches FormatUInt64; for negative values the arithmetic shifts
            // still leave the correct eight bits in each cast.
            if (isLittleEndian)
            {
                dest[offset] = (byte)value;
                dest[offset + 1] = (byte)(value >> 8);
                dest[offset + 2] = (byte)(value >> 16);
                dest[offset + 3] = (byte)(value >> 24);
                dest[offset + 4] = (byte)(value >> 32);
                dest[offset + 5] = (byte)(value >> 40);
                dest[offset + 6] = (byte)(value >> 48);
                dest[offset + 7] = (byte)(value >> 56);
            }
            else
            {
                dest[offset + 7] = (byte)value;
                dest[offset + 6] = (byte)(value >> 8);
                dest[offset + 5] = (byte)(value >> 16);
                dest[offset + 4] = (byte)(value >> 24);
                dest[offset + 3] = (byte)(value >> 32);
                dest[offset + 2] = (byte)(value >> 40);
                dest[offset + 1] = (byte)(value >> 48);
                dest[offset + 0] = (byte)(value >> 56);
            }
            return sizeof(long);
        }

        /// <summary>
        /// 把一个 Unicode character[] 字符放到 byte[] 中。
        /// </summary>
        /// <remarks>自动检查字符序，必要时反转。</remarks>
        /// <param name="str">待转换字符串。</param>
        /// <returns>磁盘格式的字符串。</returns>
        public byte[] FormatStringUnicode(string str)
        {
            // Encoding.Unicode is little-endian UTF-16 and BigEndianUnicode is its big-endian
            // form. GetBytes writes no byte-order mark and uses two bytes per UTF-16 code unit, so
            // AB takes four bytes. The result is a new array, which FormatArray can copy into a
            // buffer.
            Encoding enc = (isLittleEndian) ?
                Encoding.Unicode : Encoding.BigEndianUnicode;

            return enc.GetBytes(str);
        }

        /// <summary>
        /// 把一个 ANSI character[] 字符码串放到 byte[] 中。
        /// </summary>
        /// <param name="str">待转换字符串。</param>
        /// <returns>磁盘格式的字符串。</returns>
        public byte[] FormatStringANSI(string str)
        {
            // One byte per character; the encoder replaces characters outside 7-bit ASCII with a
            // question mark.
            return Encoding.ASCII.GetBytes(str);
        }

        /// <summary>
        /// 根据 Unicode 字符系统，把 Unicode 字符数组转换为字符串。
        /// </summary>
        /// <remarks>自动处理字符序。</remarks>
        /// <param name="data">磁盘数据。</param>
        /// <param name="offset">字符串开始位置。</param>
        /// <param name="length">字符串字节数。</param>
        /// <returns>字符串。</returns>
        public string GetStringUnicode(byte[] data, int offset, int length)
        {
            // length counts bytes, not characters, and decoding uses the same order that
            // FormatStringUnicode uses on an instance of this order.
            Encoding enc = (isLittleEndian) ?
                Encoding.Unicode : Encoding.BigEndianUnicode;

            return enc.GetString(data, offset, length);
        }

        /// <summary>
        /// 根据 ANSI 字符系统，把 ANSI 字符数组转换为字符串。
        /// </summary>
        /// <param name="data">磁盘数据。</param>
        /// <param name="offset">字符串开始位置。</param>
        /// <param name="length">字符串字节数。</param>
        /// <returns>字符串。</returns>
        public string GetStringANSI(byte[] data, int offset, int length)
        {
            // Bytes above 0x7F decode to a question mark.
            return Encoding.ASCII.GetString(data, offset, length);
        }

        public byte[] GetArray(byte[] data, int offset, int length)
        {
            // Returns a new array of length bytes starting at offset, with no reordering; a length
            // of 0 gives an empty array, and a range past the end of data makes Array.Copy throw
            // ArgumentException.
            byte[] destArray = new byte[length];
            Array.Copy(data, offset, destArray, 0, length);

            return destArray;
        }

        /// <summary>
        /// 把一个 byte[] 数据复制到另一个中。
        /// </summary>
        /// <param name="dest">目的数据。</param>
        /// <param name="offset">拷贝位置。</param>
        /// <param name="value">源数据。</param>
        /// <returns>占用字节数。</returns>
        public int FormatArray(byte[] dest, int offset, byte[] value)
        {
            // Copies all of value into dest at offset without byte reversal; if dest is too short,
            // Array.Copy throws before copying, and on success the returned value.Length lets the
            // caller advance its offset.
            Array.Copy(value, 0, dest, offset, value.Length);

            return value.Length;
        }
        #endregion
    }
}
