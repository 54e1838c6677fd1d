using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using SyveTra.GigabitSystem.ChipDataClass;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.UI;
using Tests.UINewChip094;
using Xunit;

namespace Tests.ChipICND2210
{
    [Collection("WinForms")]
    public class ChipICND2210Tests
    {
        private static ChipICND2210RGBVExtendProperty Chip()
        {
            var chip = new ChipICND2210RGBVExtendProperty();
            chip.SetChipRegisterDefaultValue();
            return chip;
        }

        [Theory]
        [InlineData(0, 32, 11)]    // 1 * 32 * 4 = 128
        [InlineData(7, 64, 11)]    // exactly 2048 is 11 bits
        [InlineData(7, 128, 12)]   // 4096
        [InlineData(15, 255, 14)]  // 16320
        public void GrayDepthFollowsRefreshGroupsAndRowGrayLevel(int groups, int rowGray, int depth)
        {
            var chip = Chip();
            chip.RefreshGroupNum = (byte)groups;
            chip.RowGrayLevel = (byte)rowGray;

            Assert.Equal(depth, new ChipICND2210Caculator().GetGrayScaleByGclkNumPerRef(new ScanBoardProperty { ChipPropey = chip }, 0));
        }

        [Fact]
        public void RegisterBlockIsFramedLowByteFirstAndReadsBack()
        {
            var chip = Chip();
            byte[] block = chip.GetSpecialGroupBytes();

            Assert.Equal(chip.SpecialDataLen, block.Length);
            Assert.Equal(new byte[] { 0x10, 0xD0 }, block.Skip(36).Take(2).ToArray());   // register 1 = 0xD010

            var copy = new ChipICND2210RGBVExtendProperty();
            Assert.True(copy.FromSpecialGroupBytes(block));
            Assert.Equal(chip.RegisterList, copy.RegisterList);
            Assert.False(copy.FromSpecialGroupBytes(new byte[block.Length - 1]));
        }

        [Fact]
        public void SerialDriveMultipliesTheShiftsByTheSerialColours()
        {
            var scan = new ScanBoardProperty { Width = 128, Height = 64 };
            var module = scan.StandardLedModuleProp;
            module.ModulePixelCols = 32;
            module.TotalPointInTable = 256;
            module.SerialColorNum = 3;
            module.DataDirectType = DataDirectionType.Horizontal;
            module.ScreenDriveType = ScreenDriveType.Concurrent;
            var caculator = new ChipICND2210Caculator();

            Assert.Equal(4 * 256, caculator.GetShiftNumPerSubField(scan));
            module.ScreenDriveType = ScreenDriveType.Sdt_1415_6;
            Assert.Equal(3 * 4 * 256, caculator.GetShiftNumPerSubField(scan));
        }

        [Fact]
        public void SendWritesTheAdvancedFlagThenTheRegisterBlock()
        {
            var proxy = new RecordingProxy();
            var scan = new ScanBoardProperty { ChipPropey = Chip() };
            var page = new UC_ICND2210Extend { ServerProxy = proxy, SelectedPortName = "COM7", ScanBdProp = scan };
            using (var form = new Form())
            {
                form.Controls.Add(page);
                form.Show();
                proxy.Writes.Clear();
                ((NumericUpDown)page.GetType().GetField("numericUpDown_RShadowEliminationTime", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(page)).Value = 3;
                page.GetType().GetMethod("crystalButton_SewndData_Click", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(page, new object[] { null, EventArgs.Empty });
                form.Close();
            }

            var saved = (ChipICND2210RGBVExtendProperty)page.ScanBdProp.ChipPropey;
            Assert.Equal(3, saved.RShadowEliminationTime);
            Assert.Equal(new uint[] { 0x02000093, 0x1B000000 }, proxy.Writes.Select(w => ((uint)w.HighAddr << 16) | w.LowAddr).ToArray());
            Assert.Equal(new byte[] { 0 }, proxy.Writes[0].Data);
            Assert.Equal(saved.GetSpecialGroupBytes(), proxy.Writes[1].Data);
            Assert.Equal("SetRegConfigData", proxy.Writes[1].Tag);
        }
    }
}
