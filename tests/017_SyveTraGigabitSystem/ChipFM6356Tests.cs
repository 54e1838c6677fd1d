using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using SyveTra.GigabitSystem.ChipDataClass;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.UI;
using Tests.UINewChip094;
using Xunit;

namespace Tests.ChipFM6356
{
    [Collection("WinForms")]
    public class ChipFM6356Tests
    {
        private static ChipFM6356RGBVExtendProperty Chip()
        {
            var chip = new ChipFM6356RGBVExtendProperty();
            chip.SetChipRegisterDefaultValue();
            return chip;
        }

        [Fact]
        public void ParameterTableCarriesTheRegisterGroupsAndTheEnhancedGrade()
        {
            var chip = Chip();
            chip.ScanCount = 16;
            chip.SubFields = 4;
            chip.EnhancedModeGrade = 2;
            var scan = new ScanBoardProperty { ChipPropey = chip, MaxGammaValue = 0x3FF };
            var data = new byte[MaxValueInfo.MAX_PARAMETER_TABLE_LEN];

            Assert.True(chip.ToArray(scan, ref data));

            Assert.Equal(0x82, data[95]);
            Assert.Equal(new byte[] { 0xFF, 0x03 }, new[] { data[93], data[94] });
            // Red RegFirst 8120 (0x1FB8) with the scan count (16 - 1) in bits 12..8 and the
            // subfield exponent (2) in bits 5..4: 0x0FA8.
            Assert.Equal(new byte[] { 0xA8, 0x0F }, new[] { data[141], data[142] });
            Assert.Equal(chip.GetSecondGroupBytes(), data.Skip(234).Take(8));
            var read = new ChipFM6356RGBVExtendProperty();
            Assert.True(read.FromArray(data, ref scan));
            Assert.Equal(16, read.ScanCount);
            Assert.Equal(4, read.SubFields);
        }

        [Fact]
        public void ExtendParamsAreUpdatedForAnFM6356Module()
        {
            var scan = new ScanBoardProperty();
            scan.StandardLedModuleProp.DriverChipType = ChipType.Chip_FM6356;
            var chip = new UpdateCountingChip();
            scan.ChipPropey = chip;

            Assert.Same(scan, new ChipFM6356ScannerConfigData().UpDataExtendParam(scan));

            Assert.Equal(1, chip.Updates);
        }

        private class UpdateCountingChip : ChipFM6356RGBVExtendProperty
        {
            public int Updates;

            public override bool UpdateParamer(ScanBoardProperty scanBoardProperty)
            {
                Updates++;
                return base.UpdateParamer(scanBoardProperty);
            }
        }

        [Fact]
        public void CapabilityFitsTheRefreshesIntoTheFrame()
        {
            var scan = Board();

            Assert.True(new ChipFM6356ScannerCapability().UpdateParameters(scan, 60f));

            // 60 Hz, 0.1 ms kept back: 2070833 GCLK units; one ref of 4 parts (256 + 10 GCLKs a
            // scan) over 16 scans with 10 blanking units at rate 8 takes 35498, so 58 refs.
            Assert.Equal(58, scan.RefNumPerVs);
            // 58 refs of 256 GCLKs: 14848, held by 14 bits.
            Assert.Equal(14, scan.GrayDepth);
        }

        [Fact]
        public void GainStepFollowsTheRegister()
        {
            var chip = Chip();
            chip.CurrentGainStepInfo = chip.CurrentGainStepInfo;

            chip.GetStepCurrentGain(100, out int step, out float gain);

            Assert.Equal(100, step);
            Assert.Equal(chip.CurrentGainStepInfo.GainStepMapping[100].CurrentGain, gain);
        }

        private static ScanBoardProperty Board()
        {
            var scan = new ScanBoardProperty { ChipPropey = Chip(), SubFields = 4, DclkUnitCycle = 4, GCLKRate = 8, BlankUnitNumPerScan = 10, Width = 128, Height = 64 };
            scan.StandardLedModuleProp.ScanType = ScanType.Scan_16;
            return scan;
        }

        [Fact]
        public void CapabilityClearsTheRefWhenNoneFitsTheFrame()
        {
            var capability = new ChipFM6356ScannerCapability();
            Assert.True(capability.UpdateParameters(Board(), 60f));

            var tooFast = Board();
            Assert.True(capability.UpdateParameters(tooFast, 5000f));

            Assert.Equal(0, tooFast.RefNumPerVs);
            Assert.Equal(0, tooFast.TotalGclkUnitNumPerScan);
        }

        [Fact]
        public void CapabilityPageStoresTheGclkRateWithNoShiftClockSelected()
        {
            var scan = Board();
            using (var page = new UC_Capability_ChipFM6356())
            {
                page.ScanBdProperty = scan;
                page.SenderProperty = new SenderProperty { FieldRate = 60 };
                var gclk = (ComboBox)page.GetType().GetField("comboBox_gclkFreq", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(page);
                ((ComboBox)page.GetType().GetField("comboBox_ShiftClock", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(page)).SelectedIndex = -1;

                gclk.SelectedIndex = gclk.Items.IndexOf((125.0f / 16).ToString("f1"));

                Assert.Equal(16, scan.GCLKRate);
            }
        }

        [Fact]
        public void ExtendPageWritesTheFiveRegisterGroups()
        {
            var proxy = new RecordingProxy();
            var board = new ScanBoardProperty { ChipPropey = Chip() };
            board.StandardLedModuleProp.ScanType = ScanType.Scan_16;
            var page = new UC_FM6356Extend { ServerProxy = proxy, SelectedPortName = "COM5", ScanBdProp = board };
            using (var form = new Form())
            {
                form.Controls.Add(page);
                form.Show();
                ((NumericUpDown)page.GetType().GetField("numericUpDown_rLowGrayAdjustGrade", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(page)).Value = 21;
                page.GetType().GetMethod("CrystalButton_SewndData_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(page, new object[] { null, EventArgs.Empty });
                form.Close();
            }

            Assert.Equal(new uint[] { 0x0200008D, 0x020000EA, 0x02000071, 0x020000F5, 0x02000158 },
                proxy.Writes.Select(w => ((uint)w.HighAddr << 16) | w.LowAddr).ToArray());
            var chip = (ChipFM6356RGBVExtendProperty)board.ChipPropey;
            Assert.Equal(21, chip.RedProperty.LowGrayAdjustGrade);
            Assert.Equal(chip.GetSecondGroupBytes(), proxy.Writes[1].Data);
            Assert.Equal(21, (proxy.Writes[1].Data[1] >> 2) & 0x1F);
        }
    }
}
