namespace Brivono.Utils.Caches
{
    using System;
    using System.Drawing;
    using System.Drawing.Imaging;
    using System.IO;
    using System.Reflection;
    using Common.Logging;
    using Formatters;

    /// <summary>
    /// 表示一个图像缓存项。
    /// </summary>
    [Serializable]
    public abstract class ImageEntry : ICacheEntry, IBinaryFormattable
    {
        private static readonly ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Fixed per subclass; PNG and JPEG entries differ only in this format and, for JPEG, the
        /// encoder quality.
        /// </summary>
        readonly ImageFormat imageFormat;

        /// <summary>
        /// 获取或设置位图。
        /// </summary>
        public Bitmap Image { get; set; }

        /// <summary>
        /// 初始化 <see cref="ImageEntry"/> 类的新实例。
        /// </summary>
        protected ImageEntry(Bitmap image, ImageFormat imageFormat)
        {
            this.Image = image;
            this.imageFormat = imageFormat;
        }

        /// <summary>
        /// 写到二进制写入器中。
        /// </summary>
        /// <param name="writer">二进制写入器。</param>
        public void WriteTo(BinaryWriter writer)
        {
            // A zero length marks a null image; LoadFrom maps any length below 1 back to null.
            if (Image == null) {
                writer.Write(0);
                return;
            }

            // The encoded bytes are length-prefixed so a reader can take exactly one image from
            // the shared stream.
            byte[] imageData = ImageToBytes(Image);
            writer.Write(imageData.Length);
            writer.Write(imageData, 0, imageData.Length);
        }

        /// <summary>
        /// 从二进制读取器中读取。
        /// </summary>
        /// <param name="reader">二进制读取器。</param>
        public void LoadFrom(BinaryReader reader)
        {
            int length = reader.ReadInt32();
            if (length < 1) {
                this.Image = null;
                return;
            }

            byte[] buffer = new byte[length];
            reader.Read(buffer, 0, buffer.Length);
            this.Image = ImageFromBytes(buffer);
        }

        /// <summary>
        /// 将位图转换为二进制格式。
        /// </summary>
        /// <param name="bitmap">位图。</param>
        /// <returns></returns>
        protected virtual byte[] ImageToBytes(Bitmap bitmap)
        {
            byte[] buffer = null;
            using (MemoryStream stream = new MemoryStream()) {
                this.Image.Save(stream, this.imageFormat);
                buffer = stream.ToArray();
            }

            return buffer;
        }

        /// <summary>
        /// 将二进制格式转换为位图。
        /// </summary>
        /// <param name="imageData">二进制格式。</param>
        /// <returns></returns>
        protected virtual Bitmap ImageFromBytes(byte[] imageData)
        {
            // The stream stays open for the lifetime of the image, which reads from it later.
            MemoryStream stream = new MemoryStream(imageData);
            // The format is detected from the data, so PNG and JPEG both decode here; as gives
            // null if the decoded image is not a Bitmap.
            return Bitmap.FromStream(stream) as Bitmap;
        }

        /// <summary>
        /// 加载图像缓存项。
        /// </summary>
        /// <param name="reader">二进制读取器。</param>
        /// <returns></returns>
        public static ImageEntry Load(BinaryReader reader)
        {
            // ImageFromBytes detects PNG or JPEG from the data itself.
            return BinaryFormatter.Load<PngImageEntry>(reader);
        }

        /// <summary>
        /// 获取缓存项占用的字节长度。
        /// </summary>
        public long ByteCount
        {
            get
            {
                // Size is found by encoding the whole image, so Append encodes each image twice,
                // once here and once when writing.
                using (MemoryStream stream = new MemoryStream()) {
                    using (BinaryWriter writer = new BinaryWriter(stream)) {
                        this.WriteTo(writer);
                        // Includes the 4-byte length prefix, e.g. a 1000-byte PNG gives 1004.
                        return stream.Length;
                    }
                }
            }
        }
    }

    /// <summary>
    /// PNG图像缓存项。
    /// </summary>
    public class PngImageEntry : ImageEntry
    {
        /// <summary>
        /// 初始化 <see cref="PngImageEntry"/> 类的新实例。
        /// </summary>
        public PngImageEntry()
            : base(null, ImageFormat.Png)
        {
        }

        /// <summary>
        /// 初始化 <see cref="PngImageEntry"/> 类的新实例。
        /// </summary>
        public PngImageEntry(Bitmap image)
            : base(image, ImageFormat.Png)
        {
        }
    }

    /// <summary>
    /// JPEG图像缓存项。
    /// </summary>
    public class JpegImageEntry : ImageEntry
    {
        /// <summary>
        /// Shared by all instances and looked up on the first encode.
        /// </summary>
        static ImageCodecInfo imageCodecInfo;
        /// <summary>
        /// 100 is used when no quality is given.
        /// </summary>
        private readonly long qualityLevel = 100L;

        /// <summary>
        /// 初始化 <see cref="JpegImageEntry"/> 类的新实例。
        /// </summary>
        public JpegImageEntry()
            : base(null, ImageFormat.Jpeg)
        {
        }

        /// <summary>
        /// 初始化 <see cref="JpegImageEntry"/> 类的新实例。
        /// </summary>
        /// <param name="image">图像。</param>
        /// <param name="qualityLevel">质量1-100。</param>
        public JpegImageEntry(Bitmap image, long qualityLevel)
            : base(image, ImageFormat.Jpeg)
        {
            // Passed to the encoder's Quality parameter; the expected range is 1 to 100.
            this.qualityLevel = qualityLevel;
        }

        /// <summary>
        /// 将位图转换为二进制格式。
        /// </summary>
        /// <param name="bitmap">位图。</param>
        /// <returns></returns>
        protected override byte[] ImageToBytes(Bitmap bitmap)
        {
            // Finds the encoder by MIME type once; later calls reuse the cached codec.
            if (imageCodecInfo == null) {
                // 获取支持格式的编码解释器。
                string mimeType = "image/jpeg";
                ImageCodecInfo[] encoders = ImageCodecInfo.GetImageEncoders();
                foreach (ImageCodecInfo e in encoders) {
                    if (e.MimeType == mimeType) {
                        imageCodecInfo = e;
                        break;
                    }
                }
            }

            byte[] buffer = null;
            using (MemoryStream stream = new MemoryStream()) {
                EncoderParameters parameters = new EncoderParameters(1);
                // The field is a long, so this picks the Int64 constructor, the value type the
                // JPEG Quality parameter takes.
                parameters.Param[0] = new EncoderParameter(System.Drawing.Imaging.Encoder.Quality, this.qualityLevel);
                this.Image.Save(stream, imageCodecInfo, parameters);
                buffer = stream.ToArray();
            }

            return buffer;
        }
    }
}
