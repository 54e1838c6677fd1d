using System;
using Monitor.BLL.BaseService;
using Monitor.BLL.Communicate;
using Monitor.RPC.MonitorOldWCF;
using Nova.Monitoring.Common;
using Xunit;
using Client = Tests.MonitorRPCMonitorOldWCF.DataEngineTests.Client;

namespace Tests.MonitorBLLCommunicate
{
    public class MonitorBLLCommunicateTests
    {
        [Fact]
        public void TheLctsCommandsAreAnsweredAndTheMonitorsDataReachesIt()
        {
            Client lct = new Client();
            DataEngine.Current.Login(lct, "LCT");
            DataEngine.Current.Register(lct, new[] { "*" });
            try
            {
                new CommandService();
                DataEngine.Current.ReceiveCommand(new Command { Code = CommandCode.HeartBits });
                DataEngine.Current.ReceiveCommand(new Command { Code = CommandCode.ViewMonitoringUI, CommandText = "OpenMonitoring" });
                DataEngine.Current.ReceiveCommand(new Command { Code = CommandCode.SetManualBright, CommandText = "80" });
                MonitorCommandSender.Current.SendData("BrightConfigSaveResult", "SN1|True|7");

                Assert.Equal(new[] { "Null", "ViewMonitoringUI", "BrightConfigSaveResult=SN1|True|7" }, lct.Received);
            }
            finally
            {
                DataEngine.Current.Logout(lct);
            }
        }
    }
}
