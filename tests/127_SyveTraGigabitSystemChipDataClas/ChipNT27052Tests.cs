using System.Collections.Generic;
using SyveTra.GigabitSystem.ChipDataClass;
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;
using SyveTra.GigabitSystem.Common;
using Xunit;

namespace Tests.ChipNT27052
{
    public class ChipNT27052Tests
    {
        [Fact]
        public void WizardWalksItsSevenStepsToTheEnd()
        {
            var autoSet = new ChipNT27052AutoSetProperty();
            var steps = new List<AutoSetStepType>();
            AutoSetStepType step = AutoSetStepType.STEP_START;
            do
            {
                Assert.True(autoSet.GetNextStep(step, out step));
                steps.Add(step);
            } while (step != AutoSetStepType.STEP_END && steps.Count < 10);

            Assert.Equal(new[]
            {
                AutoSetStepType.STEP_SCAN_TYPE, AutoSetStepType.STEP_POINT_DISTRIBUTE, AutoSetStepType.STEP_DATA_GROUP,
                AutoSetStepType.STEP_ROW_DATA, AutoSetStepType.STEP_TOTAL_SCANNER_PARAM, AutoSetStepType.STEP_OPERATING_MODE,
                AutoSetStepType.STEP_END,
            }, steps.ToArray());
        }

        [Fact]
        public void ScanTypeStepDerivesBoardSizeTablePointsAndShiftUnits()
        {
            var param = new AutoSetParam { IsNornalModule = true, ScanType = ScanType.Scan_32 };
            var scan = new ScanBoardProperty { ModuleCols = 2, ModuleRows = 3, ModCascadeType = ModuleCascadeDiretion.UpToDown };
            scan.StandardLedModuleProp.ModulePixelCols = 128;
            scan.StandardLedModuleProp.ModulePixelRows = 64;
            scan.StandardLedModuleProp.DataGroup = 16;
            scan.StandardLedModuleProp.ScreenDriveType = ScreenDriveType.Concurrent;

            Assert.True(new ChipNT27052AutoSetProperty().FileAutoStepScanTypeScanBoardPropContent(param, ref scan));

            // 128x64 pixels over 16 groups at 32-scan: 16 points a table; a vertical cascade multiplies
            // the groups by the module rows and the shift units by the module columns.
            Assert.Equal(256, scan.Width);
            Assert.Equal(192, scan.Height);
            Assert.Equal(48, scan.PhysicalDataGroupNum);
            Assert.Equal(16, scan.StandardLedModuleProp.TotalPointInTable);
            Assert.Equal(32, scan.ShiftUnitNum);
            Assert.Equal(32, scan.PointNumberPerDriver);
        }

        [Fact]
        public void FourPixelOneOEScalesTheShiftUnitsByTheSerialColours()
        {
            var param = new AutoSetParam { IsNornalModule = false, ScanType = ScanType.Scan_32, DriverNumPerColor = 6 };
            var scan = new ScanBoardProperty { ModuleCols = 2, ModuleRows = 1, ModCascadeType = ModuleCascadeDiretion.LeftRight };
            scan.StandardLedModuleProp.ModulePixelCols = 64;
            scan.StandardLedModuleProp.ModulePixelRows = 32;
            scan.StandardLedModuleProp.DataGroup = 4;
            scan.StandardLedModuleProp.ScreenDriveType = ScreenDriveType.FourPixelOneOE;
            scan.StandardLedModuleProp.SerialColorNum = 3;

            Assert.True(new ChipNT27052AutoSetProperty().FileAutoStepScanTypeScanBoardPropContent(param, ref scan));

            // 16 channels x 6 drivers / 3 colours = 32 points; one module row, then times 3 colours.
            Assert.Equal(32, scan.StandardLedModuleProp.TotalPointInTable);
            Assert.Equal(32, scan.LogicalShiftUnitNum);
            Assert.Equal(96, scan.ShiftUnitNum);
            Assert.Equal(96, scan.PointNumberPerDriver);
        }

        [Fact]
        public void GainCommandSendsAllFourChannelsAsTheSpecialGroup()
        {
            var chip = new ChipNT27052RGBVExtendProperty();
            chip.RedProperty.RegValue[1] = 0x1234;
            chip.VRedProperty.RegValue[33] = 0xABCD;

            RegisterCmdInfo cmd = Assert.Single(chip.GetCurrentGainSendCmds());

            Assert.Equal(RegisterGroupType.SpecialGroup, cmd.RegisterType);
            Assert.Equal(0x1B00, cmd.Address.HightAddress);
            Assert.Equal(0, cmd.Address.LowAddress);
            Assert.Equal(272, cmd.RegisterData.Length);
            Assert.Equal(new byte[] { 0x34, 0x12 }, new[] { cmd.RegisterData[8], cmd.RegisterData[9] });
            Assert.Equal(new byte[] { 0xCD, 0xAB }, new[] { cmd.RegisterData[270], cmd.RegisterData[271] });

            var read = new ChipNT27052RGBVExtendProperty();
            Assert.True(read.FromSpecialGroupBytes(cmd.RegisterData));
            Assert.Equal(0x1234, read.RedProperty.RegValue[1]);
            Assert.Equal(0xABCD, read.VRedProperty.RegValue[33]);
            Assert.False(read.FromSpecialGroupBytes(new byte[271]));
        }

        [Fact]
        public void DefaultGainIsStepTwentyAndCurrentFollowsTheResistance()
        {
            var chip = new ChipNT27052RGBVExtendProperty();

            chip.GetDefaultGain(out int step, out int register, out float gain);

            Assert.Equal(20, step);
            Assert.Equal(0.1434f, gain, 3);
            Assert.InRange(chip.GetCurrentFromGain(1000f, gain), 2.06f, 2.07f);
            Assert.Equal(gain, chip.GetGainFromCurrent(1000f, chip.GetCurrentFromGain(1000f, gain)), 4);
        }

        [Fact]
        public void EnteringPointDistributionSendsTheSyncRegister()
        {
            Assert.True(new ChipNT27052AutoSetProperty().GetSpecialPackagesEnterDistributePoint(out List<ScanParamRegisterSendCmd> cmds));

            ScanParamRegisterSendCmd cmd = Assert.Single(cmds);
            Assert.Equal(0x200, cmd.Address.HightAddress);
            Assert.Equal(0x104, cmd.Address.LowAddress);
            Assert.Equal(new byte[1], cmd.ScanParamDataBytes);
            Assert.Equal(1000, cmd.DelayTimeMilllSecond);
        }

        [Fact]
        public void ShiftUnitsCountModulesAlongTheDataDirectionAndScansUpTo64AreSupported()
        {
            var calc = new ChipNT27052Caculator();
            Assert.Equal(4096, calc.CaculateShiftUnitNum(64, 32, 1024, DataDirectionType.RowFirst, 256, 128));
            Assert.Equal(4096, calc.CaculateShiftUnitNum(64, 32, 1024, DataDirectionType.Vertical, 256, 128));
            Assert.Equal(2048, calc.CaculateShiftUnitNum(64, 64, 1024, DataDirectionType.Vertical, 256, 128));

            var autoSet = new ChipNT27052AutoSetProperty();
            Assert.True(autoSet.IsSupportScanType(new AutoSetParam { ScanType = ScanType.SixtyFourScan }));
            Assert.False(autoSet.IsSupportScanType(new AutoSetParam { ScanType = ScanType.Scan_65 }));
        }

        [Fact]
        public void SixteenBitGrayUsesTwiceTheAddressTimeOfFifteenBit()
        {
            var calc = new ChipNT27052Caculator();
            var rgb = new ChipNT27052RGBVExtendProperty { GrayScale = 0, Subfiled = 0, Pll_M = 1, Pll_N = 1, Pll_P = 1 };
            float sixteen = calc.GetGclkNumPerScan(new ChipNT27052ExtendProperty(), rgb);
            rgb.GrayScale = 1;
            float fifteen = calc.GetGclkNumPerScan(new ChipNT27052ExtendProperty(), rgb);
            Assert.Equal(2048f, sixteen - fifteen);
        }

        [Fact]
        public void CapabilityIsUncheckedWhenAScanHasFewerGclksThanTheChipNeeds()
        {
            var chip = new ChipNT27052RGBVExtendProperty();
            chip.SetChipRegisterDefaultValue();
            chip.GrayScale = 0;
            chip.Subfiled = 0;
            var cap = new ChipNT27052ScannerCapability();
            var scan = new ScanBoardProperty { ChipPropey = chip, IsIrRegular = true, ShiftUnitNum = 64, BlankUnitNumPerScan = 0, RefNumPerVs = 16, DclkUnitCycle = 8 };
            scan.StandardLedModuleProp.ScanType = ScanType.SixtyFourScan;

            Assert.True(cap.UpdateParameters(scan, 60f));
            // 16-bit gray at 16 refreshes needs about 410 GCLKs a scan; a 60 Hz field leaves about 250.
            Assert.InRange(cap.TotalGclkUnitNumPerScan, 1, cap.GclkNumPerRef - 1);
            Assert.False(cap.Checked);

            scan.DclkUnitCycle = 2;
            Assert.True(cap.UpdateParameters(scan, 60f));
            Assert.True(cap.TotalGclkUnitNumPerScan >= cap.GclkNumPerRef);
            Assert.True(cap.Checked);
        }
    }
}
