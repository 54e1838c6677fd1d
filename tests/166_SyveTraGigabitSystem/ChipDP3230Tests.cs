using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Nova.Windows.Forms;
using SyveTra.GigabitSystem.ChipDataClass;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.UI;
using Tests.LCTCommandManager;
using Xunit;

namespace Tests.ChipDP3230
{
    [Collection("WinForms")]
    public class ChipDP3230Tests
    {
        private static ChipDP3230RGBVExtendProperty Chip()
        {
            var chip = new ChipDP3230RGBVExtendProperty();
            chip.SetChipRegisterDefaultValue();
            return chip;
        }

        [Fact]
        public void ParameterTableCarriesTheModeGroupAndTheThirdGroup()
        {
            var chip = Chip();
            chip.VsCorner = 1;
            var data = new byte[MaxValueInfo.MAX_PARAMETER_TABLE_LEN];

            Assert.True(chip.ToArray(new ScanBoardProperty(), ref data));

            Assert.Equal(15, data[35]);
            Assert.Equal(new byte[] { 12, 0, 0x0C, 0x50, 0x00, 0x0C, 0, 0 }, data.Skip(141).Take(8));   // green 0x500C: corner 1
            Assert.Equal(new byte[] { 18, 0, 6, 0, 24, 0, 0, 0 }, data.Skip(113).Take(8));
            var shortTable = new byte[511];
            Assert.False(chip.ToArray(new ScanBoardProperty(), ref shortTable));
        }

        [Fact]
        public void CapabilityFitsThePixelsOfAFieldInTheGclkUnitsPerScan()
        {
            var scan = new ScanBoardProperty { ChipPropey = Chip(), DclkUnitCycle = 4, IsOpenClearBlankLine = true };
            scan.StandardLedModuleProp.ScanType = ScanType.Scan_16;
            var capability = new ChipDP3230ScannerCapability();

            Assert.True(capability.UpdateParameters(scan, 60f));

            Assert.Equal(27734, capability.MaxLoadedPixels);   // 16.567 ms in 1/125 us over 4 * 18.67
            Assert.Equal(27731, scan.TotalGclkUnitNumPerScan);
            Assert.False(scan.IsOpenClearBlankLine);
            Assert.False(capability.UpdateParameters(null, 60f));
        }

        [Theory]
        [InlineData(2047, 11)]
        [InlineData(2048, 12)]
        [InlineData(40000, 16)]
        [InlineData(100000, 16)]
        public void GrayDepthIsTheBitWidthOfTheGclks(int gclks, int depth)
        {
            Assert.Equal(depth, new ChipDP3230Caculator().GetGrayScaleByGclkNumPerRef(null, gclks));
        }

        [Fact]
        public void GclksPerScanHalveWithEachDoublingOfTheSubfields()
        {
            var caculator = new ChipDP3230Caculator();
            caculator.GetGclkInfoByPartNumPerRef(new ScanBoardProperty { SubFields = 4 }, out int perScan, out int valid, out int bright);
            Assert.Equal(new[] { 266, 256, 256 }, new[] { perScan, valid, bright });
            caculator.GetGclkInfoByPartNumPerRef(new ScanBoardProperty { SubFields = 1 }, out perScan, out valid, out bright);
            Assert.Equal(new[] { 1034, 1024, 1024 }, new[] { perScan, valid, bright });
        }

        [Fact]
        public void SendWritesTheModeGroupThenTheThirdGroupAndReportsSuccess()
        {
            var proxy = new AckProxy("COM7");
            var scan = new ScanBoardProperty { ChipPropey = Chip() };
            var page = new UC_DP3230Extend { ServerProxy = proxy, SelectedPortName = "COM7", ScanBdProp = scan };
            string shown = null;
            using (var form = new Form())
            using (var closer = new Timer { Interval = 50 })
            {
                closer.Tick += (s, e) =>
                {
                    var box = Application.OpenForms.OfType<CustomMessageBox>().FirstOrDefault(b => b.Visible);
                    if (box == null)
                        return;
                    shown = box.Controls.Find("lblMessage", true).Single().Text;
                    box.Close();
                };
                form.Controls.Add(page);
                form.Show();
                ((NumericUpDown)page.GetType().GetField("numericUpDown_VsCorner", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(page)).Value = 2;
                closer.Start();
                page.GetType().GetMethod("crystalButton_SewndData_Click", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(page, new object[] { null, EventArgs.Empty });
                form.Close();
            }

            Assert.Equal("发送成功！", shown);
            Assert.Equal(new uint[] { 0x0200008D, 0x02000071 }, proxy.Writes.Select(AckProxy.Address).ToArray());
            Assert.Equal(2, proxy.Writes[0].Data[3] >> 6);   // green bits 15-14
            Assert.Equal(new byte[] { 18, 0, 6, 0, 24, 0, 0, 0 }, proxy.Writes[1].Data);
        }

        [Fact]
        public void CapabilityPageKeepsTheStoredUnitCycleWhenItLoads()
        {
            var chip = Chip();
            chip.RZ_DCLK = 64;
            chip.RZ_T1H = 40;
            chip.RZ_T0H = 24;
            var scan = new ScanBoardProperty { ChipPropey = chip, DclkUnitCycle = 64 };

            using (var page = new UC_Capability_ChipDP3230 { SenderProperty = new SenderProperty(), ScanBdProperty = scan })
            {
                Assert.Equal(64, (int)scan.DclkUnitCycle);
                Assert.Equal(24, (int)chip.RZ_T0H);
            }
        }
    }
}
