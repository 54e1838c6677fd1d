using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using SyveTra.GigabitSystem.ChipDataClass;
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.UI;
using Tests.UINewChip094;
using Xunit;
using ChipICN2065RGBVExtendProperty = SyveTra.GigabitSystem.ChipDataClass.ChipICN2065RGBVExtendProperty;

namespace Tests.ChipICN2065
{
    [Collection("WinForms")]
    public class ChipICN2065Tests
    {
        private static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
        }

        private static ChipICN2065RGBVExtendProperty Chip()
        {
            var chip = new ChipICN2065RGBVExtendProperty();
            chip.SetChipRegisterDefaultValue();
            return chip;
        }

        [Fact]
        public void SendWritesTheRegisterBlockWithTheShownSettings()
        {
            var proxy = new RecordingProxy();
            var board = new ScanBoardProperty { ChipPropey = Chip(), SubFields = 4, GclkFreqP = 8, GclkFreqM = 1, GclkFreqN = 4 };
            var page = new UC_ICN2065Extend { ServerProxy = proxy, SelectedPortName = "COM4", ScanBdProp = board };
            using (var form = new Form())
            {
                form.Controls.Add(page);
                form.Show();
                Field<NumericUpDown>(page, "numericUpDown_GShadowEliminationLevel").Value = 3;
                page.GetType().GetMethod("crystalButton_Send_Click", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(page, new object[] { null, EventArgs.Empty });
                form.Close();
            }

            var write = Assert.Single(proxy.Writes);
            Assert.Equal(0x1B000000u, ((uint)write.HighAddr << 16) | write.LowAddr);
            Assert.Equal("COM4", write.PortName);
            var sent = new ChipICN2065RGBVExtendProperty();
            Assert.True(sent.FromSpecialGroupBytes(write.Data));
            Assert.Equal(3, sent.GreenProperty.ShadowEliminationLevel);
            Assert.Equal(8, sent.GclkFreqP);
            Assert.Equal(4, sent.SubField);
        }

        [Fact]
        public void RefreshRateTableMarksTheConfiguredRateAndReadsBack()
        {
            var table = new ChipICN2065AutoRefreshRataParam();
            Assert.Null(table.GetAutoAdjustParamBytes());
            table.InitialRefrehRateParam(Chip());
            var chosen = (AutoAdjustFreqType)Enum.GetValues(typeof(AutoAdjustFreqType)).GetValue(1);
            var changed = Chip();
            changed.RedProperty.ShadowEliminationLevel = 5;
            table.SetAutoAdjustRefreshRateParam(new SingleRefreshRateParam { AutoAdjustFreqType = chosen, IsConfigCurrentField = true, RefreshRateParam = changed });

            byte[] data = table.GetAutoAdjustParamBytes();

            Assert.Equal(new byte[] { 0x55, 0xAA }, data.Skip(512 + 1).Take(2));
            Assert.Equal(new byte[] { 0, 0 }, data.Skip(1).Take(2));
            Assert.Equal(0x6B, data[512 + 4]);
            var read = new ChipICN2065AutoRefreshRataParam();
            Assert.True(read.FromAutoAdjustParamBytes(data));
            var param = read.GetAutoAdjustRefreshRateParam(chosen);
            Assert.True(param.IsConfigCurrentField);
            Assert.Equal(5, ((ChipICN2065RGBVExtendProperty)param.RefreshRateParam).RedProperty.ShadowEliminationLevel);
            Assert.False(read.FromAutoAdjustParamBytes(new byte[100]));
        }

        [Fact]
        public void CalculatorHalvesTheGclksAsSubfieldsDoubleAndTakesGrayFromTheRefreshes()
        {
            var calculator = new ChipICN2065Caculator();
            var board = new ScanBoardProperty { ChipPropey = Chip(), SubFields = 8, RefNumPerVs = 16 };
            Assert.True(calculator.GetGclkInfoByPartNumPerRef(board, out int total, out int valid, out int bright));
            Assert.Equal(new[] { 138, 128, 128 }, new[] { total, valid, bright });

            ((ChipICN2065RGBVExtendProperty)board.ChipPropey).RedProperty.RegValue[7] = 0x0140;   // 64 * 4 = 256
            Assert.Equal(13, calculator.GetGrayScaleByGclkNumPerRef(board, 0));   // 16 * 256 = 4096
        }

        [Fact]
        public void ScanTypeStepSizesTheBoardFromTheModules()
        {
            var board = new ScanBoardProperty { ChipPropey = Chip(), ModuleCols = 2, ModuleRows = 4, ModCascadeType = ModuleCascadeDiretion.LeftRight };
            board.StandardLedModuleProp.ModulePixelCols = 64;
            board.StandardLedModuleProp.ModulePixelRows = 32;
            board.StandardLedModuleProp.DataGroup = 2;
            var param = new AutoSetParam { IsNornalModule = true, ScanType = ScanType.Scan_16 };

            Assert.True(new ChipICN2065AutoSetProperty().FileAutoStepScanTypeScanBoardPropContent(param, ref board));

            Assert.Equal(128, board.Width);
            Assert.Equal(128, board.Height);
            Assert.Equal(2 * 4, board.PhysicalDataGroupNum);          // left to right: groups stack per module row
            Assert.Equal(64 * 32 / (2 * 16), board.StandardLedModuleProp.TotalPointInTable);
            Assert.Equal(64 * 2, board.ShiftUnitNum);
            Assert.Equal(ScanType.Scan_16, ((ChipICN2065RGBVExtendProperty)board.ChipPropey).ScanType);
        }

        [Fact]
        public void CapabilityPageWritesTheChosenGrayClockRatioAsPmn()
        {
            var chip = Chip();
            var board = new ScanBoardProperty { ChipPropey = chip };
            using (var page = new UC_Capability_DriverChipICN2065())
            {
                page.ScanBdProperty = board;
                var shift = Field<ComboBox>(page, "comboBox_ShiftClock");
                var ratio = Field<ComboBox>(page, "comboBox_GrayClockPMN");
                shift.SelectedIndex = shift.Items.IndexOf((125f / 50).ToString("f1"));   // 2.5 MHz: the table below 4 MHz
                Assert.Equal(51, board.DclkUnitCycle);   // the slowest cycle count that shows "2.5"
                ratio.SelectedIndex = ratio.Items.IndexOf(2.5f);
            }

            Assert.Equal(new byte[] { 10, 1, 4 }, new[] { board.GclkFreqP, board.GclkFreqM, board.GclkFreqN });
            Assert.Equal(10, chip.GclkFreqP);
        }

        [Fact]
        public void CapabilityPageOffersTheLowTableRatiosBelowEightMhz()
        {
            var board = new ScanBoardProperty { ChipPropey = Chip() };
            using (var page = new UC_Capability_DriverChipICN2065())
            {
                page.ScanBdProperty = board;
                var shift = Field<ComboBox>(page, "comboBox_ShiftClock");
                var ratio = Field<ComboBox>(page, "comboBox_GrayClockPMN");
                shift.SelectedIndex = shift.Items.IndexOf((125f / 25).ToString("f1"));   // 5 MHz: between 4 and 8
                Assert.Contains(8f, ratio.Items.Cast<float>());   // only the low table has 8
                ratio.SelectedIndex = ratio.Items.IndexOf(8f);
            }

            Assert.Equal(new byte[] { 8, 1, 1 }, new[] { board.GclkFreqP, board.GclkFreqM, board.GclkFreqN });
        }
    }
}
