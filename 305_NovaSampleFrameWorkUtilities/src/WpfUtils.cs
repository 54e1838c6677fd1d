/*
 * Returns the folder of the running executable's main module file.
 */
using System.Diagnostics;
using System.IO;

namespace Nova.SampleFrameWork.Utilities
{
    public class WpfUtils
    {
        /// <summary>
        /// 获取程序当前路径
        /// </summary>
        /// <returns></returns>
        public static string GetAppStartupPath()
        {
            return Path.GetDirectoryName(Process.GetCurrentProcess().MainModule.FileName);
        }
    }
}
