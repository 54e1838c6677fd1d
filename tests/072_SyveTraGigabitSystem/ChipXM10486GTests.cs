using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using SyveTra.GigabitSystem.ChipDataClass;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.UI;
using Tests.UINewChip094;
using Xunit;

namespace Tests.ChipXM10486G
{
    [Collection("WinForms")]
    public class ChipXM10486GTests
    {
        [Fact]
        public void SendWritesTheParameterBlockModeGroupCountAndGclkRegisters()
        {
            var board = new ScanBoardProperty { ChipPropey = new ChipXM10486GRGBVExtendProperty() };
            var proxy = new RecordingProxy();
            var page = new UC_XM10486GExtend { ServerProxy = proxy, SelectedPortName = "COM5", ScanBdProp = board };
            using (var form = new Form())
            {
                form.Controls.Add(page);
                form.Show();
                page.GetType().GetMethod("crystalButton_SewndData_Click", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(page, new object[] { null, EventArgs.Empty });
                form.Close();
            }

            Assert.Equal(new uint[] { 0x1B000000, 0x02000093, 0x02000027, 0x02000028, 0x020000EA, 0x020000EB, 0x020000EC, 0x020000ED },
                         proxy.Writes.Select(w => ((uint)w.HighAddr << 16) | w.LowAddr));
            var chip = (ChipXM10486GRGBVExtendProperty)board.ChipPropey;
            Assert.Equal((byte)(chip.ConfigRegisterNum & 0xFF), proxy.Writes[2].Data[0]);
            Assert.Equal((byte)(chip.GclkNumber >> 8), proxy.Writes[7].Data[0]);
        }

        [Fact]
        public void GrayDepthFollowsTheChipsGrayValue()
        {
            var chip = new ChipXM10486GRGBVExtendProperty();
            var board = new ScanBoardProperty { ChipPropey = chip };
            chip.GrayValue = 0x4000;
            Assert.Equal(15, new ChipXM10486GCaculator().GetGrayScaleByGclkNumPerRef(board, 0));
            chip.GrayValue = 0x1000;
            Assert.Equal(13, new ChipXM10486GCaculator().GetGrayScaleByGclkNumPerRef(board, 0));
        }

        [Fact]
        public void RegisterFileEndingInAPartialRegisterIsRefusedAndTheRegistersKept()
        {
            var chip = new ChipXM10486GRGBVExtendProperty();
            chip.RegisterArray[0] = 0x0605;
            string path = System.IO.Path.GetTempFileName();
            System.IO.File.WriteAllText(path, "RegAddr Reg1 Reg2 Reg3 Reg4 Reg5 Reg6\n1B000000 01 02 03 04 05 06\n1B000006 07 08\n");
            try
            {
                Assert.False(XM10486FileReadAndWrite.LoadRegisterDataFromFile(path, chip));
                Assert.Equal(0x0605UL, chip.RegisterArray[0]);
            }
            finally
            {
                System.IO.File.Delete(path);
            }
        }
    }
}
