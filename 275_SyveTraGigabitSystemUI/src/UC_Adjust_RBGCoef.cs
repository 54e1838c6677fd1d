/*
 * Builds a user control that adjusts red, green and blue coefficients, each with a horizontal
 * scroll bar paired with a numeric box, where the bar holds the coefficient times 1000. Init must
 * be called once before use: it sets the box range, wires wheel, focus and scroll handlers, and
 * loads the starting coefficients. Both directions of syncing go through
 * HScrollBar_InLight_Scroll, and the _numericUpDownChange flag tells it which way to copy.
 * GetAdjustRange returns the current red, green and blue values rounded to the step's decimal
 * places.
 */
using System;
using System.ComponentModel;
using System.Resources;
using System.Windows.Forms;

namespace SyveTra.GigabitSystem.UI
{
    public partial class UC_Adjust_RBGCoef : UserControl
    {
        /// <summary>
        /// true表示是因为NumericUpDown事件而进入scroll事件
        /// 此时不需要在scroll事件中设置nmup
        /// </summary>
        private bool _numericUpDownChange = false;
        /// <summary>
        /// 红绿蓝初始系数值
        /// </summary>
        private Tuple<double, double, double> _initAdjustCoef = new Tuple<double, double, double>(1, 1, 1);
        /// <summary>
        /// Only builds the controls; the ranges, handlers and initial values are applied later by
        /// Init.
        /// </summary>
        public UC_Adjust_RBGCoef()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 设置调节范围
        /// </summary>
        /// <param name="min"></param>
        /// <param name="max"></param>
        private void SetRange(decimal min, decimal max)
        {
            // The boxes take the caller's range, but the bars' minimum is always 100, so the
            // lowest value a bar can produce is 0.1.
            numericUpDown_blueLumInLight.Minimum = numericUpDown_greenLumInLight.Minimum
                = numericUpDown_redLumInLight.Minimum = min;

            numericUpDown_blueLumInLight.Maximum = numericUpDown_greenLumInLight.Maximum
                = numericUpDown_redLumInLight.Maximum = max;

            // The bars' maximum is left alone here; it is 1500 from the designer until
            // SetAdjustAccuracy changes it.
            hScrollBar_blueInLight.Minimum = hScrollBar_greenInLight.Minimum = hScrollBar_redInLight.Minimum = 100;
        }



        /// <summary>
        /// 获取红绿蓝调整范围
        /// </summary>
        /// <returns></returns>
        internal Tuple<double, double, double> GetAdjustRange()
        {
            // Rounds each box value to the decimal places of its step; decimal Math.Round rounds
            // halves to even, so 1.25 with step 0.1 gives 1.2.
            return new Tuple<double,double,double>(
                (double)Math.Round(numericUpDown_redLumInLight.Value, GetDecimalNum((double)numericUpDown_redLumInLight.Increment)),
                (double)Math.Round(numericUpDown_greenLumInLight.Value, GetDecimalNum((double)numericUpDown_greenLumInLight.Increment)),
                (double)Math.Round(numericUpDown_blueLumInLight.Value, GetDecimalNum((double)numericUpDown_blueLumInLight.Increment)));
        }
        /// <summary>
        /// 设置调整精度
        /// </summary>
        /// <param name="accuracy"></param>
        internal void SetAdjustAccuracy(double accuracy)
        {
            // One step size is shared by all three boxes, and each box shows as many decimals as
            // the step has.
            numericUpDown_redLumInLight.Increment = numericUpDown_greenLumInLight.Increment
                = numericUpDown_blueLumInLight.Increment = (decimal)accuracy;

            numericUpDown_redLumInLight.DecimalPlaces
                = GetDecimalNum((double)numericUpDown_redLumInLight.Increment);

            numericUpDown_greenLumInLight.DecimalPlaces
                = GetDecimalNum((double)numericUpDown_greenLumInLight.Increment);

            numericUpDown_blueLumInLight.DecimalPlaces
                = GetDecimalNum((double)numericUpDown_blueLumInLight.Increment);

            // With accuracy 0.1 the bar step is 100 and the maximum becomes 1600; a user can only
            // scroll to Maximum minus LargeChange plus 1, which is 1501. With a step of 1
            // (accuracy 0.001) the maximum stays 1500.
            hScrollBar_blueInLight.Maximum = hScrollBar_greenInLight.Maximum = hScrollBar_redInLight.Maximum
                = 1500 + (((int)(1000 * accuracy)).Equals(1) ? 0 : (int)(1000 * accuracy));

            hScrollBar_blueInLight.SmallChange = hScrollBar_blueInLight.LargeChange
                = hScrollBar_greenInLight.SmallChange = hScrollBar_greenInLight.LargeChange
                = hScrollBar_redInLight.SmallChange = hScrollBar_redInLight.LargeChange
                = (int)(1000 * accuracy);
        }
        /// <summary>
        /// 初始化控件信息
        /// </summary>
        internal void Init(decimal min,decimal max)
        {
            // The range must be set before InitHScrollBar, because assigning a box Value outside
            // Minimum and Maximum throws.
            SetRange(min, max);
            //加入鼠标移动方法
            numericUpDown_redLumInLight.MouseWheel += new MouseEventHandler(numericUpDown_MouseWheel);
            numericUpDown_greenLumInLight.MouseWheel += new MouseEventHandler(numericUpDown_MouseWheel);
            numericUpDown_blueLumInLight.MouseWheel += new MouseEventHandler(numericUpDown_MouseWheel);
            //加入失去焦点方法
            numericUpDown_redLumInLight.Leave += new EventHandler(numericUpDown_Leave);
            numericUpDown_greenLumInLight.Leave += new EventHandler(numericUpDown_Leave);
            numericUpDown_blueLumInLight.Leave += new EventHandler(numericUpDown_Leave);
            //初始化滑动条inLight
            hScrollBar_redInLight.Scroll += (o, e) =>
                {
                    HScrollBar_InLight_Scroll(hScrollBar_redInLight,
                        numericUpDown_redLumInLight);
                };
            hScrollBar_greenInLight.Scroll += (o, e) =>
            {
                HScrollBar_InLight_Scroll(hScrollBar_greenInLight,
                    numericUpDown_greenLumInLight);
            };
            hScrollBar_blueInLight.Scroll += (o, e) =>
            {
                HScrollBar_InLight_Scroll(hScrollBar_blueInLight,
                    numericUpDown_blueLumInLight);
            };
            // Leaves the boxes editable, so values can be typed as well as stepped.
            numericUpDown_greenLumInLight.ReadOnly = numericUpDown_blueLumInLight.ReadOnly
                = numericUpDown_redLumInLight.ReadOnly =  false;
            //初始化全亮度系数
            InitHScrollBar(_initAdjustCoef);
        }
        /// <summary>
        /// 初始化滑动条
        /// </summary>
        /// <param name="gammaAdjust">红、绿、蓝的亮度调整值</param>
        internal void InitHScrollBar(Tuple<double, double, double> gammaAdjust)
        {
                //红色
            hScrollBar_redInLight.Value = (int)(gammaAdjust.Item1 * 1000);
            // Each bar is set first and then its box; a changed box value raises ValueChanged,
            // which copies the box back onto the bar with clamping. Coefficient 1.0 gives bar
            // value 1000. A bar value outside the bar's range throws.
            numericUpDown_redLumInLight.Value = (decimal)gammaAdjust.Item1;
                //绿色
            hScrollBar_greenInLight.Value = (int)(gammaAdjust.Item2 * 1000);
            numericUpDown_greenLumInLight.Value = (decimal)gammaAdjust.Item2;

                //蓝色
            hScrollBar_blueInLight.Value = (int)(gammaAdjust.Item3 * 1000);
            numericUpDown_blueLumInLight.Value = (decimal)gammaAdjust.Item3;
        }
        /// <summary>
        /// 获取小数点位数
        /// </summary>
        /// <param name="num"></param>
        /// <returns></returns>
        private int GetDecimalNum(double num)
        {
            // Multiplies by growing powers of ten until the result is a whole number and returns
            // that power; 0.25 gives 2 and 2 gives 0.
            int decimalNum = 0;
            double calcul=0;
            do
            {
                calcul = num * Math.Pow(10, decimalNum);

                if ((int)calcul == calcul)
                    break;
            } while (++decimalNum < int.MaxValue-1) ;

            return decimalNum;
        }
        /// <summary>
        /// 使用滑动条调节全图亮度
        /// </summary>
        /// <param name="hScrollBar"></param>
        /// <param name="numericUpDown"></param>
        internal void HScrollBar_InLight_Scroll(HScrollBar hScrollBar,NumericUpDown numericUpDown)
        {
            // When a box change started the call, the box value times 1000 is clamped into the
            // bar's range, so a box value of 0.05 puts the bar at 100. Setting the bar's Value in
            // code does not raise its Scroll event, so this does not loop.
            if (_numericUpDownChange)
            {
                // The flag is cleared at once so the next user scroll copies the bar into the box.
                _numericUpDownChange = false;
                int iValue = 0;
                iValue = Math.Max(hScrollBar.Minimum, Math.Min(hScrollBar.Maximum, (int)(numericUpDown.Value * 1000)));
                hScrollBar.Value = iValue;
            }
            else
            {
                int decimalNum = GetDecimalNum((double)numericUpDown.Increment);
                // Slider value 1234 with a step of 0.01 gives 1.234 rounded to 1.23; the result is
                // capped at the box maximum and raised to its minimum.
                decimal value =
                    Math.Round((decimal)hScrollBar.Value / 1000, decimalNum);
                numericUpDown.Value = (value > numericUpDown.Maximum) ? numericUpDown.Maximum
                    : (value < numericUpDown.Minimum) ? numericUpDown.Minimum : value;
            }
        }
        /// <summary>
        /// NumericUpDown滚动事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        internal void numericUpDown_MouseWheel(object sender, MouseEventArgs e)
        {
            // Marking the wheel event handled stops the box from stepping its value when the mouse
            // wheel turns over it.
            HandledMouseEventArgs exp = e as HandledMouseEventArgs;
            if (exp != null)
                exp.Handled = true;
        }
        /// <summary>
        /// NumericUpDown失去焦点事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        internal void numericUpDown_Leave(object sender, EventArgs e)
        {
            // When the shown text no longer matches the stored value on leaving, the text is
            // rewritten from that value.
            if ((sender as NumericUpDown).Text != (sender as NumericUpDown).Value.ToString())
            {
                (sender as NumericUpDown).Text = (sender as NumericUpDown).Value.ToString();
            }
        }

        private void numericUpDown_redLumInLight_ValueChanged(object sender, EventArgs e)
        {
            // Sets the flag before calling the shared handler so it copies box to bar rather than
            // bar to box.
            _numericUpDownChange = true;
            HScrollBar_InLight_Scroll(hScrollBar_redInLight,
                numericUpDown_redLumInLight);
        }

        private void numericUpDown_greenLumInLight_ValueChanged(object sender, EventArgs e)
        {
            _numericUpDownChange = true;
            HScrollBar_InLight_Scroll(hScrollBar_greenInLight,
                numericUpDown_greenLumInLight);
        }

        private void numericUpDown_blueLumInLight_ValueChanged(object sender, EventArgs e)
        {
            _numericUpDownChange = true;
            HScrollBar_InLight_Scroll(hScrollBar_blueInLight,
                numericUpDown_blueLumInLight);
        }
    }
}
