using SyveTra.GigabitSystem.ChipDataClass;
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;
using SyveTra.GigabitSystem.Common;
using Xunit;

namespace Tests.ChipLS9952
{
    public class ChipLS9952Tests
    {
        [Fact]
        public void ParameterTableCarriesChannelsAndAChannelMultipleShiftLength()
        {
            var chip = new ChipLS9952ExtendProperty { ChannelNum = 16, ShiftLenth = 100 };
            var data = new byte[MaxValueInfo.MAX_PARAMETER_TABLE_LEN];
            data[34] = 24;
            var board = new ScanBoardProperty();

            Assert.True(chip.ToArray(board, ref data));
            Assert.Equal(new byte[] { 15, 0, 112, 0 }, new[] { data[234], data[235], data[236], data[237] });
            Assert.Equal(112, chip.ShiftLenth);

            var read = new ChipLS9952ExtendProperty();
            Assert.True(read.FromArray(data, ref board));
            Assert.Equal(16, read.ChannelNum);
            Assert.Equal(112, read.ShiftLenth);
            Assert.Equal(24, board.LogicalDataGroupNum);
            byte[] small = new byte[255];
            Assert.False(chip.ToArray(board, ref small));
            Assert.False(read.FromArray(new byte[256], ref board));
        }

        [Fact]
        public void SerialAndParallelDriveShiftsEverySerialColour()
        {
            var board = new ScanBoardProperty { Width = 256, Height = 64 };
            var module = board.StandardLedModuleProp;
            module.ModulePixelCols = 64;
            module.ModulePixelRows = 32;
            module.TotalPointInTable = 32;
            module.DataDirectType = DataDirectionType.HorizontalDirect;
            module.ScreenDriveType = ScreenDriveType.SerialAndParallel;
            module.SerialColorNum = 3;

            new ChipLS9952ScannerCapability().UpdateParameters(board, 60);

            Assert.Equal(3 * 4 * 32, board.ShiftUnitNum);
        }
    }
}
