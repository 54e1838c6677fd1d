/*
 * Lets the user pick one of seven colour swatches, or let a timer step through them, and reports
 * each colour through DisplayColorEvent. The swatch index in _currentColor is shared by the tick
 * handler, the click handler, the CurrentDisColor setter and the auto-change checkbox. The numeric
 * box sets the tick period in seconds. Clicking a swatch turns auto-change off, which stops the
 * timer.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// DV48500高灰切换页面
    /// </summary>
    public partial class UC_DisplayViewBig : UC_Master
    {
        /// <summary>
        /// Keys 0–6 match the Tag strings set on the swatches, so an index read from a Tag and the
        /// timer's index point to the same button.
        /// </summary>
        private Dictionary<int, RadioButton> dicColorAuto;
        /// <summary>
        /// Index of the next swatch the timer will show. It wraps from 6 back to 0.
        /// </summary>
        private int _currentColor = 0;

        public UC_DisplayViewBig()
        {
            InitializeComponent();

            dicColorAuto = new Dictionary<int, RadioButton>();
            dicColorAuto.Add(0, this.radioButton_Red);
            dicColorAuto.Add(1, this.radioButton_Lime);
            dicColorAuto.Add(2, this.radioButton_Blue);
            dicColorAuto.Add(3, this.radioButton_Cyan);
            dicColorAuto.Add(4, this.radioButton_Yellow);
            dicColorAuto.Add(5, this.radioButton_Fuchsia);
            dicColorAuto.Add(6, this.radioButton_White);
            // ValueChanged reuses the KeyUp handler with null event args, so arrow clicks also
            // update the interval. The handler never reads the args.
            numericUpDown_TimerInteval.ValueChanged += delegate { numericUpDown_TimerInteval_KeyUp(numericUpDown_TimerInteval, null); };
            
        }

        public delegate void DisplayColorEventHandler(Color color);
        public event DisplayColorEventHandler DisplayColorEvent;

        public bool TimerEnabled
        {
            get { return timer_AutoChangeColor.Enabled; }
            set { timer_AutoChangeColor.Enabled = value; }
        }
        public bool AutoChange
        {
            get { return checkBox_AutoChange.Checked; }
            // Setting this raises CheckedChanged, so setting it to true also restarts the cycle at
            // red.
            set { checkBox_AutoChange.Checked = value; }
        }

        private Color _currentDisColor = Color.Red;
        public Color CurrentDisColor
        {
            get { return _currentDisColor; }
            // Only System.Drawing named colours compare equal here, and Green and Lime both select
            // the lime swatch. Any other colour is stored but leaves the swatch and index
            // unchanged. Setting Checked does not raise Click, so no event fires.
            set
            {
                _currentDisColor = value;

                if (_currentDisColor == Color.Red)
                {
                    this.radioButton_Red.Checked = true;
                    _currentColor = 0;
                }
                if (_currentDisColor == Color.Green || _currentDisColor == Color.Lime)
                {
                    radioButton_Lime.Checked = true;
                    _currentColor = 1;
                }
                if (_currentDisColor == Color.Blue)
                {
                    this.radioButton_Blue.Checked = true;
                    _currentColor = 2;
                }
                if (_currentDisColor == Color.Cyan)
                {
                    this.radioButton_Cyan.Checked = true;
                    _currentColor = 3;
                }
                if (_currentDisColor == Color.Yellow)
                {
                    this.radioButton_Yellow.Checked = true;
                    _currentColor = 4;
                }
                if (_currentDisColor == Color.Fuchsia)
                {
                    this.radioButton_Fuchsia.Checked = true;
                    _currentColor = 5;
                }
                if (_currentDisColor == Color.White)
                {
                    this.radioButton_White.Checked = true;
                    _currentColor = 6;
                }
            }
        }

        #region 多语言
        public override void UpLoadLan()
        {
            base.UpLoadLan();
        }
        #endregion



        private void radioButton_White_CheckedChanged(object sender, EventArgs e) { }

        private void checkBox_AutoChange_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox_AutoChange.Checked)
            {
                // Restarts the cycle at red (index 0) each time auto-change is switched on.
                _currentColor = 0;
                timer_AutoChangeColor.Enabled = true;
            }
            else
            {
                timer_AutoChangeColor.Enabled = false;
            }
        }
        private void numericUpDown_TimerInteval_KeyUp(object sender, KeyEventArgs e)
        {
            if (string.IsNullOrEmpty(numericUpDown_TimerInteval.Value.ToString()))
            {
                timer_AutoChangeColor.Interval = 3000;
            }
            else
            {
                // Seconds become milliseconds. For example, 3 gives 3000 ms, and the 1–60 range
                // gives 1000–60000 ms.
                timer_AutoChangeColor.Interval = (int)numericUpDown_TimerInteval.Value * 1000;
            }
        }

        /// <summary>
        /// 自动切换颜色定时器触发事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void timer_AutoChangeColor_Tick(object sender, EventArgs e)
        {
            // Stopping the timer here and starting it again below restarts the full interval after
            // each step.
            this.timer_AutoChangeColor.Enabled = false;
            if (this.checkBox_AutoChange.Checked)
            {
                dicColorAuto[_currentColor].Checked = true;
                if (DisplayColorEvent != null)
                {
                    DisplayColorEvent(dicColorAuto[_currentColor].BackColor);
                }

                // After showing white at index 6, the index becomes 7 and wraps to 0, so red comes
                // next.
                _currentColor++;
                if (_currentColor > 6)
                {
                    _currentColor = 0;
                }
                this.timer_AutoChangeColor.Enabled = true;
            }
        }

        /// <summary>
        /// Shared Click handler for all seven swatches.
        /// </summary>
        private void radioButton_White_Click(object sender, EventArgs e)
        {
            this.checkBox_AutoChange.Checked = false;
            if (DisplayColorEvent != null)
            {
                // The index follows the clicked swatch only when a subscriber exists. Without one,
                // the click just turns auto-change off.
                _currentColor = int.Parse((sender as RadioButton).Tag.ToString());
                DisplayColorEvent((sender as RadioButton).BackColor);
            }
        }
    }
}
