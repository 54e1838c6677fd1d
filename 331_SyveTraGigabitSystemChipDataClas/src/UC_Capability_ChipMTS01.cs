/*
 * A WinForms user control that edits the clock and timing settings of one chip type on a shared
 * ScanBoardProperty and shows figures derived from them. The ScanBdProperty and SenderProperty
 * setters each call UpdateParameters, which does nothing until both are set; it then rebuilds the
 * combo lists, copies property values into the controls and recomputes the capability. While that
 * copy runs, _bInitControl is raised so the guarded Save methods skip writing back. After that,
 * each control's change handler calls a Save method that writes into the ScanBoardProperty and its
 * ChipMTS01RGBVExtendProperty extension in place. It then re-runs UpdateCapability and
 * CheckParamIsValid, which refresh brightness efficiency, refresh rate and the valid/invalid
 * marking and raise CapValueChanged. The two static lists that map displayed frequencies to
 * divider values are shared by all instances.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Composition;
using System.ComponentModel.Design;
using System.Windows.Forms;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.UI.NewChip;
using Nova.Windows.Forms;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// Exported through MEF under the base capability type, so a composition container can find
    /// this panel among other chip panels without referencing it directly.
    /// </summary>
    [Export(typeof(UI.NewChip.UC_Capability_Base))]
    public class UC_Capability_ChipMTS01 : UI.NewChip.UC_Capability_Base, ICapabilityUserControl
    {
        #region Local Variables

        /// <summary>
        /// Each entry pairs a DCLK divider (4 to 64) with its displayed frequency 125/divider,
        /// rounded to two decimals and parsed back. Because the list is static, every instance
        /// shares it, and whichever instance last ran InitDClockControl decides its content.
        /// </summary>
        static List<ShiftClockMapTable> stc_ShiftClockUnitCycle = new List<ShiftClockMapTable>(); //理论周期取值数组
        /// <summary>
        /// Same mapping for the GCLK combo: dividers 4 to 32, with the frequency rounded to one
        /// decimal.
        /// </summary>
        static List<ShiftClockMapTable> stc_GCLKlockUnitCycle = new List<ShiftClockMapTable>(); //理论周期取值数组
        /// <summary>
        /// Holds ScanBdCap, whose UpdateParameters call in UpdateCapability produces the brightness
        /// efficiency shown on screen.
        /// </summary>
        private ChipMTS01Info _chipInfo;
        /// <summary>
        /// True while code is filling controls. The guarded Save methods and the K/M/N handlers
        /// check it, so selections made by the code are not written back into the property as user
        /// edits.
        /// </summary>
        private bool _bInitControl = false;
        /// <summary>
        /// The same object the caller passed in. Every Save method edits it in place, and its
        /// ChipPropey is cast to ChipMTS01RGBVExtendProperty wherever chip-specific fields are read
        /// or written.
        /// </summary>
        private ScanBoardProperty _scanBdProperty;
        /// <summary>
        /// Read only by UpdateDClock, when the current divider has no entry in the shift clock
        /// list.
        /// </summary>
        private ClockAndPhaseValue _clkAndPhase;
        /// <summary>
        /// Its FieldRate feeds the capability update, the refresh-rate display and the timing check
        /// in CheckParamIsValid.
        /// </summary>
        private SenderProperty _senderProperty;

        #endregion

        #region Constructor

        public UC_Capability_ChipMTS01()
        {
            // Must run first, because the following lines use uC_CapabilityDecode1, which is
            // created here.
            InitializeComponent();

            this.ChipType = ChipType.Chip_MTS01;
            _chipInfo = new ChipMTS01Info();

            //初始化空语-信息
            uC_CapabilityDecode1.UpdateLanguage(_hsTable, _hsProtocalTable);
            uC_CapabilityDecode1.IsPWMChip = _chipInfo.IsPWMChip;
            // Routes edits made in the embedded decode panel into UpdateCapability, so the derived
            // figures here follow them.
            uC_CapabilityDecode1.DecodeValueChanged = this.OnDecodeValueChanged;

            //双缓冲, 减少UI闪烁
            this.DoubleBuffered = true;
        }

        private void OnDecodeValueChanged()
        {
            UpdateCapability();
        }

        #endregion

        #region Public Property

        /// <summary>
        /// /检查输入的控件值是否合法(界面中个控件是否全为灰色为合法)
        /// </summary>
        public bool IsParametersValidate
        {
            get
            {
                // Valid only when the base class finds no invalid control and the embedded decode
                // panel also reports its own parameters valid.
                return IsAllParasValid()
                   && uC_CapabilityDecode1.IsParametersValidate
                   ;
            }
        }
        public bool IsLoadingFromFile { get; set; }

        public ScanBoardProperty ScanBdProperty
        {
            set
            {
                // Keeps the reference, not a copy. A null extension is replaced with a fresh
                // default before anything casts it. The decode panel gets the property before
                // UpdateParameters runs, because UpdateParameters calls the decode panel's own
                // UpdateParameters.
                _scanBdProperty = value;

                //设置芯片扩展属性
                if (_scanBdProperty.ChipPropey == null)
                    _scanBdProperty.ChipPropey = new ChipMTS01RGBVExtendProperty();
                uC_CapabilityDecode1.ScanBdProperty = _scanBdProperty;

                //更新内部控件显示值
                UpdateParameters();
            }
        }

        public ClockAndPhaseValue ClkAndPhase
        {
            set
            {
                // Stores the value only and triggers no refresh.
                _clkAndPhase = value;
            }
        }

        public SenderProperty SenderProperty
        {
            set
            {
                // UpdateParameters needs both properties, so whichever of this setter and
                // ScanBdProperty runs second performs the first full fill of the controls.
                _senderProperty = value;

                //更新内部控件显示值
                UpdateParameters();
            }
        }

        public IScanBoardNewCapability ScanBdCapability
        {
            get
            {
                return _chipInfo.ScanBdCap;
            }
        }

        bool ICapabilityUserControl.IsUseDSignal
        {
            get
            {
                // Explicit interface implementation that only forwards to the base class property.
                return base.IsUseDSignal;
            }
            set
            {
                base.IsUseDSignal = value;
            }
        }

        /// <summary>
        /// 发生能力值变化时触发事件
        /// </summary>
        public event EventHandler CapValueChanged = null;

        #endregion

        #region Public Method

        /// <summary>
        /// 保存控件中的参数
        /// </summary>
        public void SaveParameter()
        {
            // Order matters: SaveShiftClock sets DclkUnitCycle and re-clamps the phase before
            // SaveOccupy derives DclkHigh from that divider. SaveSlotsSplitNum sets GclkNumPerScan
            // before the capability is next recomputed.
            SaveShiftClock();
            SaveGclkClock();
            SaveOccupy();
            SavePhase();
            SavePatrNumPerRef();
            SaveSlotsSplitNum();
            SaveGrayDepth();
            SaveFrameBlanking();
            SaveLineBlanking();
            uC_CapabilityDecode1.SaveParameter();
        }

        /// <summary>
        /// 更新界面的显示
        /// </summary>
        public void UpdateParameters()
        {
            if (_scanBdProperty != null && _senderProperty != null)
            {
                // The Init methods rebuild item lists first. The Update methods that follow select
                // or display values within those lists, so swapping the two groups would select
                // from stale or empty lists.
                InitDClockControl();
                InitGclkClockControl();
                InitPhaseControl();
                InitPartNumPerRef();
                InitSlotsSplitNum();

                InitialParam();
                UpdateSlotsSplitNum();
                UpdateDClock();
                UpdatePhase();
                UpdateOccupy();
                UpdatePatrNumPerRef();
                uC_CapabilityDecode1.UpdateParameters();
                // Runs last, so the capability is computed from controls that already show the
                // current property values.
                UpdateCapability();

            }
        }

        /// <summary>
        /// /根据界面上的值，更新能力
        /// </summary>
        public void UpdateCapability()
        {
            if (_scanBdProperty != null && _senderProperty != null)
            {
                _chipInfo.ScanBdCap.UpdateParameters(_scanBdProperty, _senderProperty.FieldRate);

                // Any exception while computing or showing the derived figures is swallowed;
                // CapValueChanged below is still raised.
                try
                {
                    ChipMTS01RGBVExtendProperty chipPty = new ChipMTS01RGBVExtendProperty();
                    if (null != _scanBdProperty.ChipPropey)
                    {
                        chipPty = _scanBdProperty.ChipPropey as ChipMTS01RGBVExtendProperty;
                    }

                    //亮度效率有效率
                    float brightEfficiency = _chipInfo.ScanBdCap.BrightEfficiency >= 0.0f ? _chipInfo.ScanBdCap.BrightEfficiency : 0.0f;

                    // Negative efficiency is shown as 0. For example, 0.8532 becomes "85.32%". The
                    // refresh rate below is GclkNumPerScan times FieldRate, for example 64 × 60 =
                    // 3840.
                    label_BrightEcyValue.Text = (brightEfficiency * 100).ToString("f2") + "%";

                    //视觉刷新频率
                    numTextBox_RefreshRate.Text = (_scanBdProperty.GclkNumPerScan * _senderProperty.FieldRate).ToString();

                    // Re-marks the nine chip-specific controls after every capability refresh.
                    bool isChipParamValid = CheckParamIsValid();
                    SetParametesValidMTS01(isChipParamValid);
                }
                catch
                { }

                //触发CapValueChange事件
                if (null != CapValueChanged)
                {
                    // Raised on every call where both properties are set, whether or not the try
                    // block completed.
                    CapValueChanged(this, new EventArgs()); //如果有挂接了CapValueChanged事件的,就触发
                }
            }
        }

        /// <summary>
        /// Returns false when the shift clock combo has no items or blank text, or when 1e6 /
        /// FieldRate is smaller than the chip's required time. That time is ((2^BitLevel ×
        /// ScanType) + ScanType × GclkNumPerScan × LineBlanking + FrameBlanking) × FrequencyPclk ×
        /// N × (K + 1), divided by GCLKRate × M.
        /// </summary>
        private bool CheckParamIsValid()
        {
            if (null == _scanBdProperty)
                return false;

            if (0 == comboBox_ShiftClock.Items.Count || comboBox_ShiftClock.Text == "")
                return false;

            // Example: FieldRate 60 gives 16666.7 on the left. BitLevel 13, ScanType 1,
            // GclkNumPerScan 64, both blankings 0, FrequencyPclk 1, N 2, K 0, GCLKRate 10 and M 2
            // give 8192 × 1 × 2 × 1 / 20 = 819.2, so the check passes.
            if (1e6f / _senderProperty.FieldRate < ((((float)Math.Pow(2, (_scanBdProperty.ChipPropey as ChipMTS01RGBVExtendProperty).BitLevel) * (_scanBdProperty.ChipPropey as ChipMTS01RGBVExtendProperty).ScanType) + (_scanBdProperty.ChipPropey as ChipMTS01RGBVExtendProperty).ScanType * _scanBdProperty.GclkNumPerScan * (_scanBdProperty.ChipPropey as ChipMTS01RGBVExtendProperty).LineBlanking + (_scanBdProperty.ChipPropey as ChipMTS01RGBVExtendProperty).FrameBlanking) * (_scanBdProperty.ChipPropey as ChipMTS01RGBVExtendProperty).FrequencyPclk * ((_scanBdProperty.ChipPropey as ChipMTS01RGBVExtendProperty).N * ((_scanBdProperty.ChipPropey as ChipMTS01RGBVExtendProperty).K + 1))) / (_scanBdProperty.GCLKRate * (_scanBdProperty.ChipPropey as ChipMTS01RGBVExtendProperty).M))
                return false;

            return true;
        }

        /// <summary>
        /// Applies one flag to all nine controls, so a failed timing check marks them all together
        /// rather than a single control.
        /// </summary>
        private void SetParametesValidMTS01(bool isValid)
        {
            if (isValid)
            {
                SetParametesValid(SBCapNameType.SlotsSplitNum, numericUpDown_K, true);
                SetParametesValid(SBCapNameType.GclkMultiple, numericUpDown_M, true);
                SetParametesValid(SBCapNameType.ReservedFunction, numericUpDown_N, true);
                SetParametesValid(SBCapNameType.GclkFrequency, comboBox_gclkFreq, true);
                SetParametesValid(SBCapNameType.GrayLevel, numericUpDown_GrayDepth, true);
                SetParametesValid(SBCapNameType.SubFields, comboBox_partNumPerRef, true);
                SetParametesValid(SBCapNameType.GclkMultiple, comboBox_SlotsSplitNum, true);
                SetParametesValid(SBCapNameType.SlotsSplitNum, numericUpDown_LineBlanking, true);
                SetParametesValid(SBCapNameType.ReservedFunction, numericUpDown_FrameBlanking, true);
            }
            else
            {
                SetParametesValid(SBCapNameType.SlotsSplitNum, numericUpDown_K, false);
                SetParametesValid(SBCapNameType.GclkMultiple, numericUpDown_M, false);
                SetParametesValid(SBCapNameType.ReservedFunction, numericUpDown_N, false);
                SetParametesValid(SBCapNameType.GclkFrequency, comboBox_gclkFreq, false);
                SetParametesValid(SBCapNameType.GrayLevel, numericUpDown_GrayDepth, false);
                SetParametesValid(SBCapNameType.SubFields, comboBox_partNumPerRef, false);
                SetParametesValid(SBCapNameType.GclkMultiple, comboBox_SlotsSplitNum, false);
                SetParametesValid(SBCapNameType.SlotsSplitNum, numericUpDown_LineBlanking, false);
                SetParametesValid(SBCapNameType.ReservedFunction, numericUpDown_FrameBlanking, false);
            }
        }
        /// <summary>
        /// Fills the combo from divider 64 down to 4, so frequencies ascend from 1.95 to 31.25.
        /// Each stored UIValue is parsed from the same formatted text the combo shows, which lets
        /// SaveShiftClock match by exact float equality after parsing the combo text.
        /// </summary>
        private void InitDClockControl()
        {
            _bInitControl = true;
            if (_scanBdProperty != null)
            {
                byte minCycle = 4;
                int maxCycle = 64;

                comboBox_ShiftClock.Items.Clear();
                stc_ShiftClockUnitCycle.Clear();

                for (int i = maxCycle; i >= minCycle; i--)
                {
                    // Example: divider 10 gives 12.5, listed as "12.50".
                    float rate = 125.0f / i;
                    string strTemp = rate.ToString("f2");

                    if (!comboBox_ShiftClock.Items.Contains(strTemp))
                    {
                        comboBox_ShiftClock.Items.Add(strTemp);

                        ShiftClockMapTable shiftClockTmp = new ShiftClockMapTable();
                        shiftClockTmp.Value = (byte)i;
                        shiftClockTmp.UIValue = float.Parse(strTemp);
                        stc_ShiftClockUnitCycle.Add(shiftClockTmp);
                    }
                }
            }
            _bInitControl = false;
        }

        /// <summary>
        /// Same construction as the DCLK list, with one-decimal text. The counter l runs once per
        /// divider, and every divider from 32 to 4 gives distinct one-decimal text, so l equals the
        /// item index. k records the index whose divider equals the current GCLKRate.
        /// </summary>
        private void InitGclkClockControl()
        {
            _bInitControl = true;
            if (_scanBdProperty != null)
            {
                byte minCycle = 4;
                int maxCycle = 32;

                comboBox_gclkFreq.Items.Clear();
                stc_GCLKlockUnitCycle.Clear();
                // Default selection if no divider matches GCLKRate: index 10 is divider 22, shown
                // as "5.7".
                int k = 10;
                int l = 0;
                for (int i = maxCycle; i >= minCycle; i--)
                {
                    float rate = 125.0f / i;
                    string strTemp = rate.ToString("f1");

                    if (!comboBox_gclkFreq.Items.Contains(strTemp))
                    {
                        comboBox_gclkFreq.Items.Add(strTemp);

                        ShiftClockMapTable shiftClockTmp = new ShiftClockMapTable();
                        shiftClockTmp.Value = (byte)i;
                        shiftClockTmp.UIValue = float.Parse(strTemp);
                        stc_GCLKlockUnitCycle.Add(shiftClockTmp);

                        if (_scanBdProperty.GCLKRate == i)
                        {
                            k = l;
                        }
                    }

                    l++;
                }

                // Setting SelectedIndex fires the change handler. SaveGclkClock skips while the
                // flag is up, but that handler's capability update and validity check still run.
                if (comboBox_gclkFreq.Items.Count > k)
                    comboBox_gclkFreq.SelectedIndex = k;
            }
            _bInitControl = false;
        }

        /// <summary>
        /// Shows the frequency whose divider equals DclkUnitCycle and marks the combo valid. If no
        /// divider matches, it shows _clkAndPhase.Clock / DclkUnitCycle and marks the combo
        /// invalid.
        /// </summary>
        private void UpdateDClock() //界面是否显示DCLK 频率计算
        {
            _bInitControl = true;
            if (_scanBdProperty != null)
            {
                bool isComboxFind = false;
                for (int i = 0; i < stc_ShiftClockUnitCycle.Count; i++)
                {
                    if (stc_ShiftClockUnitCycle[i].Value == _scanBdProperty.DclkUnitCycle)
                    {
                        comboBox_ShiftClock.Text = stc_ShiftClockUnitCycle[i].UIValue.ToString("f2");
                        isComboxFind = true;
                        break;
                    }
                }

                if (!isComboxFind)
                {
                    float rate = _clkAndPhase.Clock / (float)_scanBdProperty.DclkUnitCycle;
                    comboBox_ShiftClock.Text = rate.ToString("f2");

                    SetParametesValid(SBCapNameType.ShiftClock, comboBox_ShiftClock, false);
                }
                else
                {
                    SetParametesValid(SBCapNameType.ShiftClock, comboBox_ShiftClock, true);
                }
            }
            _bInitControl = false;
        }

        /// <summary>
        /// One entry per phase from 0 to DclkUnitCycle - 1, so divider 8 gives "0" to "7" and the
        /// item index equals the phase. The flag is not raised here; SaveShiftClock restores a
        /// selection right after calling this.
        /// </summary>
        private void InitPhaseControl()
        {
            if (_scanBdProperty != null)
            {
                comboBox_Phase.Items.Clear();
                for (byte phase = 0; phase < _scanBdProperty.DclkUnitCycle; phase++)
                {
                    comboBox_Phase.Items.Add(phase.ToString());
                }
            }
        }

        /// <summary>
        /// A phase at or beyond the divider count has no matching entry and is marked invalid.
        /// </summary>
        private void UpdatePhase()
        {
            _bInitControl = true;
            if (_scanBdProperty != null)
            {
                comboBox_Phase.Text = _scanBdProperty.DclkPhase.ToString();

                if ((_scanBdProperty.DclkPhase) >= _scanBdProperty.DclkUnitCycle)
                {
                    SetParametesValid(SBCapNameType.ShiftClockPhase, comboBox_Phase, false);
                }
                else
                {
                    SetParametesValid(SBCapNameType.ShiftClockPhase, comboBox_Phase, true);
                }
            }
            _bInitControl = false;
        }

        /// <summary>
        /// Duty ratios from 25 to 75 inclusive are marked valid; anything outside is marked
        /// invalid.
        /// </summary>
        private void UpdateOccupy()
        {
            _bInitControl = true;
            if (_scanBdProperty != null)
            {
                int ratio = _scanBdProperty.DclkHighRatio;
                comboBox_Occupy.Text = ratio.ToString();

                //如果占空比有问题，界面显示为红
                if ((ratio > 75) || (ratio < 25))
                {
                    SetParametesValid(SBCapNameType.ShiftClockRatio, comboBox_Occupy, false);
                }
                else
                {
                    SetParametesValid(SBCapNameType.ShiftClockRatio, comboBox_Occupy, true);
                }
            }
            _bInitControl = false;
        }

        /// <summary>
        /// 不需要判断值是否合法，因为传入传出时，已经进行合值判断, 最大值和最小值已经限制，故不会出错
        /// </summary>
        private void InitialParam()
        {
            if (_scanBdProperty == null)
            {
                return;
            }
            // Pushes six extension fields into the numeric boxes with the flag raised. The K, M
            // and N handlers then return at once, while the gray depth and blanking handlers skip
            // saving but still re-run their checks.
            _bInitControl = true;

            SetNumericUpDownControlValue(numericUpDown_GrayDepth, (_scanBdProperty.ChipPropey as ChipMTS01RGBVExtendProperty).BitLevel);
            SetNumericUpDownControlValue(numericUpDown_LineBlanking, (_scanBdProperty.ChipPropey as ChipMTS01RGBVExtendProperty).LineBlanking);
            SetNumericUpDownControlValue(numericUpDown_FrameBlanking, (_scanBdProperty.ChipPropey as ChipMTS01RGBVExtendProperty).FrameBlanking);
            SetNumericUpDownControlValue(numericUpDown_M, (_scanBdProperty.ChipPropey as ChipMTS01RGBVExtendProperty).M);
            SetNumericUpDownControlValue(numericUpDown_N, (_scanBdProperty.ChipPropey as ChipMTS01RGBVExtendProperty).N);
            SetNumericUpDownControlValue(numericUpDown_K, (_scanBdProperty.ChipPropey as ChipMTS01RGBVExtendProperty).K);
            _bInitControl = false;
        }

        /// <summary>
        /// Items show 1, 2, 4 and 8 with data 0 to 3. SubFields is matched against the displayed
        /// Name, not the data, so SubFields holds the count itself: SubFields 4 selects index 2. If
        /// nothing matches, index 0 ("1") is chosen.
        /// </summary>
        private void InitPartNumPerRef()
        {
            _bInitControl = true;
            comboBox_partNumPerRef.Items.Clear();
            comboBox_partNumPerRef.Items.Add(new ComboBoxDataSet("1", 0));
            comboBox_partNumPerRef.Items.Add(new ComboBoxDataSet("2", 1));
            comboBox_partNumPerRef.Items.Add(new ComboBoxDataSet("4", 2));
            comboBox_partNumPerRef.Items.Add(new ComboBoxDataSet("8", 3));
            comboBox_partNumPerRef.DisplayMember = "Name";
            comboBox_partNumPerRef.ValueMember = "Data";
            #region//updateRubbish
            if (_scanBdProperty != null)
            {
                int mFindIndex = -1;

                //控件刷新所有的扫描板属性是否和控件对应 将值为1的存储下起始
                for (int i = 0; i < comboBox_partNumPerRef.Items.Count; i++)
                {
                    ComboBoxDataSet comboxItem = (ComboBoxDataSet)comboBox_partNumPerRef.Items[i];
                    if (comboxItem != null && comboxItem.Name == _scanBdProperty.SubFields.ToString())
                    {
                        mFindIndex = i;
                        break;
                    }
                }

                if (mFindIndex == -1)
                    comboBox_partNumPerRef.SelectedIndex = 0;
                else
                    comboBox_partNumPerRef.SelectedIndex = mFindIndex;
            }
            _bInitControl = false;
            #endregion
        }

        /// <summary>
        /// Repeats the SubFields match against the already filled list, and makes the combo
        /// visible.
        /// </summary>
        private void UpdatePatrNumPerRef()
        {
            if (_scanBdProperty == null)
                return;

            comboBox_partNumPerRef.Visible = true;
            _bInitControl = true;

            int mFindIndex = -1;

            //控件刷新所有的扫描板属性是否和控件对应 将值为1的存储下起始
            for (int i = 0; i < comboBox_partNumPerRef.Items.Count; i++)
            {
                ComboBoxDataSet comboxItem = (ComboBoxDataSet)comboBox_partNumPerRef.Items[i];
                if (comboxItem != null && comboxItem.Name == _scanBdProperty.SubFields.ToString())
                {
                    mFindIndex = i;
                    break;
                }
            }

            if (mFindIndex == -1)
                comboBox_partNumPerRef.SelectedIndex = 0;
            else
                comboBox_partNumPerRef.SelectedIndex = mFindIndex;
            _bInitControl = false;
        }

        /// <summary>
        /// Seven entries. Index i stands for 8 × 2^i, which is the relation SaveSlotsSplitNum uses
        /// to derive GclkNumPerScan.
        /// </summary>
        private void InitSlotsSplitNum()
        {
            _bInitControl = true;
            comboBox_SlotsSplitNum.Items.Clear();
            comboBox_SlotsSplitNum.Items.Add("8");
            comboBox_SlotsSplitNum.Items.Add("16");
            comboBox_SlotsSplitNum.Items.Add("32");
            comboBox_SlotsSplitNum.Items.Add("64");
            comboBox_SlotsSplitNum.Items.Add("128");
            comboBox_SlotsSplitNum.Items.Add("256");
            comboBox_SlotsSplitNum.Items.Add("512");
            _bInitControl = false;
        }

        private void UpdateSlotsSplitNum()
        {
            // The extension stores the index, not the count. Values above 6 are shown as 512. This
            // method does not raise _bInitControl, and SaveSlotsSplitNum does not check it, so a
            // changed index here also writes GclkNumPerScan back.
            int slotsSplitNum = (_scanBdProperty.ChipPropey as ChipMTS01RGBVExtendProperty).SlotsSplitNum;
            if (slotsSplitNum > 6)
                slotsSplitNum = 6;
            comboBox_SlotsSplitNum.SelectedIndex = slotsSplitNum;
        }

        /// <summary>
        /// Maps the selected frequency text back to its divider and writes DclkUnitCycle. It then
        /// rebuilds the phase list for the new divider and writes DclkPhase from the restored
        /// selection. A parse failure marks the combo invalid and shows the message.
        /// </summary>
        private void SaveShiftClock()
        {
            if (!_bInitControl)
            {
                try
                {
                    if (comboBox_ShiftClock.SelectedIndex == -1)
                    {
                        return;
                    }
                    if (_scanBdProperty != null)
                    {
                        float strTemp = float.Parse(comboBox_ShiftClock.Text);

                        for (int i = 0; i < stc_ShiftClockUnitCycle.Count; i++)
                        {
                            if (stc_ShiftClockUnitCycle[i].UIValue == strTemp)
                            {
                                _scanBdProperty.DclkUnitCycle = stc_ShiftClockUnitCycle[i].Value;
                                break;
                            }
                        }

                        // Read before the rebuild, because clearing the items resets the phase
                        // selection.
                        int iPhase = comboBox_Phase.SelectedIndex;

                        InitPhaseControl();

                        // An old phase that no longer fits moves to the last valid phase. For
                        // example, phase 9 with a new divider of 8 becomes 7.
                        if (iPhase < 0 || iPhase >= _scanBdProperty.DclkUnitCycle)
                        {
                            comboBox_Phase.SelectedIndex = comboBox_Phase.Items.Count - 1;
                        }
                        else
                        {
                            comboBox_Phase.SelectedIndex = iPhase;
                        }

                        _scanBdProperty.DclkPhase = (byte)comboBox_Phase.SelectedIndex;
                        SetParametesValid(SBCapNameType.ShiftClock, comboBox_ShiftClock, true);
                    }
                }
                catch (System.Exception ex)
                {
                    SetParametesValid(SBCapNameType.ShiftClock, comboBox_ShiftClock, false);
                    CustomMessageBox.ShowCustomMessageBox(this.ParentForm, ex.Message);
                }
            }
        }

        /// <summary>
        /// Same text-to-divider lookup as SaveShiftClock, writing GCLKRate. The combo is marked
        /// valid even when no property is set.
        /// </summary>
        private void SaveGclkClock()
        {
            if (!_bInitControl)
            {
                try
                {
                    if (comboBox_gclkFreq.SelectedIndex == -1)
                    {
                        return;
                    }
                    if (_scanBdProperty != null)
                    {
                        float strTemp = float.Parse(comboBox_gclkFreq.Text);

                        for (int i = 0; i < stc_GCLKlockUnitCycle.Count; i++)
                        {
                            if (stc_GCLKlockUnitCycle[i].UIValue == strTemp)
                            {
                                _scanBdProperty.GCLKRate = stc_GCLKlockUnitCycle[i].Value;
                                break;
                            }
                        }
                    }
                    SetParametesValid(SBCapNameType.GclkFrequency, comboBox_gclkFreq, true);
                }
                catch (System.Exception ex)
                {
                    SetParametesValid(SBCapNameType.GclkFrequency, comboBox_gclkFreq, false);
                    CustomMessageBox.ShowCustomMessageBox(this.ParentForm, ex.Message);
                }
            }
        }

        /// <summary>
        /// The selected index is the phase number, because InitPhaseControl lists phases from 0 in
        /// order.
        /// </summary>
        private void SavePhase()
        {
            if (!_bInitControl && _scanBdProperty != null)
            {
                _scanBdProperty.DclkPhase = (byte)comboBox_Phase.SelectedIndex;
            }
        }

        private void SaveOccupy()  //控件值存储
        {
            if (!_bInitControl)
            {
                try
                {
                    float ratio = 0;

                    if (float.TryParse(comboBox_Occupy.Text, out ratio))
                    {
                        // Out-of-range text is marked invalid and saved as 75. Text that does not
                        // parse is marked invalid and nothing is written.
                        if ((ratio > 75) || (ratio < 25))
                        {
                            ratio = 75;
                            SetParametesValid(SBCapNameType.ShiftClockRatio, comboBox_Occupy, false);
                        }
                        else
                        {
                            SetParametesValid(SBCapNameType.ShiftClockRatio, comboBox_Occupy, true);
                        }
                    }
                    else
                    {
                        SetParametesValid(SBCapNameType.ShiftClockRatio, comboBox_Occupy, false);
                        return;
                    }

                    // DclkHigh is ratio × DclkUnitCycle / 100, rounded by Convert.ToByte to the
                    // nearest integer with ties to even. For example, 50 with divider 8 gives 4,
                    // and 50 with divider 5 gives 2.5, which becomes 2.
                    if (_scanBdProperty != null)
                    {
                        _scanBdProperty.DclkHighRatio = (byte)ratio;

                        byte dclkHigh = Convert.ToByte((ratio * _scanBdProperty.DclkUnitCycle) / 100);
                        // Keeps DclkHigh below DclkUnitCycle. For example, 75 with divider 4 gives
                        // 3, which the Min leaves at 3.
                        dclkHigh = (byte)Math.Min(dclkHigh, _scanBdProperty.DclkUnitCycle - 1);

                        _scanBdProperty.DclkHigh = dclkHigh;
                    }
                }
                catch (System.Exception ex)
                {
                    CustomMessageBox.ShowCustomMessageBox(this.ParentForm, ex.Message);
                }
            }
        }

		/// <summary>
		/// Parses the displayed count (1, 2, 4 or 8) and writes it to both SubFields and
		/// FrequencyPclk. It defaults to 1 when nothing is selected. FrequencyPclk is then a
		/// multiplier in CheckParamIsValid.
		/// </summary>
		private void SavePatrNumPerRef()
        {
            if (_scanBdProperty == null || _scanBdProperty.ChipPropey == null || _bInitControl)
                return;

            int subFields = 1;

            if (comboBox_partNumPerRef.SelectedIndex != -1)
            {
                ComboBoxDataSet info = (ComboBoxDataSet)comboBox_partNumPerRef.SelectedItem;
                if (info != null)
                    subFields = Convert.ToInt32(info.Name);
            }

            _scanBdProperty.SubFields = (byte)subFields;
            (_scanBdProperty.ChipPropey as ChipMTS01RGBVExtendProperty).FrequencyPclk = (byte)subFields;
        }
        /// <summary>
        /// Stores the combo index and derives GclkNumPerScan as 8 × 2^index: index 3 gives 64 and
        /// index 6 gives 512. With no selection, index 1 is used, which gives 16.
        /// </summary>
        private void SaveSlotsSplitNum()
        {
            if (_scanBdProperty == null)
                return;

            int slotsSplitNum = 1;

            if (comboBox_SlotsSplitNum.SelectedIndex != -1)
            {
                slotsSplitNum = comboBox_SlotsSplitNum.SelectedIndex;
            }

            (_scanBdProperty.ChipPropey as ChipMTS01RGBVExtendProperty).SlotsSplitNum = (byte)slotsSplitNum;
            _scanBdProperty.GclkNumPerScan = (ushort)((8) * Math.Pow(2, slotsSplitNum));
        }


        /// <summary>
        /// Writes the same depth to GrayDepth and to BitLevel. BitLevel is the exponent in
        /// CheckParamIsValid, so the designer range of 13 to 16 spans 8192 to 65536.
        /// </summary>
        private void SaveGrayDepth()
        {
            if (!_bInitControl)
            {
                if (_scanBdProperty == null)
                    return;
                int depth = (int)numericUpDown_GrayDepth.Value;
                _scanBdProperty.GrayDepth = (byte)depth;
                (_scanBdProperty.ChipPropey as ChipMTS01RGBVExtendProperty).BitLevel = (byte)depth;
            }
        }

        /// <summary>
        /// The designer caps this box at 1023, within ushort range.
        /// </summary>
        private void SaveLineBlanking()
        {
            if (!_bInitControl)
            {
                if (_scanBdProperty == null)
                    return;
                int value = (int)numericUpDown_LineBlanking.Value;
                (_scanBdProperty.ChipPropey as ChipMTS01RGBVExtendProperty).LineBlanking = (ushort)value;
            }
        }

        /// <summary>
        /// The designer caps this box at 2047, within ushort range.
        /// </summary>
        private void SaveFrameBlanking()
        {
            if (!_bInitControl)
            {
                if (_scanBdProperty == null)
                    return;
                int value = (int)numericUpDown_FrameBlanking.Value;
                (_scanBdProperty.ChipPropey as ChipMTS01RGBVExtendProperty).FrameBlanking = (ushort)value;
            }
        }

        #endregion

        #region Event Process

        /// <summary>
        /// Saving first rebuilds the phase list for the new divider; the capability is then
        /// recomputed from the updated property.
        /// </summary>
        private void comboBox_ShiftClock_SelectedIndexChanged(object sender, EventArgs e)
        {
            SaveShiftClock();
            UpdateCapability();
        }

        private void comboBox_Phase_SelectedIndexChanged(object sender, EventArgs e)
        {
            SavePhase();
        }

        private void comboBox_Occupy_SelectedIndexChanged(object sender, EventArgs e)
        {
            SaveOccupy();
        }

        /// <summary>
        /// The occupancy combo is editable, so this saves on every text change, typed or selected.
        /// </summary>
        private void comboBox_Occupy_TextChanged(object sender, EventArgs e)
        {
            comboBox_Occupy_SelectedIndexChanged(null, null);
        }

        /// <summary>
        /// Stricter than SaveOccupy: the text must be an integer from 25 to 75. Otherwise focus is
        /// held by cancelling the event, and a localized warning is shown, or a built-in fallback
        /// text if the lookup fails.
        /// </summary>
        private void comboBox_Occupy_Validating(object sender, CancelEventArgs e)
        {
            int ints = 0;

            if (!int.TryParse(comboBox_Occupy.Text, out ints))
            {
                e.Cancel = true;
                string strShow = "";
                if (!CustomTransform.GetLanguageString("OccupyMustBeInt", _hsTable, out strShow))
                    strShow = "占空比必须为整数！";

                CustomMessageBox.ShowCustomMessageBox(this.ParentForm,
                                                                            strShow,
                                                                            "",
                                                                            MessageBoxButtons.OK,
                                                                            MessageBoxIconType.Warning);
                return;
            }
            if (ints < 25 || ints > 75)
            {
                e.Cancel = true;
                string strShow = "";
                if (!CustomTransform.GetLanguageString("OccupyMustBe20T75", _hsTable, out strShow))
                    strShow = "占空比必须在25-75之间！";

                CustomMessageBox.ShowCustomMessageBox(this.ParentForm,
                                                                            strShow,
                                                                                "",
                                                                            MessageBoxButtons.OK,
                                                                            MessageBoxIconType.Warning);
                return;
            }
        }
        private void comboBox_partNumPerRef_SelectedIndexChanged(object sender, EventArgs e)
        {
            SavePatrNumPerRef();
            UpdateCapability();
            bool isChipParamValid = CheckParamIsValid();
            SetParametesValidMTS01(isChipParamValid);
        }
        #endregion

        /// <summary>
        /// Bound to the K box in the designer, whose range is 0 to 1. K enters the timing check as
        /// the factor (K + 1).
        /// </summary>
        private void numericUpDown_P_ValueChanged(object sender, EventArgs e)
        {
            if (_scanBdProperty == null || _scanBdProperty.ChipPropey == null || _bInitControl)
            {
                return;
            }
            (_scanBdProperty.ChipPropey as ChipMTS01RGBVExtendProperty).K = (byte)this.numericUpDown_K.Value;
            UpdateCapability();
            bool isChipParamValid = CheckParamIsValid();
            SetParametesValidMTS01(isChipParamValid);
        }

        /// <summary>
        /// M ranges from 2 to 255 in the designer and divides the required time in
        /// CheckParamIsValid.
        /// </summary>
        private void numericUpDown_M_ValueChanged(object sender, EventArgs e)
        {
            if (_scanBdProperty == null || _scanBdProperty.ChipPropey == null || _bInitControl)
            {
                return;
            }
            (_scanBdProperty.ChipPropey as ChipMTS01RGBVExtendProperty).M = (byte)this.numericUpDown_M.Value;
            UpdateCapability();
            bool isChipParamValid = CheckParamIsValid();
            SetParametesValidMTS01(isChipParamValid);
        }

        /// <summary>
        /// N ranges from 2 to 127 in the designer and multiplies the required time in
        /// CheckParamIsValid.
        /// </summary>
        private void numericUpDown_N_ValueChanged(object sender, EventArgs e)
        {
            if (_scanBdProperty == null || _scanBdProperty.ChipPropey == null || _bInitControl)
            {
                return;
            }
            (_scanBdProperty.ChipPropey as ChipMTS01RGBVExtendProperty).N = (byte)this.numericUpDown_N.Value;
            UpdateCapability();
            bool isChipParamValid = CheckParamIsValid();
            SetParametesValidMTS01(isChipParamValid);
        }

        private void comboBox_gclkFreq_SelectedIndexChanged(object sender, EventArgs e)
        {
            SaveGclkClock();
            UpdateCapability();
            bool isChipParamValid = CheckParamIsValid();
            SetParametesValidMTS01(isChipParamValid);
        }

        private void comboBox_SlotsSplitNum_SelectedIndexChanged(object sender, EventArgs e)
        {
            SaveSlotsSplitNum();
            UpdateCapability();
            bool isChipParamValid = CheckParamIsValid();
            SetParametesValidMTS01(isChipParamValid);
        }

        private void numericUpDown_GrayDepth_ValueChanged(object sender, EventArgs e)
        {
            SaveGrayDepth();
            UpdateCapability();
            bool isChipParamValid = CheckParamIsValid();
            SetParametesValidMTS01(isChipParamValid);
        }

        /// <summary>
        /// Unlike the other handlers, it does not call UpdateCapability, so only the validity
        /// marking is refreshed.
        /// </summary>
        private void numericUpDown_LineBlanking_ValueChanged(object sender, EventArgs e)
        {
            SaveLineBlanking();
            bool isChipParamValid = CheckParamIsValid();
            SetParametesValidMTS01(isChipParamValid);
        }

        private void numericUpDown_FrameBlanking_ValueChanged(object sender, EventArgs e)
        {
            SaveFrameBlanking();
            bool isChipParamValid = CheckParamIsValid();
            SetParametesValidMTS01(isChipParamValid);
        }

        #region Designer

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Disposes the designer container, then lets the base class release the controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer-generated layout. It also sets the input ranges relied on above: K 0 to 1, M 2
        /// to 255, N 2 to 127, gray depth 13 to 16, line blanking up to 1023 and frame blanking up
        /// to 2047. The occupancy combo is editable with preset values 25, 50 and 75, and the
        /// refresh-rate box is disabled, so it only shows values.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox_GrayClock = new System.Windows.Forms.GroupBox();
            this.comboBox_gclkFreq = new Nova.Control.ComboBoxWithTooltip();
            this.label_K = new System.Windows.Forms.Label();
            this.numericUpDown_K = new System.Windows.Forms.NumericUpDown();
            this.label_N = new System.Windows.Forms.Label();
            this.numericUpDown_N = new System.Windows.Forms.NumericUpDown();
            this.lb_GCLKMHZ = new System.Windows.Forms.Label();
            this.label_gclkFreq50 = new System.Windows.Forms.Label();
            this.label_M = new System.Windows.Forms.Label();
            this.numericUpDown_M = new System.Windows.Forms.NumericUpDown();
            this.groupBox_PerformanceParameter = new System.Windows.Forms.GroupBox();
            this.comboBox_SlotsSplitNum = new Nova.Control.ComboBoxWithTooltip();
            this.numericUpDown_GrayDepth = new System.Windows.Forms.NumericUpDown();
            this.label_FrameBlanking = new System.Windows.Forms.Label();
            this.numericUpDown_FrameBlanking = new System.Windows.Forms.NumericUpDown();
            this.label_LineBlanking1 = new System.Windows.Forms.Label();
            this.numericUpDown_LineBlanking = new System.Windows.Forms.NumericUpDown();
            this.label_SlotsSplitNum = new System.Windows.Forms.Label();
            this.label_lineMultiple50 = new System.Windows.Forms.Label();
            this.comboBox_partNumPerRef = new Nova.Control.ComboBoxWithTooltip();
            this.numTextBox_RefreshRate = new System.Windows.Forms.TextBox();
            this.lb_HZ = new System.Windows.Forms.Label();
            this.label_LEDRefreshRate50 = new System.Windows.Forms.Label();
            this.label_GrayScale50 = new System.Windows.Forms.Label();
            this.label_BrightEcyValue = new System.Windows.Forms.Label();
            this.label_BrightEfficiency50 = new System.Windows.Forms.Label();
            this.groupBox_DataClock = new System.Windows.Forms.GroupBox();
            this.lb_OccupyPercent = new System.Windows.Forms.Label();
            this.comboBox_Occupy = new Nova.Control.ComboBoxWithTooltip();
            this.comboBox_Phase = new Nova.Control.ComboBoxWithTooltip();
            this.lb_MHZ = new System.Windows.Forms.Label();
            this.comboBox_ShiftClock = new Nova.Control.ComboBoxWithTooltip();
            this.label_ShiftClock50 = new System.Windows.Forms.Label();
            this.label_Occupy50 = new System.Windows.Forms.Label();
            this.label_Phase50 = new System.Windows.Forms.Label();
            this.uC_CapabilityDecode1 = new SyveTra.GigabitSystem.UI.NewChip.UC_CapabilityDecode();
            this.groupBox_GrayClock.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_K)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_N)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_M)).BeginInit();
            this.groupBox_PerformanceParameter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GrayDepth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_FrameBlanking)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LineBlanking)).BeginInit();
            this.groupBox_DataClock.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox_GrayClock
            // 
            this.groupBox_GrayClock.Controls.Add(this.comboBox_gclkFreq);
            this.groupBox_GrayClock.Controls.Add(this.label_K);
            this.groupBox_GrayClock.Controls.Add(this.numericUpDown_K);
            this.groupBox_GrayClock.Controls.Add(this.label_N);
            this.groupBox_GrayClock.Controls.Add(this.numericUpDown_N);
            this.groupBox_GrayClock.Controls.Add(this.lb_GCLKMHZ);
            this.groupBox_GrayClock.Controls.Add(this.label_gclkFreq50);
            this.groupBox_GrayClock.Controls.Add(this.label_M);
            this.groupBox_GrayClock.Controls.Add(this.numericUpDown_M);
            this.groupBox_GrayClock.Location = new System.Drawing.Point(327, 7);
            this.groupBox_GrayClock.Name = "groupBox_GrayClock";
            this.groupBox_GrayClock.Size = new System.Drawing.Size(326, 130);
            this.groupBox_GrayClock.TabIndex = 71;
            this.groupBox_GrayClock.TabStop = false;
            this.groupBox_GrayClock.Text = "灰度时钟";
            // 
            // comboBox_gclkFreq
            // 
            this.comboBox_gclkFreq.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_gclkFreq.FormattingEnabled = true;
            this.comboBox_gclkFreq.Location = new System.Drawing.Point(151, 17);
            this.comboBox_gclkFreq.Name = "comboBox_gclkFreq";
            this.comboBox_gclkFreq.Size = new System.Drawing.Size(82, 20);
            this.comboBox_gclkFreq.TabIndex = 99;
            this.comboBox_gclkFreq.SelectedIndexChanged += new System.EventHandler(this.comboBox_gclkFreq_SelectedIndexChanged);
            // 
            // label_K
            // 
            this.label_K.Location = new System.Drawing.Point(10, 46);
            this.label_K.Name = "label_K";
            this.label_K.Size = new System.Drawing.Size(79, 21);
            this.label_K.TabIndex = 369;
            this.label_K.Text = "K:";
            this.label_K.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericUpDown_K
            // 
            this.numericUpDown_K.Location = new System.Drawing.Point(151, 48);
            this.numericUpDown_K.Maximum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_K.Name = "numericUpDown_K";
            this.numericUpDown_K.Size = new System.Drawing.Size(82, 21);
            this.numericUpDown_K.TabIndex = 368;
            this.numericUpDown_K.ValueChanged += new System.EventHandler(this.numericUpDown_P_ValueChanged);
            // 
            // label_N
            // 
            this.label_N.Location = new System.Drawing.Point(11, 104);
            this.label_N.Name = "label_N";
            this.label_N.Size = new System.Drawing.Size(79, 21);
            this.label_N.TabIndex = 365;
            this.label_N.Text = "N:";
            this.label_N.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericUpDown_N
            // 
            this.numericUpDown_N.Location = new System.Drawing.Point(151, 103);
            this.numericUpDown_N.Maximum = new decimal(new int[] {
            127,
            0,
            0,
            0});
            this.numericUpDown_N.Minimum = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.numericUpDown_N.Name = "numericUpDown_N";
            this.numericUpDown_N.Size = new System.Drawing.Size(82, 21);
            this.numericUpDown_N.TabIndex = 363;
            this.numericUpDown_N.Value = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.numericUpDown_N.ValueChanged += new System.EventHandler(this.numericUpDown_N_ValueChanged);
            // 
            // lb_GCLKMHZ
            // 
            this.lb_GCLKMHZ.AutoEllipsis = true;
            this.lb_GCLKMHZ.Location = new System.Drawing.Point(245, 21);
            this.lb_GCLKMHZ.Name = "lb_GCLKMHZ";
            this.lb_GCLKMHZ.Size = new System.Drawing.Size(44, 18);
            this.lb_GCLKMHZ.TabIndex = 134;
            this.lb_GCLKMHZ.Text = "MHz";
            // 
            // label_gclkFreq50
            // 
            this.label_gclkFreq50.AutoEllipsis = true;
            this.label_gclkFreq50.Location = new System.Drawing.Point(10, 20);
            this.label_gclkFreq50.Name = "label_gclkFreq50";
            this.label_gclkFreq50.Size = new System.Drawing.Size(80, 21);
            this.label_gclkFreq50.TabIndex = 133;
            this.label_gclkFreq50.Text = "GCLK频率:";
            this.label_gclkFreq50.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_M
            // 
            this.label_M.Location = new System.Drawing.Point(10, 76);
            this.label_M.Name = "label_M";
            this.label_M.Size = new System.Drawing.Size(80, 20);
            this.label_M.TabIndex = 364;
            this.label_M.Text = "M:";
            this.label_M.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericUpDown_M
            // 
            this.numericUpDown_M.Location = new System.Drawing.Point(151, 76);
            this.numericUpDown_M.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numericUpDown_M.Minimum = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.numericUpDown_M.Name = "numericUpDown_M";
            this.numericUpDown_M.Size = new System.Drawing.Size(82, 21);
            this.numericUpDown_M.TabIndex = 362;
            this.numericUpDown_M.Value = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.numericUpDown_M.ValueChanged += new System.EventHandler(this.numericUpDown_M_ValueChanged);
            // 
            // groupBox_PerformanceParameter
            // 
            this.groupBox_PerformanceParameter.Controls.Add(this.comboBox_SlotsSplitNum);
            this.groupBox_PerformanceParameter.Controls.Add(this.numericUpDown_GrayDepth);
            this.groupBox_PerformanceParameter.Controls.Add(this.label_FrameBlanking);
            this.groupBox_PerformanceParameter.Controls.Add(this.numericUpDown_FrameBlanking);
            this.groupBox_PerformanceParameter.Controls.Add(this.label_LineBlanking1);
            this.groupBox_PerformanceParameter.Controls.Add(this.numericUpDown_LineBlanking);
            this.groupBox_PerformanceParameter.Controls.Add(this.label_SlotsSplitNum);
            this.groupBox_PerformanceParameter.Controls.Add(this.label_lineMultiple50);
            this.groupBox_PerformanceParameter.Controls.Add(this.comboBox_partNumPerRef);
            this.groupBox_PerformanceParameter.Controls.Add(this.numTextBox_RefreshRate);
            this.groupBox_PerformanceParameter.Controls.Add(this.lb_HZ);
            this.groupBox_PerformanceParameter.Controls.Add(this.label_LEDRefreshRate50);
            this.groupBox_PerformanceParameter.Controls.Add(this.label_GrayScale50);
            this.groupBox_PerformanceParameter.Controls.Add(this.label_BrightEcyValue);
            this.groupBox_PerformanceParameter.Controls.Add(this.label_BrightEfficiency50);
            this.groupBox_PerformanceParameter.Location = new System.Drawing.Point(4, 120);
            this.groupBox_PerformanceParameter.Name = "groupBox_PerformanceParameter";
            this.groupBox_PerformanceParameter.Size = new System.Drawing.Size(310, 227);
            this.groupBox_PerformanceParameter.TabIndex = 70;
            this.groupBox_PerformanceParameter.TabStop = false;
            this.groupBox_PerformanceParameter.Text = "性能参数";
            // 
            // comboBox_SlotsSplitNum
            // 
            this.comboBox_SlotsSplitNum.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_SlotsSplitNum.FormattingEnabled = true;
            this.comboBox_SlotsSplitNum.Location = new System.Drawing.Point(140, 104);
            this.comboBox_SlotsSplitNum.Name = "comboBox_SlotsSplitNum";
            this.comboBox_SlotsSplitNum.Size = new System.Drawing.Size(82, 20);
            this.comboBox_SlotsSplitNum.TabIndex = 394;
            this.comboBox_SlotsSplitNum.SelectedIndexChanged += new System.EventHandler(this.comboBox_SlotsSplitNum_SelectedIndexChanged);
            // 
            // numericUpDown_GrayDepth
            // 
            this.numericUpDown_GrayDepth.Location = new System.Drawing.Point(140, 74);
            this.numericUpDown_GrayDepth.Maximum = new decimal(new int[] {
            16,
            0,
            0,
            0});
            this.numericUpDown_GrayDepth.Minimum = new decimal(new int[] {
            13,
            0,
            0,
            0});
            this.numericUpDown_GrayDepth.Name = "numericUpDown_GrayDepth";
            this.numericUpDown_GrayDepth.Size = new System.Drawing.Size(82, 21);
            this.numericUpDown_GrayDepth.TabIndex = 393;
            this.numericUpDown_GrayDepth.Value = new decimal(new int[] {
            13,
            0,
            0,
            0});
            this.numericUpDown_GrayDepth.ValueChanged += new System.EventHandler(this.numericUpDown_GrayDepth_ValueChanged);
            // 
            // label_FrameBlanking
            // 
            this.label_FrameBlanking.AutoEllipsis = true;
            this.label_FrameBlanking.Location = new System.Drawing.Point(8, 162);
            this.label_FrameBlanking.Name = "label_FrameBlanking";
            this.label_FrameBlanking.Size = new System.Drawing.Size(118, 20);
            this.label_FrameBlanking.TabIndex = 392;
            this.label_FrameBlanking.Text = "帧消隐中的setup:";
            this.label_FrameBlanking.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericUpDown_FrameBlanking
            // 
            this.numericUpDown_FrameBlanking.Location = new System.Drawing.Point(140, 162);
            this.numericUpDown_FrameBlanking.Maximum = new decimal(new int[] {
            2047,
            0,
            0,
            0});
            this.numericUpDown_FrameBlanking.Name = "numericUpDown_FrameBlanking";
            this.numericUpDown_FrameBlanking.Size = new System.Drawing.Size(82, 21);
            this.numericUpDown_FrameBlanking.TabIndex = 391;
            this.numericUpDown_FrameBlanking.ValueChanged += new System.EventHandler(this.numericUpDown_FrameBlanking_ValueChanged);
            // 
            // label_LineBlanking1
            // 
            this.label_LineBlanking1.AutoEllipsis = true;
            this.label_LineBlanking1.Location = new System.Drawing.Point(8, 133);
            this.label_LineBlanking1.Name = "label_LineBlanking1";
            this.label_LineBlanking1.Size = new System.Drawing.Size(118, 20);
            this.label_LineBlanking1.TabIndex = 390;
            this.label_LineBlanking1.Text = "行消隐:";
            this.label_LineBlanking1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericUpDown_LineBlanking
            // 
            this.numericUpDown_LineBlanking.Location = new System.Drawing.Point(140, 133);
            this.numericUpDown_LineBlanking.Maximum = new decimal(new int[] {
            1023,
            0,
            0,
            0});
            this.numericUpDown_LineBlanking.Name = "numericUpDown_LineBlanking";
            this.numericUpDown_LineBlanking.Size = new System.Drawing.Size(82, 21);
            this.numericUpDown_LineBlanking.TabIndex = 389;
            this.numericUpDown_LineBlanking.ValueChanged += new System.EventHandler(this.numericUpDown_LineBlanking_ValueChanged);
            // 
            // label_SlotsSplitNum
            // 
            this.label_SlotsSplitNum.AutoEllipsis = true;
            this.label_SlotsSplitNum.Location = new System.Drawing.Point(8, 104);
            this.label_SlotsSplitNum.Name = "label_SlotsSplitNum";
            this.label_SlotsSplitNum.Size = new System.Drawing.Size(118, 20);
            this.label_SlotsSplitNum.TabIndex = 388;
            this.label_SlotsSplitNum.Text = "时隙拆分数目:";
            this.label_SlotsSplitNum.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_lineMultiple50
            // 
            this.label_lineMultiple50.AutoEllipsis = true;
            this.label_lineMultiple50.Location = new System.Drawing.Point(8, 46);
            this.label_lineMultiple50.Name = "label_lineMultiple50";
            this.label_lineMultiple50.Size = new System.Drawing.Size(118, 20);
            this.label_lineMultiple50.TabIndex = 154;
            this.label_lineMultiple50.Text = "刷新倍率:";
            this.label_lineMultiple50.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboBox_partNumPerRef
            // 
            this.comboBox_partNumPerRef.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_partNumPerRef.FormattingEnabled = true;
            this.comboBox_partNumPerRef.Location = new System.Drawing.Point(140, 46);
            this.comboBox_partNumPerRef.Name = "comboBox_partNumPerRef";
            this.comboBox_partNumPerRef.Size = new System.Drawing.Size(82, 20);
            this.comboBox_partNumPerRef.TabIndex = 153;
            this.comboBox_partNumPerRef.SelectedIndexChanged += new System.EventHandler(this.comboBox_partNumPerRef_SelectedIndexChanged);
            // 
            // numTextBox_RefreshRate
            // 
            this.numTextBox_RefreshRate.Enabled = false;
            this.numTextBox_RefreshRate.Location = new System.Drawing.Point(140, 17);
            this.numTextBox_RefreshRate.Name = "numTextBox_RefreshRate";
            this.numTextBox_RefreshRate.Size = new System.Drawing.Size(82, 21);
            this.numTextBox_RefreshRate.TabIndex = 146;
            // 
            // lb_HZ
            // 
            this.lb_HZ.AutoEllipsis = true;
            this.lb_HZ.Location = new System.Drawing.Point(231, 17);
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
            this.label_LEDRefreshRate50.Size = new System.Drawing.Size(118, 20);
            this.label_LEDRefreshRate50.TabIndex = 148;
            this.label_LEDRefreshRate50.Text = "视觉刷新频率:";
            this.label_LEDRefreshRate50.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_GrayScale50
            // 
            this.label_GrayScale50.AutoEllipsis = true;
            this.label_GrayScale50.Location = new System.Drawing.Point(8, 75);
            this.label_GrayScale50.Name = "label_GrayScale50";
            this.label_GrayScale50.Size = new System.Drawing.Size(118, 20);
            this.label_GrayScale50.TabIndex = 145;
            this.label_GrayScale50.Text = "灰度级数:";
            this.label_GrayScale50.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_BrightEcyValue
            // 
            this.label_BrightEcyValue.AutoSize = true;
            this.label_BrightEcyValue.Location = new System.Drawing.Point(140, 195);
            this.label_BrightEcyValue.Name = "label_BrightEcyValue";
            this.label_BrightEcyValue.Size = new System.Drawing.Size(11, 12);
            this.label_BrightEcyValue.TabIndex = 111;
            this.label_BrightEcyValue.Text = "5";
            this.label_BrightEcyValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_BrightEfficiency50
            // 
            this.label_BrightEfficiency50.Location = new System.Drawing.Point(8, 191);
            this.label_BrightEfficiency50.Name = "label_BrightEfficiency50";
            this.label_BrightEfficiency50.Size = new System.Drawing.Size(118, 20);
            this.label_BrightEfficiency50.TabIndex = 110;
            this.label_BrightEfficiency50.Text = "亮度有效率:";
            this.label_BrightEfficiency50.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // groupBox_DataClock
            // 
            this.groupBox_DataClock.Controls.Add(this.lb_OccupyPercent);
            this.groupBox_DataClock.Controls.Add(this.comboBox_Occupy);
            this.groupBox_DataClock.Controls.Add(this.comboBox_Phase);
            this.groupBox_DataClock.Controls.Add(this.lb_MHZ);
            this.groupBox_DataClock.Controls.Add(this.comboBox_ShiftClock);
            this.groupBox_DataClock.Controls.Add(this.label_ShiftClock50);
            this.groupBox_DataClock.Controls.Add(this.label_Occupy50);
            this.groupBox_DataClock.Controls.Add(this.label_Phase50);
            this.groupBox_DataClock.Location = new System.Drawing.Point(4, 7);
            this.groupBox_DataClock.Name = "groupBox_DataClock";
            this.groupBox_DataClock.Size = new System.Drawing.Size(310, 100);
            this.groupBox_DataClock.TabIndex = 69;
            this.groupBox_DataClock.TabStop = false;
            this.groupBox_DataClock.Text = "数据时钟";
            // 
            // lb_OccupyPercent
            // 
            this.lb_OccupyPercent.AutoEllipsis = true;
            this.lb_OccupyPercent.Location = new System.Drawing.Point(230, 71);
            this.lb_OccupyPercent.Name = "lb_OccupyPercent";
            this.lb_OccupyPercent.Size = new System.Drawing.Size(70, 20);
            this.lb_OccupyPercent.TabIndex = 98;
            this.lb_OccupyPercent.Text = "(25~75) %";
            this.lb_OccupyPercent.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboBox_Occupy
            // 
            this.comboBox_Occupy.FormattingEnabled = true;
            this.comboBox_Occupy.Items.AddRange(new object[] {
            "25",
            "50",
            "75"});
            this.comboBox_Occupy.Location = new System.Drawing.Point(140, 71);
            this.comboBox_Occupy.Name = "comboBox_Occupy";
            this.comboBox_Occupy.Size = new System.Drawing.Size(82, 20);
            this.comboBox_Occupy.TabIndex = 97;
            this.comboBox_Occupy.SelectedIndexChanged += new System.EventHandler(this.comboBox_Occupy_SelectedIndexChanged);
            this.comboBox_Occupy.TextChanged += new System.EventHandler(this.comboBox_Occupy_TextChanged);
            this.comboBox_Occupy.Validating += new System.ComponentModel.CancelEventHandler(this.comboBox_Occupy_Validating);
            // 
            // comboBox_Phase
            // 
            this.comboBox_Phase.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_Phase.FormattingEnabled = true;
            this.comboBox_Phase.Location = new System.Drawing.Point(140, 44);
            this.comboBox_Phase.Name = "comboBox_Phase";
            this.comboBox_Phase.Size = new System.Drawing.Size(82, 20);
            this.comboBox_Phase.TabIndex = 96;
            this.comboBox_Phase.SelectedIndexChanged += new System.EventHandler(this.comboBox_Phase_SelectedIndexChanged);
            // 
            // lb_MHZ
            // 
            this.lb_MHZ.AutoEllipsis = true;
            this.lb_MHZ.Location = new System.Drawing.Point(232, 20);
            this.lb_MHZ.Name = "lb_MHZ";
            this.lb_MHZ.Size = new System.Drawing.Size(56, 20);
            this.lb_MHZ.TabIndex = 95;
            this.lb_MHZ.Text = "MHz";
            // 
            // comboBox_ShiftClock
            // 
            this.comboBox_ShiftClock.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_ShiftClock.FormattingEnabled = true;
            this.comboBox_ShiftClock.Location = new System.Drawing.Point(140, 18);
            this.comboBox_ShiftClock.Name = "comboBox_ShiftClock";
            this.comboBox_ShiftClock.Size = new System.Drawing.Size(82, 20);
            this.comboBox_ShiftClock.TabIndex = 94;
            this.comboBox_ShiftClock.SelectedIndexChanged += new System.EventHandler(this.comboBox_ShiftClock_SelectedIndexChanged);
            // 
            // label_ShiftClock50
            // 
            this.label_ShiftClock50.AutoEllipsis = true;
            this.label_ShiftClock50.Location = new System.Drawing.Point(10, 20);
            this.label_ShiftClock50.Name = "label_ShiftClock50";
            this.label_ShiftClock50.Size = new System.Drawing.Size(116, 20);
            this.label_ShiftClock50.TabIndex = 90;
            this.label_ShiftClock50.Text = "DCLK频率:";
            this.label_ShiftClock50.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_Occupy50
            // 
            this.label_Occupy50.AutoEllipsis = true;
            this.label_Occupy50.Location = new System.Drawing.Point(10, 72);
            this.label_Occupy50.Name = "label_Occupy50";
            this.label_Occupy50.Size = new System.Drawing.Size(116, 20);
            this.label_Occupy50.TabIndex = 91;
            this.label_Occupy50.Text = "DCLK占空比:";
            this.label_Occupy50.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_Phase50
            // 
            this.label_Phase50.AutoEllipsis = true;
            this.label_Phase50.Location = new System.Drawing.Point(10, 46);
            this.label_Phase50.Name = "label_Phase50";
            this.label_Phase50.Size = new System.Drawing.Size(116, 20);
            this.label_Phase50.TabIndex = 92;
            this.label_Phase50.Text = "DCLK相位:";
            this.label_Phase50.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // uC_CapabilityDecode1
            // 
            this.uC_CapabilityDecode1.AutoSize = true;
            this.uC_CapabilityDecode1.DecodeChipType = ChipType.Chip_CommonBase;
            this.uC_CapabilityDecode1.IsPWMChip = false;
            this.uC_CapabilityDecode1.Location = new System.Drawing.Point(327, 143);
            this.uC_CapabilityDecode1.Name = "uC_CapabilityDecode1";
            this.uC_CapabilityDecode1.Size = new System.Drawing.Size(336, 112);
            this.uC_CapabilityDecode1.TabIndex = 368;
            // 
            // UC_Capability_ChipMTS01
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoScroll = true;
            this.AutoSize = true;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.Controls.Add(this.uC_CapabilityDecode1);
            this.Controls.Add(this.groupBox_GrayClock);
            this.Controls.Add(this.groupBox_PerformanceParameter);
            this.Controls.Add(this.groupBox_DataClock);
            this.Name = "UC_Capability_ChipMTS01";
            this.Size = new System.Drawing.Size(668, 354);
            this.groupBox_GrayClock.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_K)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_N)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_M)).EndInit();
            this.groupBox_PerformanceParameter.ResumeLayout(false);
            this.groupBox_PerformanceParameter.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GrayDepth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_FrameBlanking)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LineBlanking)).EndInit();
            this.groupBox_DataClock.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.GroupBox groupBox_GrayClock;
        private System.Windows.Forms.Label label_N;
        private System.Windows.Forms.NumericUpDown numericUpDown_N;
        private System.Windows.Forms.Label lb_GCLKMHZ;
        private System.Windows.Forms.Label label_gclkFreq50;
        private System.Windows.Forms.Label label_M;
        private System.Windows.Forms.NumericUpDown numericUpDown_M;
        private System.Windows.Forms.GroupBox groupBox_PerformanceParameter;
        private System.Windows.Forms.Label label_lineMultiple50;
        private Nova.Control.ComboBoxWithTooltip comboBox_partNumPerRef;
        private System.Windows.Forms.TextBox numTextBox_RefreshRate;
        private System.Windows.Forms.Label lb_HZ;
        private System.Windows.Forms.Label label_LEDRefreshRate50;
        private System.Windows.Forms.Label label_GrayScale50;
        private System.Windows.Forms.Label label_BrightEcyValue;
        private System.Windows.Forms.Label label_BrightEfficiency50;
        private System.Windows.Forms.GroupBox groupBox_DataClock;
        private System.Windows.Forms.Label lb_OccupyPercent;
        private Nova.Control.ComboBoxWithTooltip comboBox_Occupy;
        private Nova.Control.ComboBoxWithTooltip comboBox_Phase;
        private System.Windows.Forms.Label lb_MHZ;
        private Nova.Control.ComboBoxWithTooltip comboBox_ShiftClock;
        private System.Windows.Forms.Label label_ShiftClock50;
        private System.Windows.Forms.Label label_Occupy50;
        private System.Windows.Forms.Label label_Phase50;
        private System.Windows.Forms.NumericUpDown numericUpDown_K;
        private SyveTra.GigabitSystem.UI.NewChip.UC_CapabilityDecode uC_CapabilityDecode1;
        private System.Windows.Forms.Label label_K;
        private System.Windows.Forms.Label label_FrameBlanking;
        private System.Windows.Forms.NumericUpDown numericUpDown_FrameBlanking;
        private System.Windows.Forms.Label label_LineBlanking1;
        private System.Windows.Forms.NumericUpDown numericUpDown_LineBlanking;
        private System.Windows.Forms.Label label_SlotsSplitNum;
        private Nova.Control.ComboBoxWithTooltip comboBox_gclkFreq;
        private System.Windows.Forms.NumericUpDown numericUpDown_GrayDepth;
        private Nova.Control.ComboBoxWithTooltip comboBox_SlotsSplitNum;

        #endregion
    }
}
