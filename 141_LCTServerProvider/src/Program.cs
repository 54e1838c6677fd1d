using System;
using System.Windows.Forms;
using System.Security.Principal;
using System.Diagnostics;
using System.Reflection;
using log4net;
using System.Runtime.ExceptionServices;
using  SyveTra.Message.Server;

namespace LCTServerProvider
{
    static class Program
    {
        static readonly ILog logger = LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        static void Main()
        {
            try
            {               
                // Any other process with the same name and executable path counts as a running instance; this one
                // exits with code 1.
                if (RunningInstance() != null)
                {
                    Environment.Exit(1);
                }                

                // Must run before any form is created. It routes UI-thread exceptions to
                // ThreadException instead of ending the process.
                Application.SetUnhandledExceptionMode(UnhandledExceptionMode.CatchException);
                Application.ThreadException += new System.Threading.ThreadExceptionEventHandler(Application_ThreadException);
                AppDomain.CurrentDomain.UnhandledException += CurrentDomain_UnhandledException;
                // Fires for every thrown exception, including ones caught later, so the log also
                // holds handled errors.
                AppDomain.CurrentDomain.FirstChanceException += CurrentDomain_FirstChanceException;
                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);
                WindowsIdentity winIdentity = WindowsIdentity.GetCurrent();          
                WindowsPrincipal principle = new WindowsPrincipal(winIdentity);

                Application.Run(new FrmMain());
            }
            catch (Exception ex)
            {
                // Startup failures, and any exception escaping Application.Run, are only logged
                // before Main returns.
                logger.Error("服务启动异常", ex);
            }
        }

        /// <summary>
        /// 托管代码异常
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private static void CurrentDomain_FirstChanceException(object sender, FirstChanceExceptionEventArgs e)
        {
            logger.Error("托管代码异常(FirstChanceException);", e.Exception);
        }

        /// <summary>
        /// 应用程序域异常
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        static void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {

            logger.Error("应用程序域异常(CurrentDomain_UnhandledException),软件即将重启:", (Exception)e.ExceptionObject);
            // Shuts this instance down and starts a new one, so a crash restarts the server.
            Application.Restart();          
        }

        /// <summary>
        /// 应用程序异常
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private static void Application_ThreadException(object sender, System.Threading.ThreadExceptionEventArgs e)
        {
            logger.Error("应用程序异常(Application_ThreadException),软件即将重启:", e.Exception);
            Application.Restart();
        }

        /// <summary>
        /// 防止程序重复运行
        /// </summary>
        /// <returns></returns>
        public static Process RunningInstance()
        {
            // Returns the first other process sharing this process name and executable path, or null if there is none.
            Process current = Process.GetCurrentProcess();
            Process[] processes = Process.GetProcessesByName(current.ProcessName);
            //遍历正在有相同名字运行的例程
            foreach (Process process in processes)
            {
                //忽略现有的例程
                if (process.Id != current.Id)
                {
                    //确保例程从EXE文件运行
                    if (Assembly.GetExecutingAssembly().Location.Replace("/", "\\") == process.MainModule.FileName)
                    {
                        //返回另一个例程实例
                        return process;
                    }
                }
            }
            //没有其他的例程   
            return null;
        } 
    }
}
