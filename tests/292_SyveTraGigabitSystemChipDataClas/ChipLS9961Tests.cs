using System.Reflection;
using System.Windows.Forms;
using SyveTra.GigabitSystem.ChipDataClass;
using SyveTra.GigabitSystem.Common;
using Xunit;

namespace Tests.ChipLS9961
{
    [Collection("WinForms")]
    public class ChipLS9961Tests
    {
        [Fact]
        public void AutoSetPageShowsTheUnitIcsOfTheBoardsExtendProperty()
        {
            var chip = new ChipLS9961ExtendProperty { UnitIcCount = 4, ICNumberOrder = "1234", ConnnectUnitCount = 2 };
            using (var page = new UC_LS9961AutoSetStepHome())
            {
                page.ScanBoardProp = new ScanBoardProperty { ChipPropey = chip };

                page.SpecialUIInit();

                Assert.Equal("4", Control<TextBox>(page, "textBox_IcCount").Text);
                Assert.Equal("1234", Control<TextBox>(page, "textBox_UnitICOrder").Text);
                Assert.Equal(2, (int)Control<NumericUpDown>(page, "numericUpDown_SerialConnectModualNum").Value);
            }
        }

        private static T Control<T>(object page, string name)
        {
            return (T)page.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(page);
        }
    }
}
