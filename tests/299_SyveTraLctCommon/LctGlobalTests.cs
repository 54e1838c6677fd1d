using SyveTra.GigabitSystem.Common;
using Xunit;

namespace Tests.LctCommon
{
    public class LctGlobalTests
    {
        [Fact]
        public void TheOldChipAndDecodeNamesAreRenamedToTheMatchingOnes()
        {
            var module = new LEDModuleProperty();
            module.DriverChipType = ChipType.Chip_ICN2038S_通用;
            module.DecType = DecodeType.Dec_ICN2038SUF_自编码;

            SyveTra.LctCommon.Global.ChipTypeReName(ref module);

            Assert.Equal(ChipType.Chip_ICN2038S_Common, module.DriverChipType);
            Assert.Equal(DecodeType.有前缀铁电16扫88级灰度级9数据传输, module.DecType);
        }

        [Fact]
        public void OtherChipAndDecodeTypesAreLeftAlone()
        {
            var module = new LEDModuleProperty();
            module.DriverChipType = ChipType.Chip_ICN2038S;
            module.DecType = DecodeType.Decode138;

            SyveTra.LctCommon.Global.ChipTypeReName(ref module);

            Assert.Equal(ChipType.Chip_ICN2038S, module.DriverChipType);
            Assert.Equal(DecodeType.Decode138, module.DecType);
        }
    }
}
