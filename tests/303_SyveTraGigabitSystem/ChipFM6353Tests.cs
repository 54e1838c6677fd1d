using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Nova.Windows.Forms;
using SyveTra.GigabitSystem.ChipDataClass;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.UI;
using Tests.UINewChip094;
using Xunit;

namespace Tests.ChipFM6353
{
    [Collection("WinForms")]
    public class ChipFM6353Tests
    {
        [Fact]
        public void SendWritesTheFourGroupsThenTheChosenEnhancedMode()
        {
            var chip = new ChipFM6353RGBVExtendProperty();
            chip.SetChipRegisterDefaultValue();
            chip.IsAdvancedModel = false;
            var proxy = new RecordingProxy();
            var page = new UC_FM6353Extend { ServerProxy = proxy, SelectedPortName = "COM3", ScanBdProp = new ScanBoardProperty { ChipPropey = chip } };
            using (var form = new Form())
            using (var closer = new Timer { Interval = 50 })
            {
                // the page reports the send in a message box; close it
                closer.Tick += (s, e) =>
                {
                    var box = Application.OpenForms.OfType<CustomMessageBox>().FirstOrDefault(b => b.Visible);
                    if (box == null)
                        return;
                    box.Close();
                };
                form.Controls.Add(page);
                form.Show();
                closer.Start();
                var third = page.GetType().GetField("crystalButton_EnhancedMode3", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(page);
                page.GetType().GetMethod("CrystalButton_EnhancedMode_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(page, new[] { third, EventArgs.Empty });
                page.GetType().GetMethod("CrystalButton_SewndData_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(page, new object[] { null, EventArgs.Empty });
                form.Close();
            }

            Assert.Equal(new uint[] { 0x0200008D, 0x020000EA, 0x02000071, 0x020000F5, 0x02000093 },
                proxy.Writes.Select(w => ((uint)w.HighAddr << 16) | w.LowAddr).ToArray());
            Assert.Equal(6, proxy.Writes[3].Data.Length);
            // normal mode, enhancement grade 2 (the third button)
            Assert.Equal(new byte[] { 0, 2 }, proxy.Writes[4].Data);
            Assert.Equal(2, proxy.Writes[0].Data[7]);
        }

        [Fact]
        public void CloneHasItsOwnChannelsAndCopyKeepsTheTargetsChannels()
        {
            var chip = new ChipFM6353RGBVExtendProperty();
            chip.SetChipRegisterDefaultValue();
            var clone = (ChipFM6353RGBVExtendProperty)chip.Clone();
            clone.RedProperty.RegSecond = 0x1234;
            Assert.Equal(0x739C, chip.RedProperty.RegSecond);

            ChipFM6353ExtendProperty red = chip.RedProperty;
            Assert.True(clone.CopyTo(chip));
            Assert.Same(red, chip.RedProperty);
            Assert.Equal(0x1234, chip.RedProperty.RegSecond);
        }

        [Fact]
        public void CapabilityFitsTheGreyDepthToTheGclksOfAllRefreshes()
        {
            var board = new ScanBoardProperty { ChipPropey = new ChipFM6353RGBVExtendProperty(), DclkUnitCycle = 10, GCLKRate = 4, IsIrRegular = true, ShiftUnitNum = 128, BlankUnitNumPerScan = 4, SubFields = 4 };
            board.StandardLedModuleProp.ScanType = ScanType.Scan_16;

            Assert.True(new ChipFM6353Info().ScanBdCap.UpdateParameters(board, 60f));

            // four sub-fields share the chip's 1024 GCLKs: 256 a refresh
            Assert.True(board.RefNumPerVs > 0);
            int gclks = board.RefNumPerVs * 256;
            Assert.True((1 << board.GrayDepth) >= gclks || board.GrayDepth == 16);
            Assert.True(board.GrayDepth == 10 || (1 << (board.GrayDepth - 1)) < gclks);
        }
    }
}
