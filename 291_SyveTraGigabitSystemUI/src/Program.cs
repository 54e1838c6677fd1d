/*
 * Starts the Windows Forms app with visual styles and default text rendering, then runs Form1 as
 * the main window until it closes.
 */
using System;
using System.Windows.Forms;
namespace SyveTra.GigabitSystem.UI
{
    static class Program
    {
        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new Form1());
        }
    }
}
