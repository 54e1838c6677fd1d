/*
 * Starts, finds and kills operating-system processes. Lookups and KillProcess search by process
 * name through Process.GetProcessesByName, which takes the name without the ".exe" extension, and
 * they treat an empty result as not found.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;

namespace Monitor.Common
{
    public class ProcessHelper
    {
        /// <summary>
        /// 启动进程
        /// </summary>
        /// <param name="filename"></param>
        /// <param name="arg"></param>
        public static Process StartProcess(string filename,string arg = "")
        {
            Process process = new Process();
            // With the default empty arg the file starts with no arguments, and the returned
            // Process lets the caller track or stop it.
            process.StartInfo = new ProcessStartInfo(filename, arg);
            process.Start();
            return process;
        }

    
        /// <summary>
        /// 判断进程是否在运行
        /// </summary>
        /// <param name="processname">进程名称</param>
        public static bool IsProcessRuning(string processname)
        {
            Process[] tmpProcess = Process.GetProcessesByName(processname);

            if (tmpProcess != null && tmpProcess.Length != 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        public static Process GetRunProcessByName(string processName)
        {
            Process[] tmpProcess = Process.GetProcessesByName(processName);

            if (tmpProcess != null && tmpProcess.Length != 0)
            {
                // When several processes share the name, this returns the first one in the array,
                // with no particular choice among them.
                return tmpProcess[0];
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// 通过进程名关闭进程
        /// </summary>
        /// <param name="process">进程名</param>
        public static bool KillProcess(string process)
        {
            Process[] tmpProcess = Process.GetProcessesByName(process);

            if (tmpProcess != null && tmpProcess.Length != 0)
            {
                foreach (var item in tmpProcess)
                {
                    // Kills every process with this name; a Kill that fails because the process has
                    // already exited or access is denied is skipped.
                    try
                    {
                        item.Kill();
                    }
                    catch (Win32Exception)
                    {
                    }
                    catch (InvalidOperationException)
                    {
                    }
                }
                // True means at least one matching process was found, not that every Kill
                // succeeded, because failures are swallowed above.
                return true;
            }
            else
            {
                return false;
            }
        }
    }
}
