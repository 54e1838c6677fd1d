using System;
using System.Windows;

namespace Monitor.Manager
{
    /// <summary>
    /// The program's entry (the tree holds no App class): opens the monitoring manager's main
    /// window and runs until it closes.
    /// </summary>
    public static class App
    {
        [STAThread]
        public static void Main()
        {
            Application app = new Application();
            app.Run(MainWindow.Instance(true));
        }
    }
}
