/*
 * Binds a WinForms panel to a ScanBoardProperty for the ICND3069 chip. Assigning ScanBdProperty
 * rebuilds every option list and selects values from the stored property, and control events write
 * the user's choices back into it. Writes go both to ScanBoardProperty fields and to the
 * ChipICND3069RGBVExtendProperty held in ChipPropey, after which UpdateCapability reruns the
 * capability calculation and refreshes the read-only GCLK, refresh-rate and gray-scale boxes and
 * their validity marks. The _bInitControl flag is raised while stored values are pushed into
 * controls, so that SaveShiftClock and SaveOccupy do not write them back. A nested decode control
 * shares the same property object and calls back into UpdateCapability when its own values change.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ChipDataClass;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.UI.NewChip;
using Nova.Windows.Forms;

namespace SyveTra.GigabitSystem.UI
{
    [System.ComponentModel.Composition.Export(typeof(UC_Capability_Base))]
    public partial class UC_Capability_ICND3069 : UC_Capability_Base, ICapabilityUserControl
    {
        /// <summary>
        /// Created once in the constructor; its ScanBdCap and CommonCaculator are reached through
        /// the typed getters below, which cast them to the ICND3069 classes.
        /// </summary>
        private ChipICND3069Info _chipInfo = null;
        /// <summary>
        /// This list is static, so every instance of this control shares it. It maps each
        /// shift-clock text shown in comboBox_ShiftClock to the DCLK unit cycle count behind it,
        /// and InitDataClockControl rebuilds it together with the combo items.
        /// </summary>
        private static List<ShiftClockMapTable> stc_ShiftClockUnitCycle = new List<ShiftClockMapTable>();
        #region 属性
        /// <summary>
        /// True while Update* methods push stored values into controls. SaveShiftClock and
        /// SaveOccupy check it so that the SelectedIndexChanged events raised by those assignments
        /// do not feed the values back into the property.
        /// </summary>
        private bool _bInitControl = false;
        //保存从上层的扫描板属性
        private ScanBoardProperty _scanBdProperty = null;
        /// <summary>
        /// The setter is the entry point that fills the whole panel. The object is stored first
        /// because the decode control and UpdateParameters both read it through _scanBdProperty.
        /// </summary>
        public ScanBoardProperty ScanBdProperty
        {
            get { return _scanBdProperty; }
            set
            {
                _scanBdProperty = value;
                // value and _scanBdProperty are the same object, so after ChipPropey is replaced,
                // the two casts below read the new property's P and M defaults into the
                // scan-board-level GclkFreqP and GclkFreqM.
                if (value.ChipPropey == null)
                {
                    _scanBdProperty.ChipPropey = new ChipICND3069RGBVExtendProperty();
                    _scanBdProperty.GclkFreqP = ((ChipICND3069RGBVExtendProperty)value.ChipPropey).GclkFreqP;
                    _scanBdProperty.GclkFreqM = ((ChipICND3069RGBVExtendProperty)value.ChipPropey).GclkFreqM;
                }
                // The decode control gets the same object, so its edits and this panel's edits
                // land on one shared property.
                uC_CapabilityDecode1.ScanBdProperty = _scanBdProperty;
                UpdateParameters();
            }
        }
        /// <summary>
        /// Read only by UpdateShiftClock, to show a frequency when the stored DCLK unit cycle is
        /// not in the shift-clock table.
        /// </summary>
        public ClockAndPhaseValue ClkAndPhase { get; set; }
        private SenderProperty _senderProperty = null;
        /// <summary>
        /// FieldRate from this object feeds the capability calculation and the refresh-rate
        /// display, so each assignment triggers a full recompute.
        /// </summary>
        public SenderProperty SenderProperty
        {
            get { return _senderProperty; }
            set
            {
                _senderProperty = value;
                UpdateCapability();
            }
        }

        /// <summary>
        /// Raised inside UpdateCapability right after _scanBdCapability.UpdateParameters, before
        /// the display fields of this panel are refreshed.
        /// </summary>
        public event EventHandler CapValueChanged;
         
        public bool IsParametersValidate
        {
            // Valid only when the checks recorded by this panel through SetParametesValid and the
            // decode control's own checks both pass.
            get { return this.IsAllParasValid() && uC_CapabilityDecode1.IsParametersValidate; }
        }
        private ChipICND3069ScannerCapability _scanBdCapability
        {
            get { return (ChipICND3069ScannerCapability)_chipInfo.ScanBdCap; }
        }
        public IScanBoardNewCapability ScanBdCapability
        {
            get { return _chipInfo.ScanBdCap; }
        }

        /// <summary>
        /// Explicit interface implementation that forwards to the base property.
        /// InitDataClockControl reads it to raise the lowest unit cycle from 4 to 6.
        /// </summary>
        bool ICapabilityUserControl.IsUseDSignal
        {
            get { return base.IsUseDSignal; }
            set { base.IsUseDSignal = value; }
        }

        private ChipICND3069Caculator commonCaculator
        {
            get { return (ChipICND3069Caculator)_chipInfo.CommonCaculator;}
        }
        /// <summary>
        /// Passed to the decode control as its DecodeValueChanged callback, so decode edits also
        /// rerun the capability calculation.
        /// </summary>
        private void OnDecodeValueChanged()
        {
            UpdateCapability();
        }
        #endregion
        #region 构造函数
        public UC_Capability_ICND3069()
        {
            InitializeComponent();

            // The chip type is fixed to ICND3069 with the second argument false. The chip info
            // object supplies the capability and calculator objects for all later calculations.
            base.ChipType = new ChipType((int)EmChipType._ICND3069, false);
            _chipInfo = new ChipICND3069Info();


            uC_CapabilityDecode1.UpdateLanguage(_hsTable, _hsProtocalTable);
            uC_CapabilityDecode1.IsPWMChip = _chipInfo.IsPWMChip;
            // Must be wired before any property is assigned, so that decode changes made during
            // UpdateParameters reach UpdateCapability.
            uC_CapabilityDecode1.DecodeValueChanged = OnDecodeValueChanged;

            DoubleBuffered = true;
        }
 
        /// <summary>
        /// 设置帧频提升界面内容
        /// </summary>
        private void InitSetSubfieldByMySelfToConfigfile()
        {
            if (_scanBdProperty != null  )
            {
                // Setting Checked to a new value raises checkBox_SettingMySelf_CheckedChanged,
                // which shows or hides the custom panel and reruns SavePartNumPerRef and
                // UpdateCapability.
                checkBox_SettingMySelf.Checked = ((ChipICND3069RGBVExtendProperty)_scanBdProperty.ChipPropey).SaveSetSubfieldByMySelfToConfigfile;
            }
        }
        private void InitFrequencyEnhance()
        {
            if (_scanBdProperty != null)
            {
                if (((ChipICND3069RGBVExtendProperty)_scanBdProperty.ChipPropey).SaveSetSubfieldByMySelfToConfigfile)
                {
                    // Values of SubField below 1 are shown as 1. The assignment raises
                    // numericUpDown_SettingRefreshRate_ValueChanged, which writes the value back
                    // into SubField.
                    numericUpDown_SettingRefreshRate.Value = ((ChipICND3069RGBVExtendProperty)_scanBdProperty.ChipPropey).SubField >=1 ? ((ChipICND3069RGBVExtendProperty)_scanBdProperty.ChipPropey).SubField : 1;
                }
            }

        }
        #endregion

        #region 控制接口
       #region 数据时钟设置
        /// <summary> 
        /// 初始化移位时钟（sclk）
        /// 周期数初始化范围为：max 64 min 4（max-一个GCLK周期最大值）
        /// </summary>
        private void InitDataClockControl()
        {
            if (_scanBdProperty != null)
            {
                // Unit cycles run from 64 down to this minimum. Because the loop compares an int
                // with a float, 6.0F stops it at 6.
                float minFre = 4;
                int maxUintCycle = 64;

                #region 判断是否双沿采样
                if (IsUseDSignal)
                    minFre = 6.0F;
                #endregion

                // Both lists are cleared together, so the combo texts and the map entries are
                // built in the same order.
                comboBox_ShiftClock.Items.Clear();
                stc_ShiftClockUnitCycle.Clear();
                for (int i = maxUintCycle; i >= minFre; i--)
                {
                    // The text shown is 125 divided by the unit cycle, rounded to one decimal. For
                    // example, 125/64 = 1.95 shows "2.0", and 125/63 = 1.98 also gives "2.0", so
                    // it is skipped and "2.0" stays mapped to 64. Each text therefore keeps the
                    // largest cycle count that produces it, and the list runs from low to high
                    // frequency.
                    float fre = 125.0F / i;
                    string strFre = fre.ToString("f1");
                    if (!comboBox_ShiftClock.Items.Contains(strFre))
                    {
                        comboBox_ShiftClock.Items.Add(strFre);
                        ShiftClockMapTable stc = new ShiftClockMapTable();
                        stc.Value = (byte)i;
                        // UIValue is parsed from the same rounded text that the combo shows, so
                        // the float equality test in toCalcStcShiftClockUnitCycle compares values
                        // that come from the same string.
                        stc.UIValue = Convert.ToSingle(strFre);
                        stc_ShiftClockUnitCycle.Add(stc);
                    }                    
                }
            }
        }

        /// <summary>
        /// 初始化PWM相位（dclk）
        /// dclk相位的单位是sclk周期，UI默认设置0，
        /// </summary>
        private void InitPhaseControl()
        {
            if (_scanBdProperty != null)
            {
                comboBox_Phase.Items.Clear();
                // The phase choices are "0" up to DclkUnitCycle - 1, so each item's index equals
                // its phase value; SavePhase relies on this. For example, a unit cycle of 5 gives
                // items "0" to "4".
                for (byte i = 0; i < _scanBdProperty.DclkUnitCycle; i++)
                {
                    comboBox_Phase.Items.Add(i.ToString());
                }
            }
        }
        #endregion
        #region 刷新率设置

        /// <summary>
        /// 初始化每帧数据包个数选项
        /// 每帧数据包个数（RegPartNumPerRef）
        /// LED一次显示每行（一个GCLK周期为一行）需要传输的数据包为： RegPartNumPerRef (1,2,4,8,16)
        /// </summary>
        private void IntialPartNumPerRef()
        {
            comboBox_partNumPerRef.Items.Clear();
            // With i from 1 to 4 the items are 2, 4, 8 and 16, stored as boxed ints.
            // SavePartNumPerRef casts SelectedItem back to int.
            for (int i = 1; i < 5; i++)
            {
                int cout = (int)Math.Pow(2, i);
                comboBox_partNumPerRef.Items.Add(cout);
            }

            if (_scanBdProperty != null)
            {
                try
                {
                    // Looks for an item equal to the stored SubFields and falls back to the first
                    // item (2) when there is none. A change of SelectedIndex raises
                    // ComboBox_partNumPerRef_SelectedIndexChanged, which saves the selection and
                    // recomputes.
                    int index = comboBox_partNumPerRef.Items.IndexOf(_scanBdProperty.SubFields);
                    if (index != -1)
                    {
                        comboBox_partNumPerRef.SelectedIndex = index;
                    }
                    else
                    {
                        comboBox_partNumPerRef.SelectedIndex = 0;
                    }
                }
                catch (Exception)
                {
                }
            }
            else
            {
                comboBox_partNumPerRef.SelectedIndex = 0;
            }
        }
        #endregion

        #region 插帧
        private void InitInterpolationFrameMode()
        {
            if(_scanBdProperty != null)
            {
                ChipICND3069RGBVExtendProperty extPropey = _scanBdProperty.ChipPropey as ChipICND3069RGBVExtendProperty;
                if (extPropey != null)
                {
                    // The checkbox shows the red channel's flag only. The change handler writes
                    // one value into all three channels.
                    check_InterpolationFrameMode.Checked = extPropey.RedProperty.InterpolationFrameMode;
                }
            }
        }
        #endregion

        #region GCLK相关(Gclk频率 GclkFreqP,GclkFreqM)
        /// <summary>
        /// 初始化PM下拉框内容
        /// 子场GCLK分频系数0（GclkFreqM）
        /// 子场GCLK分频系数1（GclkFreqP）
        /// </summary>
        private void InitComboBoxPartFrequency()
        {
            comboBox_PartFrequencyP.Items.Clear();
            // P and M each list 1 to 31, so index + 1 equals the value. The P and M change
            // handlers compute the value this way instead of reading SelectedItem.
            for (int i = 1; i <= 31; i++)
            {
                comboBox_PartFrequencyP.Items.Add(i);
            }
            comboBox_PartFrequencyM.Items.Clear();
            for (int i = 1; i <= 31; i++)
            {
                comboBox_PartFrequencyM.Items.Add(i);
            }
            
            comboBox_DisplayGrayQ.Items.Clear();
            // The Q choices are 1, 2, 4 and 8 (powers of two up to 2^3).
            for (int i = 0; i < 4; i++)
            {
                int cout = (int)Math.Pow(2, i);
                comboBox_DisplayGrayQ.Items.Add(cout);
            }
        }
        #endregion
        #endregion

        #region 界面数值保存到属性中
        public void SaveParameter()
        {
            // Order matters. Coupling values are clamped to SubField first. SaveShiftClock then
            // sets DclkUnitCycle and rebuilds the phase list, and SaveOccupy and SavePhase after
            // it rely on that new unit cycle.
            UpdateCouplingToAdjustOne();

            SaveShiftClock();
            SaveOccupy();
            SavePhase();
            uC_CapabilityDecode1.SaveParameter();
        }

        private void SavePartNumPerRef()
        {
            if (_scanBdProperty == null)
            {
                return;
            }
            // The default of 1 is used only when nothing is selected. It matches no case in the
            // switch, so SubField keeps its old value.
            int iValue = 1;
            if (comboBox_partNumPerRef.SelectedIndex != -1)
            {
                iValue = (int)comboBox_partNumPerRef.SelectedItem;
            }

            _scanBdProperty.SubFields = iValue;
            ChipICND3069RGBVExtendProperty extPropey = _scanBdProperty.ChipPropey as ChipICND3069RGBVExtendProperty;

            // In automatic mode the subfield count follows the packet count: 2 gives 512, 4 gives
            // 256, 8 gives 128 and 16 gives 64. The product is 1024 in each case. In manual mode
            // the stored SubField is pushed into the numeric box instead, which raises its
            // ValueChanged event.
            if (extPropey != null && !checkBox_SettingMySelf.Checked)
            {
                switch (iValue)
                {
                    case 2:
                        extPropey.SubField = 512;
                        break;
                    case 4:
                        extPropey.SubField = 256;
                        break;
                    case 8:
                        extPropey.SubField = 128;
                        break;
                    case 16:
                        extPropey.SubField = 64;
                        break;
                    default:
                        break;
                }
            }
            else
                numericUpDown_SettingRefreshRate.Value = ((ChipICND3069RGBVExtendProperty)_scanBdProperty.ChipPropey).SubField;

        }
        /// <summary>
        /// 更改耦合前参数
        /// </summary>
        private void UpdateCouplingToAdjustOne()
        {
            #region 数据校验 ----
            if (_scanBdProperty == null || _scanBdProperty.ChipPropey == null)
            {
                return;
            }
            #endregion

            ChipICND3069RGBVExtendProperty chipPropey = (ChipICND3069RGBVExtendProperty)_scanBdProperty.ChipPropey;
            // Each color's CouplingToAdjustOne is capped at SubField. For example, with SubField
            // 64, a stored value of 100 becomes 64; values at or below the cap are left alone.
            ushort maxVal = chipPropey.SubField;
            if (chipPropey.RedProperty.CouplingToAdjustOne > maxVal)
            {
                chipPropey.RedProperty.CouplingToAdjustOne = (byte)maxVal;
            }
            if (chipPropey.GreenProperty.CouplingToAdjustOne > maxVal)
            {
                chipPropey.GreenProperty.CouplingToAdjustOne = (byte)maxVal;
            }
            if (chipPropey.BlueProperty.CouplingToAdjustOne > maxVal)
            {
                chipPropey.BlueProperty.CouplingToAdjustOne = (byte)maxVal;
            }

        }

        private void SaveShiftClock()
        {
            try
            {
                // With nothing selected outside initialization there is no text to parse, so the
                // method leaves.
                if (comboBox_ShiftClock.SelectedIndex == -1 && !_bInitControl)
                {
                    return;
                }
                #region 
                if (_scanBdProperty != null )
                {
                    if (!_bInitControl)
                    {
                        // Converts the combo text with the same conversion that filled UIValue.
                        // Each matching entry overwrites DclkUnitCycle, so the last match wins.
                        float fTemp = Convert.ToSingle(comboBox_ShiftClock.Text);
                        for (int index = 0; index < stc_ShiftClockUnitCycle.Count; index++)
                        {
                            toCalcStcShiftClockUnitCycle(index, fTemp);
                        }
                        // The previous phase index is kept across the list rebuild, since clearing
                        // the items resets the selection. If it no longer fits below the new unit
                        // cycle, the last phase is chosen. For example, phase 7 with a new unit
                        // cycle of 5 gives items 0 to 4, and 4 is selected.
                        int index2 = comboBox_Phase.SelectedIndex;
                        InitPhaseControl();
                        if (index2 < 0 || index2 >= _scanBdProperty.DclkUnitCycle)
                        {
                            comboBox_Phase.SelectedIndex = comboBox_Phase.Items.Count - 1;
                        }
                        else
                        {
                            comboBox_Phase.SelectedIndex = index2;
                        }

                        // Setting SelectedIndex above may already have raised
                        // ComboBox_Phase_SelectedIndexChanged. This line stores the final phase in
                        // either case.
                        _scanBdProperty.DclkPhase = (byte)(comboBox_Phase.SelectedIndex);
                        #region //规则检查
                        SetParametesValid(SBCapNameType.DATA_CLOCK,comboBox_ShiftClock, true);
                        #endregion
                    }
                }
                #endregion
            }
            catch (Exception ex)
            {
                // Any parse or lookup exception marks the data clock invalid and shows the message
                // in a box on the parent form.
                SetParametesValid(SBCapNameType.DATA_CLOCK, comboBox_ShiftClock, false);
                // 显示指定的错误消息
                CustomMessageBox.ShowCustomMessageBox(this.ParentForm, ex.Message);
            }
        }
        ///暂时用于SaveShiftClock()
        public void toCalcStcShiftClockUnitCycle(int i ,float fValue)
        {
            // Exact float comparison. It matches because both sides are parsed from the same "f1"
            // text.
            if (stc_ShiftClockUnitCycle[i].UIValue == fValue)
            {
                _scanBdProperty.DclkUnitCycle = stc_ShiftClockUnitCycle[i].Value; ;
            }
        }
        private void SaveOccupy()
        {
            try
            {
                float tempfValue;
                //如果某个参数的判断不拒绝使用者输入或选择，则要在保存时校验该值，例如已经正确选择了芯片容量组合
                //之后，再次修改级数时需要判断。
                if (float.TryParse(comboBox_Occupy.Text, out tempfValue) && !_bInitControl)
                {
                    if (tempfValue > 75 || tempfValue < 25)
                    {
                        // Out-of-range duty values are saved as 75 while the field is flagged
                        // invalid. For example, typing 90 stores 75 and marks the field red.
                        tempfValue = 75;//临时处理，是为了防止脉冲波形值不合法而无法测试波形。
                        SetParametesValid(SBCapNameType.DATA_CLOCK_DTY, comboBox_Occupy, false);
                    }
                    else
                    {
                        SetParametesValid(SBCapNameType.DATA_CLOCK_DTY, comboBox_Occupy, true);
                    }
                }
                else if (!_bInitControl)
                {
                    SetParametesValid(SBCapNameType.DATA_CLOCK_DTY, comboBox_Occupy, false);
                    return;
                }
                if (_scanBdProperty != null )
                {
                    _scanBdProperty.DclkHighRatio = (byte)tempfValue;
                    // The high time is counted in unit cycles and capped at one less than the
                    // cycle count. For example, 50% of 10 cycles gives 5, and 75% of 4 cycles
                    // gives 3, which equals the cap of 3. Convert.ToByte rounds the double to the
                    // nearest whole number.
                    byte tempHighCnt = Convert.ToByte(tempfValue * _scanBdProperty.DclkUnitCycle / 100.0);
                    tempHighCnt = (byte)Math.Min(tempHighCnt, _scanBdProperty.DclkUnitCycle - 1);
                    _scanBdProperty.DclkHigh = tempHighCnt;
                }
            }
            catch (Exception ex)
            {
                // 显示指定的错误消息
                CustomMessageBox.ShowCustomMessageBox(this.ParentForm, ex.Message);
            }
        }

        private void SavePhase()
        {
            if (_scanBdProperty != null )
            {
                // Relies on the phase item index being equal to the phase value.
                _scanBdProperty.DclkPhase = (byte)(comboBox_Phase.SelectedIndex);
            }
        }
        #endregion

        #region 从_scanBdProperty中得到界面值
        public virtual void UpdateParameters()
        {
            // The Init* calls build the option lists, and the Update* calls then select the stored
            // values in them. Reversing the order would try to select items that do not exist yet.
            // Several of these assignments raise change events, so the final UpdateCapability
            // makes sure the displays match the last state.
            InitFrequencyEnhance();
            InitDataClockControl();
            InitPhaseControl();
            IntialPartNumPerRef();
            InitSetSubfieldByMySelfToConfigfile();
            InitInterpolationFrameMode();
            InitComboBoxPartFrequency();

            UpDateCrossCouplingToAdjust();
            UpdateShiftClock();
            UpdatePhaseControl();
            UpdateDutyControl();
            UpdateComboBox();
            UpdateNumericUpDown();
            uC_CapabilityDecode1.UpdateParameters();
            UpdateCapability();
        }
        #endregion
        #region 根据界面参数计算电流能力

        #region  UpdateCapablity()演变生成的，仅仅OEM
        public virtual void UpdateCapability()
        {
            // Nothing is calculated until both the scan-board and sender properties are assigned.
            if (_scanBdProperty == null || _senderProperty == null || _scanBdCapability == null)
            {
                return;
            }
            #region 先根据耦合前参数进行子场设置
            // Chooses where SubField comes from. When the manual panel is visible, the numeric box
            // is used; otherwise the packet-count mapping in SavePartNumPerRef is used. Visible
            // reports effective visibility, so it also depends on the parent controls being shown.
            if (panel_SettingRefreshRate.Visible == true)
            {
                ((ChipICND3069RGBVExtendProperty)_scanBdProperty.ChipPropey).SubField = (ushort)numericUpDown_SettingRefreshRate.Value;
            }
            else
            {
                SavePartNumPerRef();
            }
            #endregion
            // Recomputes the capability from the current property and the sender's field rate. The
            // display values below are read from this result.
            _scanBdCapability.UpdateParameters(_scanBdProperty, _senderProperty.FieldRate);

            if (CapValueChanged != null)
            {
                CapValueChanged(this, new EventArgs());
            }
            try
            {
                #region GCLK频率计算
                // GCLK MHz = 125 / DclkUnitCycle × P / M × Q. For example, a unit cycle of 5 with
                // P 2, M 1 and Q 1 gives 25 × 2 = 50.00, which is valid. With Q 2 the result is
                // 100, which is above 87 and is flagged.
                double fGCLKFreq = (125.0 / _scanBdProperty.DclkUnitCycle)
                    * ((float)((ChipICND3069RGBVExtendProperty)_scanBdProperty.ChipPropey).GclkFreqP / ((ChipICND3069RGBVExtendProperty)_scanBdProperty.ChipPropey).GclkFreqM)
                    * ((ChipICND3069RGBVExtendProperty)_scanBdProperty.ChipPropey).DisplayGrayQ;
                String strGCLKFreq = fGCLKFreq.ToString("f2");
                textBox_gclkFreq.Text = strGCLKFreq;
                // Unlike the displayed value, this rate uses the scan-board-level P, M and N and
                // leaves out Q.
                _scanBdProperty.GCLKRate2055 = (float)(125.0 / _scanBdProperty.DclkUnitCycle
                    * ((float)_scanBdProperty.GclkFreqP / (_scanBdProperty.GclkFreqM * _scanBdProperty.GclkFreqN)));

                #region 刷新倍率计算
                //【显示频率 =（GCLK的值）/ 一帧中GCLK的总个数】
                numTextBox_RefreshRate.Text = (_scanBdProperty.RefNumPerVs * _senderProperty.FieldRate).ToString();
                #endregion

                #region 亮度有效率计算，Chipinfo()返回值小于0，界面设置为0
                // Negative efficiencies are shown as 0. For example, 0.8765 is shown as "87.65%".
                float brightEfficiency = _scanBdCapability.BrightEfficiency >= 0 ? _scanBdCapability.BrightEfficiency : 0;
                label_BrightEcyValue.Text = (brightEfficiency * 100).ToString("f2") + "%";
                #endregion

                //计算灰度级数
                _scanBdProperty.GrayDepth = commonCaculator.GetGrayScaleByGclkNumPerRef(_scanBdProperty, 0);

                // Must run after GrayDepth has been recomputed on the line above.
                Update18BitUI();

                //亮度不足时在界面支持调整刷新倍率
                ChipICND3069RGBVExtendProperty chipPropey = _scanBdProperty.ChipPropey as ChipICND3069RGBVExtendProperty;
                if (chipPropey != null)
                {
                    // Copies the recomputed refresh count into the chip property, then flags any
                    // value above 256.
                    chipPropey.RefNumPerVs = (ushort)_scanBdProperty.RefNumPerVs;
                    ControlConstraintsOfParameterRefNumPerVs();
                }

                #endregion
                #region //规则检测：GCLK总个数//数据包个数//电流级数//ChipICND3069开启电流增强时，有效GCLK的个数
                ControlConstraintsOfParameterTotalGclkUnitNumPerScan();
                ControlConstraintsOfParameterABCDEGT24();
                #endregion

                #region //GCLK频率检测
                // Frequencies above 87 MHz are marked invalid.
                if (fGCLKFreq > 87)//"GCLK的频率不能超过85"，但是预留2个冗余。
                {
                    SetParametesValid(SBCapNameType.GCLK_FREQ,textBox_gclkFreq, false);
                }
                else
                {
                    SetParametesValid(SBCapNameType.GCLK_FREQ,textBox_gclkFreq, true);
                }
                #endregion

            }
            catch (Exception ex)
            {
                // Any exception in the display block marks the GCLK frequency invalid and shows
                // the message.
                SetParametesValid(SBCapNameType.GCLK_FREQ, textBox_gclkFreq, false);
                // 显示指定的错误消息
                CustomMessageBox.ShowCustomMessageBox(this.ParentForm, ex.Message);
            }
        }
        #endregion

        public override void Update18BitUI()
        {
            if (_scanBdProperty == null) return;
            // The 18-bit mode adds 2 to the gray depth, and the result is capped at 16. For
            // example, depth 14 shows 16, and depth 15 would give 17 but also shows 16.
            int _18BitDataFormat = _scanBdProperty.Enable18BitModel ? 2 : 0;
            textBox_GrayScale.Text = ((_scanBdProperty.GrayDepth + _18BitDataFormat) > 16) ? "16" : (_scanBdProperty.GrayDepth + _18BitDataFormat).ToString();

        }
        #region 工具方法
        private void UpdateNumericUpDown()
        {
            // A default property object is used when ChipPropey is not the ICND3069 type, so the
            // numeric box is left alone in that case.
            ChipICND3069RGBVExtendProperty chipPropey = new ChipICND3069RGBVExtendProperty();
            ChipICND3069RGBVExtendProperty tempPropey = _scanBdProperty.ChipPropey as ChipICND3069RGBVExtendProperty;
            if (tempPropey != null)
            {
                chipPropey = tempPropey;
            }

            if (chipPropey.SaveSetSubfieldByMySelfToConfigfile)
            {
                SetNumericUpDownControlValue(numericUpDown_SettingRefreshRate, chipPropey.SubField);
            }
            
        }
        private void UpdateComboBox()
        {
            if (_scanBdProperty == null)
            {
                return;
            }
            // The flag is raised here, but the P, M and Q handlers do not check it. Their
            // SelectedIndexChanged events still write the values back and call UpdateCapability.
            _bInitControl = true;
            ChipICND3069RGBVExtendProperty chipPropey = new ChipICND3069RGBVExtendProperty();
            ChipICND3069RGBVExtendProperty tempPropey = _scanBdProperty.ChipPropey as ChipICND3069RGBVExtendProperty;
            if (tempPropey != null)
            {
                chipPropey = tempPropey;
            }
            int last_GclkFreqM = chipPropey.GclkFreqM;
            int last_GclkFreqP = chipPropey.GclkFreqP;
            int DisplayGrayQ = chipPropey.DisplayGrayQ;
            // FindString is a prefix search, but the items run from low to high, so the exact
            // number is found before longer numbers that start with the same digits. For example,
            // "3" matches item 3 before 30. Values not in the list select the first item.
            int index = comboBox_PartFrequencyP.FindString(last_GclkFreqP.ToString());
            comboBox_PartFrequencyP.SelectedIndex = (index != -1) ? index : 0;
            index = comboBox_PartFrequencyM.FindString(last_GclkFreqM.ToString());
            comboBox_PartFrequencyM.SelectedIndex = (index != -1) ? index : 0;
            index = comboBox_DisplayGrayQ.FindString(DisplayGrayQ.ToString());
            comboBox_DisplayGrayQ.SelectedIndex = (index != -1) ? index : 0;

            _bInitControl = false;
        }
        private void UpdateShiftClock()
        {
            _bInitControl = true;
            if (_scanBdProperty != null )
            {
                bool bFind = false;
                //更具UC周期数匹配空间频率
                for (int i = 0; i < stc_ShiftClockUnitCycle.Count; i++)
                {
                    if (stc_ShiftClockUnitCycle[i].Value == _scanBdProperty.DclkUnitCycle)
                    {
                        comboBox_ShiftClock.Text = stc_ShiftClockUnitCycle[i].UIValue.ToString("f1");
                        bFind = true;
                        break;
                    }
                }
                //如果没有找到对应值，则频率值改原值
                if (!bFind)
                {
                    // Without a table match, the frequency is computed from ClkAndPhase.Clock and
                    // the field is marked invalid.
                    float fTemp = (float)ClkAndPhase.Clock / _scanBdProperty.DclkUnitCycle;
                    comboBox_ShiftClock.Text = fTemp.ToString("f1");

                    #region //规则检查
                    SetParametesValid(SBCapNameType.DATA_CLOCK, comboBox_ShiftClock, false);
                    #endregion
                }
                else
                {
                    #region //规则检查
                    SetParametesValid(SBCapNameType.DATA_CLOCK, comboBox_ShiftClock, true);
                    #endregion
                }
            }
            _bInitControl = false;

        }

        /// <summary>
        /// Same clamp as UpdateCouplingToAdjustOne, but it assigns the ushort cap directly. It
        /// reads _scanBdProperty without a null check, so it is only reached from UpdateParameters,
        /// after the setter has stored a value.
        /// </summary>
        private void UpDateCrossCouplingToAdjust()
        {
            #region 消除调节耦合前参数大于子场数的影响
            ChipICND3069RGBVExtendProperty chipPropey = _scanBdProperty.ChipPropey as ChipICND3069RGBVExtendProperty;
            if (chipPropey != null)
            {
                ushort maxVal = chipPropey.SubField;
                if (chipPropey.RedProperty.CouplingToAdjustOne > maxVal)
                {
                    chipPropey.RedProperty.CouplingToAdjustOne = maxVal;
                }
                if (chipPropey.GreenProperty.CouplingToAdjustOne > maxVal)
                {
                    chipPropey.GreenProperty.CouplingToAdjustOne = maxVal;
                }
                if (chipPropey.BlueProperty.CouplingToAdjustOne > maxVal)
                {
                    chipPropey.BlueProperty.CouplingToAdjustOne = maxVal;
                }
            }
            #endregion
        }
        private void UpdatePhaseControl()
        {
            _bInitControl = true;
            if (_scanBdProperty != null )
            {
                // The stored phase is shown as is, even when it is out of range, so the invalid
                // mark can be seen. For example, phase 6 with a unit cycle of 5 is flagged.
                comboBox_Phase.Text = _scanBdProperty.DclkPhase.ToString();
                //当相位参数不合法时，应有界面提示.
                //从HUB切换到这个芯片时，如果原先设置的相位值不合法，当前不能改正，则提示应立即出现。依次，切换到其他芯片时，该提示也随之消失。
                if (_scanBdProperty.DclkPhase >= _scanBdProperty.DclkUnitCycle)
                {
                    SetParametesValid(SBCapNameType.DATA_CLOCK_PHASE, comboBox_Phase, false);
                }
                else
                {
                    #region //规则检查
                    SetParametesValid(SBCapNameType.DATA_CLOCK_PHASE, comboBox_Phase, true);
                    #endregion
                }
            }
            _bInitControl = false;
        }
        private void UpdateDutyControl()
        {
            _bInitControl = true;
            if (_scanBdProperty != null )
            {
                // The stored ratio is shown directly, and only values from 25 to 75 inclusive
                // count as valid.
                int iValue = _scanBdProperty.DclkHighRatio;
                comboBox_Occupy.Text = iValue.ToString();

                //当占空比参数不合法时，应有界面提示.
                if (iValue > 75 || iValue < 25)
                {
                    SetParametesValid(SBCapNameType.DATA_CLOCK_DTY, comboBox_Occupy, false);
                }
                else
                {
                    #region //规则检查
                    SetParametesValid(SBCapNameType.DATA_CLOCK_DTY, comboBox_Occupy, true);
                    #endregion
                }
            }
            _bInitControl = false;
        }
        #endregion
        #endregion

        #region Control事件处理
        #region 实时显示Label

        private void comboBox_DisplayGrayQ_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_scanBdProperty == null )
            {
                return;
            }

            if (comboBox_DisplayGrayQ.Items != null)
            {
                if (comboBox_DisplayGrayQ.SelectedIndex != -1)
                {
                    // Items are boxed ints of 1, 2, 4 and 8. The capability is recomputed even
                    // when nothing is selected.
                    int iValue = (int)(comboBox_DisplayGrayQ.SelectedItem);
                    ChipICND3069RGBVExtendProperty chipPropey = _scanBdProperty.ChipPropey as ChipICND3069RGBVExtendProperty;
                    chipPropey.DisplayGrayQ = (byte)iValue;
                }
                UpdateCapability();
            }
        }
        #endregion
        #region 刷新频率设置事件

        private void checkBox_SettingMySelf_CheckedChanged(object sender, EventArgs e)
        {
            ((ChipICND3069RGBVExtendProperty)_scanBdProperty.ChipPropey).SaveSetSubfieldByMySelfToConfigfile = checkBox_SettingMySelf.Checked;
            panel_SettingRefreshRate.Visible = checkBox_SettingMySelf.Checked;
            comboBox_partNumPerRef.Enabled = !checkBox_SettingMySelf.Checked;
            SavePartNumPerRef();
            UpdateCapability();
        }
        public void numericUpDown_SettingRefreshRate_ValueChanged(object sender, EventArgs e)
        {
            if (_scanBdProperty == null )
            {
                return;
            }
            ChipICND3069RGBVExtendProperty chipPropey = _scanBdProperty.ChipPropey as ChipICND3069RGBVExtendProperty;
            // The numeric range of 0 to 1023 comes from the designer maximum, and the value is
            // written to SubField unchanged.
            chipPropey.SubField = (ushort)numericUpDown_SettingRefreshRate.Value;
            
            UpdateCapability();
        }
        #endregion
        #region 数据时钟
        private void ComboBox_ShiftClock_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The decode control's parameter range is updated only after the new unit cycle has
            // been saved and the capability recomputed.
            SaveShiftClock();
            UpdateCapability();
            uC_CapabilityDecode1.UpdateParamsRange();

        }

        private void ComboBox_Phase_SelectedIndexChanged(object sender, EventArgs e)
        {
            SavePhase();
            UpdateCapability();
        }
        #endregion
        #region GCLK频率设置
        private void ComboBox_Occupy_SelectedIndexChanged(object sender, EventArgs e)
        {
            SaveOccupy();
            UpdateCapability();
        }
        private void ComboBox_PartFrequencyP_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_scanBdProperty != null)
            {
                // P is saved only while a shift clock is selected. The value is written to both
                // the chip property and the scan-board property, because the displayed and the
                // internal GCLK formulas read different copies.
                if (comboBox_ShiftClock.Items != null && comboBox_ShiftClock.SelectedIndex > -1 && comboBox_PartFrequencyP.Items != null)
                {
                    if (comboBox_PartFrequencyP.SelectedIndex != -1)
                    {
                        int iTemp = comboBox_PartFrequencyP.SelectedIndex + 1;
                        ChipICND3069RGBVExtendProperty chipPropey = _scanBdProperty.ChipPropey as ChipICND3069RGBVExtendProperty;
                        chipPropey.GclkFreqP = (byte)iTemp;
                        _scanBdProperty.GclkFreqP = (byte)iTemp;
                    }
                    UpdateCapability();
                }
            }
        }

        private void ComboBox_partNumPerRef_SelectedIndexChanged(object sender, EventArgs e)
        {
            SavePartNumPerRef();
            UpdateCapability();
        }
        #endregion

        #region 插帧设置

        private void check_InterpolationFrameMode_CheckedChanged(object sender, EventArgs e)
        {
            if(_scanBdProperty == null)
            {
                return;
            }

            ChipICND3069RGBVExtendProperty chipPropey = _scanBdProperty.ChipPropey as ChipICND3069RGBVExtendProperty;
            if (chipPropey != null)
            {
                ChipICND3069ExtendProperty redPropety = chipPropey.RedProperty;
                ChipICND3069ExtendProperty greenPropety = chipPropey.GreenProperty;
                ChipICND3069ExtendProperty bluePropety = chipPropey.BlueProperty;

                // A chained assignment gives all three colors the checkbox state. No recompute
                // follows.
                redPropety.InterpolationFrameMode =
                greenPropety.InterpolationFrameMode =
                bluePropety.InterpolationFrameMode = check_InterpolationFrameMode.Checked;
            }

        }
        #endregion

        private void comboBox_PartFerquencyM_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_scanBdProperty == null)
            {
                return;
            }

            // Mirrors the P handler: it needs a shift-clock selection, and index + 1 gives the M
            // value (1 to 31), which is stored in both copies.
            if (comboBox_ShiftClock.Items != null && comboBox_ShiftClock.SelectedIndex > -1 && comboBox_PartFrequencyM.Items != null)
            {
                if (comboBox_PartFrequencyM.SelectedIndex != -1)
                {
                    int iTemp = comboBox_PartFrequencyM.SelectedIndex + 1;
                    ChipICND3069RGBVExtendProperty chipPropey = _scanBdProperty.ChipPropey as ChipICND3069RGBVExtendProperty;
                    chipPropey.GclkFreqM = (byte)iTemp;
                    _scanBdProperty.GclkFreqM = (byte)iTemp;
                }
                UpdateCapability();
            }
        }
        #endregion

        #region //规则检测相关代码
        /// <summary>
        /// 由于亮度原因，应该支持切换刷新倍率，相应的会导致GCLK的增加.
        /// 但是需要控制好 GLCK的刷新率，不应让亮达不到 或 最大GCLK能配出多少就采用多少的错误.
        /// 设计容量时需要按1024 配，测试时IC最大以 512算.
        /// </summary>
        private void ControlConstraintsOfParameterRefNumPerVs()
        {
            // Refresh counts above 256 mark the refresh-rate box invalid. For example, 512 is
            // flagged and 256 passes.
            if (_scanBdProperty.RefNumPerVs > 256)
            {
                SetParametesValid(SBCapNameType.SCAN_REF_NUM_VS, numTextBox_RefreshRate, false);
            }
            else
            {
                SetParametesValid(SBCapNameType.SCAN_REF_NUM_VS, numTextBox_RefreshRate, true);
            }
        }
        /// <summary>
        /// GCLK总个数（TotalGclkUnitNumPerScan）
        /// 该值是计算所得，一帧中GCLK的总个数
        /// 如果数量≤4个，提示“扫描板行扫描周期数设置太小，建议≥5! ”，(这个暂时取消，会导致大量误报警)暂时设为子场数个
        /// 如果GCLK总个数小于扫描行数，提示“GCLK数小于数据的行个数!”
        /// </summary>
        private void ControlConstraintsOfParameterTotalGclkUnitNumPerScan()
        {
            // A calculated total of zero GCLK units per scan marks the decode control invalid. Any
            // count of 1 or more passes.
            if (_chipInfo.ScanBdCap.TotalGclkUnitNumPerScan < 1)//修改原来4为1
            {
                uC_CapabilityDecode1.SetUCValid(false);
            }
            else
            {
                uC_CapabilityDecode1.SetUCValid(true);
            }
        }

        private void ControlConstraintsOfParameterABCDEGT24()
        {
            ChipICND3069RGBVExtendProperty chipPropey = _scanBdProperty.ChipPropey as ChipICND3069RGBVExtendProperty;

            if (chipPropey != null)
            {
                // If any color's temporary DCLK count is still 0, GetGclkNumPerScan is called on
                // the capability with the chip property.
                if ((_scanBdCapability.TempDclkNumPerScanRegPartRed == 0) || (_scanBdCapability.TempDclkNumPerScanRegPartGreen == 0) ||
                    (_scanBdCapability.TempDclkNumPerScanRegPartBlue == 0))
                {
                    _scanBdCapability.GetGclkNumPerScan(chipPropey);
                }
            }

        }
        #endregion

    }
}
