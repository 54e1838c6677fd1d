using System.IO;
using System.Linq;
using Nova.Resource.Language;
using SyveTra.GigabitSystem.ChipGroupManager;
using SyveTra.GigabitSystem.ChipGroupManager.Interfaces;
using SyveTra.GigabitSystem.ChipMaker;
using SyveTra.GigabitSystem.Common;
using Xunit;

namespace Tests.ChipGroupManager
{
    public class ChipGroupManagerTests
    {
        private class Member : IChipGroupMember
        {
            public ChipType ChipType { get; set; }
            public int ChipMemberIndex { get; set; }
            public DecodeType CurrentDecode { get; set; }
            public void InjectChipType(ChipType chipType) { ChipType = chipType; }
        }

        [Fact]
        public void AttachedChipFindsItsGroupAndMainChip()
        {
            ChipGroup group = ChipGroupManagerCore.GetChipGroup(ChipType.Chip_ICND1069);

            Assert.Equal(ChipType.Chip_ICND2165, group.MainChip.ChipId);
            Assert.Equal(2, ChipGroupManagerCore.GetChipIndex(ChipType.Chip_ICND1069));
            Assert.Equal(ChipType.Chip_ICND2165, ChipGroupManagerCore.GetMainChipIfExisted(ChipType.Chip_ICND1069));
            Assert.Equal(ChipType.Chip_ICND2055S, ChipGroupManagerCore.GetChipByIndex(ChipType.Chip_ICND1069, 1));
            Assert.Equal("ICND1069", ChipGroupManagerCore.GetChipName(ChipType.Chip_ICND1069));
        }

        [Fact]
        public void ChipInNoGroupHasNoGroupIndexOrName()
        {
            Assert.Null(ChipGroupManagerCore.GetChipGroup(ChipType.Chip_MBI5028));
            Assert.Equal(-1, ChipGroupManagerCore.GetChipIndex(ChipType.Chip_MBI5028));
            Assert.Equal(string.Empty, ChipGroupManagerCore.GetChipName(ChipType.Chip_MBI5028));
            Assert.False(ChipGroupManagerCore.Hardware.PackageWriter(new byte[512], ChipType.Chip_MBI5028.ChipCode));
        }

        [Fact]
        public void ParameterPackageCarriesMainChipAndMemberIndex()
        {
            byte[] buffer = new byte[512];
            buffer[103] = 0x50;

            Assert.True(ChipGroupManagerCore.Hardware.PackageWriter(buffer, ChipType.Chip_ICND1069.ChipCode));
            Assert.Equal(274 - 255, buffer[503] + (buffer[504] << 8));
            Assert.Equal(0x52, buffer[103]);

            buffer[12] = 255; // two-byte chip id
            ChipGroupManagerCore.Hardware.PackageReader(buffer);
            Assert.Equal(ChipType.Chip_ICND1069.ChipCode, buffer[503] + (buffer[504] << 8) + 255);
        }

        [Fact]
        public void TwoByteChipIdIsMarkedWith255InByte12()
        {
            // Writer: the main chip ICND2165 (274) goes to bytes 503/504.
            byte[] buffer = new byte[512];
            Assert.True(ChipGroupManagerCore.Hardware.PackageWriter(buffer, ChipType.Chip_ICND1069.ChipCode));
            Assert.Equal(255, buffer[12]);

            // Reader: main chip CFD135A (254, one byte) with member index 1 is CFD835A (273).
            buffer = new byte[512];
            buffer[12] = 254;
            buffer[103] = 1;
            ChipGroupManagerCore.Hardware.PackageReader(buffer);
            Assert.Equal(255, buffer[12]);
            Assert.Equal(273 - 255, buffer[503] + (buffer[504] << 8));
        }

        [Fact]
        public void BehaviourWithoutConditionsMatchesEverySource()
        {
            var behaviour = new ChipStrategyBehaviour("noConditions");
            behaviour.SetAction<object, int>(src => 7);

            Assert.True(behaviour.Match<object, int>(new object(), out int result));
            Assert.Equal(7, result);
        }

        [Fact]
        public void DecodeChipIsStoredAsGroupMainChipAndIndex()
        {
            ChipGroupManagerCore.GetChipGroup(ChipType.Chip_ICND2165); // wires the decode groups

            var scanBoard = new ScanBoardProperty();
            StoredDecodeLogic.DecodeChipItemIndexChangedCallback(scanBoard, DecodeType.RT5990);
            Assert.Equal(DecodeType.RT5958_V2, scanBoard.StandardLedModuleProp.DecType);
            Assert.Equal(3, scanBoard.StandardLedModuleProp.DecodeTypePro);

            var module = new LEDModuleProperty { DecType = DecodeType.RT5958_V2, DecodeTypePro = 3 };
            StoredDecodeLogic.GetDecodeChipItemIndex(module, module.DecType);
            Assert.Equal(DecodeType.RT5990, module.DecType);

            byte[] buffer = new byte[512];
            buffer[103] = 0x05;
            Assert.True(DecodeChipGroupManagerCore.Hardware.DecodePackageWriter(buffer, DecodeType.RT5990));
            Assert.Equal(0x35, buffer[103]);
        }

        [Fact]
        public void StrategyRunsOnlyForTheNamedGroupMember()
        {
            // A key no chip registers under, so the ICND2165 plug-in's own strategy (311) stays in place.
            int groupId = 0x7FFF0000;
            ChipGroupManagerCore.Strategies.RemoveChipGroupStrategy(groupId);
            ChipGroupManagerCore.Strategies.InitChipGroupStrategy(groupId, s => s.SetBehaviours(
                s.Behaviour<ChipStrategyBehaviour>("regCount1069", b =>
                {
                    b.BehaviourType = EnumBehaviourType.RegCount;
                    b.SetConditions(ChipGroupManagerCore.ChipTypeCondition(ChipType.Chip_ICND2165, ChipType.Chip_ICND1069));
                    b.SetAction<IChipGroupMember, int>(m => 7);
                })));
            ChipGroupStrategy strategy = ChipGroupManagerCore.Strategies.GetChipGroupStrategy(groupId);

            var hit = strategy.Order<IChipGroupMember, int>(new Member { ChipType = ChipType.Chip_ICND2165, ChipMemberIndex = 2 }, EnumBehaviourType.RegCount).ToList();
            var miss = strategy.Order<IChipGroupMember, int>(new Member { ChipType = ChipType.Chip_ICND2165, ChipMemberIndex = 1 }, EnumBehaviourType.RegCount);
            var otherType = strategy.Order<IChipGroupMember, int>(new Member { ChipType = ChipType.Chip_ICND2165, ChipMemberIndex = 2 }, EnumBehaviourType.Calculate);

            Assert.Equal("regCount1069", Assert.Single(hit).Key);
            Assert.Equal(7, hit[0].Value);
            Assert.Empty(miss);
            Assert.Empty(otherType);
        }

        [Fact]
        public void ProtocolLanguageTableGetsGroupChipNames()
        {
            ChipGroupManagerCore.GetChipGroup(ChipType.Chip_ICND2165); // subscribes to language reads
            string file = Path.Combine(Path.GetTempPath(), "lang194_" + System.Guid.NewGuid().ToString("N") + ".xml");
            File.WriteAllText(file, "<Language><Form><Name>ProtocolEnum_Interface</Name><Controls>"
                + "<Control name=\"other\" text=\"x\" /></Controls></Form></Language>");
            try
            {
                MultiLanguageUtils.ReadLanguageResource(file, "ProtocolEnum_Interface", out var table);

                Assert.Equal("ICND1069", table["chip_icnd1069"]);
                Assert.Equal("x", table["other"]);
                Assert.False(table.ContainsKey("chip_cfd135a")); // one-byte chip ids are not listed
            }
            finally
            {
                File.Delete(file);
            }
        }
    }
}
