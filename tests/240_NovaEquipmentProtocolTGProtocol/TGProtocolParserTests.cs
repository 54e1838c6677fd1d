using System;
using System.Collections.Generic;
using System.Linq;
using Monitor.HWAccesser.Common.SmartBright;
using Nova.Equipment.Protocol.TGProtocol;
using Nova.Message.Common;
using SyveTra.GigabitSystem.Common;
using Xunit;
using AdjustMode = Monitor.HWAccesser.Common.SmartBright.AdjustMode;
using EnLightSensorSite = SyveTra.GigabitSystem.Common.EnLightSensorSite;

namespace Tests.TGProtocol
{
    public class TGProtocolParserTests
    {
        // A reply as the port hands it back: the request with its data filled in.
        private static PackageRequestReadData Reply(byte[] data, int length)
        {
            var pack = new PackageRequestReadData("COM1", 254, 0, 1, 0, 0, 0, 0, 0, 1000, "t", length, null, null);
            pack.DataLength = length;
            Array.Copy(data, pack.Data, Math.Min(data.Length, length));
            return pack;
        }

        private static uint Address(PackageBase pack)
        {
            return ((uint)pack.HighAddr << 16) | pack.LowAddr;
        }

        [Fact]
        public void McuFileGoesOutInChunksBackToBack()
        {
            byte[] file = Enumerable.Range(0, 1300).Select(i => (byte)i).ToArray();

            PackageRequestWriteData first = TGProtocolParser.SetSender207_Mcu("COM1", 0, 1000, "mcu", false, 0, 512, file, null, null);
            PackageRequestWriteData last = TGProtocolParser.SetSender207_Mcu("COM1", 0, 1000, "mcu", false, 2, 512, file, null, null);

            Assert.Equal(512, first.DataLength);
            Assert.Equal((uint)AddressMapping.Sender_MCUrogramLengthAddr, Address(first));
            Assert.Equal(276, last.DataLength);
            Assert.Equal((uint)AddressMapping.Sender_MCUrogramLengthAddr + 1024, Address(last));
            Assert.Equal(file.Skip(1024), last.Data.Take(276));
            Assert.Null(TGProtocolParser.SetSender207_Mcu("COM1", 0, 1000, "mcu", false, 3, 512, file, null, null));
        }

        [Fact]
        public void CabinetIdIsWrittenAndReadBack()
        {
            var id = new ScannerIDInfo { IsValid = true, ScannerGUID = Guid.NewGuid(), UserModeID = "AB" };

            PackageRequestWriteData write = TGProtocolParser.SetScannerCabinetID("COM1", 0, 1, 2, 1000, "id", false, id, null, null);
            Assert.Equal((uint)AddressMapping.ScannerCabinetIDAddr, Address(write));

            Assert.True(TGProtocolParser.ParseScannerCabinetID(Reply(write.Data, AddressMapping.ScannerCabinetIDOccupancy), out ScannerIDInfo read));
            Assert.True(read.IsValid);
            Assert.Equal(id.ScannerGUID, read.ScannerGUID);
            Assert.Equal("AB", read.UserModeID);
        }

        [Fact]
        public void CabinetIdWithoutItsFlagIsNotValid()
        {
            byte[] data = new byte[AddressMapping.ScannerCabinetIDOccupancy];
            data[0] = 0x00;

            Assert.True(TGProtocolParser.ParseScannerCabinetID(Reply(data, data.Length), out ScannerIDInfo read));
            Assert.False(read.IsValid);
        }

        [Fact]
        public void ClearViewSlaveValueKeepsItsSign()
        {
            var info = new ClearViewInfo { Enable = true, MasterValue = 12, SlaveValue = -5 };

            PackageRequestWriteData write = TGProtocolParser.SetClearViewInfo("COM1", 0, 1, 2, 1000, "cv", false, info, null, null);
            Assert.Equal(new byte[] { 0x05, 12, 0x85 }, write.Data.Take(3));

            Assert.True(TGProtocolParser.ParseClearViewInfo(Reply(write.Data, AddressMapping.ScannerClearViewOccupancy), out ClearViewInfo read));
            Assert.True(read.Enable);
            Assert.Equal(12, read.MasterValue);
            Assert.Equal(-5, read.SlaveValue);
        }

        [Fact]
        public void ReplyThatFailedOrIsShortIsRejected()
        {
            byte[] data = { 0x05, 1, 2 };
            PackageRequestReadData nack = Reply(data, AddressMapping.ScannerClearViewOccupancy);
            nack.AckCode = 1;
            PackageRequestReadData timedOut = Reply(data, AddressMapping.ScannerClearViewOccupancy);
            timedOut.CommResult = Nova.IO.Port.CommResults.TimeOut;

            Assert.False(TGProtocolParser.ParseClearViewInfo(nack, out ClearViewInfo a));
            Assert.False(TGProtocolParser.ParseClearViewInfo(timedOut, out ClearViewInfo b));
            Assert.False(TGProtocolParser.ParseClearViewInfo(Reply(data, AddressMapping.ScannerClearViewOccupancy - 1), out ClearViewInfo c));
            Assert.Null(a);
        }

        [Fact]
        public void FlashResultsAreNumberedColumnByColumn()
        {
            byte[] data = { 0x05, 4, 0x34, 0x12, 0x03, 5, 0, 0, 0x05, 4, 1, 0, 0x05, 4, 2, 0 };

            Assert.True(TGProtocolParser.ParseCheckModuleFlashResult(Reply(data, data.Length), 2, out List<FlashCheckResultInfo> results));

            Assert.Equal(new[] { "0-0", "1-0", "0-1", "1-1" }, results.Select(r => r.FlashRow + "-" + r.FlashCol));
            Assert.Equal(0x1234, results[0].CheckCodeValue);
            Assert.Equal(0x03, results[1].FlashCheckResult);
            Assert.Equal(5, results[1].FlashType);
        }

        [Fact]
        public void MonitorBlockGivesTheCardsReadings()
        {
            byte[] block = new byte[AddressMapping.Scanner_AllMonitorDataOccupancy];
            int At(int addr) => addr - AddressMapping.Scanner_AllMonitorDataAddr;
            block[At(AddressMapping.Scanner_TempInfoOfScanCardhAddr)] = 0x81;       // valid, below zero
            block[At(AddressMapping.Scanner_TempInfoOfScanCardhAddr) + 1] = 9;     // 4.5 degrees
            block[At(AddressMapping.Scanner_VoltageOfScanCardAddr)] = 0x80 | 50;   // 5.0 V
            block[At(AddressMapping.Scanner_HumiOfScanCardAddr)] = 40;             // no valid flag
            block[At(AddressMapping.AttachedMonitorCardExistAddr)] = 0xFF;
            block[At(AddressMapping.Scanner_SmokeWarningOfMonitorCardAddr)] = 0x81;
            block[At(AddressMapping.Scanner_FanSpeedOfMonitorCardAddr) + 1] = 0x80 | 20;

            Assert.True(TGProtocolParser.ParseMonitorDataByBytes(block, out ValueInfo temp, out ValueInfo humidity, out ValueInfo voltage,
                out bool monitorCard, out ValueInfo _, out ValueInfo _, out SmokeAlarmInfo smoke, out List<ValueInfo> fans,
                out List<ValueInfo> _, out byte[] _, out byte _, out byte[] _));

            Assert.True(temp.IsValid);
            Assert.Equal(-4.5f, temp.Value);
            Assert.Equal(5.0f, voltage.Value, 3);
            Assert.False(humidity.IsValid);
            Assert.True(monitorCard);
            Assert.True(smoke.IsValid && smoke.IsSmokeAlarm);
            Assert.Equal(AddressMapping.Scanner_FanSpeedOfMonitorCardNum, fans.Count);
            Assert.Equal(1000f, fans[1].Value);
            Assert.False(TGProtocolParser.ParseMonitorDataByBytes(new byte[1], out temp, out humidity, out voltage, out monitorCard,
                out ValueInfo _, out ValueInfo _, out smoke, out fans, out List<ValueInfo> _, out byte[] _, out byte _, out byte[] _));
        }

        [Fact]
        public void HardwareAutoBrightnessIsWrittenAndReadBack()
        {
            var sensors = new List<LightSensorData>
            {
                new LightSensorData { LightSensorSite = EnLightSensorSite.SendCard, PortAddrPosSite = 1, FunctionCardPosSite = 0x0102, PosInFunctionCardAddr = 3 },
                new LightSensorData { LightSensorSite = EnLightSensorSite.FunctionCard, PortAddrPosSite = 2, FunctionCardPosSite = 7, PosInFunctionCardAddr = 4 },
            };
            var setting = new SetBrightData(2, 5, 60000, 10, 100, 20, true, true, sensors) { SelectAdjustMode = AdjustMode.HighMode };

            PackageRequestWriteData write = TGProtocolParser.SetSender_WriteHWAutoBright("COM1", 0, 1000, "ab", false, setting, null, null);
            Assert.Equal(2 * 16 + 33, write.DataLength);

            Assert.True(TGProtocolParser.ParseSender_HWAutoBright(Reply(write.Data, AddressMapping.Sender_HWAutoBrightOccupancy), out SetBrightData read));
            Assert.True(read.IsHWAutoBright && read.IsConfigurationSetted);
            Assert.Equal(60000, read.MaxLuxData);
            Assert.Equal(10, read.MinLuxData);
            Assert.Equal(AdjustMode.HighMode, read.SelectAdjustMode);
            Assert.Equal(new[] { EnLightSensorSite.SendCard, EnLightSensorSite.FunctionCard }, read.LightSensorDataList.Select(s => s.LightSensorSite).ToArray());
            Assert.Equal(0x0102, read.LightSensorDataList[0].FunctionCardPosSite);
        }
    }
}
