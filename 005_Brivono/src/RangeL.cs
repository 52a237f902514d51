/*
 * A serializable pair of long bounds; the constructor stores them as given and does not check that
 * min ≤ max.
 */
namespace Brivono {
    using System;

    /// <summary>
    /// 长整数范围。
    /// </summary>
    [Serializable]
    public struct RangeL {
        public RangeL(long min, long max) {
            this.Minimum = min;
            this.Maximum = max;
        }

        public long Minimum;
        public long Maximum;
    }
}
