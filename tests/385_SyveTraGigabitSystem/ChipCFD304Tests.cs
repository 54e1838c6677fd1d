using System.Collections.Generic;
using SyveTra.GigabitSystem.ChipDataClass;
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;
using SyveTra.GigabitSystem.Common;
using Xunit;

namespace Tests.ChipCFD304
{
    public class ChipCFD304Tests
    {
        [Fact]
        public void WizardGoesFromHomeToPointDistribution()
        {
            var autoSet = new ChipCFD304AutoSetProperty();
            var steps = new List<AutoSetStepType>();
            AutoSetStepType step = AutoSetStepType.StepHome;
            for (int i = 0; i < 7; i++)
            {
                Assert.True(autoSet.GetNextStep(step, out step));
                steps.Add(step);
            }

            Assert.Equal(new[]
            {
                AutoSetStepType.ScanType, AutoSetStepType.ModuleType, AutoSetStepType.DataGroup, AutoSetStepType.ColorSequence,
                AutoSetStepType.Color, AutoSetStepType.PointDistribute, AutoSetStepType.EstablishConnect,
            }, steps.ToArray());
        }

        [Fact]
        public void ScanTypeStepCountsGroupsAndShiftUnitsAlongTheCascade()
        {
            var param = new AutoSetParam { IsNornalModule = true, ScanType = ScanType.S1 };
            var scan = new ScanBoardProperty { ModuleCols = 4, ModuleRows = 2, ModCascadeType = ModuleCascadeDiretion.LeftToRight };
            scan.StandardLedModuleProp.ModulePixelCols = 32;
            scan.StandardLedModuleProp.ModulePixelRows = 16;
            scan.StandardLedModuleProp.DataGroup = 16;
            scan.StandardLedModuleProp.ScreenDriveType = ScreenDriveType.Concurrent;

            Assert.True(new ChipCFD304AutoSetProperty().FileAutoStepScanTypeScanBoardPropContent(param, ref scan));

            // 32x16 pixels over 16 groups at one scan: 32 points; a horizontal cascade takes the
            // groups times the module rows and the shift units times the module columns.
            Assert.Equal(128, scan.Width);
            Assert.Equal(32, scan.Height);
            Assert.Equal(32, scan.PhysicalDataGroupNum);
            Assert.Equal(32, scan.StandardLedModuleProp.TotalPointInTable);
            Assert.Equal(128, scan.ShiftUnitNum);
            Assert.Equal(128, scan.PointNumberPerDriver);
        }

        [Fact]
        public void SerialDriveScalesTheShiftUnitsByTheColoursAndVerticalCascadeByTheRows()
        {
            var param = new AutoSetParam { IsNornalModule = false, ScanType = ScanType.S1, DriverNumPerColor = 6 };
            var scan = new ScanBoardProperty { ModuleCols = 4, ModuleRows = 2, ModCascadeType = ModuleCascadeDiretion.UpDown };
            scan.StandardLedModuleProp.ModulePixelCols = 32;
            scan.StandardLedModuleProp.ModulePixelRows = 16;
            scan.StandardLedModuleProp.DataGroup = 8;
            scan.StandardLedModuleProp.ScreenDriveType = ScreenDriveType.Serial;
            scan.StandardLedModuleProp.SerialColorNum = 3;
            int channels = new ChipCFD304Info().ChannelNumPerChip;

            Assert.True(new ChipCFD304AutoSetProperty().FileAutoStepScanTypeScanBoardPropContent(param, ref scan));

            Assert.Equal(32, scan.PhysicalDataGroupNum);
            Assert.Equal(channels * 6 / 3, scan.StandardLedModuleProp.TotalPointInTable);
            Assert.Equal(channels * 2 * 2, scan.LogicalShiftUnitNum);
            Assert.Equal(channels * 2 * 2 * 3, scan.ShiftUnitNum);
        }

        [Fact]
        public void GainCommandSendsTheRegisterRowsAsTheSpecialGroup()
        {
            var chip = new ChipCFD304RGBVExtendProperty();
            chip.RedProperty.RegisterArray[0] = 0xA655;
            chip.VRedProperty.RegisterArray[8] = 0x1234;

            RegisterCmdInfo cmd = Assert.Single(chip.GetCurrentGainSendCmds());

            Assert.Equal(RegisterGroupType.SpecialGroup, cmd.RegisterType);
            Assert.Equal(0x1B00, cmd.Address.HightAddress);
            Assert.Equal(0, cmd.Address.LowAddress);
            Assert.Equal(new byte[] { 0x55, 0xA6 }, new[] { cmd.RegisterData[0], cmd.RegisterData[1] });
            Assert.Equal(new byte[] { 0x34, 0x12 }, new[] { cmd.RegisterData[70], cmd.RegisterData[71] });

            var read = new ChipCFD304RGBVExtendProperty();
            Assert.True(read.FromSpecialGroupBytes(cmd.RegisterData));
            Assert.Equal(0xA655, read.RedProperty.RegisterArray[0]);
            Assert.Equal(0x1234, read.VRedProperty.RegisterArray[8]);
            Assert.False(read.FromSpecialGroupBytes(new byte[71]));
        }

        [Fact]
        public void GainStepsRunFromAFifthToFull()
        {
            var chip = new ChipCFD304RGBVExtendProperty();

            chip.GetGainRange(out float max, out float min);
            chip.GetStepCurrentGain(20, out int step, out float gain);

            Assert.Equal(0.2125f, min, 4);
            Assert.Equal(1.0f, max, 4);
            Assert.Equal(20, step);
            Assert.Equal((20 + 17) / 80f, gain, 4);
        }

        [Fact]
        public void EnteringPointDistributionSendsOneRegisterWrite()
        {
            Assert.True(new ChipCFD304AutoSetProperty().GetSpecialPackagesEnterDistributePoint(out List<ScanParamRegisterSendCmd> cmds));

            ScanParamRegisterSendCmd cmd = Assert.Single(cmds);
            Assert.Equal(0x200, cmd.Address.HightAddress);
            Assert.Equal(0x104, cmd.Address.LowAddress);
            Assert.Equal(new byte[1], cmd.ScanParamDataBytes);
            Assert.Equal(1000, cmd.DelayTimeMilllSecond);
        }

        [Fact]
        public void SymmetricalOutputGivesTheBoardHalfTheShiftUnits()
        {
            var normal = new ScanBoardProperty();
            var symmetrical = new ScanBoardProperty { IsSymmetricalOutputMode = true };
            foreach (var scan in new[] { normal, symmetrical })
            {
                scan.ChipPropey = new ChipCFD304RGBVExtendProperty();
                scan.StandardLedModuleProp.TotalPointInTable = 64;
                Assert.True(new ChipCFD304ScannerCapability().UpdateParameters(scan, 60));
            }

            Assert.True(normal.ShiftUnitNum > 0);
            Assert.Equal(normal.ShiftUnitNum / 2, symmetrical.ShiftUnitNum);
        }
    }
}
