using System;
using System.Reflection;
using System.Windows.Forms;
using SyveTra.GigabitSystem.ChipDataClass;
using SyveTra.GigabitSystem.Common;
using Nova.Message.Common;
using SyveTra.GigabitSystem.UI;
using Tests.GigabitSystemAssistant;
using Xunit;

namespace Tests.ChipAP6111L
{
    public class ChipAP6111LTests
    {
        [Fact]
        public void RegisterGroupsArePackedIntoTheParameterBlockAndReadBack()
        {
            var chip = new ChipAP6111LRGBVExtendProperty { RedGain = 9, WakeUpMode = true, IsAdvancedMode = true };
            var data = new byte[512];

            Assert.True(chip.ToArray(new ScanBoardProperty(), ref data));

            Assert.Equal(0x0F, data[0x23]);
            // First group at 141: red word 0x0009 low byte first, ..., VRed word with bit 0 (advanced mode) set.
            Assert.Equal(new byte[] { 0x09, 0x00, 0x00, 0x00, 0x00, 0x00, 0x01, 0x00 }, Sub(data, 141, 8));
            // Second group at 234: wake-up is bit 1 of the red word.
            Assert.Equal(0x02, data[234]);
            var read = new ChipAP6111LRGBVExtendProperty();
            var scan = new ScanBoardProperty();
            Assert.True(read.FromArray(data, ref scan));
            Assert.Equal(9, read.RedGain);
            Assert.True(read.WakeUpMode);
            Assert.False(read.SleepUpMode);
            Assert.False(read.FromArray(new byte[511], ref scan));
        }

        [Fact]
        public void GainStepsMapToCurrent()
        {
            var chip = new ChipAP6111LRGBVExtendProperty();

            var steps = chip.CurrentGainStepInfo;

            Assert.Equal(16, steps.TotalStep);
            Assert.Equal(1.0f, steps.GainStepMapping[15].CurrentGain, 4);
            Assert.Equal(0.5882f, steps.GainStepMapping[8].CurrentGain, 4);
            Assert.Equal(14.4f, chip.GetCurrentFromGain(1000f, 1.0f), 3);
            Assert.Equal(0x0200, Assert.Single(chip.GetCurrentGainSendCmds()).Address.HightAddress);
        }

        [Fact]
        public void DefaultGainIsTheTopStep()
        {
            var chip = new ChipAP6111LRGBVExtendProperty();

            chip.GetDefaultGain(out int step, out int reg, out float gain);

            Assert.Equal(15, step);
            Assert.Equal(15, reg);
            Assert.Equal(1.0f, gain, 4);
        }

        [Fact]
        public void PageReportsATimedOutWriteAsFailed()
        {
            var proxy = new CardProxy { WriteResult = w => PackageResults.timeOut };
            using (var page = new UC_AP6111LExtend { ServerProxy = proxy, SelectedPortName = "COM3" })
            {
                var send = typeof(UC_AP6111LExtend).GetMethod("SendSynchronizeCmd", BindingFlags.Instance | BindingFlags.NonPublic);

                Assert.False((bool)send.Invoke(page, new object[] { 0x0200008Du, new byte[8] }));
                proxy.WriteResult = w => PackageResults.ok;
                Assert.True((bool)send.Invoke(page, new object[] { 0x0200008Du, new byte[8] }));
            }
        }

        [Fact]
        public void CaculatorCountsShiftUnitsAlongTheDataDirection()
        {
            var caculator = new ChipAP6111LCaculator();

            Assert.Equal(256 / 64 * 16, caculator.CaculateShiftUnitNum(64, 32, 16, DataDirectionType.Right, 256, 128));
            Assert.Equal(128 / 32 * 16, caculator.CaculateShiftUnitNum(64, 32, 16, DataDirectionType.Vertical, 256, 128));
            Assert.Equal(16, caculator.GetGrayScaleByGclkNumPerRef(null, 65536));
            Assert.Equal(13, caculator.GetGrayScaleByGclkNumPerRef(null, 8192));
            Assert.Equal(10, caculator.GetGrayScaleByGclkNumPerRef(null, 1024));
        }

        [Fact]
        public void PageShowsTheModeBitsAndWritesThemBack()
        {
            var chip = new ChipAP6111LRGBVExtendProperty { WakeUpMode = true };
            var page = new UC_AP6111LExtend { ScanBdProp = new ScanBoardProperty { ChipPropey = chip } };
            using (var form = new Form())
            {
                form.Controls.Add(page);
                form.Show();
                Assert.True(page.checkBox_WakeUpMode.Checked);

                // Sleep and wake exclude each other.
                page.checkBox_SleepUpMode.Checked = true;
                Assert.False(page.checkBox_WakeUpMode.Checked);
                page.SaveDataParam();
                form.Close();
            }

            var saved = (ChipAP6111LRGBVExtendProperty)page.ScanBdProp.ChipPropey;
            Assert.True(saved.SleepUpMode);
            Assert.False(saved.WakeUpMode);
            Assert.Equal(0x01, saved.RedFirstReg2 & 0x03);
        }

        private static byte[] Sub(byte[] data, int start, int length)
        {
            var part = new byte[length];
            Array.Copy(data, start, part, 0, length);
            return part;
        }
    }
}
