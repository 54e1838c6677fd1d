using System;
using System.Reflection;
using System.Windows.Forms;
using SyveTra.GigabitSystem.ChipDataClass;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.UI;
using Tests.UINewChip094;
using Xunit;

namespace Tests.ChipAXS6018
{
    [Collection("WinForms")]
    public class ChipAXS6018Tests
    {
        private static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
        }

        [Fact]
        public void EditingAWeightSendsTheFirstThreeGroupsAtOnce()
        {
            var chip = new ChipAXS6018RGBVExtendProperty();
            chip.SetChipRegisterDefaultValue();
            var proxy = new RecordingProxy();
            var panel = new UC_AXS6018Extend { ScanBdProp = new ScanBoardProperty { ChipPropey = chip }, ServerProxy = proxy };

            using (var form = new Form())
            {
                form.Controls.Add(panel);
                form.Show();
                var weights = Field<Control>(panel, "uC_Axs6018CWeight1");
                ((NumericUpDown)weights.Controls.Find("numericUpDown_Weight10", false)[0]).Value = 300;
                form.Close();
            }

            Assert.Equal(3, proxy.Writes.Count);
            var sent = new ChipAXS6018RGBVExtendProperty();
            sent.FromFirstGroupBytes(proxy.Writes[0].Data);
            sent.FromSecondGroupBytes(proxy.Writes[1].Data);
            sent.FromThirdGroupBytes(proxy.Writes[2].Data);
            Assert.Equal(300, sent.WeightValueConfig[9]);
            Assert.Equal("SetConfigRegisterWrite3", proxy.Writes[2].Tag);
        }

        [Fact]
        public void WeightsKeepTheirNinthBitInTheFirstGroup()
        {
            var chip = new ChipAXS6018RGBVExtendProperty();
            var weights = new ushort[14];
            weights[2] = 0x1A5;   // bit 8 goes to first-group byte 1, bit 2; the low byte to third-group byte 2
            weights[9] = 0x10F;   // bit 8 goes to first-group byte 3, bit 1; the low byte to second-group byte 1
            chip.WeightValueConfig = weights;

            Assert.Equal(0x04, chip.GetFirstGroupBytes()[1] & 0x04);
            Assert.Equal(0x02, chip.GetFirstGroupBytes()[3] & 0x02);
            Assert.Equal(0xA5, chip.GetThirdGroupBytes()[2]);
            Assert.Equal(0x0F, chip.GetSecondGroupBytes()[1]);
            Assert.Equal(weights, chip.WeightValueConfig);

            chip.WeightValueConfig = new ushort[13];   // too short: ignored
            Assert.Equal(weights, chip.WeightValueConfig);
        }

        [Fact]
        public void ParameterTableCarriesTheSixGroupsAndNeedsTheFullLength()
        {
            var chip = new ChipAXS6018RGBVExtendProperty();
            chip.SetChipRegisterDefaultValue();
            chip.GammaGBright = 0x40;
            var scan = new ScanBoardProperty { ChipPropey = chip };
            var data = new byte[MaxValueInfo.MAX_PARAMETER_TABLE_LEN];

            Assert.True(chip.ToArray(scan, ref data));
            var read = new ChipAXS6018RGBVExtendProperty();
            Assert.True(read.FromArray(data, ref scan));

            Assert.Equal(0x40, read.GammaGBright);
            Assert.Equal(chip.GetSixthGroupBytes(), read.GetSixthGroupBytes());
            Assert.Same(read, scan.ChipPropey);
            Assert.False(read.FromArray(new byte[MaxValueInfo.MAX_PARAMETER_TABLE_LEN - 1], ref scan));
            var small = new byte[368];
            Assert.False(chip.ToArray(scan, ref small));
        }

        [Fact]
        public void CloneKeepsItsOwnRegisters()
        {
            var chip = new ChipAXS6018RGBVExtendProperty();
            chip.SetChipRegisterDefaultValue();
            var copy = (ChipAXS6018RGBVExtendProperty)chip.Clone();

            copy.GammaGBright = (byte)(chip.GammaGBright ^ 1);

            Assert.NotEqual(copy.GammaGBright, chip.GammaGBright);
        }
    }
}
