using System.Reflection;
using SyveTra.GigabitSystem.ChipDataClass;
using Xunit;

namespace Tests.ChipLS9937D
{
    [Collection("WinForms")]
    public class UC_LS9937DExtendTests
    {
        [Fact]
        public void ClearedOrDecimalGainTextDoesNotThrow()
        {
            const BindingFlags Private = BindingFlags.Instance | BindingFlags.NonPublic;
            var page = new UC_LS9937DExtend();
            var box = page.floatNumberTextbox_RCurrentGain;
            var bar = page.hScrollBar_RCurrentGain;
            bar.Value = 120;
            MethodInfo update = typeof(UC_LS9937DExtend).GetMethod("UpdateCurrentGain", Private);

            // An empty box keeps the bar's value; a decimal is truncated.
            box.Text = "";
            Assert.Equal(120, (int)update.Invoke(page, new object[] { box, bar }));
            box.Text = "50.5";
            Assert.Equal(50, (int)update.Invoke(page, new object[] { box, bar }));
        }
    }
}
