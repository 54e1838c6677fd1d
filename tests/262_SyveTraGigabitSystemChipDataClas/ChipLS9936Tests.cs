using System.Reflection;
using System.Windows.Forms;
using SyveTra.GigabitSystem.ChipDataClass;
using SyveTra.GigabitSystem.Common;
using Xunit;

namespace Tests.ChipLS9936
{
    [Collection("WinForms")]
    public class ChipLS9936Tests
    {
        private static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(owner);
        }

        private static UC_LS9936Extend ShowSettings(ChipLS9936ExtendProperty chip, DecodeType decodeType)
        {
            var page = new UC_LS9936Extend();
            var board = new ScanBoardProperty { ChipPropey = chip };
            board.StandardLedModuleProp.DecType = decodeType;
            page.ScanBdProp = board;
            page.Initilize(chip);
            return page;
        }

        [Fact]
        public void PageShowsTheBoardsLS9936Settings()
        {
            var chip = new ChipLS9936ExtendProperty { TotalNumber = 40, PassThroughMode = 1, Select32Port = 1, IsNewPcbVersion = true, GammaMaxValue = 4095, GammaShift = 1 };

            var page = ShowSettings(chip, DecodeType.DEC_LS9936);

            Assert.Equal(ChipType.Chip_LS9936, page.ChipType);
            Assert.Equal(40, Field<NumericUpDown>(page, "numericUpDown_TotalNumber").Value);
            Assert.True(Field<CheckBox>(page, "checkBox_PassThrough").Checked);
            Assert.True(Field<CheckBox>(page, "checkBox_32Port9929").Checked);
            Assert.True(Field<CheckBox>(page, "checkBox_IsNewPcbVersion").Checked);
        }

        [Fact]
        public void NewPcbVersionIsShownOnlyForItsDecoders()
        {
            var chip = new ChipLS9936ExtendProperty { IsNewPcbVersion = true, GammaMaxValue = 4095, GammaShift = 1 };

            var page = ShowSettings(chip, DecodeType.Decode138);

            Assert.False(Field<CheckBox>(page, "checkBox_IsNewPcbVersion").Checked);
        }
    }
}
