using System;
using System.IO;
using SyveTra.GigabitSystem.Log;
using Xunit;

namespace Tests.SyveTraGigabitSystemLog
{
    public class SystemLogCtrlTests
    {
        private static string TodaysLog()
        {
            string file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Log", "SystemLog_" + DateTime.Now.ToString("yyyy-MM-dd") + ".log");
            return File.Exists(file) ? File.ReadAllText(file) : "";
        }

        [Fact]
        public void WritesLevelAndMessageOnlyWhileEnabled()
        {
            string on = "on-" + Guid.NewGuid();
            string off = "off-" + Guid.NewGuid();
            SystemLogCtrl.Error(on);
            SystemLogCtrl.LogEnable = false;
            try
            {
                SystemLogCtrl.Error(off);
            }
            finally
            {
                SystemLogCtrl.LogEnable = true;
            }
            string log = TodaysLog();
            Assert.Contains("[ERROR] " + on, log);
            Assert.DoesNotContain(off, log);
        }
    }
}
