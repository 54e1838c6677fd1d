using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Nova.Equipment.Protocol.TGProtocol;
using Nova.Message.Common;
using SyveTra.GigabitSystem.ChipAccessor.MBI5754;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.UI;
using Tests.UINewChip094;
using Xunit;

namespace Tests.ChipMBI5754
{
    [Collection("WinForms")]
    public class ChipMBI5754Tests
    {
        private const BindingFlags Private = BindingFlags.Instance | BindingFlags.NonPublic;

        private static uint Address(PackageRequestWriteData w) => ((uint)w.HighAddr << 16) | w.LowAddr;

        private static UC_MBI5754Extend Page(RecordingProxy proxy, ChipMBI5754RGBVExtendProperty chip)
        {
            var board = new ScanBoardProperty { ChipPropey = chip, GrayDepth = 14 };
            return new UC_MBI5754Extend { ServerProxy = proxy, SelectedPortName = "COM5", ScanBdProp = board };
        }

        private static void Click(UC_MBI5754Extend page, string handler) =>
            page.GetType().GetMethod(handler, Private).Invoke(page, new object[] { null, EventArgs.Empty });

        [Fact]
        public void SendWritesThePagesSettingsAndTheBoardsGrayDepthToTheChipGroups()
        {
            var proxy = new RecordingProxy();
            var chip = new ChipMBI5754RGBVExtendProperty();
            chip.SetChipRegisterDefaultValue();
            using (var page = Page(proxy, chip))
            {
                ((NumericUpDown)page.GetType().GetField("numericUpDown_RTextGhostElimination", Private).GetValue(page)).Value = 9;
                Click(page, "crystalButton_SewndData_Click");
            }

            var third = proxy.Writes.Single(w => Address(w) == AddressMapping.ThirdGroupRegistorGainAddr).Data;
            Assert.Equal(9, ((third[0] | third[1] << 8) >> 10) & 0x1F);
            var special = proxy.Writes.Single(w => Address(w) == AddressMapping.WriteConfigRegisterAddrFor2200).Data;
            var sent = new ChipMBI5754RGBVExtendProperty();
            Assert.True(sent.FromSpecialGroupBytes(special));
            Assert.Equal(14, sent.GrayDepth);
            Assert.Equal(9, sent.RedProperty.DarkBlockCompensationOne);
        }

        [Fact]
        public void DeadPixelRemovalStartsWithTheThirdGroupsTopBitsCleared()
        {
            var proxy = new RecordingProxy();
            var chip = new ChipMBI5754RGBVExtendProperty();
            chip.SetChipRegisterDefaultValue();
            using (var page = Page(proxy, chip))
            {
                ((CheckBox)page.GetType().GetField("checkBox_SetConfig", Private).GetValue(page)).Checked = true;
                Click(page, "crystalButton_SetConfig_Click");
            }

            var start = proxy.Writes.Single(w => Address(w) == AddressMapping.Config3RegisterWriteAddr);
            Assert.Equal("SendThirdRegValueForEnSwipErrorPoint", start.Tag);
            var expected = chip.GetThirdGroupBytes();
            for (int i = 1; i < 8; i += 2)
            {
                expected[i] &= 0x7F;
            }
            Assert.Equal(expected, start.Data);
        }

        [Fact]
        public void AutoResetKeepsAnIntervalOfHundredDaysWithinTwoPackedDigits()
        {
            var proxy = new RecordingProxy();
            var chip = new ChipMBI5754RGBVExtendProperty();
            chip.SetChipRegisterDefaultValue();
            using (var page = Page(proxy, chip))
            {
                page.ScanBdProp.IntervalDate5252 = 100;
                ((CheckBox)page.GetType().GetField("checkBox_AutoRester", Private).GetValue(page)).Checked = true;
            }

            var sent = proxy.Writes.Last(w => w.Tag == "SetMBI5252AutoOrManualReset").Data;
            Assert.Equal(0x99, sent[2]);
        }
    }
}
