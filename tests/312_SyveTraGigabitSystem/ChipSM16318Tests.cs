using SyveTra.GigabitSystem.ChipDataClass;
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;
using SyveTra.GigabitSystem.Common;
using Xunit;

namespace Tests.ChipSM16318
{
    public class ChipSM16318Tests
    {
        [Fact]
        public void GainBlock_InterleavesTheFourChannels_IsSentAt0x1B00_AndIsReadBack()
        {
            var chip = new ChipSM16318RGBVExtendProperty();
            chip.GreenProperty.RegisterArray[1] = 0x1234;

            var cmds = chip.GetCurrentGainSendCmds();

            Assert.Single(cmds);
            Assert.Equal(0x1B00, (int)cmds[0].Address.HightAddress);
            Assert.Equal(RegisterGroupType.SpecialGroup, cmds[0].RegisterType);
            byte[] block = cmds[0].RegisterData;
            Assert.Equal(chip.SpecialDataLen, block.Length);
            Assert.Equal(new byte[] { 0x34, 0x12 }, new[] { block[8 + 2], block[8 + 3] });
            var read = new ChipSM16318RGBVExtendProperty();
            Assert.True(read.FromSpecialGroupBytes(block));
            Assert.Equal(0x1234, read.GreenProperty.RegisterArray[1]);
            Assert.False(read.FromSpecialGroupBytes(new byte[block.Length - 1]));
            Assert.Equal(7.2f, chip.GetCurrentFromGain(1000, 0.5f), 3);
        }

        [Fact]
        public void ParameterTable_CarriesClockLinesAndIcCount()
        {
            var chip = new ChipSM16318RGBVExtendProperty();
            var scan = new ScanBoardProperty { GclkNumPerScan = 67, RefNumPerVs = 4 };
            byte[] table = new byte[MaxValueInfo.MAX_PARAMETER_TABLE_LEN];

            Assert.True(chip.ToArray(scan, ref table));

            Assert.Equal(new byte[] { 0x0C, 0x01 }, new[] { table[93], table[94] });
            Assert.Equal(7, table[35]);
            Assert.Equal(table[148], table[261]);
            byte[] shortTable = new byte[130];
            Assert.False(chip.ToArray(scan, ref shortTable));
        }

        [Fact]
        public void SmartSettingWizard_RunsItsStepsInOrder_AndEnds()
        {
            var auto = new ChipSM16318AutoSetProperty();
            var order = new[] { AutoSetStepType.Unset, AutoSetStepType.FileAutoStepDataGroup, AutoSetStepType.FileAutoStepRGAH, AutoSetStepType.FileAutoStepIrregularDataGroup, AutoSetStepType.FileAutoStepScanType, AutoSetStepType.FileEndAutoStepScanType, AutoSetStepType.FileAutoStepPointDistribute, AutoSetStepType.FileEndStep };

            for (int i = 0; i + 1 < order.Length; i++)
            {
                AutoSetStepType next;
                Assert.True(auto.GetNextStep(order[i], out next));
                Assert.Equal(order[i + 1], next);
            }
        }

        [Fact]
        public void ShiftUnits_OfAnIrregularD098Board_LeaveTheIcCountAlone()
        {
            var calc = new ChipSM16318Caculator();
            var scan = new ScanBoardProperty { IsIrRegular = true, ShiftUnitNum = 96, ICNumber = 18 };
            scan.StandardLedModuleProp.ScreenDriveType = ScreenDriveType.D098;

            Assert.Equal(96, calc.CaculateShiftUnitNum(scan));
            Assert.Equal(96, calc.CaculateShiftUnitNum(scan));

            Assert.Equal(18, scan.ICNumber);
        }
    }
}
