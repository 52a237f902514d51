using System;
using System.Text;

namespace Brivono.Utils
{
    /// <summary>
    /// 记录外部进程的运行结果。
    /// </summary>
    public class RunResults
    {
        /// <summary>
        /// 外部进程的返回代码。
        /// </summary>
        public int ExitCode;

        /// <summary>
        /// 外部进程的错误异常。
        /// </summary>
        public Exception RunException;

        /// <summary>
        /// 外部进程的标准输出。
        /// </summary>
        public StringBuilder Output;

        /// <summary>
        /// 外部进程的错误输出。
        /// </summary>
        public StringBuilder Error;
    }
}
