using System;
using System.IO;
using Nova.LCTTest.Engine;
using SyveTra.GigabitSystem.Common;
using Xunit;

namespace Tests.LCTTestEngine
{
    // The cache proxy turns the system log off for the process: these run one at a time.
    [Collection("WinForms")]
    public class DataServiceTests
    {
        private static string LogText(DateTime day)
        {
            string file = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "SyveTra 2012", "Config", "LogInfo", "SystemLog_" + day.ToString("yyyy-MM-dd") + ".log");
            if (!File.Exists(file))
                return "";
            using (var stream = new FileStream(file, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            using (var reader = new StreamReader(stream))
                return reader.ReadToEnd();
        }

        [Fact]
        public void OnlyErrorCodeOneIsLoggedAsAFailure()
        {
            string failed = "264-failed-" + Guid.NewGuid().ToString("N");
            string other = "264-other-" + Guid.NewGuid().ToString("N");
            SyveTra.GigabitSystem.Log.SystemLogCtrl.LogEnable = true;
            var service = new DataService();
            DateTime before = DateTime.Now;
            service.CompleteHitScreenStep(new TestScreenResult { ErrorCode = 1, Description = failed });
            service.CompleteHitScreenStep(new TestScreenResult { ErrorCode = 2, Description = other });
            // The day's file is the one of the write's day, which may be the day after the start.
            string log = LogText(before) + LogText(DateTime.Now);
            Assert.Contains("[DEBUG] 失败，" + failed, log);
            Assert.DoesNotContain(other, log);
        }
    }
}
