using System.Reflection;
using System.Windows.Forms;
using SyveTra.GigabitSystem.ChipDataClass;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.UI;
using Tests.UINewChip094;
using Xunit;

namespace Tests.ChipTBS5367
{
    [Collection("WinForms")]
    public class ChipTBS5367Tests
    {
        private static void Call(object page, string name, params object[] args)
        {
            page.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(page, args);
        }

        [Fact]
        public void OpenCircuitCheckSendsTheOpenDetectionGroupThenTheBadPointEnable()
        {
            var chip = new ChipTBS5367RGBVExtendProperty();
            chip.SetChipRegisterDefaultValue();
            chip.OpenDetectionVoltageR = 5;
            var proxy = new RecordingProxy();
            using (var page = new UC_TBS5367Extend { ServerProxy = proxy, SelectedPortName = "COM3" })
            {
                page.ScanBdProp = new ScanBoardProperty { ChipPropey = chip };
                var check = (CheckBox)typeof(UC_TBS5367Extend).GetField("checkBox_OpenCurrentCheck", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(page);
                check.Checked = true;
                Call(page, "checkBox_OpenCurrentCheck_Click", null, System.EventArgs.Empty);
            }

            Assert.Equal(0x1B00, proxy.Writes[0].HighAddr);
            Assert.Equal(0x00C8, proxy.Writes[0].LowAddr);
            Assert.Equal(5, proxy.Writes[0].Data[0] & 0x07);
            Assert.Equal(0x01A9, proxy.Writes[1].LowAddr);
        }

        [Fact]
        public void ExpertRegistersShownOnThePageAreReadBackUnchanged()
        {
            var shown = new ChipTBS5367RGBVExtendProperty();
            shown.SetChipRegisterDefaultValue();
            var read = new ChipTBS5367RGBVExtendProperty();
            using (var page = new UC_TBS5367Extend())
            {
                Call(page, "UpdateAdvancedUI", shown);
                Call(page, "GetAdvancedFromUI", read);
            }

            Assert.Equal(shown.FourtyBitProperty, read.FourtyBitProperty);
            Assert.Equal(0xB3UL, read.FourtyBitProperty[0] >> 40);
        }

        [Fact]
        public void AutoSetWalksTheSerialDataGroupStepsToTheScanType()
        {
            var autoSet = new ChipTBS5367AutoSetProperty();
            AutoSetStepType step = AutoSetStepType.Constructure;
            var seen = new System.Collections.Generic.List<AutoSetStepType>();
            while (step != AutoSetStepType.Complete && seen.Count < 10)
            {
                autoSet.GetNextStep(step, out step);
                seen.Add(step);
            }

            Assert.Equal(new[] { AutoSetStepType.SerialDataGroupSettingStep, AutoSetStepType.DataGroupSettingStep, AutoSetStepType.RGBSequenceSettingStep,
                AutoSetStepType.DotsDistributeStep, AutoSetStepType.ScanTypeStep, AutoSetStepType.Complete }, seen.ToArray());
        }

        [Fact]
        public void RefreshCountsFollowTheGrayDepthAndPartsPerReference()
        {
            var chip = new ChipTBS5367RGBVExtendProperty();
            chip.SetChipRegisterDefaultValue();
            chip.PartNumPerRef = 2;
            chip.RegFourTwentyThreeToSixteen = 10;
            chip.RegFourThirtyOneToTwentyFour = 10;
            chip.RegFourFourtyOneToThirtyFour = 10;
            var caculator = new SyveTra.GigabitSystem.ChipDataClass.ParamsCalc.ChipTBS5367Caculator();

            Assert.Equal(286f, caculator.GetGclkNumPerScan(chip));
        }
    }
}
