using System.Linq;
using SyveTra.GigabitSystem.ChipDataClass;
using SyveTra.GigabitSystem.Common;
using Xunit;

namespace Tests.ChipMBI5268
{
    [Collection("WinForms")]
    public class ChipMBI5268Tests
    {
        [Fact]
        public void CapabilityPageGivesTheBoardItsUnitsPerSubField()
        {
            var chip = new ChipMBI5268RGBVExtendProperty();
            chip.SetChipRegisterDefaultValue();
            var board = new ScanBoardProperty { ChipPropey = chip, Width = 128, Height = 64, DclkUnitCycle = 10, GCLKRate = 4, BlankUnitNumPerScan = 4, IsIrRegular = true, ShiftUnitNum = 128, TotalUnitNum = 0 };
            board.StandardLedModuleProp.ScanType = ScanType.Scan_16;
            using (var page = new UC_Capability_ChipMBI5268())
            {
                page.ScanBdProperty = board;
                page.SenderProperty = new SenderProperty { FieldRate = 60 };
            }

            Assert.True(board.IsEnableTranCntNum);
            Assert.True(board.TotalUnitNum > 0);
        }

        [Fact]
        public void WizardWalksFromInitToIrregularThenFinishes()
        {
            var wizard = new ChipMBI5268AutoSetProperty();
            var steps = new System.Collections.Generic.List<int>();
            var step = AutoSetStepType.StepType_Init;
            while (step != AutoSetStepType.StepType_Finish && steps.Count < 10)
            {
                Assert.True(wizard.GetNextStep(step, out step));
                steps.Add((int)step);
            }

            Assert.Equal(new[] { AutoSetStepType.StepType_DataGroup, AutoSetStepType.StepType_ScanType, AutoSetStepType.StepType_RGB,
                AutoSetStepType.StepType_AnodeRepairVRGB, AutoSetStepType.StepType_PointDistributeCoefficient, AutoSetStepType.StepType_IrRegular,
                AutoSetStepType.StepType_Finish }.Select(s => (int)s), steps);
        }

        [Fact]
        public void CapabilityPageKeepsTheStoredGrayEnhancement()
        {
            var chip = new ChipMBI5268RGBVExtendProperty();
            chip.SetChipRegisterDefaultValue();
            chip.GrayDepth = 14;
            chip.IsGrayEnhncedMode = true;
            var board = new ScanBoardProperty { ChipPropey = chip, Width = 128, Height = 64, DclkUnitCycle = 10, GCLKRate = 4, BlankUnitNumPerScan = 4, IsIrRegular = true, ShiftUnitNum = 128 };
            board.StandardLedModuleProp.ScanType = ScanType.Scan_16;
            using (var page = new UC_Capability_ChipMBI5268())
            {
                page.ScanBdProperty = board;
                page.SenderProperty = new SenderProperty { FieldRate = 60 };
            }

            Assert.True(chip.IsGrayEnhncedMode);
        }
    }
}
