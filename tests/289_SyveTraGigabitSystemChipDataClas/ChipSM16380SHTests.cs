using SyveTra.GigabitSystem.ChipDataClass;
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;
using SyveTra.GigabitSystem.ChipDataClass.ChipSM16380SH.智能设置;
using SyveTra.GigabitSystem.ChipGroupManager;
using SyveTra.GigabitSystem.Common;
using Xunit;

namespace Tests.ChipSM16380SH
{
    public class ChipSM16380SHTests
    {
        [Fact]
        public void SpecialGroupPacksRegistersTwoToThirtyThreeAndReadsBack()
        {
            var chip = new ChipSM16380SHRGBVExtendProperty();
            chip.RProp.RegValue[2] = 0x1234;
            chip.VProp.RegValue[33] = 0xABCD;

            byte[] bytes = chip.GetSpecialGroupBytes();

            Assert.Equal(chip.SpecialDataLen, bytes.Length);
            Assert.Equal(new byte[] { 0x34, 0x12 }, new[] { bytes[0], bytes[1] });
            Assert.Equal(new byte[] { 0xCD, 0xAB }, new[] { bytes[254], bytes[255] });
            var read = new ChipSM16380SHRGBVExtendProperty();
            Assert.True(read.FromSpecialGroupBytes(bytes));
            Assert.Equal(0x1234, read.RProp.RegValue[2]);
            Assert.Equal(0xABCD, read.VProp.RegValue[33]);
        }

        [Fact]
        public void GroupVariantNameSetsTheHighestScan()
        {
            var scan = new ScanBoardProperty();
            scan.StandardLedModuleProp.DriverTypePro = (byte)ChipGroupManagerCore.GetChipIndex(ChipType.Chip_SM16169SW);
            var param = new AutoSetParam();

            new ChipSM16380SHAutoSetProperty().FillScanBdPropDefaultContent(param, ref scan);

            // The SM16169SW member of the group drives at most a 1/16 scan.
            Assert.Equal(ScanType.Scan_16, param.ScanType);
        }

        [Fact]
        public void RowCascadeCountsGroupsByRowsAndSharesChipPointsAmongSerialColours()
        {
            var scan = new ScanBoardProperty { ModuleRows = 4, ModuleCols = 2, ModCascadeType = ModuleCascadeDiretion.UpDown };
            scan.StandardLedModuleProp.DataGroup = 2;
            scan.StandardLedModuleProp.ScreenDriveType = ScreenDriveType.Serial;
            scan.StandardLedModuleProp.SerialColorNum = 3;
            var param = new AutoSetParam { IsNornalModule = false, ScanType = ScanType.Scan_16, DriverNumPerColor = 3 };

            Assert.True(new ChipSM16380SHAutoSetProperty().FileAutoStepScanTypeScanBoardPropContent(param, ref scan));

            Assert.Equal(8, scan.PhysicalDataGroupNum);
            int points = new ChipSM16380SHInfo().ChannelNumPerChip * 3 / 3;
            Assert.Equal(points, scan.StandardLedModuleProp.TotalPointInTable);
            Assert.Equal(points * 2, scan.LogicalShiftUnitNum);
            Assert.Equal(points * 2 * 3, scan.ShiftUnitNum);
        }
    }
}
