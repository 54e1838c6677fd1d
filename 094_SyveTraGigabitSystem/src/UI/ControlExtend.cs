/*
 * Extension methods that clamp a requested value into a NumericUpDown's or HScrollBar's
 * Minimum..Maximum range before assigning it, because WinForms throws ArgumentOutOfRangeException
 * when Value is set outside that range.
 */
using System.Windows.Forms;

namespace SyveTra.GigabitSystem.UI
{
    public static class ControlExtend
    {
        public static void SetValue(this NumericUpDown numericUpDown, decimal v)
        {
            // With Minimum 0 and Maximum 100, a request of 150 sets 100, -5 sets 0, and 42 passes
            // through unchanged.
            if (v > numericUpDown.Maximum)
            {
                numericUpDown.Value = numericUpDown.Maximum;
                return;
            }

            if (v < numericUpDown.Minimum)
            {
                numericUpDown.Value = numericUpDown.Minimum;
                return;
            }

            numericUpDown.Value = v;
        }


        public static void SetValue(this HScrollBar hScrollBar, int v)
        {
            // Same clamping as the NumericUpDown overload, applied to int bounds.
            if (v > hScrollBar.Maximum)
            {
                hScrollBar.Value = hScrollBar.Maximum;
                return;
            }

            if (v < hScrollBar.Minimum)
            {
                hScrollBar.Value = hScrollBar.Minimum;
                return;
            }

            hScrollBar.Value = v;
            return;
        }
    }
}
