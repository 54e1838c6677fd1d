using System;
using System.Reflection;
using System.Windows.Forms;
using SyveTra.GigabitSystem.ChipDataClass;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.UI;
using Xunit;

namespace Tests.ChipGS8208
{
    public class ChipGS8208Tests
    {
        [Fact]
        public void ThreeRegisterGroupsArePackedIntoTheParameterTableAndReadBack()
        {
            var chip = new ChipGS8208RGBVExtendProperty();
            chip.SetChipRegisterDefaultValue();
            chip.IsAdvancedMode = true;
            var data = new byte[512];

            Assert.True(chip.ToArray(new ScanBoardProperty(), ref data));

            Assert.Equal(0x0F, data[35]);
            Assert.Equal(new byte[] { 0x01, 0x00, 0x01, 0x00, 0x01, 0x00, 0x00, 0x00 }, Sub(data, chip.FirstRegisterAddr, 8));
            Assert.Equal(0x04, data[chip.SecondRegisterAddr + 4]);
            // Group three: T1L 0x68, T0L 0x34, T 0x9C, then V-red with bit 0 (advanced mode).
            Assert.Equal(new byte[] { 0x68, 0x00, 0x34, 0x00, 0x9C, 0x00, 0x01, 0x00 }, Sub(data, chip.ThirdRegisterAddr, 8));
            var read = new ChipGS8208RGBVExtendProperty();
            var scan = new ScanBoardProperty();
            Assert.True(read.FromArray(data, ref scan));
            Assert.Equal(0x68, read.GS8208_T1L);
            Assert.Equal(0x34, read.GS8208_T0L);
            Assert.False(read.FromArray(new byte[511], ref scan));
        }

        [Fact]
        public void AdvancedModeIsReadBackAndAZeroUnitCycleIsRefused()
        {
            var chip = new ChipGS8208RGBVExtendProperty();
            chip.IsAdvancedMode = true;
            var data = new byte[512];
            chip.ToArray(new ScanBoardProperty(), ref data);
            var read = new ChipGS8208RGBVExtendProperty();
            var scan = new ScanBoardProperty();
            Assert.True(read.FromArray(data, ref scan));
            Assert.True(read.IsAdvancedMode);

            var board = new ScanBoardProperty { DclkUnitCycle = 0, TotalGclkUnitNumPerScan = 100 };
            Assert.False(new ChipGS8208ScannerCapability().UpdateParameters(board, 60));
            Assert.Equal(100, board.TotalGclkUnitNumPerScan);
        }

        [Fact]
        public void CaculatorCountsShiftUnitsAndGrayDepth()
        {
            var caculator = new ChipGS8208Caculator();

            Assert.Equal(250 / 64 * 8, caculator.CaculateShiftUnitNum(64, 32, 8, DataDirectionType.DataDirection_Horizental, 250, 128));
            Assert.Equal(128 / 32 * 8, caculator.CaculateShiftUnitNum(64, 32, 8, DataDirectionType.Vertical, 250, 128));
            Assert.Equal(16, caculator.GetGrayScaleByGclkNumPerRef(null, 65536));
            Assert.Equal(13, caculator.GetGrayScaleByGclkNumPerRef(null, 8192));
            Assert.Equal(10, caculator.GetGrayScaleByGclkNumPerRef(null, 1024));
        }

        [Fact]
        public void WizardPageStoresTheCodeLengthsInTheChip()
        {
            var chip = new ChipGS8208RGBVExtendProperty();
            var page = new UC_GS8208AutoSetStepHome();
            Field<NumericUpDown>(page, "numericUpDown_AutoT1H").Value = 100;
            Field<NumericUpDown>(page, "numericUpDown_AutoT0H").Value = 50;

            // Without a board there is nowhere to store the values.
            page.SpecialDataSet();
            page.ScanBoardProp = new ScanBoardProperty { ChipPropey = chip };
            page.SpecialDataSet();

            Assert.Equal(100, chip.GS8208_T1L);
            Assert.Equal(50, chip.GS8208_T0L);
            Assert.Equal("* 8 = 800 ns", Field<Label>(page, "label_AutoT1H").Text);
        }

        private static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(owner);
        }

        private static byte[] Sub(byte[] data, int start, int length)
        {
            var part = new byte[length];
            Array.Copy(data, start, part, 0, length);
            return part;
        }
    }
}
