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

namespace Tests.ChipUCS512_V2
{
    [Collection("WinForms")]
    public class ChipUCS512_V2Tests
    {
        private static ChipUCS512_V2RGBVExtendProperty Chip()
        {
            var chip = new ChipUCS512_V2RGBVExtendProperty();
            chip.SetChipRegisterDefaultValue();
            return chip;
        }

        [Fact]
        public void ParameterTableCarriesGainsPowerOnColoursAndTheGclkPhase()
        {
            var chip = Chip();
            chip.RedGian = 5;
            var data = new byte[MaxValueInfo.MAX_PARAMETER_TABLE_LEN];

            Assert.True(chip.ToArray(new ScanBoardProperty { GCLKPhase = 0x60 }, ref data));

            Assert.Equal(15, data[35]);
            Assert.Equal(new byte[] { 5, 0, 13, 0, 13, 0, 13, 0 }, data.Skip(141).Take(8));
            Assert.Equal(new byte[] { 127, 0, 127, 0, 127, 0, 127, 0 }, data.Skip(234).Take(8));
            Assert.Equal(0x60, data[400]);
            var shortTable = new byte[511];
            Assert.False(chip.ToArray(new ScanBoardProperty(), ref shortTable));
        }

        [Fact]
        public void ParameterTableCarriesTheFourthGroupDclkBothWays()
        {
            var chip = Chip();
            chip.NewDclk = 0x23;
            var data = new byte[MaxValueInfo.MAX_PARAMETER_TABLE_LEN];

            Assert.True(chip.ToArray(new ScanBoardProperty(), ref data));
            Assert.Equal(0x23, data[245]);

            var read = new ChipUCS512_V2RGBVExtendProperty();
            var scan = new ScanBoardProperty();
            Assert.True(read.FromArray(data, ref scan));
            Assert.Equal(0x23, read.NewDclk);
        }

        [Theory]
        [InlineData(4096, 12)]
        [InlineData(4097, 13)]
        [InlineData(1024, 10)]
        [InlineData(70000, 16)]
        public void GrayDepthFollowsThePowersOfTwo(int gclks, int depth)
        {
            Assert.Equal(depth, new ChipUCS512_V2Caculator().GetGrayScaleByGclkNumPerRef(null, gclks));
        }

        [Fact]
        public void SendWritesGainsColoursAndPhaseAndReportsSuccess()
        {
            var proxy = new AckProxy("COM7");
            var scan = new ScanBoardProperty { ChipPropey = Chip(), GCLKPhase = 0 };
            var page = new UC_UCS512_V2Extend { ServerProxy = proxy, SelectedPortName = "COM7", ScanBdProp = scan };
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
                ((NumericUpDown)page.GetType().GetField("numericUpDown_PowerOnLEDR", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(page)).Value = 200;
                closer.Start();
                page.GetType().GetMethod("crystalButton_SewndData_Click", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(page, new object[] { null, EventArgs.Empty });
                form.Close();
            }

            Assert.Equal("发送成功！", shown);
            Assert.Equal(new uint[] { 0x0200008D, 0x020000EA, 0x02000190 }, proxy.Writes.Select(AckProxy.Address).ToArray());
            Assert.Equal(new byte[] { 200, 0, 127, 0, 127, 0, 127, 0 }, proxy.Writes[1].Data);
            Assert.Equal(new byte[] { 0x40 }, proxy.Writes[2].Data);   // field mode 1 in bits 7-6
        }

        [Fact]
        public void PresetRateLoadedAfterACustomOneIsListedAndSelected()
        {
            using (var page = new UC_Capability_ChipUCS512_V2())
            {
                page.ScanBdProperty = new ScanBoardProperty { ChipPropey = Chip(), GCLKDuty = 1, GCLKRate = 1, DclkUnitCycle = 244 };
                page.ScanBdProperty = new ScanBoardProperty { ChipPropey = Chip(), GCLKDuty = 0, GCLKRate = 1, DclkUnitCycle = 244 };   // 500: 250 Kbps

                var shift = (ComboBox)page.GetType().GetField("comboBox_ShiftClock", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(page);
                Assert.Equal(4, shift.Items.Count);
                Assert.Equal(1, shift.SelectedIndex);
            }
        }

        [Fact]
        public void AWriteWhosePackageFailsIsAFailure()
        {
            var proxy = new AckProxy("COM7") { WriteResult = w => PackageResults.failure };
            using (var page = new UC_UCS512_V2Extend { ServerProxy = proxy, SelectedPortName = "COM7" })
            {
                Assert.False((bool)page.GetType().GetMethod("SendSynchronizeCmd", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(page, new object[] { 0x0200008Du, new byte[] { 1 } }));
            }
        }
    }
}
