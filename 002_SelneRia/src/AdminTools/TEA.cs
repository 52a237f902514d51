/*
 * Implements the TEA block cipher over byte arrays. A 16-byte key is read as four 32-bit words,
 * and data is cut into 8-byte blocks. Each block is read as two words, run through 32 cycles, and
 * written back with the same shared formatter, so the formatter sets the word byte order
 * throughout. Encrypt fills a short last block with 0xFF bytes. Decrypt requires whole blocks and
 * returns every decrypted byte, fill included, so callers must know the original length to trim
 * the result.
 */
using System;
using System.IO;
using System.Linq;

using Brivono.Utils;
using Common.Logging;

namespace SelneRia.AdminTools
{
    public class TEA
    {
        /// <summary>
        /// The formatter is shared by every call for reading and writing words; its constructor
        /// flag fixes the byte order, so changing the flag makes new output incompatible with data
        /// that is already encrypted.
        /// </summary>
        static BitFormatter formatter = new Brivono.Utils.BitFormatter(true);

        public static byte[] Encrypt(byte[] dataBytes, byte[] key)
        {
            if (dataBytes == null || dataBytes.Length < 1)
            {
                throw new ArgumentException("data 的长度必须大于0字节。", "data");
            }

            if (key.Length != 16)
            {
                throw new ArgumentException("key 的长度必须是16字节。", "key");
            }

            uint[] uKey = new uint[4];
            for (int i = 0; i < uKey.Length; i++)
            {
                uKey[i] = formatter.GetUInt32(key, i * 4);
            }

            // Rounds up: 13 bytes gives ceil(13/8) = 2 blocks and a 16-byte output, while a length
            // that is a multiple of 8 gets no extra block.
            int loops = (int)Math.Ceiling(((double)(dataBytes.Length)) / ((double)(8)));

            using (MemoryStream output = new MemoryStream())
            {
                using (BinaryWriter writer = new BinaryWriter(output))
                {
                    byte[] lb = new byte[8];
                    uint[] v = new uint[2];
                    for (int i = 0; i < loops; i++)
                    {
                        // 读取第 i 个 64 位分组。
                        int offset = 8 * i;
                        // Only the final block can be short; with 13 bytes, i = 1 gives offset 8
                        // and remainder 5, so bytes 5 to 7 of lastGroup become 0xFF.
                        if (dataBytes.Length - offset < 8)
                        {
                            // 最后一组。
                            int remainder = dataBytes.Length - offset;
                            byte[] lastGroup = new byte[8];
                            Array.Copy(dataBytes, offset, lastGroup, 0, remainder);
                            int j = remainder;
                            while (j < lastGroup.Length)
                            {
                                lastGroup[j] = 0xFF;
                                j++;
                            }

                            v[0] = formatter.GetUInt32(lastGroup, 0);
                            v[1] = formatter.GetUInt32(lastGroup, 4);
                        }
                        else
                        {
                            // 直接读取两个整数。
                            v[0] = formatter.GetUInt32(dataBytes, 8 * i);
                            v[1] = formatter.GetUInt32(dataBytes, 8 * i + 4);
                        }
                        // 加密。
                        encrypt(v, uKey);
                        formatter.FormatUInt32(lb, 0, v[0]);
                        formatter.FormatUInt32(lb, 4, v[1]);
                        // lb is reused for every block; Write copies its bytes into the stream, so
                        // overwriting lb in the next round leaves earlier output unchanged.
                        writer.Write(lb);
                    }
                    writer.Flush();
                    return output.ToArray();
                }
            }
        }

        public static byte[] Decrypt(byte[] dataBytes, byte[] key)
        {
            if (dataBytes == null || dataBytes.Length < 1)
            {
                throw new ArgumentException("data 的长度必须大于0字节。", "data");
            }

            if (key.Length != 16)
            {
                throw new ArgumentException("key 的长度必须是16字节。", "key");
            }

            // Encrypt always emits loops * 8 bytes, so input of any other length cannot be its
            // output.
            if (dataBytes.Length % 8 != 0)
            {
                throw new ArgumentException("data 的长度必须是8的倍数。", "data");
            }

            uint[] uKey = new uint[4];
            for (int i = 0; i < uKey.Length; i++)
            {
                uKey[i] = formatter.GetUInt32(key, i * 4);
            }

            // The length is a multiple of 8 here, so this is simply length / 8.
            int loops = (int)Math.Ceiling(((double)(dataBytes.Length)) / ((double)(8)));

            using (MemoryStream output = new MemoryStream())
            {
                using (BinaryWriter writer = new BinaryWriter(output))
                {
                    byte[] lb = new byte[8];
                    uint[] v = new uint[2];
                    for (int i = 0; i < loops; i++)
                    {
                        v[0] = formatter.GetUInt32(dataBytes, 8 * i);
                        v[1] = formatter.GetUInt32(dataBytes, 8 * i + 4);
                        decrypt(v, uKey);
                        formatter.FormatUInt32(lb, 0, v[0]);
                        formatter.FormatUInt32(lb, 4, v[1]);
                        writer.Write(lb);
                    }
                    writer.Flush();
                    return output.ToArray();
                }
            }
        }

        /// <summary>
        /// Encrypts one block in place: each of the 32 cycles adds delta to sum, mixes z into y
        /// with k0 and k1, then mixes the new y into z with k2 and k3, and relies on the uint
        /// additions wrapping modulo 2^32.
        /// </summary>
        private static void encrypt(uint[] v, uint[] k)
        {
            uint y = v[0];
            uint z = v[1];
            uint sum = 0;
            const uint delta = 0x9e3779b9;
            uint n;
            uint k0 = k[0], k1 = k[1], k2 = k[2], k3 = k[3];

            for (n = 0; n < 32; n++)
            {
                sum += delta;
                y += ((z << 4) + k0) ^ (z + sum) ^ ((z >> 5) + k1);
                z += ((y << 4) + k2) ^ (y + sum) ^ ((y >> 5) + k3);
            }

            v[0] = y;
            v[1] = z;
        }

        private static void decrypt(uint[] v, uint[] k)
        {
            uint y = v[0];
            uint z = v[1];
            // 0xC6EF3720 is 32 times delta modulo 2^32 (0x13C6EF3720 truncated), which is the sum
            // that encrypt ends with, so the cycles can run backwards from it.
            uint sum = 0xC6EF3720;
            const uint delta = 0x9e3779b9;
            uint n;
            uint k0 = k[0], k1 = k[1], k2 = k[2], k3 = k[3];

            for (n = 0; n < 32; n++)
            {
                // Undoes encrypt's steps in reverse order: z first, using the current y, then y
                // using the restored z, and only then does sum step back.
                z -= ((y << 4) + k2) ^ (y + sum) ^ ((y >> 5) + k3);
                y -= ((z << 4) + k0) ^ (z + sum) ^ ((z >> 5) + k1);
                sum -= delta;
            }

            v[0] = y;
            v[1] = z;
        }
    }
}
