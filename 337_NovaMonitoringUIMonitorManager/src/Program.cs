/*
 * Starts the monitor window and sets up crash handling: exceptions unhandled on the UI thread or
 * elsewhere in the AppDomain are logged, written as a full-memory dump into the Log folder under
 * the current directory, and then the dumps there are pruned to the newest few.
 */
using System;
using System.Threading;
using System.IO;
using System.Windows.Forms;

using Log4NetLibrary;
using SyveTra.GigabitSystem.SystemConfig;
using System.Diagnostics;
using System.Linq;

namespace Nova.Monitoring.UI.MonitorManager
{
    static class Program
    {
        [STAThread]
        static void Main(string[] args)
        {
            _logService.Error("监控启动");
            // CatchException sends UI-thread exceptions to the ThreadException handler instead of
            // ending the process; WinForms accepts this only before any window is created, so it
            // must stay ahead of Application.Run.
            Application.SetUnhandledExceptionMode(UnhandledExceptionMode.CatchException);
            Application.ThreadException += new ThreadExceptionEventHandler(Application_ThreadException);
            AppDomain.CurrentDomain.UnhandledException += new UnhandledExceptionEventHandler(CurrentDomain_UnhandledException);
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            // No arguments, or a first argument equal to "true" in any letter case, pass true; any
            // other first argument passes false.
            if (args == null || args.Length == 0 || args[0].ToLower() == "true")
            {
                Application.Run(new MonitorMain(true)); 
            }
            else
            {
                Application.Run(new MonitorMain(false)); 
            }

        }

        /// <summary>
        /// 当前AppDomain中发生异常时触发的事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private static void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            if (e == null)
            {
                return;
            }
            var ex = e.ExceptionObject as Exception;
            if (ex != null)
            {
                var error = $"错误：{ex.Message} \r\n错误详情：{ex.StackTrace}";
                _logService.Error(error);
                // The dump name is M_ plus the local time to the second, e.g.
                // Log\M_yyyyMMdd_HHmmss.dmp; pruning runs after the dump is written.
                ExceptionHelper.TryDump($"{Path.Combine(Environment.CurrentDirectory, $"Log\\M_{DateTime.Now.ToString("yyyyMMdd_HHmmss")}.dmp")}", ExceptionHelper.Option.WithFullMemory);
                ClearDmpFile();
            }
        }
        /// <summary>
        /// 应用程序线程中发生未经处理的异常时触发的事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private static void Application_ThreadException(object sender, ThreadExceptionEventArgs e)
        {
            if (e == null || e.Exception == null)
            {
                return;
            }
            var error = $"错误：{e.Exception.Message} \r\n错误详情：{e.Exception.StackTrace}";
            _logService.Error(error);
            // Same name as the AppDomain handler, though here ".dmp" is appended after
            // Path.Combine; the result is the same.
            ExceptionHelper.TryDump($"{Path.Combine(Environment.CurrentDirectory, $"Log\\M_{DateTime.Now.ToString("yyyyMMdd_HHmmss")}")}.dmp", ExceptionHelper.Option.WithFullMemory);
            ClearDmpFile();
        }

        /// <summary>
        /// Static initializer, so the logger exists before Main first logs.
        /// </summary>
        private static ILogService _logService = new FileLogService(typeof(Program));

        /// <summary>
        /// 清除dmp文件
        /// </summary>
        /// <param name="remainFileMaxCount">保留数量</param>
        private static void ClearDmpFile(int remainFileMaxCount = 2)
        {
            try
            {
                var backPath = Path.Combine(Environment.CurrentDirectory, "Log");
                if (!Directory.Exists(backPath))
                {
                    return;
                }
                var dirInfo = new DirectoryInfo(backPath);

                var files = dirInfo.GetFiles("*.dmp");
                // With the default of 2, two or fewer dumps are left untouched.
                if (files == null || files.Length == 0
                    || files.Length <= remainFileMaxCount) //只保留remainFileMaxCount个dmp文件
                {
                    return;
                }
                //按创建循序排序
                var filesList = files.OrderByDescending(m => m.CreationTime).ToList();
                //从第remainFileMaxCount个文件开始，删除
                foreach (var item in filesList)
                {
                    // Index above remainFileMaxCount - 1 means past the newest ones; for 5 files
                    // sorted newest first, indices 2, 3 and 4 are deleted.
                    if (filesList.IndexOf(item) > remainFileMaxCount - 1)
                    {
                        File.Delete(item.FullName);

                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are written to ErrLog.txt rather than rethrown, so cleanup cannot raise a
                // new exception inside the crash handlers.
                LogHelper.WriteLog($"MonitorManager->ClearDmpFile,Error:{ex.ToString()}", "ErrLog.txt");
            }

        }
    }


}
