using SyveTra.GigabitSystem.ChipDataClass;
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;
using SyveTra.GigabitSystem.Common;
using Xunit;

namespace Tests.ChipMBI5269
{
    public class ChipMBI5269Tests
    {
        [Fact]
        public void AutoSetOfTheMemberChipTakesNinetySixScansThroughItsChipGroupStrategy()
        {
            var board = new ScanBoardProperty();
            new ChipMBI5269AutoSetProperty().FillScanBdPropDefaultContent(new AutoSetParam(), ref board);

            // the group's 16-scan behaviour holds for the major chip (MBI5262) only
            Assert.Equal(ScanType.Scan_96, board.StandardLedModuleProp.ScanType);
        }

        [Fact]
        public void ShiftUnitsCountModulesAcrossAndSerialColoursOfThe595Drive()
        {
            var board = new ScanBoardProperty { Width = 256, Height = 64 };
            board.StandardLedModuleProp.DataDirectType = DataDirectionType.HORIZONTAL_NODIRECT;
            board.StandardLedModuleProp.ModulePixelCols = 64;
            board.StandardLedModuleProp.ModulePixelRows = 32;
            board.StandardLedModuleProp.TotalPointInTable = 128;
            board.StandardLedModuleProp.ScreenDriveType = ScreenDriveType.SM_16bits74HC595_3PIN;
            board.StandardLedModuleProp.SerialColorNum = 2;

            Assert.Equal(2 * 4 * 128, new ChipMBI5269Caculator().CaculateShiftUnitNum(board));
        }

        [Fact]
        public void CurrentGainReadCommandsAreReturned()
        {
            var chip = new ChipMBI5269RGBVExtendProperty();

            var cmd = Assert.Single(chip.GetCurrentGainReadCmds());
            Assert.Equal(0x1b00, cmd.Address.HightAddress);
            Assert.Equal(chip.SpecialDataLen, cmd.ReadParamDataLength);
        }
    }
}
