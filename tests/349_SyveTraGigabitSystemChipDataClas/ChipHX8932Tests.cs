using SyveTra.GigabitSystem.ChipDataClass;
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;
using SyveTra.GigabitSystem.Common;
using Xunit;

namespace Tests.ChipHX8932
{
    public class ChipHX8932Tests
    {
        [Fact]
        public void ParameterTableCarriesBothRegisterGroupsAndReadsThemBack()
        {
            var chip = new ChipHX8932RgbvExtendProperty();
            chip.RedProperty.RegisterArray[0] = 0x1234;
            chip.VRedProperty.RegisterArray[1] = 0xABCD;
            var data = new byte[MaxValueInfo.MAX_PARAMETER_TABLE_LEN];

            Assert.True(chip.ToArray(new ScanBoardProperty(), ref data));
            Assert.Equal(new byte[] { 0x34, 0x12 }, new[] { data[141], data[142] });
            Assert.Equal(new byte[] { 0xCD, 0xAB }, new[] { data[240], data[241] });

            var read = new ChipHX8932RgbvExtendProperty();
            var scan = new ScanBoardProperty();
            Assert.True(read.FromArray(data, ref scan));
            Assert.Equal(0x34, read.GetFirstGroupBytes()[0]);
            Assert.Equal(0xAB, read.GetSecondGroupBytes()[7]);
            Assert.False(read.FromArray(new byte[400], ref scan));
            var shortData = new byte[100];
            Assert.False(chip.ToArray(scan, ref shortData));
        }

        [Fact]
        public void CurrentGainGoesToTheFirstGroupAndTheSpecialGroup()
        {
            var chip = new ChipHX8932RgbvExtendProperty();
            chip.GreenProperty.RegisterArray[0] = 0x0102;

            var cmds = chip.GetCurrentGainSendCmds();

            Assert.Equal(2, cmds.Count);
            Assert.Equal(0x200, cmds[0].Address.HightAddress);
            Assert.Equal(141, cmds[0].Address.LowAddress);
            Assert.Equal(0x1b00, cmds[1].Address.HightAddress);
            Assert.Equal(0x02, cmds[0].RegisterData[2]);
            Assert.Equal(chip.GetSpecialGroupBytes(), cmds[1].RegisterData);
            Assert.Equal(234, chip.GetSecondGroupCmdInfo().Address.LowAddress);
        }

        [Fact]
        public void WizardRunsTheFixedChainAndFallsBackToTheSignalDirection()
        {
            var autoSet = new ChipHX8932AutoSetProperty();
            AutoSetStepType step = AutoSetStepType.STEP_SCREEN_DRIVER_TYPE;
            var steps = new System.Collections.Generic.List<AutoSetStepType>();
            for (int i = 0; i < 6; i++)
            {
                Assert.True(autoSet.GetNextStep(step, out step));
                steps.Add(step);
            }

            Assert.Equal(new[]
            {
                AutoSetStepType.STEP_ANALOG_CONSTANT_CURRENT, AutoSetStepType.STEP_GAMMA_ADJUST_TYPE,
                AutoSetStepType.STEP_GAMMA_ADJUST, AutoSetStepType.STEP_GAMMA_VERIFY,
                AutoSetStepType.STEP_GHOST_ELIMINATION, AutoSetStepType.STEP_REG_GROUP_CNT,
            }, steps.ToArray());
            Assert.True(autoSet.GetNextStep(AutoSetStepType.STEP_REG_GROUP_CNT, out step));
            Assert.Equal(AutoSetStepType.STEP_VIDEO_SIGNAL_DIRECTION, step);
        }
    }
}
