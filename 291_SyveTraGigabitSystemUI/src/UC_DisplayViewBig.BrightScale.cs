/*
 * Runs a display test panel with seven color radio buttons, an auto-cycle checkbox driven by a
 * timer whose interval is set in seconds, and a brightness scroll bar, and passes choices to
 * subscribers through DisplayColorEvent and BrightChangeEvent. The shared index _currentColor (0
 * red to 6 white) links the timer, the manual clicks and CurrentDisColor; it matches each button's
 * Tag and the dicColorAuto keys. Checking the box resets the index and starts the timer, and each
 * tick sends the indexed color and moves on to the next. A manual click clears the box, which
 * stops the timer.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace SyveTra.GigabitSystem.UI
{
    public partial class UC_DisplayViewBig : UC_Master
    {
        /// <summary>
        /// Subscribers receive the BackColor of a radio button, so index 1 arrives as Color.Lime.
        /// </summary>
        public delegate void DisplayColorEventHandler(Color color);
        public event DisplayColorEventHandler DisplayColorEvent;
        public delegate void BrightChangeEventHandler(int brightValue);
        public event BrightChangeEventHandler BrightChangeEvent;
        /// <summary>
        /// Enabling this while the checkbox is unchecked gives only one tick, which turns the timer
        /// off again and returns.
        /// </summary>
        public bool TimerEnabled
        {
            set
            {
                timer_AutoChangeColor.Enabled = value;
            }
            get
            {
                return timer_AutoChangeColor.Enabled;
            }
        }
        /// <summary>
        /// Changing the value raises CheckedChanged, which starts or stops the timer. The designer
        /// sets Checked before it subscribes the handler, so a new control starts with the box
        /// checked but the timer off.
        /// </summary>
        public bool AutoChange
        {
            set
            {
                this.checkBox_AutoChange.Checked = value;
            }
            get
            {
                return this.checkBox_AutoChange.Checked;
            }
        }
        /// <summary>
        /// Setting ScrollBar.Value raises no Scroll event, so nothing is sent to subscribers; a
        /// value outside Minimum..Maximum throws ArgumentOutOfRangeException.
        /// </summary>
        public int BrightInitializeValue
        {
            set
            {
                hScrollBar_brightScale.Value = value;
                label_brightScale.Text = hScrollBar_brightScale.Value.ToString();
            }
        }
        private Color _currentDisColor = Color.Red;
        private int _currentColor = 0;
        private Dictionary<int, RadioButton> dicColorAuto;

        /// <summary>
        /// The getter works from the index, not from _currentDisColor. Index 1 gives Color.Green,
        /// and any index outside 0..6 gives Red.
        /// </summary>
        public Color CurrentDisColor
        {
            get
            {
                if (_currentColor == 0)
                {
                    return Color.Red;
                }
                else if (_currentColor == 1)
                {
                    return Color.Green;
                }
                else if (_currentColor == 2)
                {
                    return Color.Blue;
                }
                else if (_currentColor == 3)
                {
                    return Color.Cyan;
                }
                else if (_currentColor == 4)
                {
                    return Color.Yellow;
                }
                else if (_currentColor == 5)
                {
                    return Color.Fuchsia;
                }
                else if (_currentColor == 6)
                {
                    return Color.White;
                }
                else return Color.Red;
            }
            set
            {
                _currentDisColor = value;
                // Color equality compares names as well as ARGB, so Color.FromArgb(255, 0, 0)
                // matches none of these branches. It is still stored, but the index and the
                // checked button stay as they were.
                if (_currentDisColor == Color.Red)
                {
                    // Setting Checked in code raises no Click, so this sends no color and leaves
                    // auto mode alone.
                    this.radioButton_Red.Checked = true;
                    _currentColor = 0;
                }
                if (_currentDisColor == Color.Green || _currentDisColor == Color.Lime)
                {
                    this.radioButton_Lime.Checked = true;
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


        public UC_DisplayViewBig()
        {
            InitializeComponent();
            
            dicColorAuto = new Dictionary<int, RadioButton>();
            dicColorAuto.Add(0, radioButton_Red);
            dicColorAuto.Add(1, radioButton_Lime);
            dicColorAuto.Add(2, radioButton_Blue);
            dicColorAuto.Add(3, radioButton_Cyan);
            dicColorAuto.Add(4, radioButton_Yellow);
            dicColorAuto.Add(5, radioButton_Fuchsia);
            dicColorAuto.Add(6, radioButton_White);
            // The interval is also updated when the value changes by arrow or wheel, not only on
            // key release; the KeyEventArgs argument is passed as null.
            numericUpDown_TimerInteval.ValueChanged += delegate { numericUpDown_TimerInteval_KeyUp(numericUpDown_TimerInteval, null); };
        }


        public override void UpLoadLan()
        {
            base.UpLoadLan();
        }

        private void radioButton_White_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void checkBox_AutoChange_CheckedChanged(object sender, EventArgs e)
        {
            if (this.checkBox_AutoChange.Checked)
            {
                // The first tick, one interval later, sends red.
                _currentColor = 0;//开始便为红色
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
               timer_AutoChangeColor.Interval = 3000;
           }
           else
           {
               // Converts seconds to the timer's milliseconds, for example 3 gives 3000 and 60
               // gives 60000.
               timer_AutoChangeColor.Interval = (int)this.numericUpDown_TimerInteval.Value * 1000;
           }
        }

        private void hScrollBar_brightScale_Scroll(object sender, ScrollEventArgs e)
        {
            // The label tracks every scroll step, but subscribers are told only once the drag
            // ends.
            label_brightScale.Text = hScrollBar_brightScale.Value.ToString();

            if (e.Type == ScrollEventType.EndScroll)
            {
                if (this.BrightChangeEvent != null)
                {
                    BrightChangeEvent(hScrollBar_brightScale.Value);
                    //下发亮度后再下发一个颜色
                    if (this.DisplayColorEvent != null)
                    {
                        // Uses the checked button if there is one, otherwise the button at the
                        // current index. The color goes out only when BrightChangeEvent also has
                        // subscribers.
                        DisplayColorEvent((dicColorAuto.Values.FirstOrDefault(r => r.Checked) ?? dicColorAuto[_currentColor]).BackColor);
                    }
                }
            }
        }

        private void timer_AutoChangeColor_Tick(object sender, EventArgs e)
        {
            timer_AutoChangeColor.Enabled = false;//关闭定时器，防止下发时间过长定时器又起，造成多次发送            
            if (!this.checkBox_AutoChange.Checked)
            {
                return;//校验框取消则停止切换
            }
            // After this step the index already names the next color, so CurrentDisColor reports
            // that color until the next tick. For example, a tick at index 6 sends White and wraps
            // the index to 0.
            dicColorAuto[_currentColor].Checked = true;
            
            if (this.DisplayColorEvent != null)
            {
                DisplayColorEvent(dicColorAuto[_currentColor].BackColor);
            }
            _currentColor++;
            if (_currentColor > 6)
            {
                _currentColor = 0;
            }
            timer_AutoChangeColor.Enabled = true;
        }

        private void radioButton_White_Click(object sender, EventArgs e)
        {

            // Unchecking stops the timer through checkBox_AutoChange_CheckedChanged.
            checkBox_AutoChange.Checked = false;
            if (DisplayColorEvent != null)
            {
                // Each button's Tag holds its own index, so later ticks or a scroll end refer back
                // to this color. The index is updated only when DisplayColorEvent has subscribers.
                _currentColor = int.Parse((sender as RadioButton).Tag.ToString());
                DisplayColorEvent((sender as RadioButton).BackColor);
            }

        }

    }
}
