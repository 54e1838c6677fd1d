using System.Collections.Generic;
using SyveTra.GigabitSystem.Common;
using Xunit;

namespace Tests.GigabitSystemCommon
{
    public class ChipTypeTests
    {
        [Fact]
        public void ACodeReadFromHardwareIsTheNamedChip()
        {
            ChipType chip = ChipTypeHelper.Parse("33");
            Assert.True(chip == ChipType.Chip_MBI5153);
            Assert.Equal("Chip_MBI5153", chip.ToString());
            Assert.Equal(33, (int)chip);
            Assert.True(ChipTypeHelper.Parse("Chip_MBI5153") == chip);
        }

        [Fact]
        public void AChipIsItsCodeInComparisonsAndAsAKey()
        {
            var byChip = new Dictionary<ChipType, string> { { ChipType.Chip_ICN2053, "2053" } };
            Assert.Equal("2053", byChip[new ChipType(ChipType.Chip_ICN2053.ChipCode, true)]);
            Assert.True(ChipType.Chip_ICND2165 > ChipType.Unknown);
            Assert.True((ChipType)255 == ChipType.Unknown);
            Assert.False(ChipType.Chip_MBI5152 == null);
            Assert.True(new ChipType(274, true).IsCabinetToolChip);
            Assert.False(new ChipType(274).IsCabinetToolChip);
        }

        [Fact]
        public void RegisteredTwoByteChipsAreNamedDefinedAndListed()
        {
            Assert.False(ChipTypeHelper.IsDefined(60001));
            Assert.Equal("60001", new ChipType(60001).ToString());

            ChipTypeHelper.ChipDic2Byte[60001] = "CT60001";
            ChipTypeHelper.ChipDic2Byte[(int)ChipType.Chip_UCS8603] = "UCS8603";
            try
            {
                Assert.True(ChipTypeHelper.IsDefined(60001));
                Assert.Equal("CT60001", ChipTypeHelper.ChipName(new ChipType(60001)));
                Assert.Equal("Chip_LS9929", ChipTypeHelper.ChipName(ChipType.Chip_LS9929));
                Assert.Contains(new ChipType(60001), ChipTypeHelper.GetValues2Byte());
                Assert.DoesNotContain(ChipType.Chip_UCS8603, ChipTypeHelper.GetValues2Byte());
                Assert.DoesNotContain(new ChipType(60001), ChipTypeHelper.GetValues());
            }
            finally
            {
                ChipTypeHelper.ChipDic2Byte.Remove(60001);
                ChipTypeHelper.ChipDic2Byte.Remove((int)ChipType.Chip_UCS8603);
            }
        }

        [Fact]
        public void ANameWrittenToAFileReadsBack()
        {
            Assert.True(ChipTypeHelper.ParseWithNameStr(ChipType.Chip_FM6126.ToString()) == ChipType.Chip_FM6126);
            Assert.Equal(60002, ChipTypeHelper.ParseWithNameStr(new ChipType(60002).ToString()).ChipCode);
            Assert.True(ChipTypeHelper.ParseWithNameStr("no such chip") == ChipType.Unknown);
            Assert.Throws<System.ArgumentException>(() => ChipTypeHelper.Parse("no such chip"));
        }

        [Fact]
        public void EveryCodeIsListedOnceUnderItsFirstName()
        {
            List<ChipType> values = ChipTypeHelper.GetValues();
            Assert.Equal(values.Count, new HashSet<ChipType>(values).Count);
            Assert.Equal("Chip_ICND2260", ChipType.Chip_291.ToString());
            Assert.Equal(typeof(OneByteChipAttribute), typeof(ChipType).GetField(ChipType.Chip_CFD135A.ToString()).GetCustomAttributes(typeof(OneByteChipAttribute), false)[0].GetType());
        }
    }
}
