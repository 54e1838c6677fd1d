using SyveTra.GigabitSystem.ChipDataClass;
using SyveTra.GigabitSystem.Common;
using Xunit;

namespace Tests.ChipCNS7153
{
    public class ChipCNS7153Tests
    {
        [Fact]
        public void CaculatorGivesGclksPerSubFieldAndTheGreyDepth()
        {
            var caculator = new ChipCNS7153Caculator();
            int gclk, valid, bright;

            Assert.True(caculator.GetGclkInfoByPartNumPerRef(new ScanBoardProperty { SubFields = 3 }, out gclk, out valid, out bright));

            // Three sub-fields take the four-sub-field tier: 1024 / 4 valid GCLKs plus 10 dummies.
            Assert.Equal(266, gclk);
            Assert.Equal(256, valid);
            Assert.Equal(12, caculator.GetGrayScaleByGclkNumPerRef(null, 3000));
            Assert.Equal(10, caculator.GetGrayScaleByGclkNumPerRef(null, 1024));
            Assert.Equal(16, caculator.GetGrayScaleByGclkNumPerRef(null, 70000));
        }

        [Fact]
        public void ParameterTableGroupsAreReadIntoTheChannels()
        {
            var chip = new ChipCNS7153RGBVExtendProperty { ScanType = 16, SubField = 2, IsAdvancedMode = true };
            chip.GreenProperty.CurrentGain = 193;
            chip.VRedProperty.CurrentGain = 100;
            var data = new byte[MaxValueInfo.MAX_PARAMETER_TABLE_LEN];
            System.Array.Copy(chip.GetFirstGroupBytes(), 0, data, chip.FirstRegisterAddr, chip.FirstDataLen);
            System.Array.Copy(chip.GetSecondGroupBytes(), 0, data, chip.SecondRegisterAddr, chip.SecondDataLen);
            var scan = new ScanBoardProperty();

            var read = new ChipCNS7153RGBVExtendProperty();
            Assert.True(read.FromArray(data, ref scan));

            // The scan field holds 16 - 1 and is read back plus one.
            Assert.Equal(16, read.ScanType);
            Assert.Equal(193, read.GreenProperty.CurrentGain);
            Assert.Equal(100, read.VRedProperty.CurrentGain);
            Assert.Equal(2, read.SubField);
            Assert.True(read.IsAdvancedMode);
            Assert.False(read.FromArray(new byte[511], ref scan));
        }
    }
}
