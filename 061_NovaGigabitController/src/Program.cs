using System;
using System.Windows.Forms;
using Nova.Diagnostics;

namespace Nova.GigabitController
{
    /// <summary>
    /// Starts the controller with FormMain as its main window. FormMain's load hooks
    /// ExceptionHandle.UIExceptionEvent but installs only the non-UI handler: the UI-thread
    /// handler must be installed here, before the first window is created.
    /// </summary>
    internal static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            ExceptionHandle.InitializeUIThreadExceptionHandler();
            Application.Run(new FormMain());
        }
    }
}
