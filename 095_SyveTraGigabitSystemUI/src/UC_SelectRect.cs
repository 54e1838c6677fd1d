/*
 * A WinForms panel for editing a rectangle as four numeric boxes (start X, start Y, width,
 * height), with an optional device selector. Callers set the size limits through MinAreaHW and
 * MaxAreaHW, which push them into the NumericUpDown ranges. They write values with SetAreaValue
 * and read them back with GetAreaValue. Pressing Enter in a box or leaving it raises
 * NumManualNotifyEvent, and a user change of device raises CurrentSenderChangedEvent.
 * SetAreaValue, SetSenderList and SetCurrentSender marshal onto the UI thread with Invoke when
 * called from another thread.
 */
namespace SyveTra.GigabitSystem.UI
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Windows.Forms;
    using SyveTra.GigabitSystem.Log;

    public partial class UC_SelectRect : UserControl
    {
        #region 公共变量
        /// <summary>
        /// Default limits. They reach the numeric boxes only when the property setters run, since
        /// the designer leaves each box at a 0 minimum and a 3840 maximum.
        /// </summary>
        private Size _minAreaHW = new Size(128, 64);

        private Size _maxAreaHW = new Size(3840, 1920);
        #endregion

        #region 公共属性
        public Size MinAreaHW
        {
            get
            {
                return this._minAreaHW;
            }
            set
            {
                // Raising Minimum on a NumericUpDown also raises its Value if the value now falls
                // below it, so the existing width and height are clamped upward.
                this._minAreaHW = value;
                this.num_AreaWidth.Minimum = _minAreaHW.Width;
                this.num_AreaHeight.Minimum = _minAreaHW.Height;
            }
        }

        public Size MaxAreaHW
        {
            get
            {
                return this._maxAreaHW;
            }
            set
            {
                this._maxAreaHW = value;
                // The start boxes never get a maximum below 3840 horizontally or 1920 vertically,
                // while width and height follow the new maximum exactly. Example: MaxAreaHW
                // 1024x768 leaves start X up to 3840 and start Y up to 1920, but limits width to
                // 1024 and height to 768.
                if (_maxAreaHW.Width > 3840)
                {
                    this.num_StartX.Maximum = _maxAreaHW.Width;
                }
                else
                {
                    this.num_StartX.Maximum = 3840;
                }
                if (_maxAreaHW.Height > 1920)
                {
                    this.num_StartY.Maximum = _maxAreaHW.Height;
                }
                else
                {
                    this.num_StartY.Maximum = 1920;
                }
                this.num_AreaWidth.Maximum = _maxAreaHW.Width;
                this.num_AreaHeight.Maximum = _maxAreaHW.Height;
            }
        }
        
        /// <summary>
        /// 字体变化执行对象
        /// </summary>
        public Nova.Drawing.FontAdjuster _adjusterFontObj = new Nova.Drawing.FontAdjuster();
        #endregion

        #region 公共事件
        /// <summary>
        /// 手动输入的相应事件
        /// </summary>
        public EventHandler NumManualNotifyEvent;

        /// <summary>
        /// 切换发送卡下拉列表
        /// </summary>
        /// <param name="isTabChanged"></param>
        /// <param name="currentSender"></param>
        public delegate void CurrentSenderChangedHandler(bool isTabChanged, int currentSender);

        public CurrentSenderChangedHandler CurrentSenderChangedEvent;

        #endregion

        #region 初始化
        /// <summary>
        /// 构造函数
        /// </summary>
        public UC_SelectRect()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 修改窗口皮肤
        /// </summary>
        public void UpdateFont(Font font)
        {
            _adjusterFontObj.Attach(this);
            _adjusterFontObj.UpdateFont(font);
        }

        #endregion
        
        #region 公共方法
        /// <summary>
        /// 设置显示下拉表，截取源是输入源显示列表
        /// 无级时候隐藏下拉菜单，有级添加下拉列表
        /// </summary>
        /// <param name="isDispalySender"></param>
        public void Initialize(bool isDispalySender)
        {
            // Only hides or shows the device label and list; the list contents and selection stay
            // as they were.
            this.lb_CurrentSender.Visible = isDispalySender;
            this.cmb_CurrentSender.Visible = isDispalySender;
        }

        /// <summary>
        /// 输出区域参数赋值
        /// </summary>
        /// <param name="rect"></param>
        public void SetAreaValue(Rectangle rect)
        {
            // When called off the UI thread, the method re-runs itself through Invoke, which
            // blocks until the UI thread has applied the values.
            if (!InvokeRequired)
            {
                try
                {
                    // Each value is clamped first, because assigning a NumericUpDown a value
                    // outside Minimum..Maximum throws ArgumentOutOfRangeException. Start values
                    // use the boxes' own limits; width and height use the stored MinAreaHW and
                    // MaxAreaHW. Any exception is logged, and the boxes after the failing one keep
                    // their old values.
                    this.num_StartX.Value = GetValue(rect.X, num_StartX.Minimum, num_StartX.Maximum);
                    this.num_StartY.Value = GetValue(rect.Y, num_StartY.Minimum, num_StartY.Maximum);
                    this.num_AreaWidth.Value = GetValue(rect.Width, _minAreaHW.Width, _maxAreaHW.Width);
                    this.num_AreaHeight.Value = GetValue(rect.Height, _minAreaHW.Height, _maxAreaHW.Height);
                }
                catch (Exception e)
                {
                    SystemLogCtrl.Error(e.Message + ":" + e.StackTrace);
                }
            }
            else
            {
                this.Invoke(
                    new MethodInvoker(
                        delegate
                            {
                                this.SetAreaValue(rect);
                            }));
            }
        }

        /// <summary>
        /// 画面尺寸变化或者打开视频源允许计算后，坐标范围会变化。
        /// </summary>
        /// <param name="currentValue"></param>
        /// <param name="minValue"></param>
        /// <param name="maxValue"></param>
        /// <returns></returns>
        private decimal GetValue(decimal currentValue, decimal minValue,decimal maxValue)
        {
            // Clamps into [minValue, maxValue]: 5000 with limits 0..3840 gives 3840, and -10 gives
            // 0. The minimum is tested first, so if minValue exceeds maxValue the result is
            // minValue.
            if (currentValue < minValue)
            {
                return minValue;
            }
            if (currentValue > maxValue)
            {
                return maxValue;
            }
            return currentValue;
        }

        /// <summary>
        /// 添加发送卡列表
        /// </summary>
        /// <param name="senderList"></param>
        public void SetSenderList(List<byte> senderList)
        {
            if (!InvokeRequired)
            {
                // Each byte is shown one higher, so sender 0 appears as 1; the change event
                // reports the selected index, not the shown number.
                this.cmb_CurrentSender.Items.Clear();
                
                foreach (byte sender in senderList)
                {
                    this.cmb_CurrentSender.Items.Add(sender + 1);
                }

                // Selecting index 0 raises SelectedIndexChanged, but the handler raises
                // CurrentSenderChangedEvent only when the index differs from _currentSender, so no
                // event fires while _currentSender is already 0.
                this.cmb_CurrentSender.SelectedIndex = 0;
            }
            else
            {
                this.Invoke(
                    new MethodInvoker(
                        delegate
                            {
                                this.SetSenderList(senderList);
                            }));
            }
        }

        /// <summary>
        /// 从外部设置当前选中的Index（记录绘制时候Edit选中的下拉列表）
        /// </summary>
        /// <param name="senderIndex"></param>
        public void SetCurrentSender(int senderIndex)
        {
            if (!InvokeRequired)
            {
                if (senderIndex != this.cmb_CurrentSender.SelectedIndex 
                    && senderIndex < this.cmb_CurrentSender.Items.Count
                    && senderIndex >= 0)
                {
                    // _currentSender is updated before SelectedIndex, so the change handler sees
                    // no difference and stays silent; only user selections notify the owner.
                    this._currentSender = senderIndex;
                    this.cmb_CurrentSender.SelectedIndex = senderIndex;
                }
            }
            else
            {
                this.Invoke(
                    new MethodInvoker(
                        delegate
                            {
                                this.SetCurrentSender(senderIndex);
                            }));
            }
        }

        /// <summary>
        /// 是否将区域参数设置为使能状态
        /// </summary>
        /// <param name="isEnable"></param>
        public void SetSizeEnable(bool isEnable)
        {
            // Only width and height are toggled; the start boxes stay editable.
            this.num_AreaWidth.Enabled = isEnable;
            this.num_AreaHeight.Enabled = isEnable;
        }

        /// <summary>
        /// 获取区域参数
        /// </summary>
        /// <returns></returns>
        public Rectangle GetAreaValue()
        {
            // Casts the decimal values to int; the boxes hold whole numbers because DecimalPlaces
            // is left at its default of 0.
            return new Rectangle((int)this.num_StartX.Value, (int)this.num_StartY.Value,
                                 (int)this.num_AreaWidth.Value, (int)this.num_AreaHeight.Value);
        }

        /// <summary>
        /// 更新语言
        /// </summary>
        /// <param name="currentType"></param>
        /// <param name="hashtable"></param>
        public void UpdateLanguage(string currentType, System.Collections.Hashtable hashtable)
        {
            // currentType picks the group title. Any other value keeps the existing title, but the
            // labels below are still translated.
            switch (currentType)
            {
                case "Input":
                    this.gb_AreaType.Text = GetCustomMessage("Input_AreaTypeDispayType", "输入截取", hashtable);
                    break;
                case "Joint":
                    this.gb_AreaType.Text = GetCustomMessage("Joint_AreaTypeDispayType", "带载区域", hashtable);
                    break;
                case "Output":
                    this.gb_AreaType.Text = GetCustomMessage("Output_AreaTypeDispayType", "输出窗口", hashtable);
                    break;
                default:
                    break;
            }
            lb_CurrentSender.Text = GetCustomMessage("lb_CurrentSender", "当前设备:", hashtable);

            lb_StartX.Text = GetCustomMessage("lb_StartX", "水平起始:", hashtable);
            lb_StartY.Text = GetCustomMessage("lb_StartY", "垂直起始:", hashtable);
            lb_AreaWidth.Text = GetCustomMessage("lb_AreaWidth", "区域宽度:", hashtable);
            lb_AreaHeight.Text = GetCustomMessage("lb_AreaHeight", "区域高度:", hashtable);
        }
        #endregion

        #region 控件响应
        /// <summary>
        /// enter键响应
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void num_Enter_KeyDown(object sender, KeyEventArgs e)
        {
            // Raised with a null sender and null arguments, so the owner reads the values itself.
            // Pressing Enter and then leaving the box raises it twice.
            if (e.KeyCode == Keys.Return && this.NumManualNotifyEvent != null)
            {
                this.NumManualNotifyEvent(null, null);
            }
        }

        /// <summary>
        /// 获取显示信息
        /// </summary>
        /// <param name="messageKey"></param>
        /// <param name="messageDefault"></param>
        /// <param name="hs"></param>
        /// <returns></returns>
        private string GetCustomMessage(string messageKey, string messageDefault, Hashtable hs)
        {
            string result = "";
            // Falls back to the built-in Chinese default when the lookup returns false.
            if (!SyveTra.GigabitSystem.Common.CustomTransform.GetLanguageString(messageKey, hs, out result))
            {
                result = messageDefault;
            }
            return result;
        }

        /// <summary>
        /// 鼠标离开
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void num_Leave(object sender, EventArgs e)
        {
            // Fires on every leave, whether or not a value changed.
            if (this.NumManualNotifyEvent != null)
            {
                this.NumManualNotifyEvent(null, null);
            }
        }

        /// <summary>
        /// 改变当前发送卡
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmb_CurrentSender_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Comparing against _currentSender filters out selections made by SetCurrentSender;
            // isTabChanged is always passed as true here.
            if (this._currentSender != this.cmb_CurrentSender.SelectedIndex)
            {
                this._currentSender = this.cmb_CurrentSender.SelectedIndex;
                if (this.CurrentSenderChangedEvent != null)
                {
                    this.CurrentSenderChangedEvent(true, this._currentSender);
                }
            }
        }

        #endregion

        /// <summary>
        /// Index of the selected device as last recorded by this control; starts at 0.
        /// </summary>
        private int _currentSender;

        /// <summary>
        /// 简单控件失去焦点，如果为空，则赋值
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void NumericUpDown_IsNull_Validated(object sender, EventArgs e)
        {
            NumericUpDown behevior = sender as NumericUpDown;
            // If the user cleared the box, its text is restored from Value, which still holds the
            // last accepted number.
            if (string.IsNullOrEmpty(behevior.Text))
            {
                behevior.Text = (sender as NumericUpDown).Value.ToString();
            }
        }
        
    }
}
