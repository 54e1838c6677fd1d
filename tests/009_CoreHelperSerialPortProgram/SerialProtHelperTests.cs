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

            Assert.Null(helper.InitSerialPort(portName, 9600));
            Assert.False(helper.SendData(new byte[] { 1 }));
            helper.ClosePort();

            string log = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Log", "Log", DateTime.Now.ToString("yyyy-MM-dd") + ".log");
            Assert.Contains("串口初始化失败：", File.ReadAllText(log));
        }
    }
}
