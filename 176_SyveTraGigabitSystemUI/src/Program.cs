/*
 * Entry point: turns on visual styles and sets the text rendering default, both before any window
 * exists, then runs Form_ProfessorSetting as the main form until it closes.
 */
using System;
using System.Windows.Forms;

namespace SyveTra.GigabitSystem.UI
{
        internal static class Program
        {
            /// <summary>
            /// The main entry point for the application.
            /// </summary>
            [STAThread]
            static void Main()
            {
                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);
                Application.Run(new Form_ProfessorSetting());
            }
        }
}
