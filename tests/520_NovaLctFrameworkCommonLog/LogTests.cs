using System;
using System.IO;
using Nova.Lct.Framework.Common.Log;
using Xunit;

namespace Tests.NovaLctFrameworkCommonLog
{
    public class LogTests
    {
        [Fact]
        public void WritesLevelAndExceptionToTheDaysFile()
        {
            string msg = "boom-" + Guid.NewGuid();
            Log.LogException(new InvalidOperationException(msg));
            string file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Log", "Log_" + DateTime.Now.ToString("yyyy-MM-dd") + ".log");
            string log = File.ReadAllText(file);
            Assert.Contains("[ERROR] System.InvalidOperationException: " + msg, log);
        }
    }
}
