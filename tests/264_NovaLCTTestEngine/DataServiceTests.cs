using System;
using System.IO;
using Nova.LCTTest.Engine;
using SyveTra.GigabitSystem.Common;
using Xunit;

namespace Tests.LCTTestEngine
{
    public class DataServiceTests
    {
        private static string LogText()
        {
            string file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Log", "SystemLog_" + DateTime.Now.ToString("yyyy-MM-dd") + ".log");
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
            var service = new DataService();
            service.CompleteHitScreenStep(new TestScreenResult { ErrorCode = 1, Description = failed });
            service.CompleteHitScreenStep(new TestScreenResult { ErrorCode = 2, Description = other });
            string log = LogText();
            Assert.Contains("[DEBUG] 失败，" + failed, log);
            Assert.DoesNotContain(other, log);
        }
    }
}
