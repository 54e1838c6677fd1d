using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ChipMY9758.MY9758;
using ChipMY9758.MY9758UI;
using SyveTra.GigabitSystem.Common;
using Tests.UINewChip094;
using Xunit;

namespace Tests.MY9758
{
    [Collection("WinForms")]
    public class ChipMY9758Tests
    {
        private static ChipMY9758RGBVExtendProperty Chip()
        {
            var chip = new ChipMY9758RGBVExtendProperty();
            chip.SetChipRegisterDefaultValue();
            return chip;
        }

        [Theory]
        // Defaults: refresh code 2, shadow 4, compensation 4, so a 16-scan pass takes
        // (256 + 16 + 8 + 16 + 6 + 8) * 16 = 4960 GCLKs; 60 Hz at GCLK rate 10 less the 20000 ns
        // frame read leaves 208083, 41 passes: log2(41) = 5.36, plus (10 - subfield code) + 2.
        [InlineData(8, 14)]
        [InlineData(4, 15)]
        [InlineData(1, 16)]   // 17.36, kept to 16
        public void CapabilityTakesTheGrayDepthFromTheScanPassesOfAField(int subFields, int depth)
        {
            var scan = new ScanBoardProperty { ChipPropey = Chip(), SubFields = (byte)subFields, GCLKRate = 10, DclkUnitCycle = 8, IsOpenClearBlankLine = false };
            scan.StandardLedModuleProp.ScanType = ScanType.Scan_16;

            new ChipMY9758ScannerCapability().MY9758UpdateParameters(scan, 60f, 20000);

            Assert.Equal(depth, scan.GrayDepth);
            Assert.False(scan.IsEnableTranCntNum);
        }

        [Fact]
        public void ParameterTableCarriesTheFirstTwoRegistersOfEachChannel()
        {
            var chip = Chip();
            var data = new byte[MaxValueInfo.MAX_PARAMETER_TABLE_LEN];

            Assert.True(chip.ToArray(new ScanBoardProperty(), ref data));

            Assert.Equal(new byte[] { 0x40, 0x7E, 0x40, 0x00, 0x40, 0x00, 0x00, 0x00 }, data.Skip(0x8D).Take(8));
            Assert.Equal(new byte[] { 0x40, 0x44, 0x40, 0x44, 0x40, 0x44, 0x00, 0x00 }, data.Skip(0xEA).Take(8));
            Assert.Equal(0x0F, data[35]);
            var shortTable = new byte[368];
            Assert.False(chip.ToArray(new ScanBoardProperty(), ref shortTable));
        }

        [Fact]
        public void SpecialGroupReadsBackTheExtraRedGains()
        {
            var chip = Chip();
            chip.VRedExtendProperty.RegisterArray[2] = 0x1234;
            var read = Chip();

            Assert.True(read.FromSpecialGroupBytes(chip.GetSpecialGroupBytes()));
            Assert.Equal(0x1234, read.VRedExtendProperty.RegisterArray[2]);
        }

        [Fact]
        public void WizardWalksFromLoadingTheParametersToTheEnd()
        {
            var wizard = new ChipMY9758AutoSetProperty();
            var steps = new[] { AutoSetStepType.ScannerLoadParam }.ToList();
            while (steps.Last() != AutoSetStepType.Finish && steps.Count < 10)
            {
                Assert.True(wizard.GetNextStep(steps.Last(), out AutoSetStepType next));
                steps.Add(next);
            }

            Assert.Equal(new[] { AutoSetStepType.ScannerLoadParam, AutoSetStepType.IrRegularDataGroupShow, AutoSetStepType.RGBShow,
                AutoSetStepType.ScanTypeShow, AutoSetStepType.DataGroupShow, AutoSetStepType.AddressingDirection,
                AutoSetStepType.SaveSetting, AutoSetStepType.Finish }, steps.ToArray());
        }

        [Fact]
        public void SendWritesBothGroupsThenTheSpecialBlockWithThePageSettings()
        {
            var proxy = new RecordingProxy();
            var scan = new ScanBoardProperty { ChipPropey = Chip(), SubFields = 4 };
            scan.StandardLedModuleProp.ScanType = ScanType.Scan_16;
            var page = new UC_MY9758Extend { ServerProxy = proxy, SelectedPortName = "COM7", ScanBdProp = scan };
            using (var form = new Form())
            {
                form.Controls.Add(page);
                form.Show();
                var dclk = (ComboBox)page.GetType().GetField("comboBox_DCLKMode", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(page);
                dclk.SelectedIndex = 1;
                page.GetType().GetMethod("crystalButton_SewndData_Click", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(page, new object[] { null, EventArgs.Empty });
                form.Close();
            }

            var saved = (ChipMY9758RGBVExtendProperty)scan.ChipPropey;
            Assert.Equal(15, saved.ScanCount);
            Assert.Equal(new uint[] { 0x0200008D, 0x020000EA, 0x1B000000 }, proxy.Writes.Select(w => ((uint)w.HighAddr << 16) | w.LowAddr).ToArray());
            Assert.Equal(0x55, proxy.Writes[0].Data[6]);
            Assert.Equal(saved.GetSecondGroupBytes(), proxy.Writes[1].Data);
            Assert.Equal(saved.GetSpecialGroupBytes(), proxy.Writes[2].Data);
            Assert.Equal("WriteRegistorData", proxy.Writes[2].Tag);
        }
    }
}
