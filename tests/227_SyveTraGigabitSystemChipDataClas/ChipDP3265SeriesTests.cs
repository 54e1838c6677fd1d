extern alias Chip227;
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Nova.Message.Common;
using Chip227::SyveTra.GigabitSystem.ChipDataClass;
using SyveTra.GigabitSystem.Common;
using Tests.UINewChip094;
using Xunit;

namespace Tests.ChipDP3265Series
{
    [Collection("WinForms")]
    public class ChipDP3265SeriesTests
    {
        private static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
        }

        private static void Call(object owner, string name, params object[] args)
        {
            owner.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(owner, args);
        }

        private static uint Address(PackageRequestWriteData w) => ((uint)w.HighAddr << 16) | w.LowAddr;

        private static UC_MBI5762Extend Page(RecordingProxy proxy)
        {
            var chip = new ChipDP3265SeriesRGBVExtendProperty();
            chip.SetChipRegisterDefaultValue();
            var board = new ScanBoardProperty { ChipPropey = chip, GammaValue = 0xFF };
            return new UC_MBI5762Extend { ServerProxy = proxy, SelectedPortName = "COM3", ScanBdProp = board };
        }

        [Fact]
        public void SendWritesTheGainGroupThenTheRegisterBlockWithTheShownSettings()
        {
            var proxy = new RecordingProxy();
            var page = Page(proxy);
            using (var form = new Form())
            {
                form.Controls.Add(page);
                form.Show();
                Field<ComboBox>(page, "ComboBox_RConstantCurrentOutputInflectPointLevel").SelectedIndex = 3;
                Call(page, "crystalButton_SewndData_Click", null, EventArgs.Empty);
                form.Close();
            }

            Assert.Equal(new uint[] { 0x020000F5, 0x1B000000 }, proxy.Writes.Select(Address).ToArray());
            Assert.Equal(168, proxy.Writes[1].Data.Length);
            // Register 9 (bytes 72-73, red): the inflect-point level in bits 7-5 over the default 0x0B88.
            Assert.Equal(new byte[] { 0x68, 0x0B }, proxy.Writes[1].Data.Skip(72).Take(2).ToArray());
        }

        [Fact]
        public void BadPointRemovalWritesTheRegisterChainOneReplyAtATimeThenResets()
        {
            var proxy = new RecordingProxy();
            var page = Page(proxy);
            using (var form = new Form())
            {
                form.Controls.Add(page);
                form.Show();
                Call(page, "crystalButton_RemoveBadPoints_Click", null, EventArgs.Empty);
                for (int i = 0; i < 4; i++)
                {
                    Call(page, "CompleteRequestSendExtendData", null, new CompletePackageRequestEventArgs(proxy.Writes.Last()));
                }
                form.Close();
            }

            Assert.Equal(new uint[] { 0x0200008D, 0x020000EA, 0x02000071, 0x02000158, 0x0100009E },
                proxy.Writes.Select(Address).ToArray());
            // The third step carries register 9 (red, green, blue defaults), the last the reset byte.
            Assert.Equal(new byte[] { 0x88, 0x0B, 0x8B, 0x0B, 0x91, 0x0B }, proxy.Writes[2].Data);
            Assert.Equal(new byte[] { 0x02 }, proxy.Writes[4].Data);
        }

        [Fact]
        public void InIndependentRefreshTheCapabilityKeepsTheSetRefreshesForGammaCeilingAndGrayDepth()
        {
            var chip = new ChipDP3265SeriesRGBVExtendProperty();
            chip.SetChipRegisterDefaultValue();
            chip.LineGraydepth = 63;
            chip.HighGrayIndependentRefresh = 3;   // the set refresh count is kept, not recomputed
            chip.DisplayRefreshRate = 32;
            var board = new ScanBoardProperty { ChipPropey = chip, DclkUnitCycle = 10, IsIrRegular = true, ShiftUnitNum = 64 };
            board.StandardLedModuleProp.ScanType = ScanType.Scan_16;

            Assert.True(new ChipDP3265SeriesInfo().ScanBdCap.UpdateParameters(board, 60f));

            Assert.Equal(8191, board.MaxGammaValue);
            Assert.Equal(13, board.GrayDepth);
        }

        [Fact]
        public void Mode3KeepsByte130ClearAndCloneKeepsTheBadPointGains()
        {
            var chip = new ChipDP3265SeriesRGBVExtendProperty();
            chip.SetChipRegisterDefaultValue();
            chip.HighGrayIndependentRefresh = 3;
            chip.RomoveBadPointsRedGain = 40;
            byte[] data = new byte[400];
            data[130] = 7;
            Assert.True(chip.ToArray(new ScanBoardProperty(), ref data));
            Assert.Equal(0, data[130]);
            Assert.Equal(40, ((ChipDP3265SeriesRGBVExtendProperty)chip.Clone()).RomoveBadPointsRedGain);
        }
    }
}
