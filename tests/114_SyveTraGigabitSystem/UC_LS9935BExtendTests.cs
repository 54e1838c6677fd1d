using System.Reflection;
using System.Windows.Forms;
using SyveTra.GigabitSystem.Common;
using Xunit;
using Page = SyveTra.GigabitSystem.UI.ExtendCapability.UC_LS9935BExtend;

namespace Tests.LS9935BExtend
{
    [Collection("WinForms")]
    public class UC_LS9935BExtendTests
    {
        private static T Field<T>(object owner, string name)
        {
            return (T)typeof(Page).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
        }

        [Fact]
        public void TotalLineRangeFollowsTheDecodeChip()
        {
            using (var page = new Page())
            {
                page.ScanBdProp = new ScanBoardProperty();   // the label's change handler reads the board's decode type
                MethodInfo update = typeof(Page).GetMethod("UpdateTotalNumberShow", BindingFlags.Instance | BindingFlags.NonPublic);
                var total = Field<NumericUpDown>(page, "numericUpDown_TotalNumber");
                var range = Field<Label>(page, "label_TotalNumberRange");

                update.Invoke(page, new object[] { DecodeType.Decode2116MUX3_16 });
                Assert.Equal(new decimal[] { 0, 15 }, new[] { total.Minimum, total.Maximum });
                Assert.Equal("(0~15)", range.Text);

                update.Invoke(page, new object[] { DecodeType.Decode2067 });
                Assert.Equal(new decimal[] { 8, 23 }, new[] { total.Minimum, total.Maximum });

                update.Invoke(page, new object[] { DecodeType.Decode57651 });
                Assert.Equal("(8~23)", range.Text);   // hidden: the range stays
                Assert.False(total.Visible);
            }
        }

        [Fact]
        public void LowGrayCompensationBoxesShowTheJumpFourValues()
        {
            using (var page = new Page())
            {
                var prop = new SyveTra.GigabitSystem.ChipDataClass.ChipLS9935BExtendProperty { RedJumpTwo = 1, GreenJumpTwo = 2, BlueJumpTwo = 3, RedJumpFour = 4, GreenJumpFour = 5, BlueJumpFour = 6 };
                typeof(Page).GetMethod("UpdateLowGrayCompsetion", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(page, new object[] { prop });
                Assert.Equal(new[] { "4", "5", "6" }, new[] { Field<TextBox>(page, "textBox_redJumpFour").Text, Field<TextBox>(page, "textBox_greenJumpFour").Text, Field<TextBox>(page, "textBox_blueJumpFour").Text });
            }
        }
    }
}
