using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Nova.Message.Common;
using SyveTra.GigabitSystem.ChipDataClass;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.UI;
using SyveTra.Message.Client;
using Tests.UINewChip094;
using Xunit;

namespace Tests.ChipFM6565CE
{
    /// <summary>
    /// Records the writes and answers the page's synchronous ones (those without a tag) at once.
    /// </summary>
    internal class SyncAckingProxy : RecordingProxy, ILCTServerBaseProxy
    {
        public new bool SendRequestWriteData(PackageRequestWriteData pack)
        {
            Writes.Add(pack);
            if (pack.Tag == null)
            {
                pack.OnCompletePackageRequest(this, new CompletePackageRequestEventArgs(pack));
            }
            return true;
        }
    }

    [Collection("WinForms")]
    public class ChipFM6565CETests
    {
        private static ChipFM6565CERGBVExtendProperty Chip()
        {
            var chip = new ChipFM6565CERGBVExtendProperty();
            chip.SetChipRegisterDefaultValue();
            return chip;
        }

        [Fact]
        public void SendWritesBothGroupsBeforeTheSpecialBlock()
        {
            var proxy = new SyncAckingProxy();
            var board = new ScanBoardProperty { ChipPropey = Chip() };
            var page = new UC_FM6565CEExtend { ServerProxy = proxy, SelectedPortName = "COM4", ScanBdProp = board };
            using (var form = new Form())
            {
                form.Controls.Add(page);
                form.Show();
                ((NumericUpDown)page.GetType().GetField("numericUpDown_GShadowEliminationLevel", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(page)).Value = 20;
                page.GetType().GetMethod("crystalButton_Send_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(page, new object[] { null, EventArgs.Empty });
                form.Close();
            }

            Assert.Equal(new uint[] { 0x0200008D, 0x020000EA, 0x1B000000 }, proxy.Writes.Select(w => ((uint)w.HighAddr << 16) | w.LowAddr));
            var chip = (ChipFM6565CERGBVExtendProperty)page.ScanBdProp.ChipPropey;
            Assert.Equal(chip.GetFirstGroupBytes(), proxy.Writes[0].Data);
            Assert.Equal(chip.GetSpecialGroupBytes(), proxy.Writes[2].Data);
            // Register 30 bits 4..0 hold 31 - level, green chip: bytes 30 * 8 + 2.
            Assert.Equal(31 - 20, proxy.Writes[2].Data[30 * 8 + 2] & 0x1F);
        }

        [Fact]
        public void GrayDepthFollowsTheClustersTimesThePhaseWidth()
        {
            var chip = Chip();
            var scan = new ScanBoardProperty { ChipPropey = chip };
            var caculator = new ChipFM6565CECaculator();
            chip.RedProperty.RefreshTheNumberOfClusters = 8;
            chip.RedProperty.RegValue[7] = (ushort)((chip.RedProperty.RegValue[7] & 0xFF00) | 0x40);

            // 8 clusters of 0x40 * 4 = 256 GCLKs: 2048, 12 bits; 32 clusters: 8192, 14 bits.
            Assert.Equal(12, caculator.GetGrayScaleByGclkNumPerRef(scan, 0));
            chip.RedProperty.RefreshTheNumberOfClusters = 32;
            Assert.Equal(14, caculator.GetGrayScaleByGclkNumPerRef(scan, 0));
            Assert.True(caculator.GetGclkInfoByPartNumPerRef(new ScanBoardProperty { SubFields = 3 }, out int gclk, out int valid, out int bright));
            Assert.Equal(new[] { 266, 256, 256 }, new[] { gclk, valid, bright });
            // 128 clusters of 0xFF * 4 = 1020 GCLKs: 130560, the 16-bit maximum.
            chip.RedProperty.RefreshTheNumberOfClusters = 128;
            chip.RedProperty.RegValue[7] = (ushort)(chip.RedProperty.RegValue[7] | 0xFF);
            Assert.Equal(16, caculator.GetGrayScaleByGclkNumPerRef(scan, 0));
        }

        [Fact]
        public void ScanParametersAreComputedForABoardWithoutAChipProperty()
        {
            var board = new ScanBoardProperty();

            Assert.True(new ChipFM6565CEScannerCapability().UpdateParameters(board, 60f));
            Assert.Equal(65535, board.MaxGammaValue);
        }
    }
}
