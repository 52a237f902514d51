/*
 * A directory-backed source of package content files, and the base for the zip and server stores
 * in ResourcePackage. Those stores override ReadContent and Dispose. The length, hash and
 * timestamp are passed in and describe the whole package file, not single contents.
 */
using System;
using System.IO;

namespace SelneRia
{
    /// <summary>
    /// 资源包内容的存放处：一个目录，内容文件以其名称存放在其中。
    /// 数据长度、散列和时间是整个包文件的（目录中的包还未打包时为 0、null 和当前时间）。
    /// </summary>
    public class LocalPackageStore : IDisposable
    {
        public LocalPackageStore(string basePath, long dataLength, string hashString, DateTime timestamp)
        {
            this.BasePath = basePath;
            this.DataLength = dataLength;
            this.HashString = hashString;
            this.Timestamp = timestamp;
        }

        public string BasePath { get; private set; }
        public long DataLength { get; private set; }
        public string HashString { get; private set; }
        public DateTime Timestamp { get; private set; }

        /// <summary>
        /// 读取一个内容文件；没有该文件时返回 null。
        /// </summary>
        public virtual byte[] ReadContent(string name)
        {
            string file = Path.Combine(this.BasePath, name);
            // A missing file gives null rather than an exception; the derived stores keep the same
            // contract.
            return File.Exists(file) ? File.ReadAllBytes(file) : null;
        }

        public virtual void Dispose()
        {
        }
    }
}
