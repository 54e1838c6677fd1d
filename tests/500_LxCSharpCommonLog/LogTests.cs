using System;
using System.IO;
using Xunit;
using LxLog = Lx.CSharp.Common.Log.Log;

namespace Tests.LxCSharpCommonLog
{
    public class LogTests
    {
        private static string TodaysLog()
        {
            string file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Log", DateTime.Now.ToString("yyyyMMdd") + ".log");
            return File.Exists(file) ? File.ReadAllText(file) : "";
        }

        [Fact]
        public void InfoAndExceptionsGoToTheDaysFile()
        {
            string info = "info-" + Guid.NewGuid();
            string error = "error-" + Guid.NewGuid();
            LxLog.LogInfo(info);
            LxLog.LogException(new InvalidOperationException(error));
            string log = TodaysLog();
            Assert.Contains("Info  " + info, log);
            Assert.Contains("Error System.InvalidOperationException: " + error, log);
        }
    }
}
