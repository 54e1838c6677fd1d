/*
 * Clamps a value into a NumericUpDown's or HScrollBar's Minimum–Maximum range before assigning it,
 * so out-of-range input lands on the nearest bound rather than making the assignment throw.
 */
using System.Windows.Forms;

namespace SyveTra.GigabitSystem.UI
{
    public static class ControlExtend
    {
        /// <summary>
        /// With Minimum 0 and Maximum 100, v = 150 sets 100 and v = -5 sets 0.
        /// </summary>
        public static void SetValue(this System.Windows.Forms.NumericUpDown numericUpDown, decimal v)
        {
            if (v > numericUpDown.Maximum)
            {
                numericUpDown.Value = numericUpDown.Maximum;
            }
            else if (v < numericUpDown.Minimum)
            {
                numericUpDown.Value = numericUpDown.Minimum;
            }
            else
            {
                numericUpDown.Value = v;
            }
        }

        /// <summary>
        /// Same clamp for integer scroll positions.
        /// </summary>
        public static void SetValue(this System.Windows.Forms.HScrollBar hScrollBar, int v)
        {
            if (v > hScrollBar.Maximum)
            {
                hScrollBar.Value = hScrollBar.Maximum;
            }
            else if (v < hScrollBar.Minimum)
            {
                hScrollBar.Value = hScrollBar.Minimum;
            }
            else
            {
                hScrollBar.Value = v;
            }
        }
    }
}
