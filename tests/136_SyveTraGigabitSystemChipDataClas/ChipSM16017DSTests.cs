using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using SyveTra.GigabitSystem.ChipDataClass;
using SyveTra.GigabitSystem.Common;
using Tests.UINewChip094;
using Xunit;

namespace Tests.ChipSM16017DS
{
    [Collection("WinForms")]
    public class ChipSM16017DSTests
    {
        [Fact]
        public void SendWritesTheRegistersAtTheFirstGroupAddress()
        {
            var chip = new ChipSM16017DSRGBVExtendProperty { RedRegValue = 0xAF84, GreenRegValue = 0x1234, BlueRegValue = 0x0102, VRedRegValue = 0x0506 };
            var proxy = new RecordingProxy();
            var page = new UC_SM16017DSExtend { ServerProxy = proxy, SelectedPortName = "COM8", ScanBdProp = new ScanBoardProperty { ChipPropey = chip } };
            using (var form = new Form())
            {
                form.Controls.Add(page);
                form.Show();
                page.GetType().GetMethod("crystalButton_Send_Click", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(page, new object[] { null, EventArgs.Empty });
                form.Close();
            }

            var write = Assert.Single(proxy.Writes);
            Assert.Equal(0x0200008Du, ((uint)write.HighAddr << 16) | write.LowAddr);
            Assert.Equal(new byte[] { 0x84, 0xAF, 0x34, 0x12, 0x02, 0x01, 0x06, 0x05 }, write.Data);
        }

        [Fact]
        public void ParameterTableTakesTheRegistersAtOffset141()
        {
            var chip = new ChipSM16017DSRGBVExtendProperty { RedRegValue = 0xAF84, GreenRegValue = 0x1234, BlueRegValue = 0x0102 };
            var table = Enumerable.Repeat((byte)0xEE, MaxValueInfo.MAX_PARAMETER_TABLE_LEN).ToArray();

            Assert.True(chip.ToArray(new ScanBoardProperty(), ref table));

            Assert.Equal(0, table[35]);
            Assert.Equal(new byte[] { 0x84, 0xAF, 0x34, 0x12, 0x02, 0x01, 0x00, 0x00 }, table.Skip(141).Take(8).ToArray());
            var back = new ChipSM16017DSRGBVExtendProperty();
            var scan = new ScanBoardProperty();
            Assert.True(back.FromArray(table, ref scan));
            Assert.Equal(0x1234, back.GreenRegValue);
            var shortTable = new byte[352];
            Assert.False(chip.ToArray(scan, ref shortTable));
        }

        [Theory]
        [InlineData(false, false, 4 * 64)]      // 256 / 64 modules along the data, 64 points each
        [InlineData(true, false, 3 * 4 * 64)]   // S5HM138D shifts each of the 3 serial colours
        [InlineData(true, true, 3 * 4 * 64 / 2)]
        public void ShiftCountFollowsTheModulesAlongTheDataAndTheDrive(bool serialModule, bool symmetrical, int shifts)
        {
            var scan = new ScanBoardProperty { Width = 256, Height = 64, IsSymmetricalOutputMode = symmetrical };
            var module = scan.StandardLedModuleProp;
            module.ModulePixelCols = 64;
            module.ModulePixelRows = 32;
            module.TotalPointInTable = 64;
            module.DataDirectType = DataDirectionType.Level;
            module.SerialColorNum = 3;
            module.ScreenDriveType = serialModule ? ScreenDriveType.S5HM138D : ScreenDriveType.STANDARD_MODULE;

            Assert.Equal(shifts, new ChipSM16017DSScannerCapability().GetShiftNumPerSubField(scan));
        }
    }
}
