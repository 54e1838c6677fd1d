using System.Linq;
using SyveTra.GigabitSystem.ChipDataClass;
using SyveTra.GigabitSystem.ChipDataClass.ChipMBI5762A.智能设置;
using SyveTra.GigabitSystem.Common;
using Xunit;

namespace Tests.ChipMBI5756
{
    public class ChipMBI5756Tests
    {
        private static ChipMBI5756RGBVExtendProperty Chip()
        {
            var chip = new ChipMBI5756RGBVExtendProperty();
            chip.SetChipRegisterDefaultValue();
            return chip;
        }

        [Fact]
        public void ParameterTableCarriesTheVsDelayAndTheSpecialGroupTheRegisters()
        {
            var chip = Chip();
            var scan = new ScanBoardProperty { BlankUnitNumPerScan = 10, SubFields = 8 };
            var data = new byte[512];

            Assert.True(chip.ToArray(scan, ref data));

            // Defaults: shadow time 43, G 2, M 20: (10 + 42 * 2 / 20) * 4 = 56.
            Assert.Equal(new byte[] { 56, 0 }, data.Skip(350).Take(2));
            Assert.Equal(8, data[62]);
            Assert.Equal(16, scan.RegGroupCnt);
            chip.Scantype = 40;
            var read = new ChipMBI5756RGBVExtendProperty();
            Assert.True(read.FromSpecialGroupBytes(chip.GetSpecialGroupBytes()));
            Assert.Equal(40, read.Scantype);
            Assert.False(read.FromSpecialGroupBytes(new byte[127]));
        }

        [Fact]
        public void CalculatorTakesRefreshesAndGclksFromTheGrayDepth()
        {
            var chip = Chip();
            var calc = new ChipMBI5756PerformanceParamCalc();

            // 13-bit single refresh: 32 references, 256 GCLKs scaled by G/M = 2/20.
            Assert.Equal(32, calc.GetRefNumPerVs(chip));
            Assert.Equal(25, calc.GetGclkNumPerScan(chip));

            chip.GrayDepthReg = 0x10;
            chip.DoubleRefresh = 1;
            Assert.Equal(128, calc.GetRefNumPerVs(chip));
            Assert.Equal(51, calc.GetGclkNumPerScan(chip));
        }

        [Fact]
        public void SmartSettingRunsItsStepsInOrderAndSendsTheEntryPackets()
        {
            var autoSet = new ChipMBI5756AutoSetProperty();
            var steps = new System.Collections.Generic.List<AutoSetStepType>();
            var step = AutoSetStepType.AUTOSET_STEP_Start;
            while (step != AutoSetStepType.AUTOSET_STEP_End && steps.Count < 10)
            {
                Assert.True(autoSet.GetNextStep(step, out step));
                steps.Add(step);
            }

            Assert.Equal(new AutoSetStepType[] { AutoSetStepType.AUTOSET_STEP_CUR_SCAN_TYPE, AutoSetStepType.AUTOSET_STEP_IC_JUDGE,
                AutoSetStepType.AUTOSET_STEP_LV_DEFAULT_FILE, AutoSetStepType.AUTOSET_STEP_GCLK_RATE,
                AutoSetStepType.AUTOSET_STEP_UNIT_SHIFT_BLANK, AutoSetStepType.AUTOSET_STEP_REF_NUM_VS,
                AutoSetStepType.AUTOSET_STEP_End }.Select(s => (int)s), steps.Select(s => (int)s));
            Assert.True(autoSet.GetSpecialPackagesEnterDistributePoint(out var packets));
            Assert.Equal(new[] { 0x02000104, 0x01000090 }, packets.Select(p => (p.Address.HightAddress << 16) | p.Address.LowAddress));
        }

        [Fact]
        public void CloneKeepsAStoredArrayOfMoreThanSixteenWords()
        {
            var chip = new ChipMBI5756ExtendProperty { RegValue = new ushort[20] };
            chip.RegValue[19] = 0x55AA;

            var copy = (ChipMBI5756ExtendProperty)chip.Clone();

            Assert.Equal(chip.RegValue, copy.RegValue);
        }
    }
}
