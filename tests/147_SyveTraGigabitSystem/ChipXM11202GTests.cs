using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using SyveTra.GigabitSystem.ChipDataClass;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.UI;
using Tests.UINewChip094;
using Xunit;

namespace Tests.ChipXM11202G
{
    [Collection("WinForms")]
    public class ChipXM11202GTests
    {
        [Fact]
        public void SendWritesTheGroupCountParameterBlockAndMode()
        {
            var board = new ScanBoardProperty { ChipPropey = new ChipXM11202GRGBVExtendProperty() };
            var proxy = new RecordingProxy();
            var page = new UC_XM11202GExtend { ServerProxy = proxy, SelectedPortName = "COM10", ScanBdProp = board };
            using (var form = new Form())
            {
                form.Controls.Add(page);
                form.Show();
                page.GetType().GetMethod("crystalButton_SewndData_Click", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(page, new object[] { null, EventArgs.Empty });
                form.Close();
            }

            Assert.Equal(new uint[] { 0x02000027, 0x1B000000, 0x02000093 },
                         proxy.Writes.Select(w => ((uint)w.HighAddr << 16) | w.LowAddr));
            var chip = (ChipXM11202GRGBVExtendProperty)page.ScanBdProp.ChipPropey;
            Assert.Equal(new[] { (byte)(chip.ConfigRegisterNum & 0xFF), (byte)(chip.ConfigRegisterNum >> 8) }, proxy.Writes[0].Data);
            Assert.Equal(chip.GetSpecialGroupBytes(), proxy.Writes[1].Data);
        }

        [Fact]
        public void SmallGclkCountGivesTheLowestDepthNotAHigherOne()
        {
            var chip = new ChipXM11202GRGBVExtendProperty();
            chip.RegisterArray[24] = UlongOperation.SetBitsValue(chip.RegisterArray[24], 39, 32, 0x10);
            chip.RegisterArray[21] = UlongOperation.SetBitsValue(chip.RegisterArray[21], 39, 32, 1);
            var board = new ScanBoardProperty { ChipPropey = chip };

            // 0x1000 * 1 = 4096 clocks: below the 13-bit range (8192), so no more than 13 bits
            Assert.Equal(13, new ChipXM11202GCaculator().GetGrayScaleByGclkNumPerRef(board, 0));
        }
    }
}
