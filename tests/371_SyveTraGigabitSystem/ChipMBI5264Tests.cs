using System.Linq;
using SyveTra.GigabitSystem.ChipDataClass;
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;
using SyveTra.GigabitSystem.Common;
using Xunit;

namespace Tests.ChipMBI5264
{
    public class ChipMBI5264Tests
    {
        [Fact]
        public void RegisterSettings_GoIntoTheSpecialGroupBlock_AndAreReadBackFromIt()
        {
            var chip = new ChipMBI5264RGBVExtendProperty();
            chip.ScanCount = 33;
            chip.GrayDepth = 14;
            chip.CompsentionTime = 100;

            byte[] block = chip.GetSpecialGroupBytes();

            Assert.Equal(128, block.Length);
            // Register 0 of the green channel: scan count - 1 = 32, low 5 bits (0) in bits 12..8.
            Assert.Equal(chip.GreenProperty.RegisterArray[0], (ushort)(block[2] | (block[3] << 8)));
            var read = new ChipMBI5264RGBVExtendProperty();
            Assert.True(read.FromSpecialGroupBytes(block));
            Assert.Equal(33, read.ScanCount);
            Assert.Equal(14, read.GrayDepth);
            Assert.Equal(100, read.CompsentionTime);
            Assert.False(new ChipMBI5264RGBVExtendProperty().FromSpecialGroupBytes(new byte[127]));
        }

        [Fact]
        public void CurrentGain_IsSentAsTheFirstGroupBlockAt0x1B00_AndConvertsToCurrent()
        {
            var chip = new ChipMBI5264RGBVExtendProperty();
            chip.RedProperty.RegisterArray[0] = 0x1234;

            var cmds = chip.GetCurrentGainSendCmds();

            Assert.Single(cmds);
            Assert.Equal(0x1B00, (int)cmds[0].Address.HightAddress);
            Assert.Equal(RegisterGroupType.FirstGroup, cmds[0].RegisterType);
            Assert.Equal(chip.GetFirstGroupBytes(), cmds[0].RegisterData);
            Assert.Equal(new byte[] { 0x34, 0x12 }, new[] { cmds[0].RegisterData[0], cmds[0].RegisterData[1] });
            Assert.Equal(7.2f, chip.GetCurrentFromGain(1000, 0.5f), 3);
            Assert.Equal(0.5f, chip.GetGainFromCurrent(1000, 7.2f), 3);
            int step, reg;
            float gain;
            chip.GetDefaultGain(out step, out reg, out gain);
            Assert.Equal(27, step);
            Assert.Equal(0.5f, gain, 3);
        }

        [Fact]
        public void CurrentGainBlock_KeepsTheVRedRegisterItOverwritesAt0x1B00()
        {
            var chip = new ChipMBI5264RGBVExtendProperty();
            chip.ScanCount = 32;
            chip.IsAdvancedMode = false;

            var cmds = chip.GetCurrentGainSendCmds();

            // The gain block is written over register 0 of R, G, B and VR at 0x1B00, so its last
            // pair must be VRed's register 0 (advanced mode bit), as in the special group.
            Assert.Equal(chip.GetSpecialGroupBytes().Take(8).ToArray(), cmds[0].RegisterData);
        }

        [Fact]
        public void LowRefreshFallbackGivesTheBoardTheRecomputedUnitsPerSubField()
        {
            var autoSet = new ChipMBI5264AutoSetProperty();
            var param = new AutoSetParam { ChipInfo = new ChipMBI5264Info(), FieldRate = 120 };
            var scanBdProp = new ScanBoardProperty { IsIrRegular = true, ShiftUnitNum = 400, DclkUnitCycle = 10, GCLKRate = 10 };
            scanBdProp.StandardLedModuleProp.ScanType = ScanType.Scan_16;

            Assert.True(autoSet.SetAutoStepPointDistributeScanBoardDefaultParam(param, ref scanBdProp));

            // At 120 Hz a sub-field is too short for 400 shift units, so the step recomputes at
            // 60 Hz; the board must take the units of that recomputation.
            Assert.Equal(param.ChipInfo.ScanBdCap.TotalUnitNumPerSubField, scanBdProp.TotalUnitNum);
            Assert.True(scanBdProp.TotalUnitNum > scanBdProp.ShiftUnitNum);
        }

        [Fact]
        public void SmartSettingWizard_RunsItsStepsInOrder_AndEndsAtPointDistribution()
        {
            var auto = new ChipMBI5264AutoSetProperty();
            var order = new[] { AutoSetStepType.Start, AutoSetStepType.DataGroupType, AutoSetStepType.IrregularDataGroup, AutoSetStepType.ScanType, AutoSetStepType.ScanEndAddrExtend, AutoSetStepType.RGBMask, AutoSetStepType.PointDistribute };

            for (int i = 0; i + 1 < order.Length; i++)
            {
                AutoSetStepType next;
                Assert.True(auto.GetNextStep(order[i], out next));
                Assert.Equal(order[i + 1], next);
            }
            AutoSetStepType last;
            auto.GetNextStep(AutoSetStepType.PointDistribute, out last);
            Assert.Equal(AutoSetStepType.PointDistribute, last);
        }

        [Fact]
        public void ShiftUnits_CountModulesAcrossTheWidthOnlyForLeftToRightData()
        {
            var calc = new ChipMBI5264Caculator();

            Assert.Equal(5 * 32, calc.CaculateShiftUnitNum(64, 32, 32, DataDirectionType.LeftToRightByUp, 320, 96));
            Assert.Equal(3 * 32, calc.CaculateShiftUnitNum(64, 32, 32, DataDirectionType.RightToLeftByUp, 320, 96));
        }
    }
}
