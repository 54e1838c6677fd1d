/*
 * Wraps the kernel32 private-profile functions so that each instance reads and writes keys in the
 * one INI file whose path it holds.
 */
using System.Text;
using System.Runtime.InteropServices;

namespace SyveTra.GigabitSystem.Common
{
    public class IniHelp
    {
        #region 字段定义

        public string inipath;

        #endregion

        #region 外部引用方法

        [DllImport("kernel32")]
        private static extern long WritePrivateProfileString(string section, string key, string val, string filePath);

        [DllImport("kernel32")]
        private static extern int GetPrivateProfileString(string section, string key, string def, StringBuilder retVal, int size, string filePath);

        #endregion
        /// <summary>
        /// Windows looks for a path that is not fully qualified in the Windows directory, not in
        /// the current one.
        /// </summary>
        public IniHelp(string INIPath)
        {
            inipath = INIPath;
        }

        //写入INI文件
        public void IniWriteValue(string Section, string Key, string Value)
        {
            WritePrivateProfileString(Section, Key, Value, this.inipath);
        }

        //读出INI文件
        public string IniReadValue(string Section, string Key)
        {
            // Values longer than 499 characters are cut to fit the 500-character buffer, and a
            // missing key or file returns the empty default.
            StringBuilder temp = new StringBuilder(500);
            GetPrivateProfileString(Section, Key, "", temp, 500, inipath);
            return temp.ToString();
        }
    }
}
