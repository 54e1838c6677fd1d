/*
 * Lets the user edit the scan-board clock and display settings for one chip type, and shows the
 * refresh rate, GCLK frequency and brightness efficiency that result from them. Setting
 * ScanBdProperty or SenderProperty stores the object and calls UpdateParameters, which fills the
 * lists and loads the board's values into the controls, then recomputes. While values are being
 * loaded, _bInitControl is raised so the Save methods triggered by those control changes do
 * nothing. A user edit goes through a handler that writes the new value onto the board (and
 * sometimes onto its chip extension property) and then calls UpdateCapability. UpdateCapability
 * refreshes ScanBdCap, raises CapValueChanged and redraws the read-only figures.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using Nova.Control;
using Windows = Nova.Windows;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.UI.NewChip;

namespace SyveTra.GigabitSystem.ChipDataClass
{
public class UC_Capability_ChipMBI5261 : UC_Capability_Base, ICapabilityUserControl
{
    /// <summary>
    /// Maps each shift-clock divisor (Value) to the MHz figure shown in the combo (UIValue).
    /// Because the list is static, every instance of this control shares it, and each call to
    /// InitDClockControl rebuilds it.
    /// </summary>
    static List<ShiftClockMapTable> stc_ShiftClockUnitCycle = new List<ShiftClockMapTable>();
    static List<ShiftClockMapTable> stc_GCLKlockUnitCycle = new List<ShiftClockMapTable>();
    static List<EliminationModeMapTable> stc_EliminationModeMap = new List<EliminationModeMapTable>();

    private ScanBoardProperty _scanBdProperty = null;
    private ChipMBI5261Info _chipInfo = null;
    /// <summary>
    /// Raised by the Update methods while they write board values into controls, so that the Save
    /// methods fired by those writes return without writing them back onto the board.
    /// </summary>
    private bool _bInitControl = false;
    private bool _flag = false;
    private SenderProperty _senderProperty = null;
    /// <summary>
    /// Its Clock is only used to work out a displayed frequency when the board's divisor has no
    /// entry in the shift-clock table.
    /// </summary>
    private ClockAndPhaseValue _clkAndPhase;

    /// <summary>
    /// Hands the language tables to the decode child control and registers a callback, so that
    /// changes made in the child also recompute the capability figures.
    /// </summary>
    public UC_Capability_ChipMBI5261()
    {
        InitializeComponent();
        ChipType = new ChipType(290);
        _chipInfo = new ChipMBI5261Info();
        uC_CapabilityDecode1.UpdateLanguage(_hsTable, _hsProtocalTable);
        uC_CapabilityDecode1.IsPWMChip = _chipInfo.IsPWMChip;

        uC_CapabilityDecode1.DecodeValueChanged = OnDecodeValueChanged;
        DoubleBuffered = true;
    }

    public IScanBoardNewCapability ScanBdCapability
    {
        get
        {
            return _chipInfo.ScanBdCap;
        }
    }

    /// <summary>
    /// The decode child gets the board before UpdateParameters runs, so its own UpdateParameters
    /// call inside that method already sees the new board.
    /// </summary>
    public ScanBoardProperty ScanBdProperty
    {
        set
        {
            _scanBdProperty = value;
            uC_CapabilityDecode1.ScanBdProperty = _scanBdProperty;
            UpdateParameters();
            UpdateCapability();
        }
        get
        {
            return _scanBdProperty;
        }
    }

    /// <summary>
    /// FieldRate from this object is needed for the refresh-rate figure. UpdateCapability does
    /// nothing until both this and ScanBdProperty have been set.
    /// </summary>
    public SenderProperty SenderProperty
    {
        set
        {
            _senderProperty = value;
            UpdateParameters();
            UpdateCapability();
        }
    }

    public ClockAndPhaseValue ClkAndPhase
    {
        set
        {
            _clkAndPhase = value;
        }
    }

    bool ICapabilityUserControl.IsUseDSignal
    {
        set
        {
            base.IsUseDSignal = value;
        }

        get
        {
            return base.IsUseDSignal;
        }
    }

    /// <summary>
    /// True only when every parameter marked on this control is valid and the decode child also
    /// reports that it is valid.
    /// </summary>
    public bool IsParametersValidate
    {
        get 
        {
            return IsAllParasValid() && uC_CapabilityDecode1.IsParametersValidate;
        }
    }

    #region  事件

    public event EventHandler CapValueChanged;

    void OnDecodeValueChanged()
    {
        UpdateCapability();
    }
    #endregion

    #region 参数显示及界面操作

    /// <summary>
    /// The shift clock is saved first because saving it rebuilds the phase list and clamps the
    /// phase. SavePhase then stores the phase index that results. Gray depth, the check boxes and
    /// the numeric values are written straight away by their own change handlers.
    /// </summary>
    public void SaveParameter()
    {
        SaveShiftClock();
        SavePhase();
        SaveOccupy();
        uC_CapabilityDecode1.SaveParameter();
    }

    /// <summary>
    /// The Init methods must run before the Update methods, because the Update methods select
    /// entries in lists that the Init methods build.
    /// </summary>
    public void UpdateParameters()
    {
        InitDClockControl();
        InitPhaseControl();
        InitGrayDepth();
        InitCheckBox();
        InitNumericUpDown();

        UpdateDClock();
        UpdatePhase();
        UpdateOccupy();
        UpdateGrayDepth();
        uC_CapabilityDecode1.UpdateParameters();
        UpdateCapability();
    }

    /// <summary>
    /// Returns early until both the board and the sender are set. Example: if RefNumPerVs is 16 and
    /// FieldRate is 60, the refresh box shows 960, because the product is truncated to an int.
    /// </summary>
    public void UpdateCapability()
    {
        if (_scanBdProperty == null || _senderProperty == null)
        {
            return;
        }

        _chipInfo.ScanBdCap.UpdateParameters(_scanBdProperty, _senderProperty.FieldRate);

        // Raised after ScanBdCap has been refreshed, so listeners read the new figures.
        if (CapValueChanged != null)
        {
            CapValueChanged(this, new EventArgs());
        }

        string strRefreshRate = ((int)((_chipInfo.ScanBdCap as ChipMBI5261ScannerCapability).RefNumPerVs * _senderProperty.FieldRate)).ToString();
        textBox_RefreshRate.Text = strRefreshRate;

        // GCLKRate works as a divisor of 125. For example, a rate of 5 shows "25.0".
        float fGclkFreq = 125.0f / _scanBdProperty.GCLKRate;
        textBox_GclkFreq.Text = fGclkFreq.ToString("f1");

        // A negative efficiency is shown as 0. A value of 0.8523 shows as "85.23%".
        float fBrightEfc = _chipInfo.ScanBdCap.BrightEfficiency >= 0 ? _chipInfo.ScanBdCap.BrightEfficiency : 0;
        
        lb_BrightEcyValue.Text = (fBrightEfc * 100).ToString("f2") + "%";

        // If fewer than one GCLK unit fits in each scan, the decode child is marked invalid.
        if (_chipInfo.ScanBdCap.TotalGclkUnitNumPerScan < 1)
        {
            uC_CapabilityDecode1.SetUCValid(false);
        }
        else
        {
            uC_CapabilityDecode1.SetUCValid(true);
        }
    }
    #endregion

    #region  DCLK
    /// <summary>
    /// 移位时钟(DCLK)控件初始化
    /// </summary>
    private void InitDClockControl()
    {
        // Walks the divisors from 64 down to 4 and adds 125/i rounded to one decimal. If two
        // divisors round to the same text, only the first one (the larger divisor) is kept.
        // Example: 125/64 gives "2.0" and 125/63 also gives "2.0", so "2.0" maps to 64 and 63 has
        // no entry. If no board is set, the existing list is left as it is.
        if (_scanBdProperty != null)
        {
            byte lDclk = 4;
            int hDclk = 64;
            comboBox_ShiftClock.Items.Clear();
            stc_ShiftClockUnitCycle.Clear();

            string strDclk;

            for (int i = hDclk; i >= lDclk; i--)
            {
                float fDclk = 125.0f / i;
                strDclk = fDclk.ToString("f1");
                if (!comboBox_ShiftClock.Items.Contains(strDclk))
                {
                    comboBox_ShiftClock.Items.Add(strDclk);
                    ShiftClockMapTable mapInfo;
                    mapInfo.Value = (byte)i;
                    // UIValue is parsed back from the shown text instead of being kept as fDclk,
                    // so that SaveShiftClock, which parses the combo text the same way, finds an
                    // exact float match.
                    mapInfo.UIValue = float.Parse(strDclk);
                    stc_ShiftClockUnitCycle.Add(mapInfo);
                }
            }
        }
    }

    /// <summary>
    /// Shows the table entry whose Value matches the board's divisor. A divisor with no entry, such
    /// as 63 above, is shown as Clock divided by the divisor and marked invalid.
    /// </summary>
    private void UpdateDClock()
    {
        _bInitControl = true;

        if (_scanBdProperty != null)
        {
            bool bHasFind = false;

            for (int i = 0; i < stc_ShiftClockUnitCycle.Count; i++)
            {
                if (stc_ShiftClockUnitCycle[i].Value == _scanBdProperty.DclkUnitCycle)
                {
                    comboBox_ShiftClock.Text = stc_ShiftClockUnitCycle[i].UIValue.ToString("f1");
                    bHasFind = true;
                    break;
                }
            }

            if (!bHasFind)
            {
                float fClock = (float)_clkAndPhase.Clock / _scanBdProperty.DclkUnitCycle;
                comboBox_ShiftClock.Text = fClock.ToString("f1");
                SetParametesValid(SBCapNameType.mmDCLKRate, this.comboBox_ShiftClock, false);
            }
            else
            {
                SetParametesValid(SBCapNameType.mmDCLKRate, this.comboBox_ShiftClock, true);
            }
        }

        _bInitControl = false;
    }

    /// <summary>
    /// 移位时钟选中值变化处理
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void cb_ShiftClock_SelectedIndexChanged(object sender, EventArgs e)
    {
        SaveShiftClock();
        UpdateCapability();
        uC_CapabilityDecode1.UpdateParamsRange();
    }

    /// <summary>
    /// 将界面上的移位时钟数据保存到扫描板属性
    /// </summary>
    private void SaveShiftClock()
    {
        // Does nothing while values are being loaded or when nothing is selected. If no table
        // entry matches the text, DclkUnitCycle is left unchanged.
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
                    float fShiftClockUnitCycle = float.Parse(comboBox_ShiftClock.Text);
                    for (int i = 0; i < stc_ShiftClockUnitCycle.Count; i++)
                    {
                        if (stc_ShiftClockUnitCycle[i].UIValue == fShiftClockUnitCycle)
                        {
                            _scanBdProperty.DclkUnitCycle = stc_ShiftClockUnitCycle[i].Value;
                            break;
                        }
                    }
                    // The phase list depends on the divisor, so it is rebuilt here. The old phase
                    // index is kept if it is still below the new divisor; otherwise the last entry
                    // is chosen. Example: phase 10 with a new divisor of 8 gives entries 0 to 7,
                    // and 7 is selected. Setting SelectedIndex here also fires the phase handler.
                    int iTempIndex = comboBox_Phase.SelectedIndex;
                    InitPhaseControl();
                    if (iTempIndex < 0 || iTempIndex >= _scanBdProperty.DclkUnitCycle)
                    {
                        comboBox_Phase.SelectedIndex = comboBox_Phase.Items.Count - 1;
                    }
                    else
                    {
                        comboBox_Phase.SelectedIndex = iTempIndex;
                    }
                    _scanBdProperty.DclkPhase = (byte)comboBox_Phase.SelectedIndex;
                    this.SetParametesValid(SBCapNameType.mmDCLKRate, this.comboBox_ShiftClock, true);
                }
            }
            catch (System.Exception ex)
            {
                this.SetParametesValid(SBCapNameType.mmDCLKRate, this.comboBox_ShiftClock, false);
                Windows.Forms.CustomMessageBox.ShowCustomMessageBox(ParentForm, ex.Message); 
            }
        }
    }
    #endregion

    #region DCLK相位处理

    /// <summary>
    /// 初始化移位时钟相位
    /// </summary>
    private void InitPhaseControl()
    {
        // Adds one entry for each phase from 0 to DclkUnitCycle-1, so an entry's index equals its
        // phase value. SavePhase depends on this when it stores SelectedIndex.
        if (_scanBdProperty != null)
        {
            comboBox_Phase.Items.Clear();
            for (byte i = 0; i < _scanBdProperty.DclkUnitCycle; i++)
            {
                comboBox_Phase.Items.Add(i.ToString());
            }
        }
    }

    private void UpdatePhase()
    {
        _bInitControl = true;

        if (_scanBdProperty != null)
        {
            this.comboBox_Phase.Text = _scanBdProperty.DclkPhase.ToString();
            // A stored phase that is not below the divisor is still shown, but it is marked
            // invalid.
            if (_scanBdProperty.DclkPhase >= _scanBdProperty.DclkUnitCycle)
            {
                this.SetParametesValid(SBCapNameType.mmDCLKPhase, this.comboBox_Phase, false);
            }
            else
            {
                this.SetParametesValid(SBCapNameType.mmDCLKPhase, this.comboBox_Phase, true);
            }
        }

        _bInitControl = false;
    }

    private void cb_Phase_SelectedIndexChanged(object sender, EventArgs e)
    {
        SavePhase();
        UpdateCapability();
    }

    private void SavePhase()
    {
        if (!_bInitControl)
        {
            if (_scanBdProperty != null)
            {
                // Stores the list index as the phase, which is valid because index and phase value
                // are the same.
                _scanBdProperty.DclkPhase = (byte)this.comboBox_Phase.SelectedIndex;
            }
        }
    }

    #endregion

    #region DCLK占空比

    /// <summary>
    /// DclkHighRatio is a percentage. Only values from 25 to 75 inclusive count as valid.
    /// </summary>
    private void UpdateOccupy()
    {
        _bInitControl = true;

        if (_scanBdProperty != null)
        {
            int value = _scanBdProperty.DclkHighRatio;
            this.comboBox_Occupy.Text = value.ToString();
            if (value > 75 || value < 25)
            {
                this.SetParametesValid(SBCapNameType.mmDCLKDuty, this.comboBox_Occupy, false);
            }
            else
            {
                this.SetParametesValid(SBCapNameType.mmDCLKDuty, this.comboBox_Occupy, true);
            }
        }

        _bInitControl = false;
    }

    /// <summary>
    /// The combo can be typed into, so text changes go through the same save path as picks from the
    /// list.
    /// </summary>
    private void cb_Occupy_TextChanged(object sender, EventArgs e)
    {
        this.cb_Occupy_SelectedIndexChanged(null, null);
    }

    private void cb_Occupy_SelectedIndexChanged(object sender, EventArgs e)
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
                float fOccupy;
                // A value that parses but lies outside 25–75 is marked invalid and is written as
                // 75. Text that does not parse is marked invalid and nothing is written.
                if (float.TryParse(this.comboBox_Occupy.Text, out fOccupy))
                {
                    if (fOccupy > 75 || fOccupy < 25)
                    {
                        fOccupy = 75;
                        this.SetParametesValid(SBCapNameType.mmDCLKDuty, this.comboBox_Occupy, false);
                    }
                    else
                    {
                        this.SetParametesValid(SBCapNameType.mmDCLKDuty, this.comboBox_Occupy, true);
                    }
                }
                else
                {
                    this.SetParametesValid(SBCapNameType.mmDCLKDuty, this.comboBox_Occupy, false);
                    return;
                }

                if (this._scanBdProperty != null)
                {
                    _scanBdProperty.DclkHighRatio = (byte)fOccupy;
                    // The high time is the ratio times the divisor over 100. Convert.ToByte rounds
                    // it to the nearest whole number, with halves going to the even number, and
                    // the result is capped at divisor-1. Example: 50% of 8 gives 4. For 75% of 2,
                    // 1.5 rounds to 2 and is capped to 1.
                    byte tcon = Convert.ToByte(fOccupy * _scanBdProperty.DclkUnitCycle / 100.0f);
                    tcon = (byte)Math.Min(tcon, _scanBdProperty.DclkUnitCycle - 1);
                    _scanBdProperty.DclkHigh = tcon;
                }
            }
            catch(System.Exception ex)
            {
                Windows.Forms.CustomMessageBox.ShowCustomMessageBox(ParentForm, ex.Message);
            }
        }
    }

    /// <summary>
    /// Keeps focus on the combo (Cancel) until the text is a whole number from 25 to 75. The
    /// message comes from the language table, or from the built-in text if the key is missing
    /// there.
    /// </summary>
    private void cb_Occupy_Validating(object sender, System.ComponentModel.CancelEventArgs e)
    {
        int I;
        if (!int.TryParse(comboBox_Occupy.Text, out I))
        {
            e.Cancel = true;
            string msg = "";
            if (!CustomTransform.GetLanguageString("OccupyMustBeInt", _hsTable, out msg))
            {
                msg = "占空比必须为整数！";
            }
            Nova.Windows.Forms.CustomMessageBox.ShowCustomMessageBox(ParentForm, msg, "", MessageBoxButtons.OK, Windows.Forms.MessageBoxIconType.Error);
            return;
        }
        if (I < 25 || I > 75)
        {
            e.Cancel = true;
            string msg = "";
            if (!CustomTransform.GetLanguageString("OccupyMustBe20T75", _hsTable, out msg))
            {
                msg = "占空比必须在25-75之间！";
            }
            Nova.Windows.Forms.CustomMessageBox.ShowCustomMessageBox(ParentForm, msg, "", MessageBoxButtons.OK, Windows.Forms.MessageBoxIconType.Error);
            return;
        }
    }

    #endregion

    #region 灰度设置

    /// <summary>
    /// The items are boxed ints, which is why UpdateGrayDepth can find them with IndexOf(int) and
    /// SaveGrayDepth can cast SelectedItem to int.
    /// </summary>
    private void InitGrayDepth()
    {
        this.comboBox_GrayDepth.Items.Clear();

        this.comboBox_GrayDepth.Items.Add(13);
        this.comboBox_GrayDepth.Items.Add(14);
        this.comboBox_GrayDepth.Items.Add(15);
        this.comboBox_GrayDepth.Items.Add(16);
    }

    /// <summary>
    /// This does not raise _bInitControl, so if the selection changes, the change handler writes
    /// the depth back onto the board. A depth outside 13–16 is shown as 13.
    /// </summary>
    private void UpdateGrayDepth()
    {
        if (_scanBdProperty == null)
        {
            return;
        }

        int depth = _scanBdProperty.GrayDepth;
        int index = this.comboBox_GrayDepth.Items.IndexOf(depth);
        this.comboBox_GrayDepth.SelectedIndex = index != -1 ? index : 0;
    }

    private void comboBox_GrayDepth_SelectedIndexChanged(object sender, EventArgs e)
    {
        SaveGrayDepth();
        UpdateCapability();
    }

    private void SaveGrayDepth()
    {
        if (_scanBdProperty == null)
        {
            return;
        }

        if (this.comboBox_GrayDepth.SelectedIndex != -1)
        {
            int d = (int)this.comboBox_GrayDepth.SelectedItem;
            // The depth is written both to the board and to the chip extension property, which
            // keeps the two in step.
            _scanBdProperty.GrayDepth = (byte)d;
            (_scanBdProperty.ChipPropey as ChipMBI5261RGBVExtendProperty).GrayDepth = (byte)d;
        }
    }
    #endregion

    #region 新增控件初始化
    private void InitCheckBox()
    {
        if (_scanBdProperty == null)
        {
            return;
        }
        // The double-subfield box is ticked only when SubField is exactly 2.
        checkBox_DoubleFreq.Checked = (_scanBdProperty.ChipPropey as ChipMBI5261RGBVExtendProperty).DoubleFreq;
        checkBox_DoubleSubField.Checked = (_scanBdProperty.ChipPropey as ChipMBI5261RGBVExtendProperty).SubField == 2 ? true : false;
    }

    /// <summary>
    /// Raises values below 1 to 1 on the board itself, to match the minimum of 1 on the controls.
    /// The low blanking box is disabled and always shows 1.
    /// </summary>
    private void InitNumericUpDown()
    {
        if (_scanBdProperty == null)
        {
            return;
        }
        if (_scanBdProperty.LowAshCompensationOne5253 < 1)
        {
            _scanBdProperty.LowAshCompensationOne5253 = 1;
        }
        if (_scanBdProperty.LowAshCompensationTwo5253 < 1)
        {
            _scanBdProperty.LowAshCompensationTwo5253 = 1;
        }
        if (_scanBdProperty.LowAshCompensationOne < 1)
        {
            _scanBdProperty.LowAshCompensationOne = 1;
        }

        SetNumericUpDownControlValue(numericUpDown_HGradientTransitionOptimization, _scanBdProperty.LowAshCompensationOne5253);
        SetNumericUpDownControlValue(numericUpDown_LGradientTransitionOptimization, _scanBdProperty.LowAshCompensationTwo5253);
        SetNumericUpDownControlValue(numericUpDown_LBlankingTime, 1);
        SetNumericUpDownControlValue(numericUpDown_HBlankingTime, _scanBdProperty.LowAshCompensationOne);
    }
    #endregion

    #region 事件响应
    private void checkBox_DoubleSubField_CheckedChanged(object sender, EventArgs e)
    {
        SaveSubField();
        UpdateCapability();
    }

    private void SaveSubField()
    {
        if (_scanBdProperty == null)
        {
            return;
        }

        // A ticked box means 2 subfields and an unticked one means 1. The value is written to both
        // SubFields and the extension property.
        int d = this.checkBox_DoubleSubField.Checked ? 2 : 1;
        _scanBdProperty.SubFields = d;
        (_scanBdProperty.ChipPropey as ChipMBI5261RGBVExtendProperty).SubField = (byte)d;
    }

    private void checkBox_DoubleFreq_CheckedChanged(object sender, EventArgs e)
    {
        SaveDoubleFreq();
        UpdateCapability();
    }

    private void SaveDoubleFreq()
    {
        if (_scanBdProperty == null)
        {
            return;
        }

        bool b = this.checkBox_DoubleFreq.Checked ? true : false;
        (_scanBdProperty.ChipPropey as ChipMBI5261RGBVExtendProperty).DoubleFreq = b;
    }

    /// <summary>
    /// The control's range of 1–255 fits in a byte. Only the board field LowAshCompensationOne5253
    /// is written here.
    /// </summary>
    private void numericUpDown_HGradientTransitionOptimization_ValueChanged(object sender, EventArgs e)
    {
        if (_scanBdProperty == null || _bInitControl)
        {
            return;
        }
        _scanBdProperty.LowAshCompensationOne5253 = (byte)this.numericUpDown_HGradientTransitionOptimization.Value;
        UpdateCapability();
    }

    private void SaveHGradientTransitionOptimization()
    {
        if (_scanBdProperty == null || _bInitControl)
        {
            return;
        }
        (_scanBdProperty.ChipPropey as ChipMBI5261RGBVExtendProperty).HGradientTransitionOptimization = (byte)this.numericUpDown_HGradientTransitionOptimization.Value;
    }

    /// <summary>
    /// Same pattern as the high value, but it writes LowAshCompensationTwo5253.
    /// </summary>
    private void numericUpDown_LGradientTransitionOptimization_ValueChanged(object sender, EventArgs e)
    {
        if (_scanBdProperty == null || _bInitControl)
        {
            return;
        }

        _scanBdProperty.LowAshCompensationTwo5253 = (byte)this.numericUpDown_LGradientTransitionOptimization.Value;
        UpdateCapability();
    }

    private void SaveLGradientTransitionOptimization()
    {
        if (_scanBdProperty == null || _bInitControl)
        {
            return;
        }
        (_scanBdProperty.ChipPropey as ChipMBI5261RGBVExtendProperty).LGradientTransitionOptimization = (byte)this.numericUpDown_LGradientTransitionOptimization.Value;
    }

    /// <summary>
    /// The high blanking time is stored in LowAshCompensationOne.
    /// </summary>
    private void numericUpDown_HBlankingTime_ValueChanged(object sender, EventArgs e)
    {
        if (_scanBdProperty == null || _bInitControl)
        {
            return;
        }
        _scanBdProperty.LowAshCompensationOne = (byte)this.numericUpDown_HBlankingTime.Value;
        UpdateCapability();
    }
    #endregion

    #region 组件设计器生成的代码

    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// Disposes the components container (holding the tooltip) and then the base control.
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
    /// Builds the layout and connects the change handlers. The occupancy combo offers 25, 50 and 75
    /// and also accepts typed text. The shift-clock, phase and gray-depth combos only allow choices
    /// from their lists.
    /// </summary>
    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        this.toolTip1 = new ToolTip(this.components);
        this.groupBox_PerformanceParameter = new GroupBox();
        this.checkBox_DoubleSubField = new CheckBox();
        this.checkBox_DoubleFreq = new CheckBox();
        this.comboBox_GrayDepth = new ComboBoxWithTooltip();
        this.textBox_RefreshRate = new TextBox();
        this.lb_HZ = new Label();
        this.label_LEDRefreshRate50 = new Label();
        this.label_GrayScale50 = new Label();
        this.lb_BrightEcyValue = new Label();
        this.label_BrightEfficiency50 = new Label();
        this.label_gclkFreq50 = new Label();
        this.groupBox_GrayClock = new GroupBox();
        this.textBox_GclkFreq = new TextBox();
        this.lb_GCLKMHZ = new Label();
        this.lb_OccupyPercent = new Label();
        this.comboBox_Occupy = new ComboBoxWithTooltip();
        this.comboBox_Phase = new ComboBoxWithTooltip();
        this.lb_MHZ = new Label();
        this.comboBox_ShiftClock = new ComboBoxWithTooltip();
        this.label_ShiftClock50 = new Label();
        this.label_Occupy50 = new Label();
        this.label_Phase50 = new Label();
        this.groupBox_DataClock = new GroupBox();
        this.uC_CapabilityDecode1 = new UC_CapabilityDecode();
        this.groupBox1 = new GroupBox();
        this.label_GradualTransitionOptimizationTime = new Label();
        this.label_ShadowEliminationTime = new Label();
        this.label_BlankingTimeRange = new Label();
        this.numericUpDown_LBlankingTime = new NumericUpDown();
        this.label33 = new Label();
        this.label32 = new Label();
        this.numericUpDown_HBlankingTime = new NumericUpDown();
        this.label_GradientTransitionOptimizationRange = new Label();
        this.numericUpDown_LGradientTransitionOptimization = new NumericUpDown();
        this.label31 = new Label();
        this.label30 = new Label();
        this.numericUpDown_HGradientTransitionOptimization = new NumericUpDown();
        this.groupBox_PerformanceParameter.SuspendLayout();
        this.groupBox_GrayClock.SuspendLayout();
        this.groupBox_DataClock.SuspendLayout();
        this.groupBox1.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LBlankingTime)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_HBlankingTime)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LGradientTransitionOptimization)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_HGradientTransitionOptimization)).BeginInit();
        this.SuspendLayout();
        // 
        // groupBox_PerformanceParameter
        // 
        this.groupBox_PerformanceParameter.Controls.Add(this.checkBox_DoubleSubField);
        this.groupBox_PerformanceParameter.Controls.Add(this.checkBox_DoubleFreq);
        this.groupBox_PerformanceParameter.Controls.Add(this.comboBox_GrayDepth);
        this.groupBox_PerformanceParameter.Controls.Add(this.textBox_RefreshRate);
        this.groupBox_PerformanceParameter.Controls.Add(this.lb_HZ);
        this.groupBox_PerformanceParameter.Controls.Add(this.label_LEDRefreshRate50);
        this.groupBox_PerformanceParameter.Controls.Add(this.label_GrayScale50);
        this.groupBox_PerformanceParameter.Controls.Add(this.lb_BrightEcyValue);
        this.groupBox_PerformanceParameter.Controls.Add(this.label_BrightEfficiency50);
        this.groupBox_PerformanceParameter.Location = new Point(339, 62);
        this.groupBox_PerformanceParameter.Name = "groupBox_PerformanceParameter";
        this.groupBox_PerformanceParameter.Size = new Size(340, 162);
        this.groupBox_PerformanceParameter.TabIndex = 348;
        this.groupBox_PerformanceParameter.TabStop = false;
        this.groupBox_PerformanceParameter.Text = "性能参数";
        // 
        // checkBox_DoubleSubField
        // 
        this.checkBox_DoubleSubField.AutoSize = true;
        this.checkBox_DoubleSubField.Location = new Point(11, 74);
        this.checkBox_DoubleSubField.Name = "checkBox_DoubleSubField";
        this.checkBox_DoubleSubField.Size = new Size(108, 16);
        this.checkBox_DoubleSubField.TabIndex = 275;
        this.checkBox_DoubleSubField.Text = "双倍刷新率模式";
        this.checkBox_DoubleSubField.UseVisualStyleBackColor = true;
        this.checkBox_DoubleSubField.CheckedChanged += new EventHandler(this.checkBox_DoubleSubField_CheckedChanged);
        // 
        // checkBox_DoubleFreq
        // 
        this.checkBox_DoubleFreq.AutoSize = true;
        this.checkBox_DoubleFreq.Location = new Point(11, 96);
        this.checkBox_DoubleFreq.Name = "checkBox_DoubleFreq";
        this.checkBox_DoubleFreq.Size = new Size(72, 16);
        this.checkBox_DoubleFreq.TabIndex = 274;
        this.checkBox_DoubleFreq.Text = "倍频模式";
        this.checkBox_DoubleFreq.UseVisualStyleBackColor = true;
        this.checkBox_DoubleFreq.CheckedChanged += new EventHandler(this.checkBox_DoubleFreq_CheckedChanged);
        // 
        // comboBox_GrayDepth
        // 
        this.comboBox_GrayDepth.DropDownStyle = ComboBoxStyle.DropDownList;
        this.comboBox_GrayDepth.FormattingEnabled = true;
        this.comboBox_GrayDepth.Location = new Point(141, 43);
        this.comboBox_GrayDepth.Name = "comboBox_GrayDepth";
        this.comboBox_GrayDepth.Size = new Size(82, 20);
        this.comboBox_GrayDepth.TabIndex = 273;
        this.comboBox_GrayDepth.SelectedIndexChanged += new EventHandler(this.comboBox_GrayDepth_SelectedIndexChanged);
        // 
        // textBox_RefreshRate
        // 
        this.textBox_RefreshRate.Enabled = false;
        this.textBox_RefreshRate.Location = new Point(141, 16);
        this.textBox_RefreshRate.Name = "textBox_RefreshRate";
        this.textBox_RefreshRate.Size = new Size(82, 21);
        this.textBox_RefreshRate.TabIndex = 146;
        // 
        // lb_HZ
        // 
        this.lb_HZ.AutoEllipsis = true;
        this.lb_HZ.Location = new Point(232, 16);
        this.lb_HZ.Name = "lb_HZ";
        this.lb_HZ.Size = new Size(51, 20);
        this.lb_HZ.TabIndex = 149;
        this.lb_HZ.Text = "Hz";
        this.lb_HZ.TextAlign = ContentAlignment.MiddleLeft;
        // 
        // label_LEDRefreshRate50
        // 
        this.label_LEDRefreshRate50.AutoEllipsis = true;
        this.label_LEDRefreshRate50.Location = new Point(8, 17);
        this.label_LEDRefreshRate50.Name = "label_LEDRefreshRate50";
        this.label_LEDRefreshRate50.Size = new Size(127, 20);
        this.label_LEDRefreshRate50.TabIndex = 148;
        this.label_LEDRefreshRate50.Text = "视觉刷新频率:";
        this.label_LEDRefreshRate50.TextAlign = ContentAlignment.MiddleLeft;
        // 
        // label_GrayScale50
        // 
        this.label_GrayScale50.AutoEllipsis = true;
        this.label_GrayScale50.Location = new Point(9, 42);
        this.label_GrayScale50.Name = "label_GrayScale50";
        this.label_GrayScale50.Size = new Size(77, 20);
        this.label_GrayScale50.TabIndex = 145;
        this.label_GrayScale50.Text = "灰度级数:";
        this.label_GrayScale50.TextAlign = ContentAlignment.MiddleLeft;
        // 
        // lb_BrightEcyValue
        // 
        this.lb_BrightEcyValue.AutoSize = true;
        this.lb_BrightEcyValue.Location = new Point(141, 129);
        this.lb_BrightEcyValue.Name = "lb_BrightEcyValue";
        this.lb_BrightEcyValue.Size = new Size(11, 12);
        this.lb_BrightEcyValue.TabIndex = 111;
        this.lb_BrightEcyValue.Text = "5";
        this.lb_BrightEcyValue.TextAlign = ContentAlignment.MiddleLeft;
        // 
        // label_BrightEfficiency50
        // 
        this.label_BrightEfficiency50.Location = new Point(9, 126);
        this.label_BrightEfficiency50.Name = "label_BrightEfficiency50";
        this.label_BrightEfficiency50.Size = new Size(87, 20);
        this.label_BrightEfficiency50.TabIndex = 110;
        this.label_BrightEfficiency50.Text = "亮度有效率:";
        this.label_BrightEfficiency50.TextAlign = ContentAlignment.MiddleLeft;
        // 
        // label_gclkFreq50
        // 
        this.label_gclkFreq50.AutoEllipsis = true;
        this.label_gclkFreq50.Location = new Point(9, 18);
        this.label_gclkFreq50.Name = "label_gclkFreq50";
        this.label_gclkFreq50.Size = new Size(80, 20);
        this.label_gclkFreq50.TabIndex = 133;
        this.label_gclkFreq50.Text = "GCLK频率:";
        this.label_gclkFreq50.TextAlign = ContentAlignment.MiddleLeft;
        // 
        // groupBox_GrayClock
        // 
        this.groupBox_GrayClock.Controls.Add(this.textBox_GclkFreq);
        this.groupBox_GrayClock.Controls.Add(this.lb_GCLKMHZ);
        this.groupBox_GrayClock.Controls.Add(this.label_gclkFreq50);
        this.groupBox_GrayClock.Location = new Point(339, 8);
        this.groupBox_GrayClock.Name = "groupBox_GrayClock";
        this.groupBox_GrayClock.Size = new Size(340, 48);
        this.groupBox_GrayClock.TabIndex = 346;
        this.groupBox_GrayClock.TabStop = false;
        this.groupBox_GrayClock.Text = "灰度时钟";
        // 
        // textBox_GclkFreq
        // 
        this.textBox_GclkFreq.Enabled = false;
        this.textBox_GclkFreq.Location = new Point(141, 16);
        this.textBox_GclkFreq.Name = "textBox_GclkFreq";
        this.textBox_GclkFreq.Size = new Size(82, 21);
        this.textBox_GclkFreq.TabIndex = 147;
        // 
        // lb_GCLKMHZ
        // 
        this.lb_GCLKMHZ.AutoEllipsis = true;
        this.lb_GCLKMHZ.Location = new Point(236, 20);
        this.lb_GCLKMHZ.Name = "lb_GCLKMHZ";
        this.lb_GCLKMHZ.Size = new Size(65, 18);
        this.lb_GCLKMHZ.TabIndex = 134;
        this.lb_GCLKMHZ.Text = "MHz";
        // 
        // lb_OccupyPercent
        // 
        this.lb_OccupyPercent.AutoEllipsis = true;
        this.lb_OccupyPercent.Location = new Point(231, 71);
        this.lb_OccupyPercent.Name = "lb_OccupyPercent";
        this.lb_OccupyPercent.Size = new Size(70, 20);
        this.lb_OccupyPercent.TabIndex = 98;
        this.lb_OccupyPercent.Text = "(25~75) %";
        this.lb_OccupyPercent.TextAlign = ContentAlignment.MiddleLeft;
        // 
        // comboBox_Occupy
        // 
        this.comboBox_Occupy.FormattingEnabled = true;
        this.comboBox_Occupy.Items.AddRange(new object[] {
        "25",
        "50",
        "75"});
        this.comboBox_Occupy.Location = new Point(141, 71);
        this.comboBox_Occupy.Name = "comboBox_Occupy";
        this.comboBox_Occupy.Size = new Size(83, 20);
        this.comboBox_Occupy.TabIndex = 97;
        this.comboBox_Occupy.SelectedIndexChanged += new EventHandler(this.cb_Occupy_SelectedIndexChanged);
        this.comboBox_Occupy.TextChanged += new EventHandler(this.cb_Occupy_TextChanged);
        this.comboBox_Occupy.Validating += new System.ComponentModel.CancelEventHandler(this.cb_Occupy_Validating);
        // 
        // comboBox_Phase
        // 
        this.comboBox_Phase.DropDownStyle = ComboBoxStyle.DropDownList;
        this.comboBox_Phase.FormattingEnabled = true;
        this.comboBox_Phase.Location = new Point(141, 44);
        this.comboBox_Phase.Name = "comboBox_Phase";
        this.comboBox_Phase.Size = new Size(82, 20);
        this.comboBox_Phase.TabIndex = 96;
        this.comboBox_Phase.SelectedIndexChanged += new EventHandler(this.cb_Phase_SelectedIndexChanged);
        // 
        // lb_MHZ
        // 
        this.lb_MHZ.AutoEllipsis = true;
        this.lb_MHZ.Location = new Point(233, 20);
        this.lb_MHZ.Name = "lb_MHZ";
        this.lb_MHZ.Size = new Size(56, 20);
        this.lb_MHZ.TabIndex = 95;
        this.lb_MHZ.Text = "MHz";
        // 
        // comboBox_ShiftClock
        // 
        this.comboBox_ShiftClock.DropDownStyle = ComboBoxStyle.DropDownList;
        this.comboBox_ShiftClock.FormattingEnabled = true;
        this.comboBox_ShiftClock.Location = new Point(141, 18);
        this.comboBox_ShiftClock.Name = "comboBox_ShiftClock";
        this.comboBox_ShiftClock.Size = new Size(82, 20);
        this.comboBox_ShiftClock.TabIndex = 94;
        this.comboBox_ShiftClock.SelectedIndexChanged += new EventHandler(this.cb_ShiftClock_SelectedIndexChanged);
        // 
        // label_ShiftClock50
        // 
        this.label_ShiftClock50.AutoEllipsis = true;
        this.label_ShiftClock50.Location = new Point(10, 20);
        this.label_ShiftClock50.Name = "label_ShiftClock50";
        this.label_ShiftClock50.Size = new Size(84, 20);
        this.label_ShiftClock50.TabIndex = 90;
        this.label_ShiftClock50.Text = "DCLK频率:";
        this.label_ShiftClock50.TextAlign = ContentAlignment.MiddleLeft;
        // 
        // label_Occupy50
        // 
        this.label_Occupy50.AutoEllipsis = true;
        this.label_Occupy50.Location = new Point(10, 72);
        this.label_Occupy50.Name = "label_Occupy50";
        this.label_Occupy50.Size = new Size(81, 20);
        this.label_Occupy50.TabIndex = 91;
        this.label_Occupy50.Text = "DCLK占空比:";
        this.label_Occupy50.TextAlign = ContentAlignment.MiddleLeft;
        // 
        // label_Phase50
        // 
        this.label_Phase50.AutoEllipsis = true;
        this.label_Phase50.Location = new Point(10, 46);
        this.label_Phase50.Name = "label_Phase50";
        this.label_Phase50.Size = new Size(84, 20);
        this.label_Phase50.TabIndex = 92;
        this.label_Phase50.Text = "DCLK相位:";
        this.label_Phase50.TextAlign = ContentAlignment.MiddleLeft;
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
        this.groupBox_DataClock.Location = new Point(11, 7);
        this.groupBox_DataClock.Name = "groupBox_DataClock";
        this.groupBox_DataClock.Size = new Size(322, 100);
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
        this.uC_CapabilityDecode1.Location = new Point(3, 113);
        this.uC_CapabilityDecode1.Name = "uC_CapabilityDecode1";
        this.uC_CapabilityDecode1.ScanBdProperty = null;
        this.uC_CapabilityDecode1.Size = new Size(339, 111);
        this.uC_CapabilityDecode1.TabIndex = 358;
        // 
        // groupBox1
        // 
        this.groupBox1.Controls.Add(this.label_GradualTransitionOptimizationTime);
        this.groupBox1.Controls.Add(this.label_ShadowEliminationTime);
        this.groupBox1.Controls.Add(this.label_BlankingTimeRange);
        this.groupBox1.Controls.Add(this.numericUpDown_LBlankingTime);
        this.groupBox1.Controls.Add(this.label33);
        this.groupBox1.Controls.Add(this.label32);
        this.groupBox1.Controls.Add(this.numericUpDown_HBlankingTime);
        this.groupBox1.Controls.Add(this.label_GradientTransitionOptimizationRange);
        this.groupBox1.Controls.Add(this.numericUpDown_LGradientTransitionOptimization);
        this.groupBox1.Controls.Add(this.label31);
        this.groupBox1.Controls.Add(this.label30);
        this.groupBox1.Controls.Add(this.numericUpDown_HGradientTransitionOptimization);
        this.groupBox1.Location = new Point(11, 230);
        this.groupBox1.Name = "groupBox1";
        this.groupBox1.Size = new Size(668, 76);
        this.groupBox1.TabIndex = 359;
        this.groupBox1.TabStop = false;
        // 
        // label_GradualTransitionOptimizationTime
        // 
        this.label_GradualTransitionOptimizationTime.AutoEllipsis = true;
        this.label_GradualTransitionOptimizationTime.Location = new Point(6, 22);
        this.label_GradualTransitionOptimizationTime.Name = "label_GradualTransitionOptimizationTime";
        this.label_GradualTransitionOptimizationTime.Size = new Size(127, 19);
        this.label_GradualTransitionOptimizationTime.TabIndex = 224;
        this.label_GradualTransitionOptimizationTime.Text = "渐变过渡优化时间：";
        // 
        // label_ShadowEliminationTime
        // 
        this.label_ShadowEliminationTime.AutoEllipsis = true;
        this.label_ShadowEliminationTime.Location = new Point(6, 50);
        this.label_ShadowEliminationTime.Name = "label_ShadowEliminationTime";
        this.label_ShadowEliminationTime.Size = new Size(127, 19);
        this.label_ShadowEliminationTime.TabIndex = 224;
        this.label_ShadowEliminationTime.Text = "消影时间：";
        // 
        // label_BlankingTimeRange
        // 
        this.label_BlankingTimeRange.AutoEllipsis = true;
        this.label_BlankingTimeRange.Location = new Point(417, 43);
        this.label_BlankingTimeRange.Name = "label_BlankingTimeRange";
        this.label_BlankingTimeRange.Size = new Size(50, 20);
        this.label_BlankingTimeRange.TabIndex = 223;
        this.label_BlankingTimeRange.Text = "(1~255)";
        this.label_BlankingTimeRange.TextAlign = ContentAlignment.MiddleLeft;
        // 
        // numericUpDown_LBlankingTime
        // 
        this.numericUpDown_LBlankingTime.Enabled = false;
        this.numericUpDown_LBlankingTime.Location = new Point(360, 45);
        this.numericUpDown_LBlankingTime.Maximum = new decimal(new int[] {
        255,
        0,
        0,
        0});
        this.numericUpDown_LBlankingTime.Minimum = new decimal(new int[] {
        1,
        0,
        0,
        0});
        this.numericUpDown_LBlankingTime.Name = "numericUpDown_LBlankingTime";
        this.numericUpDown_LBlankingTime.Size = new Size(51, 21);
        this.numericUpDown_LBlankingTime.TabIndex = 222;
        this.numericUpDown_LBlankingTime.Value = new decimal(new int[] {
        1,
        0,
        0,
        0});
        // 
        // label33
        // 
        this.label33.AutoEllipsis = true;
        this.label33.Location = new Point(286, 49);
        this.label33.Name = "label33";
        this.label33.Size = new Size(61, 21);
        this.label33.TabIndex = 221;
        this.label33.Text = "时间(L)：";
        // 
        // label32
        // 
        this.label32.AutoEllipsis = true;
        this.label32.Location = new Point(139, 50);
        this.label32.Name = "label32";
        this.label32.Size = new Size(62, 20);
        this.label32.TabIndex = 219;
        this.label32.Text = "时间(H)：";
        // 
        // numericUpDown_HBlankingTime
        // 
        this.numericUpDown_HBlankingTime.Location = new Point(207, 45);
        this.numericUpDown_HBlankingTime.Maximum = new decimal(new int[] {
        255,
        0,
        0,
        0});
        this.numericUpDown_HBlankingTime.Minimum = new decimal(new int[] {
        1,
        0,
        0,
        0});
        this.numericUpDown_HBlankingTime.Name = "numericUpDown_HBlankingTime";
        this.numericUpDown_HBlankingTime.Size = new Size(52, 21);
        this.numericUpDown_HBlankingTime.TabIndex = 220;
        this.numericUpDown_HBlankingTime.Value = new decimal(new int[] {
        1,
        0,
        0,
        0});
        this.numericUpDown_HBlankingTime.ValueChanged += new EventHandler(this.numericUpDown_HBlankingTime_ValueChanged);
        // 
        // label_GradientTransitionOptimizationRange
        // 
        this.label_GradientTransitionOptimizationRange.AutoEllipsis = true;
        this.label_GradientTransitionOptimizationRange.Location = new Point(416, 21);
        this.label_GradientTransitionOptimizationRange.Name = "label_GradientTransitionOptimizationRange";
        this.label_GradientTransitionOptimizationRange.Size = new Size(50, 20);
        this.label_GradientTransitionOptimizationRange.TabIndex = 217;
        this.label_GradientTransitionOptimizationRange.Text = "(1~255)";
        this.label_GradientTransitionOptimizationRange.TextAlign = ContentAlignment.MiddleLeft;
        // 
        // numericUpDown_LGradientTransitionOptimization
        // 
        this.numericUpDown_LGradientTransitionOptimization.Location = new Point(360, 20);
        this.numericUpDown_LGradientTransitionOptimization.Maximum = new decimal(new int[] {
        255,
        0,
        0,
        0});
        this.numericUpDown_LGradientTransitionOptimization.Minimum = new decimal(new int[] {
        1,
        0,
        0,
        0});
        this.numericUpDown_LGradientTransitionOptimization.Name = "numericUpDown_LGradientTransitionOptimization";
        this.numericUpDown_LGradientTransitionOptimization.Size = new Size(50, 21);
        this.numericUpDown_LGradientTransitionOptimization.TabIndex = 216;
        this.numericUpDown_LGradientTransitionOptimization.Value = new decimal(new int[] {
        1,
        0,
        0,
        0});
        this.numericUpDown_LGradientTransitionOptimization.ValueChanged += new EventHandler(this.numericUpDown_LGradientTransitionOptimization_ValueChanged);
        // 
        // label31
        // 
        this.label31.AutoEllipsis = true;
        this.label31.Location = new Point(286, 22);
        this.label31.Name = "label31";
        this.label31.Size = new Size(68, 22);
        this.label31.TabIndex = 215;
        this.label31.Text = "时间(L)：";
        // 
        // label30
        // 
        this.label30.AutoEllipsis = true;
        this.label30.Location = new Point(139, 22);
        this.label30.Name = "label30";
        this.label30.Size = new Size(62, 19);
        this.label30.TabIndex = 213;
        this.label30.Text = "时间(H)：";
        // 
        // numericUpDown_HGradientTransitionOptimization
        // 
        this.numericUpDown_HGradientTransitionOptimization.Location = new Point(207, 18);
        this.numericUpDown_HGradientTransitionOptimization.Maximum = new decimal(new int[] {
        255,
        0,
        0,
        0});
        this.numericUpDown_HGradientTransitionOptimization.Minimum = new decimal(new int[] {
        1,
        0,
        0,
        0});
        this.numericUpDown_HGradientTransitionOptimization.Name = "numericUpDown_HGradientTransitionOptimization";
        this.numericUpDown_HGradientTransitionOptimization.Size = new Size(52, 21);
        this.numericUpDown_HGradientTransitionOptimization.TabIndex = 214;
        this.numericUpDown_HGradientTransitionOptimization.Value = new decimal(new int[] {
        1,
        0,
        0,
        0});
        this.numericUpDown_HGradientTransitionOptimization.ValueChanged += new EventHandler(this.numericUpDown_HGradientTransitionOptimization_ValueChanged);
        // 
        // UC_Capability_ChipMBI5261
        // 
        this.AutoScaleMode = AutoScaleMode.None;
        this.AutoScroll = true;
        this.Controls.Add(this.groupBox1);
        this.Controls.Add(this.uC_CapabilityDecode1);
        this.Controls.Add(this.groupBox_PerformanceParameter);
        this.Controls.Add(this.groupBox_GrayClock);
        this.Controls.Add(this.groupBox_DataClock);
        this.Name = "UC_Capability_ChipMBI5261";
        this.Size = new Size(688, 315);
        this.groupBox_PerformanceParameter.ResumeLayout(false);
        this.groupBox_PerformanceParameter.PerformLayout();
        this.groupBox_GrayClock.ResumeLayout(false);
        this.groupBox_GrayClock.PerformLayout();
        this.groupBox_DataClock.ResumeLayout(false);
        this.groupBox1.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LBlankingTime)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_HBlankingTime)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LGradientTransitionOptimization)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_HGradientTransitionOptimization)).EndInit();
        this.ResumeLayout(false);
        this.PerformLayout();
    }

    private ToolTip toolTip1;
    private GroupBox groupBox_PerformanceParameter;
    private TextBox textBox_RefreshRate;
    private Label lb_HZ;
    private Label label_LEDRefreshRate50;
    private Label label_GrayScale50;
    private Label lb_BrightEcyValue;
    private Label label_BrightEfficiency50;
    private Label label_gclkFreq50;
    private GroupBox groupBox_GrayClock;
    private Label lb_GCLKMHZ;
    private Label lb_OccupyPercent;
    private ComboBoxWithTooltip comboBox_Occupy;
    private ComboBoxWithTooltip comboBox_Phase;
    private Label lb_MHZ;
    private ComboBoxWithTooltip comboBox_ShiftClock;
    private Label label_ShiftClock50;
    private Label label_Occupy50;
    private Label label_Phase50;
    private GroupBox groupBox_DataClock;
    /// <summary>
    /// Edits the decode settings on the same board object, and reports back through
    /// DecodeValueChanged.
    /// </summary>
    private UC_CapabilityDecode uC_CapabilityDecode1;
    private CheckBox checkBox_DoubleSubField;
    private CheckBox checkBox_DoubleFreq;
    private ComboBoxWithTooltip comboBox_GrayDepth;
    private TextBox textBox_GclkFreq;
    private GroupBox groupBox1;
    private Label label_GradientTransitionOptimizationRange;
    private NumericUpDown numericUpDown_LGradientTransitionOptimization;
    private Label label31;
    private Label label30;
    private NumericUpDown numericUpDown_HGradientTransitionOptimization;
    private Label label_BlankingTimeRange;
    private Label label33;
    private Label label32;
    private NumericUpDown numericUpDown_HBlankingTime;
    private Label label_GradualTransitionOptimizationTime;
    private Label label_ShadowEliminationTime;
    /// <summary>
    /// Disabled and never read. InitNumericUpDown always sets it to 1.
    /// </summary>
    private NumericUpDown numericUpDown_LBlankingTime;

    #endregion
}
}
