using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using SyveTra.GigabitSystem.ChipDataClass;
using SyveTra.GigabitSystem.Common;
using Tests.UINewChip094;
using Xunit;

namespace Tests.ChipSM16169SH
{
    [Collection("WinForms")]
    public class ChipSM16169SHTests
    {
        [Fact]
        public void SendWritesTheRegistersThenTheThreeGammaTables()
        {
            var chip = new ChipSM16169SHRGBVExtendProperty();
            chip.SetChipRegisterDefaultValue();
            var proxy = new RecordingProxy();
            var page = new UC_SM16169SHExtend { ServerProxy = proxy, SelectedPortName = "COM3", ScanBdProp = new ScanBoardProperty { ChipPropey = chip } };
            using (var form = new Form())
            {
                form.Controls.Add(page);
                form.Show();
                page.GetType().GetMethod("crystalButton_SewndData_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(page, new object[] { null, EventArgs.Empty });
                form.Close();
            }

            Assert.Equal(new uint[] { 0x1B000000, 0x05000000, 0x05000200, 0x05000400 },
                proxy.Writes.Select(w => ((uint)w.HighAddr << 16) | w.LowAddr).ToArray());
            Assert.Equal(new[] { "SendRegistorDataToHW", "", "", "" }, proxy.Writes.Select(w => w.Tag).ToArray());
        }

        [Fact]
        public void WizardGoesFromScanTypeToPointDistributionThenFileEnd()
        {
            var wizard = new SyveTra.GigabitSystem.ChipDataClass.ChipSM16169SH.智能设置.ChipSM16169SHAutoSetProperty();
            var steps = new System.Collections.Generic.List<int>();
            var step = AutoSetStepType.ScanType;
            while (step != AutoSetStepType.FileEnd && steps.Count < 10)
            {
                Assert.True(wizard.GetNextStep(step, out step));
                steps.Add((int)step);
            }

            Assert.Equal(new[] { AutoSetStepType.IrregularDataGroup, AutoSetStepType.UniformRGB, AutoSetStepType.ABCDRollOver, AutoSetStepType.GrayDeep,
                AutoSetStepType.OTHER, AutoSetStepType.PointDistribute, AutoSetStepType.FileEnd }.Select(s => (int)s), steps);
        }
    }
}
