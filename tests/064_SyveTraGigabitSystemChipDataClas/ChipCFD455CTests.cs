using SyveTra.GigabitSystem.ChipDataClass;
using SyveTra.GigabitSystem.Common;
using Xunit;

namespace Tests.ChipCFD455C
{
    public class ChipCFD455CTests
    {
        [Fact]
        public void ParameterTableCarriesRegistersAndReadsBack()
        {
            var chip = new ChipCFD455CRGBVExtendProperty { IsAdvancedMode = true, SoftReset = true, LineBlankingBeginTime = 7 };
            chip.RedProperty.SecondRegValue = 0x1234;
            var scan = new ScanBoardProperty();
            var data = new byte[MaxValueInfo.MAX_PARAMETER_TABLE_LEN];

            Assert.True(chip.ToArray(scan, ref data));

            Assert.Equal(3, data[35]);
            Assert.Equal(1, data[147]);
            Assert.Equal(0x55, data[360]);
            Assert.Equal(new byte[] { 0x34, 0x12 }, new[] { data[chip.SecondRegisterAddr], data[chip.SecondRegisterAddr + 1] });

            var read = new ChipCFD455CRGBVExtendProperty();
            var readScan = new ScanBoardProperty();
            Assert.True(read.FromArray(data, ref readScan));
            Assert.True(read.IsAdvancedMode);
            Assert.True(read.SoftReset);
            Assert.Equal((ushort)0x1234, read.RedProperty.SecondRegValue);
            Assert.False(read.FromArray(new byte[256], ref readScan));
            var shortData = new byte[256];
            Assert.False(chip.ToArray(scan, ref shortData));
        }

        [Fact]
        public void DefaultRegistersComeFromTheCFD455CGroupStrategy()
        {
            var chip = new ChipCFD455CRGBVExtendProperty();

            chip.SetChipRegisterDefaultValue();

            Assert.Equal((ushort)62088, chip.RedProperty.SecondRegValue);
            Assert.Equal((ushort)6285, chip.BlueProperty.FourthRegValue);
        }
    }
}
