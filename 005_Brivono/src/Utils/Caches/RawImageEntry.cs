namespace Brivono.Utils.Caches
{
    using System;
    using System.Diagnostics.CodeAnalysis;
    using System.Drawing;
    using System.Drawing.Imaging;
    using System.IO;
    using System.Runtime.InteropServices;
    using Formatters;

    /// <summary>
    /// 原始位图缓存项。
    /// </summary>
    [Serializable]
    public class RawImageEntry : ICacheEntry, IBinaryFormattable
    {
        /// <summary>
        /// 获取或设置位图。
        /// </summary>
        public Bitmap Image { get; set; }

        /// <summary>
        /// 初始化 <see cref="RawImageEntry"/> 类的新实例。
        /// </summary>
        public RawImageEntry()
        {
        }

        /// <summary>
        /// 初始化 <see cref="RawImageEntry"/> 类的新实例。
        /// </summary>
        public RawImageEntry(Bitmap image)
        {
            this.Image = image;
        }

        /// <summary>
        /// 图像转换为数组。
        /// </summary>
        /// <param name="image">图像。</param>
        /// <returns></returns>
        static byte[] ToRawData(Bitmap image)
        {
            if (image == null) throw new ArgumentNullException("image", "image can not be empty.");

            // Locks in the bitmap's own pixel format so bytes are copied unconverted. Size is
            // Stride * Height, with Stride being the row width padded to 4 bytes, e.g. 10 px at
            // 24bpp gives stride 32, so a 10x5 image copies 160 bytes.
            BitmapData bitmapData = image.LockBits(new Rectangle(0, 0, image.Width, image.Height), ImageLockMode.ReadOnly, image.PixelFormat);
            byte[] rawData = new byte[bitmapData.Stride * bitmapData.Height];
            Marshal.Copy(bitmapData.Scan0, rawData, 0, rawData.Length);
            image.UnlockBits(bitmapData);
            return rawData;
        }

        /// <summary>
        /// 获取图像数组的长度。
        /// </summary>
        /// <param name="image">图像。</param>
        /// <returns></returns>
        static int GetRawDataLength(Bitmap image)
        {
            if (image == null) throw new ArgumentNullException("image", "image can not be empty.");

            // Locks only to learn the stride; the result must equal the length ToRawData produces,
            // so ByteCount matches what WriteTo writes.
            BitmapData bitmapData = image.LockBits(new Rectangle(0, 0, image.Width, image.Height), ImageLockMode.ReadOnly, image.PixelFormat);
            int length = bitmapData.Stride * bitmapData.Height;
            image.UnlockBits(bitmapData);
            return length;
        }

        /// <summary>
        /// 从数组转换为图像。
        /// </summary>
        /// <param name="width">图像宽度。</param>
        /// <param name="height">图像高度。</param>
        /// <param name="format">图像格式。</param>
        /// <param name="rawData">数组。</param>
        /// <returns></returns>
        static Bitmap FromRawData(int width, int height, PixelFormat format, byte[] rawData)
        {
            if ((width < 1) || (height < 1)) throw new ArgumentException("width和height必须大于零。");
            if (rawData == null) throw new ArgumentNullException("rawData", "rawData can not be empty.");

            // The bitmap must have the source's width, height and format, so that its stride, and
            // thus the copied length, matches the buffer.
            Bitmap image = new Bitmap(width, height, format);
            BitmapData bitmapData = image.LockBits(new Rectangle(0, 0, image.Width, image.Height), ImageLockMode.WriteOnly, image.PixelFormat);
            int length = bitmapData.Stride * bitmapData.Height;
            // Copies this bitmap's Stride * Height bytes, so rawData must be at least that long.
            Marshal.Copy(rawData, 0, bitmapData.Scan0, length);
            image.UnlockBits(bitmapData);
            return image;
        }

        /// <summary>
        /// 写到二进制写入器中。
        /// </summary>
        /// <param name="writer">二进制写入器。</param>
        public void WriteTo(BinaryWriter writer)
        {
            // A null image is written as a 0x0 header with zero data length; LoadFrom turns any
            // length below 1 back into null.
            if (Image == null) {
                // 对空位图的处理。
                writer.Write(0);
                writer.Write(0);
                writer.Write((int)PixelFormat.Format32bppArgb);
                writer.Write(0);
                return;
            }

            byte[] buffer = ToRawData(Image);
            writer.Write(Image.Width);
            writer.Write(Image.Height);
            // Layout: width, height, pixel format and length as four ints (16 bytes), then the
            // pixel bytes, then the palette (an indexed format's colours): its count and each
            // colour as an ARGB int.
            writer.Write((int)Image.PixelFormat);
            writer.Write(buffer.Length);
            writer.Write(buffer, 0, buffer.Length);
            Color[] palette = Image.Palette.Entries;
            writer.Write(palette.Length);
            foreach (Color color in palette) writer.Write(color.ToArgb());
        }

        /// <summary>
        /// 从二进制读取器加载。
        /// </summary>
        /// <param name="reader">二进制读取器。</param>
        public void LoadFrom(BinaryReader reader)
        {
            int width = reader.ReadInt32();
            int height = reader.ReadInt32();
            PixelFormat pixelFormat = (PixelFormat)reader.ReadInt32();
            int buffLength = reader.ReadInt32();

            if (buffLength < 1) {
                this.Image = null;
                return;
            }

            byte[] buffer = new byte[buffLength];
            reader.Read(buffer, 0, buffer.Length);
            this.Image = FromRawData(width, height, pixelFormat, buffer);
            int count = reader.ReadInt32();
            if (count < 1) return;
            ColorPalette palette = this.Image.Palette;
            for (int i = 0; i < count; i++) palette.Entries[i] = Color.FromArgb(reader.ReadInt32());
            this.Image.Palette = palette;
        }

        /// <summary>
        /// 加载图像缓存项。
        /// </summary>
        /// <param name="reader">二进制读取器。</param>
        /// <returns></returns>
        [ExcludeFromCodeCoverage]
        public static RawImageEntry Load(BinaryReader reader)
        {
            return BinaryFormatter.Load<RawImageEntry>(reader);
        }

        /// <summary>
        /// 获取缓存项占用的字节长度。
        /// </summary>
        public long ByteCount
        {
            get
            {
                int length = (this.Image == null) ? 0 : GetRawDataLength(this.Image) + 4 + 4 * this.Image.Palette.Entries.Length;
                // 16 bytes for the four int header fields plus the pixel data and the palette, e.g.
                // a 10x5 24bpp image (no palette) takes 16 + 160 + 4 = 180.
                return 16 + length;
            }
        }
    }
}
