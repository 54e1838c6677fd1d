using System;
using System.Linq;
using System.Reflection;
using SyveTra.GigabitSystem.ChipDataClass;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.UI;
using Tests.UINewChip094;
using Xunit;

namespace Tests.ChipMBI5850
{
    [Collection("WinForms")]
    public class UC_MBI5850ExtendTests
    {
        [Fact]
        public void RemovingBadPointsSendsTheSpecialGroupWithTheFlagBitsCleared()
        {
            var chip = new ChipMBI5850RGBVExtendProperty();
            chip.SetChipRegisterDefaultValue();
            var proxy = new RecordingProxy();
            using (var page = new UC_MBI5850Extend { ServerProxy = proxy, SelectedPortName = "COM3", ScanBdProp = new ScanBoardProperty { ChipPropey = chip } })
            {
                var checkBox = (System.Windows.Forms.CheckBox)page.GetType().GetField("checkBox_SetConfig", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(page);
                checkBox.Checked = true;
                page.GetType().GetMethod("crystalButton_SetConfig_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(page, new object[] { null, EventArgs.Empty });
            }

            var write = Assert.Single(proxy.Writes);
            Assert.Equal(0x1B0003D0u, ((uint)write.HighAddr << 16) | write.LowAddr);
            byte[] expected = new byte[48];
            Array.Copy(chip.GetSpecialGroupBytes(), expected, 48);
            foreach (int i in new[] { 13, 17, 25, 29, 37, 41 })
            {
                expected[i] &= 0x7F;
            }
            Assert.Equal(expected, write.Data);
        }

        [Theory]
        [InlineData(typeof(UC_MBI5850Extend))]
        [InlineData(typeof(Frm_CustomScan))]
        public void ChipGridRefusesTypedValuesAboveAByte(Type typeInPart)
        {
            Type gridType = typeInPart.Assembly.GetType("SyveTra.GigabitSystem.Control.CHIPDataGridView");
            using (var grid = (System.Windows.Forms.DataGridView)Activator.CreateInstance(gridType))
            using (var cell = new System.Windows.Forms.TextBox { Text = "300" })
            {
                gridType.GetMethod("AddColsAndRows", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(grid, null);
                var values = new byte[grid.RowCount];
                values[0] = 7;
                gridType.GetMethod("SetAllValue").Invoke(grid, new object[] { values });
                grid.CurrentCell = grid[0, 0];
                gridType.GetMethod("CellTextChange", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(grid, new object[] { cell, EventArgs.Empty });
                grid[0, 0].Value = cell.Text;

                Assert.Equal((byte)7, ((byte[])gridType.GetMethod("GetAllValue").Invoke(grid, null))[0]);
            }
        }

        [Fact]
        public void ChipGridReadsRowsNeverSetAsZero()
        {
            Type gridType = typeof(UC_MBI5850Extend).Assembly.GetType("SyveTra.GigabitSystem.Control.CHIPDataGridView");
            using (var grid = (System.Windows.Forms.DataGridView)Activator.CreateInstance(gridType))
            {
                gridType.GetMethod("AddColsAndRows", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(grid, null);
                gridType.GetMethod("SetAllValue").Invoke(grid, new object[] { new byte[] { 7 } });

                Assert.Equal(new byte[] { 7, 0 }, ((byte[])gridType.GetMethod("GetAllValue").Invoke(grid, null)).Take(2));
            }
        }
    }
}
