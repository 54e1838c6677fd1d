using System.Reflection;
using System.Windows.Forms;
using SyveTra.GigabitSystem.ChipDataClass;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.UI;
using Xunit;

namespace Tests.ChipYY6018
{
    [Collection("WinForms")]
    public class UC_Capability_DriverChipYY6018Tests
    {
        [Fact]
        public void ShiftClockIsShownFromDcmD()
        {
            var chip = new ChipYY6018RGBVExtendProperty { DCM_D = 128 };
            using (var page = new UC_Capability_DriverChipYY6018 { ScanBdProperty = new ScanBoardProperty { ChipPropey = chip }, SenderProperty = new SenderProperty { FieldRate = 60 } })
            {
                var shiftClock = (TextBox)page.GetType().GetField("textBox_ShiftClock", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(page);
                Assert.Equal((15.625f).ToString("f1"), shiftClock.Text);
            }
        }
    }
}
