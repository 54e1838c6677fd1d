using System;
using System.Reflection;
using System.Windows.Forms;
using SyveTra.GigabitSystem.ChipDataClass;
using SyveTra.GigabitSystem.Common;
using Tests.UINewChip094;
using Xunit;

namespace Tests.ChipDP3246Common
{
    public class ChipDP3246CommonTests
    {
        [Fact]
        public void WizardGoesFromScanTypeToTheIrregularDataGroup()
        {
            var autoSet = new ChipDP3246CommonAutoSetProperty();
            var steps = new System.Collections.Generic.List<AutoSetStepType>();
            AutoSetStepType step = AutoSetStepType.BEGIN;
            for (int i = 0; i < 6; i++)
            {
                Assert.True(autoSet.GetNextStep(step, out step));
                steps.Add(step);
            }

            Assert.Equal(new[]
            {
                AutoSetStepType.New_ScanType, AutoSetStepType.New_PointDistribute, AutoSetStepType.New_OE,
                AutoSetStepType.New_RGBMapping, AutoSetStepType.New_DataGroup, AutoSetStepType.New_IrregularDataGroup,
            }, steps.ToArray());
            autoSet.GetNextStep(step, out step);
            Assert.Equal(AutoSetStepType.New_Complete, step);
        }

        [Fact]
        public void ParameterTableCarriesTheRegistersAndTheGrayRankMark()
        {
            var chip = new ChipDP3246CommonRGBVExtendProperty { ClkDataTransMode = 5, BlackScreenEnergySaving = true, EnableToRemoveBadPoints = true };
            var scan = new ScanBoardProperty { GrayRealize = GrayRealizeType.FrameMethodVariableGrayRank };
            var data = new byte[MaxValueInfo.MAX_PARAMETER_TABLE_LEN];

            Assert.True(chip.ToArray(scan, ref data));
            Assert.Equal(0x40, data[35]);
            Assert.Equal(0x55, data[38]);

            var read = new ChipDP3246CommonRGBVExtendProperty();
            var readScan = new ScanBoardProperty();
            Assert.True(read.FromArray(data, ref readScan));
            Assert.Equal(5, read.ClkDataTransMode);
            Assert.True(read.BlackScreenEnergySaving);
            Assert.True(read.EnableToRemoveBadPoints);
            Assert.Equal(GrayRealizeType.FrameMethodVariableGrayRank, readScan.GrayRealize);
        }

        [Fact]
        public void ShortOrWrongSizedTablesAreRefused()
        {
            var chip = new ChipDP3246CommonRGBVExtendProperty();
            var scan = new ScanBoardProperty();
            var shortData = new byte[352];

            Assert.False(chip.ToArray(scan, ref shortData));
            Assert.False(chip.FromArray(new byte[400], ref scan));
        }

        [Fact]
        public void ShiftUnitsCountModulesDownTheCabinetTimesTheTablePoints()
        {
            var scan = new ScanBoardProperty { Height = 64 };
            scan.StandardLedModuleProp.ModulePixelRows = 16;
            scan.StandardLedModuleProp.TotalPointInTable = 128;
            scan.StandardLedModuleProp.ScreenDriveType = ScreenDriveType.Concurrent;

            // 64 / 16 = 4 modules of 128 points
            Assert.Equal(512, new ChipDP3246CommonCaculator().CaculateShiftUnitNum(scan));
        }

        [Fact]
        public void SerialDriveShiftsEachColourAndSymmetricalOutputHalves()
        {
            var scan = new ScanBoardProperty { Height = 64, IsSymmetricalOutputMode = true };
            scan.StandardLedModuleProp.ModulePixelRows = 16;
            scan.StandardLedModuleProp.TotalPointInTable = 128;
            scan.StandardLedModuleProp.ScreenDriveType = ScreenDriveType.Serial;
            scan.StandardLedModuleProp.SerialColorNum = 3;

            Assert.Equal(512 * 3 / 2, new ChipDP3246CommonCaculator().CaculateShiftUnitNum(scan));
        }
    }

    [Collection("WinForms")]
    public class ChipDP3246CommonPageTests
    {
        [Fact]
        public void SendButtonWritesTheFirstGroupAndLeavesTheRestToItsReply()
        {
            var proxy = new RecordingProxy();
            var page = new UC_DP3246CommonExtend { ServerProxy = proxy, SelectedPortName = "COM4" };
            page.ScanBdProp = new ScanBoardProperty { ChipPropey = new ChipDP3246CommonRGBVExtendProperty() };
            using (var form = new Form())
            {
                form.Controls.Add(page);
                form.Show();
                typeof(UC_DP3246CommonExtend).GetMethod("crystalButton_Send_Click", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(page, new object[] { null, EventArgs.Empty });
                form.Close();
            }

            var write = Assert.Single(proxy.Writes);
            Assert.Equal(0x8D, write.LowAddr);
        }

        [Fact]
        public void CapabilityUpdatesLeaveTheStoredShiftUnitsAlone()
        {
            var board = new ScanBoardProperty { IsSymmetricalOutputMode = true, ShiftUnitNum = 64, ChipPropey = new ChipDP3246CommonRGBVExtendProperty() };
            using (var page = new UC_Capability_ChipDP3246Common())
            {
                page.ScanBdProperty = board;
                page.SenderProperty = new SenderProperty();
                page.UpdateCapability();
            }

            Assert.Equal(64, board.ShiftUnitNum);
        }
    }
}
