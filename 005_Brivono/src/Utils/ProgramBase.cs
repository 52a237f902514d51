/*
 * Sets up a desktop program's startup. It configures log4net and moves its file logs into a chosen
 * directory, then logs version and environment details from the attributes of the given type's
 * assembly. It collects key=value arguments from either a ClickOnce activation URL or the command
 * line. Default, Logger and the arguments are all filled by the constructor, which ends by
 * publishing the instance as Default. The typed argument getters look up a key ignoring case and
 * return the caller's default when the key is missing or its value doesn't parse.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using log4net.Appender;
using log4net.Config;
using System.Deployment.Application;
using System.Web;
using System.Collections.Specialized;
using Common.Logging;

namespace Brivono.Utils
{
    /// <summary>
    /// 应用程序的Main方法基类。
    /// 用此类启动程序时，程序配置(app.config)的启动段用 appSetting (xml)格式。
    /// </summary>
    public class ProgramBase
    {

        private readonly log4net.ILog log;
        private readonly Assembly assembly;
        /// <summary>
        /// Keys compare ignoring case; each value holds the text after the first '=' with
        /// surrounding double quotes trimmed.
        /// </summary>
        private readonly Dictionary<string, string> dicArguments;
        private readonly Version applicationVersion;
        private readonly string applicationTitle;
        private readonly string applicationCopyright;

        /// <summary>
        /// 实例化程序基类。
        /// </summary>
        /// <param name="type">当前程序的类型，用于 UserSetting 存储。</param>
        /// <param name="configXmlFile">日志存储文件。</param>
        /// <param name="logPath">日志存储目录。</param>
        public ProgramBase(Type type, string configXmlFile, string logPath)
        {
            // Logging is configured before the logger is fetched and before anything is logged, so
            // those messages reach the redirected file appenders.
            this.assembly = type.Assembly;

            // 初始化log4net。
            InitLog4net(configXmlFile, logPath);

            // 初始化log
            this.log = log4net.LogManager.GetLogger(type);

            // 显示版本信息
            AssemblyTitleAttribute a = Attribute.GetCustomAttribute(this.assembly, typeof(AssemblyTitleAttribute)) as AssemblyTitleAttribute;
            AssemblyCopyrightAttribute b = Attribute.GetCustomAttribute(this.assembly, typeof(AssemblyCopyrightAttribute)) as AssemblyCopyrightAttribute;
            AssemblyFileVersionAttribute e = Attribute.GetCustomAttribute(this.assembly, typeof(AssemblyFileVersionAttribute)) as AssemblyFileVersionAttribute;

            this.applicationVersion = null;
            if (!Version.TryParse(e.Version, out applicationVersion))
            {
                this.applicationVersion = this.assembly.GetName().Version;
            }

            this.applicationTitle = a.Title;
            this.applicationCopyright = b.Copyright;

            //输出版本号
            PrintVersion();

            // A ClickOnce-deployed launch takes its arguments from the activation URL's query
            // string; otherwise they come from the process command line.
            if (ApplicationDeployment.IsNetworkDeployed)
            {
                log.Info("IsNetworkDeployed: true.");
                this.dicArguments = ParseArguments(ApplicationDeployment.CurrentDeployment.ActivationUri, log);
            }
            else
            {
                log.Info("IsNetworkDeployed: false.");
                string[] args = Environment.GetCommandLineArgs();
                this.dicArguments = ParseArguments(args, log);
            }

            // Default points to the most recently constructed instance and is null until one
            // exists.
            Default = this;
        }

        /// <summary>
        /// 日志记录。
        /// </summary>
        public log4net.ILog Logger
        {
            get { return log; }
        }

        /// <summary>
        /// 运行程序的版本号。
        /// </summary>
        public Version ApplicationVersion
        {
            get { return applicationVersion; }
        }

        /// <summary>
        /// 应用程序标题。
        /// </summary>
        public string ApplicationTitle
        {
            get { return applicationTitle; }
        }

        /// <summary>
        /// Program 的默认实例。
        /// </summary>
        public static ProgramBase Default { get; private set; }

        /// <summary>
        /// 初始化 log4net。
        /// <param name="configXmlFile">log配置文件</param>
        /// <param name="logPath">log存储路径</param>
        /// </summary>
        private static void InitLog4net(string configXmlFile, string logPath)
        {
            //Common.Logging的初始化。
            LogManager.GetLogger(MethodInfo.GetCurrentMethod().DeclaringType);

            // An empty name configures log4net from the application config file. Otherwise the
            // file is resolved against the application base directory, not the current directory.
            if (string.IsNullOrEmpty(configXmlFile))
            {
                log4net.Config.XmlConfigurator.Configure();
            }
            else
            {
                XmlConfigurator.Configure(new FileInfo(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, configXmlFile)));
            }

            // The directory is created before the appenders are redirected into it, so they can
            // open their files.
            if (!Directory.Exists(logPath))
            {
                Directory.CreateDirectory(logPath);
            }

            foreach (IAppender appender in log4net.LogManager.GetRepository().GetAppenders())
            {
                // Only file-based appenders are moved, and each keeps its configured file name
                // under logPath. For example, logs\app.log becomes data\app.log for logPath data.
                // ActivateOptions makes the appender reopen at the new path.
                if (typeof(FileAppender).IsAssignableFrom(appender.GetType()))
                {
                    FileAppender fa = appender as FileAppender;
                    fa.File = Path.Combine(logPath, Path.GetFileName(fa.File));
                    fa.ActivateOptions();
                }
            }
        }

        private void PrintVersion()
        {
            log.InfoFormat("{0} v{1} ({2})", applicationTitle, applicationVersion, Environment.MachineName);
            log.Info(applicationCopyright.Replace("©", "(C)"));
            log.Info(" ");

            log.InfoFormat("OSVersion: {0} {1}", Environment.OSVersion, Environment.Is64BitOperatingSystem ? "x64" : "x86");
            log.InfoFormat("StartupPath: {0}", Application.StartupPath);
            log.InfoFormat("CommandLine: {0}", Environment.CommandLine);
            log.InfoFormat("CurrentDirectory: {0}", Environment.CurrentDirectory);

            // Setting the console title can throw when the process has no console; the error is
            // ignored so startup goes on.
            try
            {
                Console.Title = this.applicationTitle;
            }
            catch { }
        }

        /// <summary>
        /// 使用管理员权限启动当前程序
        /// </summary>
        public void RestartAsAdmin(bool forceExit = true)
        {
            // The first element is the executable path, so the loop starts at 1 and forwards only
            // the real arguments, each wrapped in double quotes.
            string[] arguments = Environment.GetCommandLineArgs();

            StringBuilder sb = new StringBuilder();
            for (int i = 1; i < arguments.Length; i++)
            {
                string arg = arguments[i];
                if (sb.Length > 0)
                {
                    sb.Append(" ");
                }

                sb.Append("\"" + arg + "\"");
            }

            string arg1 = sb.ToString();
            ProcessStartInfo proc = new ProcessStartInfo();
            // Shell execute with the runas verb asks Windows to start the executable elevated. If
            // the user declines, Process.Start throws, the exception reaches the caller, and this
            // instance keeps running.
            proc.UseShellExecute = true;
            proc.Arguments = arg1;
            proc.WorkingDirectory = Environment.CurrentDirectory;
            proc.FileName = Application.ExecutablePath;
            proc.Verb = "runas";

            try
            {
                log.Debug("ExecuteAsAdmin(" + proc.FileName + "): Starting.");
                Process.Start(proc);
                log.Debug("ExecuteAsAdmin(" + proc.FileName + "): Started. Current instance exit." + (forceExit ? " FORCE EXIT!!!" : ""));

                // Environment.Exit ends the process at once. Application.Exit only asks the
                // message loops to close and then returns, so the next log line runs only in that
                // case.
                if (forceExit)
                {
                    Environment.Exit(0);
                }
                else
                {
                    Application.Exit();
                }

                log.Debug("Application Exited.");

                //前面强制退出。这里就停止执行了。
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 生成字符串形式的命令行。
        /// </summary>
        public string GetCommandLineArgs()
        {
            // Builds the command line from the parsed arguments rather than the raw ones, so each
            // key appears once as a quoted key=value; {mode: fast} becomes "mode=fast". The order
            // follows dictionary enumeration.
            string[] pair = ToArguments(dicArguments);
            StringBuilder sb = new StringBuilder();
            foreach (string arg in pair)
            {
                if (sb.Length > 0)
                {
                    sb.Append(" ");
                }

                sb.Append("\"" + arg + "\"");
            }

            return sb.ToString();
        }

        private static string[] ToArguments(Dictionary<string, string> arguments)
        {
            // Null or empty input gives an empty array, so GetCommandLineArgs returns an empty
            // string.
            if (arguments == null || arguments.Count == 0)
            {
                return new string[0];
            }

            string[] params_arr = new string[arguments.Count];
            int index = 0;
            foreach (KeyValuePair<string, string> kvp in arguments)
            {
                // A key given without '=' has an empty value and comes back as "key=", which
                // parses to the same empty value again.
                params_arr[index++] = string.Format("{0}={1}", kvp.Key, kvp.Value);
            }

            return params_arr;
        }

        /// <summary>
        /// 分解命令行参数。
        /// </summary>
        /// <param name="args">命令行参数。</param>
        private static Dictionary<string, string> ParseArguments(string[] args, log4net.ILog log)
        {
            Dictionary<string, string> dicArgs = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

            // args is expected in Environment.GetCommandLineArgs form, with the executable at
            // index 0; that element is skipped.
            if (args == null || args.Length < 1)
            {
                throw new ArgumentException("命令行参数数组长度至少为1");
            }

            for (int i = 1; i < args.Length; i++)
            {
                // Splits on the first '=' only, so "a=b=c" keeps "b=c" as the value.
                string[] pair = args[i].Split(new char[] { '=' }, 2);
                if (pair.Length < 1)
                {
                    continue;
                }

                string key = pair[0];
                string value = pair.Length < 2 ? "" : (pair[1] ?? "");
                // Double quotes are removed from both ends only, so x="a b" yields a b, while
                // quotes inside the value stay.
                value = value.Trim(new char[] { '"' });

                // Later duplicates win, and since keys compare ignoring case, Mode=a followed by
                // mode=b leaves the value b under the first spelling, Mode.
                if (dicArgs.ContainsKey(key))
                {
                    dicArgs[key] = value;
                }
                else
                {
                    dicArgs.Add(key, value);
                }
            }

            return dicArgs;
        }

        private static Dictionary<string, string> ParseArguments(Uri requestUri, log4net.ILog log)
        {
            Dictionary<string, string> dicArgs = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            if (requestUri == null)
            {
                // 某些情况下 ApplicationDeployment.CurrentDeployment.ActivationUri 是不存在的.
                // 兼容此情况. 使之直接返回
                return dicArgs;
            }

            try
            {
                // The query is URL-decoded, and a key repeated in it gives its values joined by
                // commas, so ?a=1&a=2 stores 1,2 under a.
                NameValueCollection row = HttpUtility.ParseQueryString(requestUri.Query);
                foreach (string key in row)
                {
                    if (dicArgs.ContainsKey(key))
                    {
                        dicArgs[key] = row[key];
                    }
                    else
                    {
                        dicArgs.Add(key, row[key]);
                    }
                }
            }
            catch (Exception ex)
            {
                // A parse failure is logged and the entries gathered so far are returned, so
                // construction doesn't fail.
                log.Error("解析 requestUri 时出错。", ex);
            }

            return dicArgs;
        }

        /// <summary>
        /// 获取命令行解析后的参数Key-Value集合。
        /// </summary>
        public Dictionary<string, string> Arguments
        {
            // Returns the live dictionary, so changes a caller makes show up in later lookups and
            // in GetCommandLineArgs.
            get { return dicArguments; }
        }

        /// <summary>
        /// 获取完整的命令行参数集合。
        /// </summary>
        public string[] GetArgumentPairs()
        {
            return ToArguments(dicArguments);
        }

        /// <summary>
        /// 获取命令行参数字符串
        /// </summary>
        public string GetArgument(string key, string defaultValue)
        {
            // Lookup ignores key case. A key present with an empty value returns the empty string,
            // not defaultValue.
            if (dicArguments.ContainsKey(key))
            {
                return dicArguments[key];
            }
            else
            {
                return defaultValue;
            }
        }

        /// <summary>
        /// 读取命令行参数bool
        /// </summary>
        public bool GetArgumentBoolean(string key, bool defaultValue)
        {
            if (!dicArguments.ContainsKey(key))
            {
                return defaultValue;
            }

            bool value;
            // bool.TryParse accepts only true or false, ignoring case and surrounding whitespace,
            // so a value such as 1 or yes gives defaultValue.
            if (!bool.TryParse(dicArguments[key], out value))
            {
                return defaultValue;
            }

            return value;
        }

        /// <summary>
        /// 读取命令行参数int
        /// </summary>
        public int GetArgumentInt32(string key, int defaultValue)
        {
            if (!dicArguments.ContainsKey(key))
            {
                return defaultValue;
            }

            int value;
            // Parsing uses the current culture's integer format; a value outside the Int32 range
            // or one with a decimal point gives defaultValue.
            if (!int.TryParse(dicArguments[key], out value))
            {
                return defaultValue;
            }

            return value;
        }

        /// <summary>
        /// 读取命令行参数uint
        /// </summary>
        public uint GetArgumentUInt32(string key, uint defaultValue)
        {
            if (!dicArguments.ContainsKey(key))
            {
                return defaultValue;
            }

            uint value;
            // A negative value such as -1 fails to parse here and gives defaultValue.
            if (!uint.TryParse(dicArguments[key], out value))
            {
                return defaultValue;
            }

            return value;
        }

        /// <summary>
        /// 读取命令行参数Guid
        /// </summary>
        public Guid GetArgumentGuid(string key, Guid defaultValue)
        {
            if (!dicArguments.ContainsKey(key))
            {
                return defaultValue;
            }

            Guid value;
            // Guid.TryParse takes the usual GUID text forms, with or without braces or hyphens.
            if (!Guid.TryParse(dicArguments[key], out value))
            {
                return defaultValue;
            }

            return value;
        }

        /// <summary>
        /// 读取命令行参数DateTime
        /// </summary>
        public DateTime GetArgumentDateTime(string key, DateTime defaultValue)
        {
            if (!dicArguments.ContainsKey(key))
            {
                return defaultValue;
            }

            DateTime value;
            // Parsing follows the current culture, so the same date text can parse differently on
            // machines with other regional settings.
            if (!DateTime.TryParse(dicArguments[key], out value))
            {
                return defaultValue;
            }

            return value;
        }
    }
}
