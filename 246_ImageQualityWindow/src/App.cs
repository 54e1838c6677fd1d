using System;
using System.Windows;
using CommonApplication = Frame.CustomCommon.CommonApplication;

namespace ImageQualityWindow
{
    /// <summary>
    /// The image-quality window's program: reads the tool's settings and shows the window. LCT
    /// starts it with the port name of the device to work on.
    /// </summary>
    public class App : Application
    {
        [STAThread]
        public static void Main(string[] args)
        {
            if (args.Length > 0 && !string.IsNullOrEmpty(args[0]))
            {
                CommonApplication.ConstValue.isLCTStartImage = true;
                CommonApplication.ConstValue.DeviceName = args[0];
            }
            ImageQualityWindow.MainWindow.ReadConfigFile();
            var app = new App();
            app.Run(new MainWindow());
        }
    }
}
