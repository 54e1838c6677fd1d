using System;
using System.Reflection;
using System.Windows.Forms;
using SyveTra.GigabitSystem.ChipDataClass;
using SyveTra.GigabitSystem.Common;
using Tests.UINewChip094;
using Xunit;

namespace Tests.ChipMBI5762A
{
    [Collection("WinForms")]
    public class ChipMBI5762ATests
    {
        [Fact]
        public void SendWritesTheShownSettingsAsTheSpecialGroup()
        {
            var proxy = new RecordingProxy();
            var board = new ScanBoardProperty { ChipPropey = new ChipMBI5762ARGBVExtendPropertyDao() };
            var page = new UC_MBI5762AExtend { ServerProxy = proxy, SelectedPortName = "COM5", ScanBdProp = board };
            using (var form = new Form())
            {
                form.Controls.Add(page);
                form.Show();
                ((NumericUpDown)page.GetType().GetField("numericUpDown_RCrossEliminateLevel", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(page)).Value = 2;
                page.GetType().GetMethod("crystalButton_SewndData_Click", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(page, new object[] { null, EventArgs.Empty });
                form.Close();
            }

            var write = Assert.Single(proxy.Writes);
            Assert.Equal(0x1B000000u, ((uint)write.HighAddr << 16) | write.LowAddr);
            var sent = new ChipMBI5762ARGBVExtendPropertyDao();
            Assert.True(sent.FromSpecialGroupBytes(write.Data));
            Assert.Equal(2, sent.BlueProperty.OpenCircuitErrorDetectionVoltageLevelR);
        }

        [Fact]
        public void CapabilityLoadsAShiftClockThatTheListShowsUnderAnotherCycle()
        {
            var chip = new ChipMBI5762ARGBVExtendPropertyDao();
            chip.SetChipRegisterDefaultValue();
            // Cycles 63 and 64 both read "1.0" MHz; the list keeps 64 only.
            var scan = new ScanBoardProperty { ChipPropey = chip, DclkUnitCycle = 63 };
            using (var page = new UC_Capability_ChipMBI5762A())
            {
                page.ScanBdProperty = scan;
                page.SenderProperty = new SenderProperty { FieldRate = 60 };
                // DLL = 125 / (2 * 63) MHz * M (default 20).
                var dll = (TextBox)page.GetType().GetField("textBox_DLL", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(page);
                Assert.Equal((125.0f / (2 * 63) * 20).ToString("f1"), dll.Text);
            }
        }

        [Fact]
        public void ParameterTableCarriesAWaitTimeAboveOneByte()
        {
            var chip = new ChipMBI5762ARGBVExtendPropertyDao();
            chip.SetChipRegisterDefaultValue();
            chip.DIV = 4;
            chip.PerFrameOriginWaitTime = 1000;
            var data = new byte[512];

            Assert.True(chip.ToArray(new ScanBoardProperty(), ref data));

            // 1000 * 4 / 20 (default M) * 2 = 400 = 0x190, low byte first.
            Assert.Equal(new byte[] { 0x90, 0x01 }, new[] { data[0x15E], data[0x15F] });
        }
    }
}
