using System;
using Nova.FuncCard.UI;
using SyveTra.GigabitSystem.Common;
using Xunit;

namespace Tests.NovaFuncCard
{
    public class FuncCardHelpersTests
    {
        [Fact]
        public void BcdAndHexConversions()
        {
            Assert.Equal(42, CommonUtils.BCD2INT(0x42));
            Assert.Equal(0x59, CommonUtils.INT2BCD(59));
            Assert.Equal(new byte[] { 0x0A, 0x1B, 0xFF }, CommonUtils.HexStringToByteArray("0A 1B ff"));
            Assert.Equal("0A 1B FF ", CommonUtils.ByteArrayToHexString(new byte[] { 0x0A, 0x1B, 0xFF }));
            // The three-argument form reads count bytes from index.
            Assert.Equal("1B FF ", CommonUtils.ByteArrayToHexString(new byte[] { 0x0A, 0x1B, 0xFF }, 1, 2));
        }

        [Fact]
        public void DeviceAddressLabels()
        {
            string node = StaticValueInfo.TreeViewNodeStr[2];
            Assert.Equal("COM3-" + node + " 1", SaticFunction.GetOutDeviceAddr("COM3", 0, 1, 0, null, NSCardType.GTFCCTRLCARD1));
            Assert.Equal("COM3-" + StaticValueInfo.TreeViewNodeStr[0] + " 1-" + StaticValueInfo.TreeViewNodeStr[1] + " 2-" + node + " 3",
                SaticFunction.GetOutDeviceAddr("COM3", 0, 1, 2, "", NSCardType.FunctionCard));
            Assert.Equal("COM3-" + StaticValueInfo.TreeViewNodeStr[0] + " 1-" + StaticValueInfo.TreeViewNodeStr[1] + " 2-Roof",
                SaticFunction.GetOutDeviceAddr("COM3", 0, 1, 2, "Roof", NSCardType.FunctionCard));
            Assert.Equal("COM4-Roof", SaticFunction.GetOutDeviceAddr("COM4", 7, "Roof"));
            Assert.False(SaticFunction.DetectServerIsInvalid(null));
        }

        [Fact]
        public void ProtocolTagsSplitAtTheSeparator()
        {
            Assert.Equal("FuncCard_ReadDelayTime", StaticTag.GetInterfaceStringFromTag(StaticTag.PowerManagePage_ReadFCPowerDelayTime));
            Assert.Equal(StaticTag.FrmTag, StaticTag.GetFrmTagFromTag(StaticTag.PowerManagePage_ReadFCPowerDelayTime));
            Assert.Equal("a#b#c", StaticTag.GetInterfaceStringFromTag("a#b#c"));
        }

        [Fact]
        public void TheSetTemperatureHumidityTagNamesTheSetDeviceCommand()
        {
            // Not the monitor page's read, whose replies that page takes by this tag.
            Assert.Equal("FuncCard_SetOutDevice", StaticTag.GetInterfaceStringFromTag(StaticTag.OutDevicePage_SetemAndHumDevice));
        }

        [Fact]
        public void SystemTimeIsReadFromTheReplyBytes()
        {
            byte[] buf = new byte[18];
            short[] fields = { 2024, 5, 1, 6, 7, 8, 9, 10 };
            for (int i = 0; i < fields.Length; i++)
            {
                BitConverter.GetBytes(fields[i]).CopyTo(buf, 2 + i * 2);
            }
            SYSTEMTIME time = new SYSTEMTIME(buf, 2);
            Assert.Equal(2024, time.wYear);
            Assert.Equal(1, time.wDayOfWeek);
            Assert.Equal(6, time.wDay);
            Assert.Equal(10, time.wMilliseconds);
        }
    }
}
