using SyveTra.GigabitSystem.ChipDataClass;
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;
using SyveTra.GigabitSystem.Common;
using Xunit;

namespace Tests.ChipMBI5251
{
    public class ChipMBI5251Tests
    {
        [Fact]
        public void PointDetectFrameCarriesTheFirstGroupAndReadsBack()
        {
            var chip = new ChipMBI5251RGBVExtendProperty();
            chip.RedProperty.Reg_First = 0x071B;
            chip.GreenProperty.Reg_First = 0x1234;
            chip.VRedProperty.Reg_First = 0x0025;

            var cmd = Assert.Single(chip.GetPointDetectRegistorCmdInfo());

            Assert.Equal(new byte[] { 0xAF, 0x3F, 0x00, 0x1B, 0x07, 0x34, 0x12 }, SubBytes(cmd.RegisterData, 7));
            // The fourth channel takes red's upper bits: 0x0725.
            Assert.Equal(new byte[] { 0x25, 0x07 }, new[] { cmd.RegisterData[9], cmd.RegisterData[10] });
            var read = new ChipMBI5251RGBVExtendProperty();
            Assert.True(read.FromFirstGroupBytes(cmd.RegisterData));
            Assert.Equal(0x1234, read.GreenProperty.Reg_First);
            Assert.Equal(0x0725, read.VRedProperty.Reg_First);
            Assert.Equal(cmd.RegisterData.Length, Assert.Single(chip.GetPointDetectRegistorReadCmds()).ReadParamDataLength);
        }

        [Fact]
        public void GclkRateAndSubFieldsReachTheFourthChannelInTheSecondGroup()
        {
            var chip = new ChipMBI5251RGBVExtendProperty();
            // The registers start at 0x600, both flags on; turning them off clears bits 9 and 10,
            // which sit in each channel's high byte.
            chip.EnGCLKMutiRate = false;
            chip.SubFeild = 1;

            byte[] bytes = chip.GetSecondGroupBytes();
            Assert.Equal(0x00, bytes[1]);
            Assert.Equal(0x00, bytes[7]);
        }

        [Fact]
        public void TopDownCascadeCountsGroupsByRowsAndShiftsByColumns()
        {
            var scan = new ScanBoardProperty { ModuleRows = 3, ModuleCols = 2, ModCascadeType = ModuleCascadeDiretion.UpDown };
            scan.StandardLedModuleProp.ModulePixelCols = 64;
            scan.StandardLedModuleProp.ModulePixelRows = 32;
            scan.StandardLedModuleProp.DataGroup = 2;
            var param = new AutoSetParam { IsNornalModule = true, ScanType = ScanType.Scan_8 };

            Assert.True(new ChipMBI5251AutoSetProperty().FileAutoStepScanTypeScanBoardPropContent(param, ref scan));

            Assert.Equal(6, scan.PhysicalDataGroupNum);
            // 64 x 32 pixels over 2 groups and 8 scan lines.
            Assert.Equal(128, scan.StandardLedModuleProp.TotalPointInTable);
            Assert.Equal(256, scan.ShiftUnitNum);
        }

        [Fact]
        public void IrregularSerialModuleSharesTheChipPointsAmongItsColours()
        {
            var scan = new ScanBoardProperty { ModuleRows = 2, ModuleCols = 1, ModCascadeType = ModuleCascadeDiretion.LeftRight };
            scan.StandardLedModuleProp.DataGroup = 1;
            scan.StandardLedModuleProp.ScreenDriveType = ScreenDriveType.Serial;
            scan.StandardLedModuleProp.SerialColorNum = 3;
            var param = new AutoSetParam { IsNornalModule = false, ScanType = ScanType.Scan_8, DriverNumPerColor = 8 };

            Assert.True(new ChipMBI5251AutoSetProperty().FileAutoStepScanTypeScanBoardPropContent(param, ref scan));

            // 16 channels x 8 drivers / 3 colours = 42 points, two module rows, sent once per colour.
            Assert.Equal(42, scan.StandardLedModuleProp.TotalPointInTable);
            Assert.Equal(84, scan.LogicalShiftUnitNum);
            Assert.Equal(252, scan.ShiftUnitNum);
        }

        private static byte[] SubBytes(byte[] data, int count)
        {
            var result = new byte[count];
            System.Array.Copy(data, result, count);
            return result;
        }
    }
}
