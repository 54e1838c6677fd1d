/*
 * Hosts a WinForms panel where the user edits a scan board's data clock settings (frequency,
 * phase, duty cycle), its subfield count and its gclk divider R, and where derived figures are
 * shown: refresh rate, gray scale, gclk frequency, line break time and brightness efficiency.
 * Assigning ScanBdProperty or SenderProperty runs UpdateParameters, which fills the combo boxes,
 * shows the stored values and then recomputes the figures. Each combo box handler writes its
 * control back into the ScanBoardProperty or its ChipTLC6983RGBVExtendProperty and then calls
 * UpdateCapability. The _bInitControl flag keeps selection events raised during a programmatic
 * refresh from writing those values back.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.ComponentModel.Composition;

using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.UI.NewChip;
using SyveTra.GigabitSystem.UI;
using Nova.Windows.Forms;


namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// Exported through MEF under the UC_Capability_Base contract, so a host discovers this panel
    /// by composition and not by a direct reference; ChipType is set in the constructor to tell it
    /// apart from other exported panels.
    /// </summary>
    [Export(typeof(UC_Capability_Base))]
    public class UC_Capability_ChipTLC6983: UC_Capability_Base, ICapabilityUserControl
    {
        #region 接口定义

        /// <summary>
        /// 扫描板能力
        /// </summary>
        public IScanBoardNewCapability ScanBdCapability
        {
            // Returns the capability object held by _chipInfo, whose values are refreshed only
            // when UpdateCapability runs with both properties set.
            get { return this._chipInfo.ScanBdCap; }
        }
        /// <summary>
        /// 扫描板属性
        /// </summary>
        public ScanBoardProperty ScanBdProperty
        {
            set
            {
                // Any new scan board property triggers a full rebuild of all combo boxes and
                // derived values, so the setter is not cheap.
                _scanBdProperty = value; 
                // With SenderProperty still null the controls are filled, but UpdateCapability
                // computes nothing yet.
                UpdateParameters();
            }
            get
            {
                return _scanBdProperty;
            }
        }

        /// <summary>
        /// 发送控制器属性
        /// </summary>
        public SenderProperty SenderProperty
        {
            set
            {
                // Each assignment reruns UpdateParameters; the value is only read through its
                // FieldRate during capability updates.
                this._senderProperty = value;
                UpdateParameters();
            }
        }

        /// <summary>
        /// 时钟参数
        /// </summary>
        public ClockAndPhaseValue ClkAndPhase
        {
            set 
            {
                // Only stored; no refresh happens here, and the value is read solely by
                // UpdateDClock when the stored unit cycle has no matching entry in the frequency
                // list.
                _clkAndPhase = value;
            }
        }

        /// <summary>
        /// 计算扫描板能力值是否更新
        /// </summary>
        public event EventHandler CapValueChanged = null;

        /// <summary>
        /// 参数验证状态
        /// </summary>
        public bool IsParametersValidate
        {
            get
            {
                // Evaluated fresh on every read from the validity flags that SetParametesValid
                // records for each control.
                return IsAllParasValid();
            }
        }

        #endregion

        #region 成员变量

        /// <summary>
        /// 扫描板属性
        /// </summary>
        private ScanBoardProperty _scanBdProperty = null;

        /// <summary>
        /// 发送卡属性
        /// </summary>
        private SenderProperty _senderProperty = null;

        /// <summary>
        /// 扫描板能力值
        /// </summary>
        private ChipTLC6983Info _chipInfo = null;
        
        /// <summary>
        /// 标志位记录是否已经初始化所有控件
        /// </summary>
        private bool _bInitControl = false;
  
        /// <summary>
        /// 计算器，用于扫描板能力值的计算
        /// </summary>
        ChipTLC6983Caculator _chipCaculator = new ChipTLC6983Caculator();

        /// <summary>
        /// 不同数据时钟单位脉冲宽度对应映射集
        /// </summary>
        private static List<ShiftClockMapTable> stc_ShiftClockUnitCycle = new List<ShiftClockMapTable>();

        /// <summary>
        /// 时钟参数
        /// </summary>
        private ClockAndPhaseValue _clkAndPhase;

        #endregion

        #region 构造函数

        /// <summary>
        /// 构造函数
        /// </summary>
        public UC_Capability_ChipTLC6983()
        {
            // Designer setup must come before anything that touches the combo boxes.
            InitializeComponent();
            ChipType = ChipType.Chip_TLC6983;
            // Creates the capability holder that ScanBdCapability exposes and UpdateCapability
            // refreshes.
            _chipInfo = new ChipTLC6983Info();
            this.DoubleBuffered = true;
        }
            
        #endregion


        #region 公开方法

        /// <summary>
        /// 保存用户交互参数
        /// </summary>
        public void SaveParameter()
        {
            // The shift clock is saved first because it rebuilds the phase list and may rewrite
            // DclkPhase, which SavePhase then reads from cb_Phase.
            SaveShiftClock();
            SavePhase();
            SaveOccupy();
            SavePartNumPerRef();
            SaveR();
        }

        /// <summary>
        /// 根据设置参数更新控件UI显示
        /// </summary>
        public void UpdateParameters()
        {
            // Every Init step must run before its Update step, because the Update steps select
            // items that the Init steps place in the lists; InitPhaseControl depends on the
            // current DclkUnitCycle.
            InitDClockControl();
            InitPhaseControl();
            IntiPartNumPerRef();
            InitRControl();

            // The Update steps set _bInitControl, or rely on the Save methods' own guards, so the
            // selection events they raise do not write back half-loaded values.
            UpdateDClock();
            UpdatePhase();
            UpdateOccupy();
            UpdatePatrNumPerRef();
            UpdateR();
            // Runs last so the derived figures reflect the controls as they now stand.
            UpdateCapability();      
        }
             
        /// <summary>
        /// 计算能力值参数
        /// </summary>
        public void UpdateCapability()
        {
            // Both properties are needed: the scan board supplies chip settings and the sender
            // supplies FieldRate.
            if ((this._scanBdProperty != null) && (this._senderProperty != null))
            {
                // Recomputes capability values such as BrightEfficiency before listeners are told
                // and before the labels below read them.
                this._chipInfo.ScanBdCap.UpdateParameters(_scanBdProperty, _senderProperty.FieldRate);

                // 根据主设备属性能力变化
                if (CapValueChanged != null)
                    CapValueChanged(this, new System.EventArgs());

               
                // Visual refresh rate is SubField times FieldRate, for example 64 subfields at 60
                // Hz gives 3840 Hz.
                TB_RefreshRate1.Text = ((((ChipTLC6983RGBVExtendProperty)_scanBdProperty.ChipPropey).SubField) * _senderProperty.FieldRate).ToString("f0");

                //灰度级数
                Update18BitUI();
               

                // Depths of 17 bits or more are flagged invalid, even though Update18BitUI caps
                // the displayed text at 16.
                if (_scanBdProperty.GrayDepth >=17)
                {
                    SetParametesValid(SBCapNameType.GrayScale, TB_GrayScale, false);
                }
                else
                {
                    SetParametesValid(SBCapNameType.GrayScale, TB_GrayScale, true);
                }

                // gclk时钟
                string tempShiftClock = (125.0f / Convert.ToSingle(_scanBdProperty.DclkUnitCycle) / 2.0f).ToString("f1");
                // The data clock is 125 / DclkUnitCycle / 2 rounded to one decimal, then
                // multiplied by R; with unit cycle 4 that is 15.625, shown as 15.6, and R of 4
                // gives 62.4 MHz.
                float tempGclk = Convert.ToSingle(tempShiftClock) * ((ChipTLC6983RGBVExtendProperty)_scanBdProperty.ChipPropey).GclkFreqR;
                tB_gclkFreq.Text = tempGclk.ToString("f1");
                
                //校验gclk时钟
                float tempPWMCount = (_chipCaculator.GetPWMNum(((ChipTLC6983RGBVExtendProperty)this._scanBdProperty.ChipPropey).PWMNum) +
                        GetGclkNum(((ChipTLC6983RGBVExtendProperty)this._scanBdProperty.ChipPropey).HHGCLKNum)) * 
                        (int)this._scanBdProperty.StandardLedModuleProp.ScanType * (((ChipTLC6983RGBVExtendProperty)this._scanBdProperty.ChipPropey).SubField)*
                        _senderProperty.FieldRate;
                // The required gclk count per second is (PWM count plus line-break gclks) times
                // scan type times subfields times field rate; dividing by 1e6 puts it in MHz to
                // compare with the displayed frequency.
                if(tempGclk < tempPWMCount/1e6f)
                {
                    SetParametesValid(SBCapNameType.GclkFreqR, tB_gclkFreq, false);
                }
                else
                {
                    SetParametesValid(SBCapNameType.GclkFreqR, tB_gclkFreq, true);
                }

                //换行时间
                float lineBreakTime = (GetGclkNum( ((ChipTLC6983RGBVExtendProperty)_scanBdProperty.ChipPropey).HHGCLKNum))/float.Parse(tB_gclkFreq.Text);
                // Uses the rounded text from tB_gclkFreq, so with HHGCLKNum 0 (45 gclks) and 62.4
                // MHz the line break time is 45 / 62.4 = 0.72 us.
                lb_LineBreakTimeValue.Text = lineBreakTime.ToString("f2") + "us";

                //亮度有效率
                float brightEfficiency = _chipInfo.ScanBdCap.BrightEfficiency >= 0 ? _chipInfo.ScanBdCap.BrightEfficiency : 0;
                // Negative efficiencies are clamped to 0 before being shown as a percentage, e.g.
                // 0.8734 becomes 87.34%.
                lb_BrightEcyValue.Text = (brightEfficiency * 100).ToString("f2") + "%";

            }

        }

        /// <summary>
        /// 切换位宽刷新界面接口
        /// </summary>
        public override void Update18BitUI()
        {
            // Called both from UpdateCapability and from outside when the bit width is switched,
            // so it must tolerate a missing property.
            if (this._scanBdProperty == null)
            {
                return;
            }
            //灰度级数
            if (_scanBdProperty.Enable18BitModel)
            {
                // In 18-bit mode two bits are added but the display is capped at 16, so a depth of
                // 14 shows 16Bit and 15 also shows 16Bit.
                TB_GrayScale.Text = ((_scanBdProperty.GrayDepth + 2) > 16 ? 16 : _scanBdProperty.GrayDepth + 2) + "Bit";
            }
            else
            {
                TB_GrayScale.Text = _scanBdProperty.GrayDepth + "Bit";
            }
        }
        # endregion

        #region 私有方法

        /// <summary>
        /// 组梯形波编号转换为数值
        /// </summary>
        private int GetGclkNum(int num)
        {

            // Maps the selector index to a gclk count: 0 gives 45, and any other n gives (n + 1) *
            // 30, so 1 gives 60 and 2 gives 90.
            if (num == 0)
            {
                return 45;
            }
            else
            {
                return (num + 1) * 30;
            }
        }

        /// <summary>
        /// 移位时钟UI交互显示
        /// </summary>    
        private void cb_ShiftClock_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Writes the new frequency, which also rebuilds the phase list, then refreshes the
            // derived values.
            SaveShiftClock();
            UpdateCapability();

        }

        /// <summary>
        /// 相位UI交互显示
        /// </summary>
        private void cb_Phase_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Phase affects the stored DclkPhase only; the refresh keeps the displayed figures in
            // step.
            SavePhase();
            UpdateCapability();
        }

        /// <summary>
        /// 占空比UI界面显示交互
        /// </summary>
        private void cb_Occupy_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Saves the ratio and its derived DclkHigh before the refresh.
            SaveOccupy();
            UpdateCapability();
        }

        /// <summary>
        /// cb_Occupy is the only editable combo box, so typed text is routed through the same
        /// save-and-refresh path as a list selection.
        /// </summary>
        private void cb_Occupy_TextChanged(object sender, EventArgs e)
        {
            this.cb_Occupy_SelectedIndexChanged(null, null);
        }

        /// <summary>
        /// 数据时钟占空比输入校验
        /// </summary>
        private void cb_Occupy_Validating(object sender, CancelEventArgs e)
        {
            int iValue;
            // Validating runs when focus leaves the box; setting Cancel keeps focus there until
            // the text is an integer from 25 to 75.
            if (!int.TryParse(this.cb_Occupy.Text, out iValue))
            {
                e.Cancel = true;

                string messageContent = "";
                // The localized message is looked up by key in _hsTable, and the built-in Chinese
                // text is used when the lookup fails.
                if (!CustomTransform.GetLanguageString("OccupyMustBeInt", _hsTable, out messageContent))
                {
                    messageContent = "占空比必须为整数！";
                }
                CustomMessageBox.ShowCustomMessageBox(this.ParentForm, messageContent, "", MessageBoxButtons.OK, MessageBoxIconType.Error);
            }
            else if (iValue > 75 || iValue < 25)
            {
                // Out-of-range values are refused here, while SaveOccupy has already clamped them
                // to 75 and marked the control invalid.
                e.Cancel = true;

                string messageContent = "";
                if (!CustomTransform.GetLanguageString("OccupyMustBe20T75", _hsTable, out messageContent))
                {
                    messageContent = "占空比必须在25-75之间！";
                }
                CustomMessageBox.ShowCustomMessageBox(this.ParentForm, messageContent, 
                                                     "", MessageBoxButtons.OK, MessageBoxIconType.Error);
            }
        }

        /// <summary>
        /// 子场UI交互显示
        /// </summary>
        private void cb_partNumPerRef_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            SavePartNumPerRef();
            UpdateCapability();
        }

        /// <summary>
        /// gclk频率UI交互显示
        /// </summary>
        private void cb_RPMN_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            SaveR();
            UpdateCapability();
        }

        /// <summary>
        /// 数据时钟频率下拉框初始化
        /// </summary>
        private void InitDClockControl()
        {
            if (this._scanBdProperty == null)
            {
                return;
            }

            // The list covers unit cycles from 4 to 64 against a 125 MHz base.
            byte LbOEMinPulseWidth = 4;
            byte LbOEMaxPulseWidth = 64; //工作频率为125Mhz
            this.cb_ShiftClock.Items.Clear();
            stc_ShiftClockUnitCycle.Clear();

            // Counting down from 64 lists frequencies in ascending order, from about 1.0 MHz up to
            // 15.6 MHz.
            for (int i = LbOEMaxPulseWidth; i >= LbOEMinPulseWidth; i--)
            {
                // Frequency is 125 / (2 * i); i = 64 gives 0.9765625, shown as 1.0, and i = 4
                // gives 15.625, shown as 15.6.
                float tempShiftClock = 125.0f / (Convert.ToSingle(i) * 2);
                string tempClock = tempShiftClock.ToString("f1");

                // Neighbouring unit cycles can round to the same text (64 and 63 both give 1.0),
                // and only the first, larger unit cycle is kept, so later ones have no entry.
                if (!this.cb_ShiftClock.Items.Contains(tempClock))
                {
                    this.cb_ShiftClock.Items.Add(tempClock);
                    ShiftClockMapTable mapTable = new ShiftClockMapTable();
                    mapTable.Value = (byte)i;
                    // UIValue is parsed back from the rounded text so SaveShiftClock can match it
                    // exactly against the parsed combo box text.
                    mapTable.UIValue = float.Parse(tempClock);
                    stc_ShiftClockUnitCycle.Add(mapTable);
                }
            }
        }

        /// <summary>
        /// 数据时钟频率下拉框有值变化改变
        /// </summary>
        private void UpdateDClock()
        {
            // The flag makes SaveShiftClock return early if assigning Text raises
            // SelectedIndexChanged.
            _bInitControl = true;
            if (this._scanBdProperty != null)
            {
                bool isFindClock = false;
                for (int i = 0; i < stc_ShiftClockUnitCycle.Count; i++)
                {
                    // Looks up the stored unit cycle in the static map built by InitDClockControl,
                    // which all instances share.
                    if (stc_ShiftClockUnitCycle[i].Value == _scanBdProperty.DclkUnitCycle)
                    {
                        this.cb_ShiftClock.Text = stc_ShiftClockUnitCycle[i].UIValue.ToString("f1");
                        isFindClock = true;
                        break;
                    }
                }

                if (!isFindClock)
                {
                    // When the unit cycle has no entry (e.g. 63, or a value outside 4 to 64) the
                    // frequency is derived from _clkAndPhase.Clock instead, and the control is
                    // marked invalid.
                    float calcUValue = _clkAndPhase.Clock / (float)_scanBdProperty.DclkUnitCycle;
                    this.cb_ShiftClock.Text = calcUValue.ToString("f1");
                    SetParametesValid(SBCapNameType.DclkFreq, this.cb_ShiftClock, false);
                }
                else
                {
                    SetParametesValid(SBCapNameType.DclkFreq, this.cb_ShiftClock, true);
                }              
            }
            _bInitControl = false;
        }

        /// <summary>
        /// 初始化相位下拉框
        /// </summary>
        private void InitPhaseControl()
        {
            if (_scanBdProperty != null)
            {
                this.cb_Phase.Items.Clear();
                // The phase can range from 0 to DclkUnitCycle minus 1, so a unit cycle of 8 offers
                // phases 0 to 7.
                for (byte i = 0; i < _scanBdProperty.DclkUnitCycle; i++)
                {
                    this.cb_Phase.Items.Add(i.ToString());
                }
            }
        }

        /// <summary>
        /// 相位下拉框UI交互接口
        /// </summary>
        private void UpdatePhase()
        {
            _bInitControl = true;
            if (this._scanBdProperty != null)
            {
                // Text is set from the stored phase; a phase at or beyond the unit cycle has no
                // matching item and is flagged invalid below.
                this.cb_Phase.Text = this._scanBdProperty.DclkPhase.ToString();

                if (this._scanBdProperty.DclkPhase >= _scanBdProperty.DclkUnitCycle)
                {
                    SetParametesValid(SBCapNameType.DclkPhase, this.cb_Phase, false);
                }
                else
                {
                    SetParametesValid(SBCapNameType.DclkPhase, this.cb_Phase, true);
                }

            }
            _bInitControl = false;
        }

        /// <summary>
        /// 占空比下拉框UI交互接口
        /// </summary>
        private void UpdateOccupy()
        {
            // Guards SaveOccupy, which the TextChanged handler would otherwise trigger when Text
            // is assigned on the next lines.
            _bInitControl = true;
            if (this._scanBdProperty != null)
            {
                int tmpDclk_High_Ratio = this._scanBdProperty.DclkHighRatio;
                this.cb_Occupy.Text = tmpDclk_High_Ratio.ToString();

                // Uses the same 25 to 75 range as the Validating handler and SaveOccupy.
                if (tmpDclk_High_Ratio > 75 || tmpDclk_High_Ratio < 25)
                {
                    SetParametesValid(SBCapNameType.DclkHighRatio, this.cb_Occupy, false);
                }
                else
                {
                    SetParametesValid(SBCapNameType.DclkHighRatio, this.cb_Occupy, true);
                }

            }
            _bInitControl = false;
        }

        /// <summary>
        /// 初始化子场控件
        /// </summary>
        private void IntiPartNumPerRef()
        {                             
            this.cb_partNumPerRef.Items.Clear();
            for (int i = 0; i < 8; i++)
            {
                // Subfield choices are 16, 32, up to 128, stored as boxed ints so that Contains
                // and SelectedItem compare by value.
                this.cb_partNumPerRef.Items.Add((i + 1) * 16);
            }
        }

        /// <summary>
        /// 子场显示
        /// </summary>
        private void UpdatePatrNumPerRef()
        {
            if (this._scanBdProperty == null)
            {
                return;
            }
            int sf = ((ChipTLC6983RGBVExtendProperty)this._scanBdProperty.ChipPropey).SubField;
            // No _bInitControl guard applies here; selecting the item raises the change handler,
            // which saves the same value back.
            if (this.cb_partNumPerRef.Items.Contains(sf))
            {
                this.cb_partNumPerRef.SelectedItem = sf;
            }
            else
            {
                // An unlisted stored subfield falls back to the first item, and the resulting
                // selection event saves 16 into the property.
                this.cb_partNumPerRef.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// 初始化R下拉框
        /// </summary>
        private void InitRControl()
        {
            
            this.cb_RPMN.Items.Clear();
            for (int i = 0; i < 16; i++)
            {
                // R choices run from 1 to 16.
                this.cb_RPMN.Items.Add(i + 1);
            }
        }

        /// <summary>
        /// gclk频率显示
        /// </summary>
        private void UpdateR()
        {
            if (this._scanBdProperty == null)
            {
                return;
            }
            int gclk_pfreq = ((ChipTLC6983RGBVExtendProperty)this._scanBdProperty.ChipPropey).GclkFreqR;
            // As with subfields, an unlisted R falls back to index 0, and the selection event then
            // saves R = 1.
            if (this.cb_RPMN.Items.Contains(gclk_pfreq))
            {
                this.cb_RPMN.SelectedItem = gclk_pfreq;
            }
            else
            {
                this.cb_RPMN.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// 保存移位时钟于扫描板属性中
        /// </summary>
        private void SaveShiftClock()
        {
            // Skips saving while UpdateDClock is writing the control from the property.
            if (_bInitControl)
            {
                return;
            }

            try
            {
                // No selection means nothing to save, which happens right after the list is
                // cleared.
                if (this.cb_ShiftClock.SelectedIndex == -1)
                {
                    return;
                }

                if (this._scanBdProperty != null)
                {
                    float uValue = float.Parse(cb_ShiftClock.Text);

                    for (int i = 0; i < stc_ShiftClockUnitCycle.Count; i++)
                    {
                        // If no entry matches, DclkUnitCycle stays unchanged, but the phase list
                        // is still rebuilt from it.
                        if (stc_ShiftClockUnitCycle[i].UIValue == uValue)
                        {
                            _scanBdProperty.DclkUnitCycle = stc_ShiftClockUnitCycle[i].Value;
                            break;
                        }
                    }
                    // Remembers the current phase before InitPhaseControl clears the list, taking
                    // the stored phase if nothing is selected.
                    int temp = this.cb_Phase.SelectedIndex >= 0 ? this.cb_Phase.SelectedIndex : _scanBdProperty.DclkPhase;
                    // Rebuilds the phase list for the new unit cycle, since valid phases depend on
                    // it.
                    InitPhaseControl();
                    // A phase that no longer fits is clamped to the highest one; with a new unit
                    // cycle of 8 and an old phase of 10, phase 7 is chosen.
                    if (temp >= _scanBdProperty.DclkUnitCycle)
                    {
                        this.cb_Phase.SelectedIndex = this.cb_Phase.Items.Count - 1; // 选择最大值
                    }
                    else
                    {
                        this.cb_Phase.SelectedIndex = temp;
                    }

                    // Changing SelectedIndex above can already have saved the phase through the
                    // phase handler; this line stores it explicitly as well.
                    this._scanBdProperty.DclkPhase = (byte)this.cb_Phase.SelectedIndex;
                    SetParametesValid(SBCapNameType.DclkFreq, this.cb_ShiftClock, true);
                }
            }
            catch (System.Exception ex)
            {
                // Any failure, such as unparsable text, leaves the frequency flagged invalid and
                // shows the exception message.
                SetParametesValid(SBCapNameType.DclkFreq, this.cb_ShiftClock, false);
                CustomMessageBox.ShowCustomMessageBox(this.ParentForm, ex.Message);
            }

        }

        /// <summary>
        /// 保存相位于扫描板属性中
        /// </summary>
        private void SavePhase()
        {
            if (_scanBdProperty != null && !_bInitControl)
            {
                    // Stores the selected index as the phase, since the list items are 0 up to the
                    // unit cycle minus 1.
                    this._scanBdProperty.DclkPhase = (byte)(this.cb_Phase.SelectedIndex);
                    
            }
        }

        /// <summary>
        /// 保存占空比于扫描板属性中
        /// </summary>
        private void SaveOccupy()
        {
            // No save while UpdateOccupy is assigning the text.
            if (!_bInitControl)
            {
                try
                {
                    float uValue;

                    // Parsed as float so that typed text reaches the range check; only the
                    // Validating handler insists on a whole number.
                    if (float.TryParse(this.cb_Occupy.Text, out uValue))
                    {
                        if (uValue > 75 || uValue < 25)
                        {
                            // Out-of-range ratios are stored as 75 while the control stays flagged
                            // invalid.
                            uValue = 75;
                            SetParametesValid(SBCapNameType.DclkHighRatio, this.cb_Occupy, false);
                        }
                        else
                        {
                            SetParametesValid(SBCapNameType.DclkHighRatio, this.cb_Occupy, true);
                        }
                    }
                    else
                    {
                        // Unparsable text stores nothing and leaves the previous ratio in place.
                        SetParametesValid(SBCapNameType.DclkHighRatio, this.cb_Occupy, false);
                        return;
                    }

                    if (_scanBdProperty != null)
                    {
                        _scanBdProperty.DclkHighRatio = (byte)uValue;

                        // High time in unit cycles is ratio times unit cycle / 100, rounded by
                        // Convert.ToByte to the nearest value with ties to even: 50% of 8 gives 4,
                        // 50% of 5 gives 2.5 and so 2, and 75% of 5 gives 3.75 and so 4, which the
                        // next step keeps below the unit cycle.
                        byte tmpdclkhigh = Convert.ToByte((uValue * _scanBdProperty.DclkUnitCycle) / 100.0f);

                       

                        //限制值
                        tmpdclkhigh = (byte)Math.Min(tmpdclkhigh, _scanBdProperty.DclkUnitCycle-1);

                        // data_clkhigh[8:0]
                        this._scanBdProperty.DclkHigh = tmpdclkhigh;

                    }

                }
                catch (System.Exception ex)
                {

                    CustomMessageBox.ShowCustomMessageBox(this.ParentForm, ex.Message);

                }
            }
        }

        /// <summary>
        /// 保存子场于扫描板属性中
        /// </summary>
        private void SavePartNumPerRef()
        {
            if (_scanBdProperty == null)
            {
                return;
            }

            int subField = 1;
            // Defaults to 1 when nothing is selected; otherwise the boxed int added by
            // IntiPartNumPerRef is unboxed.
            if (this.cb_partNumPerRef.SelectedIndex != -1)
            {
                subField = (int)this.cb_partNumPerRef.SelectedItem;
            }

            ((ChipTLC6983RGBVExtendProperty)this._scanBdProperty.ChipPropey).SubField = (byte)subField;

        }

        /// <summary>
        /// 保存gclk频率于扫描板属性中
        /// </summary>
        private void SaveR()
        {
            if (_scanBdProperty == null)
            {
                return;
            }

            // Defaults to 1 when nothing is selected, matching the first list item.
            int grayclk_freqr = 1;
            if (this.cb_RPMN.SelectedIndex != -1)
            {
                grayclk_freqr = (int)this.cb_RPMN.SelectedItem;
            }
            ((ChipTLC6983RGBVExtendProperty)this._scanBdProperty.ChipPropey).GclkFreqR = (byte)grayclk_freqr;

        }

        #endregion 

        #region 资源消耗

        /// <summary>
        /// 释放托管和非托管资源
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // Disposes designer-created components when called from Dispose(), then lets the base
            // class release the rest.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        #endregion


        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.GroupBox groupBox_PerformanceParameter;
        private System.Windows.Forms.TextBox TB_GrayScale;
        private System.Windows.Forms.Label label_lineMultiple50;
        /// <summary>
        /// Drop-down list of subfield counts 16 to 128; selection writes SubField.
        /// </summary>
        private Nova.Control.ComboBoxWithTooltip cb_partNumPerRef;
        /// <summary>
        /// Read-only display of SubField times FieldRate.
        /// </summary>
        private System.Windows.Forms.TextBox TB_RefreshRate1;
        private System.Windows.Forms.Label lb_HZ;
        private System.Windows.Forms.Label label_LEDRefreshRate50;
        private System.Windows.Forms.Label label_GrayScale50;
        private System.Windows.Forms.Label lb_BrightEcyValue;
        private System.Windows.Forms.Label label_BrightEfficiency50;
        private System.Windows.Forms.Label label_ShiftClock50;
        private System.Windows.Forms.Label lb_GCLKMHZ;
        private System.Windows.Forms.Label label_gclkFreq50;
        private System.Windows.Forms.GroupBox groupBox_DataClock;
        private System.Windows.Forms.Label lb_OccupyPercent;
        /// <summary>
        /// Editable, unlike the other combo boxes, with preset items 25, 50 and 75; wired to the
        /// SelectedIndexChanged, TextChanged and Validating handlers.
        /// </summary>
        private Nova.Control.ComboBoxWithTooltip cb_Occupy;
        private Nova.Control.ComboBoxWithTooltip cb_Phase;
        private System.Windows.Forms.Label lb_MHZ;
        /// <summary>
        /// Holds the frequency strings built by InitDClockControl, and each is mapped back to a
        /// unit cycle through stc_ShiftClockUnitCycle.
        /// </summary>
        private Nova.Control.ComboBoxWithTooltip cb_ShiftClock;
        private System.Windows.Forms.Label label_Occupy50;
        private System.Windows.Forms.Label label_Phase50;
        private System.Windows.Forms.Label lb_LineBreakTimeValue;
        private System.Windows.Forms.Label label_LineBreakTime;
        /// <summary>
        /// Disabled display of the gclk frequency; UpdateCapability also parses its text back to
        /// compute the line break time.
        /// </summary>
        private System.Windows.Forms.TextBox tB_gclkFreq;
        /// <summary>
        /// Drop-down list of divider R from 1 to 16; selection writes GclkFreqR.
        /// </summary>
        private Nova.Control.ComboBoxWithTooltip cb_RPMN;
        private System.Windows.Forms.Label label_ICLKDIVNum;
        private System.Windows.Forms.GroupBox groupBox_GrayClock;

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox_PerformanceParameter = new System.Windows.Forms.GroupBox();
            this.lb_LineBreakTimeValue = new System.Windows.Forms.Label();
            this.TB_GrayScale = new System.Windows.Forms.TextBox();
            this.label_LineBreakTime = new System.Windows.Forms.Label();
            this.label_lineMultiple50 = new System.Windows.Forms.Label();
            this.cb_partNumPerRef = new Nova.Control.ComboBoxWithTooltip();
            this.TB_RefreshRate1 = new System.Windows.Forms.TextBox();
            this.lb_HZ = new System.Windows.Forms.Label();
            this.label_LEDRefreshRate50 = new System.Windows.Forms.Label();
            this.label_GrayScale50 = new System.Windows.Forms.Label();
            this.lb_BrightEcyValue = new System.Windows.Forms.Label();
            this.label_BrightEfficiency50 = new System.Windows.Forms.Label();
            this.label_ShiftClock50 = new System.Windows.Forms.Label();
            this.cb_RPMN = new Nova.Control.ComboBoxWithTooltip();
            this.label_ICLKDIVNum = new System.Windows.Forms.Label();
            this.tB_gclkFreq = new System.Windows.Forms.TextBox();
            this.lb_GCLKMHZ = new System.Windows.Forms.Label();
            this.label_gclkFreq50 = new System.Windows.Forms.Label();
            this.groupBox_DataClock = new System.Windows.Forms.GroupBox();
            this.lb_OccupyPercent = new System.Windows.Forms.Label();
            this.cb_Occupy = new Nova.Control.ComboBoxWithTooltip();
            this.cb_Phase = new Nova.Control.ComboBoxWithTooltip();
            this.lb_MHZ = new System.Windows.Forms.Label();
            this.cb_ShiftClock = new Nova.Control.ComboBoxWithTooltip();
            this.label_Occupy50 = new System.Windows.Forms.Label();
            this.label_Phase50 = new System.Windows.Forms.Label();
            this.groupBox_GrayClock = new System.Windows.Forms.GroupBox();
            this.groupBox_PerformanceParameter.SuspendLayout();
            this.groupBox_DataClock.SuspendLayout();
            this.groupBox_GrayClock.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox_PerformanceParameter
            // 
            this.groupBox_PerformanceParameter.Controls.Add(this.lb_LineBreakTimeValue);
            this.groupBox_PerformanceParameter.Controls.Add(this.TB_GrayScale);
            this.groupBox_PerformanceParameter.Controls.Add(this.label_LineBreakTime);
            this.groupBox_PerformanceParameter.Controls.Add(this.label_lineMultiple50);
            this.groupBox_PerformanceParameter.Controls.Add(this.cb_partNumPerRef);
            this.groupBox_PerformanceParameter.Controls.Add(this.TB_RefreshRate1);
            this.groupBox_PerformanceParameter.Controls.Add(this.lb_HZ);
            this.groupBox_PerformanceParameter.Controls.Add(this.label_LEDRefreshRate50);
            this.groupBox_PerformanceParameter.Controls.Add(this.label_GrayScale50);
            this.groupBox_PerformanceParameter.Controls.Add(this.lb_BrightEcyValue);
            this.groupBox_PerformanceParameter.Controls.Add(this.label_BrightEfficiency50);
            this.groupBox_PerformanceParameter.Location = new System.Drawing.Point(329, 11);
            this.groupBox_PerformanceParameter.Name = "groupBox_PerformanceParameter";
            this.groupBox_PerformanceParameter.Size = new System.Drawing.Size(312, 158);
            this.groupBox_PerformanceParameter.TabIndex = 352;
            this.groupBox_PerformanceParameter.TabStop = false;
            this.groupBox_PerformanceParameter.Text = "性能参数";
            // 
            // lb_LineBreakTimeValue
            // 
            this.lb_LineBreakTimeValue.AutoSize = true;
            this.lb_LineBreakTimeValue.Location = new System.Drawing.Point(138, 130);
            this.lb_LineBreakTimeValue.Name = "lb_LineBreakTimeValue";
            this.lb_LineBreakTimeValue.Size = new System.Drawing.Size(11, 12);
            this.lb_LineBreakTimeValue.TabIndex = 354;
            this.lb_LineBreakTimeValue.Text = "5";
            this.lb_LineBreakTimeValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // TB_GrayScale
            // 
            this.TB_GrayScale.Enabled = false;
            this.TB_GrayScale.Location = new System.Drawing.Point(137, 73);
            this.TB_GrayScale.Name = "TB_GrayScale";
            this.TB_GrayScale.Size = new System.Drawing.Size(83, 21);
            this.TB_GrayScale.TabIndex = 155;
            // 
            // label_LineBreakTime
            // 
            this.label_LineBreakTime.Location = new System.Drawing.Point(10, 126);
            this.label_LineBreakTime.Name = "label_LineBreakTime";
            this.label_LineBreakTime.Size = new System.Drawing.Size(87, 20);
            this.label_LineBreakTime.TabIndex = 353;
            this.label_LineBreakTime.Text = "换行时间：";
            this.label_LineBreakTime.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_lineMultiple50
            // 
            this.label_lineMultiple50.AutoEllipsis = true;
            this.label_lineMultiple50.Location = new System.Drawing.Point(10, 44);
            this.label_lineMultiple50.Name = "label_lineMultiple50";
            this.label_lineMultiple50.Size = new System.Drawing.Size(89, 20);
            this.label_lineMultiple50.TabIndex = 154;
            this.label_lineMultiple50.Text = "刷新倍率:";
            this.label_lineMultiple50.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cb_partNumPerRef
            // 
            this.cb_partNumPerRef.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            
            this.cb_partNumPerRef.FormattingEnabled = true;
            this.cb_partNumPerRef.Location = new System.Drawing.Point(137, 44);
            this.cb_partNumPerRef.Name = "cb_partNumPerRef";
            this.cb_partNumPerRef.Size = new System.Drawing.Size(82, 20);
            this.cb_partNumPerRef.TabIndex = 153;
            this.cb_partNumPerRef.SelectedIndexChanged += new System.EventHandler(this.cb_partNumPerRef_SelectedIndexChanged);
            // 
            // TB_RefreshRate1
            // 
            this.TB_RefreshRate1.Enabled = false;
            this.TB_RefreshRate1.Location = new System.Drawing.Point(137, 17);
            this.TB_RefreshRate1.Name = "TB_RefreshRate1";
            this.TB_RefreshRate1.Size = new System.Drawing.Size(82, 21);
            this.TB_RefreshRate1.TabIndex = 146;
            // 
            // lb_HZ
            // 
            this.lb_HZ.AutoEllipsis = true;
            this.lb_HZ.Location = new System.Drawing.Point(228, 17);
            this.lb_HZ.Name = "lb_HZ";
            this.lb_HZ.Size = new System.Drawing.Size(51, 20);
            this.lb_HZ.TabIndex = 149;
            this.lb_HZ.Text = "Hz";
            this.lb_HZ.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_LEDRefreshRate50
            // 
            this.label_LEDRefreshRate50.AutoEllipsis = true;
            this.label_LEDRefreshRate50.Location = new System.Drawing.Point(8, 17);
            this.label_LEDRefreshRate50.Name = "label_LEDRefreshRate50";
            this.label_LEDRefreshRate50.Size = new System.Drawing.Size(89, 20);
            this.label_LEDRefreshRate50.TabIndex = 148;
            this.label_LEDRefreshRate50.Text = "视觉刷新频率:";
            this.label_LEDRefreshRate50.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_GrayScale50
            // 
            this.label_GrayScale50.AutoEllipsis = true;
            this.label_GrayScale50.Location = new System.Drawing.Point(10, 73);
            this.label_GrayScale50.Name = "label_GrayScale50";
            this.label_GrayScale50.Size = new System.Drawing.Size(77, 20);
            this.label_GrayScale50.TabIndex = 145;
            this.label_GrayScale50.Text = "灰度级数:";
            this.label_GrayScale50.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
           
            // 
            // lb_BrightEcyValue
            // 
            this.lb_BrightEcyValue.AutoSize = true;
            this.lb_BrightEcyValue.Location = new System.Drawing.Point(138, 104);
            this.lb_BrightEcyValue.Name = "lb_BrightEcyValue";
            this.lb_BrightEcyValue.Size = new System.Drawing.Size(11, 12);
            this.lb_BrightEcyValue.TabIndex = 111;
            this.lb_BrightEcyValue.Text = "5";
            this.lb_BrightEcyValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_BrightEfficiency50
            // 
            this.label_BrightEfficiency50.Location = new System.Drawing.Point(10, 100);
            this.label_BrightEfficiency50.Name = "label_BrightEfficiency50";
            this.label_BrightEfficiency50.Size = new System.Drawing.Size(87, 20);
            this.label_BrightEfficiency50.TabIndex = 110;
            this.label_BrightEfficiency50.Text = "亮度有效率:";
            this.label_BrightEfficiency50.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
           
            // 
            // label_ShiftClock50
            // 
            this.label_ShiftClock50.AutoEllipsis = true;
            this.label_ShiftClock50.Location = new System.Drawing.Point(10, 20);
            this.label_ShiftClock50.Name = "label_ShiftClock50";
            this.label_ShiftClock50.Size = new System.Drawing.Size(84, 20);
            this.label_ShiftClock50.TabIndex = 90;
            this.label_ShiftClock50.Text = "DCLK频率:";
            this.label_ShiftClock50.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
           
            // 
            // cb_RPMN
            // 
            this.cb_RPMN.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            
            this.cb_RPMN.FormattingEnabled = true;
            this.cb_RPMN.Location = new System.Drawing.Point(141, 45);
            this.cb_RPMN.Name = "cb_RPMN";
            this.cb_RPMN.Size = new System.Drawing.Size(82, 20);
            this.cb_RPMN.TabIndex = 275;
            this.cb_RPMN.SelectedIndexChanged += new System.EventHandler(this.cb_RPMN_SelectedIndexChanged);
            // 
            // label_ICLKDIVNum
            // 
            this.label_ICLKDIVNum.AutoEllipsis = true;
            this.label_ICLKDIVNum.Location = new System.Drawing.Point(9, 44);
            this.label_ICLKDIVNum.Name = "label_ICLKDIVNum";
            this.label_ICLKDIVNum.Size = new System.Drawing.Size(84, 20);
            this.label_ICLKDIVNum.TabIndex = 274;
            this.label_ICLKDIVNum.Text = "分频系数:";
            this.label_ICLKDIVNum.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            
            // 
            // tB_gclkFreq
            // 
            this.tB_gclkFreq.Enabled = false;
            this.tB_gclkFreq.Location = new System.Drawing.Point(141, 18);
            this.tB_gclkFreq.Name = "tB_gclkFreq";
            this.tB_gclkFreq.Size = new System.Drawing.Size(82, 21);
            this.tB_gclkFreq.TabIndex = 273;
            // 
            // lb_GCLKMHZ
            // 
            this.lb_GCLKMHZ.AutoEllipsis = true;
            this.lb_GCLKMHZ.Location = new System.Drawing.Point(245, 19);
            this.lb_GCLKMHZ.Name = "lb_GCLKMHZ";
            this.lb_GCLKMHZ.Size = new System.Drawing.Size(44, 18);
            this.lb_GCLKMHZ.TabIndex = 134;
            this.lb_GCLKMHZ.Text = "MHz";
            
            // 
            // label_gclkFreq50
            // 
            this.label_gclkFreq50.AutoEllipsis = true;
            this.label_gclkFreq50.Location = new System.Drawing.Point(9, 18);
            this.label_gclkFreq50.Name = "label_gclkFreq50";
            this.label_gclkFreq50.Size = new System.Drawing.Size(80, 20);
            this.label_gclkFreq50.TabIndex = 133;
            this.label_gclkFreq50.Text = "GCLK频率:";
            this.label_gclkFreq50.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            
            // 
            // groupBox_DataClock
            // 
            this.groupBox_DataClock.Controls.Add(this.lb_OccupyPercent);
            this.groupBox_DataClock.Controls.Add(this.cb_Occupy);
            this.groupBox_DataClock.Controls.Add(this.cb_Phase);
            this.groupBox_DataClock.Controls.Add(this.lb_MHZ);
            this.groupBox_DataClock.Controls.Add(this.cb_ShiftClock);
            this.groupBox_DataClock.Controls.Add(this.label_ShiftClock50);
            this.groupBox_DataClock.Controls.Add(this.label_Occupy50);
            this.groupBox_DataClock.Controls.Add(this.label_Phase50);
            this.groupBox_DataClock.Location = new System.Drawing.Point(8, 11);
            this.groupBox_DataClock.Name = "groupBox_DataClock";
            this.groupBox_DataClock.Size = new System.Drawing.Size(312, 100);
            this.groupBox_DataClock.TabIndex = 349;
            this.groupBox_DataClock.TabStop = false;
            this.groupBox_DataClock.Text = "数据时钟";
            // 
            // lb_OccupyPercent
            // 
            this.lb_OccupyPercent.AutoEllipsis = true;
            this.lb_OccupyPercent.Location = new System.Drawing.Point(231, 71);
            this.lb_OccupyPercent.Name = "lb_OccupyPercent";
            this.lb_OccupyPercent.Size = new System.Drawing.Size(70, 20);
            this.lb_OccupyPercent.TabIndex = 98;
            this.lb_OccupyPercent.Text = "(25~75) %";
            this.lb_OccupyPercent.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            
            // 
            // cb_Occupy
            // 
            this.cb_Occupy.FormattingEnabled = true;
            this.cb_Occupy.Items.AddRange(new object[] {
            "25",
            "50",
            "75"});
            this.cb_Occupy.Location = new System.Drawing.Point(141, 71);
            this.cb_Occupy.Name = "cb_Occupy";
            this.cb_Occupy.Size = new System.Drawing.Size(83, 20);
            this.cb_Occupy.TabIndex = 97;
            this.cb_Occupy.SelectedIndexChanged += new System.EventHandler(this.cb_Occupy_SelectedIndexChanged);
            this.cb_Occupy.TextChanged += new System.EventHandler(this.cb_Occupy_TextChanged);
            this.cb_Occupy.Validating += new System.ComponentModel.CancelEventHandler(this.cb_Occupy_Validating);
            // 
            // cb_Phase
            // 
            this.cb_Phase.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            
            this.cb_Phase.FormattingEnabled = true;
            this.cb_Phase.Location = new System.Drawing.Point(141, 44);
            this.cb_Phase.Name = "cb_Phase";
            this.cb_Phase.Size = new System.Drawing.Size(82, 20);
            this.cb_Phase.TabIndex = 96;
            this.cb_Phase.SelectedIndexChanged += new System.EventHandler(this.cb_Phase_SelectedIndexChanged);
            // 
            // lb_MHZ
            // 
            this.lb_MHZ.AutoEllipsis = true;
            this.lb_MHZ.Location = new System.Drawing.Point(233, 20);
            this.lb_MHZ.Name = "lb_MHZ";
            this.lb_MHZ.Size = new System.Drawing.Size(56, 20);
            this.lb_MHZ.TabIndex = 95;
            this.lb_MHZ.Text = "MHz";
            
            // 
            // cb_ShiftClock
            // 
            this.cb_ShiftClock.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            
            this.cb_ShiftClock.FormattingEnabled = true;
            this.cb_ShiftClock.Location = new System.Drawing.Point(141, 18);
            this.cb_ShiftClock.Name = "cb_ShiftClock";
            this.cb_ShiftClock.Size = new System.Drawing.Size(82, 20);
            this.cb_ShiftClock.TabIndex = 94;
            this.cb_ShiftClock.SelectedIndexChanged += new System.EventHandler(this.cb_ShiftClock_SelectedIndexChanged);
            // 
            // label_Occupy50
            // 
            this.label_Occupy50.AutoEllipsis = true;
            this.label_Occupy50.Location = new System.Drawing.Point(10, 72);
            this.label_Occupy50.Name = "label_Occupy50";
            this.label_Occupy50.Size = new System.Drawing.Size(81, 20);
            this.label_Occupy50.TabIndex = 91;
            this.label_Occupy50.Text = "DCLK占空比:";
            this.label_Occupy50.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
           
            // 
            // label_Phase50
            // 
            this.label_Phase50.AutoEllipsis = true;
            this.label_Phase50.Location = new System.Drawing.Point(10, 46);
            this.label_Phase50.Name = "label_Phase50";
            this.label_Phase50.Size = new System.Drawing.Size(84, 20);
            this.label_Phase50.TabIndex = 92;
            this.label_Phase50.Text = "DCLK相位:";
            this.label_Phase50.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            
            // 
            // groupBox_GrayClock
            // 
            this.groupBox_GrayClock.Controls.Add(this.cb_RPMN);
            this.groupBox_GrayClock.Controls.Add(this.label_ICLKDIVNum);
            this.groupBox_GrayClock.Controls.Add(this.tB_gclkFreq);
            this.groupBox_GrayClock.Controls.Add(this.lb_GCLKMHZ);
            this.groupBox_GrayClock.Controls.Add(this.label_gclkFreq50);
            this.groupBox_GrayClock.Location = new System.Drawing.Point(8, 117);
            this.groupBox_GrayClock.Name = "groupBox_GrayClock";
            this.groupBox_GrayClock.Size = new System.Drawing.Size(312, 78);
            this.groupBox_GrayClock.TabIndex = 350;
            this.groupBox_GrayClock.TabStop = false;
            this.groupBox_GrayClock.Text = "灰度时钟";
            
            // 
            // UC_Capability_ChipTLC6983
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.groupBox_PerformanceParameter);
            this.Controls.Add(this.groupBox_GrayClock);
            this.Controls.Add(this.groupBox_DataClock);
            
            this.Name = "UC_Capability_ChipTLC6983";
            this.Size = new System.Drawing.Size(649, 221);
                
            this.groupBox_PerformanceParameter.ResumeLayout(false);
            this.groupBox_PerformanceParameter.PerformLayout();
            this.groupBox_DataClock.ResumeLayout(false);
            this.groupBox_GrayClock.ResumeLayout(false);
            this.groupBox_GrayClock.PerformLayout();
            this.ResumeLayout(false);
            

        }
        #endregion
    }
}
