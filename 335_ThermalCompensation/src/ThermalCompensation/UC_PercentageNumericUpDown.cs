using System.Windows.Forms;

namespace SyveTra.GigabitSystem.ThermalCompensation
{
    /// <summary>
    /// 百分比输入框：0 到 100 的整数。
    /// </summary>
    public class UC_PercentageNumericUpDown : NumericUpDown
    {
        public UC_PercentageNumericUpDown()
        {
            this.Minimum = 0;
            this.Maximum = 100;
            this.DecimalPlaces = 0;
        }

        /// <summary>
        /// A Text set becomes the Value (raising ValueChanged), as .NET's up-down does: it clears
        /// ChangingText after each set. Mono's leaves it set when its own text write changes nothing,
        /// and then takes the next Text set for its own: the text shows, the Value stays.
        /// </summary>
        public override string Text
        {
            get { return base.Text; }
            set
            {
                base.Text = value;
                this.ChangingText = false;
            }
        }
    }
}
