using System.Collections.Generic;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Monitor;
using Xunit;

namespace Tests.GigabitSystemMonitor
{
    // ParseRowLineData keeps the 16/20-group layout in static state: every test here sets it first.
    public class ParseRowLineDataTests
    {
        // 32 bytes: scan, decode, groups, cols, rows, cascade, 8 ABCD code bytes, RGB code, blanking,
        // then 16 row-line bytes (8 data, 4 ABCD, Lat, OE, DCLK, Ctrl).
        private static byte[] ModuleStatus(ScanType scan, DecodeType decode, byte groups, byte rows, ModuleCascadeDiretion cascade, byte[] rowLine)
        {
            var status = new byte[32];
            status[0] = (byte)scan;
            status[1] = (byte)decode;
            status[2] = groups;
            status[3] = 1;
            status[4] = rows;
            status[5] = (byte)cascade;
            rowLine.CopyTo(status, 16);
            return status;
        }

        private static bool Parse(byte[] moduleStatus, out ScanBoardRowLineStatus status)
        {
            return ParseRowLineData.ParseScanBoardRowLineData(false, null, false, null, moduleStatus, true,
                VirtualModeType.Disable, new ScanBoardProperty(), out status);
        }

        [Fact]
        public void StatusGivesEachSocketsSignals()
        {
            ParseRowLineData.UpdateIs20GroupData(false);
            var rowLine = new byte[16];
            rowLine[0] = 0x10;                                     // group 1 (socket 0): red fails
            rowLine[8] = rowLine[9] = rowLine[10] = 0x02;          // socket 1: only D of ABCD active
            rowLine[12] = 0x02;                                    // socket 1: latch fails
            ScanBoardRowLineStatus status;
            Assert.True(Parse(ModuleStatus(ScanType.Scan_4, DecodeType.Decode138, 2, 2, ModuleCascadeDiretion.LeftToRightSingleIN, rowLine), out status));

            List<SoketRowLineInfo> sockets = status.SoketRowLineStatusList;
            Assert.Equal(2, sockets.Count);
            Assert.True(sockets[0].IsABCDOk && sockets[0].IsLatchOk && sockets[0].IsOEOk && sockets[0].IsDCLKOk);
            Assert.True(sockets[0].RGBStatusList[0].IsRedOk);
            Assert.False(sockets[0].RGBStatusList[1].IsRedOk);
            Assert.True(sockets[0].RGBStatusList[1].IsGreenOk);
            Assert.False(sockets[1].IsABCDOk);
            Assert.False(sockets[1].IsLatchOk);
        }

        [Fact]
        public void IdentityGroupSwapReadsEachSocketsOwnAbcdLines()
        {
            ParseRowLineData.UpdateIs20GroupData(false);
            var rowLine = new byte[16];
            rowLine[8] = rowLine[9] = rowLine[10] = rowLine[11] = 0x02;   // socket 1: no ABCD line active
            var identity = new byte[16];
            for (byte i = 0; i < identity.Length; i++)
                identity[i] = i;
            ScanBoardRowLineStatus status;
            Assert.True(ParseRowLineData.ParseScanBoardRowLineData(true, identity, false, null,
                ModuleStatus(ScanType.Scan_4, DecodeType.Decode138, 2, 2, ModuleCascadeDiretion.LeftToRightSingleIN, rowLine),
                true, VirtualModeType.Disable, new ScanBoardProperty(), out status));

            Assert.True(status.SoketRowLineStatusList[0].IsABCDOk);
            Assert.False(status.SoketRowLineStatusList[1].IsABCDOk);
        }

        [Fact]
        public void AbcdLinesNeededDependOnDecodeAndScan()
        {
            ParseRowLineData.UpdateIs20GroupData(false);
            var rowLine = new byte[16];
            rowLine[8] = rowLine[9] = 0x01;                        // socket 0: C and D active only
            ScanBoardRowLineStatus status;
            Parse(ModuleStatus(ScanType.Scan_4, DecodeType.Decode138, 1, 1, ModuleCascadeDiretion.LeftToRightSingleIN, rowLine), out status);
            Assert.True(status.SoketRowLineStatusList[0].IsABCDOk);
            Parse(ModuleStatus(ScanType.Scan_5, DecodeType.Decode138, 1, 1, ModuleCascadeDiretion.LeftToRightSingleIN, rowLine), out status);
            Assert.False(status.SoketRowLineStatusList[0].IsABCDOk);
            Parse(ModuleStatus(ScanType.Scan_3, DecodeType.DecodeDirect, 1, 1, ModuleCascadeDiretion.LeftToRightSingleIN, rowLine), out status);
            Assert.False(status.SoketRowLineStatusList[0].IsABCDOk);
            // A scan the 138 rule does not know fails the whole parse.
            Assert.False(Parse(ModuleStatus(ScanType.Scan_32, DecodeType.Decode138, 1, 1, ModuleCascadeDiretion.LeftToRightSingleIN, rowLine), out status));
        }

        [Fact]
        public void StatusThatCannotBeParsedFails()
        {
            ParseRowLineData.UpdateIs20GroupData(false);
            var rowLine = new byte[16];
            ScanBoardRowLineStatus status;
            Assert.False(Parse(ModuleStatus(ScanType.Scan_4, (DecodeType)7, 1, 1, ModuleCascadeDiretion.LeftToRightSingleIN, rowLine), out status));
            Assert.Null(status);
            Assert.False(Parse(ModuleStatus(ScanType.Scan_4, DecodeType.Unknow, 1, 1, ModuleCascadeDiretion.LeftToRightSingleIN, rowLine), out status));
            Assert.False(Parse(ModuleStatus(ScanType.Scan_4, DecodeType.Decode138, 9, 2, ModuleCascadeDiretion.LeftToRightSingleIN, rowLine), out status));
            Assert.False(Parse(new byte[30], out status));

            Assert.True(ParseRowLineData.ParseScanBoardRowLineData(false, null, false, null, null, false, VirtualModeType.Disable, new ScanBoardProperty(), out status));
            Assert.Empty(status.SoketRowLineStatusList);
        }

        [Fact]
        public void StatusOneByteShortOfTheRowLineBlockFails()
        {
            ParseRowLineData.UpdateIs20GroupData(false);
            byte[] status31 = ModuleStatus(ScanType.Scan_4, DecodeType.Decode138, 1, 1, ModuleCascadeDiretion.LeftToRightSingleIN, new byte[16]);
            System.Array.Resize(ref status31, 31);
            ScanBoardRowLineStatus status;
            Assert.False(Parse(status31, out status));
        }

        [Fact]
        public void GeneralSwitchBitsAreActiveLow()
        {
            List<bool> closed;
            Assert.True(ParseGeneralSwitch.ParseMCGeneralSwitchStatus(0xFE, true, out closed));
            Assert.Equal(new[] { true, false }, closed);
            Assert.True(ParseGeneralSwitch.ParseMCGeneralSwitchStatus(0x00, false, out closed));
            Assert.Empty(closed);
        }
    }
}
