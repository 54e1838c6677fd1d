using System.Reflection;
using System.Threading;
using Nova.Monitoring.Common;
using Nova.Monitoring.MarsDataAcquisition;
using Nova.Monitoring.UI.MonitorManager;
using Xunit;

namespace Tests.MonitorManager
{
    [Collection("WinForms")]
    public class MonitorMainTests
    {
        [Fact]
        public void StopAndResumeMonitorDataSendReachTheReaderThroughTheCommandHandler()
        {
            using (var main = new MonitorMain(false))
            {
                var reader = (PhysicalScreenDataReader)typeof(MonitorMain).GetField("_reader", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(main);
                MethodInfo received = typeof(MonitorMain).GetMethod("OnCommandReceived", BindingFlags.NonPublic | BindingFlags.Instance);

                received.Invoke(main, new object[] { new Command { Code = CommandCode.StopMonitorDataSend, CommandText = string.Empty } });
                for (int i = 0; i < 200 && !reader.IsMonitorDataSendStopped; i++) { Thread.Sleep(25); }
                Assert.True(reader.IsMonitorDataSendStopped);

                received.Invoke(main, new object[] { new Command { Code = CommandCode.ResumeMonitorDataSend, CommandText = string.Empty } });
                for (int i = 0; i < 200 && reader.IsMonitorDataSendStopped; i++) { Thread.Sleep(25); }
                Assert.False(reader.IsMonitorDataSendStopped);
            }
        }
    }
}
