namespace Brivono.Utils.Caches
{
    using System;

    /// <summary>
    /// 循环缓存属性。
    /// </summary>
    struct CircleCacheProperties
    {
        /// <summary>
        /// 获取或设置缓存容量。
        /// </summary>
        public int CacheSize;

        /// <summary>
        /// 获取或设置逻辑列表．
        /// </summary>
        public int ListOffset;

        /// <summary>
        /// 获取或设置逻辑列表大小。
        /// </summary>
        public int ListSize;

        /// <summary>
        /// 获取或设置缓冲区偏移量。
        /// </summary>
        public int BufferOffset;

        /// <summary>
        /// 获取或设置缓冲区大小。
        /// </summary>
        public int BufferSize;

        /// <summary>
        /// All-zero default; a header equal to it marks a region that Create has not set up.
        /// </summary>
        public static CircleCacheProperties Empty;

        #region 对象相等判断
        public override bool Equals(object obj)
        {
            if (!(obj is CircleCacheProperties)) {
                return false;
            }

            CircleCacheProperties props2 = (CircleCacheProperties)obj;
            // Compares all five fields by value; this is what the Empty check uses.
            return (this.CacheSize == props2.CacheSize) &&
                (this.ListOffset == props2.ListOffset) &&
                (this.ListSize == props2.ListSize) &&
                (this.BufferOffset == props2.BufferOffset) &&
                (this.BufferSize == props2.BufferSize);
        }

        public static bool operator ==(CircleCacheProperties left, CircleCacheProperties right)
        {
            return left.Equals(right);
        }

        public static bool operator !=(CircleCacheProperties left, CircleCacheProperties right)
        {
            return !(left == right);
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
        #endregion
    }
}
