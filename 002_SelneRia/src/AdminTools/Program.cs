using System;
using System.IO;
using System.Windows.Forms;

using Brivono.Utils;

namespace SelneRia.AdminTools
{
    static class Program
    {
        /// <summary>
        /// SelneRia.AdminTools publish path=FOLDER searchPattern=*.rcx s3AccessKey=.. s3SecretKey=.. ossAccessId=.. ossAccessKey=..
        /// SelneRia.AdminTools repack src=FOLDER/package.xml dest=PACKAGE.rcx
        /// </summary>
        static int Main(string[] args)
        {
            ProgramBase program = new ProgramBase(typeof(Program), "", Path.Combine(Application.StartupPath, "Logs"));
            // args[0] picks the command. No arguments, or an unknown command, prints usage and
            // exits with 2.
            switch (args.Length > 0 ? args[0] : "")
            {
                case "publish":
                    PublishResources.DoWork(program, program.GetArgument("s3AccessKey", ""), program.GetArgument("s3SecretKey", ""),
                        program.GetArgument("ossAccessId", ""), program.GetArgument("ossAccessKey", ""));
                    // Returns 0 once DoWork returns; an exception from DoWork is not caught here.
                    return 0;
                case "repack":
                    RepackResource.DoWork(program);
                    return 0;
            }
            Console.Error.WriteLine("usage: SelneRia.AdminTools publish|repack key=value ...");
            return 2;
        }
    }
}
