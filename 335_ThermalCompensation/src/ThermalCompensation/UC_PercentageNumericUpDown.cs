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
    }
}
