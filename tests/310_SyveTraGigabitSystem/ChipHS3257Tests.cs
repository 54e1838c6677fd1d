using SyveTra.GigabitSystem.ChipDataClass;
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;
using SyveTra.GigabitSystem.Common;
using Xunit;

namespace Tests.ChipHS3257
{
    public class ChipHS3257Tests
    {
        [Fact]
        public void ParameterTable_HoldsTheRegisterGroupsAtTheirAddresses_AndIsReadBack()
        {
            var chip = new ChipHS3257RGBVExtendProperty();
            chip.RedProperty.RegFirst = 0x1234;
            chip.BlueProperty.RegThird = 0xABCD;
            chip.GreenProperty.RegFourth = 0x0102;
            chip.ModeSelect = 1;
            var scan = new ScanBoardProperty { ShiftUnitNum = 300, ICNumber = 7 };
            byte[] table = new byte[MaxValueInfo.MAX_PARAMETER_TABLE_LEN];

            Assert.True(chip.ToArray(scan, ref table));

            Assert.Equal(new byte[] { 0x34, 0x12 }, new[] { table[141], table[142] });
            Assert.Equal(new byte[] { 0x2C, 0x01 }, new[] { table[50], table[51] });
            Assert.Equal(0x05, table[492]);
            var read = new ChipHS3257RGBVExtendProperty();
            var readScan = new ScanBoardProperty();
            Assert.True(read.FromArray(table, ref readScan));
            Assert.Equal(0x1234, read.RedProperty.RegFirst);
            Assert.Equal(0xABCD, read.BlueProperty.RegThird);
            Assert.Equal(0x0102, read.GreenProperty.RegFourth);
            Assert.Equal(1, read.ModeSelect);
            Assert.Equal(7, readScan.ICNumber);
            byte[] shortTable = new byte[352];
            Assert.False(chip.ToArray(scan, ref shortTable));
        }

        [Fact]
        public void CurrentGain_IsSentAsTheFirstGroupAt0x200_141_AndConvertsToCurrent()
        {
            var chip = new ChipHS3257RGBVExtendProperty();
            chip.GreenProperty.RegFirst = 0x00FF;

            var cmds = chip.GetCurrentGainSendCmds();

            Assert.Single(cmds);
            Assert.Equal(0x200, (int)cmds[0].Address.HightAddress);
            Assert.Equal(141, (int)cmds[0].Address.LowAddress);
            Assert.Equal(chip.GetFirstGroupBytes(), cmds[0].RegisterData);
            Assert.Equal(7.2f, chip.GetCurrentFromGain(1000, 0.5f), 3);
            Assert.Equal(0.5f, chip.GetGainFromCurrent(1000, 7.2f), 3);
            int step, reg;
            float gain;
            chip.GetDefaultGain(out step, out reg, out gain);
            Assert.Equal(128, step);
            Assert.Equal(128, reg);
        }

        [Fact]
        public void SmartSettingWizard_RunsScanTypeDataGroupAndAddressSteps_ThenEnds()
        {
            var auto = new ChipHS3257AutoSetProperty();
            var order = new[] { AutoSetStepType.NONE, AutoSetStepType.SCANTYPE, AutoSetStepType.DG, AutoSetStepType.DADD1, AutoSetStepType.DADD2, AutoSetStepType.POINTDISTRIBUTE, AutoSetStepType.END };

            for (int i = 0; i + 1 < order.Length; i++)
            {
                AutoSetStepType next;
                Assert.True(auto.GetNextStep(order[i], out next));
                Assert.Equal(order[i + 1], next);
            }
            Assert.Equal(ChipType.Chip_HS3257, auto.ChipType);
        }

        [Fact]
        public void Calculator_GivesGrayBitsByGclkCount_AndSixteenUnitsPerIc()
        {
            var calc = new ChipHS3257Caculator();

            Assert.Equal(15, calc.GetGrayScaleByGclkNumPerRef(null, 20000));
            Assert.Equal(16, calc.GetGrayScaleByGclkNumPerRef(null, 65537));
            Assert.Equal(10, calc.GetGrayScaleByGclkNumPerRef(null, 1024));
            Assert.Equal(4 * 16, calc.CaculateShiftUnitNum(100));
            Assert.Equal(3 * 16, calc.CaculateShiftUnitNum(96));
        }

        [Fact]
        public void ThirdGroup_VirtualRedMirrorsTheRedThirdRegister_WhenRead()
        {
            var chip = new ChipHS3257RGBVExtendProperty();
            chip.RedProperty.RegSecond = 0x1111;

            Assert.True(chip.FromThirdGroupBytes(new byte[] { 0x34, 0x12, 0x00, 0x00, 0x00, 0x00 }));

            Assert.Equal(0x1234, chip.VRedProperty.RegThird);
            Assert.Equal(new byte[] { 0x34, 0x12 }, new[] { chip.GetThirdGroupBytes()[6], chip.GetThirdGroupBytes()[7] });
        }
    }
}
