using System.Runtime.InteropServices;
using System.Text;
using System.Xml.Serialization;

namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// INI文件读写类
    /// </summary>
    public class IniHelp
    {
        /// <summary>
        /// INI 文件路径
        /// </summary>
        public string inipath;

        /// <summary>
        /// 将一个名称（key）/一个值（value）对写入指定段落（section）内
        /// </summary>
        /// <param name="section">INI文件内段落的名字</param>
        /// <param name="key">写入Key键的名称</param>
        /// <param name="val">写入Key键的Value 值</param>
        /// <param name="filePath">INI文件的完整路径和文件名</param>
        [DllImport("kernel32", EntryPoint = "WritePrivateProfileString")]
        private static extern long WritePrivateProfileString(string section, string key, string val, string filePath);

        /// <summary>
        /// 读取指定段落（section）内名称（key）对应的值
        /// </summary>
        [DllImport("kernel32", EntryPoint = "GetPrivateProfileString")]
        private static extern int GetPrivateProfileString(string section, string key, string def, StringBuilder retVal, int size, string filePath);

        /// <summary>
        /// 默认构造INI类对象方法
        /// </summary>
        /// <param name="INIPath">文件路径</param>
        public IniHelp(string INIPath)
        {
            inipath = INIPath;
        }

        /// <summary>
        /// 写值，写入INII文件的key值。
        /// </summary>
        /// <param name="Section">INII文件内段落的名字</param>
        /// <param name="Key">键的名称</param>
        /// <param name="Value">键的数值</param>
        public void IniWriteValue(string Section, string Key, string Value)
        {
            // The result of the native call is ignored, so a failed write is not reported. Windows
            // creates the file and the section if they are missing.
            WritePrivateProfileString(Section, Key, Value, this.inipath);
        }

        /// <summary>
        /// 读值，获取INII文件中key的value
        /// </summary>
        /// <param name="Section">INII文件内段落的名字</param>
        /// <param name="Key">键的名称</param>
        public string IniReadValue(string Section, string Key)
        {
            // The buffer holds 500 characters. Longer values are cut off when read.
            StringBuilder temp = new StringBuilder(500);
            // A missing key, section or file returns the default given here, not null.
            int i = GetPrivateProfileString(Section, Key, "", temp, 500, this.inipath);
            return temp.ToString();
        } 
    }
}
