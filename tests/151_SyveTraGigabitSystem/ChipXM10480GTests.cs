using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using SyveTra.GigabitSystem.ChipDataClass;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.UI;
using Tests.UINewChip094;
using Xunit;

namespace Tests.ChipXM10480G
{
    [Collection("WinForms")]
    public class ChipXM10480GTests
    {
        [Fact]
        public void SendWritesTheGroupCountParameterBlockModeAndGammaTail()
        {
            var chip = new ChipXM10480GRGBVExtendProperty();
            var board = new ScanBoardProperty { ChipPropey = chip };
            board.RedGammaTable[510] = 0x12;
            board.RedGammaTable[511] = 0x34;
            var proxy = new RecordingProxy();
            var page = new UC_XM10480GExtend { ServerProxy = proxy, SelectedPortName = "COM9", ScanBdProp = board };
            using (var form = new Form())
            {
                form.Controls.Add(page);
                form.Show();
                page.GetType().GetMethod("crystalButton_SewndData_Click", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(page, new object[] { null, EventArgs.Empty });
                form.Close();
            }

            Assert.Equal(new uint[] { 0x02000027, 0x1B000000, 0x02000093, 0x0200005D, 0x0200005E },
                         proxy.Writes.Select(w => ((uint)w.HighAddr << 16) | w.LowAddr));
            int groups = ((ChipXM10480GRGBVExtendProperty)page.ScanBdProp.ChipPropey).ConfigRegisterNum;
            Assert.Equal((byte)(groups & 0xFF), proxy.Writes[0].Data[0]);
            Assert.Equal(0x12, proxy.Writes[3].Data[0]);
            Assert.Equal(0x34, proxy.Writes[4].Data[0]);
        }

        [Fact]
        public void AutoSetPageTakesLogicalPixelCountsAbove255WithoutThrowing()
        {
            var page = new UC_XM10480GAutoSetStepHome { ModuleAutoSetParam = new SyveTra.GigabitSystem.UI.NewChip.ModuleAutoSetParam() };
            var cols = (NumericUpDown)page.GetType().GetField("numericUpDown_logicalPixColsInMod", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(page);
            cols.Value = 300;

            page.SpecialDataSet();

            Assert.Equal(300 % 256, page.ModuleAutoSetParam.LogicalPixColsInMod);
            page.Dispose();
        }
    }
}
