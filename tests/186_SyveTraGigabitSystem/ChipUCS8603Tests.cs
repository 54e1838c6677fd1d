using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Nova.Message.Common;
using Nova.Windows.Forms;
using SyveTra.GigabitSystem.ChipDataClass;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.UI;
using Tests.LCTCommandManager;
using Xunit;

namespace Tests.ChipUCS8603
{
    [Collection("WinForms")]
    public class ChipUCS8603Tests
    {
        private static ChipUCS8603RGBVExtendProperty Chip()
        {
            var chip = new ChipUCS8603RGBVExtendProperty();
            chip.SetChipRegisterDefaultValue();
            return chip;
        }

        [Fact]
        public void ParameterTableCarriesTheThreeGroupsAndTheChannelCheckFlag()
        {
            var chip = Chip();
            chip.IsOpenChannelCheck = false;
            var data = new byte[MaxValueInfo.MAX_PARAMETER_TABLE_LEN];
            data[56] = 0x05;

            Assert.True(chip.ToArray(new ScanBoardProperty(), ref data));

            Assert.Equal(0x0F, data[35]);
            Assert.Equal(0x85, data[56]);   // bit 7 set when the check is off, the rest kept
            Assert.Equal(chip.GetFirstGroupBytes(), data.Skip(chip.FirstRegisterAddr).Take(8));
            Assert.Equal(chip.GetSecondGroupBytes(), data.Skip(chip.SecondRegisterAddr).Take(8));
            Assert.Equal(chip.GetThirdGroupBytes(), data.Skip(chip.ThirdRegisterAddr).Take(8));
            chip.IsOpenChannelCheck = true;
            chip.ToArray(new ScanBoardProperty(), ref data);
            Assert.Equal(0x05, data[56]);
        }

        [Fact]
        public void ScannerConfigSendsAllSignalsAsTheDriverFunction()
        {
            var scan = new ScanBoardProperty();
            new ChipUCS8603ScannerConfigData().ScanBoardPropertyConfigEx(ref scan);
            Assert.Equal(0x0F, scan.DriverFucntion);
        }

        [Fact]
        public void ShiftUnitsCountTheModulesAlongTheDataDirection()
        {
            var caculator = new ChipUCS8603Caculator();
            Assert.Equal(3 * 32, caculator.CaculateShiftUnitNum(64, 16, 32, DataDirectionType.DataHorizontal, 250, 64));
            Assert.Equal(4 * 32, caculator.CaculateShiftUnitNum(64, 16, 32, DataDirectionType.Vertical, 250, 64));
            Assert.Equal(14, caculator.GetGrayScaleByGclkNumPerRef(null, 10000));
        }

        private static string Send(AckProxy proxy)
        {
            var page = new UC_UCS8603Extend { ServerProxy = proxy, SelectedPortName = "COM7", ScanBdProp = new ScanBoardProperty { ChipPropey = Chip() } };
            string shown = null;
            using (var form = new Form())
            using (var closer = new Timer { Interval = 50 })
            {
                closer.Tick += (s, e) =>
                {
                    var box = Application.OpenForms.OfType<CustomMessageBox>().FirstOrDefault(b => b.Visible);
                    if (box == null)
                        return;
                    shown = box.Controls.Find("lblMessage", true).Single().Text;
                    box.Close();
                };
                form.Controls.Add(page);
                form.Show();
                closer.Start();
                page.GetType().GetMethod("crystalButton_SewndData_Click", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(page, new object[] { null, EventArgs.Empty });
                form.Close();
            }
            return shown;
        }

        [Fact]
        public void SendWritesTheThreeGroupsInOrderAndReportsSuccess()
        {
            var proxy = new AckProxy("COM7");
            Assert.Equal("发送成功！", Send(proxy));
            Assert.Equal(new uint[] { 0x0200008D, 0x020000EA, 0x02000071 }, proxy.Writes.Select(AckProxy.Address).ToArray());
            Assert.Equal(Chip().GetFirstGroupBytes(), proxy.Writes[0].Data);
        }

        [Fact]
        public void ARefusedGroupStopsTheSendWithAFailure()
        {
            var proxy = new AckProxy("COM7") { Refuse = w => AckProxy.Address(w) == 0x020000EA };
            Assert.Equal("发送失败！", Send(proxy));
            Assert.Equal(new uint[] { 0x0200008D, 0x020000EA }, proxy.Writes.Select(AckProxy.Address).ToArray());
        }

        [Fact]
        public void AWriteThatThePacketRefusesReportsAFailure()
        {
            var proxy = new AckProxy("COM7") { WriteResult = w => PackageResults.timeOut };
            Assert.Equal("发送失败！", Send(proxy));
            Assert.Single(proxy.Writes);
        }

        [Fact]
        public void ACopyWritesTheChannelCheckFlagOfItsSource()
        {
            var chip = Chip();
            chip.IsOpenChannelCheck = true;
            var data = new byte[MaxValueInfo.MAX_PARAMETER_TABLE_LEN];
            data[56] = 0x85;

            Assert.True(((ChipUCS8603RGBVExtendProperty)chip.Clone()).ToArray(new ScanBoardProperty(), ref data));
            Assert.Equal(0x05, data[56]);   // check on: bit 7 clear
        }
    }
}
