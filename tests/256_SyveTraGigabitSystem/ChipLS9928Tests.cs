using System.Linq;
using SyveTra.GigabitSystem.ChipDataClass;
using SyveTra.GigabitSystem.Common;
using Xunit;

namespace Tests.ChipLS9928
{
    [Collection("WinForms")]
    public class ChipLS9928Tests
    {
        [Fact]
        public void CapabilitySetsTheShiftLengthOfTheModulesInTheDataDirection()
        {
            // (the capability page reads the chip's native LS SDK first, which these machines lack)
            var board = new ScanBoardProperty { ChipPropey = new ChipLS9928ExtendProperty(), Width = 128, Height = 64, DclkUnitCycle = 10 };
            board.StandardLedModuleProp.ScanType = ScanType.Scan_16;
            board.StandardLedModuleProp.DataDirectType = DataDirectionType.Horizontal;
            board.StandardLedModuleProp.ModulePixelCols = 32;
            board.StandardLedModuleProp.ModulePixelRows = 16;
            board.StandardLedModuleProp.TotalPointInTable = 48;
            Assert.True(new ChipLS9928Info().ScanBdCap.UpdateParameters(board, 60f));

            // four 32-pixel modules across, 48 points each
            Assert.Equal(4 * 48, board.ShiftUnitNum);
            Assert.True(board.IsEnableTranCntNum);
        }

        [Fact]
        public void WizardGoesFromSmartSettingToRgbThenDriveType()
        {
            var wizard = new ChipLS9928AutoSetProperty();
            var steps = new System.Collections.Generic.List<int>();
            var step = AutoSetStepType.SmartSettingStep;
            while (step != AutoSetStepType.DriverTypeStep && steps.Count < 10)
            {
                Assert.True(wizard.GetNextStep(step, out step));
                steps.Add((int)step);
            }

            Assert.Equal(new[] { AutoSetStepType.LedPixFormatStep, AutoSetStepType.ScanTypeStep, AutoSetStepType.ModuleSettingStep,
                AutoSetStepType.CabinetWidthHeightStep, AutoSetStepType.ReceiveCardStep, AutoSetStepType.RGBStep,
                AutoSetStepType.DriverTypeStep }.Select(s => (int)s), steps);
        }
    }
}
