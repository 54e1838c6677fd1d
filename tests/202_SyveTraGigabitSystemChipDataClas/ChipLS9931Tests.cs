using System.Reflection;
using System.Windows.Forms;
using SyveTra.GigabitSystem.ChipDataClass;
using SyveTra.GigabitSystem.Common;
using Xunit;

namespace Tests.ChipLS9931
{
    [Collection("WinForms")]
    public class ChipLS9931Tests
    {
        private static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(owner);
        }

        [Fact]
        public void PageShowsTheBoardsLS9931Settings()
        {
            var chip = new ChipLS9931ExtendProperty { TotalNumber = 40, SelectRowSwitchG = 1, PassThroughMode = 1, BrightMode = 2, GammaMaxValue = 4095, GammaShift = 1 };
            var page = new UC_LS9931Extend();
            page.ScanBdProp = new ScanBoardProperty { ChipPropey = chip };

            page.Initilize(chip);

            Assert.Equal(ChipType.Chip_LS9931, page.ChipType);
            Assert.Equal(40, Field<NumericUpDown>(page, "numericUpDown_TotalNumber").Value);
            Assert.Equal(1, Field<ComboBox>(page, "comboBoxWithTooltip_EliminateModleG").SelectedIndex);
            Assert.True(Field<CheckBox>(page, "checkBox_PassThrough").Checked);
            Assert.Equal(2, Field<NumericUpDown>(page, "numericUpDown_BrightMode").Value);
        }
    }
}
