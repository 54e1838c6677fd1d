using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using SyveTra.GigabitSystem.ChipDataClass;
using SyveTra.GigabitSystem.Common;
using Tests.UINewChip094;
using Xunit;

namespace Tests.ChipHX8864
{
    [Collection("WinForms")]
    public class ChipHX8864Tests
    {
        private static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
        }

        private static ChipHX8864RGBVExtendProperty Chip()
        {
            var chip = new ChipHX8864RGBVExtendProperty();
            chip.SetChipRegisterDefaultValue();
            return chip;
        }

        [Fact]
        public void SendWritesTheShownLevelAndTheBoardsClockMultiplierInTheRegisterBlock()
        {
            var proxy = new RecordingProxy();
            var chip = Chip();
            chip.IsAdvancedMode = false; // the defaults open the register table; the settings view is the other one
            var scan = new ScanBoardProperty { ChipPropey = chip };
            var page = new UC_HX8864Extend { ServerProxy = proxy, SelectedPortName = "COM2", ScanBdProp = scan };
            using (var form = new Form())
            {
                form.Controls.Add(page);
                form.Show();
                scan.GclkFreqP = 12;
                Field<NumericUpDown>(page, "numUD_RVanishingLevel").Value = 5;
                page.GetType().GetMethod("crystalButton_Send_Click", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(page, new object[] { null, EventArgs.Empty });
                form.Close();
            }

            var write = Assert.Single(proxy.Writes);
            Assert.Equal(0x1B000000u, ((uint)write.HighAddr << 16) | write.LowAddr);
            Assert.Equal("COM2", write.PortName);
            // Register 8 (byte 64, red): the shadow-elimination level in bits 4-0; register 13 (byte 104): P - 9 in bits 4-2.
            Assert.Equal(5, write.Data[8 * 8] & 0x1F);
            Assert.Equal(3, (write.Data[13 * 8] >> 2) & 0x07);
        }

        [Fact]
        public void ChoosingAMultiplierWritesItsPllValuesAndGivesTheGclkFrequency()
        {
            var chip = Chip();
            var scan = new ScanBoardProperty { ChipPropey = chip, DclkUnitCycle = 10 };
            scan.StandardLedModuleProp.ScanType = ScanType.Scan_16;
            using (var form = new Form())
            using (var page = new UC_Capability_ChipHX8864())
            {
                form.Controls.Add(page);
                form.Show();
                page.ScanBdProperty = scan;
                page.SenderProperty = new SenderProperty { FieldRate = 60 };
                // 125 / 10 = 12.5 MHz shifts take the 16x table, where 2 is P 16, M 2, N 4.
                Field<ComboBox>(page, "cb_RPMN").SelectedItem = "2";

                Assert.Equal(new byte[] { 16, 2, 4 }, new[] { chip.GclkFreqP, chip.GclkFreqM, chip.GclkFreqN });
                Assert.Equal(new byte[] { 16, 2, 4 }, new[] { scan.GclkFreqP, scan.GclkFreqM, scan.GclkFreqN });
                Assert.Equal("25.0", Field<TextBox>(page, "TB_gclkFreq").Text);
                Assert.Equal(5, scan.GCLKRate);
                form.Close();
            }
        }

        [Fact]
        public void WizardStepsGoFromTheGlobalPropertiesThroughDecodingToTheEnd()
        {
            var factory = new ChipHX8864AutoSetProperty();
            var steps = new[] { AutoSetStepType.GloblePro, AutoSetStepType.ScanType, AutoSetStepType.Decode, AutoSetStepType.RGB, AutoSetStepType.ResumePro };
            var next = steps.Select(s => { factory.GetNextStep(s, out AutoSetStepType n); return n; }).ToArray();

            Assert.Equal(new[] { AutoSetStepType.ScanType, AutoSetStepType.Decode, AutoSetStepType.RGB, AutoSetStepType.ResumePro, AutoSetStepType.End }, next);
        }

        [Fact]
        public void UpdateParametersReportsFalseWhenTheBoardHasNoHx8864Property()
        {
            var scan = new ScanBoardProperty { ChipPropey = null, DclkUnitCycle = 10 };
            scan.StandardLedModuleProp.ScanType = ScanType.Scan_16;

            Assert.False(new ChipHX8864Info().ScanBdCap.UpdateParameters(scan, 60f));
        }
    }
}
