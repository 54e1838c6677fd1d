using SyveTra.GigabitSystem.ChipDataClass;
using SyveTra.GigabitSystem.Common;
using Xunit;

namespace Tests.ChipC8325
{
    public class ChipC8325Tests
    {
        [Fact]
        public void ParameterTableCarriesRegistersAndReadsBack()
        {
            var chip = new ChipC8325RGBVExtendProperty();
            chip.SetChipRegisterDefaultValue();
            chip.IsAdvancedMode = true;
            var scan = new ScanBoardProperty { SubFields = 2, GrayDepth = 14, MaxGammaValue = 0x1234 };
            var data = new byte[MaxValueInfo.MAX_PARAMETER_TABLE_LEN];

            Assert.True(chip.ToArray(scan, ref data));

            Assert.Equal(new byte[] { 0x34, 0x12 }, new[] { data[93], data[94] });
            Assert.Equal(14, data[37]);
            Assert.Equal(3, data[35]);
            // Register 0 of red, green and blue from byte 141; byte 147 is the advanced-mode flag.
            Assert.Equal(new[] { data[141], data[142] }, new[] { data[143], data[144] });
            Assert.Equal(1, data[147]);

            var read = new ChipC8325RGBVExtendProperty();
            var readScan = new ScanBoardProperty();
            Assert.True(read.FromArray(data, ref readScan));
            Assert.Equal(2, read.SubField);
            Assert.Equal(14, read.GrayDepth);
            Assert.True(read.IsAdvancedMode);
            Assert.Same(read, readScan.ChipPropey);
            var shortData = new byte[256];
            Assert.False(chip.ToArray(scan, ref shortData));
        }

        [Fact]
        public void CaculatorGivesGrayDepthFromSubFieldsAndRefs()
        {
            var chip = new ChipC8325RGBVExtendProperty { SubField = 4 };
            var scan = new ScanBoardProperty { RefNumPerVs = 40 };
            var caculator = new ChipC8325Caculator();
            caculator.UpdateCalParameters(scan, 60f, 0);

            // 256 GCLKs per subfield x 40 refs - 1 = 10239: 14 bits.
            Assert.Equal(14, caculator.GetGrayDepth(chip, scan));
            Assert.Equal(16383, scan.MaxGammaValue);

            // Low-gray optimisation gives up one bit.
            chip.IsOpenLowGrayOptimize = true;
            Assert.Equal(13, caculator.GetGrayDepth(chip, scan));
            Assert.Equal(8191, scan.MaxGammaValue);
        }

        [Fact]
        public void FewRefsGiveTwelveBitGrayDepth()
        {
            var chip = new ChipC8325RGBVExtendProperty { SubField = 4 };
            var scan = new ScanBoardProperty { RefNumPerVs = 10 };
            var caculator = new ChipC8325Caculator();
            caculator.UpdateCalParameters(scan, 60f, 0);

            // 256 GCLKs per subfield x 10 refs - 1 = 2559: 12 bits.
            Assert.Equal(12, caculator.GetGrayDepth(chip, scan));
            Assert.Equal(4095, scan.MaxGammaValue);
        }

        [Fact]
        public void ShiftUnitsFollowTheDataDirection()
        {
            var caculator = new ChipC8325Caculator();

            Assert.Equal(128, caculator.CaculateShiftUnitNum(64, 32, 32, DataDirectionType.Horizontal, 256, 128));
            Assert.Equal(96, caculator.CaculateShiftUnitNum(64, 32, 24, DataDirectionType.Vertical, 256, 128));
        }
    }
}
