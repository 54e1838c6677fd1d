using System.Collections.Generic;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Monitor;
using Xunit;

namespace Tests.GigabitSystemMonitor
{
    public class ParseModuleRowLineDataTests
    {
        private static ScannerMonitorData Board(params OneModuleInfo[] modules)
        {
            var data = new ScannerMonitorData();
            data.ScanBdPorpertyInfo.Width = 32;
            data.ScanBdPorpertyInfo.Height = 32;
            LEDModuleProperty module = data.ScanBdPorpertyInfo.StandardLedModuleProp;
            module.ModulePixelCols = 16;
            module.ModulePixelRows = 16;
            module.DataGroup = 2;
            module.DecType = DecodeType.Decode138;
            module.ScanType = ScanType.Scan_4;
            data.ModuleInfoList = new List<OneModuleInfo>(modules);
            return data;
        }

        [Fact]
        public void EachModuleGetsOneStatusPerDataGroup()
        {
            var connected = new OneModuleInfo { IsConnectModule = true, ModuleStatusBytes = new byte[] { 0x01, 0x00, 0x00, 0x00 } };
            var absent = new OneModuleInfo { IsConnectModule = false };
            ScanBdAllModuleRowLineStatus status;

            Assert.True(ParseModuleRowLineData.ParseScanBoardRowLineData(Board(connected, absent), VirtualModeType.Disable, out status));

            Assert.Equal(2, status.MuduleRowLineStatusList.Count);
            List<ModuleOneGroupRGBStatus> first = status.MuduleRowLineStatusList[0].RGBStatus;
            Assert.False(first[0].IsRedOk);                        // bit 0 set: red line faulty
            Assert.True(first[0].IsGreenOk && first[0].IsABCDOk);
            Assert.True(first[1].IsRedOk);
            Assert.Equal(1, status.MuduleRowLineStatusList[1].ModuleGroupIndex);
            Assert.All(status.MuduleRowLineStatusList[1].RGBStatus, g => Assert.False(g.IsRedOk));
        }

        [Fact]
        public void UnknownScanTypeStopsTheParse()
        {
            ScannerMonitorData board = Board(new OneModuleInfo { IsConnectModule = true, ModuleStatusBytes = new byte[4] });
            board.ScanBdPorpertyInfo.StandardLedModuleProp.ScanType = ScanType.Unknown;
            ScanBdAllModuleRowLineStatus status;

            Assert.False(ParseModuleRowLineData.ParseScanBoardRowLineData(board, VirtualModeType.Disable, out status));
            Assert.Null(status.MuduleRowLineStatusList);
        }
    }
}
