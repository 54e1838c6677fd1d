using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using SyveTra.GigabitSystem.ChipDataClass;
using SyveTra.GigabitSystem.Common;
using Tests.UINewChip094;
using Xunit;

namespace Tests.ChipTBS2218
{
    [Collection("WinForms")]
    public class ChipTBS2218Tests
    {
        [Fact]
        public void SendWritesTheParameterBlockAndTheTwo38003CWrites()
        {
            var board = new ScanBoardProperty { ChipPropey = new ChipTBS2218RGBVExtendProperty() };
            var proxy = new RecordingProxy();
            var page = new UC_TBS2218Extend { ServerProxy = proxy, SelectedPortName = "COM11", ScanBdProp = board };
            using (var form = new Form())
            {
                form.Controls.Add(page);
                form.Show();
                page.GetType().GetMethod("crystalButton_SewndData_Click", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(page, new object[] { null, EventArgs.Empty });
                form.Close();
            }

            Assert.Equal(new uint[] { 0x1B000000, 0x38003C00, 0x38003C01 },
                         proxy.Writes.Select(w => ((uint)w.HighAddr << 16) | w.LowAddr));
            Assert.Equal(new byte[] { 0xFF }, proxy.Writes[1].Data);
            var chip = (ChipTBS2218RGBVExtendProperty)page.ScanBdProp.ChipPropey;
            Assert.Equal(chip.GetSpecialGroupBytes(), proxy.Writes[0].Data);
        }

        [Fact]
        public void FromArrayReadsBackTheModuleGammaFieldsToArrayWrote()
        {
            var written = new ChipTBS2218RGBVExtendProperty();
            written.SetChipRegisterDefaultValue();
            written.MGEnable = true;
            written.MinPAM = 5;
            written.MaxPAM = 9;
            written.BitShift = 7;
            var board = new ScanBoardProperty();
            var data = new byte[0x200];
            Assert.True(written.ToArray(board, ref data));

            var read = new ChipTBS2218RGBVExtendProperty();
            read.SetChipRegisterDefaultValue();
            Assert.True(read.FromArray(data, ref board));

            Assert.Equal(5, read.MinPAM);
            Assert.Equal(9, read.MaxPAM);
            Assert.Equal(7, read.BitShift);
        }
    }
}
