using System;
using System.Reflection;
using System.Windows.Forms;
using SyveTra.GigabitSystem.ChipDataClass;
using SyveTra.GigabitSystem.Common;
using Xunit;

namespace Tests.ChipCFD135A
{
    public class ChipCFD135ATests
    {
        [Fact]
        public void RegistersAndGrayModeGoIntoTheParameterTableAndBack()
        {
            var chip = new ChipCFD135ARGBVExtendProperty();
            chip.SetChipRegisterDefaultValue();
            chip.GreenProperty.ConstantCurrentLevelSetting = 2;
            var scan = new ScanBoardProperty { GrayRealize = GrayRealizeType.Three_One_Normal };
            var data = new byte[MaxValueInfo.MAX_PARAMETER_TABLE_LEN];

            Assert.True(chip.ToArray(scan, ref data));

            Assert.Equal(0x40, data[35]);
            Assert.Equal(0x55, data[38]);
            // Red 0xF8EC, green 0xC8EC with bits 9..8 = 2, blue 0x88EC, each low byte first; byte 6 is the advanced-mode flag.
            Assert.Equal(new byte[] { 0xEC, 0xF8, 0xEC, 0xCA, 0xEC, 0x88, 0x00 }, Sub(data, chip.FirstRegisterAddr, 7));
            var read = new ChipCFD135ARGBVExtendProperty();
            var readScan = new ScanBoardProperty();
            Assert.True(read.FromArray(data, ref readScan));
            Assert.Equal(GrayRealizeType.Three_One_Normal, readScan.GrayRealize);
            Assert.Equal(2, read.GreenProperty.ConstantCurrentLevelSetting);
            data[38] = 0;
            Assert.True(read.FromArray(data, ref readScan));
            Assert.Equal(GrayRealizeType.Normal, readScan.GrayRealize);
            Assert.False(read.FromArray(new byte[data.Length - 1], ref readScan));
        }

        [Fact]
        public void ShiftUnitsFollowDirectionDriveAndSymmetricOutput()
        {
            var scan = new ScanBoardProperty { Width = 128, Height = 64 };
            var module = scan.StandardLedModuleProp;
            module.ModulePixelCols = 32;
            module.ModulePixelRows = 16;
            module.TotalPointInTable = 64;
            module.DataDirectType = DataDirectionType.Rows;
            var caculator = new ChipCFD135ACaculator();

            Assert.Equal(4 * 64, caculator.CaculateShiftUnitNum(scan));
            module.ScreenDriveType = ScreenDriveType.DirectDrive;
            module.SerialColorNum = 3;
            Assert.Equal(3 * 4 * 64, caculator.CaculateShiftUnitNum(scan));
            scan.IsSymmetricalOutputMode = true;
            Assert.Equal(3 * 4 * 64 / 2, caculator.CaculateShiftUnitNum(scan));

            // The chip's capability writes the count back into the board.
            Assert.True(new ChipCFD135AInfo().ScanBdCap.UpdateParameters(scan, 60f));
            Assert.Equal(3 * 4 * 64 / 2, scan.ShiftUnitNum);
        }

        [Fact]
        public void PageShowsAndWritesTheCurrentSettings()
        {
            var chip = new ChipCFD135ARGBVExtendProperty();
            chip.SetChipRegisterDefaultValue();
            chip.BlueProperty.ConstantCurrentLevelSetting = 1;
            var page = new UC_CFD135AExtend { ScanBdProp = new ScanBoardProperty { ChipPropey = chip } };
            using (var form = new Form())
            {
                form.Controls.Add(page);
                form.Show();
                Assert.Equal(1, Field<NumericUpDown>(page, "numericUpDown_ConstantCurrentLevelSettingB").Value);

                Assert.True(Field<CheckBox>(page, "checkBox_DoutModeG").Checked);
                Field<CheckBox>(page, "checkBox_DoutModeG").Checked = false;
                page.SaveDataParam();
                form.Close();
            }

            var saved = (ChipCFD135ARGBVExtendProperty)page.ScanBdProp.ChipPropey;
            // Green's default 0xC8EC has bit 15 (Dout mode) set; the edit clears it.
            Assert.Same(chip, saved);
            Assert.False(saved.GreenProperty.DoutMode);
            Assert.Equal(1, saved.BlueProperty.ConstantCurrentLevelSetting);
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
