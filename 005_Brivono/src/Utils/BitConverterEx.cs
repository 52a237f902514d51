/*
 * Converts several value types to and from byte arrays, pairing each GetBytes overload with a
 * ToXxx reader that expects the same layout at a given start index. Composite values are written
 * field by field, in the order the code names them, into fixed-size buffers: four bytes per Int32
 * field and eight per double, with no header or padding. A reader must therefore be given the
 * matching type at the right offset. Every multi-byte field goes through BitConverter and so
 * follows the host's byte order, and bytes written on a host of one order read back differently on
 * the other.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Brivono.Utils;

namespace Brivono.Utils
{
    public class BitConverterEx
    {
        /// <summary>
        /// Copied from BitConverter.IsLittleEndian; because every layout here uses host order, this
        /// tells a caller which order the produced bytes are in.
        /// </summary>
        public static readonly bool IsLittleEndian = BitConverter.IsLittleEndian;

        public static byte[] GetBytes(bool value)
        {
            // BitConverter writes a single byte, 1 for true and 0 for false, which ToBoolean reads
            // back correctly.
            return BitConverter.GetBytes(value);
        }

        public static bool ToBoolean(byte[] value, int startIndex)
        {
            // Only the one byte at startIndex is examined; 0 and 0xff both give false, and any
            // other value gives true.
            byte btValue = value[startIndex];
            if (0 == btValue || 0xff == btValue)
            {
                return false;
            }
            else
            {
                return true;
            }
        }

        public static byte[] GetBytes(DateTime value)
        {
            // ToBinary packs the ticks and the DateTimeKind into one 64-bit value, which is stored
            // as eight host-order bytes and turned back by FromBinary in ToDateTime.
            return BitConverter.GetBytes(value.ToBinary());
        }

        public static DateTime ToDateTime(byte[] value, int startIndex)
        {
            // Reads eight bytes from startIndex; BitConverter throws when fewer remain.
            return DateTime.FromBinary(BitConverter.ToInt64(value, startIndex));
        }

        public static byte[] GetBytes(System.Drawing.Size value)
        {
            // Eight bytes, with Width at offset 0 and Height at 4; ToSize2 reads two Int32s from
            // the same offsets relative to startIndex.
            byte[] dataBytes = new byte[sizeof(int) * 2];

            BitConverter.GetBytes(value.Width).CopyTo(dataBytes, 0);
            BitConverter.GetBytes(value.Height).CopyTo(dataBytes, sizeof(int));

            return dataBytes;
        }

        public static System.Drawing.Size ToSize2(byte[] value, int startIndex)
        {
            // BitConverter throws when fewer than four bytes remain at either offset.
            return new System.Drawing.Size(
                BitConverter.ToInt32(value, startIndex),
                BitConverter.ToInt32(value, startIndex + 4));
        }

        public static byte[] GetBytes(Size2D value)
        {
            // Both fields are widened to double before writing, so the result is always 16 bytes,
            // with Width at 0 and Height at 8, matching the offsets ToSize2D reads.
            byte[] dataBytes = new byte[sizeof(double) * 2];

            BitConverter.GetBytes((double)value.Width).CopyTo(dataBytes, 0);
            BitConverter.GetBytes((double)value.Height).CopyTo(dataBytes, sizeof(double));

            return dataBytes;
        }

        public static Size2D ToSize2D(byte[] value, int startIndex)
        {
            return new Size2D(
                BitConverter.ToDouble(value, startIndex),
                BitConverter.ToDouble(value, startIndex + 8));
        }

        public static byte[] GetBytes(Range value)
        {
            // Minimum goes at offset 0 and Maximum at 4, the two Int32 positions ToRange reads.
            byte[] dataBytes = new byte[sizeof(System.Int32) * 2];

            BitConverter.GetBytes(value.Minimum).CopyTo(dataBytes, 0);
            BitConverter.GetBytes(value.Maximum).CopyTo(dataBytes, sizeof(System.Int32));

            return dataBytes;
        }

        public static Range ToRange(byte[] value, int startIndex)
        {
            return new Range(
                BitConverter.ToInt32(value, startIndex),
                BitConverter.ToInt32(value, startIndex + 4));
        }

        public static byte[] GetBytes(RangeD value)
        {
            // Always 16 bytes because of the double casts, with Minimum at 0 and Maximum at 8.
            byte[] dataBytes = new byte[sizeof(double) * 2];

            BitConverter.GetBytes((double)value.Minimum).CopyTo(dataBytes, 0);
            BitConverter.GetBytes((double)value.Maximum).CopyTo(dataBytes, sizeof(double));

            return dataBytes;
        }

        public static RangeD ToRangeD(byte[] value, int startIndex)
        {
            return new RangeD(
                BitConverter.ToDouble(value, startIndex),
                BitConverter.ToDouble(value, startIndex + 8));
        }

        public static byte[] GetBytes(Point2 value)
        {
            // X at offset 0 and Y at 4, read back by ToPoint2 as two Int32s.
            byte[] dataBytes = new byte[sizeof(System.Int32) * 2];

            BitConverter.GetBytes(value.X).CopyTo(dataBytes, 0);
            BitConverter.GetBytes(value.Y).CopyTo(dataBytes, sizeof(System.Int32));

            return dataBytes;
        }

        public static Point2 ToPoint2(byte[] value, int startIndex)
        {
            return new Point2(
                BitConverter.ToInt32(value, startIndex),
                BitConverter.ToInt32(value, startIndex + 4));
        }

        public static byte[] GetBytes(Point2D value)
        {
            // Two doubles, with X at 0 and Y at 8, for 16 bytes in total.
            byte[] dataBytes = new byte[sizeof(double) * 2];

            BitConverter.GetBytes((double)value.X).CopyTo(dataBytes, 0);
            BitConverter.GetBytes((double)value.Y).CopyTo(dataBytes, sizeof(double));

            return dataBytes;
        }

        public static Point2D ToPoint2D(byte[] value, int startIndex)
        {
            return new Point2D(
                BitConverter.ToDouble(value, startIndex),
                BitConverter.ToDouble(value, startIndex + 8));
        }

        public static byte[] GetBytes(Point3 value)
        {
            // Twelve bytes, holding X, Y and Z at offsets 0, 4 and 8.
            byte[] dataBytes = new byte[sizeof(int) * 3];

            BitConverter.GetBytes(value.X).CopyTo(dataBytes, 0);
            BitConverter.GetBytes(value.Y).CopyTo(dataBytes, sizeof(int));
            BitConverter.GetBytes(value.Z).CopyTo(dataBytes, sizeof(int) * 2);

            return dataBytes;
        }

        public static Point3 ToPoint3(byte[] value, int startIndex)
        {
            return new Point3(
                BitConverter.ToInt32(value, startIndex),
                BitConverter.ToInt32(value, startIndex + 4),
                BitConverter.ToInt32(value, startIndex + 8));
        }

        public static byte[] GetBytes(Point3D value)
        {
            // Twenty-four bytes, holding X, Y and Z as doubles at offsets 0, 8 and 16, which
            // ToPoint3D reads in the same order.
            byte[] dataBytes = new byte[sizeof(double) * 3];

            BitConverter.GetBytes((double)value.X).CopyTo(dataBytes, 0);
            BitConverter.GetBytes((double)value.Y).CopyTo(dataBytes, sizeof(double));
            BitConverter.GetBytes((double)value.Z).CopyTo(dataBytes, sizeof(double) * 2);

            return dataBytes;
        }

        public static Point3D ToPoint3D(byte[] value, int startIndex)
        {
            return new Point3D(
                BitConverter.ToDouble(value, startIndex),
                BitConverter.ToDouble(value, startIndex + 8),
                BitConverter.ToDouble(value, startIndex + 16));
        }

        public static byte[] GetBytes(System.Drawing.Rectangle value)
        {
            // X, Y, Width and Height go at offsets 0, 4, 8 and 12; on a little-endian host
            // Rectangle(1, 2, 3, 4) becomes 01 00 00 00 02 00 00 00 03 00 00 00 04 00 00 00.
            byte[] dataBytes = new byte[sizeof(int) * 4];

            BitConverter.GetBytes(value.X).CopyTo(dataBytes, 0);
            BitConverter.GetBytes(value.Y).CopyTo(dataBytes, sizeof(int));
            BitConverter.GetBytes(value.Width).CopyTo(dataBytes, sizeof(int) * 2);
            BitConverter.GetBytes(value.Height).CopyTo(dataBytes, sizeof(int) * 3);

            return dataBytes;
        }

        public static System.Drawing.Rectangle ToRectangle(byte[] value, int startIndex)
        {
            return new System.Drawing.Rectangle(
                BitConverter.ToInt32(value, startIndex),
                BitConverter.ToInt32(value, startIndex + 4),
                BitConverter.ToInt32(value, startIndex + 8),
                BitConverter.ToInt32(value, startIndex + 12));
        }

        public static byte[] GetBytes(RectangleD value)
        {
            // Thirty-two bytes, holding X, Y, Width and Height as doubles at offsets 0, 8, 16 and
            // 24.
            byte[] dataBytes = new byte[sizeof(double) * 4];

            BitConverter.GetBytes((double)value.X).CopyTo(dataBytes, 0);
            BitConverter.GetBytes((double)value.Y).CopyTo(dataBytes, sizeof(double));
            BitConverter.GetBytes((double)value.Width).CopyTo(dataBytes, sizeof(double) * 2);
            BitConverter.GetBytes((double)value.Height).CopyTo(dataBytes, sizeof(double) * 3);

            return dataBytes;
        }

        public static RectangleD ToRectangleD(byte[] value, int startIndex)
        {
            return new RectangleD(
                BitConverter.ToDouble(value, startIndex),
                BitConverter.ToDouble(value, startIndex + 8),
                BitConverter.ToDouble(value, startIndex + 16),
                BitConverter.ToDouble(value, startIndex + 24));
        }

        public static byte[] GetBytes(System.Guid value)
        {
            // ToByteArray yields the Guid's 16 bytes in its own layout, which the Guid(byte[])
            // constructor in ToGuid accepts back unchanged.
            return value.ToByteArray();
        }

        public static System.Guid ToGuid(byte[] value, int startIndex)
        {
            // The 16 bytes are first copied out because the Guid constructor takes a whole array
            // of exactly that length; Array.Copy throws ArgumentException when fewer than 16 bytes
            // remain after startIndex.
            byte[] data = new byte[16];
            Array.Copy(value, startIndex, data, 0, data.Length);
            return new System.Guid(data);
        }
    }
}
