using SyveTra.GigabitSystem.ChipDataClass;
using SyveTra.GigabitSystem.Common;
using Xunit;

namespace Tests.ChipSCL8080
{
    public class ChipSCL8080Tests
    {
        [Fact]
        public void FirstGroupCarriesTheScanCountInRedAndVRed()
        {
            var chip = new ChipSCL8080RGBVExtendProperty { ScanType = 8 };
            chip.SetChipRegisterDefaultValue();

            // Red 0xFC17 gets scan count - 1 = 7 in bits 13..10: 0xDC17. Green 0x4E14 and blue 0x804F stay.
            Assert.Equal(new byte[] { 0x17, 0xDC, 0x14, 0x4E, 0x4F, 0x80, 0x17, 0xDC }, chip.GetFirstGroupBytes());
            // A scan count over 16 is held at 16.
            chip.ScanType = 40;
            Assert.Equal(16, chip.ScanType);
        }

        [Fact]
        public void RegisterGroupsAreReadBackFromTheParameterTable()
        {
            var chip = new ChipSCL8080RGBVExtendProperty { ScanType = 16 };
            chip.SetChipRegisterDefaultValue();
            var data = new byte[MaxValueInfo.MAX_PARAMETER_TABLE_LEN];
            System.Array.Copy(chip.GetFirstGroupBytes(), 0, data, chip.FirstRegisterAddr, 8);
            System.Array.Copy(chip.GetSecondGroupBytes(), 0, data, chip.SecondRegisterAddr, 8);
            System.Array.Copy(chip.GetThirdGroupBytes(), 0, data, chip.ThirdRegisterAddr, 8);
            var scan = new ScanBoardProperty();

            var read = new ChipSCL8080RGBVExtendProperty();
            Assert.True(read.FromArray(data, ref scan));

            Assert.Same(read, scan.ChipPropey);
            Assert.Equal(chip.RedProperty.RegValueConfigFirst, read.RedProperty.RegValueConfigFirst);
            Assert.Equal((ushort)6146, read.GreenProperty.RegValueConfigSecond);
            Assert.Equal((ushort)2, read.BlueProperty.RegValueConfigThird);
            Assert.False(read.FromArray(new byte[100], ref scan));
        }

        [Fact]
        public void CapabilityKeepsOneRefreshAndCountsUnitsPerScan()
        {
            var scan = new ScanBoardProperty { DclkUnitCycle = 20, ICNumber = 4, RefNumPerVs = 6 };
            scan.StandardLedModuleProp.ScanType = ScanType.Scan_16;
            var cap = new ChipSCL8080ScannerCapability();

            Assert.True(cap.UpdateParameters(scan, 60));

            // 125000 * (16.667 - 0.05) / (20 * 16 * 40) - 3 = 159.3 units per scan.
            Assert.Equal(1, scan.RefNumPerVs);
            Assert.Equal(159, scan.TotalGclkUnitNumPerScan);
            Assert.Equal(159, cap.TotalUnitNumPerSubField);
            // 6.25 * 4 * 1000 * 60 clocks per refresh is far above 65536: 16-bit gray.
            Assert.Equal(16, scan.GrayDepth);
            Assert.Equal(4 * 18, scan.ShiftUnitNum);
        }

        [Fact]
        public void GrayLevelClimbsOneBitPerDoublingOfClocks()
        {
            var caculator = new ChipSCL8080Caculator();

            Assert.Equal(9, caculator.GetGrayScaleByGclkNumPerRef(null, 1024));
            Assert.Equal(11, caculator.GetGrayScaleByGclkNumPerRef(null, 3000));
            Assert.Equal(16, caculator.GetGrayScaleByGclkNumPerRef(null, 65537));
        }

        [Fact]
        public void AutoSetStepsRunFromParametersToIrregularDataGroups()
        {
            var autoSet = new ChipSCL8080AutoSetProperty();
            var step = AutoSetStepType.Create_Param;
            var seen = new System.Collections.Generic.List<AutoSetStepType>();

            while (step != AutoSetStepType.Finish && seen.Count < 10)
            {
                seen.Add(step);
                Assert.True(autoSet.GetNextStep(step, out step));
            }

            Assert.Equal(new[] { AutoSetStepType.Create_Param, AutoSetStepType.Layout_Modify, AutoSetStepType.ScanType_Set,
                AutoSetStepType.RGB_Set, AutoSetStepType.Gray_Set, AutoSetStepType.DataGroup_Set,
                AutoSetStepType.IrregularDataGroup_Set }, seen.ToArray());
        }

        [Fact]
        public void RefreshRateTableRoundTripsTheConfiguredMode()
        {
            var chip = new ChipSCL8080RGBVExtendProperty();
            chip.SetChipRegisterDefaultValue();
            var param = new ChipSCL8080AutoRefreshRataParam();
            param.InitialRefrehRateParam(chip);
            param.SetOneRefreshRateConfigStatus(AutoAdjustFreqType.Freq_60HZ, true);

            byte[] table = param.GetAutoAdjustParamBytes();

            // Slot 1 (60 Hz, after 50 Hz) carries the 0x55 0xAA config flag and red's first register.
            Assert.Equal(8192, table.Length);
            Assert.Equal(new byte[] { 0xC1, 0x55, 0xAA }, new[] { table[512], table[513], table[514] });
            Assert.Equal(new byte[] { 0x17, 0xFC }, new[] { table[512 + 16], table[512 + 17] });
            var read = new ChipSCL8080AutoRefreshRataParam();
            Assert.True(read.FromAutoAdjustParamBytes(table));
            Assert.True(read.GetAutoAdjustRefreshRateParam(AutoAdjustFreqType.Freq_60HZ).IsConfigCurrentField);
            Assert.False(read.GetAutoAdjustRefreshRateParam(AutoAdjustFreqType.Freq_50HZ).IsConfigCurrentField);
            var regs = (ChipSCL8080RGBVExtendProperty)read.GetAutoAdjustRefreshRateParam(AutoAdjustFreqType.Freq_60HZ).RefreshRateParam;
            Assert.Equal((ushort)33346, regs.RedProperty.RegValueConfigSecond);
            Assert.Equal((ushort)10, regs.GreenProperty.RegValueConfigThird);
        }

        [Fact]
        public void NormalGammaWithoutARedTableStillBuildsTheCurve()
        {
            var scan = new ScanBoardProperty { GammaValue = 22, GrayDepth = 12, RedGammaTable = null };

            byte[] table = new ChipSCL8080ScannerConfigData().GetGammaTableCreateFile(false, false, ConstValue.TEMP_GAMMA_FILE, scan);

            Assert.NotEmpty(table);
        }
    }
}
