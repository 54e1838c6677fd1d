using Nova.DMLayer.Common;
using Nova.DMLayer.Object;
using Nova.DMLayer.Object.DisplayParam;
using Xunit;

namespace Tests.NovaDMLayerObject
{
    public class GammaInfoTests
    {
        [Fact]
        public void TableIsWrittenLittleEndianFourBytesAnEntry()
        {
            var info = new GammaInfo { GammaTable = new uint[] { 65535, 0x01020304 } };

            Assert.Equal(new byte[] { 0xFF, 0xFF, 0x00, 0x00, 0x04, 0x03, 0x02, 0x01 }, info.ToByte());
        }

        [Fact]
        public void TwoByteFormKeepsTheLowSixteenBits()
        {
            var info = new GammaInfo { GammaTable = new uint[] { 0x12345, 0x00FF } };

            Assert.Equal(new byte[] { 0x45, 0x23, 0xFF, 0x00 }, info.TwoToByte(2));
        }

        [Fact]
        public void HighBytesArePackedFromTheStart()
        {
            var info = new GammaInfo { GammaTable = new uint[] { 0x12345678 } };

            Assert.Equal(new byte[] { 0x34, 0x12 }, info.GetHighByteValue());
        }

        [Fact]
        public void EmptyTableGivesNullAndZeroGammaReadsAsOne()
        {
            var info = new GammaInfo { GammaTable = new uint[0], Value = 0 };

            Assert.Null(info.ToByte());
            Assert.Null(info.TwoToByte());
            Assert.Equal(1f, info.Value);
        }

        [Fact]
        public void CloneCopiesTheTable()
        {
            var info = new GammaInfo { GammaTable = new uint[] { 1, 2 }, Value = 2.2f };

            GammaInfo clone = info.Clone();
            info.GammaTable[0] = 9;

            Assert.Equal(new uint[] { 1, 2 }, clone.GammaTable);
            Assert.Equal(2.2f, clone.Value);
        }
    }

    public class ModuleRestrictionsTests
    {
        [Fact]
        public void OnlyAssignedConditionsRestrict()
        {
            var restrictions = new ModuleRestrictions();
            restrictions.Assignment(ModuleChipType.Chip_ICND2055).Assignment(ModuleScanType.Scan_16);

            Assert.False(restrictions.IsAssignment());
            Assert.True(restrictions.Test(ModuleChipType.Chip_ICND2055, ModuleDecodeType.Decode138,
                ModuleOEPolarityType.LowEnable, ModuleScanType.Scan_16, ModuleScreenDriverType.Serial));
            Assert.False(restrictions.Test(ModuleChipType.Chip_ICND2055, ModuleDecodeType.Decode138,
                ModuleOEPolarityType.LowEnable, ModuleScanType.Scan_8, ModuleScreenDriverType.Serial));
        }

        [Fact]
        public void AllFiveAssignedAndClearLiftsThem()
        {
            var restrictions = new ModuleRestrictions();
            restrictions.Assignment(ModuleChipType.Chip_ICND2055).Assignment(ModuleDecodeType.Decode138)
                .Assignment(ModuleOEPolarityType.HighEnable).Assignment(ModuleScanType.Scan_16)
                .Assignment(ModuleScreenDriverType.Concurrent);
            Assert.True(restrictions.IsAssignment());

            ModuleRestrictions copy = restrictions.Clone();
            restrictions.Clear();

            Assert.False(restrictions.IsAssignment());
            Assert.True(restrictions.Test(ModuleChipType.Chip_ICN2045, ModuleDecodeType.Decode595,
                ModuleOEPolarityType.LowEnable, ModuleScanType.Scan_8, ModuleScreenDriverType.Serial));
            // The clone keeps its own copy of the conditions.
            Assert.False(copy.Test(ModuleChipType.Chip_ICN2045, ModuleDecodeType.Decode138,
                ModuleOEPolarityType.HighEnable, ModuleScanType.Scan_16, ModuleScreenDriverType.Concurrent));
        }
    }
}
