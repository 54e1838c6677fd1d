using System.Linq;
using SyveTra.GigabitSystem.ChipDataClass;
using SyveTra.GigabitSystem.ChipGroupManager;
using SyveTra.GigabitSystem.ChipGroupManager.Interfaces;
using SyveTra.GigabitSystem.Common;
using Xunit;

namespace Tests.ChipICND2055Group
{
    public class ChipICND2055GroupManagerTests
    {
        private class Member : IChipGroupMember
        {
            public ChipType ChipType { get; set; }
            public int ChipMemberIndex { get; set; }
            public DecodeType CurrentDecode { get; set; }
            public void InjectChipType(ChipType chipType) { ChipType = chipType; }
        }

        [Fact]
        public void ScanNumberBehaviourNamesTheSelectedGroupMember()
        {
            ChipGroupStrategy strategy = ChipICND2055GroupManager.GetChipGroupStrategy(ChipType.Chip_ICND2055.ChipCode);
            var member = new Member { ChipType = ChipType.Chip_ICND2055, ChipMemberIndex = ChipGroupManagerCore.GetChipIndex(ChipType.Chip_SCK3079) };

            var result = strategy.Order<IChipGroupMember, string>(member, EnumBehaviourType.GetScanNumber).ToList();

            Assert.Equal("SCK3079", Assert.Single(result).Value);
        }
    }
}
