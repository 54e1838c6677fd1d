using System.Collections.Generic;
using Nova.Monitoring.UI.ScannerStatusDisplay;
using SyveTra.GigabitSystem.Common;
using Xunit;

namespace Tests.ScannerStatusDisplay
{
    // ParseRowLineData keeps the 16/20-group layout in static state: every test here sets it first.
    public class ParseRowLineDataTests
    {
        // 32 bytes: scan, decode, groups, cols, rows, cascade, 8 ABCD code bytes, RGB code, blanking,
        // then 16 row-line bytes (8 data, 4 ABCD, Lat, OE, DCLK, Ctrl).
        private static byte[] ModuleStatus(ScanType scan, byte decode, byte groups, byte cols, ModuleCascadeDiretion cascade, byte[] rowLine)
        {
            var status = new byte[32];
            status[0] = (byte)scan;
            status[1] = decode;
            status[2] = groups;
            status[3] = cols;
            status[4] = 1;
            status[5] = (byte)cascade;
            rowLine.CopyTo(status, 16);
            return status;
        }

        [Fact]
        public void SixteenGroupStatusGivesEachSocketsSignals()
        {
            ParseRowLineData.UpdateIs20GroupData(false);
            var rowLine = new byte[16];
            rowLine[0] = 0x10;                                     // group 1 (socket 0): red fails
            rowLine[8] = rowLine[9] = rowLine[10] = 0x02;          // socket 1: only D of ABCD active
            rowLine[12] = 0x02;                                    // socket 1: latch fails
            ScanBoardRowLineStatus status;
            Assert.True(ParseRowLineData.ParseScanBoardRowLineData(
                ModuleStatus(ScanType.Scan_4, (byte)DecodeType.Decode138, 2, 2, ModuleCascadeDiretion.LeftRight, rowLine),
                true, VirtualModeType.Disable, out status));

            List<SoketRowLineInfo> sockets = status.SoketRowLineStatusList;
            Assert.Equal(2, sockets.Count);
            Assert.True(sockets[0].IsABCDOk && sockets[0].IsLatchOk && sockets[0].IsOEOk && sockets[0].IsDCLKOk);
            Assert.True(sockets[0].RGBStatusList[0].IsRedOk);
            Assert.False(sockets[0].RGBStatusList[1].IsRedOk);
            Assert.True(sockets[0].RGBStatusList[1].IsGreenOk && sockets[0].RGBStatusList[1].IsVRedOk);
            Assert.False(sockets[1].IsABCDOk);
            Assert.False(sockets[1].IsLatchOk);
            Assert.Equal(2, sockets[1].RGBStatusList.Count);
        }

        [Fact]
        public void TwentyGroupModeReadsThreeBitGroupsAcrossBytes()
        {
            ParseRowLineData.UpdateIs20GroupData(true);
            try
            {
                var rowLine = new byte[16];
                rowLine[1] = 0x01;                                 // group 2 starts at bit 6: its blue is bit 0 of byte 1
                ScanBoardRowLineStatus status;
                Assert.True(ParseRowLineData.ParseScanBoardRowLineData(
                    ModuleStatus(ScanType.Scan_16, (byte)DecodeType.Decode138, 3, 1, ModuleCascadeDiretion.UpDown, rowLine),
                    true, VirtualModeType.Led3, out status));
                List<OneGroupRGBStatus> groups = status.SoketRowLineStatusList[0].RGBStatusList;
                Assert.True(groups[1].IsBlueOk);
                Assert.False(groups[2].IsBlueOk);
                Assert.True(groups[2].IsRedOk && groups[2].IsGreenOk);
            }
            finally
            {
                ParseRowLineData.UpdateIs20GroupData(false);
            }
        }

        [Fact]
        public void AbcdLinesNeededDependOnDecodeAndScan()
        {
            ParseRowLineData.UpdateIs20GroupData(false);
            var rowLine = new byte[16];
            rowLine[8] = rowLine[9] = 0x01;                        // socket 0: C and D active only
            ScanBoardRowLineStatus status;
            ParseRowLineData.ParseScanBoardRowLineData(ModuleStatus(ScanType.Scan_4, (byte)DecodeType.Decode138, 1, 1, ModuleCascadeDiretion.LeftRight, rowLine), true, VirtualModeType.Disable, out status);
            Assert.True(status.SoketRowLineStatusList[0].IsABCDOk);
            ParseRowLineData.ParseScanBoardRowLineData(ModuleStatus(ScanType.Scan_5, (byte)DecodeType.Decode138, 1, 1, ModuleCascadeDiretion.LeftRight, rowLine), true, VirtualModeType.Disable, out status);
            Assert.False(status.SoketRowLineStatusList[0].IsABCDOk);
            ParseRowLineData.ParseScanBoardRowLineData(ModuleStatus(ScanType.Scan_3, (byte)DecodeType.DecodeDirect, 1, 1, ModuleCascadeDiretion.LeftRight, rowLine), true, VirtualModeType.Disable, out status);
            Assert.False(status.SoketRowLineStatusList[0].IsABCDOk);
            // A scan the 138 rule does not know fails the whole parse.
            Assert.False(ParseRowLineData.ParseScanBoardRowLineData(ModuleStatus(ScanType.Scan_32, (byte)DecodeType.Decode138, 1, 1, ModuleCascadeDiretion.LeftRight, rowLine), true, VirtualModeType.Disable, out status));
        }

        [Fact]
        public void StatusThatCannotBeParsedFails()
        {
            ParseRowLineData.UpdateIs20GroupData(false);
            var rowLine = new byte[16];
            ScanBoardRowLineStatus status;
            Assert.False(ParseRowLineData.ParseScanBoardRowLineData(ModuleStatus(ScanType.Scan_4, 7, 1, 1, ModuleCascadeDiretion.LeftRight, rowLine), true, VirtualModeType.Disable, out status));
            Assert.Null(status);
            Assert.False(ParseRowLineData.ParseScanBoardRowLineData(ModuleStatus(ScanType.Scan_4, (byte)DecodeType.Unknow, 1, 1, ModuleCascadeDiretion.LeftRight, rowLine), true, VirtualModeType.Disable, out status));
            Assert.False(ParseRowLineData.ParseScanBoardRowLineData(ModuleStatus(ScanType.Scan_4, (byte)DecodeType.Decode138, 9, 2, ModuleCascadeDiretion.LeftRight, rowLine), true, VirtualModeType.Disable, out status));
            Assert.False(ParseRowLineData.ParseScanBoardRowLineData(new byte[31], true, VirtualModeType.Disable, out status));

            Assert.True(ParseRowLineData.ParseScanBoardRowLineData(null, false, VirtualModeType.Disable, out status));
            Assert.Empty(status.SoketRowLineStatusList);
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
