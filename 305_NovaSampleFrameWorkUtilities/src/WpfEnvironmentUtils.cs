/*
 * Process-level helpers for a WPF app. They find the executable's folder, shut down the WPF
 * Application, end the process, or kill it by image name through taskkill. RunCmd starts cmd.exe
 * with redirected streams and returns its standard output.
 */
using Controls.MessageBox;
using Common.Log;
using System;
using System.Diagnostics;
using System.Windows;
using System.IO;

namespace Nova.SampleFrameWork.Utilities
{
    public class WpfEnvironmentUtils
    {
        /// <summary>
        /// 获取程序当前路径
        /// </summary>
        /// <returns></returns>
        public static string GetAppStartupPath()
        {
            // Uses the main module's file path, so the result is the executable's folder, not the
            // current working directory.
            return Path.GetDirectoryName(Process.GetCurrentProcess().MainModule.FileName);
        }

        /// <summary>
        /// 程序退出
        /// </summary>
        public static void ApplicationQuit()
        {
            // Shutdown is only requested when a WPF Application object exists. Otherwise the call
            // does nothing.
            if(Application.Current != null)
            {
                Application.Current.Shutdown();
            }
        }
        /// <summary>
        /// 退出程序
        /// </summary>
        public static void Exit()
        {
            Environment.Exit(0);
        }

        /// <summary>
        /// 杀掉当前进程
        /// </summary>
        public static void KillProcess()
        {
            try
            {
                //得到当前运行的进程名
                String name = System.Diagnostics.Process.GetCurrentProcess().MainModule.FileName;
                // The image name is the last backslash-separated part of the path. For example,
                // C:\apps\Tool.exe becomes taskkill /im "Tool.exe" /f, which force-ends every
                // process with that image name, not only this one.
                string[] names = name.Split('\\');
                RunCmd("taskkill /im \"" + names[names.Length - 1] + "\" /f ");
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("WpfEnvironmentUtils.KillProcess", ex);
                NovaMessageBox.Show(ex.Message, NovaMessageBoxImage.Error);

            }
            // Environment.Exit runs even after a failure that was logged and shown to the user.
            // Whether or not taskkill worked, the process still tries to end.
            Environment.Exit(0);
        }
        /// <summary>
        /// 根据进程名杀程序
        /// </summary>
        /// <param name="processName"></param>
        private static void KillProcess(string processName)
        {
            try
            {
                Process[] MyProcess = System.Diagnostics.Process.GetProcessesByName(processName);              
                foreach (var item in MyProcess)
                {
                    if (item.CloseMainWindow() == false)
                    {
                        item.Kill();
                    }
                }
            }   
            catch (Exception ex)
            {
                LogHelper.WriteLog("WpfEnvironmentUtils.KillProcess", ex);
                NovaMessageBox.Show(ex.Message, NovaMessageBoxImage.Error);
            }
        }
        /// <summary>
        /// 运行cmd
        /// </summary>
        /// <param name="command"></param>
        /// <returns></returns>
        public static string RunCmd(string command)
        {
            //获取cmd窗口的输出信息
            Process p = new Process();
            //设置要启动的应用程序
            p.StartInfo.FileName = "cmd.exe";
            //是否使用操作系统shell启动
            p.StartInfo.Arguments = "/c " + command;
            // UseShellExecute must be false for the standard streams to be redirected.
            p.StartInfo.UseShellExecute = false;
            //接受来自调用程序的输入信息
            p.StartInfo.RedirectStandardInput = true;
            //输出信息
            p.StartInfo.RedirectStandardOutput = true;
            //输出错误
            p.StartInfo.RedirectStandardError = true;
            //不显示程序窗口
            p.StartInfo.CreateNoWindow = true;
            //启动程序
            p.Start();
            p.BeginErrorReadLine();
            // ReadToEnd blocks until cmd closes its output, normally when the command finishes.
            // Standard error is read asynchronously and not captured, so only standard output is
            // returned.
            string output = p.StandardOutput.ReadToEnd();
            p.Dispose();
            return output;
        }
    }
}
