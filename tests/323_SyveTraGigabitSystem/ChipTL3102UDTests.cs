using System;
using System.Reflection;
using System.Windows.Forms;
using SyveTra.GigabitSystem.ChipDataClass;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.UI;
using Tests.Decode5958;
using Xunit;

namespace Tests.ChipTL3102UD
{
    [Collection("WinForms")]
    public class ChipTL3102UDTests
    {
        [Fact]
        public void SendBroadcastsTheRegisterGridAsTheSpecialGroup()
        {
            var proxy = new AnsweringProxy();
            var board = new ScanBoardProperty { ChipPropey = new ChipTL3102UDRGBVExtendProperty() };
            var page = new UC_TL3102UDExtend { ServerProxy = proxy, SelectedPortName = "COM4", ScanBdProp = board };
            using (var form = new Form())
            {
                form.Controls.Add(page);
                form.Show();
                var grid = (DataGridView)page.GetType().GetField("dataGridView_RegistorList", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(page);
                grid.Rows[2].Cells[2].Value = "1234";   // green, register 3 (register 2 carries the scan type and segment mode)
                page.GetType().GetMethod("crystalButton_SewndData_Click", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(page, new object[] { null, EventArgs.Empty });
                form.Close();
            }

            var write = Assert.Single(proxy.Writes);
            Assert.Equal(0x1B000000u, ((uint)write.HighAddr << 16) | write.LowAddr);
            Assert.Equal(new byte[] { 0x34, 0x12 }, new[] { write.Data[2 * 8 + 2], write.Data[2 * 8 + 3] });
            Assert.Equal(0x1234, ((ChipTL3102UDRGBVExtendProperty)board.ChipPropey).GreenProperty.RegisterArray[2]);
        }

        [Fact]
        public void SendKeepsSegmentModesThreeAndFourAsSetOnTheBoard()
        {
            foreach (byte mode in new byte[] { 3, 4 })
            {
                var proxy = new AnsweringProxy();
                var chip = new ChipTL3102UDRGBVExtendProperty { PatrNumPerRef = mode };
                ushort blueWord1 = chip.BlueProperty.RegisterArray[1];
                var board = new ScanBoardProperty { ChipPropey = chip };
                var page = new UC_TL3102UDExtend { ServerProxy = proxy, SelectedPortName = "COM4", ScanBdProp = board };
                using (var form = new Form())
                {
                    form.Controls.Add(page);
                    form.Show();
                    page.GetType().GetMethod("crystalButton_SewndData_Click", BindingFlags.Instance | BindingFlags.NonPublic)
                        .Invoke(page, new object[] { null, EventArgs.Empty });
                    form.Close();
                }

                var write = Assert.Single(proxy.Writes);
                // blue word of register 2 (index 1) carries the segment mode in bits 15 and 12..11
                Assert.Equal(blueWord1 & 0x9800, (write.Data[1 * 8 + 4] | (write.Data[1 * 8 + 5] << 8)) & 0x9800);
                Assert.Equal(mode, ((ChipTL3102UDRGBVExtendProperty)board.ChipPropey).PatrNumPerRef);
            }
        }
    }
}
