using System.IO;
using SyveTra.GigabitSystem.ChipDataClass;
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;
using SyveTra.GigabitSystem.Common;
using Xunit;

namespace Tests.ChipSM16259
{
    // Shares ConstValue.TEMP_OE_FILE with the ICND2100 tests, so they do not run at the same time.
    [Collection("TempOEFile")]
    public class ChipSM16259Tests
    {
        [Fact]
        public void PointDistributionStepWritesTheOETableFile()
        {
            var autoSet = new ChipSM16259AutoSetProperty();
            var param = new AutoSetParam { ChipInfo = new ChipSM16259Info(), FieldRate = 60 };
            var scanBdProp = new ScanBoardProperty { Width = 128, Height = 64, SubFields = 4 };
            File.Delete(ConstValue.TEMP_OE_FILE);

            Assert.True(autoSet.SetAutoStepPointDistributeScanBoardDefaultParam(param, ref scanBdProp));

            // The chip's capability settles the gray depth (12 asked); from bit 15 down, bit 15 takes
            // 8 subfields, 14 takes 4, 13 takes 2, 12 takes 1, and each lower bit one subfield with
            // its OE shortened by 2^1, 2^2, ... One 16-bit entry (bit << 4 | weight) per subfield,
            // low byte first.
            int depth = scanBdProp.GrayDepth;
            byte[] file = File.ReadAllBytes(ConstValue.TEMP_OE_FILE);
            Assert.Equal((15 + depth - 4) * 2, file.Length);
            Assert.Equal(new byte[] { 0xF0, 0x00 }, new[] { file[0], file[1] });
            Assert.Equal(0xE0, file[8 * 2]);
            Assert.Equal(0xB1, file[15 * 2]);
            Assert.Equal(((16 - depth) << 4) | (depth - 4), file[file.Length - 2]);
            // The board goes back to 8 parts of 16 once the table is written.
            Assert.Equal(8, scanBdProp.SubFields);
            Assert.Equal(0x23, scanBdProp.DriverFucntion);
        }

        [Fact]
        public void ScanTypeStepOnSerialDriveKeepsThePerColourPointCount()
        {
            var param = new AutoSetParam { IsNornalModule = true, ScanType = ScanType.Scan_16 };
            var scan = new ScanBoardProperty { ModuleCols = 2, ModuleRows = 2 };
            var module = scan.StandardLedModuleProp;
            module.ModulePixelCols = 64;
            module.ModulePixelRows = 32;
            module.DataGroup = 2;
            module.ScreenDriveType = ScreenDriveType.SerialDrive;
            module.SerialColorNum = 3;

            Assert.True(new ChipSM16259AutoSetProperty().FileAutoStepScanTypeScanBoardPropContent(param, ref scan));

            // 2048 pixels over 2 groups of 16 scans: 64 points a module, 128 over two modules; three colours shift 384.
            Assert.Equal(384, scan.ShiftUnitNum);
            Assert.Equal(128, scan.LogicalShiftUnitNum);
            Assert.Equal(128, scan.PointNumberPerDriver);
        }

        [Fact]
        public void RegisterGroupsGoToTheParameterTableAndBack()
        {
            var chip = new ChipSM16259RGBVExtendProperty();
            chip.RedGain = 21;
            chip.GreenGain = 42;
            chip.BlueGain = 63;
            var scan = new ScanBoardProperty();
            var data = new byte[MaxValueInfo.MAX_PARAMETER_TABLE_LEN];

            Assert.True(chip.ToArray(scan, ref data));
            var read = new ChipSM16259RGBVExtendProperty();
            Assert.True(read.FromArray(data, ref scan));

            Assert.Equal(21, read.RedGain);
            Assert.Equal(42, read.GreenGain);
            Assert.Equal(63, read.BlueGain);
            Assert.Same(read, scan.ChipPropey);
            Assert.False(read.FromArray(new byte[16], ref scan));
        }

        [Fact]
        public void GrayEnhancementGradesComeBackFromTheParameterTable()
        {
            var chip = new ChipSM16259RGBVExtendProperty { IsAdvancedMode = false };
            chip.RedProperty.LowAshGrade = LowAshGrade.OneGrade;
            chip.GreenProperty.LowAshGrade = LowAshGrade.TwoGrade;
            chip.BlueProperty.LowAshGrade = LowAshGrade.ThreeGrade;
            var scan = new ScanBoardProperty();
            var data = new byte[MaxValueInfo.MAX_PARAMETER_TABLE_LEN];

            Assert.True(chip.ToArray(scan, ref data));
            var read = new ChipSM16259RGBVExtendProperty();
            Assert.True(read.FromArray(data, ref scan));

            Assert.Equal(new[] { LowAshGrade.OneGrade, LowAshGrade.TwoGrade, LowAshGrade.ThreeGrade },
                new[] { read.RedProperty.LowAshGrade, read.GreenProperty.LowAshGrade, read.BlueProperty.LowAshGrade });
        }

        [Fact]
        public void AScanTypeChangedAfterAReadIsWrittenToAllFourChannels()
        {
            var scan = new ScanBoardProperty();
            var data = new byte[MaxValueInfo.MAX_PARAMETER_TABLE_LEN];
            scan.StandardLedModuleProp.ScanType = ScanType.Scan_2;
            Assert.True(new ChipSM16259RGBVExtendProperty().ToArray(scan, ref data));
            var chip = new ChipSM16259RGBVExtendProperty();
            Assert.True(chip.FromArray(data, ref scan));

            scan.StandardLedModuleProp.ScanType = ScanType.Scan_3;
            Assert.True(chip.ToArray(scan, ref data));
            var read = new ChipSM16259RGBVExtendProperty();
            Assert.True(read.FromArray(data, ref scan));

            Assert.Equal(new byte[] { 3, 3, 3, 3 }, new[] { read.RedProperty.ScanTypeUshort, read.GreenProperty.ScanTypeUshort,
                read.BlueProperty.ScanTypeUshort, read.VRedProperty.ScanTypeUshort });
        }

        [Fact]
        public void BlankLineClearingTurnedOffAgain_GivesTheTimingOfABoardThatNeverHadIt()
        {
            var cap = new ChipSM16259ScannerCapability();
            var scan = new ScanBoardProperty { Width = 128, Height = 64, SubFields = 4, IsOpenClearBlankLine = true };
            scan.StandardLedModuleProp.ScanType = ScanType.Scan_4;
            Assert.True(cap.UpdateParameters(scan, 60));
            scan.IsOpenClearBlankLine = false;
            var never = (ScanBoardProperty)scan.Clone();

            Assert.True(cap.UpdateParameters(scan, 60));
            Assert.True(new ChipSM16259ScannerCapability().UpdateParameters(never, 60));

            Assert.Equal(never.TotalGclkUnitNumPerScan, scan.TotalGclkUnitNumPerScan);
            Assert.Equal(never.RefNumPerVs, scan.RefNumPerVs);
        }

        [Fact]
        public void GrayEnhancementIsSentAsOneCommandPerColour()
        {
            var commands = new ChipSM16259RGBVExtendProperty().GetFourthGroupCmdInfo();

            Assert.Equal(new[] { 0x6A, 0x6C, 0x6E }, commands.ConvertAll(c => (int)c.Address.LowAddress).ToArray());
            Assert.All(commands, c => Assert.Equal(RegisterGroupType.GrayEnhanceGroup, c.RegisterType));
        }
    }
}
