/*
 * An exported capability panel edits the data-clock settings (shift clock frequency, phase, duty
 * ratio) and the gray-clock settings (ratio, P1..P3, line scan gamma) held in a ScanBoardProperty.
 * It shows the refresh rate, gray depth, brightness efficiency and GCLK frequency that follow from
 * them. Assigning ScanBdProperty or SenderProperty runs UpdateParameters, which rebuilds the
 * dropdowns from the property and ends in UpdateCapability; that recomputes ScanBdCap and raises
 * CapValueChanged. User edits flow the other way: handlers write the changed setting into the
 * property, and most then call UpdateCapability. The _bInitControl flag is raised while the code
 * itself sets controls, and an embedded decode control shares the same ScanBoardProperty and calls
 * back when its values change.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Nova.Control;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.UI.NewChip;
using Nova.Windows.Forms;
using System.Linq;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// Exported under the UC_Capability_Base contract, so a MEF container importing that type picks
    /// this panel up.
    /// </summary>
    [System.ComponentModel.Composition.Export(typeof(UC_Capability_Base))]
    public class UC_Capability_ChipSM16609 : UC_Capability_Base, ICapabilityUserControl
    {
        private ScanBoardProperty _scanBdProperty;
        /// <summary>
        /// Supplies ScanBdCap, the capability object recomputed in UpdateCapability, and the PWM
        /// flag handed to the decode control.
        /// </summary>
        private ChipSM16609Info _chipInfo;
        /// <summary>
        /// True while UpdateDClock, UpdatePhase and UpdateOccupy set controls from the property;
        /// the Save methods return early while it is set, so programmatic selections are not
        /// written back into the property.
        /// </summary>
        private bool _bInitControl;
        private bool _flag;
        private SenderProperty _senderProperty;
        /// <summary>
        /// Read only by UpdateDClock, and only when the stored DclkUnitCycle has no entry in
        /// stc_ShiftClockUnitCycle.
        /// </summary>
        private ClockAndPhaseValue _clkAndPhase;

        /// <summary>
        /// Maps each displayed shift clock text, parsed back to float, to the unit cycle that
        /// produced it. It is static, so every instance of the panel shares it, and
        /// InitDClockControl clears and refills it.
        /// </summary>
        private static List<ShiftClockMapTable> stc_ShiftClockUnitCycle = new List<ShiftClockMapTable>(); 

        private static List<ShiftClockMapTable> stc_GCLKlockUnitCycle = new List<ShiftClockMapTable>(); 

        private static List<EliminationModeMapTable> stc_EliminationModeMap = new List<EliminationModeMapTable>();
        /// <summary>
        /// Each row is (ratio, P1, P2, P3) with ratio = P2 / (P1 × P3), e.g. 1.25 = 5 / (4 × 1).
        /// The 24 ratios match, value for value and in order, the lists InitComboBox builds, and
        /// all are multiples of 0.25, which a float holds exactly, so equality lookups by ratio
        /// hit.
        /// </summary>
        private readonly List<Tuple<float, byte, byte, byte>> GclkFreqP = new List<Tuple<float, byte, byte, byte>>()
		{
			new Tuple<float, byte, byte, byte>(0.5f, 2, 1, 1),
			new Tuple<float, byte, byte, byte>(0.75f,4, 3, 1),
			new Tuple<float, byte, byte, byte>(1f, 1, 1, 1),
			new Tuple<float, byte, byte, byte>(1.25f, 4, 5, 1),
			new Tuple<float, byte, byte, byte>(1.5f, 2, 3, 1),
			new Tuple<float, byte, byte, byte>(1.75f, 4, 7, 1),
			new Tuple<float, byte, byte, byte>(2f, 1, 2, 1),
            new Tuple<float, byte, byte, byte>(2.25f, 4, 9, 1),
			new Tuple<float, byte, byte, byte>(2.5f, 2, 5, 1),
			new Tuple<float, byte, byte, byte>(2.75f, 4, 11, 1),
            new Tuple<float, byte, byte, byte>(3f, 1, 3, 1),
            new Tuple<float, byte, byte, byte>(3.25f, 4, 13, 1),
			new Tuple<float, byte, byte, byte>(3.5f, 2, 7, 1),
			new Tuple<float, byte, byte, byte>(3.75f, 4, 15, 1),
            new Tuple<float, byte, byte, byte>(4f, 1, 4, 1),
            new Tuple<float, byte, byte, byte>(4.25f, 4, 17, 1),
			new Tuple<float, byte, byte, byte>(4.5f, 2, 9, 1),
            new Tuple<float, byte, byte, byte>(5f, 1, 5, 1),
			new Tuple<float, byte, byte, byte>(5.5f, 2, 11, 1),
            new Tuple<float, byte, byte, byte>(6f, 1, 6, 1),
            new Tuple<float, byte, byte, byte>(7f, 1, 7, 1),
			new Tuple<float, byte, byte, byte>(8f, 1, 8, 1),
			new Tuple<float, byte, byte, byte>(9f, 1, 9, 1),
			new Tuple<float, byte, byte, byte>(10f, 1, 10, 1),
		};
        /// <summary>
        /// 构造函数
        /// </summary>
        public UC_Capability_ChipSM16609()
        {
            // Must run first: the following lines use uC_CapabilityDecode1, which is created here.
            InitializeComponent();
            ChipType = new ChipType(293);
            _chipInfo = new ChipSM16609Info();
            // Hands the base class language tables to the decode control and registers
            // OnDecodeValueChanged, so its edits recompute the capability here.
            this.uC_CapabilityDecode1.UpdateLanguage(_hsTable, _hsProtocalTable);
            this.uC_CapabilityDecode1.IsPWMChip = _chipInfo.IsPWMChip;
            this.uC_CapabilityDecode1.DecodeValueChanged = OnDecodeValueChanged;
            this.DoubleBuffered = true;
        }

        public IScanBoardNewCapability ScanBdCapability 
        { 
            get 
            {
                return _chipInfo.ScanBdCap;
            } 
        }

        public ScanBoardProperty ScanBdProperty 
        { 
            get 
            {
                return this._scanBdProperty;
            }

            set
            {
                _scanBdProperty = value;
                // The decode control works on the same ScanBoardProperty instance, so it receives
                // it before the dropdowns are rebuilt.
                uC_CapabilityDecode1.ScanBdProperty = _scanBdProperty;
                UpdateParameters();
                UpdateCapability();
            }
        }
        
        public SenderProperty SenderProperty
        {
            set
            {
                // UpdateCapability does nothing until both this and ScanBdProperty are set, so
                // either order of assignment works; the second one fills the read-only fields.
                _senderProperty = value;
                UpdateParameters();
                UpdateCapability();
            }
        }

        public ClockAndPhaseValue ClkAndPhase
        {
            set
            {
                // Only stored; nothing is recalculated here.
                _clkAndPhase = value;
            }
        }

		/// <summary>
		/// 查询参数有效性(所有 包括译码芯片)
		/// </summary>
		public bool IsParametersValidate
		{
			get
			{
				// Valid only when the base class check IsAllParasValid and the decode control's
				// own check both pass.
				return (IsAllParasValid() && uC_CapabilityDecode1.IsParametersValidate);
			}
        }

        /// <summary>
        /// 表中值有更新事件
        /// </summary>
        public event System.EventHandler CapValueChanged;

        /// <summary>
        /// 译码芯片相关的得到的能力值有更新
        /// </summary>
        void OnDecodeValueChanged()
        {
            UpdateCapability();
        }

        public void SaveParameter()
        {
            // Order matters: SaveShiftClock sets DclkUnitCycle and rebuilds the phase list, and
            // SaveOccupy then derives DclkHigh from that unit cycle. Each Save returns early while
            // _bInitControl is set.
            SaveShiftClock();
            SavePhase();
            SaveOccupy();
            this.uC_CapabilityDecode1.SaveParameter();

        }

        /// <summary>
        /// 读取分频系数的相关性能参数，更新界面控件
        /// </summary>
		public void UpdateParameters()
		{			
            // The shift clock list must exist before UpdateDClock looks the stored unit cycle up
            // in it, and the phase list is sized from DclkUnitCycle before UpdatePhase selects a
            // value.
            InitDClockControl();
            InitPhaseControl();
			UpdateDClock();
            UpdatePhase();
            UpdateOccupy();
            // Both ratio lists are rebuilt only when a shift clock item is selected, which
            // UpdateDClock has just done if the unit cycle was found.
            InitComboBox(this.comboBox_GclkRreqR);
            InitComboBox(this.comboBox_SubField);
            InitLineScanGamma();
            InitCustomGclkFreqP();
            // Shows the ratio given by the stored P1..P3; the custom controls' visibility was set
            // on the line above.
            UpdateCustomGclkFreqP();

            uC_CapabilityDecode1.UpdateParameters();

            UpdateCapability();
        }

        public void UpdateCapability()
        {
            // Both properties are required; until then the read-only fields keep their previous
            // text.
            if ((null != _scanBdProperty) && (null != _senderProperty))
            {
                // ScanBdCap is recomputed first, because the event handlers and the efficiency
                // shown below read from it.
                _chipInfo.ScanBdCap.UpdateParameters(_scanBdProperty, _senderProperty.FieldRate);
                if (null != CapValueChanged)
                {
                    // Raised before the fields below refresh and before GCLKRate is written back
                    // into the property.
                    CapValueChanged(this, new EventArgs());
                }
                //RefreshRate
                int nUiValue = (int)(_scanBdProperty.RefNumPerVs * _senderProperty.FieldRate);
                // Refresh rate = RefNumPerVs × FieldRate cast to int, e.g. 16 × 60 = 960.
                textBox_RefreshRate.Text = nUiValue.ToString();

                if (comboBox_ShiftClock.SelectedItem != null && comboBox_GclkRreqR.SelectedItem != null)
                {
                    // GCLK frequency = displayed shift clock × selected ratio. The shift clock is
                    // the rounded one-decimal text, not 125 / unit cycle: unit cycle 8 gives
                    // 15.625, shown as 15.6, so ratio 1.5 gives 23.4.
                    float gclkFreq = Convert.ToSingle(comboBox_ShiftClock.SelectedItem.ToString()) * Convert.ToSingle(comboBox_GclkRreqR.SelectedItem.ToString());
                    textBox_GclkFreq.Text = gclkFreq.ToString("f1");
                    // Convert.ToByte rounds to nearest, ties to even: 125 / 23.4 ≈ 5.34 stores 5.
                    // The smallest listed pair, 2.0 × 0.5 = 1.0, gives 125, which still fits a
                    // byte.
                    _scanBdProperty.GCLKRate = Convert.ToByte(125 / gclkFreq);
                }

            
                //GrayDepth
                //设置灰度级数
                nUiValue = _scanBdProperty.GrayDepth;
                textBox_GrayDepth.Text = nUiValue.ToString();

                //亮度有效率
                float fUiValue = _chipInfo.ScanBdCap.BrightEfficiency >= 0 ? _chipInfo.ScanBdCap.BrightEfficiency : 0;
                // A negative efficiency is shown as 0; 0.8734 shows as 87.34%.
                lb_BrightEcyValue.Text = (fUiValue * 100).ToString("f2") + "%";
                
                // Flags the shift clock when TotalUnitNum is below ShiftUnitNum + 8: ShiftUnitNum
                // 100 fails with 107 and passes with 108.
                if (_scanBdProperty.TotalUnitNum < _scanBdProperty.ShiftUnitNum + 8)
                {
                    SetParametesValid(SBCapNameType.eDClockCapNameType, comboBox_ShiftClock, false);
                }
                else
                {
                    SetParametesValid(SBCapNameType.eDClockCapNameType, comboBox_ShiftClock, true);
                }
            }
        }

        #region DClock和Phase相关函数
        /// <summary>
        /// 初始化DClk频率
        /// </summary>
        private void InitDClockControl()
        {
            if (null != _scanBdProperty)
            {
                // Unit cycles 64 down to 4 give shift clocks from 125/64 to 125/4.
                byte minUnitCycle = 4; 
                int maxUnitCycle = 64;//可以是小于DClkControl的值。
                // 根据unitCycle的大小调整CB_DClock下拉框中的ClockFres的个数
                this.comboBox_ShiftClock.Items.Clear();
                stc_ShiftClockUnitCycle.Clear();
                // Iterating from the largest unit cycle means that when several divisors round to
                // the same one-decimal text, only the largest keeps an entry. 125/64, 125/63,
                // 125/62 and 125/61 all show "2.0", so "2.0" maps to 64 and 61 to 63 get no entry.
                // Items run from low to high frequency.
                for (int i = maxUnitCycle; i >= minUnitCycle; i--)
                {
                    float f = 125 / (float)i;
                    string uiValue = f.ToString("f1");

                    if (!this.comboBox_ShiftClock.Items.Contains(uiValue))
                    {
                        this.comboBox_ShiftClock.Items.Add(uiValue);
                        ShiftClockMapTable smt = new ShiftClockMapTable();
                        smt.Value = (byte)i;
                        // Parsed from the same text shown in the list, so SaveShiftClock's
                        // float.Parse of the selected text compares exactly equal to it.
                        smt.UIValue = float.Parse(uiValue);
                        stc_ShiftClockUnitCycle.Add(smt);
                    }
                }
            }
        }

        /// <summary>
        /// 更新DClk分频系数
        /// </summary>
        private void UpdateDClock()
        {
            // Setting comboBox_ShiftClock.Text below fires cb_ShiftClock_SelectedIndexChanged; the
            // flag stops SaveShiftClock from writing back, while UpdateCapability and the decode
            // range update still run.
            _bInitControl = true;
            if (null != _scanBdProperty)
            {
				//直接根据发送卡界面配置的时钟计算得出	
                bool isFind = false;
                for (int i = 0; i < stc_ShiftClockUnitCycle.Count; i++)
                {
                    if (stc_ShiftClockUnitCycle[i].Value == this._scanBdProperty.DclkUnitCycle)
                    {
                        comboBox_ShiftClock.Text = stc_ShiftClockUnitCycle[i].UIValue.ToString("f1");
                        isFind = true;
                        break;
                    }
                }
                
                // Unit cycles with no entry, such as 63 or anything outside 4 to 64, land here.
                // The text is computed from _clkAndPhase.Clock instead of 125 and the control is
                // flagged, so _clkAndPhase must already be set when this branch runs.
                if (!isFind)
                { 
                    float f = (float)_clkAndPhase.Clock / _scanBdProperty.DclkUnitCycle;
                    comboBox_ShiftClock.Text = f.ToString("f1");
                    SetParametesValid(SBCapNameType.eDClockCapNameType, comboBox_ShiftClock, false);
                }
                else
                {
                    SetParametesValid(SBCapNameType.eDClockCapNameType, comboBox_ShiftClock, true);
                }
            }
            _bInitControl = false;
        }

        /// <summary>
        /// 报文时钟脉宽的设置
        /// </summary>
        private void cb_ShiftClock_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // The unit cycle is written first so that UpdateCapability and the decode control's
            // range update both see it.
            SaveShiftClock();
            UpdateCapability();
            uC_CapabilityDecode1.UpdateParamsRange();
        }
        private void SaveShiftClock()
        {
            if (!_bInitControl)
            {
                try
                {
                    // With no item selected, nothing is written.
                    if (this.comboBox_ShiftClock.SelectedIndex == -1)
                    {
                        return;
                    }

                    if (null != _scanBdProperty)
                    {
                          
                        #region DClock相关参数
                        float f = float.Parse(comboBox_ShiftClock.Text);
                        // When no entry matches, the unit cycle stays as it was, but the phase
                        // list is still rebuilt below.
                        for (int i = 0; i < stc_ShiftClockUnitCycle.Count; i++)
                        {
                            if (stc_ShiftClockUnitCycle[i].UIValue == f)
                            {
                                _scanBdProperty.DclkUnitCycle = stc_ShiftClockUnitCycle[i].Value;
                                break;
                            }
                        }

                        int nIndex = this.comboBox_Phase.SelectedIndex;//为了保证相位只有在调整相关的
                        this.InitPhaseControl();//报文时钟分频系数相关联，所
                        //以当报文时钟分频系数变化时，要重新设置相位的下拉列
                        //表，但这样也有可能对相位值产生改变，所以要在后面的
                        //代码在修改回原来的值
                        //当相位变更前的值超出其取值范围时，相位变成最大值
                        if (nIndex >= _scanBdProperty.DclkUnitCycle)
                        {
                            // Example: phase 10 with a new unit cycle of 8 leaves items 0 to 7, so
                            // 7 is selected.
                            this.comboBox_Phase.SelectedIndex = this.comboBox_Phase.Items.Count - 1;
                        }
                        else//相位变更前的值没有超出其取值范围 ，把Phase设回原来的值
                        {
                            this.comboBox_Phase.SelectedIndex = nIndex;
                        }

                        // Setting SelectedIndex above can fire cb_Phase_SelectedIndexChanged,
                        // which saves and recalculates; this line stores the final phase in any
                        // case.
                        _scanBdProperty.DclkPhase = (byte)this.comboBox_Phase.SelectedIndex;
                        #endregion
                        SetParametesValid(SBCapNameType.eDClockCapNameType, comboBox_ShiftClock, true);
                    }
                }
                catch (Exception ex)
                {
                    // Any exception flags the shift clock and shows its message; nothing is
                    // rethrown.
                    SetParametesValid(SBCapNameType.eDClockCapNameType, comboBox_ShiftClock, false);
                    CustomMessageBox.ShowCustomMessageBox(ParentForm, ex.Message);
                }
            }
        }

        /// <summary>
        /// 初始化报文时钟的相位下拉框
        /// </summary>
        private void InitPhaseControl()
        {
            if (null != _scanBdProperty)
            {
                // Clearing drops the current selection, which is why SaveShiftClock saves the
                // phase index before calling this.
                this.comboBox_Phase.Items.Clear();
                // One item per phase from 0 to DclkUnitCycle − 1, so an item's index equals its
                // phase value; a unit cycle of 0 leaves the list empty.
                for (byte i = 0; i < _scanBdProperty.DclkUnitCycle; i++)
                {
                    this.comboBox_Phase.Items.Add(i.ToString());
                }
            }
        }

        /// <summary>
        /// 更新报文时相位值
        /// </summary>
        private void UpdatePhase()
        {
            _bInitControl = true;
            if (null != _scanBdProperty)
            {
                comboBox_Phase.Text = _scanBdProperty.DclkPhase.ToString();
                // A stored phase at or above the unit cycle has no item in the list (phase 9 with
                // unit cycle 8), so it is flagged rather than changed.
                if (_scanBdProperty.DclkPhase >= _scanBdProperty.DclkUnitCycle)
                {
                    SetParametesValid(SBCapNameType.ePhaseNameType, comboBox_Phase, false); 
                }
                else
                {
                    SetParametesValid(SBCapNameType.ePhaseNameType, comboBox_Phase, true); 
                }
            }
            _bInitControl = false;
        }

        
        
        /// <summary>
        /// 报文时钟相位的设置
        /// </summary>
        private void cb_Phase_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            SavePhase();
            UpdateCapability();
        }
        private void SavePhase()
        {
            if (!_bInitControl && (null != _scanBdProperty))
            {
                // Relies on item index equalling phase value, as InitPhaseControl builds the list.
                _scanBdProperty.DclkPhase = (byte)(this.comboBox_Phase.SelectedIndex);
            }
        }
        #endregion

        #region 占空比相关函数
        /// <summary>
        /// 更新报文时钟的占空比
        /// </summary>
        private void UpdateOccupy()
        {
            _bInitControl = true;
            if (null != _scanBdProperty)
            {
                // The stored ratio is shown as it is; a value outside 25 to 75 inclusive is
                // flagged but not corrected here.
                int nUiValue = _scanBdProperty.DclkHighRatio;

                comboBox_Occupy.Text = nUiValue.ToString();
                if ((nUiValue > 75) || (nUiValue < 25))
                {
                    SetParametesValid(SBCapNameType.eOccupyNameType, comboBox_Occupy, false); 
                }
                else
                {
                    SetParametesValid(SBCapNameType.eOccupyNameType, comboBox_Occupy, true); 
                }
            }
            _bInitControl = false;
        }

        /// <summary>
        /// 报文时钟占空比设置变化
        /// </summary>
        private void cb_Occupy_TextChanged(object sender, System.EventArgs e)
        {
            // comboBox_Occupy accepts typed text, so text changes go through the same save path as
            // picking an item.
            cb_Occupy_SelectedIndexChanged(null, null);
        }
        private void cb_Occupy_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            SaveOccupy();
            UpdateCapability();
        }
        private void SaveOccupy()
        {
            if (!_bInitControl)
            {
                try
                {
                    float fUiValue = 0;

                    if (float.TryParse(comboBox_Occupy.Text, out fUiValue))
                    {
                        // A typed value outside 25 to 75 is stored as 75 and the control is marked
                        // invalid; text that does not parse is marked invalid and nothing is stored.
                        if ((fUiValue > 75) || (fUiValue < 25))
                        {
                            fUiValue = 75;
                            SetParametesValid(SBCapNameType.eOccupyNameType, comboBox_Occupy, false);
                        }
                        else
                        {
                            SetParametesValid(SBCapNameType.eOccupyNameType, comboBox_Occupy, true);
                        }
                    }
                    else
                    {
                        SetParametesValid(SBCapNameType.eOccupyNameType, comboBox_Occupy, false);
                        return;
                    }

                    if (null != _scanBdProperty)
                    {
                        // DclkHighRatio keeps the value truncated to a byte (50.6 becomes 50),
                        // while DclkHigh below uses the untruncated value.
                        _scanBdProperty.DclkHighRatio = (byte)fUiValue;
                        // DclkHigh = ratio × unit cycle / 100, rounded to nearest with ties to
                        // even and capped at unit cycle − 1. 50% of 8 gives 4; 75% of 2 gives 1.5,
                        // which rounds to 2 and is capped to 1.
                        byte tmp1 = Convert.ToByte(fUiValue * _scanBdProperty.DclkUnitCycle / 100f);
                        tmp1 = (byte)Math.Min(tmp1, _scanBdProperty.DclkUnitCycle - 1);
                        _scanBdProperty.DclkHigh = tmp1;
                    }
                    
                }
                catch (Exception ex)
                {
                    // The error is only shown; validity flags keep their last state.
                    CustomMessageBox.ShowCustomMessageBox(ParentForm, ex.Message);
                }
            }
        }
        
        /// <summary>
        /// 报文时钟占空比的数据有效性检测
        /// </summary>
        private void cb_Occupy_Validating(object sender, CancelEventArgs e)
        {
            // Runs when focus leaves comboBox_Occupy. SaveOccupy accepts any number, but this
            // check requires an integer from 25 to 75 and otherwise cancels the focus change,
            // keeping the user in the box.
            int nUiValue = 0;
            if (!int.TryParse(this.comboBox_Occupy.Text, out nUiValue))
            {
                e.Cancel = true;
                string strCustom = "";
                // The message comes from the language table by key, with built-in text used when
                // the key is missing.
                if (!CustomTransform.GetLanguageString("OccupyMustBeInt", _hsTable, out strCustom))
                {
                    strCustom = "占空比必须为整数！";
                }
                CustomMessageBox.ShowCustomMessageBox(
                    this.ParentForm, strCustom, "",  MessageBoxButtons.OK, MessageBoxIconType.Warning);
                return;
            }
            else
            {
                if ((nUiValue < 25)
                        || (nUiValue > 75))
                {
                    e.Cancel = true;
                    string strCustom = "";
                    if (!CustomTransform.GetLanguageString("OccupyMustBe20T75", _hsTable, out strCustom))
                    {
                        strCustom = "占空比必须在25-75之间！";
                    }
                    CustomMessageBox.ShowCustomMessageBox(
                        this.ParentForm, strCustom, "", MessageBoxButtons.OK, MessageBoxIconType.Warning);
                    return;
                }
            }
        }
        #endregion

        #region 行扫灰阶
        /// <summary>
        /// This list and comboBox_SubField hold the same ratios and mirror each other's selection.
        /// Setting the other's index fires its handler, which sets this one to the index it already
        /// has, so the mirroring stops there.
        /// </summary>
        private void comboBox_GclkRreqR_SelectedIndexChanged(object sender, System.EventArgs e)
		{
            comboBox_SubField.SelectedIndex = comboBox_SubField.Items.IndexOf(Convert.ToSingle(comboBox_GclkRreqR.SelectedItem));//0.75设为int就为0，设为0.75对了

            // In custom mode, P1..P3 in the property are left alone; otherwise they follow the
            // selected ratio.
            if (checkBox_Custom.Checked == false)
            {
                GetNMDByR();
            }

			UpdateCapability();
		}

        private void comboBox_SubField_SelectedIndexChanged(object sender, System.EventArgs e)
		{
            comboBox_GclkRreqR.SelectedIndex = comboBox_GclkRreqR.Items.IndexOf(Convert.ToSingle(comboBox_SubField.SelectedItem));//0.75设为int就为0，设为0.75对了

            if (checkBox_Custom.Checked == false)
            {
                GetNMDByR();
            }

            UpdateCapability();
		}
        /// <summary>
		/// 初始化行扫Gamma
		/// </summary>
		private void InitLineScanGamma()
		{
			if (null == _scanBdProperty)
			{
				return;
			}
			// When ChipPropey is not a ChipSM16609RGBVExtendProperty, a fresh default instance
			// supplies the value shown; it is not attached to the property.
			ChipSM16609RGBVExtendProperty lineScanxtProp = new ChipSM16609RGBVExtendProperty();
			ChipSM16609RGBVExtendProperty ccprori = (_scanBdProperty.ChipPropey as ChipSM16609RGBVExtendProperty);
			if (null != ccprori)
			{
				lineScanxtProp = ccprori;
			}
			SetNumericUpDownControlValue(this.numericUpDown_LineScanGamma, lineScanxtProp.LineScanGamma);

		}

        /// <summary>
        /// Writes straight into the extend property; the control's maximum of 255 keeps the value
        /// within a byte.
        /// </summary>
        private void numericUpDown_LineScanGamma_ValueChanged(object sender, EventArgs e)
        {
            (_scanBdProperty.ChipPropey as ChipSM16609RGBVExtendProperty).LineScanGamma = (byte)this.numericUpDown_LineScanGamma.Value;
            UpdateCapability();
        }

        /// <summary>
        /// Rebuilds the list only when a shift clock is selected: 0.5 to 4.5 in steps of 0.25 (17
        /// items), then 5, 5.5 and 6, then 7 to 10, the same 24 ratios as GclkFreqP. Items are
        /// boxed floats, so lookups elsewhere convert to float before IndexOf.
        /// </summary>
        private void InitComboBox(ComboBox comboBox)
        {
            if (comboBox_ShiftClock.Items != null && comboBox_ShiftClock.SelectedIndex > -1)
            {
                float clk = float.Parse(comboBox_ShiftClock.Text);

                if (comboBox.Items != null) { comboBox.Items.Clear(); }

                float tempN;
                for (int i = 0; i < 17; i++)
                {
                    tempN = 0.5f + i * 0.25f;
                    comboBox.Items.Add(tempN);
                }
                for (int i = 0; i < 3; i++)
                {
                    tempN = 5 + i * 0.5f;
                    comboBox.Items.Add(tempN);
                }
                for (int i = 0; i < 4; i++)
                {
                    tempN = 7 + i;
                    comboBox.Items.Add(tempN);
                }
            }
            // Called even when the list was not rebuilt, to select the ratio matching the stored
            // P1..P3.
            UpdateRByNMD(comboBox);
        }
        private void UpdateRByNMD(ComboBox comboBox)
        {
            if (comboBox_ShiftClock.Items != null && comboBox_ShiftClock.SelectedIndex > -1)
            {
                float clk = float.Parse(comboBox_ShiftClock.Text);
                if (comboBox.Items != null)
                {
                    Tuple<float, byte, byte, byte> findValue = null;
                    ChipSM16609RGBVExtendProperty gclkFreqP = _scanBdProperty.ChipPropey as ChipSM16609RGBVExtendProperty;
                    if (null != gclkFreqP)
                    {
                        // The row whose P1, P2 and P3 equal the stored values gives the ratio to
                        // select; stored (2, 3, 1) selects 1.5.
                        findValue = GclkFreqP.FirstOrDefault(x => x.Item2 == gclkFreqP.GclkFreqP1 && x.Item3 == gclkFreqP.GclkFreqP2 && x.Item4 == gclkFreqP.GclkFreqP3);
                        if (findValue != null)
                        {
                            comboBox.SelectedIndex = comboBox.Items.IndexOf(findValue.Item1);//找到等于文本框的这个刷新率的下拉框的索引
                        }
                        else
                        {

                            // Stored values with no matching row fall back to the first ratio,
                            // 0.5; outside custom mode its (2, 1, 1) is then written into the
                            // property.
                            comboBox.SelectedIndex = 0;

                            if (checkBox_Custom.Checked == false)
                            {
                                GetNMDByR();
                            }


                        }

                    }
                }
            }
        }
        /// <summary>
        /// Copies P1, P2 and P3 from the row for the ratio shown in comboBox_GclkRreqR into the
        /// extend property. Nothing is written when no row matches or ChipPropey is another type.
        /// Both dropdowns need a selection, since float.Parse throws on empty text.
        /// </summary>
        private void GetNMDByR()
        {
            float clk = float.Parse(comboBox_ShiftClock.Text);
            Tuple<float, byte, byte, byte> findValue = null;

            //找到NMD值
            findValue = GclkFreqP.FirstOrDefault(x => x.Item1 == float.Parse(this.comboBox_GclkRreqR.Text));//找到等于文本框的这个刷新率的多级

            ChipSM16609RGBVExtendProperty gclkFreqP = _scanBdProperty.ChipPropey as ChipSM16609RGBVExtendProperty;
            if (null != gclkFreqP)
            {
                ChipSM16609RGBVExtendProperty xtProp = gclkFreqP;
                if (findValue != null)
                {
                    xtProp.GclkFreqP1 = findValue.Item2;
                    xtProp.GclkFreqP2 = findValue.Item3;
                    xtProp.GclkFreqP3 = findValue.Item4;
                }
            }
        }
        #region Gclk自定义统一切换
        #region 自定义
        private void InitCustomGclkFreqP()
		{
			// The custom caption and text box are visible only in custom mode.
			checkBox_FrequencyCoefficient.Visible = checkBox_Custom.Checked;
            textBox_CustomGclkRreqP.Visible = checkBox_Custom.Checked;
        }
		private void checkBox_GclkRreqP_CheckedChanged(object sender, System.EventArgs e)
		{
			// Custom mode disables both ratio dropdowns, so their handlers cannot overwrite
			// P1..P3, and shows the ratio those values give. Leaving custom mode does not rewrite
			// P1..P3; they change again only when a ratio is picked.
			if (checkBox_Custom.Checked)
			{
                checkBox_FrequencyCoefficient.Visible = true;
                textBox_CustomGclkRreqP.Visible = true;
                comboBox_GclkRreqR.Enabled = false;
                comboBox_SubField.Enabled = false;
                UpdateCustomGclkFreqP();
			}
			else
			{
                checkBox_FrequencyCoefficient.Visible = false;
                textBox_CustomGclkRreqP.Visible = false;
                comboBox_GclkRreqR.Enabled = true;
                comboBox_SubField.Enabled = true;
            }
		}

        #endregion
        private void UpdateCustomGclkFreqP()
        {
            if (null == _scanBdProperty)
            {
                return;
            }
            ChipSM16609RGBVExtendProperty gclkFreqP = _scanBdProperty.ChipPropey as ChipSM16609RGBVExtendProperty;

            // Same relation the GclkFreqP rows follow: (4, 7, 1) gives 1.75. P2 is cast to float,
            // so a zero P1 or P3 yields Infinity, or NaN when P2 is also 0, rather than an
            // exception.
            float GclkFreq = (float)gclkFreqP.GclkFreqP2 / (gclkFreqP.GclkFreqP1 * gclkFreqP.GclkFreqP3);
            textBox_CustomGclkRreqP.Text = GclkFreq.ToString();
        }
        #endregion
        #endregion
        #region 芯片窗口UI特有代码
        /// <summary>
        /// Disposes the designer's component container, which owns toolTip1, before the base class
        /// disposal.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        #endregion

        #region 自动生成代码

        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components;

        #region Windows 窗体设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.groupBox_PerformanceParameter = new System.Windows.Forms.GroupBox();
            this.numericUpDown_LineScanGamma = new System.Windows.Forms.NumericUpDown();
            this.label_Multiply4 = new System.Windows.Forms.Label();
            this.label_lineGrayLeve = new System.Windows.Forms.Label();
            this.label_lineMultiple50 = new System.Windows.Forms.Label();
            this.comboBox_SubField = new Nova.Control.ComboBoxWithTooltip();
            this.lb_MHZ = new System.Windows.Forms.Label();
            this.lb_HZ = new System.Windows.Forms.Label();
            this.lb_OccupyPercent = new System.Windows.Forms.Label();
            this.lb_GCLKMHZ = new System.Windows.Forms.Label();
            this.label_LEDRefreshRate50 = new System.Windows.Forms.Label();
            this.label_GrayScale50 = new System.Windows.Forms.Label();
            this.label_BrightEfficiency50 = new System.Windows.Forms.Label();
            this.label_gclkFreq50 = new System.Windows.Forms.Label();
            this.groupBox_GrayClock = new System.Windows.Forms.GroupBox();
            this.checkBox_FrequencyCoefficient = new System.Windows.Forms.Label();
            this.textBox_CustomGclkRreqP = new System.Windows.Forms.TextBox();
            this.checkBox_Custom = new System.Windows.Forms.CheckBox();
            this.comboBox_GclkRreqR = new Nova.Control.ComboBoxWithTooltip();
            this.label_ICLKDIVNum = new System.Windows.Forms.Label();
            this.comboBox_Occupy = new Nova.Control.ComboBoxWithTooltip();
            this.comboBox_Phase = new Nova.Control.ComboBoxWithTooltip();
            this.comboBox_ShiftClock = new Nova.Control.ComboBoxWithTooltip();
            this.label_ShiftClock50 = new System.Windows.Forms.Label();
            this.label_Occupy50 = new System.Windows.Forms.Label();
            this.label_Phase50 = new System.Windows.Forms.Label();
            this.groupBox_DataClock = new System.Windows.Forms.GroupBox();
            this.uC_CapabilityDecode1 = new SyveTra.GigabitSystem.UI.NewChip.UC_CapabilityDecode();
            this.textBox_RefreshRate = new System.Windows.Forms.TextBox();
            this.lb_BrightEcyValue = new System.Windows.Forms.Label();
            this.textBox_GrayDepth = new System.Windows.Forms.TextBox();
            this.textBox_GclkFreq = new System.Windows.Forms.TextBox();
            this.groupBox_PerformanceParameter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LineScanGamma)).BeginInit();
            this.groupBox_GrayClock.SuspendLayout();
            this.groupBox_DataClock.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox_PerformanceParameter
            // 
            this.groupBox_PerformanceParameter.Controls.Add(this.numericUpDown_LineScanGamma);
            this.groupBox_PerformanceParameter.Controls.Add(this.label_Multiply4);
            this.groupBox_PerformanceParameter.Controls.Add(this.label_lineGrayLeve);
            this.groupBox_PerformanceParameter.Controls.Add(this.label_lineMultiple50);
            this.groupBox_PerformanceParameter.Controls.Add(this.textBox_GrayDepth);
            this.groupBox_PerformanceParameter.Controls.Add(this.comboBox_SubField);
            this.groupBox_PerformanceParameter.Controls.Add(this.textBox_RefreshRate);
            this.groupBox_PerformanceParameter.Controls.Add(this.lb_BrightEcyValue);
            this.groupBox_PerformanceParameter.Controls.Add(this.lb_HZ);
            this.groupBox_PerformanceParameter.Controls.Add(this.label_LEDRefreshRate50);
            this.groupBox_PerformanceParameter.Controls.Add(this.label_GrayScale50);
            this.groupBox_PerformanceParameter.Controls.Add(this.label_BrightEfficiency50);
            this.groupBox_PerformanceParameter.Location = new System.Drawing.Point(11, 113);
            this.groupBox_PerformanceParameter.Name = "groupBox_PerformanceParameter";
            this.groupBox_PerformanceParameter.Size = new System.Drawing.Size(382, 158);
            this.groupBox_PerformanceParameter.TabIndex = 348;
            this.groupBox_PerformanceParameter.TabStop = false;
            this.groupBox_PerformanceParameter.Text = "性能参数";
            // 
            // numericUpDown_LineScanGamma
            // 
            this.numericUpDown_LineScanGamma.Location = new System.Drawing.Point(201, 129);
            this.numericUpDown_LineScanGamma.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numericUpDown_LineScanGamma.Name = "numericUpDown_LineScanGamma";
            this.numericUpDown_LineScanGamma.Size = new System.Drawing.Size(82, 21);
            this.numericUpDown_LineScanGamma.TabIndex = 279;
            this.numericUpDown_LineScanGamma.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_LineScanGamma.ValueChanged += new System.EventHandler(this.numericUpDown_LineScanGamma_ValueChanged);
            // 
            // label_Multiply4
            // 
            this.label_Multiply4.AutoEllipsis = true;
            this.label_Multiply4.Location = new System.Drawing.Point(289, 132);
            this.label_Multiply4.Name = "label_Multiply4";
            this.label_Multiply4.Size = new System.Drawing.Size(55, 20);
            this.label_Multiply4.TabIndex = 280;
            this.label_Multiply4.Text = "x 4";
            // 
            // label_lineGrayLeve
            // 
            this.label_lineGrayLeve.AutoEllipsis = true;
            this.label_lineGrayLeve.Location = new System.Drawing.Point(10, 131);
            this.label_lineGrayLeve.Name = "label_lineGrayLeve";
            this.label_lineGrayLeve.Size = new System.Drawing.Size(139, 20);
            this.label_lineGrayLeve.TabIndex = 281;
            this.label_lineGrayLeve.Text = "行扫灰阶：";
            // 
            // label_lineMultiple50
            // 
            this.label_lineMultiple50.AutoEllipsis = true;
            this.label_lineMultiple50.Location = new System.Drawing.Point(10, 69);
            this.label_lineMultiple50.Name = "label_lineMultiple50";
            this.label_lineMultiple50.Size = new System.Drawing.Size(89, 20);
            this.label_lineMultiple50.TabIndex = 156;
            this.label_lineMultiple50.Text = "刷新倍率:";
            this.label_lineMultiple50.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBox_GrayDepth
            // 
            this.textBox_GrayDepth.Enabled = false;
            this.textBox_GrayDepth.Location = new System.Drawing.Point(201, 43);
            this.textBox_GrayDepth.Name = "textBox_GrayDepth";
            this.textBox_GrayDepth.Size = new System.Drawing.Size(82, 21);
            this.textBox_GrayDepth.TabIndex = 146;
            // 
            // comboBox_SubField
            // 
            this.comboBox_SubField.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_SubField.FormattingEnabled = true;
            this.comboBox_SubField.Location = new System.Drawing.Point(201, 70);
            this.comboBox_SubField.Name = "comboBox_SubField";
            this.comboBox_SubField.Size = new System.Drawing.Size(82, 20);
            this.comboBox_SubField.TabIndex = 155;
            this.comboBox_SubField.SelectedIndexChanged += new System.EventHandler(this.comboBox_SubField_SelectedIndexChanged);
            // 
            // textBox_RefreshRate
            // 
            this.textBox_RefreshRate.Enabled = false;
            this.textBox_RefreshRate.Location = new System.Drawing.Point(201, 16);
            this.textBox_RefreshRate.Name = "textBox_RefreshRate";
            this.textBox_RefreshRate.Size = new System.Drawing.Size(82, 21);
            this.textBox_RefreshRate.TabIndex = 146;
            // 
            // lb_BrightEcyValue
            // 
            this.lb_BrightEcyValue.AutoSize = true;
            this.lb_BrightEcyValue.Location = new System.Drawing.Point(199, 103);
            this.lb_BrightEcyValue.Name = "lb_BrightEcyValue";
            this.lb_BrightEcyValue.Size = new System.Drawing.Size(11, 12);
            this.lb_BrightEcyValue.TabIndex = 111;
            this.lb_BrightEcyValue.Text = "5";
            this.lb_BrightEcyValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lb_HZ
            // 
            this.lb_HZ.AutoEllipsis = true;
            this.lb_HZ.Location = new System.Drawing.Point(292, 16);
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
            this.label_LEDRefreshRate50.Size = new System.Drawing.Size(127, 20);
            this.label_LEDRefreshRate50.TabIndex = 148;
            this.label_LEDRefreshRate50.Text = "视觉刷新频率:";
            this.label_LEDRefreshRate50.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_GrayScale50
            // 
            this.label_GrayScale50.AutoEllipsis = true;
            this.label_GrayScale50.Location = new System.Drawing.Point(9, 42);
            this.label_GrayScale50.Name = "label_GrayScale50";
            this.label_GrayScale50.Size = new System.Drawing.Size(77, 20);
            this.label_GrayScale50.TabIndex = 145;
            this.label_GrayScale50.Text = "灰度级数:";
            this.label_GrayScale50.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_BrightEfficiency50
            // 
            this.label_BrightEfficiency50.AutoEllipsis = true;
            this.label_BrightEfficiency50.Location = new System.Drawing.Point(10, 99);
            this.label_BrightEfficiency50.Name = "label_BrightEfficiency50";
            this.label_BrightEfficiency50.Size = new System.Drawing.Size(87, 20);
            this.label_BrightEfficiency50.TabIndex = 110;
            this.label_BrightEfficiency50.Text = "亮度有效率:";
            this.label_BrightEfficiency50.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_gclkFreq50
            // 
            this.label_gclkFreq50.AutoEllipsis = true;
            this.label_gclkFreq50.Location = new System.Drawing.Point(9, 18);
            this.label_gclkFreq50.Name = "label_gclkFreq50";
            this.label_gclkFreq50.Size = new System.Drawing.Size(103, 20);
            this.label_gclkFreq50.TabIndex = 133;
            this.label_gclkFreq50.Text = "GCLK频率:";
            this.label_gclkFreq50.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // groupBox_GrayClock
            // 
            this.groupBox_GrayClock.Controls.Add(this.checkBox_FrequencyCoefficient);
            this.groupBox_GrayClock.Controls.Add(this.textBox_CustomGclkRreqP);
            this.groupBox_GrayClock.Controls.Add(this.checkBox_Custom);
            this.groupBox_GrayClock.Controls.Add(this.comboBox_GclkRreqR);
            this.groupBox_GrayClock.Controls.Add(this.label_ICLKDIVNum);
            this.groupBox_GrayClock.Controls.Add(this.textBox_GclkFreq);
            this.groupBox_GrayClock.Controls.Add(this.lb_GCLKMHZ);
            this.groupBox_GrayClock.Controls.Add(this.label_gclkFreq50);
            this.groupBox_GrayClock.Location = new System.Drawing.Point(399, 8);
            this.groupBox_GrayClock.Name = "groupBox_GrayClock";
            this.groupBox_GrayClock.Size = new System.Drawing.Size(329, 99);
            this.groupBox_GrayClock.TabIndex = 346;
            this.groupBox_GrayClock.TabStop = false;
            this.groupBox_GrayClock.Text = "灰度时钟";
            // 
            // checkBox_FrequencyCoefficient
            // 
            this.checkBox_FrequencyCoefficient.AutoEllipsis = true;
            this.checkBox_FrequencyCoefficient.Location = new System.Drawing.Point(9, 69);
            this.checkBox_FrequencyCoefficient.Name = "checkBox_FrequencyCoefficient";
            this.checkBox_FrequencyCoefficient.Size = new System.Drawing.Size(103, 20);
            this.checkBox_FrequencyCoefficient.TabIndex = 153;
            this.checkBox_FrequencyCoefficient.Text = "自定义分频系数:";
            this.checkBox_FrequencyCoefficient.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBox_CustomGclkRreqP
            // 
            this.textBox_CustomGclkRreqP.Location = new System.Drawing.Point(157, 70);
            this.textBox_CustomGclkRreqP.Name = "textBox_CustomGclkRreqP";
            this.textBox_CustomGclkRreqP.Size = new System.Drawing.Size(82, 21);
            this.textBox_CustomGclkRreqP.TabIndex = 152;
            // 
            // checkBox_Custom
            // 
            this.checkBox_Custom.AutoSize = true;
            this.checkBox_Custom.Location = new System.Drawing.Point(245, 48);
            this.checkBox_Custom.Name = "checkBox_Custom";
            this.checkBox_Custom.Size = new System.Drawing.Size(60, 16);
            this.checkBox_Custom.TabIndex = 150;
            this.checkBox_Custom.Text = "自定义";
            this.checkBox_Custom.UseVisualStyleBackColor = true;
            this.checkBox_Custom.CheckedChanged += new System.EventHandler(this.checkBox_GclkRreqP_CheckedChanged);
            // 
            // comboBox_GclkRreqR
            // 
            this.comboBox_GclkRreqR.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_GclkRreqR.FormattingEnabled = true;
            this.comboBox_GclkRreqR.Location = new System.Drawing.Point(157, 44);
            this.comboBox_GclkRreqR.Name = "comboBox_GclkRreqR";
            this.comboBox_GclkRreqR.Size = new System.Drawing.Size(82, 20);
            this.comboBox_GclkRreqR.TabIndex = 149;
            this.comboBox_GclkRreqR.SelectedIndexChanged += new System.EventHandler(this.comboBox_GclkRreqR_SelectedIndexChanged);
            // 
            // label_ICLKDIVNum
            // 
            this.label_ICLKDIVNum.AutoEllipsis = true;
            this.label_ICLKDIVNum.Location = new System.Drawing.Point(9, 45);
            this.label_ICLKDIVNum.Name = "label_ICLKDIVNum";
            this.label_ICLKDIVNum.Size = new System.Drawing.Size(103, 20);
            this.label_ICLKDIVNum.TabIndex = 148;
            this.label_ICLKDIVNum.Text = "分频系数:";
            this.label_ICLKDIVNum.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBox_GclkFreq
            // 
            this.textBox_GclkFreq.Enabled = false;
            this.textBox_GclkFreq.Location = new System.Drawing.Point(157, 17);
            this.textBox_GclkFreq.Name = "textBox_GclkFreq";
            this.textBox_GclkFreq.Size = new System.Drawing.Size(82, 21);
            this.textBox_GclkFreq.TabIndex = 147;
            // 
            // lb_GCLKMHZ
            // 
            this.lb_GCLKMHZ.AutoEllipsis = true;
            this.lb_GCLKMHZ.Location = new System.Drawing.Point(252, 21);
            this.lb_GCLKMHZ.Name = "lb_GCLKMHZ";
            this.lb_GCLKMHZ.Size = new System.Drawing.Size(65, 18);
            this.lb_GCLKMHZ.TabIndex = 134;
            this.lb_GCLKMHZ.Text = "MHz";
            // 
            // lb_OccupyPercent
            // 
            this.lb_OccupyPercent.AutoEllipsis = true;
            this.lb_OccupyPercent.Location = new System.Drawing.Point(291, 74);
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
            this.comboBox_Occupy.Location = new System.Drawing.Point(201, 74);
            this.comboBox_Occupy.Name = "comboBox_Occupy";
            this.comboBox_Occupy.Size = new System.Drawing.Size(83, 20);
            this.comboBox_Occupy.TabIndex = 97;
            this.comboBox_Occupy.TextChanged += new System.EventHandler(this.cb_Occupy_TextChanged);
            this.comboBox_Occupy.Validating += new System.ComponentModel.CancelEventHandler(this.cb_Occupy_Validating);
            this.comboBox_Occupy.SelectedIndexChanged += new System.EventHandler(this.cb_Occupy_SelectedIndexChanged);
            // 
            // comboBox_Phase
            // 
            this.comboBox_Phase.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_Phase.FormattingEnabled = true;
            this.comboBox_Phase.Location = new System.Drawing.Point(201, 47);
            this.comboBox_Phase.Name = "comboBox_Phase";
            this.comboBox_Phase.Size = new System.Drawing.Size(82, 20);
            this.comboBox_Phase.TabIndex = 96;
            this.comboBox_Phase.SelectedIndexChanged += new System.EventHandler(this.cb_Phase_SelectedIndexChanged);
            // 
            // lb_MHZ
            // 
            this.lb_MHZ.AutoEllipsis = true;
            this.lb_MHZ.Location = new System.Drawing.Point(293, 23);
            this.lb_MHZ.Name = "lb_MHZ";
            this.lb_MHZ.Size = new System.Drawing.Size(56, 20);
            this.lb_MHZ.TabIndex = 95;
            this.lb_MHZ.Text = "MHz";
            // 
            // comboBox_ShiftClock
            // 
            this.comboBox_ShiftClock.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_ShiftClock.FormattingEnabled = true;
            this.comboBox_ShiftClock.Location = new System.Drawing.Point(201, 21);
            this.comboBox_ShiftClock.Name = "comboBox_ShiftClock";
            this.comboBox_ShiftClock.Size = new System.Drawing.Size(82, 20);
            this.comboBox_ShiftClock.TabIndex = 94;
            this.comboBox_ShiftClock.SelectedIndexChanged += new System.EventHandler(this.cb_ShiftClock_SelectedIndexChanged);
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
            this.groupBox_DataClock.Location = new System.Drawing.Point(11, 7);
            this.groupBox_DataClock.Name = "groupBox_DataClock";
            this.groupBox_DataClock.Size = new System.Drawing.Size(382, 100);
            this.groupBox_DataClock.TabIndex = 345;
            this.groupBox_DataClock.TabStop = false;
            this.groupBox_DataClock.Text = "数据时钟";
            // 
            // uC_CapabilityDecode1
            // 
            this.uC_CapabilityDecode1.AutoSize = true;
            this.uC_CapabilityDecode1.DecodeChipType = null;
            this.uC_CapabilityDecode1.IsDclkOrGclk = false;
            this.uC_CapabilityDecode1.IsPWMChip = false;
            this.uC_CapabilityDecode1.Location = new System.Drawing.Point(399, 106);
            this.uC_CapabilityDecode1.Name = "uC_CapabilityDecode1";
            this.uC_CapabilityDecode1.ScanBdProperty = null;
            this.uC_CapabilityDecode1.Size = new System.Drawing.Size(339, 111);
            this.uC_CapabilityDecode1.TabIndex = 358;
            // 
            // UC_Capability_ChipSM16609
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoScroll = true;
            this.Controls.Add(this.uC_CapabilityDecode1);
            this.Controls.Add(this.groupBox_PerformanceParameter);
            this.Controls.Add(this.groupBox_GrayClock);
            this.Controls.Add(this.groupBox_DataClock);
            this.Name = "UC_Capability_ChipSM16609";
            this.Size = new System.Drawing.Size(753, 282);
            this.groupBox_PerformanceParameter.ResumeLayout(false);
            this.groupBox_PerformanceParameter.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LineScanGamma)).EndInit();
            this.groupBox_GrayClock.ResumeLayout(false);
            this.groupBox_GrayClock.PerformLayout();
            this.groupBox_DataClock.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.GroupBox groupBox_PerformanceParameter;
        private System.Windows.Forms.TextBox textBox_RefreshRate;
        private System.Windows.Forms.Label lb_HZ;
        private System.Windows.Forms.Label label_LEDRefreshRate50;
        private System.Windows.Forms.Label label_GrayScale50;
        private System.Windows.Forms.Label lb_BrightEcyValue;
        private System.Windows.Forms.Label label_BrightEfficiency50;
        private System.Windows.Forms.Label label_gclkFreq50;
        private System.Windows.Forms.GroupBox groupBox_GrayClock;
        private System.Windows.Forms.Label lb_GCLKMHZ;
        private System.Windows.Forms.Label lb_OccupyPercent;
        /// <summary>
        /// Editable, unlike the other dropdowns, which are DropDownList, so typed values reach
        /// cb_Occupy_TextChanged and cb_Occupy_Validating.
        /// </summary>
        private ComboBoxWithTooltip comboBox_Occupy;
        private ComboBoxWithTooltip comboBox_Phase;
        private System.Windows.Forms.Label lb_MHZ;
        private ComboBoxWithTooltip comboBox_ShiftClock;
        private System.Windows.Forms.Label label_ShiftClock50;
        private System.Windows.Forms.Label label_Occupy50;
        private System.Windows.Forms.Label label_Phase50;
        private System.Windows.Forms.GroupBox groupBox_DataClock;
        private UC_CapabilityDecode uC_CapabilityDecode1;
        private System.Windows.Forms.TextBox textBox_GclkFreq;
        private System.Windows.Forms.TextBox textBox_GrayDepth;
        /// <summary>
        /// Holds the same ratio list as comboBox_SubField; each mirrors the other's selection.
        /// </summary>
        private ComboBoxWithTooltip comboBox_GclkRreqR;
        private System.Windows.Forms.Label label_ICLKDIVNum;
        private System.Windows.Forms.Label label_lineMultiple50;
        private ComboBoxWithTooltip comboBox_SubField;
        private System.Windows.Forms.TextBox textBox_CustomGclkRreqP;
        private System.Windows.Forms.CheckBox checkBox_Custom;
        private System.Windows.Forms.NumericUpDown numericUpDown_LineScanGamma;
        private System.Windows.Forms.Label label_Multiply4;
        private System.Windows.Forms.Label label_lineGrayLeve;
        /// <summary>
        /// Despite its name this is a Label; it captions textBox_CustomGclkRreqP and is visible
        /// only in custom mode.
        /// </summary>
        private System.Windows.Forms.Label checkBox_FrequencyCoefficient;
        #endregion

        /// <summary>
        /// Explicit interface implementation that forwards both get and set to the base class
        /// property.
        /// </summary>
        bool ICapabilityUserControl.IsUseDSignal
        {
            get
            {
                return base.IsUseDSignal;
            }
            set
            {
                base.IsUseDSignal = value;
            }
        }

    }
}
