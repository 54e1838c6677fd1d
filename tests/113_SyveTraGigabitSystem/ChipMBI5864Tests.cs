using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using SyveTra.GigabitSystem.ChipDataClass;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.UI;
using Tests.UINewChip094;
using Xunit;

namespace Tests.ChipMBI5864
{
    [Collection("WinForms")]
    public class ChipMBI5864Tests
    {
        private static ChipMBI5864RGBVExtendProperty Chip()
        {
            var chip = new ChipMBI5864RGBVExtendProperty();
            chip.SetChipRegisterDefaultValue();
            return chip;
        }

        [Fact]
        public void ParameterTableCarriesTheGroupsTheScanBandAndTheTimesAndReadsBack()
        {
            var chip = Chip();
            chip.Tgclktotal = 528;
            chip.WaiteTime = 3;
            var scan = new ScanBoardProperty();
            scan.StandardLedModuleProp.ScanType = ScanType.Scan_32;
            var data = new byte[512];

            Assert.True(chip.ToArray(scan, ref data));

            Assert.Equal(1, data[368]);
            Assert.Equal(new byte[] { 0x10, 0x02 }, data.Skip(119).Take(2));
            Assert.Equal(2, data[141]);
            Assert.Equal(chip.GetSecondGroupBytes(), data.Skip(234).Take(8));
            var cmd = chip.GetThirdGroupCmdInfo();
            Assert.Equal(0x0200, cmd.Address.HightAddress);
            Assert.Equal(113, cmd.Address.LowAddress);
            var read = new ChipMBI5864RGBVExtendProperty();
            Assert.True(read.FromArray(data, ref scan));
            Assert.Equal(528, read.Tgclktotal);
            Assert.Equal(3, read.WaiteTime);
            Assert.False(read.FromArray(new byte[287], ref scan));
        }

        [Theory]
        [InlineData(ScreenDriveType.Concurrent, false, 512)]   // 256 / 64 = 4 modules x 128 points
        [InlineData(ScreenDriveType.ChangeLine, false, 1536)]  // every serial colour shifts apart
        [InlineData(ScreenDriveType.ChangeLine, true, 768)]    // symmetrical output halves it
        public void CaculatorCountsTheShiftUnitsAlongTheRows(ScreenDriveType drive, bool symmetrical, int shifts)
        {
            var scan = new ScanBoardProperty { Width = 256, Height = 64, IsSymmetricalOutputMode = symmetrical };
            var module = scan.StandardLedModuleProp;
            module.DataDirectType = DataDirectionType.Horizontal;
            module.ModulePixelCols = 64;
            module.TotalPointInTable = 128;
            module.ScreenDriveType = drive;
            module.SerialColorNum = 3;

            Assert.Equal(shifts, new ChipMBI5864Caculator().CaculateShiftUnitNum(scan));
        }

        [Fact]
        public void ExtendPageSendsTheRegisterPacketToTheSpecialGroup()
        {
            var proxy = new RecordingProxy();
            var chip = Chip();
            var page = new UC_MBI5864Extend { ServerProxy = proxy, SelectedPortName = "COM6", ScanBdProp = new ScanBoardProperty { ChipPropey = chip } };
            using (var form = new Form())
            {
                form.Controls.Add(page);
                form.Show();
                proxy.Writes.Clear();
                page.GetType().GetMethod("crystalButton_SewndData_Click", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(page, new object[] { null, EventArgs.Empty });
                form.Close();
            }

            var write = Assert.Single(proxy.Writes);
            Assert.Equal(0x1B00, write.HighAddr);
            Assert.Equal(0, write.LowAddr);
            Assert.Equal(640, write.Data.Length);
            Assert.Equal("COM6", write.PortName);
        }
    }
}
