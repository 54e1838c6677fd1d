/*
 * Extension methods for NumericUpDown controls. One sets the allowed range from a ValueRange. Two
 * overloads assign a value clamped into the control's current Minimum and Maximum, then copy the
 * result into Text. The clamping reads whatever bounds are set at the time, so SetRange should run
 * before them.
 */
using Nova.Control;
using System;
using System.Windows.Forms;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    public static class ExtendFunction
    {
        /// <summary>
        /// 改NumericUpDown范围，当是8bit计数时，实际范围为0-8191，而最大值Maximum最大支持为32767，所以特殊处理
        /// </summary>
        public static void SetRange(this NumericUpDown control, ValueRange range)
        {
            // A MaxValue of exactly 8191 lifts Maximum to Int32.MaxValue, so the control accepts
            // any value at or above MinValue; every other range is copied as given.
            if (range.MaxValue == 8191)
            {
                control.Minimum = range.MinValue;
                control.Maximum = Int32.MaxValue;
            }
            else
            {
                control.Minimum = range.MinValue;
                control.Maximum = range.MaxValue;
            }
        }
        public static void SetNumericUpDownControlValueEx(this NumericUpDown control, int realValue)
        {
            int min = (int)control.Minimum;
            int max = (int)control.Maximum;
            if (realValue < min)
            {
                control.Value = min;
            }
            else if (realValue > max)
            {
                control.Value = max;
            }
            else
            {
                control.Value = realValue;
            }
            // Text is rewritten from the clamped Value, so with a range of 0 to 255 an input of
            // 300 is stored and shown as 255.
            control.Text = control.Value.ToString();
        }
        public static void SetNumericUpDownControlValueEx(this NumericUpDown control, double realValue)
        {
            // The bounds are compared as doubles, and the chosen value is cast back to decimal for
            // Value.
            double min = decimal.ToDouble(control.Minimum);
            double max = decimal.ToDouble(control.Maximum);

            if (realValue < min)
            {
                control.Value = (decimal)min;
            }
            else if (realValue > max)
            {
                control.Value = (decimal)max;
            }
            else
            {
                control.Value = (decimal)realValue;
            }
            control.Text = control.Value.ToString();
        }

    }
}
