/*
 * Measures the time from construction to Dispose, optionally logs start and end lines through
 * log4net, and can add each duration to a TimeCollector shared by every Profiler given the same
 * id. The id-to-collector table and the nesting counter are static, so all instances on all
 * threads share them. Each constructor raises the counter and Dispose lowers it, so a Profiler is
 * meant to live in a using block. The counter appears as "[n]" in log lines.
 */
namespace Brivono {
    using log4net;
    using System;
    using System.Collections;
    using System.Diagnostics;
    using System.Text;
    using System.Threading;

    /// <summary>
    /// Profiler 性能探测器
    /// </summary>
    public class Profiler : IDisposable {
        // Methods
        /// <summary>
        /// 构造一个Profiler，未指定输出使用的log4net生成器
        /// </summary>
        public Profiler() {
            // Every other constructor chains to this one. Here the message stays null, and Dispose
            // then logs the calling method's name with the static logger instead.
            this._comment = string.Empty;
            Ident();
            // The start time is taken before the chained constructors run, so the start log line
            // and the collector lookup fall inside the measured span.
            this._createdTime = DateTime.Now;
        }

        /// <summary>
        /// 构造函数 为一个Profiler使用静态的TimeCollector,未指定输出使用的log4net生成器
        /// </summary>
        /// <param name="message"></param>
        public Profiler(string message) : this(Logger, string.Empty, message, false) {
        }

        /// <summary>
        /// 构造函数 为一个Profiler使用静态的TimeCollector,未指定输出使用的log4net生成器
        /// </summary>
        /// <param name="logger">log4net的logger</param>
        /// <param name="message"></param>
        public Profiler(ILog logger, string message) : this(logger, message, false) {
        }

        /// <summary>
        /// 构造函数 为一个Profiler使用静态的TimeCollector，使用默认的log4net logger
        /// </summary>
        /// <param name="message">消息</param>
        /// <param name="id">计数器ID</param>
        public Profiler(string message, string id) : this(Logger, message, id, false) {
        }

        /// <summary>
        /// 构造一个Profiler
        /// </summary>
        /// <param name="logger"></param>
        /// <param name="message"></param>
        /// <param name="startMessage">是否输出开始信息</param>
        public Profiler(ILog logger, string message, bool startMessage) : this() {
            this._logger = logger;
            this._message = message;
            this._startMessage = startMessage;
            // A start line is written only when asked for and when the message is not empty. The
            // one-string constructor passes its argument as the id and an empty message, so such a
            // profiler writes no start or end lines but still feeds its collector.
            if (startMessage && (this._message != string.Empty)) {
                int workerThreads;
                int completionPortThreads;
                // Free thread-pool worker and completion-port counts are logged as [workers|ports]
                // to show pool load at that moment.
                ThreadPool.GetAvailableThreads(out workerThreads, out completionPortThreads);
                this._logger.Debug(string.Format("{0}开始: {1} [{2}|{3}]", new object[] { this.IdentString, this._message, workerThreads, completionPortThreads }));
            }
        }

        /// <summary>
        /// 构造函数 为一个Profiler使用自定义的TimeCollector
        /// </summary>
        /// <param name="logger">log4net的logger</param>
        /// <param name="message"></param>
        /// <param name="id">用于收集时间信息的ID</param>
        public Profiler(ILog logger, string message, string id) : this(logger, message, id, false) {
        }

        /// <summary>
        /// 构造函数 为一个Profiler使用自定义的TimeCollector
        /// </summary>
        /// <param name="logger">log4net的logger</param>
        /// <param name="message"></param>
        /// <param name="id">用于收集时间信息的ID</param>
        /// <param name="startMessage">是否输出开始信息</param>
        public Profiler(ILog logger, string message, string id, bool startMessage) : this(logger, message, startMessage) {
            this._logger = logger;
            // The lookup and insert happen under the table's lock, so two profilers that create
            // the same new id at once end up sharing one TimeCollector rather than getting a
            // duplicate-key error from Add.
            lock (collector.SyncRoot) {
                if (collector.ContainsKey(id)) {
                    this.timeCollector = (TimeCollector) collector[id];
                }
                else {
                    this.timeCollector = new TimeCollector(id);
                    collector.Add(id, this.timeCollector);
                }
            }
        }

        /// <summary>
        /// 构造函数 为一个Profiler使用自定义的TimeCollector
        /// </summary>
        /// <param name="logger">log4net的logger</param>
        /// <param name="message"></param>
        /// <param name="id">用于收集时间信息的ID</param>
        /// <param name="limit">超过此限制才进行输出</param>
        public Profiler(ILog logger, string message, string id, int limit) : this(logger, message, id, false) {
            // Limit is in milliseconds. When no start line was requested, Dispose writes the end
            // line only if the elapsed time reaches the limit; the default of 0 lets every end
            // line through.
            this._limit = limit;
        }

        /// <summary>
        /// 输出所有的时刻到Logger
        /// </summary>
        /// <param name="clear">是否清除计数器（当前未使用）</param>
        public static void AllCountersToLog(bool clear) {
            // Writes one Info line per registered id, using the static logger.
            foreach (string str in AllCountersToStringArray()) {
                Logger.Info(str);
            }
        }

        /// <summary>
        /// 获取所有时刻信息的字符串序列
        /// </summary>
        /// <returns></returns>
        public static string[] AllCountersToStringArray() {
            int index = 0;
            string[] counters = new string[collector.Count];
            foreach (DictionaryEntry entry in collector) {
                TimeCollector counter = (TimeCollector) entry.Value;
                // Each line reads "id -- text", with the text coming from the TimeCollector's own
                // ToString.
                counters[index++] = string.Format("{0} -- {1}", counter.ID, counter);
            }
            return counters;
        }

        /// <summary>
        /// 将指定ID的计数器以字符串形式输出
        /// </summary>
        /// <param name="id">ID</param>
        public static string CounterToString(string message, string id) {
            if (collector.ContainsKey(id)) {
                TimeCollector counter = (TimeCollector) collector[id];
                return string.Format("时刻校正器: {0}, {1}, {2}", id, counter.ID, counter);
            }
            return string.Format("时刻校正器: id = {0} 无日期", id);
        }

        /// <summary>
        /// 结束计时并输出耗时
        /// </summary>
        public void Dispose() {
            // Elapsed time is measured first, so the logging below is not counted. The time is
            // added to a collector only for profilers built with an id.
            TimeSpan span = DateTime.Now - this._createdTime;
            if (this.timeCollector != null) {
                this.timeCollector.Add(span);
            }
            // All output depends on the static logger's Debug level, even when a different logger
            // was passed in.
            if (Logger.IsDebugEnabled) {
                if (this._message == null) {
                    StackTrace trace = new StackTrace();
                    StringBuilder builder = new StringBuilder(100);
                    // Frame 1 is the method that called Dispose, so the line names the measured
                    // scope, e.g. "LoadData: 00:00:00.0150000".
                    builder.Append(trace.GetFrame(1).GetMethod().Name);
                    builder.Append(": ");
                    builder.Append(span.ToString());
                    Logger.Debug(builder.ToString());
                }
                else if (this._message != string.Empty) {
                    int workerThreads;
                    int completionPortThreads;
                    ThreadPool.GetAvailableThreads(out workerThreads, out completionPortThreads);
                    if (this._startMessage) {
                        this._logger.Debug(string.Format("{0} 结束:{1} {2} {3} [{4}|{5}]", new object[] { this.IdentString, this._message, span.TotalMilliseconds, this.Comment, workerThreads, completionPortThreads }));
                    }
                    else if (span.TotalMilliseconds >= this._limit) {
                        this._logger.Debug(string.Format("{0} 结束:{1} {2} {3} [{4}|{5}]", new object[] { this.IdentString, this._message, span.TotalMilliseconds, this.Comment, workerThreads, completionPortThreads }));
                        if (this._limit > 0) {
                            Console.WriteLine("{0} 结束:{1} {2} {3} [{4}|{5}]", new object[] { this.IdentString, this._message, span.TotalMilliseconds, this.Comment, workerThreads, completionPortThreads });
                        }
                    }
                }
            }
            // The counter is lowered last, so IdentString in the end line shows the same value as
            // at the start when nothing else ran in between.
            Unident();
        }

        private static void Ident() {
            // The counter wraps to 0 on reaching int.MaxValue instead of overflowing.
            if ((_ident = _ident + 1) == 0x7fffffff) {
                _ident = 0;
            }
        }

        /// <summary>
        /// 将制定ID的计数器输出到Logger
        /// </summary>
        /// <param name="id">ID</param>
        /// <param name="clear">如果设置为true会在输出后移除该计数器</param>
        public static void ToLog(string id, bool clear) {
            ToLog(string.Empty, id, clear);
        }

        /// <summary>
        /// 将制定ID的计数器输出到Logger
        /// </summary>
        /// <param name="id">ID</param>
        /// <param name="clear">如果设置为true会在输出后移除该计数器</param>
        public static void ToLog(string message, string id, bool clear) {
            Logger.Info(CounterToString(message, id));
            if (clear) {
                // Removing the id means the next profiler with that id starts a fresh
                // TimeCollector.
                collector.Remove(id);
            }
        }

        private static void Unident() {
            if ((_ident = _ident - 1) == -2147483648) {
                _ident = 0;
            }
        }


        // Properties
        /// <summary>
        /// 注释
        /// </summary>
        public string Comment {
            get {
                return this._comment;
            }
            set {
                this._comment = value;
            }
        }

        /// <summary>
        /// 层数
        /// </summary>
        public string IdentString {
            get {
                // Reads the shared counter at call time, so its value also counts profilers open
                // on other threads.
                return ("[" + _ident + "]");
            }
        }


        // Fields
        private static int _ident;
        private string _comment;
        private DateTime _createdTime;
        private int _limit;
        private ILog _logger;
        private string _message;
        private bool _startMessage;
        /// <summary>
        /// Maps each id string to its TimeCollector; entries stay until ToLog removes them.
        /// </summary>
        private static Hashtable collector = new Hashtable();
        private static readonly ILog Logger = LogManager.GetLogger(typeof(Profiler));
        private TimeCollector timeCollector;
    }
}
