using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using SyveTra.GigabitSystem.ChipDataClass;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.UI;
using Tests.UINewChip094;
using Xunit;

namespace Tests.ChipICND2168
{
    [Collection("WinForms")]
    public class ChipICND2168Tests
    {
        [Fact]
        public void SendWritesTheRegisterBlockToTheSynchronousAddress()
        {
            var chip = new ChipICND2168RGBVExtendProperty();
            chip.SetChipRegisterDefaultValue();
            var proxy = new RecordingProxy();
            var page = new UC_ICND2168Extend { ServerProxy = proxy, SelectedPortName = "COM3", ScanBdProp = new ScanBoardProperty { ChipPropey = chip } };
            using (var form = new Form())
            {
                form.Controls.Add(page);
                form.Show();
                page.GetType().GetMethod("CrystalButton_Send_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(page, new object[] { null, EventArgs.Empty });
                form.Close();
            }

            var write = Assert.Single(proxy.Writes);
            Assert.Equal(0x1B000000u, ((uint)write.HighAddr << 16) | write.LowAddr);
            Assert.Equal("SendRegistorDataToHW", write.Tag);
            // the page sends its working copy, which it hands back through ScanBdProp
            Assert.Equal(((ChipICND2168RGBVExtendProperty)page.ScanBdProp.ChipPropey).GetSpecialGroupBytes(), write.Data);
        }

        [Fact]
        public void LoadingAStoredBadPointModeSendsNothingToTheHardware()
        {
            var chip = new ChipICND2168RGBVExtendProperty();
            chip.SetChipRegisterDefaultValue();
            chip.RemoveBadPointsMode = 1;
            var proxy = new RecordingProxy();
            var page = new UC_ICND2168Extend { ServerProxy = proxy, SelectedPortName = "COM3", ScanBdProp = new ScanBoardProperty { ChipPropey = chip } };
            using (var form = new Form())
            {
                form.Controls.Add(page);
                form.Show();
                form.Close();
            }

            Assert.Empty(proxy.Writes);
        }

        [Fact]
        public void WizardGoesFromCabinetToIrregularPointsThenPointDistribution()
        {
            var wizard = new ChipICND2168AutoSetProperty();
            var steps = new System.Collections.Generic.List<int>();
            var step = AutoSetStepType.AUTOSETSTEP_CABINETPROP;
            while (step != AutoSetStepType.AUTOSETSTEP_POINTDISTRIBUTE && steps.Count < 10)
            {
                Assert.True(wizard.GetNextStep(step, out step));
                steps.Add((int)step);
            }

            Assert.Equal(new[] { AutoSetStepType.AUTOSETSTEP_MODULEPROP, AutoSetStepType.AUTOSETSTEP_DRIVEMODE, AutoSetStepType.AUTOSETSTEP_DATAGROUP,
                AutoSetStepType.AUTOSETSTEP_SCANTYPE, AutoSetStepType.AUTOSETSTEP_IRREGULARPOINT, AutoSetStepType.AUTOSETSTEP_IRREGULARPOINTMODIFY,
                AutoSetStepType.AUTOSETSTEP_POINTDISTRIBUTE }.Select(s => (int)s), steps);
        }
    }
}
