using System;
using System.Windows;
using CommonApplication = Frame.CustomCommon.CommonApplication;

namespace ImageQualityWindow
{
    /// <summary>
    /// The image-quality window's program: reads the tool's settings and shows the window. LCT
    /// starts it as "LCT &lt;tag or language&gt; &lt;port&gt; &lt;Demo or blank&gt;" (061's tool button, 171's
    /// IsRestartImageQuality): the port of the device to work on, and "Demo" on the demo screen.
    /// </summary>
    public class App : Application
    {
        [STAThread]
        public static void Main(string[] args)
        {
            if (args.Length > 2)
            {
                CommonApplication.ConstValue.isLCTStartImage = true;
                // With no port chosen in LCT its empty argument drops out: "LCT <tag> Demo".
                CommonApplication.ConstValue.IsDemoTest = args[args.Length - 1] == "Demo";
                CommonApplication.ConstValue.DeviceName = args.Length > 3 || !CommonApplication.ConstValue.IsDemoTest ? args[2] : "";
            }
            ImageQualityWindow.MainWindow.ReadConfigFile();
            var app = new App();
            app.Run(new MainWindow());
        }
    }
}
