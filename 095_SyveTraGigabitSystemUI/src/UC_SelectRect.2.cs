/*
 * UC_SelectRect edits a rectangle through four numeric boxes (start X, start Y, width and height),
 * with an optional combo for picking the current sender device. Callers set the bounds through
 * MinAreaHW and MaxAreaHW, push values with SetAreaValue, which clamps them, and read the result
 * with GetAreaValue. Pressing Enter in any box or leaving it raises NumManualNotifyEvent. A user
 * choosing another sender raises CurrentSenderChangedEvent. The public setters that touch the
 * list, sender or values re-run themselves on the UI thread through Invoke. The _currentSender
 * field is shared by SetCurrentSender and the combo handler, so a selection made in code is not
 * reported back as a user change.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using Nova.Drawing;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.UI
{
    public class UC_SelectRect : UserControl
    {
        /// <summary>
        /// 手动输入事件
        /// </summary>
        public EventHandler NumManualNotifyEvent;

        /// <summary>
        /// 改变发送卡
        /// </summary>
        /// <param name="isTabChanged"></param>
        /// <param name="currentSender">索引</param>
        public delegate void CurrentSenderChangedHandler(bool isTabChanged, Int32 currentSender);

        /// <summary>
        /// 改变发送卡事件
        /// </summary>
        public CurrentSenderChangedHandler CurrentSenderChangedEvent;

        /// <summary>
        /// 修改文字使用
        /// </summary>
        public FontAdjuster _adjusterFontObj = new FontAdjuster();

        /// <summary>
        /// 将要設置到的启动卡(卡一)
        /// </summary>
        private int _currentSender = 0;

        /// <summary>
        /// The width and height boxes only adopt these limits when MinAreaHW is assigned. Until
        /// then their Minimum is the NumericUpDown default of 0.
        /// </summary>
        private System.Drawing.Size _minAreaHW = new System.Drawing.Size(128, 64);

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 区域的最小宽高
        /// </summary>
        public System.Drawing.Size MinAreaHW
        {
            get { return _minAreaHW; }
            set
            {
                // NumericUpDown raises its Value when the new Minimum is above it, so a box can
                // change when a larger minimum arrives.
                _minAreaHW = value;
                num_AreaWidth.Minimum = _minAreaHW.Width;
                num_AreaHeight.Minimum = _minAreaHW.Height;
            }
        }

        /// <summary>
        /// The designer sets every box's Maximum to 3840. Until MaxAreaHW is assigned, the height
        /// box accepts 3840 even though SetAreaValue clamps heights to this field's 1920.
        /// </summary>
        private System.Drawing.Size _maxAreaHW = new System.Drawing.Size(3840, 1920);

        /// <summary>
        /// 区域的最大宽高
        /// </summary>
        public System.Drawing.Size MaxAreaHW
        {
            get { return _maxAreaHW; }
            set
            {
                // The start boxes never get a maximum below 3840 horizontally or 1920 vertically.
                // For example, MaxAreaHW 7680x1080 gives StartX max 7680, StartY max 1920, width
                // max 7680 and height max 1080.
                _maxAreaHW = value;
                //StartX与StartY是全局进行设定的
                if (_maxAreaHW.Width > 3840)
                {
                    num_StartX.Maximum = _maxAreaHW.Width;
                }
                else
                {
                    num_StartX.Maximum = 3840;
                }
                if (_maxAreaHW.Height > 1920)
                {
                    num_StartY.Maximum = _maxAreaHW.Height;
                }
                else
                {
                    num_StartY.Maximum = 1920;
                }

                //长宽区域默认设置
                num_AreaWidth.Maximum = _maxAreaHW.Width;
                num_AreaHeight.Maximum = _maxAreaHW.Height;
            }
        }

        /// <summary>
        /// UC_SelectRect构造函数
        /// </summary>
        public UC_SelectRect()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 更新字体大小 
        /// </summary>
        /// <param name="font"></param>
        public void UpdateFont(Font font)
        {
            // The control is attached to the adjuster before the font is passed on, so the
            // adjuster can find the controls to update.
            _adjusterFontObj.Attach(this);
            _adjusterFontObj.UpdateFont(font);
        }

        /// <summary>
        /// 输入截取是否显示当前设备控件，输出窗口不显示
        /// </summary>
        /// <param name="isDispalySender">显示当前设备控件为true</param>
        public void Initialize(bool isDispalySender)
        {
            // The label and combo are shown or hidden together, so the sender row never appears
            // half-visible.
            lb_CurrentSender.Visible = isDispalySender;
            cmb_CurrentSender.Visible = isDispalySender;
        }

        /// <summary>
        /// 设置区域的值
        /// </summary>
        /// <param name="rect">区域的值</param>
        public void SetAreaValue(Rectangle rect)
        {
            // When called from another thread, the method re-enters itself on the UI thread
            // through Invoke. The caller blocks until the values are set.
            if (!this.InvokeRequired)
            {
                // If setting a box throws, the exception is only written to debug output, and the
                // boxes after it keep their old values.
                try
                {
                    //数值如果超出最大值则为最大值，如果小于最小值则为最小值
                    num_StartX.Value = GetValue(
                        (decimal)rect.X,
                        num_StartX.Minimum,
                        num_StartX.Maximum);
                    num_StartY.Value = GetValue(
                        (decimal)rect.Y,
                        num_StartY.Minimum,
                        num_StartY.Maximum);
                    // Size uses the _minAreaHW and _maxAreaHW fields rather than the boxes' own
                    // limits, while the start values use the boxes' limits. For example, a width
                    // of 5000 with a maximum of 3840 becomes 3840.
                    num_AreaWidth.Value = GetValue(
                        (decimal)rect.Width,
                        (decimal)_minAreaHW.Width,
                        (decimal)_maxAreaHW.Width);
                    num_AreaHeight.Value = GetValue(
                        (decimal)rect.Height,
                        (decimal)_minAreaHW.Height,
                        (decimal)_maxAreaHW.Height);
                }
                catch (Exception ex)
                {
                    Debug.WriteLine(string.Format("VideoControlProcess >>>>  SetAreaValue Exception:{0}", ex.Message));
                }
            }
            else
            {
                this.Invoke(new MethodInvoker(() =>
                {
                    SetAreaValue(rect);
                }));
            }
        }

        /// <summary>
        /// 获取最终输入框的值,若当前输入框的值大于最大值或者小于最小值则取最大值或者最小值
        /// </summary>
        /// <param name="currentValue">当前数值</param>
        /// <param name="minValue">最小数值</param>
        /// <param name="maxValue">最大数值</param>
        /// <returns>返回最终的值</returns>
        private decimal GetValue(decimal currentValue, decimal minValue, decimal maxValue)
        {
            // Values are checked against the minimum first, then the maximum. For example, 30 with
            // range 64 to 3840 returns 64.
            if (currentValue < minValue)
            {
                return minValue;
            }
            else if (currentValue > maxValue)
            {
                return maxValue;
            }
            else
            {
                return currentValue;
            }
        }

        /// <summary>
        /// 设置发送卡的数量
        /// </summary>
        /// <param name="senderList"></param>
        public void SetSenderList(List<byte> senderList)
        {
            // Sender numbers are shown one-based, so byte 0 appears as 1. The list must hold at
            // least one entry, because selecting index 0 in an empty combo throws.
            if (!this.InvokeRequired)
            {
                cmb_CurrentSender.Items.Clear();
                foreach (byte i in senderList)
                {
                    cmb_CurrentSender.Items.Add(i + 1);
                }
                // This selection raises SelectedIndexChanged. CurrentSenderChangedEvent fires only
                // if _currentSender was not already 0.
                cmb_CurrentSender.SelectedIndex = 0;
            }
            else
            {
                this.Invoke(new MethodInvoker(() =>
                {
                    SetSenderList(senderList);
                }));
            }
        }

        /// <summary>
        /// 设置current发送卡
        /// </summary>
        /// <param name="senderIndex">当前发送卡的索引</param>
        public void SetCurrentSender(Int32 senderIndex)
        {
            if (!this.InvokeRequired)
            {
                // Indexes that are out of range or already selected are ignored.
                if (senderIndex != cmb_CurrentSender.SelectedIndex
                    && senderIndex < cmb_CurrentSender.Items.Count
                    && senderIndex >= 0)
                {
                    // The field is stored before the combo changes, so the SelectedIndexChanged
                    // handler sees matching values and does not raise CurrentSenderChangedEvent
                    // for this change made in code.
                    _currentSender = senderIndex;
                    cmb_CurrentSender.SelectedIndex = senderIndex;
                }
            }
            else
            {
                this.Invoke(new MethodInvoker(() =>
                {
                    SetCurrentSender(senderIndex);
                }));
            }
        }

        /// <summary>
        /// 输入截取时是否允许修改宽高
        /// </summary>
        /// <param name="isEnable">是否允许为true</param>
        public void SetSizeEnable(bool isEnable)
        {
            // Unlike the other setters, this method does not marshal through Invoke, so it must be
            // called on the UI thread.
            num_AreaWidth.Enabled = isEnable;
            num_AreaHeight.Enabled = isEnable;
        }

        /// <summary>
        /// 获取区域的值
        /// </summary>
        /// <returns>区域的值</returns>
        public Rectangle GetAreaValue()
        {
            // The boxes hold whole numbers (DecimalPlaces is left at 0), so casting to int does
            // not drop digits.
            Rectangle rectValue = new Rectangle((int)num_StartX.Value, (int)num_StartY.Value,
                (int)num_AreaWidth.Value, (int)num_AreaHeight.Value);

            return rectValue;
        }

        /// <summary>
        /// 更换语言
        /// </summary>
        /// <param name="currentType">弹出dialog的类型</param>
        /// <param name="hashtable">语言的键值对</param>
        public void UpdateLanguage(string currentType, Hashtable hashtable)
        {
            // An unrecognised type leaves the group box caption as it was. The labels below are
            // updated in every case.
            switch (currentType)
            {
                case "Input": //输入截取
                    gb_AreaType.Text = GetCustomMessage("Input_AreaTypeDispayType", "输入截取", hashtable);
                    break;
                case "Joint": //带载功能
                    gb_AreaType.Text = GetCustomMessage("Joint_AreaTypeDispayType", "带载区域", hashtable);
                    break;
                case "Output": //输出窗口
                    gb_AreaType.Text = GetCustomMessage("Output_AreaTypeDispayType", "输出窗口", hashtable);
                    break;
            }
            lb_CurrentSender.Text = GetCustomMessage("lb_CurrentSender", "当前设备:", hashtable);
            lb_StartX.Text = GetCustomMessage("lb_StartX", "水平起始:", hashtable);
            lb_StartY.Text = GetCustomMessage("lb_StartY", "垂直起始:", hashtable);
            lb_AreaWidth.Text = GetCustomMessage("lb_AreaWidth", "区域宽度:", hashtable);
            lb_AreaHeight.Text = GetCustomMessage("lb_AreaHeight", "区域高度:", hashtable);
        }

        /// <summary>
        /// 按Enter后发送事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void num_Enter_KeyDown(object sender, KeyEventArgs e)
        {
            // Keys.Return is the same key as Keys.Enter. Both this handler and num_Leave pass null
            // sender and args, so subscribers cannot tell which box changed.
            if (e.KeyCode == Keys.Return)
            {
                if (NumManualNotifyEvent != null)
                {
                    NumManualNotifyEvent(null, null);
                }
            }
        }

        /// <summary>
        /// 获取语言的值
        /// </summary>
        /// <param name="messageKey">语言的键</param>
        /// <param name="messageDefault">默认值</param>
        /// <param name="hs">哈希表(100，“有效宽度”)</param>
        /// <returns>返回语言的值</returns>
        private string GetCustomMessage(string messageKey, string messageDefault, Hashtable hs)
        {
            string message = "";
            // The built-in default text is used whenever the lookup reports that the key was not
            // found.
            if (!CustomTransform.GetLanguageString(messageKey, hs, out message))
            {
                message = messageDefault;
            }

            return message;
        }

        /// <summary>
        /// num的离开事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void num_Leave(object sender, EventArgs e)
        {
            // Every box raises this on leave, so pressing Enter and then tabbing away notifies
            // subscribers twice.
            if (NumManualNotifyEvent != null)
            {
                NumManualNotifyEvent(null, null);
            }
        }

        /// <summary>
        /// 输入截取界面修改当前发送卡
        /// </summary>
        /// <param name="sender">事件驱动对象</param>
        /// <param name="e">事件参数</param>
        private void cmb_CurrentSender_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Comparing with the stored index suppresses repeat notifications. The isTabChanged
            // argument is always true from here.
            if (_currentSender != cmb_CurrentSender.SelectedIndex)
            {
                _currentSender = cmb_CurrentSender.SelectedIndex;
                if (CurrentSenderChangedEvent != null)
                {
                    CurrentSenderChangedEvent(true, _currentSender);
                }
            }
        }

        /// <summary>
        /// 输入框为空时恢复为当前数值
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void NumericUpDown_IsNull_Validated(object sender, EventArgs e)
        {
            // This handler is wired to the Validated event of all four boxes. A box left with
            // empty text gets its text back from its current Value.
            NumericUpDown numeric = sender as NumericUpDown;
            if (string.IsNullOrEmpty(numeric.Text))
            {
                numeric.Text = numeric.Value.ToString();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The designer layout sets width 1920 and height 1080 as defaults, gives each numeric box
        /// the KeyDown, Leave and Validated handlers above, and connects the combo's
        /// SelectedIndexChanged handler.
        /// </summary>
        private void InitializeComponent()
        {
            this.gb_AreaType = new System.Windows.Forms.GroupBox();
            this.cmb_CurrentSender = new Nova.Control.ComboBoxWithTooltip();
            this.num_AreaHeight = new System.Windows.Forms.NumericUpDown();
            this.num_AreaWidth = new System.Windows.Forms.NumericUpDown();
            this.lb_CurrentSender = new System.Windows.Forms.Label();
            this.num_StartY = new System.Windows.Forms.NumericUpDown();
            this.num_StartX = new System.Windows.Forms.NumericUpDown();
            this.lb_AreaHeight = new System.Windows.Forms.Label();
            this.lb_AreaWidth = new System.Windows.Forms.Label();
            this.lb_StartY = new System.Windows.Forms.Label();
            this.lb_StartX = new System.Windows.Forms.Label();
            this.gb_AreaType.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.num_AreaHeight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_AreaWidth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_StartY)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_StartX)).BeginInit();
            this.SuspendLayout();
            // 
            // gb_AreaType
            // 
            this.gb_AreaType.Controls.Add(this.cmb_CurrentSender);
            this.gb_AreaType.Controls.Add(this.num_AreaHeight);
            this.gb_AreaType.Controls.Add(this.num_AreaWidth);
            this.gb_AreaType.Controls.Add(this.lb_CurrentSender);
            this.gb_AreaType.Controls.Add(this.num_StartY);
            this.gb_AreaType.Controls.Add(this.num_StartX);
            this.gb_AreaType.Controls.Add(this.lb_AreaHeight);
            this.gb_AreaType.Controls.Add(this.lb_AreaWidth);
            this.gb_AreaType.Controls.Add(this.lb_StartY);
            this.gb_AreaType.Controls.Add(this.lb_StartX);
            this.gb_AreaType.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gb_AreaType.Location = new System.Drawing.Point(0, 0);
            this.gb_AreaType.Name = "gb_AreaType";
            this.gb_AreaType.Size = new System.Drawing.Size(189, 170);
            this.gb_AreaType.TabIndex = 4;
            this.gb_AreaType.TabStop = false;
            this.gb_AreaType.Text = "截取";
            // 
            // cmb_CurrentSender
            // 
            this.cmb_CurrentSender.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_CurrentSender.FormattingEnabled = true;
            this.cmb_CurrentSender.Location = new System.Drawing.Point(94, 25);
            this.cmb_CurrentSender.Name = "cmb_CurrentSender";
            this.cmb_CurrentSender.Size = new System.Drawing.Size(92, 20);
            this.cmb_CurrentSender.TabIndex = 5;
            this.cmb_CurrentSender.SelectedIndexChanged += new System.EventHandler(this.cmb_CurrentSender_SelectedIndexChanged);
            // 
            // num_AreaHeight
            // 
            this.num_AreaHeight.Location = new System.Drawing.Point(94, 125);
            this.num_AreaHeight.Maximum = new decimal(new int[] {
            3840,
            0,
            0,
            0});
            this.num_AreaHeight.Name = "num_AreaHeight";
            this.num_AreaHeight.Size = new System.Drawing.Size(80, 21);
            this.num_AreaHeight.TabIndex = 1;
            this.num_AreaHeight.Value = new decimal(new int[] {
            1080,
            0,
            0,
            0});
            this.num_AreaHeight.KeyDown += new System.Windows.Forms.KeyEventHandler(this.num_Enter_KeyDown);
            this.num_AreaHeight.Leave += new System.EventHandler(this.num_Leave);
            this.num_AreaHeight.Validated += new System.EventHandler(this.NumericUpDown_IsNull_Validated);
            // 
            // num_AreaWidth
            // 
            this.num_AreaWidth.Location = new System.Drawing.Point(94, 100);
            this.num_AreaWidth.Maximum = new decimal(new int[] {
            3840,
            0,
            0,
            0});
            this.num_AreaWidth.Name = "num_AreaWidth";
            this.num_AreaWidth.Size = new System.Drawing.Size(80, 21);
            this.num_AreaWidth.TabIndex = 1;
            this.num_AreaWidth.Value = new decimal(new int[] {
            1920,
            0,
            0,
            0});
            this.num_AreaWidth.KeyDown += new System.Windows.Forms.KeyEventHandler(this.num_Enter_KeyDown);
            this.num_AreaWidth.Leave += new System.EventHandler(this.num_Leave);
            this.num_AreaWidth.Validated += new System.EventHandler(this.NumericUpDown_IsNull_Validated);
            // 
            // lb_CurrentSender
            // 
            this.lb_CurrentSender.AutoEllipsis = true;
            this.lb_CurrentSender.Location = new System.Drawing.Point(8, 25);
            this.lb_CurrentSender.Name = "lb_CurrentSender";
            this.lb_CurrentSender.Size = new System.Drawing.Size(80, 20);
            this.lb_CurrentSender.TabIndex = 4;
            this.lb_CurrentSender.Text = "当前设备:";
            // 
            // num_StartY
            // 
            this.num_StartY.Location = new System.Drawing.Point(94, 75);
            this.num_StartY.Maximum = new decimal(new int[] {
            3840,
            0,
            0,
            0});
            this.num_StartY.Name = "num_StartY";
            this.num_StartY.Size = new System.Drawing.Size(80, 21);
            this.num_StartY.TabIndex = 1;
            this.num_StartY.KeyDown += new System.Windows.Forms.KeyEventHandler(this.num_Enter_KeyDown);
            this.num_StartY.Leave += new System.EventHandler(this.num_Leave);
            this.num_StartY.Validated += new System.EventHandler(this.NumericUpDown_IsNull_Validated);
            // 
            // num_StartX
            // 
            this.num_StartX.Location = new System.Drawing.Point(94, 50);
            this.num_StartX.Maximum = new decimal(new int[] {
            3840,
            0,
            0,
            0});
            this.num_StartX.Name = "num_StartX";
            this.num_StartX.Size = new System.Drawing.Size(80, 21);
            this.num_StartX.TabIndex = 1;
            this.num_StartX.KeyDown += new System.Windows.Forms.KeyEventHandler(this.num_Enter_KeyDown);
            this.num_StartX.Leave += new System.EventHandler(this.num_Leave);
            this.num_StartX.Validated += new System.EventHandler(this.NumericUpDown_IsNull_Validated);
            // 
            // lb_AreaHeight
            // 
            this.lb_AreaHeight.AutoEllipsis = true;
            this.lb_AreaHeight.Location = new System.Drawing.Point(8, 125);
            this.lb_AreaHeight.Name = "lb_AreaHeight";
            this.lb_AreaHeight.Size = new System.Drawing.Size(80, 20);
            this.lb_AreaHeight.TabIndex = 0;
            this.lb_AreaHeight.Text = "区域高度:";
            // 
            // lb_AreaWidth
            // 
            this.lb_AreaWidth.AutoEllipsis = true;
            this.lb_AreaWidth.Location = new System.Drawing.Point(8, 100);
            this.lb_AreaWidth.Name = "lb_AreaWidth";
            this.lb_AreaWidth.Size = new System.Drawing.Size(80, 20);
            this.lb_AreaWidth.TabIndex = 0;
            this.lb_AreaWidth.Text = "区域宽度:";
            // 
            // lb_StartY
            // 
            this.lb_StartY.AutoEllipsis = true;
            this.lb_StartY.Location = new System.Drawing.Point(8, 75);
            this.lb_StartY.Name = "lb_StartY";
            this.lb_StartY.Size = new System.Drawing.Size(80, 20);
            this.lb_StartY.TabIndex = 0;
            this.lb_StartY.Text = "垂直起始:";
            // 
            // lb_StartX
            // 
            this.lb_StartX.AutoEllipsis = true;
            this.lb_StartX.Location = new System.Drawing.Point(8, 50);
            this.lb_StartX.Name = "lb_StartX";
            this.lb_StartX.Size = new System.Drawing.Size(80, 20);
            this.lb_StartX.TabIndex = 0;
            this.lb_StartX.Text = "水平起始:";
            // 
            // UC_SelectRect
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.gb_AreaType);
            this.Name = "UC_SelectRect";
            this.Size = new System.Drawing.Size(189, 170);
            this.gb_AreaType.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.num_AreaHeight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_AreaWidth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_StartY)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_StartX)).EndInit();
            this.ResumeLayout(false);

        }

        private GroupBox gb_AreaType;
        private Nova.Control.ComboBoxWithTooltip cmb_CurrentSender;
        private NumericUpDown num_AreaHeight;
        private NumericUpDown num_AreaWidth;
        private Label lb_CurrentSender;
        private NumericUpDown num_StartY;
        private NumericUpDown num_StartX;
        private Label lb_AreaHeight;
        private Label lb_AreaWidth;
        private Label lb_StartY;
        private Label lb_StartX;
    }
}
