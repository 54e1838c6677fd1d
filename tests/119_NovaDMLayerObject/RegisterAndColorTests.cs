using System.Collections.Generic;
using System.Linq;
using Nova.DMLayer.Common;
using Nova.DMLayer.Object;
using Nova.DMLayer.Object.RegValue;
using Xunit;

namespace Tests.NovaDMLayerObject
{
    public class ChipRegisterOperateTests
    {
        [Fact]
        public void RegisterGroupsBecomeEightByteFramesWithAddressAndChecksum()
        {
            var list = new List<RegValueGroup>
            {
                new RegValueGroup(),
                new RegValueGroup(),
                new RegValueGroup { Red = 0x0123, Green = 0x4567, Blue = 0x89AB },
            };

            byte[] data = ChipRegisterOperate.ChipRegValuesToBytes(list);

            Assert.Equal(24, data.Length);
            Assert.Equal(new byte[] { 0x23, 0x32, 0x67, 0x45, 0xAB, 0x89, 0x00, 0x00 }, data.Skip(16).Take(8).ToArray());
            // An all-zero group at address 0 has a zero checksum.
            Assert.Equal(new byte[8], data.Take(8).ToArray());
        }

        [Fact]
        public void NoGroupsGiveNoData()
        {
            Assert.Null(ChipRegisterOperate.ChipRegValuesToBytes(null));
            Assert.Null(ChipRegisterOperate.ChipRegValuesToBytes(new List<RegValueGroup>()));
        }

        [Fact]
        public void ChecksumIsXorOfAllNibbles()
        {
            Assert.Equal(0x3, ChipRegisterOperate.CaculatrCheckSum(new byte[] { 0x12 }));
            Assert.Equal(0x0, ChipRegisterOperate.CaculatrCheckSum(null));
        }
    }

    public class ColorManageConvertTests
    {
        [Fact]
        public void CoefficientRoundTripsThroughTwoDecimalBytes()
        {
            Assert.Equal(new byte[] { 90, 91 }, ColorManageConvert.CovertDoubleToBtye(0.919));
            Assert.Equal(0.919, ColorManageConvert.CovertToDouble(91, 90));
        }

        [Fact]
        public void NineCodesGiveLowBytesThenHighBytes()
        {
            byte[] result = ColorManageConvert.ConvertComplementCode(new[] { -2, 1, 0, 0, 0, 0, 0, 0, 0x0102 });

            Assert.Equal(18, result.Length);
            Assert.Equal(0xFE, result[0]);
            Assert.Equal(0xFF, result[9]);
            Assert.Equal(0x01, result[1]);
            Assert.Equal(0x02, result[8]);
            Assert.Equal(0x01, result[17]);
            // Any other count leaves the 18 bytes zero.
            Assert.Equal(new byte[18], ColorManageConvert.ConvertComplementCode(new[] { 1, 2 }));
        }
    }

    public class DMCustomTransformTests
    {
        [Theory]
        [InlineData(3, 8)]
        [InlineData(12, 16)]
        [InlineData(0x20, 32)]
        [InlineData(0x21, 64)]
        public void CommonDriverRoundsDataGroupsUp(int real, int logical)
        {
            Assert.Equal(logical, DMCustomTransform.RealDataGroupToLogicalFourthGeneration(real, ModuleScreenDriverType.CommonScreenDriverType));
        }

        [Fact]
        public void SerialDriverRoundsToTheNextPowerAndGalvitraKeepsEight()
        {
            Assert.Equal(16, DMCustomTransform.RealDataGroupToLogicalFourthGeneration(5, ModuleScreenDriverType.Serial));
            Assert.Equal(128, DMCustomTransform.RealDataGroupToLogicalFourthGeneration(0x41, ModuleScreenDriverType.Serial));
            Assert.Equal(8, DMCustomTransform.RealDataGroupToLogicalFourthGeneration(5, ModuleScreenDriverType.Serial,
                ModuleChipType.Chip_GALVITRA23221.ChipCode));
        }
    }
}
