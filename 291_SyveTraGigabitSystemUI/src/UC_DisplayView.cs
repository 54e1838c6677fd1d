/*
 * Lets the user pick one of seven display colors, or cycle through them on a timer, and reports
 * each chosen color through DisplayColorEvent. All seven radio buttons share one click handler.
 * The index of the current color is kept in _currentColor, which the click handler, the
 * CurrentDisColor setter, the checkbox handler and the timer tick all read or write. Checking the
 * auto-change box resets the index to 0 and starts the timer. Each tick checks the button at that
 * index, raises the event and advances the index, and the numeric box sets the interval in
 * seconds.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;

namespace SyveTra.GigabitSystem.UI
{
    public partial class UC_DisplayView : UC_Master
    {

        /// <summary>
        /// Maps color index 0-6 to its radio button; the keys match each button's Tag, so clicks
        /// and timer ticks agree on the same index.
        /// </summary>
        Dictionary<int, RadioButton> dicColorAuto = null;

        public UC_DisplayView()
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

            // Clicking the spin arrows changes Value without a key press, so ValueChanged reuses
            // the KeyUp handler; it passes null event args, which that handler never reads.
            this.numericUpDown_TimerInteval.ValueChanged += delegate { numericUpDown_TimerInteval_KeyUp(this.numericUpDown_TimerInteval, null); };

        }

        public delegate void DisplayColorEventHandler(Color color);
        public event DisplayColorEventHandler DisplayColorEvent;

        public override void UpLoadLan()
        {
            base.UpLoadLan();

        }

        /// <summary>
        /// Sets the timer directly without touching the checkbox; the tick handler returns at once
        /// while AutoChange is false.
        /// </summary>
        public bool TimerEnabled
        {
            get
            {
                return timer_AutoChangeColor.Enabled;

            }
            set
            {
                timer_AutoChangeColor.Enabled = value;
            }
        }

        public bool AutoChange
        {
            get
            {
                return checkBox_AutoChange.Checked;
            }
            set
            {
                checkBox_AutoChange.Checked = value;
            }
        }

        private bool _showAutoChange = true;
        public bool ShowAutoChange
        {
            get
            {
                return _showAutoChange;
            }
            set
            {
                _showAutoChange = value;
                ApplyDisplayOptionVisibility();
            }
        }

        /// <summary>
        /// Hiding the auto-change controls also unchecks the box and stops the timer, so cycling
        /// cannot go on while its controls are invisible.
        /// </summary>
        private void ApplyDisplayOptionVisibility()
        {
            checkBox_AutoChange.Visible = _showAutoChange;
            label_TimerBeforeName.Visible = _showAutoChange;
            numericUpDown_TimerInteval.Visible = _showAutoChange;
            label_TimerAfterName.Visible = _showAutoChange;

            if (!_showAutoChange)
            {
                AutoChange = false;
                TimerEnabled = false;
            }
        }

        private Color _currentDisColor = Color.Red;
        public Color CurrentDisColor
        {
            get
            {
                return _currentDisColor;
            }
            // Green and Lime both select index 1. Any other color is stored but leaves the
            // selection and index unchanged. Setting Checked here does not raise
            // DisplayColorEvent, which is raised only from Click or the timer.
            set
            {
                _currentDisColor = value;

                if (_currentDisColor == Color.Red)
                {
                    radioButton_Red.Checked = true;
                    this._currentColor = 0;

                }


                if (_currentDisColor == Color.Green || _currentDisColor == Color.Lime)
                {
                    radioButton_Lime.Checked = true;
                    this._currentColor = 1;

                }
                if (_currentDisColor == Color.Blue)
                {
                    radioButton_Blue.Checked = true;
                    this._currentColor = 2;

                }
                if (_currentDisColor == Color.Cyan)
                {
                    radioButton_Cyan.Checked = true;
                    this._currentColor = 3;

                }
                if (_currentDisColor == Color.Yellow)
                {
                    radioButton_Yellow.Checked = true;
                    this._currentColor = 4;

                }
                if (_currentDisColor == Color.Fuchsia)
                {
                    radioButton_Fuchsia.Checked = true;
                    this._currentColor = 5;

                }
                if (_currentDisColor == Color.White)
                {
                    radioButton_White.Checked = true;
                    this._currentColor = 6;

                }

            }
        }




        /// <summary>
        /// A manual pick stops auto-cycling by unchecking the box. The index is read from Tag only
        /// when a listener exists; for example, clicking Cyan (Tag "3") sets _currentColor to 3 and
        /// sends Color.Cyan.
        /// </summary>
        private void radioButton_Red_Click(object sender, EventArgs e)
        {
            checkBox_AutoChange.Checked = false;
            if (DisplayColorEvent != null)
            {
                this._currentColor = int.Parse((sender as RadioButton).Tag.ToString());
                DisplayColorEvent((sender as RadioButton).BackColor);
            }
        }

        /// <summary>
        /// Checking the box restarts the cycle at red; the first color is sent on the first tick,
        /// not at once.
        /// </summary>
        private void checkBox_AutoChange_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox_AutoChange.Checked)
            {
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
            if (string.IsNullOrEmpty(this.numericUpDown_TimerInteval.Value.ToString()))
            {
                this.timer_AutoChangeColor.Interval = 3000;
            }
            else
            {
                // The interval is in milliseconds, so a value of 3 becomes 3000 and the 1-60 range
                // gives 1000-60000.
                this.timer_AutoChangeColor.Interval = (int)(this.numericUpDown_TimerInteval.Value) * 1000;
            }
        }


        private int _currentColor = 0;
        private void timer_AutoChangeColor_Tick(object sender, EventArgs e)
        {
            if (!AutoChange)
            {
                return;
            }
            // Disabling and then re-enabling restarts the countdown, so a full interval passes
            // after the event handlers return.
            timer_AutoChangeColor.Enabled = false;

            if (checkBox_AutoChange.Checked)
            {
                dicColorAuto[_currentColor].Checked = true;
                if (DisplayColorEvent != null)
                {
                    DisplayColorEvent(dicColorAuto[_currentColor].BackColor);
                }
                _currentColor += 1;
                // After White at index 6 the index becomes 7 and wraps to 0, so the cycle returns
                // to Red.
                if (_currentColor > 6)
                {
                    _currentColor = 0;
                }

                timer_AutoChangeColor.Enabled = true;

            }

        }
    }
}
