using Nova.DMLayer.Common;
using Xunit;

namespace Tests.NovaDMLayerCommon
{
    public class ModuleChipTypeTests
    {
        [Fact]
        public void ChipConvertsBetweenCodeTextAndFieldName()
        {
            ModuleChipType fromText = "29";
            Assert.True(fromText == ModuleChipType.Chip_MBI5152);
            Assert.Equal(29, (int)fromText);
            Assert.Equal("Chip_MBI5152", (string)fromText);

            ModuleChipType notANumber = "MBI5152";
            Assert.True(notANumber == ModuleChipType.Chip_CommonBase);
            Assert.Equal(0, (int)(ModuleChipType)null);
        }

        [Fact]
        public void EqualityAndOrderGoByCode()
        {
            Assert.True(new ModuleChipType(29).Equals(ModuleChipType.Chip_MBI5152));
            Assert.False(ModuleChipType.Chip_MBI5152 == null);
            Assert.True((ModuleChipType)null == (ModuleChipType)null);
            Assert.True(ModuleChipType.Chip_MBI5028 < ModuleChipType.Chip_MBI5030);
            Assert.Equal(OldModuleChipType.Chip_MBI5152, (OldModuleChipType)ModuleChipType.Chip_MBI5152);
        }

        [Fact]
        public void GroupChipsAreSentAsTheirBaseChip()
        {
            ModuleChipType.ConvertGroupChipId(ModuleChipType.Chip_ICND2165.ChipCode, 2, out int chip, out byte mode);
            Assert.Equal(ModuleChipType.Chip_ICND1069.ChipCode, chip);
            Assert.Equal(0, mode);

            ModuleChipType.ConvertGroupChipId(ModuleChipType.Chip_ICND2165.ChipCode, 1, out chip, out mode);
            Assert.Equal(ModuleChipType.Chip_ICND2165.ChipCode, chip);
            Assert.Equal(1, mode);

            ModuleChipType.ConvertGroupChipId(ModuleChipType.Chip_FM6565.ChipCode, 0, out chip, out mode);
            Assert.Equal(ModuleChipType.Chip_ICND2055.ChipCode, chip);
            Assert.Equal(2, mode);

            ModuleChipType.ConvertGroupChipId(ModuleChipType.Chip_FM6864.ChipCode, 0, out chip, out mode);
            Assert.Equal(ModuleChipType.Chip_MBI5264.ChipCode, chip);
            Assert.Equal(1, mode);
        }

        [Fact]
        public void ChipNameDropsThePrefixForOldAndNewCodes()
        {
            Assert.Equal("MBI5152", ModuleChipTypeHelper.GetChipName(ModuleChipType.Chip_MBI5152));
            Assert.Equal("ICND2165", ModuleChipTypeHelper.GetChipName(ModuleChipType.Chip_ICND2165));
        }

        [Fact]
        public void DecodeSubTypeNamesOnlyForIcn2018()
        {
            Assert.Equal("ICN3018/ICN3019", DecodeTypeGroup.GetDecodeTypeNameByTypePro(ModuleDecodeType.DecodeICN2018_ICN2019, 1));
            Assert.Equal("", DecodeTypeGroup.GetDecodeTypeNameByTypePro(ModuleDecodeType.DecodeICN2018_ICN2019, 2));
            Assert.Equal("", DecodeTypeGroup.GetDecodeTypeNameByTypePro(ModuleDecodeType.Decode138, 0));
        }
    }
}
