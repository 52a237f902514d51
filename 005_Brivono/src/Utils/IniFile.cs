using System.Runtime.InteropServices;
using System.Text;

namespace Brivono.Utils
{
    /// <summary>
    /// 采用ini配置文件
    /// </summary>
    public class IniFile
    {
        public string path; //INI文件名

        [DllImport("kernel32")]
        private static extern long WritePrivateProfileString(string section, string key, string val, string filePath);

        [DllImport("kernel32")]
        private static extern int GetPrivateProfileString(string section, string key, string def, StringBuilder retVal, int size, string filePath);

        /// <summary>
        /// Initializes the INI file.
        /// </summary>
        /// <param name="INIPath">INI file path.</param>
        public IniFile(string INIPath)
        {
            path = INIPath;
        }
        /// <summary>
        /// 写INI文件内容
        /// </summary>
        /// <param name="Section">类别（标签） 格式[类别]</param>
        /// <param name="Key">关键字</param>
        /// <param name="Value">关键字的值</param>
        public void IniWriteValue(string Section, string Key, string Value)
        {
            // Per the Win32 API, a null Key removes the whole section and a null Value removes the
            // key.
            WritePrivateProfileString(Section, Key, Value, this.path);
        }

        /// <summary>
        /// 读ini文件
        /// </summary>
        /// <param name="Section">section</param>
        /// <param name="Key">key</param>
        /// <returns>返回值</returns>
        public string IniReadValue(string Section, string Key)
        {
            // With a 255-character buffer, longer values come back cut to 254 characters.
            StringBuilder temp = new StringBuilder(255);
            // A missing key, section or file returns the empty default.
            int i = GetPrivateProfileString(Section, Key, "", temp, 255, this.path);
            return temp.ToString();
        }
    }
}
