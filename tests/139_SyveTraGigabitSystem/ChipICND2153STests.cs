using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using SyveTra.GigabitSystem.ChipDataClass;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.UI;
using Nova.Windows.Forms;
using Tests.LCTCommandManager;
using Tests.UINewChip094;
using Xunit;

namespace Tests.ChipICND2153S
{
    [Collection("WinForms")]
    public class ChipICND2153STests
    {
        private static ScanBoardProperty Board(ChipICND2153SRGBVExtendProperty chip)
        {
            var board = new ScanBoardProperty { Width = 128, Height = 64, DclkUnitCycle = 10, BlankUnitNumPerScan = 20, SubFields = 1 };
            board.StandardLedModuleProp.ScanType = ScanType.Scan_16;
            board.StandardLedModuleProp.ModulePixelCols = 64;
            board.StandardLedModuleProp.ModulePixelRows = 32;
            board.StandardLedModuleProp.TotalPointInTable = 64;
            board.ChipPropey = chip;
            return board;
        }

        [Fact]
        public void PageSendsTheRegisterImageThenClearsTheRegion()
        {
            var proxy = new AckProxy("COM3");
            var chip = new ChipICND2153SRGBVExtendProperty();
            var page = new UC_ICND2153SExtend { ServerProxy = proxy, SelectedPortName = "COM3", ScanBdProp = Board(chip) };
            decimal shown;
            string reported = null;
            using (var form = new Form())
            using (var closer = new Timer { Interval = 50 })
            {
                // The register image's reply comes back on the proxy's thread and is reported in a message box.
                closer.Tick += (s, e) =>
                {
                    var box = Application.OpenForms.OfType<CustomMessageBox>().FirstOrDefault(b => b.Visible);
                    if (box == null)
                        return;
                    reported = box.Controls.Find("lblMessage", true).Single().Text;
                    box.Close();
                };
                form.Controls.Add(page);
                form.Show();
                closer.Start();
                var time = (NumericUpDown)page.GetType().GetField("numericUpDown_RShadowEliminationTime", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(page);
                time.Value = shown = Math.Floor((time.Minimum + time.Maximum) / 2);
                page.GetType().GetMethod("crystalButton_Send_Click", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(page, new object[] { null, EventArgs.Empty });
                for (int i = 0; i < 200 && reported == null; i++)
                {
                    Application.DoEvents();
                    System.Threading.Thread.Sleep(10);
                }
                form.Close();
            }

            Assert.NotNull(reported);
            Assert.Equal(new uint[] { 0x1B000000, 0x1B000110 }, proxy.Writes.Select(AckProxy.Address));
            var sent = new ChipICND2153SRGBVExtendProperty();
            Assert.True(sent.FromSpecialGroupBytes(proxy.Writes[0].Data));
            Assert.Equal(shown, sent.RedProperty.ShadowEliminationTime);
            Assert.All(proxy.Writes[1].Data, b => Assert.Equal(0, b));
        }

        [Fact]
        public void CapabilityHalvesTheChipRefCountAbove128AndBoundsTheGamma()
        {
            var chip = new ChipICND2153SRGBVExtendProperty();
            var board = Board(chip);
            Assert.True(new ChipICND2153SInfo().ScanBdCap.UpdateParameters(board, 60));

            Assert.InRange(board.RefNumPerVs, 1, 256);
            int chipRefs = board.RefNumPerVs > 128 ? board.RefNumPerVs / 2 : board.RefNumPerVs;
            Assert.Equal(chipRefs, chip.RefNumPerVs);
            Assert.Equal(Math.Min(65535, chipRefs * chip.RedProperty.GclkNum * 4), board.MaxGammaValue);
        }

        [Fact]
        public void ParameterTableKeepsTheMaxGammaValue()
        {
            var data = new byte[512];
            Assert.True(new ChipICND2153SRGBVExtendProperty().ToArray(new ScanBoardProperty { MaxGammaValue = 0x1234 }, ref data));
            Assert.Equal(35, data[35]);
            var board = new ScanBoardProperty();
            Assert.True(new ChipICND2153SRGBVExtendProperty().FromArray(data, ref board));
            Assert.Equal(0x1234, board.MaxGammaValue);
        }
    }
}
