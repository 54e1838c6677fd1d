using SyveTra.GigabitSystem.ChipDataClass;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.UI;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace Tests.ChipQS2633
{
    public class ChipQS2633Tests
    {
        [Fact]
        public void SecondGroupRegisterBytesComeFromTheSettings()
        {
            var chip = new ChipQS2633RGBVExtendProperty { En_Reg_Dis = true, WorkMode = 5 };

            // RegAA = 0x8000A080, sent as bits 23-16, 31-24, 7-0, 15-8 and four zero bytes.
            Assert.Equal(new byte[] { 0x00, 0x80, 0x80, 0xA0, 0, 0, 0, 0 }, chip.GetSecondGroupBytes());
        }

        [Fact]
        public void RegisterGroupsRoundTripIntoAnotherChipProperty()
        {
            var chip = new ChipQS2633RGBVExtendProperty { WorkMode = 3, CurrentGrade = 2, Alarm_HTemp = 6, T1 = 300, T0 = 7, BaudRate = 1000 };

            var copy = new ChipQS2633RGBVExtendProperty();
            Assert.True(copy.FromSecondGroupBytes(chip.GetSecondGroupBytes()));
            Assert.True(copy.FromThirdGroupBytes(chip.GetThirdGroupBytes()));

            Assert.Equal(chip.RegAA, copy.RegAA);
            Assert.Equal(3, copy.WorkMode);
            Assert.Equal(2, copy.CurrentGrade);
            Assert.Equal(6, copy.Alarm_HTemp);
            Assert.Equal(300, copy.T1);
            Assert.Equal(7, copy.T0);
            Assert.Equal(1000, copy.BaudRate);
        }

        [Fact]
        public void CloneKeepsTheTimingAndDataGroupSettings()
        {
            var chip = new ChipQS2633RGBVExtendProperty { T1 = 300, T0 = 7, BaudRate = 1000, DataGroupNumber = 32, Duration = 80, LampNumPerData = 3 };

            var clone = (ChipQS2633RGBVExtendProperty)chip.Clone();

            Assert.Equal(chip.GetThirdGroupBytes(), clone.GetThirdGroupBytes());
            Assert.Equal(32, clone.DataGroupNumber);
            Assert.Equal(80, clone.Duration);
            Assert.Equal(3, clone.LampNumPerData);
        }

        [Fact]
        public void ScanBoardArrayCarriesTheSeriesCount()
        {
            var chip = new ChipQS2633RGBVExtendProperty { SerieConnICNumPerGroupPowerSupply = 9 };
            var data = new byte[512];
            var scan = new ScanBoardProperty();

            Assert.True(chip.ToArray(scan, ref data));
            var read = new ChipQS2633RGBVExtendProperty();
            Assert.True(read.FromArray(data, ref scan));

            Assert.Equal(9, data[0xF7]);
            Assert.Equal(9, read.SerieConnICNumPerGroupPowerSupply);
            data[0xF7] = 200;
            read.FromArray(data, ref scan);
            Assert.Equal(12, read.SerieConnICNumPerGroupPowerSupply);
            Assert.False(read.FromArray(new byte[100], ref scan));
        }

        [Fact]
        public void FourHundredKiloHertzIsStoredAsTheLongCycleAndReadBack()
        {
            var chip = new ChipQS2633RGBVExtendProperty();
            var scan = new ScanBoardProperty { DclkUnitCycle = 125, ChipPropey = chip };
            var page = new UC_Capability_ChipQS2633 { ScanBdProperty = scan };
            var clock = (ComboBox)typeof(UC_Capability_ChipQS2633).GetField("comboBox_ShiftClock", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(page);

            clock.SelectedIndex = 0;
            // Setting the sender reloads the page from scan and recomputes the capability.
            page.SenderProperty = new SenderProperty();

            // 125000 / 400 = 312 ticks of 8 ns: 57 with the +255 flag.
            Assert.Equal(new[] { 57, 128 }, new int[] { scan.DclkUnitCycle, scan.GCLKRate });
            Assert.Equal(312, chip.BaudRate);
            Assert.Equal("400.00", clock.Text);
        }

        [Fact]
        public void ShiftUnitsCountTheModulesAlongTheDataDirection()
        {
            var caculator = new ChipQS2633Caculator();

            // 250 / 64 = 3 modules across the cabinet by row, 130 / 32 = 4 modules down it otherwise.
            Assert.Equal(3 * 1024, caculator.CaculateShiftUnitNum(64, 32, 1024, DataDirectionType.Row, 250, 130));
            Assert.Equal(4 * 1024, caculator.CaculateShiftUnitNum(64, 32, 1024, DataDirectionType.Vertical, 250, 130));
        }
    }
}
