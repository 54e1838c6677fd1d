using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using SyveTra.GigabitSystem.ChipDataClass;
using SyveTra.GigabitSystem.Common;
using Tests.UINewChip094;
using Xunit;

namespace Tests.ChipMBI5850B
{
    [Collection("WinForms")]
    public class ChipMBI5850BTests
    {
        [Fact]
        public void SendWritesTheSpecialGroupToTheSynchronousAddress()
        {
            var chip = new ChipMBI5850BRGBVExtendProperty();
            chip.SetChipRegisterDefaultValue();
            var proxy = new RecordingProxy();
            var page = new UC_MBI5850BExtend { ServerProxy = proxy, SelectedPortName = "COM3", ScanBdProp = new ScanBoardProperty { ChipPropey = chip } };
            using (var form = new Form())
            {
                form.Controls.Add(page);
                form.Show();
                page.GetType().GetMethod("crystalButton_Send_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(page, new object[] { null, EventArgs.Empty });
                form.Close();
            }

            var write = Assert.Single(proxy.Writes);
            Assert.Equal(0x1B000000u, ((uint)write.HighAddr << 16) | write.LowAddr);
            Assert.Equal("SendExtendData", write.Tag);
        }

        [Fact]
        public void CloneOfReadBackWordsSendsTheSameBytes()
        {
            var custom = new ChipMBI5850BCustomExtendProperty();
            // Eight ICs read back from the card.
            Assert.True(custom.SetICVLEDValueFromRead(Enumerable.Range(1, 32).Select(i => (byte)i).ToArray()));

            var clone = (ChipMBI5850BCustomExtendProperty)custom.Clone();

            Assert.Equal(8, clone.ICVLEDNumber);
            Assert.Equal(custom.GetSendICVLEDValue(), clone.GetSendICVLEDValue());

            // Copied into a fresh object, whose table starts with 32 entries.
            var target = new ChipMBI5850BCustomExtendProperty();
            Assert.True(custom.CopyTo(target));
            Assert.Equal(custom.GetSendICVLEDValue(), target.GetSendICVLEDValue());
        }

        [Fact]
        public void WizardWalksFromStartToScanTypeThenSetEnd()
        {
            var wizard = new ChipMBI5850BAutoSetProperty();
            var steps = new System.Collections.Generic.List<int>();
            var step = AutoSetStepType.Start;
            while (step != AutoSetStepType.SetEnd && steps.Count < 10)
            {
                Assert.True(wizard.GetNextStep(step, out step));
                steps.Add((int)step);
            }

            Assert.Equal(new[] { AutoSetStepType.ScanCode, AutoSetStepType.DriverChip, AutoSetStepType.ScreenSize, AutoSetStepType.ModuleStructure,
                AutoSetStepType.ScanType, AutoSetStepType.SetEnd }.Select(s => (int)s), steps);
        }
    }
}
