using SyveTra.GigabitSystem.ChipDataClass;
using SyveTra.GigabitSystem.Common;
using Xunit;

namespace Tests.ChipFM6565E
{
    public class ChipFM6565ETests
    {
        [Fact]
        public void SpecialGroupCarriesTheChannelRegistersAndReadsBack()
        {
            var chip = new ChipFM6565ERGBVExtendProperty { ScanType = ScanType.Scan_32, SubField = 64, RefNumPerVs = 20, IsAdvancedMode = true };

            byte[] bytes = chip.GetSpecialGroupBytes();

            var read = new ChipFM6565ERGBVExtendProperty();
            Assert.True(read.FromSpecialGroupBytes(bytes));
            Assert.Equal(ScanType.Scan_32, read.ScanType);
            Assert.Equal(64, read.SubField);
            Assert.Equal(20, read.RefNumPerVs);
            Assert.True(read.IsAdvancedMode);
            Assert.False(read.FromSpecialGroupBytes(new byte[chip.SpecialDataLen - 1]));
        }

        [Fact]
        public void CaculatorTakesGclksFromTheSubFieldCount()
        {
            var scan = new ScanBoardProperty { RefNumPerVs = 20, ChipPropey = new ChipFM6565ERGBVExtendProperty { SubField = 64 } };
            var caculator = new ChipFM6565ECaculator();

            int gclk, valid, bright;
            Assert.True(caculator.GetGclkInfoByPartNumPerRef(scan, out gclk, out valid, out bright));

            // 64 sub-fields x 4 = 256 GCLKs a scan; 20 refreshes x 256 = 5120 need 13 bits.
            Assert.Equal(256, gclk);
            Assert.Equal(512, valid);
            Assert.Equal(13, caculator.GetGrayScaleByGclkNumPerRef(scan, 0));
        }

        [Fact]
        public void CloneKeepsARegisterArrayLongerThanRegLength()
        {
            var chip = new ChipFM6565EExtendProperty { RegValue = new ushort[ChipFM6565EExtendProperty.RegLength + 2] };
            chip.RegValue[ChipFM6565EExtendProperty.RegLength + 1] = 0x1234;

            var copy = (ChipFM6565EExtendProperty)chip.Clone();

            Assert.Equal(chip.RegValue, copy.RegValue);
        }

        [Fact]
        public void DynamicEnergySavingReadsBackWhatWasSet()
        {
            // bit 3 of register 13 is clear and bit 0 is set
            var chip = new ChipFM6565EExtendProperty();
            chip.RegValue[13] = 0x1301;

            chip.DynamicEnergySaving = 1;
            Assert.Equal(1, (int)chip.DynamicEnergySaving);
            chip.DynamicEnergySaving = 0;
            Assert.Equal(0, (int)chip.DynamicEnergySaving);
            Assert.Equal(0x1301, chip.RegValue[13]);
        }
    }
}
