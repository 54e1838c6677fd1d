using System.Linq;
using SyveTra.GigabitSystem.ChipDataClass;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.UI;
using Xunit;

namespace Tests.ChipCFD325A
{
    [Collection("WinForms")]
    public class ChipCFD325ATests
    {
        [Fact]
        public void CapabilityPageTakesTheSenderBeforeTheBoard()
        {
            using (var page = new UC_Capability_ChipCFD325A())
            {
                page.SenderProperty = new SenderProperty();
            }
        }

        [Fact]
        public void ConfigGivesTheBoardTheChipsDriverFunction()
        {
            var board = new ScanBoardProperty { LatDelay = 5 };

            new ChipCFD325AScannerConfigData().ScanBoardPropertyConfigEx(ref board);

            Assert.Equal(new ChipCFD325AInfo().DriverFunction, board.DriverFucntion);
            Assert.Equal(0, board.LatDelay);
        }

        [Fact]
        public void WizardWalksFromHomeToLaunchThenStops()
        {
            var wizard = new ChipCFD325AAutoSetProperty();
            var steps = new System.Collections.Generic.List<int>();
            var step = AutoSetStepType.AutoSetStepHome;
            while (step != AutoSetStepType.AutoSetStepUnknown && steps.Count < 10)
            {
                Assert.True(wizard.GetNextStep(step, out step));
                steps.Add((int)step);
            }

            Assert.Equal(new[] { AutoSetStepType.AutoSetStepPointDistribute, AutoSetStepType.AutoSetStepDataGroupShow, AutoSetStepType.AutoSetStepIrregularDataGroupShow,
                AutoSetStepType.AutoSetStepRGBShow, AutoSetStepType.AutoSetStepScanTypeShow, AutoSetStepType.AutoSetStepLaunch,
                AutoSetStepType.AutoSetStepUnknown }.Select(s => (int)s), steps);
        }
    }
}
