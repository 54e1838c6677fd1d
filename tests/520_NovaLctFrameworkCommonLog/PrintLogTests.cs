using System;
using System.IO;
using Nova.Lct.Framework.Common.Log;
using Xunit;

namespace Tests.NovaLctFrameworkCommonLog
{
    public class PrintLogTests
    {
        [Fact]
        public void LinesGoToTheDaysFileWithTheirLevel()
        {
            string marker = Guid.NewGuid().ToString("N");
            PrintLog.LogInfo("shown " + marker);
            PrintLog.LogError("failed " + marker);

            string file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Log", "PrintLog_" + DateTime.Now.ToString("yyyy-MM-dd") + ".log");
            string[] lines = Array.FindAll(File.ReadAllLines(file), l => l.Contains(marker));
            Assert.Equal(2, lines.Length);
            Assert.EndsWith("[INFO] shown " + marker, lines[0]);
            Assert.EndsWith("[ERROR] failed " + marker, lines[1]);
        }
    }
}
