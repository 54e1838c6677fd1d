using System;
using System.Windows.Forms;
using SyveTra.Framework.COMMON;

namespace SyveTra.UI
{
    /// <summary>
    /// The members of LEDDispTest that its other files use but do not hold: the run/pause button
    /// texts, the gradient type and hotkey ids, and the handlers of the moving-gradient controls.
    /// </summary>
    public partial class LEDDispTest
    {
        /// <summary>
        /// The pause buttons' texts: [0] while stopped (Run), [1] while running (Pause). The language
        /// file's keys Run and Pause replace them (ReloadLanguage).
        /// </summary>
        private string[] StateType = new string[] { "开始", "暂停" };

        /// <summary>
        /// Values of _gradientType, sent as TestGradientColorInfo.Type: a static gradient is
        /// NoGradient, a moving one 1.
        /// </summary>
        private static class GradientType
        {
            public const int NoGradient = 0;
        }

        /// <summary>
        /// The ids of the hotkeys registered on this control.
        /// </summary>
        private enum HotKeyType
        {
            ShiftH = 1,
            ShiftF = 2
        }

        #region 移动渐变
        private void crystalButton_MoveStart_Click(object sender, EventArgs e)
        {
            // The Stop button's Enabled state tells whether the gradient moves (see the tab switch).
            _gradientType = 1;
            this.crystalButton_MoveStart.Enabled = false;
            this.crystalButton_MoveStop.Enabled = true;
            timer_moveStart.Enabled = true;
            SetAsynSolidColorInfo();
        }

        private void crystalButton_MoveStop_Click(object sender, EventArgs e)
        {
            timer_moveStart.Enabled = false;
            this.crystalButton_MoveStart.Enabled = true;
            this.crystalButton_MoveStop.Enabled = false;
            SetAsynSolidColorInfo();
        }

        /// <summary>
        /// Speed 1 to 100: the highest moves the gradient one pixel every 10 ms, each step lower
        /// waits 10 ms longer.
        /// </summary>
        private void hScrollBar_movingspeed_Scroll(object sender, ScrollEventArgs e)
        {
            GradientSpeed = hScrollBar_movingspeed.Value;
            timer_moveStart.Interval = (hScrollBar_movingspeed.Maximum + 1 - GradientSpeed) * 10;
            SetAsynSolidColorInfo();
        }

        /// <summary>
        /// Each tick moves the gradient one pixel in the move direction, along x for a level
        /// gradient and along y for a vertical one, wrapping round after one padded window size.
        /// </summary>
        private void timer_moveStart_Tick(object sender, EventArgs e)
        {
            movecount++;
            int multiple = (int)numericUpDown_Multiple.Value;
            _debugDispFrm.DispColor = _selectColor;
            if (GradientLevel == GradientLevel.Vertical)
            {
                int height = _debugDispFrm.GetMoveHeight(_curGradualType);
                _debugDispFrm.DisplayGradualColorVertical(_curGradualType, MoveOffset(height), GradientDirection, multiple);
            }
            else
            {
                int width = _debugDispFrm.GetMoveWidth(_curGradualType);
                _debugDispFrm.DisplayGradualColorLevel(_curGradualType, MoveOffset(width), GradientDirection, multiple);
            }
        }

        /// <summary>
        /// The offset after movecount steps over a cycle of length; Reverse counts down from the
        /// cycle length. Always 0 to length - 1.
        /// </summary>
        private int MoveOffset(int length)
        {
            int offset = movecount % length;
            return MoveDirection == MoveDirection.Reverse ? (length - offset) % length : offset;
        }

        private void radioButton_MoveDirectionReverse_CheckedChanged(object sender, EventArgs e)
        {
            // As radioButton_MoveDirectionPositive_CheckedChanged, for the other direction.
            _gradientType = 1;
            if (radioButton_MoveDirectionReverse.Checked)
            {
                MoveDirection = MoveDirection.Reverse;
            }
            SetAsynSolidColorInfo();
        }

        private void radioButton_GradientLevel_CheckedChanged(object sender, EventArgs e)
        {
            _gradientType = 1;
            if (radioButton_GradientLevel.Checked)
            {
                GradientLevel = GradientLevel.Level;
            }
            SetAsynSolidColorInfo();
        }

        private void radioButton_GradientVertical_CheckedChanged(object sender, EventArgs e)
        {
            _gradientType = 1;
            if (radioButton_GradientVertical.Checked)
            {
                GradientLevel = GradientLevel.Vertical;
            }
            SetAsynSolidColorInfo();
        }

        private void radioButton_GradientDirectionPositive_CheckedChanged(object sender, EventArgs e)
        {
            _gradientType = 1;
            if (radioButton_GradientDirectionPositive.Checked)
            {
                GradientDirection = GradientDirection.Positive;
            }
            SetAsynSolidColorInfo();
        }

        private void radioButton_GradientDirectionReverse_CheckedChanged(object sender, EventArgs e)
        {
            _gradientType = 1;
            if (radioButton_GradientDirectionReverse.Checked)
            {
                GradientDirection = GradientDirection.Reverse;
            }
            SetAsynSolidColorInfo();
        }

        /// <summary>
        /// Each grey level of the gradient spans this many columns. A moving gradient takes the new
        /// value at its next tick; a static one is drawn again now.
        /// </summary>
        private void numericUpDown_Multiple_ValueChanged(object sender, EventArgs e)
        {
            if (_curState == CurStateType.Gradual && !timer_moveStart.Enabled)
            {
                _debugDispFrm.DispColor = _selectColor;
                _debugDispFrm.DisplayGradualColor(_curGradualType, (int)numericUpDown_Multiple.Value);
            }
        }
        #endregion
    }
}
