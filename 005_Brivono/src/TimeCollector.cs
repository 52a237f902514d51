/*
 * Collects timing samples under an ID and reports their count, total, mean, minimum and maximum in
 * milliseconds. Add and ToString both lock the instance, so samples may arrive from several
 * threads.
 */
namespace Brivono {
    using System;

    /// <summary>
    /// 按编号累计 Profiler 测得的耗时。
    /// </summary>
    public class TimeCollector {
        private long count;
        private TimeSpan total = TimeSpan.Zero;
        private TimeSpan max = TimeSpan.Zero;
        /// <summary>
        /// min starts at MaxValue so the first sample always replaces it; while count is 0,
        /// ToString does not print it.
        /// </summary>
        private TimeSpan min = TimeSpan.MaxValue;

        public TimeCollector(string id) {
            this.ID = id;
        }

        public string ID { get; private set; }

        public void Add(TimeSpan span) {
            lock (this) {
                count++;
                total += span;
                if (span > max) max = span;
                if (span < min) min = span;
            }
        }

        public override string ToString() {
            lock (this) {
                if (count == 0) {
                    return "次数: 0";
                }
                return string.Format("次数: {0}, 总计: {1:0.###} ms, 平均: {2:0.###} ms, 最小: {3:0.###} ms, 最大: {4:0.###} ms",
                    count, total.TotalMilliseconds, total.TotalMilliseconds / count, min.TotalMilliseconds, max.TotalMilliseconds);
            }
        }
    }
}
