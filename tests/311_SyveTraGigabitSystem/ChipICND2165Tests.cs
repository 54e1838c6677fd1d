using SyveTra.GigabitSystem.ChipDataClass;
using SyveTra.GigabitSystem.ChipGroupManager;
using SyveTra.GigabitSystem.Common;
using Xunit;

namespace Tests.ChipICND2165
{
    [Collection("ChipICND2165")]
    public class ChipICND2165Tests
    {
        [Fact]
        public void SpecialGroup_PacksFortyEightRegistersPerChannel_AndIsReadBack()
        {
            var chip = new ChipICND2165RGBVExtendProperty();
            chip.RedProperty.RegValue[0] = 0x1234;
            chip.VRedProperty.RegValue[47] = 0xBEEF;

            byte[] block = chip.GetSpecialGroupBytes();

            Assert.Equal(384, block.Length);
            Assert.Equal(new byte[] { 0x34, 0x12 }, new[] { block[0], block[1] });
            var read = new ChipICND2165RGBVExtendProperty();
            Assert.True(read.FromSpecialGroupBytes(block));
            Assert.Equal(0x1234, read.RedProperty.RegValue[0]);
            Assert.Equal(0xBEEF, read.VRedProperty.RegValue[47]);
            Assert.False(read.FromSpecialGroupBytes(new byte[383]));
        }

        [Fact]
        public void RegisterDefaults_FollowTheGroupMemberChip_ThroughTheStrategy()
        {
            int saved = ChipCoreICND2165.CurrentChipIdPro;
            try
            {
                var chip = new ChipICND2165RGBVExtendProperty();
                ChipCoreICND2165.CurrentChipIdPro = ChipGroupManagerCore.GetChipIndex(ChipType.Chip_ICND2165);
                chip.SetChipRegisterDefaultValue();
                Assert.Equal(1027, chip.GreenProperty.RegValue[2]);

                ChipCoreICND2165.CurrentChipIdPro = ChipGroupManagerCore.GetChipIndex(ChipType.Chip_ICND1069);
                chip.SetChipRegisterDefaultValue();
                Assert.Equal(1026, chip.GreenProperty.RegValue[2]);
            }
            finally
            {
                ChipCoreICND2165.CurrentChipIdPro = saved;
            }
        }

        [Fact]
        public void CurrentGain_SkipsRegisterCodes128To169_ForTheICND2165()
        {
            int saved = ChipCoreICND2165.CurrentChipIdPro;
            try
            {
                ChipCoreICND2165.CurrentChipIdPro = ChipGroupManagerCore.GetChipIndex(ChipType.Chip_ICND2165);
                var property = new ChipICND2165ExtendProperty();

                property.Gain = 85;
                Assert.Equal(127, property.RegValue[19] & 0xFF);
                property.Gain = 86;
                Assert.Equal(170, property.RegValue[19] & 0xFF);
                Assert.Equal(86, property.Gain);
            }
            finally
            {
                ChipCoreICND2165.CurrentChipIdPro = saved;
            }
        }

        [Fact]
        public void SmartSettingWizard_RunsItsStepsInOrder_AndEnds()
        {
            var auto = new ChipICND2165AutoSetProperty();
            var order = new[] { AutoSetStepType.RWAP_DOLOR, AutoSetStepType.GHOSTSIGNAL_NEGATION, AutoSetStepType.SCAN_MODE, AutoSetStepType.SCAN_CONNECT_DIRECTION, AutoSetStepType.DATAGROUP_OUTPUT_MODE, AutoSetStepType.DATAGROUP_SEQUENCE, AutoSetStepType.CORCASCADE_LINK, AutoSetStepType.END };

            for (int i = 0; i + 1 < order.Length; i++)
            {
                AutoSetStepType next;
                Assert.True(auto.GetNextStep(order[i], out next));
                Assert.Equal(order[i + 1], next);
            }
        }

        [Fact]
        public void ScannerCapability_UpdatesABoardWithoutAChipProperty()
        {
            var cap = new ChipICND2165ScannerCapability();
            var scan = new ScanBoardProperty { ChipPropey = null };

            Assert.True(cap.UpdateParameters(scan, 60f));

            Assert.Equal(65535, scan.MaxGammaValue);
        }
    }
}
