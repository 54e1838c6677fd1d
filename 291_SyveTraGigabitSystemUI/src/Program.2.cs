/*
 * Starts the program on an STA thread, setting visual styles and text rendering before any form
 * exists, then runs Form1's message loop until it closes.
 */
using System;
using System.Windows.Forms;
using SyveTra.Message.Client;
using Nova.Equipment.Protocol.TGProtocol;
using Nova.Message.Common;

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
