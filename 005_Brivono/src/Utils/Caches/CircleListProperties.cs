namespace Brivono.Utils.Caches
{
    using System;

    /// <summary>
    /// 循环列表属性。
    /// </summary>
    struct CircleListProperties
    {
        /// <summary>
        /// 获取或设置列表容量。
        /// </summary>
        public int Capacity;

        /// <summary>
        /// 获取或设置列表项数。
        /// </summary>
        public int Count;

        /// <summary>
        /// 获取或设置起始索引。
        /// </summary>
        public long StartIndex;

        /// <summary>
        /// 获取或设置缓冲区偏移量。
        /// </summary>
        public int BufferOffset;

        /// <summary>
        /// 获取或设置缓冲区大小。
        /// </summary>
        public int BufferSize;

        /// <summary>
        /// 获取或设置数据起始偏移量。
        /// </summary>
        public int DataStart;

        /// <summary>
        /// All-zero default. A list header written by Create never equals it, because Create always
        /// sets Capacity and BufferSize above zero.
        /// </summary>
        public static CircleListProperties Empty;

        #region 对象相等判断
        public override bool Equals(object obj)
        {
            if (!(obj is CircleListProperties)) {
                return false;
            }

            CircleListProperties props2 = (CircleListProperties)obj;
            // Compares every field, so a fresh header with Count 0 still differs from Empty
            // through Capacity.
            return (this.Capacity == props2.Capacity) &&
                (this.Count == props2.Count) &&
                (this.StartIndex == props2.StartIndex) &&
                (this.BufferOffset == props2.BufferOffset) &&
                (this.BufferSize == props2.BufferSize) &&
                (this.DataStart == props2.DataStart);
        }

        public static bool operator ==(CircleListProperties left, CircleListProperties right)
        {
            return left.Equals(right);
        }

        public static bool operator !=(CircleListProperties left, CircleListProperties right)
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
