using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using SyveTra.GigabitSystem.ChipDataClass;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.UI;
using Tests.UINewChip094;
using Xunit;

namespace Tests.ChipICN2260mini
{
    [Collection("WinForms")]
    public class ChipICN2260miniTests
    {
        [Fact]
        public void SendWritesTheRegisterImageToTheSynchronousAddress()
        {
            var chip = new ChipICN2260miniRGBVExtendProperty();
            var proxy = new RecordingProxy();
            var page = new UC_ICN2260miniExtend { ServerProxy = proxy, SelectedPortName = "COM3", ScanBdProp = new ScanBoardProperty { ChipPropey = chip } };
            using (var form = new Form())
            {
                form.Controls.Add(page);
                form.Show();
                proxy.Writes.Clear();
                page.GetType().GetMethod("CrystalButton_Send_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(page, new object[] { null, EventArgs.Empty });
                form.Close();
            }

            var write = Assert.Single(proxy.Writes);
            Assert.Equal(0x1B000000u, ((uint)write.HighAddr << 16) | write.LowAddr);
            Assert.Equal("SendRegistorDataToHW", write.Tag);
        }

        [Fact]
        public void WizardWalksFromStartThroughRgbToTheEnd()
        {
            var wizard = new ChipICN2260miniAutoSetProperty();
            var steps = new System.Collections.Generic.List<int>();
            var step = AutoSetStepType.AUTO_START;
            while (step != AutoSetStepType.AUTO_END && steps.Count < 10)
            {
                Assert.True(wizard.GetNextStep(step, out step));
                steps.Add((int)step);
            }

            Assert.Equal(new[] { AutoSetStepType.AUTO_SET_SCANTYPE, AutoSetStepType.AUTO_SET_DATEGROUP, AutoSetStepType.AUTO_SET_POINTDISTRIBUTE,
                AutoSetStepType.AUTO_SET_RGB, AutoSetStepType.AUTO_END }.Select(s => (int)s), steps);
        }
    }
}
