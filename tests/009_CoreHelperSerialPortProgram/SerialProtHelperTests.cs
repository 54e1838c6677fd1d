using System;
using System.IO;
using CoreHelper.SerialPortProgram;
using Xunit;

namespace Tests.CoreHelperSerialPortProgram
{
    public class SerialProtHelperTests
    {
        [Fact]
        public void TextBecomesItsBytes()
        {
            Assert.Equal(new byte[] { 0x41, 0x42, 0x30 }, new SerialProtHelper().StringToHexByteArray("AB0"));
        }

        [Fact]
        public void PortThatCannotOpenGivesNullLogsAndSendsNothing()
        {
            string portName = "/dev/no-such-port-" + Guid.NewGuid().ToString("N");
            var helper = new SerialProtHelper();
            DateTime before = DateTime.Now;

            Assert.Null(helper.InitSerialPort(portName, 9600));
            Assert.False(helper.SendData(new byte[] { 1 }));
            helper.ClosePort();

            // The day's file is the one of the write's day, which may be the day after the start.
            Func<DateTime, string> log = day =>
            {
                string file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Log", "Log", day.ToString("yyyy-MM-dd") + ".log");
                return File.Exists(file) ? File.ReadAllText(file) : "";
            };
            Assert.Contains("串口初始化失败：", log(before) + log(DateTime.Now));
        }
    }
}
