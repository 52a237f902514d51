namespace SelneRia
{
    /// <summary>
    /// 资源包中的一个内容文件。
    /// </summary>
    public class ResourceContent
    {
        public string Name { get; set; }
        public string ContentType { get; set; }
        public long Length { get; set; }

        /// <summary>
        /// 内容的 SHA1，小写十六进制。
        /// </summary>
        public string HashString { get; set; }
    }
}
