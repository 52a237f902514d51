/*
 * Path helpers built on System.IO.Path: one resolves a path against a base directory, and two turn
 * a path into one relative to a base. They work on the path strings alone and do not check that
 * any file exists.
 */
using System;
using System.IO;

namespace Brivono.Utils.IO
{
    public class Path
    {
        /// <summary>
        /// 组合两个路径
        /// </summary>
        /// <param name="path1">绝对路径相对于的目录</param>
        /// <param name="path2">另一个路径，可以是相对也可以是绝对</param>
        /// <returns>结果绝对路径</returns>
        public static string GetAbsolutePath(string path1, string path2)
        {
            // Combine returns path2 unchanged when it is rooted, so an absolute path2 ignores
            // path1. GetFullPath then resolves any . and .. segments.
            return System.IO.Path.GetFullPath(System.IO.Path.Combine(path1, path2));
        }

        /// <summary>
        /// Walks the backslash-ended prefixes of strPath1 and compares each one case-insensitively
        /// with strPath2 to find the longest shared directory prefix. It then strips that prefix
        /// and adds one ..\ for each remaining directory of strPath1. Example: C:\a\b and
        /// C:\a\c\d.txt share C:\a\ (iA = 5), which leaves c\d.txt; one backslash after index 5 in
        /// C:\a\b\ gives ..\c\d.txt. With no shared prefix, strPath2 comes back unchanged.
        /// </summary>
        public static string GetRelativePath(string strPath1, string strPath2)
        {
            // The trailing backslash makes the last directory count both as a full prefix segment
            // and as one level to climb.
            if (!strPath1.EndsWith("\\"))
                strPath1 += "\\";
            int iA, iB;
            iA = -1;
            for (iB = strPath1.IndexOf('\\'); iB >= 0; iB = strPath1.IndexOf('\\', iB))
            {
                iB++;
                if (string.Compare(strPath1, 0, strPath2, 0, iB, true) != 0)
                    break;
                iA = iB;
            }
            if (iA >= 0)
            {
                strPath2 = strPath2.Substring(iA);
                for (iB = strPath1.IndexOf("\\", iA); iB >= 0; iB = strPath1.IndexOf("\\", iB + 1))
                    strPath2 = "..\\" + strPath2;
            }
            return strPath2;
        }

        /// <summary>
        /// 获取相对于 basePath 的相对路径
        /// </summary>
        /// <param name="basePath"></param>
        /// <param name="fileName"></param>
        /// <returns></returns>
        public static string GetRefPath(string basePath, string fileName)
        {
            // Both paths are made absolute first so relative inputs compare by location. The test
            // after StartsWith stops C:\ab from matching C:\abc\x, because the base must end in a
            // separator or be followed by one. On a match the remainder is returned with
            // separators trimmed: C:\a and C:\a\b\c.txt give b\c.txt, and equal paths give an
            // empty string. Otherwise the full path of fileName is returned.
            var basePath2 = System.IO.Path.GetFullPath(basePath);
            var dependentName2 = System.IO.Path.GetFullPath(fileName);
            if (dependentName2.StartsWith(basePath2, StringComparison.OrdinalIgnoreCase)
                && (dependentName2.Length == basePath2.Length
                    || basePath2.EndsWith("\\") || basePath2.EndsWith("/")
                    || dependentName2[basePath2.Length] == '\\' || dependentName2[basePath2.Length] == '/'))
            {
                var relativePath = dependentName2.Substring(basePath2.Length).Trim(new[] {'\\', '/'});
                return relativePath;
            }
            return dependentName2;
        }

    }
}
