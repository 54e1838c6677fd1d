using System.Reflection;
using System.Windows.Forms;
using ThermalCompensation;
using Xunit;

namespace Tests.ThermalCompensation
{
    [Collection("WinForms")]
    public class ThermalCompensationTests
    {
        private static T Field<T>(object o, string name)
        {
            return (T)o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
        }

        [Fact]
        public void PercentStrengthIsMappedToTheRawValueTheCardsGet()
        {
            using (var form = new Frm_ThermalCompensation())
            {
                // As during a read-back from the cards, so nothing is sent (no screen is set up).
                form.GetType().GetField("_isLoading", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(form, true);
                // 50 % of 255 is 127.5, which rounds to even: 128; 51 % gives 130.
                var percent = Field<NumericUpDown>(form, "uC_PercentageNumericUpDown1");
                var bar = Field<HScrollBar>(form, "hScrollBar_BrightValue");
                percent.Value = 50;
                Assert.Equal(128, bar.Value);
                percent.Value = 51;
                Assert.Equal(130, bar.Value);
            }
        }
    }
}
