/*
 * Routes unhandled exceptions from worker threads and from the Windows Forms UI thread to two
 * handlers. Each handler joins the message, type name and stack trace into one text and writes it
 * to Trace. It then passes that text to an optional callback, or shows a message box if no
 * callback is set. Worker-thread failures end with the process killed once the callback or box
 * returns. UI-thread failures end the process only when the default dialog returns Abort.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;
using System.Security.Permissions;
using System.Threading;

namespace Nova.Diagnostics
{
    /// <summary>
    /// 处理软件中异常.
    /// </summary>
    public class ExceptionHandle
    {
        /// <summary>
        /// Callers need the ControlAppDomain permission under code access security, because the
        /// method subscribes to an AppDomain-wide event.
        /// </summary>
        [SecurityPermissionAttribute(SecurityAction.Demand, Flags = SecurityPermissionFlag.ControlAppDomain)]
        public static void InitializeNonUIUnhandledExceptionHandler()
        {
            AppDomain.CurrentDomain.UnhandledException += new UnhandledExceptionEventHandler(OnNonUIExceptionHandler);
        }

        public static void InitializeUIThreadExceptionHandler()
        {
            // Must run before the application creates its first window; otherwise Windows Forms
            // throws InvalidOperationException.
            Application.SetUnhandledExceptionMode(UnhandledExceptionMode.CatchException);
            Application.ThreadException += new ThreadExceptionEventHandler(OnUIExceptionHandler);
        }

        /// <summary>
        /// Handlers receive the text built by the handlers below, so they need not format the
        /// exception again.
        /// </summary>
        public delegate void ExceptionEventHandler(object sender, Exception e,string ExceptionText);
        /// <summary>
        /// 发生Exception时被调用
        /// </summary>
        public static ExceptionEventHandler NonUIExceptionEvent = null;
        /// <summary>
        /// When set, replaces the default Abort/Retry/Ignore box for UI-thread exceptions; the
        /// process keeps running unless the callback ends it.
        /// </summary>
        public static ExceptionEventHandler UIExceptionEvent = null;

        /// <summary>
        /// 非UI线程未处理异常,记录后结束进程
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args"></param>
        private static void OnNonUIExceptionHandler(Object sender, UnhandledExceptionEventArgs args)
        {
            Exception ex = (Exception)args.ExceptionObject;
            string errorText = "Exception:" + ex.Message + "\r\n" + ex.GetType().ToString() + "\r\nStack Trace:\r\n" + ex.StackTrace.ToString();

            Trace.WriteLine(errorText);

            if (NonUIExceptionEvent != null)
            {
                NonUIExceptionEvent(sender, ex,errorText);
            }
            else
            {
                System.Windows.Forms.MessageBox.Show(errorText, "Error", MessageBoxButtons.OK);
            }

            // Runs only after the callback or message box returns, so any reporting must finish
            // synchronously inside the callback.
            Process.GetCurrentProcess().Kill();
        }

        private static void OnUIExceptionHandler(object sender, ThreadExceptionEventArgs args)
        {
            Exception ex = args.Exception;
            string errorText = "Exception:" + ex.Message + "\r\n" + ex.GetType().ToString() + "\r\nStack Trace:\r\n" + ex.StackTrace.ToString();

            Trace.WriteLine(errorText);
            if (UIExceptionEvent != null)
            {
                UIExceptionEvent(sender, ex,errorText);
            }
            else
            {
                // Retry and Ignore both return here and let the message loop go on; only Abort
                // ends the process.
                if (System.Windows.Forms.MessageBox.Show(errorText, "Error", MessageBoxButtons.AbortRetryIgnore) == DialogResult.Abort)
                {
                    //直接杀掉当前进程
                    Process.GetCurrentProcess().Kill();
                }
            }
        }
    }
}
