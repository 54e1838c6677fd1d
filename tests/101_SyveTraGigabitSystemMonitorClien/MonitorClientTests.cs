using System;
using System.IO;
using System.Reflection;
using System.Threading;
using Nova.Lct.Framework.Common.Config;
using Nova.Monitoring.Common;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.HWConfigAccessor;
using SyveTra.GigabitSystem.MonitorClientManager;
using Xunit;

namespace Tests.MonitorClientManager
{
    public class MonitorClientTests : IDisposable
    {
        static MonitorClientTests()
        {
            // The client's liveness timer reads this setting every 3 s.
            Config.SetSetting("MonitorCallbackTime", "30");
        }

        /// <summary>The client a test made (its reconnect and liveness timers, a save's watchdog) ends with the test.</summary>
        public void Dispose()
        {
            MonitorClient.Instance().Dispose();
        }

        // Hands a command to the client as the monitor would send it.
        private static void FromMonitor(Command command)
        {
            typeof(MonitorClient).GetMethod("dataClient_CommandReceived", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(MonitorClient.Instance(), new object[] { command });
        }

        private static void WaitFor(Func<bool> done)
        {
            for (int i = 0; i < 200 && !done(); i++)
            {
                Thread.Sleep(25);
            }
        }

        // Sends one screen (sender SN made of hex16, on port, screen index 0) with a saved mode file.
        private static string Screen(string hex16, string port, string savedType)
        {
            string folder = ConstValue.BRIGHT_ADJUST_TOOL_CONFIG_FOLDER
                + $"{hex16.Substring(0, 4)}-{hex16.Substring(4, 4)}-{hex16.Substring(8, 4)}-{hex16.Substring(12, 4)}" + "\\Screen1";
            Directory.CreateDirectory(folder);
            File.WriteAllText(folder + "\\AdjustTypeNew.txt", savedType);
            string sn = hex16 + "-1";
            FromMonitor(new Command
            {
                Code = CommandCode.ScreenBaseInfoListToLCT,
                CommandText = "[{\"Sn\":\"" + sn + "\",\"Commport\":\"" + port + "\",\"LedIndexOfCom\":0}]"
            });
            WaitFor(() => MonitorClient.Instance().GetSN(port, 0) == sn);
            return folder;
        }

        [Fact]
        public void ScreenListFromMonitor_GivesEachScreenItsFolderAndSavedMode()
        {
            var client = MonitorClient.Instance();
            string folder = Screen("A1B2C3D4E5F60101", "COM101A", "False|1|3");

            Assert.Equal("A1B2C3D4E5F60101-1", client.GetSN("COM101A", 0));
            Assert.Equal(3, client.GetConfigAdjustType("COM101A", 0));
            Assert.Equal(Path.Combine(folder, "ClrTempFile.clrtemp"), client.GetConfigPath("COM101A", 0, (int)BrightAdjustType.ClrTempBright));
            Assert.Equal(Path.Combine(folder, "LowBrightTableFile.lowbri"), client.GetConfigPath("COM101A", 0, (int)BrightAdjustType.LowBrightTable));
            Assert.Equal(string.Empty, client.GetConfigPath("COM101A", 0, (int)BrightAdjustType.ManualBright));
        }

        [Fact]
        public void AdjustChanged_SwapsModeGroupsAndSavesThem()
        {
            var client = MonitorClient.Instance();
            string folder = Screen("A1B2C3D4E5F60102", "COM101B", "False|1|3");

            client.AdjustChanged("COM101B", 0);

            Assert.Equal(1, client.GetConfigAdjustType("COM101B", 0));
            Assert.Equal("True|3|1", File.ReadAllText(folder + "\\AdjustTypeNew.txt"));
        }

        [Fact]
        public void SaveAdjustConfig_SavesNewModeAndQueuesCommand()
        {
            var client = MonitorClient.Instance();
            string folder = Screen("A1B2C3D4E5F60103", "COM101C", "0");

            bool queued = client.SaveAdjustConfig("A1B2C3D4E5F60103-1", BrightAdjustType.ManualBright, "{}", false, null);

            Assert.True(queued);
            Assert.Equal("False|0|3", File.ReadAllText(folder + "\\AdjustTypeNew.txt"));
        }

        [Fact]
        public void AcquisitionConfigFromMonitor_RaisesOnSendAcquisitionConfig()
        {
            var client = MonitorClient.Instance();
            LedAcquisitionConfig got = null;
            EventHandler<SendAcquisitionConfigEventArgs> handler = (s, e) => got = e.ConfigInfo;
            client.OnSendAcquisitionConfig += handler;
            try
            {
                FromMonitor(new Command { Code = CommandCode.SendAcquisitionConfigInfo, CommandText = "{}" });
                WaitFor(() => got != null);
            }
            finally
            {
                client.OnSendAcquisitionConfig -= handler;
            }
            Assert.NotNull(got);
        }
    }
}
