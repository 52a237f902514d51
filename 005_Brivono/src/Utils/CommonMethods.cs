/*
 * Collects standalone static helpers: a human-readable byte-size formatter, two routines that
 * measure a vector's rotation against a reference direction, one that rotates a point about a
 * pivot, and a runner that starts an external process and gathers its output. The angle helpers
 * agree on direction, so a point turned by GetLocationAfterRotate measures back to about the same
 * angle against (1, 0). The process runner logs each step and returns any exception inside
 * RunResults rather than throwing. MathF here is an alias for System.Math, so all the arithmetic
 * is in double.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Diagnostics;
using Common.Logging;
using MathF = System.Math;

namespace Brivono.Utils
{
    /// <summary>
    /// 通用方法集合类。
    /// </summary>
    public class CommonMethods
    {
        /// <summary>
        /// 日志记录工具
        /// </summary>
        private static readonly ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// 格式化内存中，文件字节量的表示方法。
        /// <para>典型的文件容量的表示方法：</para>
        /// <para>   415.5 KiB   - GetReadableByteCount(425503)</para>
        /// <para>   2.0 EiB     - GetReadableByteCount(2L * 1024 * 1024 * 1024 * 1024 * 1024 * 1024)</para>
        /// </summary>
        /// <param name="bytes">容量字节数。</param>
        /// <param name="si">是否使用国际单位制（1000 进制），否则使用 IEC 单位（1024 进制）。</param>
        /// <returns>格式化后的容量字符串。</returns>
        public static string GetReadableByteCount(long bytes, bool si = false)
        {
            int unit = si ? 1000 : 1024;
            // Anything below one unit, including zero and every negative count, is returned as a
            // plain byte count such as -5 B.
            if (bytes < unit)
                return bytes + " B";

            // exp is the largest power of the unit not above bytes. For 425503 in IEC the log
            // ratio is about 1.87, which gives exp 1, the prefix Ki, and 425503 / 1024 ≈ 415.5,
            // formatted as 415.5 KiB. The six prefix letters cover exp up to 6, the highest any
            // long can reach.
            int exp = (int)(MathF.Log(bytes) / MathF.Log(unit));
            String pre = (si ? "kMGTPE" : "KMGTPE")[exp - 1] + (si ? "" : "i");

            // F1 formatting follows the current culture, so the decimal separator can differ
            // between machines.
            return String.Format("{0:F1} {1}B", bytes / MathF.Pow(unit, exp), pre);
        }

        /// <summary>
        /// 计算某个矢量相对于 X 轴正方向旋转的角度。
        /// </summary>
        /// <param name="x1">待计算矢量的 x 坐标。</param>
        /// <param name="y1">待计算矢量的 y 坐标。</param>
        /// <param name="x2">X 轴方向矢量的 x 坐标，不是要计算的矢量。</param>
        /// <param name="y2">X 轴方向矢量的 y 坐标，不是要计算的矢量。</param>
        /// <returns>旋转角度（弧度）</returns>
        public static double GetRotateAngle(double x1, double y1, double x2, double y2)
        {
            // e is the tolerance for treating the normalised vectors as parallel or opposite; it
            // also stops Acos from receiving dot products that rounding has pushed just past plus
            // or minus one.
            const double e = 1E-6;

            // 先将待计算矢量单位化（即标准化）
            double d = MathF.Sqrt(x1 * x1 + y1 * y1);
            // A zero-length vector gives 0/0 here; the resulting NaN fails every comparison below,
            // so the method returns NaN.
            x1 /= d;
            y1 /= d;

            // 标准化 X 轴方向矢量
            d = MathF.Sqrt(x2 * x2 + y2 * y2);
            x2 /= d;
            y2 /= d;

            // 计算两个矢量的内积
            double dotP = x1 * x2 + y1 * y2;

            // 计算并返回弧度
            double rd;
            if (MathF.Abs(dotP - 1) <= e)
            {
                rd = 0;
            }
            else if (MathF.Abs(dotP + 1) <= e)
            {
                rd = MathF.PI;
            }
            else
            {
                rd = MathF.Acos(dotP);
                // Acos alone only covers 0 to π, and the sign of this cross term selects the other
                // half, so the result lies in [0, 2π). With reference (1, 0), the vector (0, -1)
                // gives π/2 and (0, 1) gives 3π/2.
                if (x1 * y2 - x2 * y1 < 0)
                    rd = MathF.PI * 2 - rd;
            }

            return rd;
        }

        /// <summary>
        /// 计算某个矢量相对于 X 轴正方向旋转的角度。
        /// </summary>
        /// <param name="x1">待计算矢量的 x 坐标。</param>
        /// <param name="y1">待计算矢量的 y 坐标。</param>
        /// <param name="x2">X 轴方向矢量的 x 坐标，不是要计算的矢量。</param>
        /// <param name="y2">X 轴方向矢量的 y 坐标，不是要计算的矢量。</param>
        /// <returns>旋转角度（角度制）</returns>
        public static double GetRotateDegree(double x1, double y1, double x2, double y2)
        {
            // Converts the same [0, 2π) result to degrees, so π/2 becomes 90.
            return GetRotateAngle(x1, y1, x2, y2) * 180 / MathF.PI;
        }

        /// <summary>
        /// 计算某个点，按照给出弧度旋转后的新点位置。
        /// </summary>
        /// <param name="pointDot">旋转点。</param>
        /// <param name="radian">转动弧度。</param>
        /// <param name="location">要计算的点。</param>
        /// <returns>旋转后的点。</returns>
        public static System.Drawing.Point GetLocationAfterRotate(System.Drawing.Point pointDot, double radian, System.Drawing.Point location)
        {
            // 计算旋转点本地坐标
            double ox = location.X - pointDot.X;
            double oy = location.Y - pointDot.Y;

            // 采用旋转公式，计算本地坐标旋转后坐标
            double rx = ox * MathF.Cos(radian) + oy * MathF.Sin(radian);
            // For example, pivot (0, 0), location (10, 0) and radian π/2 give rx ≈ 0 and ry = -10,
            // and GetRotateAngle of (0, -10) against (1, 0) returns π/2 again.
            double ry = oy * MathF.Cos(radian) - ox * MathF.Sin(radian);

            // 返回全局坐标系中，旋转后的坐标
            double lx = rx + pointDot.X;
            double ly = ry + pointDot.Y;

            // The casts truncate toward zero rather than round, so 9.9999 becomes 9 and tiny
            // negative results become 0.
            return new System.Drawing.Point((int)lx, (int)ly);
        }

        /// <summary>
        /// 执行外部进程。
        /// </summary>
        /// <remarks>收集外部进程的标准输出和标准错误。</remarks>
        /// <param name="executablePath">执行程序全路径。</param>
        /// <param name="arguments">参数。</param>
        /// <param name="workingDirectory">工作目录。</param>
        /// <returns>运行结果</returns>
        public static RunResults RunExecutable(string executablePath, string arguments, string workingDirectory)
        {
            // 初始化返回结果
            RunResults runResults = new RunResults()
            {
                Output = new StringBuilder(), 
                Error = new StringBuilder(), 
                RunException = null
            };

            // Any exception, such as a failure to start the executable, is stored in RunException
            // instead of being thrown; ExitCode then keeps its default of 0, so callers need to
            // check RunException first.
            try
            {
                // 设定并启动进程
                using (Process process = new Process())
                {
                    process.StartInfo.FileName = executablePath;
                    process.StartInfo.Arguments = arguments;
                    process.StartInfo.WorkingDirectory = workingDirectory;
                    process.StartInfo.CreateNoWindow = true;
                    // UseShellExecute must be false for the standard streams to be redirected,
                    // which the two handlers below depend on.
                    process.StartInfo.UseShellExecute = false;
                    process.StartInfo.RedirectStandardOutput = true;
                    process.StartInfo.RedirectStandardError = true;
                    // Each line is followed by a newline; when a stream closes, the handler
                    // receives null Data, which appends nothing but still adds a final newline.
                    process.OutputDataReceived +=
                        (o, e) => runResults.Output.Append(e.Data).Append(System.Environment.NewLine);
                    process.ErrorDataReceived +=
                        (o, e) => runResults.Error.Append(e.Data).Append(System.Environment.NewLine);

                    // 开始执行
                    log.Debug("Execute(" + executablePath + "): Starting.");
                    // The handlers are attached before Start so that early lines are not lost, and
                    // the asynchronous line reads can only begin once the process has started.
                    process.Start();
                    process.BeginOutputReadLine();
                    process.BeginErrorReadLine();

                    // 等待进程结束
                    log.Debug("Execute(" + executablePath + "): Wait for exit.");
                    // The parameterless WaitForExit also waits for the redirected asynchronous
                    // reads to reach end of stream, so Output and Error are complete when it
                    // returns.
                    process.WaitForExit();
                    log.Debug(String.Format("Execute({0}): Exited, code: {1}.", executablePath, process.ExitCode));

                    // 设定返回值
                    runResults.ExitCode = process.ExitCode;
                }
            }
            catch (Exception exc)
            {
                // 返回异常
                runResults.RunException = exc;
            }

            return runResults;
        }
    }
}
