/*
 * Edits the board-side settings for one chip family in a WinForms panel: data clock frequency,
 * phase and duty cycle, gray clock division and multiplication, subfields per refresh, gray
 * enhancement and low-gray optimization. Setting ScanBdProperty and SenderProperty calls
 * UpdateParameters, which rebuilds the drop-down lists, loads the stored values into the controls
 * and then calls UpdateCapability. Each control handler writes its value back into the shared
 * ScanBoardProperty and its chip extension object, then calls UpdateCapability, which recomputes
 * the derived readouts, marks fields valid or invalid and raises CapValueChanged. The
 * _bInitControl flag keeps most Save methods from writing while the code itself is setting control
 * values. A nested decode panel shares the same ScanBoardProperty and reports its own changes back
 * through OnDecodeValueChanged.
 */
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Log;
using SyveTra.GigabitSystem.UI.NewChip;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    public partial class UC_Capability_ChipsCFD455J : UC_Capability_Base, ICapabilityUserControl
    {
        #region 成员变量

        /// <summary>
        /// Chip-specific info object; its ScanBdCap recomputes capability figures such as bright
        /// efficiency and the per-scan unit limit from the current settings.
        /// </summary>
        private readonly ChipCFD455JInfo _chipInfo;

        //控件的值是否正在赋值;
        private bool _bInitControl = false;

        //发送卡基本属性;
        private ScanBoardProperty _scanBdProperty;
        private SenderProperty _senderProperty;

        /// <summary>
        /// Per instance, so each panel keeps its own table, and each InitDataClockControl
        /// call rebuilds it.
        /// </summary>
        private List<ShiftClockMapTable> stc_ShiftClockUnitCycle = new List<ShiftClockMapTable>();

        #endregion

        #region 属性
        /// <summary>
        /// 接收卡扫描板能力信息;
        /// </summary>
        public IScanBoardNewCapability ScanBdCapability
        {
            get
            {
                return _chipInfo.ScanBdCap;
            }
        }

        /// <summary>
        /// The same capability object cast to its concrete type, so UpdateCapability can read
        /// TotalGclkUnitNumPerScan; the explicit cast throws if ScanBdCap is of another non-null
        /// type.
        /// </summary>
        private ChipCFD455JScannerCapability _scanBdCapability
        {
            get
            {
                return (ChipCFD455JScannerCapability)_chipInfo.ScanBdCap;
            }
        }

        /// <summary>
        /// 是否为DSignal 此属性以后用到复杂扫描板方向;
        /// </summary>
        bool ICapabilityUserControl.IsUseDSignal { get => base.IsUseDSignal; set => base.IsUseDSignal = value; }

        /// <summary>
        /// 点击修改为新值事件;
        /// </summary>
        public event EventHandler CapValueChanged;

        /// <summary>
        /// 读取接收卡基本属性;
        /// </summary>
        public ScanBoardProperty ScanBdProperty
        {
            get => _scanBdProperty;
            set
            {
                _scanBdProperty = value;

                // A board without a chip extension gets a fresh ChipCFD455JRGBVExtendProperty,
                // since nearly every method here casts ChipPropey to that type and dereferences
                // the result.
                if (value.ChipPropey == null)
                {
                    _scanBdProperty.ChipPropey = new ChipCFD455JRGBVExtendProperty();
                }
                // The decode panel is given the same property object before the refresh, so both
                // panels read and write the same values.
                uC_CapabilityDecode1.ScanBdProperty = _scanBdProperty;
                UpdateParameters();
            }
        }

        /// <summary>
        /// 系统刷新行频 数据时钟 相位;
        /// </summary>
        public ClockAndPhaseValue ClkAndPhase { get; set; }

        /// <summary>
        /// 设置发送卡基本属性;
        /// </summary>
        public SenderProperty SenderProperty
        {
            get => _senderProperty;
            set
            {
                _senderProperty = value;

                // UpdateParameters does nothing until both properties are set, so whichever setter
                // runs second performs the full refresh; UpdateCapability then runs once more on
                // its own.
                UpdateParameters();
                UpdateCapability();
            }
        }

        /// <summary>
        /// 参数是否可用;
        /// </summary>
        public bool IsParametersValidate
        {
            get
            {
                // Both this panel's checks from the base class and the decode panel's checks must
                // pass.
                return IsAllParasValid() && uC_CapabilityDecode1.IsParametersValidate;
            }
        }
        #endregion

        #region 构造函数
        public UC_Capability_ChipsCFD455J()
        {
            InitializeComponent();
            ChipType = new ChipType(411, false);
            _chipInfo = new ChipCFD455JInfo();
            // The decode panel receives this panel's language tables and the chip's PWM flag, and
            // its value changes are routed back into UpdateCapability.
            uC_CapabilityDecode1.UpdateLanguage(_hsTable,_hsProtocalTable);
            uC_CapabilityDecode1.IsDclkOrGclk =  true;
            uC_CapabilityDecode1.IsPWMChip = _chipInfo.IsPWMChip;
            uC_CapabilityDecode1.DecodeValueChanged = new DecodeValueChangedHandler(OnDecodeValueChanged);
            this.DoubleBuffered = true;
        }
        
#endregion

        /// <summary>
        /// Changes made in the decode panel recompute this panel's readouts and raise
        /// CapValueChanged.
        /// </summary>
        private void OnDecodeValueChanged()
        {
            UpdateCapability();
        }

        #region 保存、更新参数

        public void SaveParameter()
        {
            // Shift clock is saved before phase because SaveShiftClock rebuilds the phase list for
            // the new cycle count and clamps the stored phase; SaveGraydepth has no _bInitControl
            // guard, unlike the other Save calls here.
            SaveShiftClock();
            SaveOccupy();
            SavePhase();
            SavePLLFreqDivision();
            SavePLLFreqqDoubling();
            SaveGraydepth();
            SavePartNumPerRef();

            uC_CapabilityDecode1.SaveParameter();
        }

        /// <summary>
        /// 根据已选板卡参数更新能力 主要刷新界面控件显示值;
        /// </summary>
        public virtual void UpdateParameters()
        {
            // Until both the board and sender properties are set, the whole refresh is skipped.
            if (_scanBdProperty == null || _senderProperty == null)
                return;

            // Lists are filled first so the Update calls below can select stored values from them;
            // filling and selecting can fire the combo handlers, which save and recompute along
            // the way.
            InitDataClockControl();
            InitPhaseControl();
            IntiPLLFreqDivision();
            IntiPLLFreqDoubling();
            IntiPartNumPerRef();

            UpdateShiftClock();
            UpdatePhaseControl();
            UpdateOccupyControl();
            UpdateDivsion();
            UpdateDoubling();
            UpdatePatrNumPerRef();
            uC_CapabilityDecode1.UpdateParameters();
            // Low-gray optimization is read from the VRed property set, the same one its checkbox
            // handler writes.
            checkBox_lowGrayOptimize.Checked = ((_scanBdProperty.ChipPropey as ChipCFD455JRGBVExtendProperty).VRedProperty.OpenLowGrayOptimize); 
            UpdateCapability();
        }
        #endregion

        /// <summary>
        /// 更新显示能力 主要刷新读取属性;
        /// </summary>
        public void UpdateCapability()
        {
            if (_scanBdProperty == null || _senderProperty == null)
                return;

            // The data clock is 125 divided by the unit cycle, rounded to one decimal before
            // scaling: DclkUnitCycle 5 gives 25.0 MHz.
            float gclkDisplay = float.Parse((125f / _scanBdProperty.DclkUnitCycle).ToString("f1"));
            // Stored division and doubling are list indexes, so adding 1 gives the actual factor:
            // doubling index 3 (×4) and division index 1 (÷2) turn 25.0 into 50.0 MHz.
            TextBox_gclkFreq.Text = (gclkDisplay * ((_scanBdProperty.ChipPropey as ChipCFD455JRGBVExtendProperty).PLLFreqDoubling + 1) / ((_scanBdProperty.ChipPropey as ChipCFD455JRGBVExtendProperty).PLLFreqDivision + 1)).ToString("f1");

            // Capability is recomputed here so that BrightEfficiency and TotalGclkUnitNumPerScan
            // read below reflect the current settings.
            _chipInfo.ScanBdCap.UpdateParameters(_scanBdProperty, _senderProperty.FieldRate);

            // Visual refresh rate is refreshes per frame times frame rate, e.g. 8 × 60 = 480 Hz.
            TextBox_RefreshRate.Text = (_scanBdProperty.RefNumPerVs * _senderProperty.FieldRate).ToString("f0");

            Update18BitUI();

            // A negative efficiency is shown as 0; a value of 0.8234 displays as "82.34%".
            float BrightEfficiency = _chipInfo.ScanBdCap.BrightEfficiency >= 0 ? _chipInfo.ScanBdCap.BrightEfficiency : 0;
            label_BrightEcyValue.Text = (100 * BrightEfficiency).ToString("f2") + "%";
            label_HZ.Text = "Hz";
            label_GCLKMHZ.Text = "MHz";

            var capability = _scanBdCapability;
            // Exceeding the per-scan limit flags the gray clock, the subfield choice and the
            // refresh rate together; otherwise only the refresh rate is checked, against 128 for
            // DriverTypePro 0 or 256 for DriverTypePro 1, and other driver types are never
            // flagged.
            if (capability != null && ScanBdProperty.GclkNumPerScan > capability.TotalGclkUnitNumPerScan)
            {
                // 一个场扫描期间允许输出的 GCLK 最大数量超过理论值
                SetParametesValid(SBCapNameType.GCLK_FREQ, TextBox_gclkFreq, false);
                SetParametesValid(SBCapNameType.REF_NUM, comboBox_partNumPerRef, false);
                SetParametesValid(SBCapNameType.REF_NUM, TextBox_RefreshRate, false);
            }
            else
            {
                SetParametesValid(SBCapNameType.GCLK_FREQ, TextBox_gclkFreq, true);
                SetParametesValid(SBCapNameType.REF_NUM, comboBox_partNumPerRef, true);
                if (_scanBdProperty.RefNumPerVs > 128 && _scanBdProperty.StandardLedModuleProp.DriverTypePro == 0)
                {
                    SetParametesValid(SBCapNameType.REF_NUM, TextBox_RefreshRate, false);
                }
                else if (_scanBdProperty.RefNumPerVs > 256 && _scanBdProperty.StandardLedModuleProp.DriverTypePro == 1)
                {
                    SetParametesValid(SBCapNameType.REF_NUM, TextBox_RefreshRate, false);
                }
                else
                {
                    SetParametesValid(SBCapNameType.REF_NUM, TextBox_RefreshRate, true);
                }
            }

            // SaveDateToReg both writes gray depth and subfield into the chip extension and
            // returns the gray level validity, so those writes happen on every capability refresh.
            SetParametesValid(SBCapNameType.GRAY_LEVEL, textBox_GrayDepth, SaveDateToReg());

            // Raised last, after all readouts and validity flags are current.
            if (CapValueChanged != null)
            {
                CapValueChanged(this, new EventArgs());
            }
        }

        /// <summary>
        /// 更新18bit界面显示;
        /// </summary>
        public override void Update18BitUI()
        {
            if (_scanBdProperty == null || _scanBdProperty.ChipPropey == null)
                return;

            byte grayDepth = _scanBdProperty.GrayDepth;
            // 18-bit mode adds 2 to the shown gray depth, capped at 16: depth 15 with 18-bit mode
            // shows "16", not 17.
            int add18Bit = _scanBdProperty.Enable18BitModel ? 2 : 0;
            textBox_GrayDepth.Text = (grayDepth + add18Bit) > 16 ? "16" : (grayDepth + add18Bit).ToString();
        }

        /// <summary>
        /// 保存设置值并判断灰度级数和子场;
        /// </summary>
        /// <returns></returns>
        private bool SaveDateToReg()
        {
            bool isValid;
            // Gray enhancement lowers the depth written to the chip by one, e.g. 14 becomes 13.
            int grayDepth = checkBox_GrayEhanced.Checked ? (_scanBdProperty.GrayDepth - 1) : _scanBdProperty.GrayDepth;

            // The check reads the SubField already stored in the extension, before it is
            // overwritten below with SubFields: below 8 needs a depth of at least 13, otherwise
            // the depth must be at most 14.
            if ((_scanBdProperty.ChipPropey as ChipCFD455JRGBVExtendProperty).SubField < 8)
            {
                isValid = grayDepth >= 13;
            }
            else
            {
                isValid = grayDepth <= 14;
            }
            (_scanBdProperty.ChipPropey as ChipCFD455JRGBVExtendProperty).GrayDepth = (byte)grayDepth;
            (_scanBdProperty.ChipPropey as ChipCFD455JRGBVExtendProperty).SubField = (byte)_scanBdProperty.SubFields;

            return isValid;
        }

        private void UC_Capability_ChipsCFD455J_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// A new data clock changes the cycle count, so the decode panel's value ranges are
        /// refreshed as well.
        /// </summary>
        private void comboBox_ShiftClock_SelectedIndexChanged(object sender, EventArgs e)
        {
            SaveShiftClock();
            UpdateCapability();
            uC_CapabilityDecode1.UpdateParamsRange();
        }

        private void comboBox_Phase_SelectedIndexChanged(object sender, EventArgs e)
        {
            SavePhase();
            UpdateCapability();
        }

        private void comboBox_Occupy_SelectedIndexChanged(object sender, EventArgs e)
        {
            SaveOccupy();
            UpdateCapability();
        }

        private void comboBox_Occupy_TextChanged(object sender, EventArgs e)
        {
            // Typed text goes through the same save-and-refresh path as a list pick; SaveOccupy
            // range-checks the text itself.
            comboBox_Occupy_SelectedIndexChanged(null, null);
        }

        private void comboBox_Occupy_Validating(object sender, CancelEventArgs e)
        {
            // Cancelling keeps focus in the box until it holds an integer from 25 to 75; the
            // message comes from the language table with a built-in fallback.
            if (!int.TryParse(comboBox_Occupy.Text, out int occupy))
            {
                e.Cancel = true;
                string strTime = "";
                if (!CustomTransform.GetLanguageString("OccupyMustBeInt", _hsTable, out strTime))
                {
                    strTime = "占空比必须为整数！";
                }
                SystemLogCtrl.Error(strTime);
                return;
            }

            if (occupy < 25 || occupy > 75)
            {
                e.Cancel = true;
                string strTime = "";
                if (!CustomTransform.GetLanguageString("OccupyMustBe20T75", _hsTable, out strTime))
                {
                    strTime = "占空比必须在25-75之间！";
                }
                SystemLogCtrl.Error(strTime);
            }
        }

        private void cb_RPLLFreqDivision_SelectedIndexChanged(object sender, EventArgs e)
        {
            SavePLLFreqDivision();
            UpdateCapability();
        }

        private void cb_RPLLFreqDoubling_SelectedIndexChanged(object sender, EventArgs e)
        {
            SavePLLFreqqDoubling();
            UpdateCapability();
        }

        private void comboBox_partNumPerRef_SelectedIndexChanged(object sender, EventArgs e)
        {
            SavePartNumPerRef();
            UpdateCapability();
        }

        private void checkBox_GrayScaleEnhancementEnable_CheckedChanged(object sender, EventArgs e)
        {
            // Blue and green take the checkbox state through the chained assignment, and red is
            // set from the same value, so all three color sets carry one enhancement flag.
            var redProperty = (_scanBdProperty.ChipPropey as ChipCFD455JRGBVExtendProperty).RedProperty;
            bool grayStrength;

            (_scanBdProperty.ChipPropey as ChipCFD455JRGBVExtendProperty).BlueProperty.GrayStrength = grayStrength =
            (_scanBdProperty.ChipPropey as ChipCFD455JRGBVExtendProperty).GreenProperty.GrayStrength =
            checkBox_GrayEhanced.Checked;


            redProperty.GrayStrength = grayStrength;

            UpdateCapability();
        }

        #region 数据时钟控件操作

        private void InitDataClockControl()
        {
            if (_scanBdProperty == null)
                return;


            // Unit cycles run from 64 down to 4, or down to 6 when IsUseDSignal is set; each cycle
            // gives 125/cycle MHz.
            byte iMinimalUnitCycle = 4;
            int iMaximalUnitCycle = 64;
            if (IsUseDSignal)
            {
                iMinimalUnitCycle = 6;
            }

            comboBox_ShiftClock.Items.Clear();
            stc_ShiftClockUnitCycle.Clear();
            for (int i = iMaximalUnitCycle; i >= iMinimalUnitCycle; i--)
            {
                float result = (125f / i);
                string strResult = result.ToString("f1");

                // Cycles that round to a label already listed are skipped, so the table keeps the
                // largest cycle for each label: 64 and 63 both give "2.0", and only 64 is kept.
                if (!comboBox_ShiftClock.Items.Contains(strResult))
                {
                    comboBox_ShiftClock.Items.Add(strResult);
                    ShiftClockMapTable temp = new ShiftClockMapTable();
                    temp.Value = (byte)i;
                    temp.UIValue = float.Parse(strResult);
                    stc_ShiftClockUnitCycle.Add(temp);
                }
            }

        }

        private void InitPhaseControl()
        {
            if (_scanBdProperty == null)
                return;

            comboBox_Phase.Items.Clear();
            // One phase entry per unit cycle, so valid phases are 0 to DclkUnitCycle − 1.
            for (byte i = 0; i < _scanBdProperty.DclkUnitCycle; i++)
            {
                comboBox_Phase.Items.Add(i.ToString());
            }
        }

        /// <summary>
        /// 通过板卡的数据更新移位时钟;
        /// </summary>
        private void UpdateShiftClock()
        {
            if (_scanBdProperty == null)
                return;

            // While the flag is set, the SelectedIndexChanged fired by setting Text does not save
            // back, though UpdateCapability still runs.
            _bInitControl = true;

            bool bShifClockInitAsSenderLimit = false;
            for (int i = 0; i < stc_ShiftClockUnitCycle.Count; i++)
            {
                // A cycle skipped as a duplicate label, such as 63, has no entry here and takes
                // the fallback below.
                if (stc_ShiftClockUnitCycle[i].Value == _scanBdProperty.DclkUnitCycle)
                {
                    comboBox_ShiftClock.Text = stc_ShiftClockUnitCycle[i].UIValue.ToString("f1");
                    bShifClockInitAsSenderLimit = true;
                    break;
                }
            }


            // With no list match, the frequency is computed from ClkAndPhase.Clock and shown
            // flagged invalid, so ClkAndPhase must be set for this path.
            if (!bShifClockInitAsSenderLimit)
            {
                //数据时钟;
                float DclkFreq = ClkAndPhase.Clock / (float)(_scanBdProperty.DclkUnitCycle);
                comboBox_ShiftClock.Text = DclkFreq.ToString("f1");

                //无效时高亮;
                SetParametesValid(SBCapNameType.DCLK_FREQ, comboBox_ShiftClock, false);
            }
            else
            {
                SetParametesValid(SBCapNameType.DCLK_FREQ, comboBox_ShiftClock, true);
            }
            _bInitControl = false;

        }

        /// <summary>
        /// 通过板卡的数据刷新相位;
        /// </summary>
        private void UpdatePhaseControl()
        {
            if (_scanBdProperty == null)
                return;

            _bInitControl = true;

            comboBox_Phase.Text = _scanBdProperty.DclkPhase.ToString();
            // A phase equal to or above the cycle count has no list entry, e.g. phase 5 with 5
            // cycles, and is flagged.
            if (_scanBdProperty.DclkPhase >= _scanBdProperty.DclkUnitCycle)
            {
                SetParametesValid(SBCapNameType.DCLK_PHASE, comboBox_Phase, false);
            }
            else
            {
                SetParametesValid(SBCapNameType.DCLK_PHASE, comboBox_Phase, true);
            }
            _bInitControl = false;
        }

        /// <summary>
        /// 通过板卡的数据刷新占空比;
        /// </summary>
        private void UpdateOccupyControl()
        {
            if (_scanBdProperty == null)
                return;

            _bInitControl = true;

            int occupy = _scanBdProperty.DclkHighRatio;
            comboBox_Occupy.Text = occupy.ToString();
            // 25 to 75 inclusive is the accepted duty range, matching the label text and the
            // validating handler.
            if (occupy > 75 || occupy < 25)
            {
                SetParametesValid(SBCapNameType.DCLK_RATIO, comboBox_Occupy, false);
            }
            else
            {
                SetParametesValid(SBCapNameType.DCLK_RATIO, comboBox_Occupy, true);
            }
            _bInitControl = false;
        }

        /// <summary>
        /// 保存数据时钟;
        /// </summary>
        private void SaveShiftClock()
        {
            if (_bInitControl)
                return;
            try
            {
                // Nothing is saved when no list item is selected.
                if (comboBox_ShiftClock.SelectedIndex == -1 || _scanBdProperty == null)
                    return;

                //根据频率获取IC对应的值;
                float clock = float.Parse(comboBox_ShiftClock.Text);

                for (int i = 0; i < stc_ShiftClockUnitCycle.Count; i++)
                {
                    // Exact float comparison works because UIValue was parsed from the same
                    // one-decimal string shown in the list.
                    if (stc_ShiftClockUnitCycle[i].UIValue == clock)
                    {
                        _scanBdProperty.DclkUnitCycle = stc_ShiftClockUnitCycle[i].Value;
                        break;
                    }
                }

                int indexPhase = comboBox_Phase.SelectedIndex;

                // The phase list is rebuilt for the new cycle count, and the old phase index is
                // kept or clamped to the last entry: phase 7 with a new cycle of 5 becomes 4.
                InitPhaseControl();

                if (indexPhase >= _scanBdProperty.DclkUnitCycle)
                {
                    comboBox_Phase.SelectedIndex = (comboBox_Phase.Items.Count - 1);
                }
                else
                {
                    comboBox_Phase.SelectedIndex = indexPhase;
                }

                // Setting SelectedIndex above also fires the phase handler, which saves and
                // refreshes too.
                _scanBdProperty.DclkPhase = (byte)comboBox_Phase.SelectedIndex;

                SetParametesValid(SBCapNameType.DCLK_FREQ, comboBox_ShiftClock, true);

            }
            catch (Exception e)
            {
                SetParametesValid(SBCapNameType.DCLK_FREQ, comboBox_ShiftClock, false);
                SystemLogCtrl.Error("Dclk频率保存异常 >> " + e.Message);
            }
        }

        /// <summary>
        /// 保存相位;
        /// </summary>
        private void SavePhase()
        {
            if (_bInitControl)
                return;

            if (_scanBdProperty != null)
            {
                _scanBdProperty.DclkPhase = (byte)comboBox_Phase.SelectedIndex;
            }
        }

        /// <summary>
        /// 保存占空比;
        /// </summary>
        private void SaveOccupy()
        {
            if (_bInitControl)
                return;

            try
            {
                if (float.TryParse(comboBox_Occupy.Text, out float occupy))
                {
                    // An out-of-range duty cycle is stored as the nearest bound but left marked invalid.
                    if (occupy > 75 || occupy < 25)
                    {
                        occupy = occupy > 75 ? 75 : 25;
                        SetParametesValid(SBCapNameType.DCLK_RATIO, comboBox_Occupy, false);
                    }
                    else
                    {
                        SetParametesValid(SBCapNameType.DCLK_RATIO, comboBox_Occupy, true);
                    }
                }
                else
                {
                    // Unparseable text is flagged invalid and nothing is stored.
                    SetParametesValid(SBCapNameType.DCLK_RATIO, comboBox_Occupy, false);
                    return;
                }

                if (_scanBdProperty != null)
                {
                    _scanBdProperty.DclkHighRatio = (byte)occupy;

                    // High-time count is duty × cycle / 100, rounded by Convert.ToByte (ties go to
                    // even), then capped at cycle − 1: 50% of 5 is 2.5 and is stored as 2; 75% of
                    // 4 is 3, which the cap of 3 allows.
                    byte dclkHigh = Convert.ToByte((occupy * _scanBdProperty.DclkUnitCycle) / 100);
                    dclkHigh = (byte)Math.Min(dclkHigh, _scanBdProperty.DclkUnitCycle - 1);
                    _scanBdProperty.DclkHigh = dclkHigh;
                }
            }
            catch (Exception e)
            {
                SystemLogCtrl.Error("Dclk占空比保存异常 >> " + e.Message);
            }
        }
        #endregion

        #region 灰度时钟控件操作

        private void IntiPLLFreqDivision()
        {
            cb_PLLFreqDivision.Items.Clear();
            // Index i stands for division factor i + 1, giving 1 to 4, which is why
            // UpdateCapability adds 1 to the stored division.
            for (int i = 0; i < 4; i++)
                cb_PLLFreqDivision.Items.Add(i + 1);

            // Selecting here fires the division handler without _bInitControl set, which writes
            // the same index back and recomputes.
            cb_PLLFreqDivision.SelectedIndex = (_scanBdProperty.ChipPropey as ChipCFD455JRGBVExtendProperty).PLLFreqDivision;
        }

        private void IntiPLLFreqDoubling()
        {
            cb_PLLFreqDoubling.Items.Clear();
            // Multipliers 1 to 8, or 1 to 16 when DriverTypePro is 1; the stored index again means
            // factor − 1.
            int max = 9;
            if (_scanBdProperty.StandardLedModuleProp.DriverTypePro == 1)
                max = 17;

            for (int i = 1; i < max; i++)
                cb_PLLFreqDoubling.Items.Add(i);

            // A stored index outside the list leaves the selection as it is here; UpdateDoubling
            // then falls back to index 0.
            if ((_scanBdProperty.ChipPropey as ChipCFD455JRGBVExtendProperty).PLLFreqDoubling < cb_PLLFreqDoubling.Items.Count)
                cb_PLLFreqDoubling.SelectedIndex = (_scanBdProperty.ChipPropey as ChipCFD455JRGBVExtendProperty).PLLFreqDoubling;

            // Changing this checkbox fires its handler, which copies the state to all three color
            // sets and recomputes.
            checkBox_GrayEhanced.Checked = (_scanBdProperty.ChipPropey as ChipCFD455JRGBVExtendProperty).RedProperty.GrayStrength;
        }

        /// <summary>
        /// 通过板卡的数据刷新灰度分频;
        /// </summary>
        private void UpdateDivsion()
        {
            _bInitControl = true;

            if (_scanBdProperty == null)
                return;

            // The stored division is a list index, so it is selected directly; the flag stops the
            // resulting handler from saving.
            cb_PLLFreqDivision.SelectedIndex = (_scanBdProperty.ChipPropey as ChipCFD455JRGBVExtendProperty).PLLFreqDivision;

            _bInitControl = false;
        }

        /// <summary>
        /// 通过板卡的数据刷新倍频;
        /// </summary>
        private void UpdateDoubling()
        {
            _bInitControl = true;

            if (_scanBdProperty == null)
                return;

            bool bValid = false;
            // Item i maps to stored value i, so this selects by index; an unmatched stored value
            // selects the first item, factor 1.
            for (int i = 0; i < cb_PLLFreqDoubling.Items.Count; i++)
            {
                if (Convert.ToByte(i) == (_scanBdProperty.ChipPropey as ChipCFD455JRGBVExtendProperty).PLLFreqDoubling)
                {
                    cb_PLLFreqDoubling.SelectedItem = cb_PLLFreqDoubling.Items[i];
                    bValid = true;
                    break;
                }
            }
            if (!bValid)
            {
                cb_PLLFreqDoubling.SelectedIndex = 0;
            }

            _bInitControl = false;
        }

        /// <summary>
        /// 保存分频;
        /// </summary>
        private void SavePLLFreqDivision()
        {
            if (_bInitControl)
                return;

            if (_scanBdProperty != null)
            {
                (_scanBdProperty.ChipPropey as ChipCFD455JRGBVExtendProperty).PLLFreqDivision = (byte)cb_PLLFreqDivision.SelectedIndex;
            }
        }

        /// <summary>
        /// 保存倍频;
        /// </summary>
        private void SavePLLFreqqDoubling()
        {
            if (_bInitControl)
                return;

            if (_scanBdProperty != null)
            {
                (_scanBdProperty.ChipPropey as ChipCFD455JRGBVExtendProperty).PLLFreqDoubling = (byte)cb_PLLFreqDoubling.SelectedIndex;
            }
        }

        #endregion

        #region 性能参数控件操作

        private void IntiPartNumPerRef()
        {
            comboBox_partNumPerRef.Items.Clear();
            // Items are 2, 4, 8 and 16 subfields (2^1 to 2^4).
            for (int i = 1; i < 5; i++)
            {
                int num = (int)Math.Pow(2, i);
                comboBox_partNumPerRef.Items.Add(num);
            }
            _bInitControl = true;
            // The red set's SubField holds the list index, so 0 means 2 subfields; the flag keeps
            // the handler from saving during this selection, though it still recomputes.
            comboBox_partNumPerRef.SelectedIndex = (_scanBdProperty.ChipPropey as ChipCFD455JRGBVExtendProperty).RedProperty.SubField;
            _bInitControl = false;
        }

        private void UpdatePatrNumPerRef()
        {
            if (_scanBdProperty == null) return;

            // SubFields holds the count itself, so it is looked up by value; a count not in the
            // list selects 2, and if that changes the selection the handler saves 2 back, since
            // the flag is not set here.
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

        private void SavePartNumPerRef()
        {
            if (_bInitControl) return;
            if (_scanBdProperty == null) return;
            // With no selection, SubFields falls back to 1 and the stored index −1 casts to 255.
            int subFields = 1;
            if (comboBox_partNumPerRef.SelectedIndex != -1)
            {
                subFields = (int)comboBox_partNumPerRef.SelectedItem;
            }
            // The count goes to the board property and its list index to the red set's SubField;
            // both are read back on the next refresh.
            _scanBdProperty.SubFields = subFields;
            (_scanBdProperty.ChipPropey as ChipCFD455JRGBVExtendProperty).RedProperty.SubField = (byte)comboBox_partNumPerRef.SelectedIndex;
        }

        private void SaveGraydepth()
        {
            if (_scanBdProperty == null) return;

            // Same enhancement rule as SaveDateToReg: one level less is written when enhancement
            // is on.
            int grayDepth = checkBox_GrayEhanced.Checked ? (_scanBdProperty.GrayDepth - 1) : _scanBdProperty.GrayDepth;
            (_scanBdProperty.ChipPropey as ChipCFD455JRGBVExtendProperty).GrayDepth =(byte)grayDepth;
        }

        #endregion


        private void checkBox_lowGrayOptimize_CheckedChanged(object sender, EventArgs e)
        {
            (_scanBdProperty.ChipPropey as ChipCFD455JRGBVExtendProperty).VRedProperty.OpenLowGrayOptimize = checkBox_lowGrayOptimize.Checked;
            // The VRed flag is also the source UpdateParameters loads this checkbox from.
            UpdateCapability();
        }
    }
}
