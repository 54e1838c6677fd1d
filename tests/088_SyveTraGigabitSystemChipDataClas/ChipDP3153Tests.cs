using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using SyveTra.GigabitSystem.ChipDataClass;
using SyveTra.GigabitSystem.Common;
using Tests.LCTCommandManager;
using Nova.Windows.Forms;
using Xunit;

namespace Tests.ChipDP3153
{
    [Collection("WinForms")]
    public class ChipDP3153Tests
    {
        private static ChipDP3153RGBVExtendProperty Chip()
        {
            var chip = new ChipDP3153RGBVExtendProperty();
            chip.SetChipRegisterDefaultValue();
            return chip;
        }

        [Fact]
        public void SendWritesTheBadPointGainsThenTheSpecialRegisterGroup()
        {
            var proxy = new AckProxy("COM3");
            var page = new UC_DP3153Extend { ServerProxy = proxy, SelectedPortName = "COM3", ScanBdProp = new ScanBoardProperty { ChipPropey = Chip() } };
            string shown = null;
            using (var form = new Form())
            using (var closer = new Timer { Interval = 50 })
            {
                // The register group's reply comes back on the proxy's thread and is reported in a message box.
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
                closer.Start();
                ((NumericUpDown)page.GetType().GetField("numericUpDown_REliminateShadowLevel", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(page)).Value = 5;
                page.GetType().GetMethod("crystalButton_SewndData_Click", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(page, new object[] { null, EventArgs.Empty });
                for (int i = 0; i < 200 && shown == null; i++)
                {
                    Application.DoEvents();
                    System.Threading.Thread.Sleep(10);
                }
                form.Close();
            }

            Assert.Equal("发送成功！", shown);

            Assert.Equal(new uint[] { 0x020000F5, 0x1B000000 }, proxy.Writes.Select(AckProxy.Address).ToArray());
            // The default gain 191 (register 6) goes out as 191 / 4 with the constant 8 after each colour.
            Assert.Equal(new byte[] { 47, 8, 47, 8, 47, 8 }, proxy.Writes[0].Data.Take(6).ToArray());
            // 21 registers of 8 bytes (red, green, blue, virtual red); register 9 red holds the level in bits 4-0 over 0x0B28.
            byte[] block = proxy.Writes[1].Data;
            Assert.Equal(168, block.Length);
            Assert.Equal(new byte[] { 0x25, 0x0B, 0x2B, 0x0B }, block.Skip(72).Take(4).ToArray());
        }

        [Fact]
        public void CapabilityCapsTheSyncRefreshAtSixtyFour()
        {
            var chip = Chip();
            foreach (var c in new[] { chip.RedProperty, chip.GreenProperty, chip.BlueProperty })
            {
                c.EliminateShadowMoment = 0;
                c.EliminateShadowTime = 0;
            }
            chip.LineGraydepth = 15;
            chip.GclkFrequencyCoefficient = 0;
            chip.HighGrayIndependentRefresh = 0;
            var scan = new ScanBoardProperty { ChipPropey = chip, DclkUnitCycle = 10, IsIrRegular = true, ShiftUnitNum = 256, BlankUnitNumPerScan = 0 };
            scan.StandardLedModuleProp.ScanType = ScanType.Scan_16;

            Assert.True(new ChipDP3153ScannerCapability().UpdateParameters(scan, 60f));

            // (2 + 2 + 4 * 16) GCLKs a scan line: about 187 refreshes fit a 60 Hz field, kept to 64.
            Assert.Equal(64, scan.RefNumPerVs);
            Assert.Equal(64, chip.DisplayRefreshRate);
            Assert.Equal(4 * 16 * 64 - 1, scan.MaxGammaValue);
        }

        [Fact]
        public void AsynchronousModeSendsTheUsersRateAndLowGraySendsTheCappedCount()
        {
            var chip = Chip();
            chip.DisplayRefreshRate = 20;
            var scan = new ScanBoardProperty { RefNumPerVs = 100 };
            byte[] data = new byte[512];

            chip.HighGrayIndependentRefresh = 3;
            Assert.True(chip.ToArray(scan, ref data));
            Assert.Equal(new byte[] { 0x55, 20 }, new[] { data[350], data[356] });

            chip.HighGrayIndependentRefresh = 2;
            chip.ToArray(scan, ref data);
            Assert.Equal(new byte[] { 0x54, 64 }, new[] { data[350], data[356] });
        }

        [Fact]
        public void ParameterTableReadBackKeepsTheDefaultGain()
        {
            var chip = Chip();
            var scan = new ScanBoardProperty();
            byte[] data = new byte[512];

            Assert.True(chip.ToArray(scan, ref data));
            Assert.True(chip.FromArray(data, ref scan));

            // 191 goes out as 47; reading 47 back must not turn it into 188.
            Assert.Equal(191, chip.RedGain);
        }

        [Fact]
        public void CloneKeepsTheGammaStepSize()
        {
            var chip = Chip();
            chip.GammaStepSize = 4;

            Assert.Equal(4, ((ChipDP3153RGBVExtendProperty)chip.Clone()).GammaStepSize);
        }
    }
}
