using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using SyveTra.GigabitSystem.ChipDataClass;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.UI;
using Tests.UINewChip094;
using Xunit;

namespace Tests.ChipHG2248
{
    [Collection("WinForms")]
    public class ChipHG2248Tests
    {
        [Fact]
        public void SendWritesTheSpecialGroupThenTheFourGroupsAndTagsTheThird()
        {
            var chip = new ChipHG2248RGBVExtendProperty();
            chip.SetChipRegisterDefaultValue();
            var proxy = new RecordingProxy();
            var page = new UC_HG2248Extend { ServerProxy = proxy, SelectedPortName = "COM3", ScanBdProp = new ScanBoardProperty { ChipPropey = chip } };
            using (var form = new Form())
            {
                form.Controls.Add(page);
                form.Show();
                page.GetType().GetMethod("crystalButton_SewndData_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(page, new object[] { null, EventArgs.Empty });
                form.Close();
            }

            Assert.Equal(new uint[] { 0x1B000000, 0x0200008D, 0x020000EA, 0x02000071, 0x020000F5 },
                proxy.Writes.Select(w => ((uint)w.HighAddr << 16) | w.LowAddr).ToArray());
            Assert.Equal(new[] { "", "", "", "SetConfigRegisterFor2200", "" }, proxy.Writes.Select(w => w.Tag).ToArray());
            Assert.Equal(chip.GetSpecialGroupBytes(), proxy.Writes[0].Data);
        }

        [Fact]
        public void WizardWalksFromBeginToConfirmThenEnds()
        {
            var wizard = new ChipHG2248AutoSetProperty();
            var steps = new System.Collections.Generic.List<AutoSetStepType>();
            var step = AutoSetStepType.AUTOSTEP_BEGIN;
            while (step != AutoSetStepType.AUTOSTEP_END && steps.Count < 10)
            {
                Assert.True(wizard.GetNextStep(step, out step));
                steps.Add(step);
            }

            Assert.Equal(new[] { AutoSetStepType.AUTOSTEP_INPUTDATAGROUP, AutoSetStepType.AUTOSTEP_INPUTREFRESHSTRUCT, AutoSetStepType.AUTOSTEP_DECODECHIP,
                AutoSetStepType.AUTOSTEP_ODDEVENSHIELD, AutoSetStepType.AUTOSTEP_INPUTHIGHORLOW, AutoSetStepType.AUTOSTEP_CONFIRM, AutoSetStepType.AUTOSTEP_END }.Select(s => (int)s), steps.Select(s => (int)s));
        }

        [Fact]
        public void GainsReadBackFromTheirBitRangesAndCopiesKeepTheirOwnRegisters()
        {
            // The default file's ranges: red 4..10, green 11..12, blue 15..15, all in word 0.
            var chip = new ChipHG2248RGBVExtendProperty { RStartBit = 4, REndBit = 10, GStartBit = 11, GEndBit = 12, BStartBit = 15, BEndBit = 15 };
            chip.RedGain = 100;
            chip.GreenGain = 3;
            chip.BlueGain = 1;
            Assert.Equal(new[] { 100, 3, 1 }, new int[] { chip.RedGain, chip.GreenGain, chip.BlueGain });

            var copy = (ChipHG2248RGBVExtendProperty)chip.Clone();
            copy.RedGain = 7;
            Assert.Equal(100, chip.RedGain);
        }
    }
}
