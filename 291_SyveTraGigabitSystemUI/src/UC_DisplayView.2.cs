/*
 * Implements a WinForms control for choosing one of seven display colors, setting a brightness
 * percentage, and optionally cycling the colors on a timer, with choices reported through
 * DisplayColorEvent and BrightChangeEvent. The index _currentColor (0–6) ties everything together:
 * clicks, the CurrentDisColor property, the brightness handler and the timer tick all read or
 * write it, and dicColorAuto turns it into the radio button whose BackColor is sent. Turning auto
 * change on resets the index to 0 and starts the timer. Each tick then shows the indexed color and
 * advances the index, wrapping from 6 to 0.
 */
using System;
using System.ComponentModel;
using System.Drawing;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 显示设置页面
    /// </summary>
    public class UC_DisplayView : UC_Master
    {
        /// <summary>
        /// Holds the last value given to the CurrentDisColor setter; the getter ignores it and
        /// derives the color from _currentColor instead.
        /// </summary>
        private Color _currentDisColor = System.Drawing.Color.Red;
        /// <summary>
        /// While auto change runs this points to the next color to show, not the one on screen,
        /// because each tick increments it after showing.
        /// </summary>
        private int _currentColor = 0;//当前色：0 红，1 绿 2 蓝 3 青 4 黄 5 品 6 白
        /// <summary>
        /// Keys 0–6 match the radio buttons' Tag strings, so an index parsed from a Tag can be
        /// looked up here.
        /// </summary>
        private System.Collections.Generic.Dictionary<int, System.Windows.Forms.RadioButton> dicColorAuto;

        /// <summary>
        /// 颜色改变事件
        /// </summary>
        public event DisplayColorEventHandler DisplayColorEvent;
        /// <summary>
        /// Subscribers receive a radio button's BackColor, not a value taken from _currentColor
        /// directly.
        /// </summary>
        public delegate void DisplayColorEventHandler(Color color);
        /// <summary>
        /// 亮度改变事件
        /// </summary>
        public event BrightChangeEventHandler BrightChangeEvent;
        /// <summary>
        /// 亮度改变事件
        /// </summary>
        /// <param name="brightValue">亮度大小</param>
        public delegate void BrightChangeEventHandler(int brightValue);
        /// <summary>
        /// 自动变色定时器是否启动
        /// </summary>
        public bool TimerEnabled
        {
            // The tick handler does nothing while the auto change box is unchecked, so enabling
            // the timer here alone shows no colors.
            get
            {
                return this.timer_AutoChangeColor.Enabled;
            }
            set { timer_AutoChangeColor.Enabled = value; }

        }

        /// <summary>
        /// Assigning a different value raises CheckedChanged, which resets the index and starts or
        /// stops the timer.
        /// </summary>
        public bool AutoChange
        {
            get { return checkBox_AutoChange.Checked; }
            set { checkBox_AutoChange.Checked = value; }
        }

        /// <summary>
        /// 初始化亮度显示
        /// </summary>
        public int BrightInitializeValue
        {
            // ScrollBar.Value throws ArgumentOutOfRangeException outside Minimum..Maximum (here
            // the defaults 0..100). A programmatic set raises no Scroll, so no brightness event is
            // sent and the label must be updated by hand.
            set
            {
                hScrollBar_brightScale.Value = value;
                label_brightScale.Text = hScrollBar_brightScale.Value.ToString();
            }
        }
        /// <summary>
        /// 当前显示颜色
        /// </summary>
        public Color CurrentDisColor
        {
            // Maps the index to a color, for example 3 gives Cyan; any index outside 0–6 falls
            // back to Red.
            get
            {
                if (_currentColor == 0)
                {
                    return System.Drawing.Color.Red;
                }
                else if (_currentColor == 1)
                {
                    return System.Drawing.Color.Lime;
                }
                else if (_currentColor == 2)
                {
                    return System.Drawing.Color.Blue;
                }
                else if (_currentColor == 3)
                {
                    return System.Drawing.Color.Cyan;
                }
                else if (_currentColor == 4)
                {
                    return System.Drawing.Color.Yellow;
                }
                else if (_currentColor == 5)
                {
                    return System.Drawing.Color.Fuchsia;
                }
                else if (_currentColor == 6)
                {
                    return System.Drawing.Color.White;
                }
                else return System.Drawing.Color.Red;
            }
            // Setting Checked does not raise Click, so this updates the index and button without
            // raising DisplayColorEvent. Color equality also compares names, so a red built with
            // FromArgb matches nothing and leaves the index unchanged.
            set
            {
                _currentDisColor = value;
                if (_currentDisColor == Color.Red)
                {
                    this.radioButton_Red.Checked = true;
                    _currentColor = 0;
                }
                // Green and Lime both select index 1, but the getter then returns Lime.
                if ((_currentDisColor == Color.Green) || (_currentDisColor == Color.Lime))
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

        /// <summary>
        /// 初始化
        /// </summary>
        public UC_DisplayView()
        {
            // Must run first, because the buttons stored in dicColorAuto are created inside
            // InitializeComponent.
            InitializeComponent();
            dicColorAuto = new System.Collections.Generic.Dictionary<int, System.Windows.Forms.RadioButton>();
            dicColorAuto.Add(0, this.radioButton_Red);
            dicColorAuto.Add(1, this.radioButton_Lime);
            dicColorAuto.Add(2, this.radioButton_Blue);
            dicColorAuto.Add(3, this.radioButton_Cyan);
            dicColorAuto.Add(4, this.radioButton_Yellow);
            dicColorAuto.Add(5, this.radioButton_Fuchsia);
            dicColorAuto.Add(6, this.radioButton_White);

        }
        /// <summary>
        /// 更新语言
        /// </summary>
        public override void UpLoadLan()
        {
            base.UpLoadLan();
        }

        /// <summary>
        /// 颜色选择事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void radioButton_Red_Click(object sender, EventArgs e)
        {
            // Handles Click for all seven buttons. Unchecking auto change stops the timer through
            // CheckedChanged, so a manual pick ends cycling.
            checkBox_AutoChange.Checked = false;
            // The index is only updated when a subscriber exists; with none, _currentColor keeps
            // its old value.
            if (this.DisplayColorEvent != null)
            {
                // Tags are "0" through "6", so the parsed value is a valid dictionary key.
                this._currentColor = int.Parse((sender as System.Windows.Forms.RadioButton).Tag.ToString());
                this.DisplayColorEvent((sender as System.Windows.Forms.RadioButton).BackColor);
            }
        }
        /// <summary>
        /// 亮度值变化
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void hScrollBar_brightScale_ValueChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// 是否自动改变颜色
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void checkBox_AutoChange_CheckedChanged(object sender, EventArgs e)
        {
            // Resetting to 0 makes the first tick, one full interval later, show red.
            if (checkBox_AutoChange.Checked)
            {
                _currentColor = 0;
                this.timer_AutoChangeColor.Enabled = true;
            }
            else
            {
                this.timer_AutoChangeColor.Enabled = false;
            }
        }
        /// <summary>
        /// 定时器间隔改变
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void numericUpDown_TimerInteval_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Also called from the ValueChanged lambda with null event args, which this method
            // never reads.
            if (string.IsNullOrEmpty(numericUpDown_TimerInteval.Value.ToString()))

            {
                this.timer_AutoChangeColor.Interval = 3000;
            }
            else
            {
                // Converts seconds to milliseconds: the default 3 gives 3000, and the 1–60 range
                // gives 1000–60000.
                this.timer_AutoChangeColor.Interval = ((int)numericUpDown_TimerInteval.Value) * 1000;
            }

        }

        /// <summary>
        /// 亮度滚动条滑停
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void hScrollBar_brightScale_Scroll(object sender, System.Windows.Forms.ScrollEventArgs e)
        {
            // The label follows every scroll step, but events are raised only once the thumb is
            // released.
            this.label_brightScale.Text = this.hScrollBar_brightScale.Value.ToString();
            if (e.Type == System.Windows.Forms.ScrollEventType.EndScroll)
            {
                if (this.BrightChangeEvent != null)
                {
                    // The color is sent again after the brightness, but only when a brightness
                    // subscriber exists.
                    this.BrightChangeEvent(hScrollBar_brightScale.Value);
                    if (this.DisplayColorEvent != null)
                    {
                        // Starts from the indexed button, then prefers whichever button is
                        // checked. During auto change the index already points ahead, so the
                        // checked button is the one actually on screen.
                        System.Windows.Forms.RadioButton shown = dicColorAuto[_currentColor];
                        foreach (System.Windows.Forms.RadioButton rb in dicColorAuto.Values)
                        {
                            if (rb.Checked)
                            {
                                shown = rb;
                            }
                        }
                        this.DisplayColorEvent(shown.BackColor);
                    }
                }
            }
        }

        /// <summary>
        /// The dictionary lookups rely on _currentColor staying within 0–6, which the wrap below
        /// keeps.
        /// </summary>
        private void timer_AutoChangeColor_Tick(object sender, EventArgs e)
        {
            if (!this.AutoChange)
            {
                return;
            }
            // Stopping and restarting the timer around the work makes the next tick wait a full
            // interval from this point.
            this.timer_AutoChangeColor.Enabled = false;
            if (!this.checkBox_AutoChange.Checked)
            {
                return;
            }
            // Checking one button unchecks its siblings. No Click is raised, so the auto change
            // box stays checked.
            dicColorAuto[_currentColor].Checked = true;
            if (this.DisplayColorEvent != null)
            {
                this.DisplayColorEvent(dicColorAuto[_currentColor].BackColor);
            }
            // Advances through red, lime, blue, cyan, yellow, fuchsia, white; after 6 it becomes 7
            // and wraps to 0.
            _currentColor++;
            if (_currentColor > 6)
            {
                _currentColor = 0;
            }
            this.timer_AutoChangeColor.Enabled = true;
        }

        /// <summary>
        /// Disposing components also disposes the timer, since the timer was created inside that
        /// container.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary>
        /// Owns the auto change timer so that Dispose can release it.
        /// </summary>
        private IContainer components = null;
        private System.Windows.Forms.Label label_brightScale;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.HScrollBar hScrollBar_brightScale;
        private System.Windows.Forms.Label label_brightness;
        private System.Windows.Forms.RadioButton radioButton_White;
        private System.Windows.Forms.RadioButton radioButton_Fuchsia;
        private System.Windows.Forms.RadioButton radioButton_Yellow;
        private System.Windows.Forms.RadioButton radioButton_Cyan;
        private System.Windows.Forms.RadioButton radioButton_Blue;
        private System.Windows.Forms.RadioButton radioButton_Lime;
        private System.Windows.Forms.RadioButton radioButton_Red;
        private System.Windows.Forms.CheckBox checkBox_AutoChange;
        private System.Windows.Forms.NumericUpDown numericUpDown_TimerInteval;
        private System.Windows.Forms.Label label_TimerAfterName;
        private System.Windows.Forms.Label label_TimerBeforeName;
        private System.Windows.Forms.Timer timer_AutoChangeColor;

        /// <summary> 
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.label_brightScale = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.hScrollBar_brightScale = new System.Windows.Forms.HScrollBar();
            this.label_brightness = new System.Windows.Forms.Label();
            this.radioButton_White = new System.Windows.Forms.RadioButton();
            this.radioButton_Fuchsia = new System.Windows.Forms.RadioButton();
            this.radioButton_Yellow = new System.Windows.Forms.RadioButton();
            this.radioButton_Cyan = new System.Windows.Forms.RadioButton();
            this.radioButton_Blue = new System.Windows.Forms.RadioButton();
            this.radioButton_Lime = new System.Windows.Forms.RadioButton();
            this.radioButton_Red = new System.Windows.Forms.RadioButton();
            this.checkBox_AutoChange = new System.Windows.Forms.CheckBox();
            this.numericUpDown_TimerInteval = new System.Windows.Forms.NumericUpDown();
            this.label_TimerAfterName = new System.Windows.Forms.Label();
            this.label_TimerBeforeName = new System.Windows.Forms.Label();
            this.timer_AutoChangeColor = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_TimerInteval)).BeginInit();
            this.SuspendLayout();
            // 
            // label_brightScale
            // 
            this.label_brightScale.AutoSize = true;
            this.label_brightScale.Location = new System.Drawing.Point(385, 52);
            this.label_brightScale.Name = "label_brightScale";
            this.label_brightScale.Size = new System.Drawing.Size(17, 12);
            this.label_brightScale.TabIndex = 44;
            this.label_brightScale.Text = "50";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(408, 52);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(11, 12);
            this.label3.TabIndex = 43;
            this.label3.Text = "%";
            // 
            // hScrollBar_brightScale
            // 
            this.hScrollBar_brightScale.LargeChange = 1;
            this.hScrollBar_brightScale.Location = new System.Drawing.Point(86, 48);
            this.hScrollBar_brightScale.Name = "hScrollBar_brightScale";
            this.hScrollBar_brightScale.Size = new System.Drawing.Size(296, 20);
            this.hScrollBar_brightScale.TabIndex = 41;
            this.hScrollBar_brightScale.TabStop = true;
            this.hScrollBar_brightScale.Value = 50;
            this.hScrollBar_brightScale.Scroll += new System.Windows.Forms.ScrollEventHandler(this.hScrollBar_brightScale_Scroll);
            this.hScrollBar_brightScale.ValueChanged += new System.EventHandler(this.hScrollBar_brightScale_ValueChanged);
            // 
            // label_brightness
            // 
            this.label_brightness.AutoEllipsis = true;
            this.label_brightness.Location = new System.Drawing.Point(3, 52);
            this.label_brightness.Name = "label_brightness";
            this.label_brightness.Size = new System.Drawing.Size(80, 20);
            this.label_brightness.TabIndex = 42;
            this.label_brightness.Text = "亮度：";
            // 
            // radioButton_White
            // 
            this.radioButton_White.AutoEllipsis = true;
            this.radioButton_White.BackColor = System.Drawing.Color.White;
            this.radioButton_White.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.radioButton_White.Location = new System.Drawing.Point(329, 19);
            this.radioButton_White.Name = "radioButton_White";
            this.radioButton_White.Size = new System.Drawing.Size(40, 20);
            this.radioButton_White.TabIndex = 34;
            this.radioButton_White.Tag = "6";
            this.radioButton_White.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.radioButton_White.UseVisualStyleBackColor = false;
            this.radioButton_White.Click += new System.EventHandler(this.radioButton_Red_Click);
            // 
            // radioButton_Fuchsia
            // 
            this.radioButton_Fuchsia.AutoEllipsis = true;
            this.radioButton_Fuchsia.BackColor = System.Drawing.Color.Fuchsia;
            this.radioButton_Fuchsia.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.radioButton_Fuchsia.Location = new System.Drawing.Point(275, 19);
            this.radioButton_Fuchsia.Name = "radioButton_Fuchsia";
            this.radioButton_Fuchsia.Size = new System.Drawing.Size(40, 20);
            this.radioButton_Fuchsia.TabIndex = 35;
            this.radioButton_Fuchsia.Tag = "5";
            this.radioButton_Fuchsia.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.radioButton_Fuchsia.UseVisualStyleBackColor = false;
            this.radioButton_Fuchsia.Click += new System.EventHandler(this.radioButton_Red_Click);
            // 
            // radioButton_Yellow
            // 
            this.radioButton_Yellow.AutoEllipsis = true;
            this.radioButton_Yellow.BackColor = System.Drawing.Color.Yellow;
            this.radioButton_Yellow.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.radioButton_Yellow.Location = new System.Drawing.Point(221, 19);
            this.radioButton_Yellow.Name = "radioButton_Yellow";
            this.radioButton_Yellow.Size = new System.Drawing.Size(40, 20);
            this.radioButton_Yellow.TabIndex = 36;
            this.radioButton_Yellow.Tag = "4";
            this.radioButton_Yellow.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.radioButton_Yellow.UseVisualStyleBackColor = false;
            this.radioButton_Yellow.Click += new System.EventHandler(this.radioButton_Red_Click);
            // 
            // radioButton_Cyan
            // 
            this.radioButton_Cyan.AutoEllipsis = true;
            this.radioButton_Cyan.BackColor = System.Drawing.Color.Cyan;
            this.radioButton_Cyan.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.radioButton_Cyan.Location = new System.Drawing.Point(167, 19);
            this.radioButton_Cyan.Name = "radioButton_Cyan";
            this.radioButton_Cyan.Size = new System.Drawing.Size(40, 20);
            this.radioButton_Cyan.TabIndex = 37;
            this.radioButton_Cyan.Tag = "3";
            this.radioButton_Cyan.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.radioButton_Cyan.UseVisualStyleBackColor = false;
            this.radioButton_Cyan.Click += new System.EventHandler(this.radioButton_Red_Click);
            // 
            // radioButton_Blue
            // 
            this.radioButton_Blue.AutoEllipsis = true;
            this.radioButton_Blue.BackColor = System.Drawing.Color.Blue;
            this.radioButton_Blue.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.radioButton_Blue.Location = new System.Drawing.Point(113, 19);
            this.radioButton_Blue.Name = "radioButton_Blue";
            this.radioButton_Blue.Size = new System.Drawing.Size(40, 20);
            this.radioButton_Blue.TabIndex = 38;
            this.radioButton_Blue.Tag = "2";
            this.radioButton_Blue.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.radioButton_Blue.UseVisualStyleBackColor = false;
            this.radioButton_Blue.Click += new System.EventHandler(this.radioButton_Red_Click);
            // 
            // radioButton_Lime
            // 
            this.radioButton_Lime.AutoEllipsis = true;
            this.radioButton_Lime.BackColor = System.Drawing.Color.Lime;
            this.radioButton_Lime.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.radioButton_Lime.Location = new System.Drawing.Point(59, 19);
            this.radioButton_Lime.Name = "radioButton_Lime";
            this.radioButton_Lime.Size = new System.Drawing.Size(40, 20);
            this.radioButton_Lime.TabIndex = 39;
            this.radioButton_Lime.Tag = "1";
            this.radioButton_Lime.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.radioButton_Lime.UseVisualStyleBackColor = false;
            this.radioButton_Lime.Click += new System.EventHandler(this.radioButton_Red_Click);
            // 
            // radioButton_Red
            // 
            this.radioButton_Red.AutoEllipsis = true;
            this.radioButton_Red.BackColor = System.Drawing.Color.Red;
            this.radioButton_Red.Checked = true;
            this.radioButton_Red.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.radioButton_Red.Location = new System.Drawing.Point(5, 19);
            this.radioButton_Red.Name = "radioButton_Red";
            this.radioButton_Red.Size = new System.Drawing.Size(40, 20);
            this.radioButton_Red.TabIndex = 40;
            this.radioButton_Red.TabStop = true;
            this.radioButton_Red.Tag = "0";
            this.radioButton_Red.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.radioButton_Red.UseVisualStyleBackColor = false;
            this.radioButton_Red.Click += new System.EventHandler(this.radioButton_Red_Click);
            // 
            // checkBox_AutoChange
            // 
            this.checkBox_AutoChange.AutoEllipsis = true;
            this.checkBox_AutoChange.Location = new System.Drawing.Point(5, 76);
            this.checkBox_AutoChange.Name = "checkBox_AutoChange";
            this.checkBox_AutoChange.Size = new System.Drawing.Size(148, 30);
            this.checkBox_AutoChange.TabIndex = 33;
            this.checkBox_AutoChange.Text = "自动切换";
            this.checkBox_AutoChange.UseVisualStyleBackColor = true;
            this.checkBox_AutoChange.CheckedChanged += new System.EventHandler(this.checkBox_AutoChange_CheckedChanged);
            // 
            // numericUpDown_TimerInteval
            // 
            this.numericUpDown_TimerInteval.Location = new System.Drawing.Point(245, 80);
            this.numericUpDown_TimerInteval.Maximum = new decimal(new int[] {
            60,
            0,
            0,
            0});
            this.numericUpDown_TimerInteval.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_TimerInteval.Name = "numericUpDown_TimerInteval";
            this.numericUpDown_TimerInteval.Size = new System.Drawing.Size(48, 21);
            this.numericUpDown_TimerInteval.TabIndex = 32;
            this.numericUpDown_TimerInteval.Value = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.numericUpDown_TimerInteval.KeyUp += new System.Windows.Forms.KeyEventHandler(this.numericUpDown_TimerInteval_KeyUp);
            this.numericUpDown_TimerInteval.ValueChanged += (s, ev) => this.numericUpDown_TimerInteval_KeyUp(s, null);
            // 
            // label_TimerAfterName
            // 
            this.label_TimerAfterName.AutoEllipsis = true;
            this.label_TimerAfterName.Location = new System.Drawing.Point(299, 76);
            this.label_TimerAfterName.Name = "label_TimerAfterName";
            this.label_TimerAfterName.Size = new System.Drawing.Size(146, 30);
            this.label_TimerAfterName.TabIndex = 30;
            this.label_TimerAfterName.Text = "秒切换(1-60秒)";
            this.label_TimerAfterName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_TimerBeforeName
            // 
            this.label_TimerBeforeName.AutoEllipsis = true;
            this.label_TimerBeforeName.Location = new System.Drawing.Point(167, 76);
            this.label_TimerBeforeName.Name = "label_TimerBeforeName";
            this.label_TimerBeforeName.Size = new System.Drawing.Size(72, 30);
            this.label_TimerBeforeName.TabIndex = 31;
            this.label_TimerBeforeName.Text = "间隔";
            this.label_TimerBeforeName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // timer_AutoChangeColor
            // 
            this.timer_AutoChangeColor.Interval = 3000;
            this.timer_AutoChangeColor.Tick += new System.EventHandler(this.timer_AutoChangeColor_Tick);
            // 
            // UC_DisplayView
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.label_brightScale);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.hScrollBar_brightScale);
            this.Controls.Add(this.label_brightness);
            this.Controls.Add(this.radioButton_White);
            this.Controls.Add(this.radioButton_Fuchsia);
            this.Controls.Add(this.radioButton_Yellow);
            this.Controls.Add(this.radioButton_Cyan);
            this.Controls.Add(this.radioButton_Blue);
            this.Controls.Add(this.radioButton_Lime);
            this.Controls.Add(this.radioButton_Red);
            this.Controls.Add(this.checkBox_AutoChange);
            this.Controls.Add(this.numericUpDown_TimerInteval);
            this.Controls.Add(this.label_TimerAfterName);
            this.Controls.Add(this.label_TimerBeforeName);
            this.Name = "UC_DisplayView";
            this.Size = new System.Drawing.Size(448, 110);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_TimerInteval)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
