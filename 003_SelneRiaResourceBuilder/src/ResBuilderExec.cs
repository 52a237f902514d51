using System;
using System.IO;
using Brivono.Utils;

namespace SelneRia
{
    /// <summary>
    /// 运行资源编译程序（SelneRia.ResourceBuilder.exe），把一个音频文件转换为 .rcx 资源包。
    /// </summary>
    public static class ResBuilderExec
    {
        /// <summary>
        /// Runs the builder as its own process; a start failure is thrown as is, and a non-zero
        /// exit code is thrown with what the builder wrote to its standard error.
        /// </summary>
        public static void Build(string name, string inputFile, VehicleTypes vehicleTypes, string outputFile)
        {
            string executable = typeof(ResBuilderExec).Assembly.Location;
            string arguments = string.Format("\"{0}\" \"{1}\" \"{2}\" \"{3}\"", name, Path.GetFullPath(inputFile), vehicleTypes, Path.GetFullPath(outputFile));

            RunResults results = Brivono.Utils.CommonMethods.RunExecutable(executable, arguments, Path.GetDirectoryName(executable));
            if (results.RunException != null)
                throw results.RunException;
            if (results.ExitCode != 0)
                throw new Exception(results.Error.ToString().Trim());
        }
    }
}
