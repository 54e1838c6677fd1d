/*
 * Edits the clock and performance settings of an RT5967 scan board. It takes a ScanBoardProperty
 * and a SenderProperty through write-only setters, fills the DCLK, GCLK, phase and gray-cut lists
 * from them, and writes each user change back into that same ScanBoardProperty object. After most
 * changes it recalculates the load capability through _chipInfo.ScanBdCap, raises CapValueChanged
 * and shows the refresh rate and brightness efficiency. _bInitControl is raised while controls are
 * filled, so the Save methods ignore the change events that filling causes. UpdateParameters and
 * UpdateCapability do nothing until both properties are set.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Nova.Windows.Forms;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ChipDataClass;

using SyveTra.GigabitSystem.UI.NewChip;


namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// RT5967芯片的带负载能力控件类
    /// </summary>
    [System.ComponentModel.Composition.Export(typeof(UC_Capability_Base))]
    public partial class UC_Capability_ChipRT5967 : UC_Capability_Base, ICapabilityUserControl
    {
        #region  表格
        /// <summary>
        /// Shared by every instance because it is static. InitClockControl clears and refills it.
        /// Each row maps a divisor (Value) to the MHz shown in the list (UIValue = 125 / divisor,
        /// one decimal).
        /// </summary>
        private static List<ShiftClockMapTable> stc_ShiftClockUnitCycle = new List<ShiftClockMapTable>();
        /// <summary>
        /// Same mapping for the GCLK list, with divisors 32 down to 12, rebuilt by
        /// InitGclkClockControl.
        /// </summary>
        private static List<ShiftClockMapTable> stc_GCLKlockUnitCycle = new List<ShiftClockMapTable>();
        #endregion
		/// <summary>
		/// Only its Clock is read, by UpdateShiftClock, as the numerator of the fallback text when
		/// DclkUnitCycle has no table row.
		/// </summary>
		private ClockAndPhaseValue _clkAndPhase;

        /// <summary>
        /// Explicit interface implementation that forwards both ways to the base IsUseDSignal.
        /// </summary>
        bool ICapabilityUserControl.IsUseDSignal
        {
            get => base.IsUseDSignal;
            set => base.IsUseDSignal = value;
        }

        /// <summary>
        /// 扫描板属性
        /// </summary>        
        public ScanBoardProperty ScanBdProperty
        {
            // The rest of the class casts ChipPropey to ChipRT5967RGBVExtendProperty, so a default
            // extension is created when it is missing. The refill in UpdateParameters only runs if
            // SenderProperty was set first.
            set
            {
                _scanBdProperty = value;
                if (_scanBdProperty.ChipPropey == null)
                {
                    _scanBdProperty.ChipPropey = new ChipRT5967RGBVExtendProperty();
                }
                uC_CapabilityDecode1.ScanBdProperty = _scanBdProperty;
                UpdateParameters();
                UpdateCapability();
            }
        }

		/// <summary>
		/// Only stored here. Set it before ScanBdProperty so the UpdateParameters call in that
		/// setter uses it.
		/// </summary>
		public ClockAndPhaseValue ClkAndPhase
		{
            set
            {
                _clkAndPhase = value;
            }
            
        }
        

        /// <summary>
        /// 发送卡属性
        /// </summary>        
        public SenderProperty SenderProperty
        {
            // Recalculates capability with the new FieldRate but does not refill the controls.
            set
            {
                _senderProperty = value;
                UpdateCapability();
            }
        }

        /// <summary>
        /// 获取控件的参数是否均合法
        /// </summary>
        public bool IsParametersValidate
        {
            get
            {
                // True only when the base's IsAllParasValid and the decode child's own check both
                // hold.
                return IsAllParasValid() && uC_CapabilityDecode1.IsParametersValidate;
            }
        }

        /// <summary>
        /// 带负载能力控件初始化传入的类，主要用于读取返回值
        /// </summary>
        public SyveTra.GigabitSystem.ChipDataClass.ChipInterface.IScanBoardNewCapability ScanBdCapability
        {
            // The capability object kept by _chipInfo; UpdateCapability refreshes its values.
            get { return _chipInfo.ScanBdCap; }
        }

        /// <summary>
        /// 带负载能力控件初始化传入的类，主要用于读取返回值
        /// </summary>
        private ChipRT5967ScannerCapability _scanBdCapability
        {
            // Same object as ScanBdCapability, typed as ChipRT5967ScannerCapability.
            get { return (ChipRT5967ScannerCapability)_chipInfo.ScanBdCap; }
        }

        private int REFRESH_MULTIPLY;
        /// <summary>
        /// 芯片信息类实例
        /// </summary>
        private ChipRT5967Info _chipInfo = null;

        /// <summary>
        /// 初始化标志
        /// </summary>
        private bool _bInitControl = false;

        /// <summary>
        /// 扫描板设置属性
        /// </summary>
        private ScanBoardProperty _scanBdProperty = null;

        /// <summary>
        /// 发送卡参数
        /// </summary>
        private SenderProperty _senderProperty = null;

        /// <summary>
        /// 带负载能力值改变事件
        /// </summary>
        public event EventHandler CapValueChanged = null;


        /// <summary>
        /// 构造函数
        /// </summary>
        public UC_Capability_ChipRT5967()
        {
            InitializeComponent();            
            ChipType = new ChipType(260);
            _chipInfo = new ChipRT5967Info();

            // The decode child gets the language tables held by the base class.
            uC_CapabilityDecode1.UpdateLanguage(_hsTable, _hsProtocalTable);

            uC_CapabilityDecode1.IsPWMChip = _chipInfo.IsPWMChip;
            // Lets edits in the decode child trigger a capability recalculation here.
            uC_CapabilityDecode1.DecodeValueChanged = OnDecodeValueChanged;

            //reduce control flicking
            DoubleBuffered = true;

        }

        private void OnDecodeValueChanged()
        {
            UpdateCapability();
        }

        /// <summary>
        /// 每次扫描版属性改变，都需要重新设置各个控件的值的范围及大小
        /// 
        /// 为了提高速度，带负载能力所有的控件的大小、值都应该提前获取
        /// </summary>
        public void UpdateParameters()
        {
            // Order matters. The Init methods rebuild item lists that the Update methods then
            // select from, and UpdateShiftClock searches the table that InitClockControl fills.
            // InitGrayCut sets no init flag, so the change handlers it triggers write back and
            // recalculate.
            if (_scanBdProperty != null && _senderProperty != null)
            {
                InitClockControl();
                InitGclkClockControl();
                InitPhaseControl();
                InitGrayCut();
                UpdateShiftClock();
                UpdatePhaseControl();
                UpdateOccupy();
                UpdateGclk();

                uC_CapabilityDecode1.UpdateParameters();
                UpdateCapability();
            }
        }



        /// <summary>
        /// 更新带负载能力，按工程设置 更新数据
        /// </summary>
        public void UpdateCapability()
        {
            if (_scanBdProperty != null && _senderProperty != null)
            {

                // The effective depth is recomputed from the extension's base depth on every call.
                // With enhancement on, base 13 gives 15. This overwrites the ±2 made in the check
                // box handler.
                if (checkBox_grayBetter.Checked)
                {
                    _scanBdProperty.GrayDepth = (byte)(((ChipRT5967RGBVExtendProperty)_scanBdProperty.ChipPropey).GrayDepth+2);
                }
                else
                {
                    _scanBdProperty.GrayDepth = ((ChipRT5967RGBVExtendProperty)_scanBdProperty.ChipPropey).GrayDepth;
                }
                // The capability is recalculated and the event raised before the display fields
                // below are updated.
                _chipInfo.ScanBdCap.UpdateParameters(_scanBdProperty, _senderProperty.FieldRate);

                if (CapValueChanged != null)
                {
                    CapValueChanged(this, new EventArgs());
                }

                // Visual refresh rate is refreshes per frame times field rate, truncated, for
                // example 16 × 60 = 960 Hz.
                textBox_RefreshRate.Text = ((int)(_scanBdProperty.RefNumPerVs * _senderProperty.FieldRate)).ToString();

                // textBox_GrayDepth has the same place and size as numericUpDown_GrayDepth and is
                // higher in z-order. With enhancement on, the read-only effective depth covers the
                // editor.
                textBox_GrayDepth.Visible = this.checkBox_grayBetter.Checked;
                textBox_GrayDepth.Text = _scanBdProperty.GrayDepth.ToString();

                // A negative efficiency shows as 0. For example, 0.8523 is shown as "85.23%".
                float brightH = _chipInfo.ScanBdCap.BrightEfficiency >= 0 ? _chipInfo.ScanBdCap.BrightEfficiency : 0;

                label_BrightEcyValue.Text = (brightH * 100).ToString("f2") + "%";
            }
        }




        /// <summary>
        /// 在页面关闭时，自动保存
        /// </summary>
        public void SaveParameter()
        {
            // Shift clock is saved before duty because SaveOccupy scales by DclkUnitCycle. GCLK
            // rate is saved before GCLK duty for the same reason.
            SaveShiftClock();
            SaveOccupy();
            SavePhase();
            SaveGclkClock();
            SaveGclkOccupy();
            SaveGCLKPhase();

            uC_CapabilityDecode1.SaveParameter();
        }

        #region "控件事件"

        /// <summary>
        /// ShiftClock控件值改变触发重新计算带负载能力，并更新数据解码预览
        /// </summary>
        private void comboBox_ShiftClock_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Unit cycle and phase are written first, then capability is recalculated, then the
            // decode child re-derives its ranges from the new clock.
            SaveShiftClock();
            UpdateCapability();
            uC_CapabilityDecode1.UpdateParamsRange();
        }


        /// <summary>
        /// DCK相位控件值改变触发重新计算带负载能力
        /// </summary>
        private void comboBox_Phase_SelectedIndexChanged(object sender, EventArgs e)
        {
            SavePhase();
            UpdateCapability();
        }


        /// <summary>
        /// DCK占空比选择改变触发
        /// </summary>
        private void comboBox_Occupy_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The list is editable, so both picking and typing save. Neither recalculates
            // capability.
            SaveOccupy();
        }

        /// <summary>
        /// DCK占空比选择改变触发
        /// </summary>
        private void comboBox_Occupy_TextChanged(object sender, EventArgs e)
        {
            SaveOccupy();
        }

        /// <summary>
        /// gclk频率选择
        /// </summary>
        private void comboBox_gclkFreq_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Recalculates because the GCLK rate changed, then repaints the control.
            SaveGclkClock();
            UpdateCapability();
            Refresh();
        }



        /// <summary>
        /// gclk 相位值改变时 
        /// </summary>
        private void numericUpDown_GCLKPhase_ValueChanged(object sender, EventArgs e)
        {
            // Saves only; capability is not recalculated for a GCLK phase change.
            SaveGCLKPhase();
        }


        /// <summary>
        /// GCLK占空比改变事件
        /// </summary>
        private void comboBoxWithTooltip_GCLKOccupy_TextChanged(object sender, EventArgs e)
        {
            // Editable list, so typed text is saved as well as picks.
            SaveGclkOccupy();
        }

        /// <summary>
        /// GCLK占空比改变事件
        /// </summary>
        private void comboBoxWithTooltip_GCLKOccupy_SelectedIndexChanged(object sender, EventArgs e)
        {
            SaveGclkOccupy();
        }



        /// <summary>
        /// 灰度更好开关发生变化
        /// </summary>
        private void checkBox_grayBetter_CheckedChanged(object sender, EventArgs e)
        {
            ((ChipRT5967RGBVExtendProperty)_scanBdProperty.ChipPropey).GrayEnhance = checkBox_grayBetter.Checked;
            // The ±2 keeps the scan board depth in step at once. UpdateCapability then sets it
            // again from the extension's base depth.
            if (checkBox_grayBetter.Checked)
            {
                _scanBdProperty.GrayDepth += 2;
            }
            else
            {
                _scanBdProperty.GrayDepth -= 2;
            }
            UpdateCapability();
        }

        /// <summary>
        /// 灰度下限
        /// </summary>       
        private void numericUpDown_grayLow_ValueChanged(object sender, EventArgs e)
        {
            // Guarded so filling the control does not write back. UpdateCapability still runs and
            // does nothing until both properties are set.
            if (!_bInitControl)
            {
                if (_scanBdProperty != null)
                {
                    ((ChipRT5967RGBVExtendProperty)_scanBdProperty.ChipPropey).GrayDepth = (byte)(numericUpDown_GrayDepth.Value);
                }
            }
            UpdateCapability();

        }

        /// <summary>
        /// 灰阶分切
        /// </summary>             
        private void InitGrayCut()
        {
            // Only two choices, so the stored GrayCut is an index (0 → 32, 1 → 64), read from the
            // red channel. A stored value above 1 makes the SelectedIndex assignment throw.
            comboBox_GaryCut.Items.Clear();

          
            comboBox_GaryCut.Items.Add(32);
            comboBox_GaryCut.Items.Add(64);


            comboBox_GaryCut.SelectedIndex = ((ChipRT5967RGBVExtendProperty)_scanBdProperty.ChipPropey).RedProperty.GrayCut;
            // Fires CheckedChanged only when the value actually changes.
            this.checkBox_grayBetter.Checked = ((ChipRT5967RGBVExtendProperty)_scanBdProperty.ChipPropey).GrayEnhance;
            
            SetNumericUpDownControlValue(this.numericUpDown_GrayDepth, ((ChipRT5967RGBVExtendProperty)_scanBdProperty.ChipPropey).GrayDepth);
        }


        #endregion        

        #region "初始化控件配置"

        /// <summary>
        /// DCK相位初始化, 范围在 0 ~ UnitCycle
        /// </summary>
        private void InitPhaseControl()
        {
            // Items run 0 to DclkUnitCycle − 1, so a selected index equals the phase value.
            // SavePhase and SaveShiftClock rely on this. For example, a cycle of 10 lists "0" to
            // "9".
            if (_scanBdProperty != null)
            {
                comboBox_Phase.Items.Clear();
                for (byte i = 0; i < _scanBdProperty.DclkUnitCycle; i++)
                {
                    comboBox_Phase.Items.Add(i.ToString());
                }
            }
        }

        /// <summary>
        /// DCLK时钟频率
        /// </summary>
        private void InitClockControl()
        {
            this._bInitControl = true;
            if (_scanBdProperty != null)
            {
                byte min = 4;
                byte max = 64;
                comboBox_ShiftClock.Items.Clear();
                stc_ShiftClockUnitCycle.Clear();

                // Divisors go from large to small, so the MHz list ascends. A duplicate rounded
                // value keeps the first (larger) divisor. For example, 64 gives "2.0", and 63 also
                // gives "2.0", so 63 gets no row. UIValue is parsed back from the same string so
                // that SaveShiftClock's exact float comparison matches.
                for (int i = max; i >= min; i--)
                {
                    float f = 125f / i;
                    string tmpF = f.ToString("f1");
                    if (!comboBox_ShiftClock.Items.Contains(tmpF))
                    {
                        comboBox_ShiftClock.Items.Add(tmpF);
                        ShiftClockMapTable tmpShiftClockMap = new ShiftClockMapTable();
                        tmpShiftClockMap.Value = (byte)i;
                        tmpShiftClockMap.UIValue = float.Parse(tmpF);
                        stc_ShiftClockUnitCycle.Add(tmpShiftClockMap);
                    }


                }
            }
            this._bInitControl = false;
        }

        /// <summary>
        /// gclk 时钟频率
        /// </summary>
        private void InitGclkClockControl()
        {
            this._bInitControl = true;
            if (_scanBdProperty != null)
            {
                // Divisors 32..12 round to 21 distinct values, so checkIndex equals the list
                // position. Index 10 is divisor 22, which shows as "5.7".
                int defIndex = 10;
                int checkIndex = 0;
                byte max = 32;
                byte min = 12;

                comboBox_gclkFreq.Items.Clear();
                stc_GCLKlockUnitCycle.Clear();

                for (int i = max; i >= min; i--)
                {
                    float f = 125f / i;
                    string tmpF = f.ToString("f1");
                    if (!comboBox_gclkFreq.Items.Contains(tmpF))
                    {
                        comboBox_gclkFreq.Items.Add(tmpF);
                        ShiftClockMapTable tmpShiftClockMap = new ShiftClockMapTable();
                        tmpShiftClockMap.Value = (byte)i;
                        tmpShiftClockMap.UIValue = float.Parse(tmpF);
                        stc_GCLKlockUnitCycle.Add(tmpShiftClockMap);
                        // A GCLKRate outside 12..32 leaves index 10 selected. Because the init
                        // flag is up, SaveGclkClock ignores that selection and the property keeps
                        // its rate until the user picks.
                        if (_scanBdProperty.GCLKRate == i)
                        {
                            defIndex = checkIndex;
                        }
                    }
                    checkIndex++;
                }
                if (comboBox_gclkFreq.Items.Count > defIndex)
                {
                    comboBox_gclkFreq.SelectedIndex = defIndex;
                }

            }
            this._bInitControl = false;
        }

        /// <summary>
        /// 更新时钟频率
        /// </summary>
        private void UpdateShiftClock()
        {
            byte defValue = _scanBdProperty.DclkUnitCycle;
            int defDltValue = _clkAndPhase.Clock;
            _bInitControl = true;
            if (_scanBdProperty != null)
            {
                bool check = false;

                // A cycle with no row falls back: outside 4..64, or a divisor dropped as a
                // duplicate such as 63.
                for (int i = 0; i < stc_ShiftClockUnitCycle.Count; i++)
                {
                    if (stc_ShiftClockUnitCycle[i].Value == defValue)
                    {
                        comboBox_ShiftClock.Text = stc_ShiftClockUnitCycle[i].UIValue.ToString("f1");
                        check = true;
                        break;
                    }
                }

                if (!check)
                {
                    // Fallback shows Clock divided by the cycle and flags the field invalid. For
                    // example, Clock 125 with cycle 3 gives "41.7".
                    float defT = defDltValue / (float)defValue;
                    comboBox_ShiftClock.Text = defT.ToString("f1");
                    SetParametesValid(SBCapNameType.BCID_DCLKDly, comboBox_ShiftClock, false);
                }
                else
                {
                    SetParametesValid(SBCapNameType.BCID_DCLKDly, comboBox_ShiftClock, true);
                }
            }

            this._bInitControl = false;
        }

        /// <summary>
        /// 更新DCK相位       
        /// </summary>
        /// 
        private void UpdatePhaseControl()
        {
            _bInitControl = true;
            if (_scanBdProperty != null)
            {
                comboBox_Phase.Text = _scanBdProperty.DclkPhase.ToString();
                // The list only holds 0 to cycle − 1, so a stored phase at or above the cycle is
                // flagged invalid.
                if (_scanBdProperty.DclkPhase >= _scanBdProperty.DclkUnitCycle)
                {
                    SetParametesValid(SBCapNameType.BCID_DCLKPhase, comboBox_Phase, false);
                }
                else
                {
                    SetParametesValid(SBCapNameType.BCID_DCLKPhase, comboBox_Phase, true);
                }
            }

            this._bInitControl = false;
        }

        /// <summary>
        /// 更新占空比       
        /// </summary>
        /// 
        private void UpdateOccupy()
        {
            _bInitControl = true;
            if (_scanBdProperty != null)
            {
                int realValue = _scanBdProperty.DclkHighRatio;
                comboBox_Occupy.Text = realValue.ToString();
                // The duty ratio is a percent and is valid only from 25 to 75, matching the list
                // choices.
                if (realValue > 75 || realValue < 25)
                {
                    SetParametesValid(SBCapNameType.BCID_DCLKHigh, comboBox_Occupy, false);
                }
                else
                {
                    SetParametesValid(SBCapNameType.BCID_DCLKHigh, comboBox_Occupy, true);
                }
            }

            this._bInitControl = false;
        }


        /// <summary>
        /// 更新gclk
        /// </summary>
        /// 
        private void UpdateGclk()
        {
            _bInitControl = true;
            if (_scanBdProperty != null)
            {
                int phase = _scanBdProperty.GCLKPhase;
                // Out-of-range phases show as 5. Because the flag is up, SaveGCLKPhase does not
                // write that 5 back.
                if (phase < 0 || phase > 9)
                {
                    phase = 5;
                }
                numericUpDown_GCLKPhase.Value = phase;

                int Duty = _scanBdProperty.GCLKDuty;
                // The stored GCLK duty is in cycles, so it is turned back into a percent of the
                // GCLK rate and snapped to 25, 50 or 75. For example, duty 8 at rate 16 gives 50
                // %. A duty that SaveGclkOccupy stores for one of the three choices reads back as
                // that choice, e.g. 6 at rate 22 (25 %, rounded up) gives 25, not 27 and then 50.
                // A rate of 0 gives a float infinity or NaN before the int cast.
                int occupy = (int)((Duty / (float)_scanBdProperty.GCLKRate) * 100);          
                // Later matches win. At rate 1, duty 0 matches both 25 and 50 (0.25 and 0.5 both
                // round to 0), so 50 is shown.
                foreach (int v in new int[] { 25, 50, 75 })
                {
                    if (Convert.ToByte(((float)v * _scanBdProperty.GCLKRate) / (100)) == Duty)
                    {
                        occupy = v;
                    }
                }
                comboBoxWithTooltip_GCLKOccupy.Text = GetRealValue(occupy).ToString();
            }

            this._bInitControl = false;
        }


        /// <summary>
        /// Snaps to 25, 50 or 75 when within one point, and to 50 otherwise. For example, 74 → 75,
        /// 60 → 50, 23 → 50.
        /// </summary>
        private int GetRealValue(int occupy)
        {
            int v = 50;
            if (occupy > 76 || occupy < 24)
            {
                v = 50;
            }
            if (occupy <= 76 && occupy >= 74)
            {
                v = 75;
            }
            if (occupy <= 51 && occupy >= 49)
            {
                v = 50;
            }
            if (occupy <= 26 && occupy >= 24)
            {
                v = 25;
            }
            return v;
        }
        #endregion

        #region "保存参数"
        /// <summary>
        /// ShiftClock控件移位时钟值保存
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
                        // Parse failure drops to the catch, which flags the field and shows the
                        // message.
                        float showValue = float.Parse(comboBox_ShiftClock.Text);
                        for (int i = 0; i < stc_ShiftClockUnitCycle.Count; i++)
                        {
                            if (stc_ShiftClockUnitCycle[i].UIValue == showValue)
                            {
                                _scanBdProperty.DclkUnitCycle = stc_ShiftClockUnitCycle[i].Value;
                                break;
                            }
                        }

                        // Read before InitPhaseControl clears the items and the selection. Setting
                        // the index below fires the phase handler, which saves and recalculates.
                        int oldPhaseIndex = comboBox_Phase.SelectedIndex;
                        InitPhaseControl();
                        // If the old phase no longer fits, the largest phase is used. For example,
                        // old phase 9 with a new cycle of 5 selects 4.
                        if (oldPhaseIndex < 0 || oldPhaseIndex >= _scanBdProperty.DclkUnitCycle)
                        {
                            comboBox_Phase.SelectedIndex = comboBox_Phase.Items.Count - 1;
                        }
                        else
                        {
                            comboBox_Phase.SelectedIndex = oldPhaseIndex;
                        }
                        _scanBdProperty.DclkPhase = (byte)comboBox_Phase.SelectedIndex;

                        SetParametesValid(SBCapNameType.BCID_DCLKDly, comboBox_ShiftClock, true);
                    }
                }
                catch (Exception ex)
                {
                    SetParametesValid(SBCapNameType.BCID_DCLKDly, comboBox_ShiftClock, false);
                    CustomMessageBox.ShowCustomMessageBox(this.ParentForm, ex.Message);
                }
            }
        }

        /// <summary>
        /// GCLK时钟频率值保存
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
                        // Text matches a UIValue exactly because both come from the same
                        // one-decimal string.
                        float showValue = float.Parse(comboBox_gclkFreq.Text);
                        for (int i = 0; i < stc_GCLKlockUnitCycle.Count; i++)
                        {
                            if (stc_GCLKlockUnitCycle[i].UIValue == showValue)
                            {
                                _scanBdProperty.GCLKRate = stc_GCLKlockUnitCycle[i].Value;
                                break;
                            }
                        }
                    }
                    SetParametesValid(SBCapNameType.BCID_GCLKRate, comboBox_gclkFreq, true);
                }
                catch (Exception ex)
                {
                    SetParametesValid(SBCapNameType.BCID_GCLKRate, comboBox_gclkFreq, false);
                    CustomMessageBox.ShowCustomMessageBox(this.ParentForm, ex.Message);
                }
            }
        }


        /// <summary>
        /// 占空比控件值保存
        /// </summary>
        private void SaveOccupy()
        {
            if (!_bInitControl)
            {
                try
                {
                    float tmpOccupy = 0;
                    // An out-of-range duty is saved as 75; unparsable text saves nothing.
                    if (float.TryParse(comboBox_Occupy.Text, out tmpOccupy))
                    {
                        // An out-of-range duty is flagged invalid but still saved as 75. When the
                        // text does not parse, the duty is flagged invalid and nothing is saved.
                        if (tmpOccupy > 75 || tmpOccupy < 25)
                        {
                            tmpOccupy = 75;
                            SetParametesValid(SBCapNameType.BCID_DCLKHigh, comboBox_Occupy, false);
                        }
                        else
                        {
                            SetParametesValid(SBCapNameType.BCID_DCLKHigh, comboBox_Occupy, true);
                        }
                    }
                    else
                    {
                        SetParametesValid(SBCapNameType.BCID_DCLKHigh, comboBox_Occupy, false);
                        return;
                    }
                    if (_scanBdProperty != null)
                    {
                        _scanBdProperty.DclkHighRatio = (byte)tmpOccupy;

                        // High cycles are the rounded share of the unit cycle, capped at cycle −
                        // 1. Convert.ToByte rounds halves to even. For example, 50% of 10 gives 5,
                        // and 75% of 2 is 1.5 → 2 → capped to 1.
                        byte occupy = Convert.ToByte((tmpOccupy * _scanBdProperty.DclkUnitCycle) / (100));
                        //修改为最大值
                        occupy = (byte)Math.Min(occupy, _scanBdProperty.DclkUnitCycle - 1);
                        _scanBdProperty.DclkHigh = occupy;
                       
                    }
                }
                catch (Exception ex)
                {
                    CustomMessageBox.ShowCustomMessageBox(this.ParentForm, ex.Message);
                }
            }
        }

        /// <summary>
        /// DCK相位值保存
        /// </summary>
        private void SavePhase()
        {
            if (!_bInitControl)
            {
                if (_scanBdProperty != null)
                {
                    // The list index is the phase value, as built by InitPhaseControl.
                    _scanBdProperty.DclkPhase = (byte)(comboBox_Phase.SelectedIndex);
                }
            }
        }


        /// <summary>
        /// gclk相位值保存
        /// </summary>
        private void SaveGCLKPhase()
        {
            if (!_bInitControl)
            {
                if (_scanBdProperty != null)
                {
                    _scanBdProperty.GCLKPhase = (byte)(numericUpDown_GCLKPhase.Value);
                }
            }
        }


        /// <summary>
        /// gclk占空比控件值保存
        /// </summary>
        private void SaveGclkOccupy()
        {
            if (!_bInitControl)
            {
                if (_scanBdProperty != null)
                {
                    float tmpOccupy = 0;
                    // Unparsable text leaves 0, which is flagged invalid and not saved.
                    float.TryParse(comboBoxWithTooltip_GCLKOccupy.Text, out tmpOccupy);

                    if (tmpOccupy > 75 || tmpOccupy < 25)
                    {
                        SetParametesValid(SBCapNameType.BCID_GCLKOccupy, comboBoxWithTooltip_GCLKOccupy, false);
                    }
                    else
                    {
                        SetParametesValid(SBCapNameType.BCID_GCLKOccupy, comboBoxWithTooltip_GCLKOccupy, true);

                        // Duty in GCLK cycles, rounded with halves to even. For example, 50% at
                        // rate 22 gives 11, and 25% gives 5.5 → 6. UpdateGclk maps these back to
                        // the same percent.
                        byte occupy = Convert.ToByte((tmpOccupy * _scanBdProperty.GCLKRate) / (100));
                        _scanBdProperty.GCLKDuty = occupy;
                    }
                }
            }
        }

        #endregion

        /// <summary>
        /// 灰阶分切值改变事件
        /// </summary>
        private void comboBox_GaryCut_SelectedIndexChanged(object sender, EventArgs e)
        {
            ((ChipRT5967RGBVExtendProperty)_scanBdProperty.ChipPropey).RedProperty.GrayCut = (byte)comboBox_GaryCut.SelectedIndex;
            ((ChipRT5967RGBVExtendProperty)_scanBdProperty.ChipPropey).GreenProperty.GrayCut = (byte)comboBox_GaryCut.SelectedIndex;
            ((ChipRT5967RGBVExtendProperty)_scanBdProperty.ChipPropey).BlueProperty.GrayCut = (byte)comboBox_GaryCut.SelectedIndex;
            // The same index was just written to the red, green and blue channels, so one choice
            // drives all three before the recalculation.
            UpdateCapability();
        }
    }
}
