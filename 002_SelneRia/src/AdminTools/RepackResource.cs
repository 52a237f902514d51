/*
 * Reads a resource package from the XML file named by the src argument, using a local store rooted
 * in that file's directory, and writes the package as a zip to the dest path.
 */
using System;

using Brivono.Utils;
using System.IO;


namespace SelneRia.AdminTools
{
    public class RepackResource
    {
        public static void DoWork(ProgramBase program)
        {
            string src = program.GetArgument("src", "");
            string dest = program.GetArgument("dest", "");

            ResourcePackage pkg = ResourcePackage.FromXml(new LocalPackageStore(Path.GetDirectoryName(src), 0, null, DateTime.Now), src);

            pkg.WriteToZip(dest);
        }
    }
}
