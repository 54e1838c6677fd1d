using System.Linq;
using SyveTra.GigabitSystem.ChipDataClass;
using SyveTra.GigabitSystem.Common;
using Xunit;

namespace Tests.ChipFM6555
{
    public class ChipFM6555Tests
    {
        [Theory]
        [InlineData(4, 64, 11)]    // 4 * 256 = 1024
        [InlineData(8, 64, 12)]    // 2048
        [InlineData(64, 128, 16)]  // 32768
        public void GrayDepthFollowsRefreshesTimesTheRedSubfieldRegister(int refNumPerVs, int register7, int depth)
        {
            var chip = new ChipFM6555RGBVExtendProperty();
            chip.RedProperty.RegisterArray[7] = (ushort)register7;

            Assert.Equal(depth, new ChipFM6555Caculator().GetGrayScaleByGclkNumPerRef(new ScanBoardProperty { ChipPropey = chip, RefNumPerVs = refNumPerVs }, 0));
        }

        [Theory]
        [InlineData(1, 1034, 1024)]
        [InlineData(4, 266, 256)]
        [InlineData(16, 138, 128)]
        public void GclksPerScanHalveWithTheSubfieldsAndKeepTenSpare(int subFields, int perScan, int valid)
        {
            Assert.True(new ChipFM6555Caculator().GetGclkInfoByPartNumPerRef(new ScanBoardProperty { SubFields = subFields }, out int gclk, out int v, out int bright));
            Assert.Equal(new[] { perScan, valid, valid }, new[] { gclk, v, bright });
        }

        [Fact]
        public void SerialColourDriveMultipliesTheShifts()
        {
            var scan = new ScanBoardProperty { Width = 200, Height = 64 };
            var module = scan.StandardLedModuleProp;
            module.ModulePixelCols = 64;
            module.ModulePixelRows = 32;
            module.TotalPointInTable = 512;
            module.SerialColorNum = 3;
            module.DataDirectType = DataDirectionType.DATAINCOL;
            module.ScreenDriveType = ScreenDriveType.Concurrent;
            var caculator = new ChipFM6555Caculator();

            Assert.Equal(3 * 512, caculator.GetShiftNumPerSubField(scan));
            module.ScreenDriveType = ScreenDriveType.SerialColor;
            Assert.Equal(3 * 3 * 512, caculator.GetShiftNumPerSubField(scan));
            module.ScreenDriveType = ScreenDriveType.Concurrent;
            module.DataDirectType = DataDirectionType.Vertical;
            Assert.Equal(2 * 512, caculator.GetShiftNumPerSubField(scan));
        }

        [Fact]
        public void RegisterBlockInterleavesTheColoursAndReadsBack()
        {
            var chip = new ChipFM6555RGBVExtendProperty();
            chip.SetChipRegisterDefaultValue();
            chip.BlueProperty.RegisterArray[16] = 0xBEEF;
            byte[] block = chip.GetSpecialGroupBytes();

            Assert.Equal(new byte[] { 0xEF, 0xBE }, block.Skip(16 * 8 + 4).Take(2).ToArray());
            var copy = new ChipFM6555RGBVExtendProperty();
            Assert.True(copy.FromSpecialGroupBytes(block));
            Assert.Equal(chip.RedProperty.RegisterArray, copy.RedProperty.RegisterArray);
            Assert.Equal(0xBEEF, copy.BlueProperty.RegisterArray[16]);
        }
    }
}
