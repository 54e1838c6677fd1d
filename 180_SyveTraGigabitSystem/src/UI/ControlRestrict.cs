/*
 * Clamps an integer into the Minimum..Maximum range of a NumericUpDown, ProgressBar or HScrollBar
 * and writes it to the control's Value, and reports through an out flag whether clamping happened.
 * Dispatch compares the exact runtime type, so a control that is a subclass of these, or any other
 * control, is left untouched with the flag false.
 */
using System.Windows.Forms;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 用于限制控件值
    /// </summary>
    public class ControlRestrict
    {
        /// <summary>
        /// A null ctrl throws at GetType; otherwise the flag is true only when value fell outside
        /// the control's range.
        /// </summary>
        public static void SetControlValue(System.Windows.Forms.Control ctrl, int value, out bool isValueInvalid)
        {
            // Reset first so every path that does not clamp, including unmatched control types,
            // reports false.
            isValueInvalid = false;
            if (ctrl.GetType() == typeof(System.Windows.Forms.NumericUpDown))
            {//NumericUpDown控制
                NumericUpDown nowdControl = ctrl as NumericUpDown;
                if (nowdControl != null)
                {
                    // Example: Minimum 0, Maximum 100, value 150 sets Value to 100 and the flag to
                    // true; value 40 sets 40 and leaves the flag false.
                    if (value < nowdControl.Minimum)
                    {
                        nowdControl.Value = nowdControl.Minimum;
                        isValueInvalid = true;
                    }
                    else if (value > nowdControl.Maximum)
                    {
                        nowdControl.Value = nowdControl.Maximum;
                        isValueInvalid = true;
                    }
                    else
                    {
                        // The int converts implicitly to decimal; the range checks above keep this
                        // assignment from throwing.
                        nowdControl.Value = value;
                    }
                }
                else
                { //错误
                }
            }
            else if (ctrl.GetType() == typeof(System.Windows.Forms.ProgressBar))
            {//ProgressBar 控件
                ProgressBar pbControl = ctrl as ProgressBar;
                if (pbControl != null)
                {
                    // Same clamping as the NumericUpDown branch, but against the ProgressBar's int
                    // bounds.
                    if (value < pbControl.Minimum)
                    {
                        pbControl.Value = pbControl.Minimum;
                        isValueInvalid = true;
                    }
                    else if (value > pbControl.Maximum)
                    {
                        pbControl.Value = pbControl.Maximum;
                        isValueInvalid = true;
                    }
                    else
                    {
                        pbControl.Value = value;
                    }
                }
                else
                { //错误
                }
            }
            else if (ctrl.GetType() == typeof(System.Windows.Forms.HScrollBar))
            {//HScrollBar 控件
                HScrollBar hscrollbControl = ctrl as HScrollBar;
                if (hscrollbControl != null)
                {
                    // Same clamping, against the scroll bar's Minimum and Maximum.
                    if (value < hscrollbControl.Minimum)
                    {
                        hscrollbControl.Value = hscrollbControl.Minimum;
                        isValueInvalid = true;
                    }
                    else if (value > hscrollbControl.Maximum)
                    {
                        hscrollbControl.Value = hscrollbControl.Maximum;
                        isValueInvalid = true;
                    }
                    else
                    {
                        hscrollbControl.Value = value;
                    }
                }
                else
                { //错误
                }
            }

        }

    }
}
