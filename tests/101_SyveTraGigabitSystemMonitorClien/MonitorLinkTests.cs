using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using Newtonsoft.Json.Linq;
using Nova.Lct.Framework.Common.Config;
using Nova.Monitoring.Common;
using SyveTra.GigabitSystem.MonitorClientManager;
using Xunit;

namespace Tests.MonitorClientManager
{
    [Collection("WinForms")]
    public class MonitorLinkTests
    {
        private static string Read(string file)
        {
            if (!File.Exists(file))
            {
                return string.Empty;
            }
            using (FileStream stream = new FileStream(file, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            {
                return new StreamReader(stream).ReadToEnd();
            }
        }

        private static bool WaitFor(Func<bool> done)
        {
            for (int i = 0; i < 240 && !done(); i++)
            {
                Thread.Sleep(250);
            }
            return done();
        }

        /// <summary>
        /// The monitor program from out/MonitorManager/ in a process of its own, in the folder given (its log
        /// there), on the monitoring server's port given.
        /// </summary>
        internal static Process StartMonitor(string folder, string port)
        {
            DirectoryInfo root = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
            while (!File.Exists(Path.Combine(root.FullName, "out", "MonitorManager", "NovaMonitorManager.exe")))
            {
                root = root.Parent;
            }
            ProcessStartInfo info = new ProcessStartInfo("mono", "\"" + Path.Combine(root.FullName, "out", "MonitorManager", "NovaMonitorManager.exe") + "\" False")
            {
                WorkingDirectory = folder,
                UseShellExecute = false
            };
            info.EnvironmentVariables["MONO_IOMAP"] = "all";
            info.EnvironmentVariables["MONITORING_SERVER_PORT"] = port;
            return Process.Start(info);
        }

        internal static string FreePort()
        {
            TcpListener free = new TcpListener(IPAddress.Loopback, 0);
            free.Start();
            string port = ((IPEndPoint)free.LocalEndpoint).Port.ToString();
            free.Stop();
            return port;
        }

        /// <summary>
        /// The controller's monitoring client (a MonitorClient of its own) joins the monitor on the port given as
        /// OpenMonitor does.
        /// </summary>
        private static MonitorClient Join(string port)
        {
            string previous = Environment.GetEnvironmentVariable("MONITORING_SERVER_PORT");
            Environment.SetEnvironmentVariable("MONITORING_SERVER_PORT", port);
            try
            {
                MonitorClient client = (MonitorClient)Activator.CreateInstance(typeof(MonitorClient), true);
                client.OpenMonitor(false);
                return client;
            }
            finally
            {
                Environment.SetEnvironmentVariable("MONITORING_SERVER_PORT", previous);
            }
        }

        /// <summary>
        /// Ends what a test's client leaves: the client (its timers and link), then the broker that it started in this
        /// process when the monitor that ran it went (RTClient logs in again and, finding none, starts one).
        /// </summary>
        private static void End(MonitorClient client)
        {
            client?.Dispose();
            FieldInfo listener = typeof(RTClient).Assembly.GetType("Nova.Monitoring.Common.MonitoringServer").GetField("_listener", BindingFlags.Static | BindingFlags.NonPublic);
            ((TcpListener)listener.GetValue(null))?.Stop();
            listener.SetValue(null, null);
        }

        /// <summary>
        /// The monitor program from out/MonitorManager/ in a process of its own, on a port of its own:
        /// the controller's monitoring client (a MonitorClient of its own) joins it as OpenMonitor does,
        /// its command reaches the monitor's handler, its export request is answered, and the code the
        /// main program sends as it closes (47, LCTExit) ends the monitor.
        /// </summary>
        [Fact]
        public void MonitorTakesTheControllersCommand_AnswersTheExport_AndEndsOnLCTExit()
        {
            Config.SetSetting("MonitorCallbackTime", "30");
            string port = FreePort();
            string folder = Path.Combine(Path.GetTempPath(), "MonitorLink" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            string log = Path.Combine(folder, "Log", "Monitor_" + DateTime.Now.ToString("yyyyMMdd") + ".log");
            using (Process monitor = StartMonitor(folder, port))
            {
                MonitorClient client = null;
                try
                {
                    Assert.True(WaitFor(() => Read(log).Contains("monitoring client login=True")), Read(log));
                    client = Join(port);

                    Assert.True(client.SendCommand((int)CommandCode.StopMonitorDataSend, string.Empty, null));
                    Assert.True(WaitFor(() => Read(log).Contains("Command received: StopMonitorDataSend")), Read(log));

                    string export = client.ExecuteCommand((int)CommandCode.ExportMonitorDataToLCT, string.Empty);
                    Assert.NotNull(JObject.Parse(export)["topologyData"]);

                    client.SendCommand(47, string.Empty, null);
                    Assert.True(monitor.WaitForExit(60000), Read(log));
                }
                finally
                {
                    End(client);
                    if (!monitor.HasExited)
                    {
                        monitor.Kill();
                        monitor.WaitForExit();
                    }
                    Directory.Delete(folder, true);
                }
            }
        }

        /// <summary>
        /// The monitor ended (its process killed) and started again while the controller's monitoring client
        /// is linked, without the user opening it: the client hears it come back (Online) and its commands
        /// reach the new monitor.
        /// </summary>
        [Fact]
        public void MonitorEndedAndStartedAgain_IsFoundAgainWithoutOpeningIt()
        {
            Config.SetSetting("MonitorCallbackTime", "30");
            string port = FreePort();
            string folder = Path.Combine(Path.GetTempPath(), "MonitorLink" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            string log = Path.Combine(folder, "Log", "Monitor_" + DateTime.Now.ToString("yyyyMMdd") + ".log");
            Process monitor = StartMonitor(folder, port);
            MonitorClient client = null;
            try
            {
                Assert.True(WaitFor(() => Read(log).Contains("monitoring client login=True")), Read(log));
                client = Join(port);
                FieldInfo back = typeof(MonitorClient).GetField("_isNotifySystemDemo", BindingFlags.Instance | BindingFlags.NonPublic);

                monitor.Kill();
                monitor.WaitForExit();
                monitor.Dispose();
                monitor = StartMonitor(folder, port);

                Assert.True(WaitFor(() => (bool)back.GetValue(client)));
                Assert.True(client.SendCommand((int)CommandCode.StopMonitorDataSend, string.Empty, null));
                Assert.True(WaitFor(() => Read(log).Contains("Command received: StopMonitorDataSend")), Read(log));
            }
            finally
            {
                End(client);
                if (!monitor.HasExited)
                {
                    monitor.Kill();
                    monitor.WaitForExit();
                }
                monitor.Dispose();
                Directory.Delete(folder, true);
            }
        }
    }
}
