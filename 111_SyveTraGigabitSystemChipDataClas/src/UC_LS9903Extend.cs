/*
 * Edits the extended settings of an LS9903 chip in a WinForms user control that MEF exports as
 * UC_ChipExtendBase, then sends the result to the scan boards. Setting ScanBdProp copies the chip
 * property into the control's own _extendProperty. On load, InitilizeUI copies that object into
 * the controls. Each control handler writes its new value back and calls the matching Update
 * method on the property. The _isChangeValue flag silences those handlers while code is filling
 * the controls. ApplyData copies the object back into the scan board property. The send button
 * runs SendData on a pool thread, and OnWriteCompleteRequest reports replies on the UI thread.
 */
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Files;
using SyveTra.GigabitSystem.UI.NewChip;
using Nova.Equipment.Protocol.TGProtocol;
using Nova.Message.Common;
using Nova.Windows.Forms;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Composition;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    [Export(typeof(UC_ChipExtendBase))]
    public partial class UC_LS9903Extend : UC_ChipExtendBase
    {
        /// <summary>
        /// 控制卡属性对象
        /// </summary>
        public override ScanBoardProperty ScanBdProp
        {
            // Returns the scan board property last given to the setter, or null if none has been
            // set. InitilizeUI tests this value to decide whether to fill the controls.
            get
            {
                return this._scanBdProp;
            }
            // The chip property is copied only when it is a ChipLS9903ExtendProperty. For any
            // other type, or null, _extendProperty keeps its earlier values. The new scan board
            // property is stored either way. The value itself must not be null, because ChipPropey
            // is read before anything is checked.
            set
            {
                /// 当传入参数的芯片高级属性不为空，并且是LS9903的高级属性时
                if (null != value.ChipPropey && value.ChipPropey is ChipLS9903ExtendProperty)
                {
                    (value.ChipPropey as ChipLS9903ExtendProperty).CopyTo(this._extendProperty);
                }
                // The reference is kept, not copied. ApplyData, SetPreCurrent, the gamma handler
                // and SendData all read or write this same object later.
                this._scanBdProp = value;
            }
        }

        /// <summary>
        /// 9903芯片的高级属性对象
        /// </summary>
        public ChipLS9903ExtendProperty _extendProperty = new ChipLS9903ExtendProperty();

        /// <summary>
        /// 控制卡属性对象
        /// </summary>
        private ScanBoardProperty _scanBdProp = null;

        /// <summary>
        /// 当前是否修改数值，如果是修改数值则不会触发事件
        /// </summary>
        private bool _isChangeValue = false;

        /// <summary>
        /// 多语言对应表
        /// </summary>
        private Hashtable _hsTable = null;

        /// <summary>
        /// 设置UC参数类
        /// </summary>
        public UC_LS9903Extend()
        {
            // Must run first. It creates every control and attaches the handlers that the rest of
            // this class expects.
            InitializeComponent();
            // Sets the base class's ChipType property to the LS9903 value.
            ChipType = Common.ChipType.Chip_LS9903;
        }

        /// <summary>
        /// 导入多语言的文本信息
        /// </summary>
        private void UC_LS9903Extend_Load(object sender, EventArgs e)
        {
            // Translate only stores LanguageTable into _hsTable. It runs before the controls are
            // filled, so that the send and completion messages can look up their text later.
            Translate();
            // Fills the controls from _extendProperty. If ScanBdProp has not been set by load
            // time, InitilizeUI skips the fill and the controls keep their designer defaults.
            InitilizeUI(this._extendProperty);
        }

        /// <summary>
        /// 更新多语言函数
        /// </summary>
        private void UpdateLanguage()
        {
            // Takes the base class's current LanguageTable. Translate then stores the same table
            // again.
            _hsTable = LanguageTable;
            Translate();
        }

        /// <summary>
        /// 翻译
        /// </summary>
        private void Translate()
        {
            // _hsTable is the table passed to GetLanguageString in the send and completion code.
            // When a lookup there fails, those callers use their built-in Chinese text instead.
            this._hsTable = LanguageTable;
        }

        #region IChipCfg 成员

        /// <summary>
        /// 获取高级界面信息
        /// </summary>
        public override void SaveDataParam()
        {
            // The base class's save entry point. It only delegates to ApplyData, so saving and
            // ApplyData give the same result.
            ApplyData();
        }

        #endregion

        /// <summary>
        /// 保存9903芯片参数
        /// </summary>
        public void ApplyData()
        {
            //LS9903参数合法性判断
            this._extendProperty.UpdateParamaters(false);
            // Runs after UpdateParamaters(false). The copy below therefore takes the property as
            // it stands after both calls.
            this._extendProperty.Initailize(true);
            // Needs ScanBdProp to have been set, or _scanBdProp is null and this line throws. If
            // ChipPropey is not a ChipLS9903ExtendProperty, the "as" cast passes null as the copy
            // target.
            _extendProperty.CopyTo(_scanBdProp.ChipPropey as ChipLS9903ExtendProperty);
        }

        /// <summary>
        /// 使用扩展参数刷新UI界面
        /// </summary>
        /// <param name="extendProp">9903的扩展参数</param>
        public void InitilizeUI(ChipLS9903ExtendProperty extendProp)
        {
            // Raised so that the handlers which test the flag ignore the ValueChanged, TextChanged
            // and SelectedIndexChanged events caused by the assignments below.
            this._isChangeValue = true;

            // Without a scan board property nothing is filled. The flag is still raised and
            // lowered.
            if (null != ScanBdProp)
            {
                //常规
                textBox_redJumpTwo.Text = extendProp.RedJumpTwo.ToString();
                textBox_greenJumpTwo.Text = extendProp.GreenJumpTwo.ToString();
                textBox_blueJumpTwo.Text = extendProp.BlueJumpTwo.ToString();
                // Unlike GammaShift and GammaValue below, this value is assigned without a range
                // test. The control has the default NumericUpDown limits of 0 to 100, so a value
                // outside them makes NumericUpDown throw ArgumentOutOfRangeException.
                numericUpDown_maxBrightValue.Value = extendProp.MaxBrightness;
                textBox_minGama.Text = extendProp.GammaStartValue.ToString();
                textBox_MaxGama.Text = extendProp.GammaMaxValue.ToString();
                // The designer limits the step control to 1 to 256. A GammaShift outside that
                // range leaves the control showing its previous value instead of throwing.
                if (extendProp.GammaShift >= textBox_GammaStep.Minimum && extendProp.GammaShift <= textBox_GammaStep.Maximum)
                {
                    textBox_GammaStep.Value = extendProp.GammaShift;
                }
                // The float is compared as a decimal against 1.0 to 4.0. For example, 2.8 is
                // shown, while 4.5 leaves the control unchanged.
                if ((decimal)extendProp.GammaValue >= numericUpDown_GammaValue.Minimum && (decimal)extendProp.GammaValue <= numericUpDown_GammaValue.Maximum)
                {
                    numericUpDown_GammaValue.Value = (decimal)extendProp.GammaValue;
                }
                textBox_contrast.Text = extendProp.ContrastValue.ToString();
                // Runs on every refresh. It assigns the gain callback, which replaces any earlier
                // one rather than adding to it, and pushes the current red, green and blue gains.
                InitCurrentGain();
                //高级
                textBox_redJumpFour.Text = extendProp.RedJumpFour.ToString();
                textBox_greenJumpFour.Text = extendProp.GreenJumpFour.ToString();
                textBox_blueJumpFour.Text = extendProp.BlueJumpFour.ToString();
                textBox_redCompsention.Text = extendProp.RedCompsentionOne.ToString();
                textBox_greenCompsention.Text = extendProp.GreenCompsentionOne.ToString();
                textBox_blueCompsention.Text = extendProp.BlueCompsentionOne.ToString();
                // The small-pulse-width gain control allows 1.0 to 8.0 in steps of 0.1. A value
                // outside that range is skipped here rather than clamped.
                if ((decimal)extendProp.ROScale >= numericUpDown_ROScale.Minimum && (decimal)extendProp.ROScale <= numericUpDown_ROScale.Maximum)
                {
                    numericUpDown_ROScale.Value = (decimal)extendProp.ROScale;
                }
                textBox_Frame.Text = extendProp.FriedFreuquance.ToString();
                textBox_sysClkAndPhase.Text = extendProp.SystemClock.ToString();
                // The numeric controls from here on are set through the base class helper
                // SetNumericUpDownControlValue instead of by direct assignment.
                SetNumericUpDownControlValue(numericUpDown_FixValue, extendProp.FixValue);
                textBox_Conpensate.Text = extendProp.CompensateValue.ToString();
                // The index selects one of the six designer entries, in order RGB, BGR, RBG, GRB,
                // GBR, BRG. A value outside -1 to 5 makes ComboBox throw
                // ArgumentOutOfRangeException.
                comboBox_RGBSort.SelectedIndex = extendProp.RGBSQ;
                SetNumericUpDownControlValue(numericUpDown_3DParam, extendProp.Value3D);
                SetNumericUpDownControlValue(numericUpDownVal0, extendProp.ShadowZeroVal0);
                SetNumericUpDownControlValue(numericUpDownVal1, extendProp.ShadowZeroVal1);
                SetNumericUpDownControlValue(numericUpDownVal2, extendProp.ShadowZeroVal2);
                SetNumericUpDownControlValue(numericUpDown_CourrentThresholdVoltageOne, extendProp.CurrentThresholdVoltateOne);
                SetNumericUpDownControlValue(numericUpDown_CourrentThresholdVoltageTwo, extendProp.CurrentThresholdVoltateTwo);
                SetNumericUpDownControlValue(numericUpDown_CourrentThresholdVoltageThree, extendProp.CurrentThresholdVoltateThree);
                SetNumericUpDownControlValue(numericUpDown_ModePinControlOne, extendProp.ModePinControlOne);
                SetNumericUpDownControlValue(numericUpDown_ModePinControlTwo, extendProp.ModePinControlTwo);
                SetNumericUpDownControlValue(numericUpDown_ModePinControlThree, extendProp.ModePinControlThree);
                SetNumericUpDownControlValue(numericUpDown_redPersentGain, extendProp.RedPresentGain);
                SetNumericUpDownControlValue(numericUpDown_greenPersentGain, extendProp.GreenPresentGain);
                SetNumericUpDownControlValue(numericUpDown_bluePersentGain, extendProp.BluePresentGain);
                SetNumericUpDownControlValue(numericUpDown_GearCurrent, extendProp.GearCurrent);
                // Any non-zero PassThroughMode checks the box. The handler only ever writes back 1
                // or 0.
                checkBox_PassThrough.Checked = extendProp.PassThroughMode == 0 ? false : true;
                checkBox_LowPower.Checked = extendProp.IsLowPower;
                // Index of the entry in HighNumberList that matches HighNumber, found by comparing
                // ToString texts.
                int index = 0;
                // Cleared first, so that repeated refreshes do not append duplicate entries.
                this.comboBox_highNumber.Items.Clear();
                foreach (var number in extendProp.HighNumberList)
                {
                    this.comboBox_highNumber.Items.Add(number.ToString());
                }
                // Counts the entries before the first one whose text equals HighNumber. For the
                // list {8, 16, 32}, HighNumber 16 gives index 1.
                foreach (var number in extendProp.HighNumberList)
                {
                    var spn = number.ToString();
                    if (spn != extendProp.HighNumber.ToString())
                    {
                        index++;
                    }
                    else
                    {
                        break;
                    }
                }
                // When nothing matches, index equals Count and the last entry is selected. For
                // example, HighNumber 20 against {8, 16, 32} gives index 3, so 32 is selected. An
                // empty list gives -1, which clears the selection.
                if (index == extendProp.HighNumberList.Count)
                {
                    this.comboBox_highNumber.SelectedIndex = index - 1;
                }
                else
                {
                    this.comboBox_highNumber.SelectedIndex = index;
                }
              
                //增加刷新率模式可选择
                this.comboBox_StartRefresh.Items.Clear();
                int num = 0;
                foreach (var number in extendProp.StarRefreshRateList)
                {
                    this.comboBox_StartRefresh.Items.Add(number.ToString());
                }

                foreach (var number in extendProp.StarRefreshRateList)
                {
                    var spn = number.ToString();
                    if (spn != extendProp.StarRefreshRate.ToString())
                    {
                        num++;
                    }
                    else
                    {
                        break;
                    }
                }
                // Compares against _extendProperty's list rather than extendProp's. Every call in
                // this file passes _extendProperty, so the two are the same list here.
                if (num == _extendProperty.StarRefreshRateList.Count)
                {
                    this.comboBox_StartRefresh.SelectedIndex = num - 1;
                }
                else
                {
                    this.comboBox_StartRefresh.SelectedIndex = num;
                }
                // numericUpDown_DoubleClk_ValueChanged does not test _isChangeValue. Whenever this
                // call changes the value, UpdateDoubleClk runs even during a refresh.
                SetNumericUpDownControlValue(numericUpDown_DoubleClk, extendProp.DoubleClk);
            }
            // Lowered only on normal completion. If an assignment above throws, the flag stays
            // raised, and the guarded handlers stay silent until another refresh finishes.
            this._isChangeValue = false;
        }

        /// <summary>
        /// 修改红色的数值 
        /// </summary>
        private void textBox_redJumpTwo_TextChanged(object sender, EventArgs e)
        {
            // Ignores refresh writes. The number parsed below is thrown away; the parse only
            // filters out text that is not a number while the user is typing, such as "-" or "1.".
            if (null == _extendProperty
                || _isChangeValue)
            {
                return;
            }
            double redvalue = 0.0;
            if (false == double.TryParse(textBox_redJumpTwo.Text, out redvalue))
            {
                return;
            }
            SetErrorRed(0);
        }

        /// <summary>
        /// 修改绿色的数值
        /// </summary>
        private void textBox_greenJumpTwo_TextChanged(object sender, EventArgs e)
        {
            // Same filter as the red handler. This box is hidden in the designer, so only
            // refreshes and validation normally change its text.
            if (null == _extendProperty
                || _isChangeValue)
            {
                return;
            }
            double redvalue = 0.0;
            if (false == double.TryParse(textBox_greenJumpTwo.Text, out redvalue))
            {
                return;
            }
            // Flag 1 marks green. SetErrorGreen rereads the green jump-two, jump-four and
            // compensation boxes together.
            SetErrorGreen(1);
        }

        /// <summary>
        /// 修改蓝色的数值
        /// </summary>
        private void textBox_blueJumpTwo_TextChanged(object sender, EventArgs e)
        {
            if (null == _extendProperty
                || _isChangeValue)
            {
                return;
            }
            double redvalue = 0.0;
            if (false == double.TryParse(textBox_blueJumpTwo.Text, out redvalue))
            {
                return;
            }
            // Flag 2 marks blue. SetErrorBlue rereads the blue jump-two, jump-four and
            // compensation boxes together.
            SetErrorBlue(2);
        }

        /// <summary>
        /// 验证textbox的取值
        /// </summary>
        private void textBox_Validating(object sender, CancelEventArgs e)
        {
            // Shared by all nine colour compensation text boxes. Every sender is a TextBox, so the
            // cast holds.
            TextBox valtb = (TextBox)sender;

            #region [验证文本有效性]
            string message = string.Empty;
            try
            {
                // Parsed with the current culture after trimming. Empty or non-numeric text throws
                // and is handled by the catch below.
                double value = Convert.ToDouble(valtb.Text.Trim());
                // The test truncates toward zero. So 64.9 becomes 64, is not greater than 64, and
                // is kept, while 65.2 becomes 65 and is replaced with "64.0". The negative side
                // works the same way: -64.9 is kept and -65.3 becomes "-64.0".
                if ((int)value > 64)
                {
                    // Setting Text raises TextChanged. With the flag lowered, the clamped value is
                    // pushed to the property through the SetError methods.
                    valtb.Text = "64.0";
                }
                else if ((int)value < -64)
                {
                    valtb.Text = "-64.0";
                }
            }
            catch (Exception ex)
            {
                // The exception text is discarded. Only the reset below has an effect.
                ex.ToString();
                // Empty or unparseable text becomes "0". Its TextChanged then recomputes that
                // colour with zero for this box.
                valtb.Text = "0";
            }
            #endregion
        }

        /// <summary>
        /// 修改最大亮度
        /// </summary>
        private void numericUpDown_maxBrightValue_ValueChanged(object sender, EventArgs e)
        {
            if (_isChangeValue
                || null == this._extendProperty)
            {
                return;
            }
            // The control has no decimal places, so the cast loses nothing. For example, 80 is
            // passed as 80.
            this._extendProperty.UpdateMaxBright((int)numericUpDown_maxBrightValue.Value);
        }

        /// <summary>
        /// 是否显示伽玛参数
        /// </summary>
        private void checkBox_GammaParameter_CheckedChanged(object sender, EventArgs e)
        {
            // Only shows or hides the gamma panel. It does not test the flag and changes no
            // property.
            panel_GammaParan.Visible = checkBox_GammaParameter.Checked;
        }

        /// <summary>
        /// 修改gamma参数值
        /// </summary>
        private void textBox_minGama_TextChanged(object sender, EventArgs e)
        {
            // Empty text is skipped, so the user can clear the box before typing a new value
            // without it being reset.
            if (null == _extendProperty
                || this._isChangeValue
                || this.textBox_minGama.Text == "")
            {
                return;
            }
            int minGamavalue = 0;
            // Non-integer text such as "2.5" is replaced with "2". That assignment fires this
            // handler again, which then applies 2.
            if (false == int.TryParse(textBox_minGama.Text, out minGamavalue))
            {
                this.textBox_minGama.Text = "2";
                return;
            }

            // Assigns the field, then calls the Update method with the same number. Every other
            // gamma handler below follows this same pattern.
            this._extendProperty.GammaStartValue = Convert.ToInt32(this.textBox_minGama.Text);
            this._extendProperty.UpdateGammaStartValue(Convert.ToInt32(this.textBox_minGama.Text));
            // Shows the contrast that the property now holds. The box is hidden and disabled in
            // the designer.
            this.textBox_contrast.Text = this._extendProperty.ContrastValue.ToString();
        }

        /// <summary>
        /// 修改Gamma步长
        /// </summary>
        private void textBox_GammaStep_ValueChanged(object sender, EventArgs e)
        {
            if (null == _extendProperty
                || this._isChangeValue)
            {
                return;
            }
            // The control accepts whole numbers from 1 to 256, so Convert.ToInt32 loses nothing.
            this._extendProperty.GammaShift = Convert.ToInt32(this.textBox_GammaStep.Value);
            this._extendProperty.UpdateGammaLengthValue(Convert.ToInt32(this.textBox_GammaStep.Value));
        }

        /// <summary>
        /// 修改Gamma系数
        /// </summary>
        private void numericUpDown_GammaValue_ValueChanged(object sender, EventArgs e)
        {
            if (null == _extendProperty
                || this._isChangeValue)
            {
                return;
            }
            // The control allows 1.0 to 4.0 in steps of 0.1. The decimal is narrowed to float for
            // the property.
            this._extendProperty.GammaValue = (float)numericUpDown_GammaValue.Value;
            this._extendProperty.UpdateGammaPara((float)numericUpDown_GammaValue.Value);
            // Stored in tenths: a coefficient of 2.8 is multiplied by 10, and the byte cast keeps
            // the whole part, 28. SendData divides by 10.0f to get the coefficient back.
            // ScanBdProp must be set, or this line throws.
            _scanBdProp.GammaValue = (byte)(_extendProperty.GammaValue * 10);
        }

        /// <summary>
        /// 修改Gamma参数
        /// </summary>
        private void crystalButton_DefaultGamma_Click(object sender, EventArgs e)
        {
            if (_isChangeValue
                || null == this._extendProperty)
            {
                return;
            }
            // UpdataGamma writes the start value and step into their controls. Because the flag is
            // lowered here, those writes fire textBox_minGama_TextChanged and
            // textBox_GammaStep_ValueChanged, which store the defaults in the property.
            this.UpdataGamma();
        }

        /// <summary>
        /// 修改小脉宽增益值
        /// </summary>
        private void numericUpDown_ROScale_ValueChanged(object sender, EventArgs e)
        {
            if (null == _extendProperty
                || this._isChangeValue)
            {
                return;
            }
            // Both the fix-value and small-pulse-width handlers read both controls. The property
            // therefore always receives the pair together, whichever one changed.
            int fixValue = (int)this.numericUpDown_FixValue.Value;
            double ROScale = (double)this.numericUpDown_ROScale.Value;
            this._extendProperty.FixValue = fixValue;
            this._extendProperty.ROScale = ROScale;
            this._extendProperty.UpdateFixvalueAndROScale(fixValue, ROScale);
            // Shows the compensation value that UpdateFixvalueAndROScale leaves in the property.
            this.UpdateCompsentionAnd3D(_extendProperty);
        }

        /// <summary>
        /// 修改补偿值
        /// </summary>
        /// <param name="lsData"></param>
        private void UpdateCompsentionAnd3D(ChipLS9903ExtendProperty lsData)
        {
            // Raised so that textBox_Conpensate_TextChanged does not parse this text, call
            // UpdateConpensate and refresh the whole control. It is lowered right after, whatever
            // its earlier value.
            _isChangeValue = true;
            textBox_Conpensate.Text = lsData.CompensateValue.ToString();
            _isChangeValue = false;
        }

        /// <summary>
        /// 修改场频的参数
        /// </summary>
        private void textBox_Frame_TextChanged(object sender, EventArgs e)
        {
            // Empty text is ignored before any other test, so the box can be cleared while typing.
            if (textBox_Frame.Text == "")
            {
                return;
            }
            if (null == _extendProperty
                || _isChangeValue)
            {
                return;
            }
            int xx = 0;
            // Non-integer text is replaced with "60". That fires this handler again, which applies
            // 60.
            if (false == int.TryParse(textBox_Frame.Text, out xx))
            {
                textBox_Frame.Text = "60";
                return;
            }
            // Values below 30 are not stored, though the box still shows them. Typing "120" passes
            // through "1" and "12", which are both ignored, before 120 is applied.
            if (!(Convert.ToInt32(this.textBox_Frame.Text) < 30))
            {
                this._extendProperty.FriedFreuquance = Convert.ToInt32(this.textBox_Frame.Text);
                this._extendProperty.UpdateFieldFrequency(Convert.ToInt32(textBox_Frame.Text));
            }
        }

        /// <summary>
        /// 修改系统时钟的参数
        /// </summary>
        private void textBox_sysClkAndPhase_TextChanged(object sender, EventArgs e)
        {
            // Unlike the frame rate, this value has no lower bound. Typing "125" applies 1, then
            // 12, then 125 in turn.
            if (_isChangeValue
                || null == this._extendProperty)
            {
                return;
            }
            if (textBox_sysClkAndPhase.Text == "")
            {
                return;
            }
            int sysclkvalue = 0;
            if (false == int.TryParse(textBox_sysClkAndPhase.Text, out sysclkvalue))
            {
                // Non-integer text is replaced with "125". That fires this handler again, which
                // applies 125.
                this.textBox_sysClkAndPhase.Text = "125";
                return;
            }
            this._extendProperty.SystemClock = Convert.ToInt32(this.textBox_sysClkAndPhase.Text);
            this._extendProperty.UpdateSystemClock(Convert.ToInt32(textBox_sysClkAndPhase.Text));
            // After the clock changes, the start value and step returned by GetGammaDefaultClock
            // are written to their controls. Their own handlers then store them.
            this.UpdataGamma();
        }

        /// <summary>
        /// 修改修正值
        /// </summary>
        private void numericUpDown_FixValue_ValueChanged(object sender, EventArgs e)
        {
            if (_isChangeValue
                || null == _extendProperty)
            {
                return;
            }
            // Fix value range is -16 to 16, with a designer default of 2. It is sent together with
            // the current small-pulse-width gain, as in the gain handler.
            int fixValue = (int)this.numericUpDown_FixValue.Value;
            double ROScale = (double)this.numericUpDown_ROScale.Value;

            this._extendProperty.FixValue = fixValue;
            this._extendProperty.ROScale = ROScale;
            this._extendProperty.UpdateFixvalueAndROScale(fixValue, ROScale);
            this.UpdateCompsentionAnd3D(_extendProperty);
        }

        /// <summary>
        /// 改变模式
        /// </summary>
        private void comboBox_highNumber_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_isChangeValue
                || null == _extendProperty)
            {
                return;
            }
            // Items are the strings added in InitilizeUI. Convert.ToInt32 parses the selected one
            // back to a number.
            int varhigh = Convert.ToInt32(this.comboBox_highNumber.SelectedItem);

            this._extendProperty.HighNumber = varhigh;
            this._extendProperty.UpdateHighNumber(varhigh);
            // The whole control is refreshed because UpdateHighNumber works on the shared
            // property. This rebuilds this combo box under the flag, so its own change event is
            // ignored.
            this.InitilizeUI(this._extendProperty);
            // Runs after the refresh has lowered the flag, so the gamma defaults reach the
            // property through their control handlers.
            this.UpdataGamma();
        }

        /// <summary>
        /// 刷新率模式可以选择
        /// </summary>
        private void comboBox_StartRefresh_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_isChangeValue
                || null == _extendProperty)
            {
                return;
            }
            int varhigh = Convert.ToInt32(this.comboBox_StartRefresh.SelectedItem);

            this._extendProperty.StarRefreshRate = varhigh;
            this._extendProperty.UpdateStartRefresh(varhigh);
            // Unlike the mode change, this path also runs ApplyData before refreshing. The new
            // refresh rate therefore reaches the scan board property at once.
            this.UpdataParam();
            this.UpdataGamma();
        }

        /// <summary>
        /// 修改阴影域
        /// </summary>
        private void numericUpDownVal0_ValueChanged(object sender, EventArgs e)
        {
            // All three shadow controls share SetShadowZeroVal, which reads all three. The
            // controller that changed does not matter.
            SetShadowZeroVal();
        }

        /// <summary>
        /// 修改阴影域
        /// </summary>
        private void numericUpDownVal1_ValueChanged(object sender, EventArgs e)
        {
            SetShadowZeroVal();
        }

        /// <summary>
        /// 修改阴影域
        /// </summary>
        private void numericUpDownVal2_ValueChanged(object sender, EventArgs e)
        {
            SetShadowZeroVal();
        }

        /// <summary>
        /// 设置阴影区域的值
        /// </summary>
        private void SetShadowZeroVal()
        {
            if (_isChangeValue
                || null == this._extendProperty)
            {
                return;
            }
            // Each control allows 0 to 3. The three values are stored and then passed together.
            int shadowZeroVal0 = (int)this.numericUpDownVal0.Value;
            int shadowZeroVal1 = (int)this.numericUpDownVal1.Value;
            int shadowZeroVal2 = (int)this.numericUpDownVal2.Value;

            this._extendProperty.ShadowZeroVal0 = shadowZeroVal0;
            this._extendProperty.ShadowZeroVal1 = shadowZeroVal1;
            this._extendProperty.ShadowZeroVal2 = shadowZeroVal2;
            this._extendProperty.UpDateShadowZoneVal(shadowZeroVal0, shadowZeroVal1, shadowZeroVal2);
        }

        /// <summary>
        /// 修改红色补偿值的位置
        /// </summary>
        private void textBox_redCompsention_TextChanged(object sender, EventArgs e)
        {
            if (null == _extendProperty
                || _isChangeValue)
            {
                return;
            }
            double redvalue = 0.0;
            if (false == double.TryParse(textBox_redCompsention.Text, out redvalue))
            {
                return;
            }
            // The compensation box uses the same red recomputation as the two jump boxes. So any
            // red field change resends all three red values.
            SetErrorRed(0);
        }

        /// <summary>
        /// 修改绿色补偿值
        /// </summary>
        private void textBox_greenCompsention_TextChanged(object sender, EventArgs e)
        {
            if (null == _extendProperty
                || _isChangeValue)
            {
                return;
            }
            double redvalue = 0.0;
            if (false == double.TryParse(textBox_greenCompsention.Text, out redvalue))
            {
                return;
            }
            // Green compensation change: all three green values are reread and recomputed.
            SetErrorGreen(1);
        }

        /// <summary>
        /// 修改蓝色补偿值
        /// </summary>
        private void textBox_blueCompsention_TextChanged(object sender, EventArgs e)
        {
            if (null == _extendProperty
                || _isChangeValue)
            {
                return;
            }
            double redvalue = 0.0;
            if (false == double.TryParse(textBox_blueCompsention.Text, out redvalue))
            {
                return;
            }
            // Blue compensation change: all three blue values are reread and recomputed.
            SetErrorBlue(2);
        }

        /// <summary>
        /// 修改红色低灰补偿
        /// </summary>
        private void textBox_redJumpFour_TextChanged(object sender, EventArgs e)
        {
            if (null == _extendProperty
                || _isChangeValue)
            {
                return;
            }
            double redvalue = 0.0;
            if (false == double.TryParse(textBox_redJumpFour.Text, out redvalue))
            {
                return;
            }
            // Red low-gray box: same filter-then-recompute path as the other red boxes.
            SetErrorRed(0);
        }

        /// <summary>
        /// 修改绿色低灰补偿
        /// </summary>
        private void textBox_greenJumpFour_TextChanged(object sender, EventArgs e)
        {
            if (null == _extendProperty
                || _isChangeValue)
            {
                return;
            }
            double redvalue = 0.0;
            if (false == double.TryParse(textBox_greenJumpFour.Text, out redvalue))
            {
                return;
            }
            // Green low-gray box: same filter-then-recompute path as the other green boxes.
            SetErrorGreen(1);
        }

        /// <summary>
        /// 修改蓝色低灰补偿
        /// </summary>
        private void textBox_blueJumpFour_TextChanged(object sender, EventArgs e)
        {
            if (null == _extendProperty
                || _isChangeValue)
            {
                return;
            }
            double redvalue = 0.0;
            if (false == double.TryParse(textBox_blueJumpFour.Text, out redvalue))
            {
                return;
            }
            // Blue low-gray box: same filter-then-recompute path as the other blue boxes.
            SetErrorBlue(2);
        }

        /// <summary>
        /// 修正补偿值
        /// </summary>
        private void textBox_Conpensate_TextChanged(object sender, EventArgs e)
        {
            if (null == _extendProperty
                || _isChangeValue
                || this.textBox_Conpensate.Text == "")
            {
                // Empty text is skipped so the field can be cleared while typing.
                return;
            }
            int conpensateVal = 0;
            if (false == int.TryParse(textBox_Conpensate.Text, out conpensateVal))
            {
                // Non-integer text is replaced with "6000". That fires this handler again, which
                // applies 6000.
                this.textBox_Conpensate.Text = "6000";
                return;
            }
            // The text passed the integer test, but is reparsed as a double because the property
            // holds a double.
            double conpensateValue = Convert.ToDouble(this.textBox_Conpensate.Text);
            this._extendProperty.CompensateValue = conpensateValue;
            conpensateVal = this._extendProperty.UpdateConpensate(conpensateValue);
            // Refreshes every control from the property under the flag. The compensation box then
            // shows the value the property holds after UpdateConpensate.
            this.InitilizeUI(this._extendProperty);
        }

        /// <summary>
        /// 修改补偿值
        /// </summary>
        private void crystalButton_Conpensate_Click(object sender, EventArgs e)
        {
            // The default button only calls GetDefaultConpensate. That method does nothing while
            // the flag is raised.
            GetDefaultConpensate();
        }

        /// <summary>
        /// 获取补偿值
        /// </summary>
        private void GetDefaultConpensate()
        {
            if (null == _extendProperty
                || _isChangeValue)
            {
                return;
            }
            // Takes the default from the property and stores it as the compensation value.
            double conpensateValue =  _extendProperty.GetDefaultConpensate();
            _extendProperty.CompensateValue = conpensateValue;
            // With the flag lowered, this fires textBox_Conpensate_TextChanged. An integer text
            // such as "6000" is applied again and refreshes the control. A text with a fraction
            // fails int.TryParse and is replaced with "6000".
            textBox_Conpensate.Text = conpensateValue.ToString();
        }

        /// <summary>
        /// 修改调整
        /// </summary>
        private void comboBox_RGBSort_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (null == _extendProperty
                || _isChangeValue)
            {
                return;
            }
            // The selected index, 0 to 5, is stored directly as RGBSQ. It follows the designer
            // order starting at RGB.
            int num = this.comboBox_RGBSort.SelectedIndex;
            this._extendProperty.RGBSQ = num;
            this._extendProperty.UpdataSetRGBSeq(num);
        }

        /// <summary>
        /// 修改3D参数
        /// </summary>
        private void numericUpDown_3DParam_ValueChanged(object sender, EventArgs e)
        {
            if (null == _extendProperty
                || _isChangeValue)
            {
                return;
            }
            int varvat_3d = (int)this.numericUpDown_3DParam.Value;
            this._extendProperty.Value3D = varvat_3d;
            this._extendProperty.UpDate3DParam(varvat_3d);
            // The range label is rewritten with the maximum that Get3DValue returns. The control's
            // own Maximum stays at the designer value of 4559.
            int max3dvar = this._extendProperty.Get3DValue(varvat_3d);
            this.label_3dRange.Text = string.Format("(0~{0})", max3dvar);
        }

        /// <summary>
        /// 修改恒流阈值电压
        /// </summary>
        private void numericUpDown_CourrentThresholdVoltageOne_ValueChanged(object sender, EventArgs e)
        {
            // All three threshold controls share one setter that reads all three. The second and
            // third controls are disabled in the designer, so normally only the first changes.
            SetCourrentThresholdVoltage();
        }

        /// <summary>
        /// 修改恒流阈值电压
        /// </summary>
        private void numericUpDown_CourrentThresholdVoltageTwo_ValueChanged(object sender, EventArgs e)
        {
            SetCourrentThresholdVoltage();
        }

        /// <summary>
        /// 修改恒流阈值电压
        /// </summary>
        private void numericUpDown_CourrentThresholdVoltageThree_ValueChanged(object sender, EventArgs e)
        {
            SetCourrentThresholdVoltage();
        }

        /// <summary>
        /// 设置恒流阈值电压
        /// </summary>
        private void SetCourrentThresholdVoltage()
        {
            if (_isChangeValue
                || null == _extendProperty)
            {
                return;
            }
            // Each value is 0 to 3. All three are stored, then passed together to
            // UpdateCurrentThresholdVoltate.
            int vatcurrentThresholdVoltageOne = (int)this.numericUpDown_CourrentThresholdVoltageOne.Value;
            int vatcurrentThresholdVoltageTwo = (int)this.numericUpDown_CourrentThresholdVoltageTwo.Value;
            int vatcurrentThresholdVoltageThree = (int)this.numericUpDown_CourrentThresholdVoltageThree.Value;
            this._extendProperty.CurrentThresholdVoltateOne = vatcurrentThresholdVoltageOne;
            this._extendProperty.CurrentThresholdVoltateTwo = vatcurrentThresholdVoltageTwo;
            this._extendProperty.CurrentThresholdVoltateThree = vatcurrentThresholdVoltageThree;
            this._extendProperty.UpdateCurrentThresholdVoltate(vatcurrentThresholdVoltageOne, vatcurrentThresholdVoltageTwo, vatcurrentThresholdVoltageThree);
        }

        /// <summary>
        /// 修改模式管脚控制
        /// </summary>
        private void numericUpDown_ModePinControlOne_ValueChanged(object sender, EventArgs e)
        {
            // All three pin controls share one setter that reads all three, whichever changed.
            SetModePinControl();
        }

        /// <summary>
        /// 修改模式管脚控制
        /// </summary>
        private void numericUpDown_ModePinControlTwo_ValueChanged(object sender, EventArgs e)
        {
            SetModePinControl();
        }

        /// <summary>
        /// 修改模式管脚控制
        /// </summary>
        private void numericUpDown_ModePinControlThree_ValueChanged(object sender, EventArgs e)
        {
            SetModePinControl();
        }

        /// <summary>
        /// 设置模式引脚控制
        /// </summary>
        private void SetModePinControl()
        {
            if (_isChangeValue
                || null == _extendProperty)
            {
                return;
            }
            int vatModePinCtrlOne = (int)this.numericUpDown_ModePinControlOne.Value;
            int vatModePinCtrlTwo = (int)this.numericUpDown_ModePinControlTwo.Value;
            int vatModePinCtrlThree = (int)this.numericUpDown_ModePinControlThree.Value;
            this._extendProperty.ModePinControlOne = vatModePinCtrlOne;
            this._extendProperty.ModePinControlTwo = vatModePinCtrlTwo;
            this._extendProperty.ModePinControlThree = vatModePinCtrlThree;
            this._extendProperty.UpdateModePinControl(vatModePinCtrlOne, vatModePinCtrlTwo, vatModePinCtrlThree);
            // Shows the gamma maximum that the property holds after UpdateModePinControl.
            this.textBox_MaxGama.Text = _extendProperty.GammaMaxValue.ToString();
        }

        /// <summary>
        /// 当前档位电流
        /// </summary>
        private void numericUpDown_GearCurrent_ValueChanged(object sender, EventArgs e)
        {
            if (null == _extendProperty
                || _isChangeValue)
            {
                return;
            }
            // Range 0 to 7. Unlike the other handlers, this one sets no field before calling the
            // Update method.
            int gearCurrent = (int)this.numericUpDown_GearCurrent.Value;
            this._extendProperty.UpdateGearCurrent(gearCurrent);
        }

        /// <summary>
        /// 修改预下拉电流
        /// </summary>
        private void numericUpDown_redPersentGain_ValueChanged(object sender, EventArgs e)
        {
            // All three pre-pull gain controls share SetPreCurrent, which reads all three.
            SetPreCurrent();
        }

        /// <summary>
        /// 修改预下拉电流
        /// </summary>
        private void numericUpDown_greenPersentGain_ValueChanged(object sender, EventArgs e)
        {
            SetPreCurrent();
        }

        /// <summary>
        /// 修改预下拉电流
        /// </summary>
        private void numericUpDown_bluePersentGain_ValueChanged(object sender, EventArgs e)
        {
            SetPreCurrent();
        }

        /// <summary>
        /// 设置预下拉电流
        /// </summary>
        private void SetPreCurrent()
        {
            // The same guard as the other handlers, written positively: it acts only when the flag
            // is lowered and the property exists.
            if (false == _isChangeValue
                && _extendProperty != null)
            {
                // Each control allows the default range of 0 to 100 and starts at 50 in the
                // designer.
                int redGain = (int)this.numericUpDown_redPersentGain.Value;
                int greenGain = (int)this.numericUpDown_greenPersentGain.Value;
                int blueGain = (int)this.numericUpDown_bluePersentGain.Value;
                this._extendProperty.RedPresentGain = redGain;
                this._extendProperty.GreenPresentGain = greenGain;
                this._extendProperty.BluePresentGain = blueGain;
                this._extendProperty.UpdatePreCurrent(redGain, greenGain, blueGain);

                // Unlike the other handlers, this one copies the property to the scan board
                // straight away, so ScanBdProp must be set. UpdatePreCurrentUI raises the flag so
                // that code-driven changes skip this copy.
                _extendProperty.CopyTo(_scanBdProp.ChipPropey as ChipLS9903ExtendProperty);
            }
        }

        /// <summary>
        /// 直通模式
        /// </summary>
        private void checkBox_PassThrough_CheckedChanged(object sender, EventArgs e)
        {
            if (null == _extendProperty
                || _isChangeValue)
            {
                return;
            }
            // The property takes 1 or 0, while UpdatePassThrough takes the bool.
            int value_PassThrough = 0;
            if (this.checkBox_PassThrough.Checked == true)
            {
                value_PassThrough = 1;
            }
            bool val = this.checkBox_PassThrough.Checked;
            this._extendProperty.PassThroughMode = value_PassThrough;
            this._extendProperty.UpdatePassThrough(val);
        }

        /// <summary>
        /// 低功耗
        /// </summary>
        private void checkBox_LowPower_CheckedChanged(object sender, EventArgs e)
        {
            if (null == _extendProperty
                || _isChangeValue)
            {
                return;
            }

            // Stores the flag, then passes the same value to UpdateLowPower.
            this._extendProperty.IsLowPower = this.checkBox_LowPower.Checked;
            this._extendProperty.UpdateLowPower(this.checkBox_LowPower.Checked);
        }

        /// <summary>
        /// 点击加载测试数据的事件
        /// </summary>
        private void crystalButton_LoadTestData_Click(object sender, EventArgs e)
        {
            // Loading is skipped while a refresh is running or when there is no property.
            if (null == _extendProperty
                || _isChangeValue)
            {
                return;
            }
            //打开
            using (var fileDialog = new OpenFileDialog())
            {
                // The filter lists only .txt files. The using block disposes the dialog whichever
                // way it closes.
                string filter = "";
                fileDialog.Filter = filter + "(*.txt)|*.txt";
                if (fileDialog.ShowDialog() != DialogResult.OK)
                {
                    // Cancelling the dialog loads nothing.
                    return;
                }

                string path = fileDialog.FileName;
                // The chosen path goes to LoadTestMode.
                _extendProperty.LoadTestMode(path);
            }
        }

        /// <summary>
        /// 修改双时钟的值
        /// </summary>
        private void numericUpDown_DoubleClk_ValueChanged(object sender, EventArgs e)
        {
            // No flag or null test: any change of value, including the one made by InitilizeUI, is
            // passed to UpdateDoubleClk. The range is 0 to 15.
            int varDoubleClk = (int)this.numericUpDown_DoubleClk.Value;
            this._extendProperty.UpdateDoubleClk(varDoubleClk);
        }

        /// <summary>
        /// 重新计算10到300档的红颜色值
        /// </summary>
        private void SetErrorRed(int flag)
        {
            // Red recomputation, shared by the three red text handlers.
            if (null == _extendProperty
                || _isChangeValue)
            {
                return;
            }
            double jumpTwo = Convert.ToDouble(this.textBox_redJumpTwo.Text);
            double jumpFour = Convert.ToDouble(this.textBox_redJumpFour.Text);
            double compsentionOne = Convert.ToDouble(this.textBox_redCompsention.Text);
            this._extendProperty.RedJumpTwo = jumpTwo;
            this._extendProperty.RedJumpFour = jumpFour;
            this._extendProperty.RedCompsentionOne = compsentionOne;
            // The flag (0 red, 1 green, 2 blue) selects the colour. The second argument is always
            // 0.0. The last three are the jump-two, compensation and jump-four values, in that
            // order.
            this._extendProperty.UpdateSetError(flag, 0.0, jumpTwo, compsentionOne, jumpFour);
            // Shows the gamma maximum that the property holds after the recomputation.
            textBox_MaxGama.Text = _extendProperty.GammaMaxValue.ToString();
        }

        /// <summary>
        /// 重新计算10到300档的绿颜色值
        /// </summary>
        private void SetErrorGreen(int flag)
        {
            if (null == _extendProperty
                || _isChangeValue)
            {
                return;
            }
            // Green uses the same argument order as red, with flag 1.
            double jumpTwo = Convert.ToDouble(this.textBox_greenJumpTwo.Text);
            double jumpFour = Convert.ToDouble(this.textBox_greenJumpFour.Text);
            double compsentionOne = Convert.ToDouble(this.textBox_greenCompsention.Text);
            this._extendProperty.GreenJumpTwo = jumpTwo;
            this._extendProperty.GreenJumpFour = jumpFour;
            this._extendProperty.GreenCompsentionOne = compsentionOne;
            this._extendProperty.UpdateSetError(flag, 0.0, jumpTwo, compsentionOne, jumpFour);
            textBox_MaxGama.Text = _extendProperty.GammaMaxValue.ToString();
        }

        /// <summary>
        /// 重新计算10到300档的蓝颜色值
        /// </summary>
        private void SetErrorBlue(int flag)
        {
            if (null == _extendProperty
                || _isChangeValue)
            {
                return;
            }
            // Blue uses the same argument order as red, with flag 2.
            double jumpTwo = Convert.ToDouble(this.textBox_blueJumpTwo.Text);
            double jumpFour = Convert.ToDouble(this.textBox_blueJumpFour.Text);
            double compsentionOne = Convert.ToDouble(this.textBox_blueCompsention.Text);
            this._extendProperty.BlueJumpTwo = jumpTwo;
            this._extendProperty.BlueJumpFour = jumpFour;
            this._extendProperty.BlueCompsentionOne = compsentionOne;
            this._extendProperty.UpdateSetError(flag, 0.0, jumpTwo, compsentionOne, jumpFour);
            textBox_MaxGama.Text = _extendProperty.GammaMaxValue.ToString();
        }

        /// <summary>
        /// 修改伽玛的参数
        /// </summary>
        private void UpdataGamma()
        {
            // There is no flag test, so the writes below fire the start-value and step handlers
            // whenever the flag is lowered.
            int gammastartValue, gammastep;
            int ret = this._extendProperty.GetGammaDefaultClock(out gammastartValue, out gammastep);
            // Setting the start value text fires textBox_minGama_TextChanged. When the flag is
            // lowered, that stores the default start value in the property.
            this.textBox_minGama.Text = gammastartValue.ToString();
            // A step outside 1 to 256 is skipped, so the control and the property keep the old
            // step.
            if (gammastep >= textBox_GammaStep.Minimum && gammastep <= textBox_GammaStep.Maximum)
            {
                textBox_GammaStep.Value = gammastep;
            }
        }

        /// <summary>
        /// 修改界面的参数
        /// </summary>
        private void UpdataParam()
        {
            // Ignored during a refresh, so it cannot run from inside InitilizeUI.
            if (_isChangeValue
                || null == _extendProperty)
            {
                return;
            }
            // Copies the property to the scan board and then refreshes the controls from the same
            // property, in that order.
            this.ApplyData();
            this.InitilizeUI(this._extendProperty);
        }
        #region 当前输出百分比
        /// <summary>
        /// Connects the gain control to the property and fills it. InitilizeUI calls it on every
        /// refresh.
        /// </summary>
        private void InitCurrentGain()
        {
            if (null == _extendProperty)
            {
                return;
            }
            // A plain assignment, so repeated refreshes leave a single callback.
            uC_ChipCurrentGain1.GainValueChanged = new Action<GainInfo>(OnGainValueChanged);
            uC_ChipCurrentGain1.GainStepInfo = _extendProperty.CurrentGainStepInfo;
            // Loads the gain control from the property's current red, green and blue values.
            this.uC_ChipCurrentGain1.SetCurrentGain(_extendProperty.CurrentRed, _extendProperty.CurrentGreen, _extendProperty.CurrentBlue);

        }
        /// <summary>
        /// Called by the gain control when the user changes a gain.
        /// </summary>
        private void OnGainValueChanged(GainInfo obj)
        {
            if (_extendProperty != null)
            {
                // Stores the three gains, then reloads the pre-pull controls from the property.
                _extendProperty.UpdateCurrent(obj.RedGain, obj.GreenGain, obj.BlueGain);
                UpdatePreCurrentUI(_extendProperty);
            }
        }
        #endregion
        #region 更新预下拉电流
        private void UpdatePreCurrentUI(ChipLS9903ExtendProperty extendProp)
        {
            if (extendProp == null)
            {
                return;
            }
            // Raised so that the three control writes below do not run SetPreCurrent, which would
            // write the values back and copy them to the scan board.
            this._isChangeValue = true;
            SetNumericUpDownControlValue(this.numericUpDown_redPersentGain, extendProp.RedPresentGain);
            SetNumericUpDownControlValue(this.numericUpDown_greenPersentGain, extendProp.GreenPresentGain);
            SetNumericUpDownControlValue(this.numericUpDown_bluePersentGain, extendProp.BluePresentGain);
            this._isChangeValue = false;
        }
        #endregion
        #region 发送数据
        /// <summary>
        /// 发送 9903 的配置信息
        /// </summary>
        private void crystalButton_SewndData_Click(object sender, EventArgs e)
        {
            // Sending starts only when there is a property, a server proxy and a selected port.
            // Otherwise the click does nothing and shows no message.
            if (this._extendProperty != null && null != ServerProxy && null != SelectedPortName)
            {
                // The send runs on a thread-pool thread. The progress form below is shown on the
                // UI thread while the send is under way.
                ThreadPool.QueueUserWorkItem(new WaitCallback(SendDataThreadCabllBack), this._extendProperty);

                string message;
                if (!CustomTransform.GetLanguageString("Is_sending_parameters", this._hsTable, out message))
                {
                    message = "正在发送数据，请稍后...";
                }
                // OnWriteCompleteRequest closes the form once the red gamma table succeeds, the
                // last DM write succeeds when there is no gamma table, or any write with a
                // completion handler fails.
                this.ShowProcessForm(message, true);
            }
        }
        /// <summary>
        /// 线程(卡的一个发送回调函数)
        /// </summary>
        /// <param name="state"></param>
        private void SendDataThreadCabllBack(object state)
        {
            // Runs on a pool thread. The state argument is not read; the field is used directly.
            if (this._extendProperty != null)
            {
                int redPst = 0, greenPst = 0, bluePst = 0;
                // The gains are read back from the gain control and stored on the UI thread before
                // UpdateParamaters runs, so that call works on the percentages currently shown.
                this.Invoke(new Action(() =>
                {
                    // Invoke runs this on the UI thread and blocks the pool thread until it
                    // finishes, because the gain control must only be read on the UI thread.
                    uC_ChipCurrentGain1.GetCurrentGain(out redPst, out greenPst, out bluePst);
                    _extendProperty.CurrentRed = redPst;
                    _extendProperty.CurrentGreen = greenPst;
                    _extendProperty.CurrentBlue = bluePst;
                    this._extendProperty.UpdateParamaters(false);
                }));
                // Runs on the pool thread after the UI-thread update has returned.
                SendData();
            }
        }
        /// <summary>
        /// 发送数据
        /// </summary>
        private void SendData()
        {
            // Checked again because the proxy or port may have changed since the click.
            if (null == ServerProxy || null == SelectedPortName)
            {
                return;
            }
            if (null == this._extendProperty)
            {
                return;
            }
            // Each data block is sent only if it is non-null. This first one and the scan settings
            // below pass no completion handler, so their results never reach
            // OnWriteCompleteRequest.
            if (null != this._extendProperty.PmData)
            {
                // PmData goes through SetScanner_DMSecond under the tag "Send9929PmData".
                PackageRequestWriteData package = TGProtocolParser.SetScanner_DMSecond(SelectedPortName, SystemAddress.SENDER_BROADCAST_ADDRESS,
                                                                                        SystemAddress.PORT_BROADCAST_ADDRESS, SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                                                                                        CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "Send9929PmData", false,
                                                                                        this._extendProperty.PmData, null, null);

                ServerProxy.SendRequestWriteData(package);
            }

            if (null != this._extendProperty.DmFirstData)
            {
                // DmFirstData goes through SetScanner_DMWSP. From here on, each write reports its
                // result to OnWriteCompleteRequest.
                PackageRequestWriteData package = TGProtocolParser.SetScanner_DMWSP(SelectedPortName, SystemAddress.SENDER_BROADCAST_ADDRESS,
                                                                                         SystemAddress.PORT_BROADCAST_ADDRESS, SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                                                                                         CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetScanner_DMWSP", false,
                                                                                         this._extendProperty.DmFirstData, null, OnWriteCompleteRequest);
                ServerProxy.SendRequestWriteData(package);
            }

            if (null != this._extendProperty.DmSecondData)
            {
                // DmSecondData goes through SetScanner_DMThird.
                PackageRequestWriteData package = TGProtocolParser.SetScanner_DMThird(SelectedPortName, SystemAddress.SENDER_BROADCAST_ADDRESS,
                                                                                       SystemAddress.PORT_BROADCAST_ADDRESS, SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                                                                                        CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetScanner_DMThird", false,
                                                                                        this._extendProperty.DmSecondData, null, OnWriteCompleteRequest);
                ServerProxy.SendRequestWriteData(package);
            }

            if (null != this._extendProperty.DmThridData)
            {
                // DmThridData goes through SetScanner_DMFirst, and its tag "SetScanner_DMFirst" is
                // the one the completion handler tests.
                PackageRequestWriteData package = TGProtocolParser.SetScanner_DMFirst(SelectedPortName, SystemAddress.SENDER_BROADCAST_ADDRESS,
                                                                                       SystemAddress.PORT_BROADCAST_ADDRESS, SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                                                                                       CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetScanner_DMFirst", false,
                                                                                        this._extendProperty.DmThridData, null, OnWriteCompleteRequest);
                ServerProxy.SendRequestWriteData(package);
            }

            if (null != this._extendProperty)
            {
                //扫描方式
                PackageRequestWriteData gdlPini_Clk_Out_Inv = TGProtocolParser.SetGclkPhase(SelectedPortName, SystemAddress.SENDER_BROADCAST_ADDRESS,
                                                                                            SystemAddress.PORT_BROADCAST_ADDRESS, SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                                                                                            CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "", false, this._extendProperty.PositiveScan, null, null);
                // Sends PositiveScan through SetGclkPhase, with no completion handler.
                ServerProxy.SendRequestWriteData(gdlPini_Clk_Out_Inv);

                //扫描方式2
                PackageRequestWriteData gdlPini_Clk_Out_Inv2 = TGProtocolParser.SetGclkHigh(SelectedPortName, SystemAddress.SENDER_BROADCAST_ADDRESS,
                                                                                            SystemAddress.PORT_BROADCAST_ADDRESS, SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                                                                                            CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "", false, this._extendProperty.NegetiveScan, null, null);
                // Sends NegetiveScan through SetGclkHigh, with no completion handler.
                ServerProxy.SendRequestWriteData(gdlPini_Clk_Out_Inv2);

                //扫描线段子场的mask数据
                PackageRequestWriteData gdlPini_Scan_Len_Mask_Data = TGProtocolParser.SetSubField(SelectedPortName, SystemAddress.SENDER_BROADCAST_ADDRESS,
                                                                                                   SystemAddress.PORT_BROADCAST_ADDRESS, SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                                                                                                   CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "", false, this._scanBdProp.SubFields,
                                                                                                   this._scanBdProp.SubFieldPart, null, null);
                // SubFields and SubFieldPart come from the scan board property, so ScanBdProp must
                // be set.
                ServerProxy.SendRequestWriteData(gdlPini_Scan_Len_Mask_Data);


                //最少行数
                PackageRequestWriteData gdlPini_Min_Time_Data = TGProtocolParser.SetRefNumPerVs(SelectedPortName, SystemAddress.SENDER_BROADCAST_ADDRESS,
                                                                                                SystemAddress.PORT_BROADCAST_ADDRESS, SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                                                                                                CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "", false, this._scanBdProp.RefNumPerVs, null, null);
                // Sends the scan board's RefNumPerVs through SetRefNumPerVs, with no completion
                // handler.
                ServerProxy.SendRequestWriteData(gdlPini_Min_Time_Data);


                //发送9903伽玛数据
                if (null != this._extendProperty.GameTable)
                {
                    // Rebuilds the table from the coefficient stored in tenths, so 28 becomes
                    // 2.8f, along with the current start value, step and maximum.
                    _extendProperty.GetGamaTable(_scanBdProp.GammaValue / 10.0f, this._extendProperty.GammaStartValue, this._extendProperty.GammaShift,
                         this._extendProperty.GammaMaxValue);
                    // The table is split with a piece size of 512 and each piece is turned into an
                    // array. The first three pieces become red, green and blue. A table that
                    // yields fewer than three pieces makes the indexing below throw.
                    var table = Chip9003Extensions.SplitEnumerable(this._extendProperty.GameTable, 512).Select(x => x.ToArray()).ToArray();
                    // Each colour is written to its own temporary file. The file requests below
                    // then send those files from offset 0.
                    GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GAMMA_FILE, table[0], true);
                    GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GREEN_GAMMA_FILE, table[1], true);
                    GammaFileCreator.WriteGammaTable(ConstValue.TEMP_BLUE_GAMMA_FILE, table[2], true);

                    PackageRequestWriteFile packageBegin = TGProtocolParser.SetRedGammaTable(SelectedPortName, SystemAddress.SENDER_BROADCAST_ADDRESS,
                                                                                             SystemAddress.PORT_BROADCAST_ADDRESS, SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                                                                                             CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetRedGammaTable", false,
                                                                                             ConstValue.TEMP_GAMMA_FILE, 0, null, OnWriteCompleteRequest);
                    // Red is sent first. Its completion tag is the one that triggers the success
                    // message.
                    ServerProxy.SendRequestWriteFile(packageBegin);

                    packageBegin = TGProtocolParser.SetGreenGammaTable(SelectedPortName, SystemAddress.SENDER_BROADCAST_ADDRESS,
                                                                             SystemAddress.PORT_BROADCAST_ADDRESS, SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                                                                             CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetGreenGammaTable", false,
                                                                             ConstValue.TEMP_GREEN_GAMMA_FILE, 0, null, OnWriteCompleteRequest);
                    ServerProxy.SendRequestWriteFile(packageBegin);

                    packageBegin = TGProtocolParser.SetBlueGammaTable(SelectedPortName, SystemAddress.SENDER_BROADCAST_ADDRESS,
                                                                            SystemAddress.PORT_BROADCAST_ADDRESS, SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                                                                            CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetBlueGammaTable", false,
                                                                            ConstValue.TEMP_BLUE_GAMMA_FILE, 0, null, OnWriteCompleteRequest);
                    ServerProxy.SendRequestWriteFile(packageBegin);
                }
            }
        }
        /// <summary>
        /// 写文件后完成接受请求包的处理函数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnWriteCompleteRequest(object sender, CompletePackageRequestEventArgs e)
        {
            // Replies may arrive on another thread. That case is passed to the UI thread by the
            // else branch, because the progress form and message boxes need it.
            if (!InvokeRequired)
            {
                string message = string.Empty;
                // A write counts as successful only when all three are true: AckCode 0, CommResult
                // Ok and PackResult ok.
                if (e.Request.AckCode == 0 && e.Request.CommResult == Nova.IO.Port.CommResults.Ok && e.Request.PackResult == PackageResults.ok)
                {
                    // Success is announced when the red gamma table completes, or the last DM write
                    // when no gamma table is sent. Other
                    // successful writes close nothing and show nothing. Any failed write closes
                    // the progress form and shows the error box, so several failures give several
                    // boxes.
                    if (e.Request.Tag == "SetRedGammaTable"
                        || (null == this._extendProperty.GameTable && e.Request.Tag == "SetScanner_DMFirst"))
                    {
                        // Falls back to the built-in success text when the language table has no
                        // entry.
                        if (!CustomTransform.GetLanguageString("SendExtendDataSuccessd", this._hsTable, out message))
                        {
                            message = "发送成功！";
                        }
                        this.CloseProcessForm();
                        CustomMessageBox.ShowCustomMessageBox(ParentForm, message, "", MessageBoxButtons.OK, MessageBoxIconType.Information);
                    }
                }
                else
                {
                    // Every failed write closes the form and shows the error text, translated when
                    // the table has an entry.
                    if (!CustomTransform.GetLanguageString("SendExtendDataFault", this._hsTable, out message))
                    {
                        message = "发送失败！";
                    }
                    this.CloseProcessForm();
                    CustomMessageBox.ShowCustomMessageBox(ParentForm, message, "", MessageBoxButtons.OK, MessageBoxIconType.Error);
                }
            }
            else
            {
                CompletePackageRequestEventHandler handler = new CompletePackageRequestEventHandler(OnWriteCompleteRequest);
                // Invoke re-enters this method on the UI thread and blocks the reporting thread
                // until it returns.
                this.Invoke(handler, sender, e);
            }
        }
        #endregion
    }
}
