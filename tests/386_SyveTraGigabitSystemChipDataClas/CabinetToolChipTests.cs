using SyveTra.GigabitSystem.ChipDataClass;
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;
using SyveTra.GigabitSystem.Common;
using Xunit;

namespace Tests.CabinetToolChip
{
    public class CabinetToolChipTests
    {
        [Fact]
        public void AutoSetFillsTheStackedScanBoardAndAttachesTheChipsRegisters()
        {
            var board = new ScanBoardProperty();
            var param = new AutoSetParam { ScrDriveType = ScreenDriveType.StackedScan };

            Assert.True(new CabinetToolChipAutoSetProperty().FillScanBdPropDefaultContent(param, ref board));

            Assert.Equal(ScanType.Scan_32, board.StandardLedModuleProp.ScanType);
            Assert.Equal(32, board.LogicalDataGroupNum);        // twice the 16 physical groups
            Assert.Equal(512, board.LogicalShiftUnitNum);       // four times the 128 shift units
            Assert.Equal(16, board.SubFieldPart[0]);
            Assert.IsType<CabinetToolChipRGBVExtendProperty>(board.ChipPropey);
        }

        [Fact]
        public void ParameterTableGivesTheSixRegisterGroupsAtTheirOffsets()
        {
            var chip = new CabinetToolChipRGBVExtendProperty();
            var board = new ScanBoardProperty();
            var table = new byte[MaxValueInfo.MAX_PARAMETER_TABLE_LEN];
            table[141] = 0xA1; table[234] = 0xB2; table[113] = 0xC3; table[245] = 0xD4; table[344] = 0xE5; table[355] = 0xF6;

            Assert.False(chip.FromArray(new byte[100], ref board));
            Assert.True(chip.FromArray(table, ref board));

            Assert.Equal(new byte[] { 0xA1, 0xB2, 0xC3, 0xD4, 0xE5 },
                new[] { chip.DataFirst[0], chip.DataSecond[0], chip.DataThird[0], chip.DataFourth[0], chip.DataFifth[0] });
            Assert.Equal(6, chip.DataSixth.Length);
            Assert.Equal(0xF6, chip.DataSixth[5]);
        }
    }
}
