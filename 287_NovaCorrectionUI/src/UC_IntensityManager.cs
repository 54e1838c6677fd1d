/*
 * Drives three brightness channels (red, green, blue), each a scroll bar paired with a numeric
 * box, and keeps them in step with a current RGBIntensity and an undo list. A user scroll or
 * numeric edit becomes a scroll-bar value; AdjustHValue derives the channel intensity as that
 * value divided by 3 × _multiple and updates both controls with the numeric handlers detached. The
 * scroll-bar values are then captured into _curIAction, a clone is appended to the undo list, and
 * IntensityChangedEvent fires. The undo position lives in the static
 * UC_ColorManager.CurActionIndex, shared with that class, and SetUndoStep replays a stored step
 * without recording a new one.
 */
using Nova.Resource.Language;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Diagnostics;

namespace Nova.Correction.UI
{
    internal partial class UC_IntensityManager : UserControl, IIntensityManager, ISetLumMaxmum
    {
        /// <summary>
        /// 初始化UC_IntensityManager窗体用户控件实例
        /// </summary>
        public UC_IntensityManager()
        {
            // Must run before the two setup calls, which attach handlers to the numeric boxes it
            // creates.
            this.InitializeComponent();
            this.SetMouseWheel();// 禁用滚轮事件
            this.SetNumericUpDownLeave();//监测numericUpDown编辑框进入以及离开的事件
        }

        //当前颜色亮度值
        private RGBIntensity _curIntensity = new RGBIntensity();

        //当前颜色值
        private UCIntensityAction _curIAction = new UCIntensityAction();

        //调整亮度比例因子
        private int _multiple = 1000;

        //显示的小数点位数 0 表示不小数
        private int _showDigits = 1;

        /// <summary>
        /// Undo steps in order; the entry at UC_ColorManager.CurActionIndex is the current one and
        /// entries after it are discarded on the next change.
        /// </summary>
        private List<Action> _actionList = new List<Action>();
        /// <summary>
        /// Write-only, so a caller hands in its own List instance, which this control then trims
        /// and appends to in place.
        /// </summary>
        public List<Action> ActionListlist
        {
            set { _actionList = value; }
        }

        /// <summary>
        /// Chooses the display divisor used by AdjustHValue and RefreshLabels: 10 for Integer, 1000
        /// otherwise.
        /// </summary>
        private ValueShowType _valueShow = ValueShowType.Integer;

        /// <summary>
        /// Central update for one channel: derives the display text and the stored intensity from a
        /// scroll-bar value, then sets the numeric box and the scroll bar together.
        /// </summary>
        private void AdjustHValue(AdjustColorType color, int hscrollIntensity) 
        {
            string showText = "";
            if(_valueShow == ValueShowType.Integer)
            {
                // With _showDigits at 1 the divisor is 10, so a scroll value of 75 shows as "7.5".
                double newShowDigits = _showDigits * 10;
                if (_showDigits == 0)
                    newShowDigits = 1;
                showText = (hscrollIntensity / newShowDigits).ToString("0.0");
            }
            else
            {
                // Same scroll value of 75 divided by 1000 shows as "0.075".
                double newShowDigits = _showDigits * 1000;
                if (_showDigits == 0)
                    newShowDigits = 1;
                showText = (hscrollIntensity / newShowDigits).ToString("0.000");
            }
            // Detached so that setting a numeric Value below does not re-enter the ValueChanged
            // handlers, which would call back here and record an extra undo step.
            numericUpDown_redLumInLight.ValueChanged -= new System.EventHandler(numericUpDown_redLumInLight_ValueChanged);
            numericUpDown_greenLumInLight.ValueChanged -= new System.EventHandler(numericUpDown_greenLumInLight_ValueChanged);
            numericUpDown_blueLumInLight.ValueChanged -= new System.EventHandler(numericUpDown_blueLumInLight_ValueChanged);
            try
            {
            switch (color)
            {
                case AdjustColorType.Red:
                    // Scroll value 75 with _multiple 1000 gives 75 / 3000 = 0.025.
                    _curIntensity.RedIntensity = (double)hscrollIntensity / (3 * _multiple);
                    // NumericUpDown throws if the parsed value lies outside its Minimum and
                    // Maximum; the finally block still reattaches the handlers in that case.
                    numericUpDown_redLumInLight.Value = decimal.Parse(showText);
                    // An out-of-range value throws ArgumentOutOfRangeException; SetRGBIntensity
                    // catches it, while the Scroll and ValueChanged callers do not.
                    hScrollBar_redInLight.Value = hscrollIntensity;
                   
                    break;
                case AdjustColorType.Green:
                    _curIntensity.GreenIntensity = (double)hscrollIntensity / (3 * _multiple);
                    numericUpDown_greenLumInLight.Value = decimal.Parse(showText);
                    hScrollBar_greenInLight.Value = hscrollIntensity;
                  
                    break;
                case AdjustColorType.Blue:
                    _curIntensity.BlueIntensity = (double)hscrollIntensity / (3 * _multiple);
                    numericUpDown_blueLumInLight.Value = decimal.Parse(showText);
                    hScrollBar_blueInLight.Value = hscrollIntensity;
                   
                    break;
            }
            }
            finally
            {
            // Reattached in finally so a throwing assignment does not leave the boxes without
            // handlers.
            numericUpDown_redLumInLight.ValueChanged += new System.EventHandler(numericUpDown_redLumInLight_ValueChanged);
            numericUpDown_greenLumInLight.ValueChanged += new System.EventHandler(numericUpDown_greenLumInLight_ValueChanged);
            numericUpDown_blueLumInLight.ValueChanged += new System.EventHandler(numericUpDown_blueLumInLight_ValueChanged);
            }


            Debug.WriteLine(AppDomain.CurrentDomain.FriendlyName.ToString()+">>>>>>:当前亮度数值值：" +
                "  红色：" +
                _curIntensity.RedIntensity.ToString("0.0000") +
                "  绿色：" +
                _curIntensity.GreenIntensity.ToString("0.0000") +
                "  蓝色：" +
                _curIntensity.BlueIntensity.ToString("0.0000"));
        }

        /// <summary>
        ///     颜色调整的过程中形成一个Action步骤（Action包括当前颜色值，调整的亮度值），
        ///     并依次添加到modelColor类的List集合 _actionList 中
        /// </summary>
        internal void AddUndoStepToList()
        {
            RemoveInvalidSteps();
            // Appends what Clone returns, not the _curIAction field itself, which
            // RefreshCurIAction keeps overwriting.
            this._actionList.Add(_curIAction.Clone());
            //有可能撤销操作中出了最终的步骤以外的别的进行了重新调整 所以重新记下最后一个步骤的索引
            UC_ColorManager.CurActionIndex = this._actionList.Count - 1;
        }

        /// <summary>
        /// 在action链表中从当前步骤之后到结尾的步骤都是无效的，从action链表删除
        /// </summary>
        private void RemoveInvalidSteps()
        {
            // Example: with 5 steps and index 2, steps 3 and 4 are removed; when the index already
            // points at the last step, RemoveRange removes nothing; an index of -1 gives
            // RemoveRange(0, Count), which clears the list.
            if (this._actionList.Count - 1 < UC_ColorManager.CurActionIndex)//没有撤销记录  不用做任何操作
                return;
            else
                this._actionList.RemoveRange(UC_ColorManager.CurActionIndex + 1, this._actionList.Count - UC_ColorManager.CurActionIndex - 1);
        }

        /// <summary>
        /// Snapshots all three scroll-bar values, so each undo step holds the full RGB state rather
        /// than just the channel that moved.
        /// </summary>
        private void RefreshCurIAction()
        {
            _curIAction.RedIAction = hScrollBar_redInLight.Value;
            _curIAction.GreenIAction = hScrollBar_greenInLight.Value;
            _curIAction.BlueIAction = hScrollBar_blueInLight.Value;
        }

        #region 滑动条滑动事件处理
        private void hScrollBar_redInLight_Scroll(object sender, ScrollEventArgs e)
        {
            // Only the final EndScroll is handled, so a drag produces one undo step and one event
            // instead of one per intermediate position.
            if (e.Type == ScrollEventType.EndScroll)
            {
                // AddUndoStepToList trims again, but by then the index is at the end and nothing
                // more is removed.
                RemoveInvalidSteps();
                //通知更新红的亮度值 并更新数值框中的显示
                AdjustHValue(AdjustColorType.Red, e.NewValue);

                RefreshCurIAction();
                AddUndoStepToList();

                // Raised after the undo step is recorded, so listeners see an already-updated
                // history.
                OnIntensityChangedEvent(this, new IntensityChangedEventArgs(_curIntensity));
            }
        }

        private void hScrollBar_greenInLight_Scroll(object sender, ScrollEventArgs e)
        {
            if (e.Type == ScrollEventType.EndScroll)
            {
                RemoveInvalidSteps();
                AdjustHValue(AdjustColorType.Green, e.NewValue);

                RefreshCurIAction();
                AddUndoStepToList();

                OnIntensityChangedEvent(this, new IntensityChangedEventArgs(_curIntensity));
            }
        }


        private void hScrollBar_blueInLight_Scroll(object sender, ScrollEventArgs e)
        {
            if (e.Type == ScrollEventType.EndScroll)
            {
                RemoveInvalidSteps();
                AdjustHValue(AdjustColorType.Blue, e.NewValue);

                RefreshCurIAction();
                AddUndoStepToList();

                OnIntensityChangedEvent(this, new IntensityChangedEventArgs(_curIntensity));
            }
        }
        #endregion

        #region 禁用滚轮事件
         private void SetMouseWheel()
        {
            numericUpDown_redLumInLight.MouseWheel += new MouseEventHandler(this.numericUpDown1_MouseWheel);
            numericUpDown_greenLumInLight.MouseWheel += new MouseEventHandler(this.numericUpDown1_MouseWheel);
            numericUpDown_blueLumInLight.MouseWheel += new MouseEventHandler(this.numericUpDown1_MouseWheel);
        }

        public void numericUpDown1_MouseWheel(object sender, MouseEventArgs e)
        {
            // Marking the wheel event handled keeps the wheel from stepping the numeric value,
            // which would otherwise record an undo step per notch.
            HandledMouseEventArgs mouseEvent = e as HandledMouseEventArgs;
            if (mouseEvent != null)
                mouseEvent.Handled = true;
        }
        #endregion

        #region 监测numericUpDown编辑框进入以及离开的事件
        private void SetNumericUpDownLeave()
        {
            numericUpDown_redLumInLight.Leave += new EventHandler(this.numericUpDown_Leave);
            numericUpDown_greenLumInLight.Leave += new EventHandler(this.numericUpDown_Leave);
            numericUpDown_blueLumInLight.Leave += new EventHandler(this.numericUpDown_Leave);
        }

        private void numericUpDown_Leave(object sender, EventArgs e)
        {
            // Restores the text from Value when the user leaves the box with text that was never
            // committed, such as an empty field.
            if ((sender as NumericUpDown).Text != (sender as NumericUpDown).Value.ToString())
            {
                (sender as NumericUpDown).Text = (sender as NumericUpDown).Value.ToString();
            }
        }

        #endregion

        #region CIntensityChangedEvent 事件回调
        public event IntensityChangedEventHandler IntensityChangedEvent;
        private void OnIntensityChangedEvent(object sender, IntensityChangedEventArgs Args)
        {
          
                if (IntensityChangedEvent != null)
                {
                    // The sender passed to listeners is always this control, whatever sender
                    // argument was given.
                    IntensityChangedEvent(this, Args);
                }
            
        }
        #endregion

        /// <summary>
        /// 通过亮度值设置当前的红色 绿色 蓝色亮度值 同时更改控制UI
        /// </summary>
        public AdjustResType SetRGBIntensity(RGBIntensity intensityValue, bool isAddStepAction)
        {
            try
            {
                // Assigned first; AdjustHValue then overwrites each channel with the value
                // recomputed from truncated scroll units.
                _curIntensity = intensityValue;
                // Converts to scroll units, truncating: 0.0251 × 3000 = 75.3 becomes 75, stored
                // back as 0.025.
                AdjustHValue(AdjustColorType.Red, (int)(intensityValue.RedIntensity * 3 * _multiple));
                AdjustHValue(AdjustColorType.Green, (int)(intensityValue.GreenIntensity * 3 * _multiple));
                AdjustHValue(AdjustColorType.Blue, (int)(intensityValue.BlueIntensity * 3 * _multiple));

                // Callers replaying state can pass false to change the UI without adding history;
                // IntensityChangedEvent is not raised here either way.
                if (isAddStepAction)
                {
                    RefreshCurIAction();
                    AddUndoStepToList();
                }
                return AdjustResType.OK;
            }
            catch (Exception ex)
            {
                // Channels adjusted before the failure keep their new values.
                Debug.WriteLine(AppDomain.CurrentDomain.FriendlyName.ToString()+">>>>>>ColorManager-UC_IntensityManager-SetRGBIntensity---ERROR:" + ex.ToString());
                return AdjustResType.UnkownErr;
            }
        }

        /// <summary>
        /// 获取当前的亮度值
        /// </summary>
        public AdjustResType GetRGBIntensity(out RGBIntensity intensityValue)
        {
            try
            {
                // Returns the field itself, with no copy made.
                intensityValue = _curIntensity;
                return AdjustResType.OK;
            }
            catch (Exception ex)
            {
                intensityValue = new RGBIntensity();
                Debug.WriteLine(AppDomain.CurrentDomain.FriendlyName.ToString()+">>>>>>ColorManager-UC_IntensityManager-SetRGBIntensity---ERROR:" + ex.ToString());
                return AdjustResType.UnkownErr;
            }
        }

        #region CIntensityChangedEvent 事件回调
        public event ColorChangedEvenHandler ColorChangedEvent;
        /// <summary>
        /// Raises ColorChangedEvent with this control as sender.
        /// </summary>
        private void OnColorChangedEvent(object sender, ColorChangedEventArgs Args)
        {
            if (ColorChangedEvent != null)
            {
                ColorChangedEvent(this, Args);
            }
        }

        #region ISetLumMaxmum 接口方法 maxmum - minmum = 120
        public void SetIntensityMaxmum(int maximum)
        {
            // With LargeChange 1 the whole range up to Maximum is reachable by scrolling.
            hScrollBar_redInLight.Maximum = maximum;
            hScrollBar_greenInLight.Maximum = maximum;
            hScrollBar_blueInLight.Maximum = maximum;
            
            // Integer division: a maximum of 1200 gives a numeric maximum of 120.
            numericUpDown_redLumInLight.Maximum = maximum/10;
            numericUpDown_greenLumInLight.Maximum = maximum/10;
            numericUpDown_blueLumInLight.Maximum = maximum/10;
            // 1200 / 1000 gives 1 decimal place; any maximum under 1000 gives 0.
            SetNumericDecimalPlaces(maximum / 1000);

        }
        #endregion
        private void SetNumericDecimalPlaces(int decimalPlaces)
        {
            numericUpDown_redLumInLight.DecimalPlaces = decimalPlaces;
            numericUpDown_greenLumInLight.DecimalPlaces = decimalPlaces;
            numericUpDown_blueLumInLight.DecimalPlaces = decimalPlaces;
        }
        public ValueShowType ValueShow
        {
            get { return _valueShow; }
            // Reformats the numeric boxes at once from the current scroll-bar values.
            set { _valueShow = value; RefreshLabels(); }
        }

        /// <summary>
        /// Rewrites all three numeric boxes from their scroll bars with the same divisors as
        /// AdjustHValue, without touching _curIntensity or the undo list.
        /// </summary>
        private void RefreshLabels()
        {
            numericUpDown_redLumInLight.ValueChanged -= new System.EventHandler(numericUpDown_redLumInLight_ValueChanged);
            numericUpDown_greenLumInLight.ValueChanged -= new System.EventHandler(numericUpDown_greenLumInLight_ValueChanged);
            numericUpDown_blueLumInLight.ValueChanged -= new System.EventHandler(numericUpDown_blueLumInLight_ValueChanged);
            try
            {
            // Handlers are already detached, so these Value assignments record no undo steps.
            if(_valueShow == ValueShowType.Integer)
            {
                double newShowDigits = _showDigits * 10;
                if (_showDigits == 0)
                    newShowDigits = 1;
                numericUpDown_redLumInLight.Value = decimal.Parse((hScrollBar_redInLight.Value / newShowDigits).ToString("0.0"));
                numericUpDown_greenLumInLight.Value = decimal.Parse((hScrollBar_greenInLight.Value / newShowDigits).ToString("0.0"));
                numericUpDown_blueLumInLight.Value = decimal.Parse((hScrollBar_blueInLight.Value / newShowDigits).ToString("0.0"));

            }
            else
            {
                double newShowDigits = _showDigits * 1000;
                if (_showDigits == 0)
                    newShowDigits = 1;
                numericUpDown_redLumInLight.Value = decimal.Parse((hScrollBar_redInLight.Value / newShowDigits).ToString("0.000"));
                numericUpDown_greenLumInLight.Value = decimal.Parse((hScrollBar_greenInLight.Value / newShowDigits).ToString("0.000"));
                numericUpDown_blueLumInLight.Value = decimal.Parse((hScrollBar_blueInLight.Value / newShowDigits).ToString("0.000"));

            }
            }
            finally
            {
            numericUpDown_redLumInLight.ValueChanged += new System.EventHandler(numericUpDown_redLumInLight_ValueChanged);
            numericUpDown_greenLumInLight.ValueChanged += new System.EventHandler(numericUpDown_greenLumInLight_ValueChanged);
            numericUpDown_blueLumInLight.ValueChanged += new System.EventHandler(numericUpDown_blueLumInLight_ValueChanged);
            }
        }

        /// <summary>
        /// 通过UCIntensityAction设置该控制的显示
        /// </summary>
        public bool SetUndoStep(UCIntensityAction action)
        {
            // Holds the given action as the current state; later RefreshCurIAction calls write
            // into this object.
            _curIAction = action;
            // Setting Value in code raises no Scroll event, so no undo step is recorded.
            hScrollBar_redInLight.Value = _curIAction.RedIAction;    
            hScrollBar_greenInLight.Value = _curIAction.GreenIAction;
            hScrollBar_blueInLight.Value = _curIAction.BlueIAction;
            // Reformats the numeric boxes with their handlers detached, which keeps the replay out
            // of the history.
            RefreshLabels();

            // Recomputed from the step rather than read from the scroll bars, using the same 3 ×
            // _multiple scale as AdjustHValue.
            this._curIntensity.RedIntensity = (double)_curIAction.RedIAction / (3 * _multiple);
            this._curIntensity.GreenIntensity = (double)_curIAction.GreenIAction / (3 * _multiple);
            this._curIntensity.BlueIntensity = (double)_curIAction.BlueIAction / (3 * _multiple);
            // The undo list and CurActionIndex are left unchanged; the caller moving through
            // history owns the index. Returns true whenever it completes, and out-of-range values
            // throw.
            this.OnIntensityChangedEvent(this, new IntensityChangedEventArgs(_curIntensity));
            return true;
        }
        #endregion

        private void numericUpDown_redLumInLight_ValueChanged(object sender, EventArgs e)
        {
            // Integer division: a Maximum of 1200 gives 10, and any Maximum under 120 gives 0,
            // which pins the bar to 0.
            int ratioBar = hScrollBar_redInLight.Maximum / 120;//增量:系数
            // With ratio 10, an entered 7.5 becomes scroll value 75; setting Value here does not
            // raise Scroll, so only this handler records the step.
            hScrollBar_redInLight.Value = (int)(numericUpDown_redLumInLight.Value * ratioBar);
            RemoveInvalidSteps();
            // Sets the numeric Value again from the scroll value with handlers detached, so this
            // handler does not re-enter.
            AdjustHValue(AdjustColorType.Red, hScrollBar_redInLight.Value);
            RefreshCurIAction();
            // Each committed change, including every up/down click, adds its own undo step.
            AddUndoStepToList();

            OnIntensityChangedEvent(this, new IntensityChangedEventArgs(_curIntensity));
        }

        private void numericUpDown_greenLumInLight_ValueChanged(object sender, EventArgs e)
        {
            int ratioBar = hScrollBar_greenInLight.Maximum / 120;//增量:系数
            // Same conversion as the red handler, using the green bar's Maximum.
            hScrollBar_greenInLight.Value = (int)(numericUpDown_greenLumInLight.Value * ratioBar);
            RemoveInvalidSteps();
            AdjustHValue(AdjustColorType.Green, hScrollBar_greenInLight.Value);
            RefreshCurIAction();
            AddUndoStepToList();

            OnIntensityChangedEvent(this, new IntensityChangedEventArgs(_curIntensity));
        }

        private void numericUpDown_blueLumInLight_ValueChanged(object sender, EventArgs e)
        {
            // Same conversion as the red handler, using the blue bar's Maximum.
            int ratioBar = hScrollBar_blueInLight.Maximum / 120;//增量:系数
            hScrollBar_blueInLight.Value = (int)(numericUpDown_blueLumInLight.Value * ratioBar);
            RemoveInvalidSteps();
            AdjustHValue(AdjustColorType.Blue, hScrollBar_blueInLight.Value);
            RefreshCurIAction();
            AddUndoStepToList();

            OnIntensityChangedEvent(this, new IntensityChangedEventArgs(_curIntensity));
            }
        }
}
