/*
 * Edits one scan-board chip's clock and refresh settings and turns them into a capability readout.
 * Setting ScanBdProperty calls UpdateParameters, which fills the combo boxes and their static
 * lookup tables and then selects the stored values; it does this only once SenderProperty is also
 * set, because the SenderProperty setter itself only calls UpdateCapability. Each user change goes
 * through a Save method that writes the scan-board property, followed by UpdateCapability, which
 * recalculates the capability set, raises CapValueChanged and refreshes gray depth and brightness
 * efficiency. While controls are filled from code, _bInitControl keeps the shift clock, duty,
 * phase and GCLK save paths from writing back.
 */
using SyveTra.GigabitSystem.ChipDataClass;
using SyveTra.GigabitSystem.Common;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace SyveTra.GigabitSystem.UI
{
    [System.ComponentModel.Composition.Export(typeof(NewChip.UC_Capability_Base))]
    public partial class UC_Capability_ChipICND2263 : NewChip.UC_Capability_Base, NewChip.ICapabilityUserControl
    {
        /// <summary>
        /// Created in the constructor. It supplies the capability set behind ScanBdCapability and
        /// the PWM flag given to the decode control.
        /// </summary>
        private ChipICND2263Info _chipInfo = null;
        /// <summary>
        /// True while Update or Init methods fill controls from code. SaveShiftClock, SaveOccupy,
        /// SavePhase and SaveGclkClock check it, so the change events this causes do not write
        /// back. SaveRefreshVS and SaveLEDRefreshRate do not check it.
        /// </summary>
        private bool _bInitControl = false;
        private ScanBoardProperty _scanBdProperty = null;
        private SenderProperty _senderProperty = null;
        /// <summary>
        /// Static, so every instance shares one table. Each entry maps a displayed MHz value
        /// (UIValue) to a clock divider (Value). The Init methods clear and rebuild it, and the
        /// Save methods search it.
        /// </summary>
        private static List<NewChip.ShiftClockMapTable> stc_ShiftClockUnitCycle = new List<NewChip.ShiftClockMapTable>();
        private static List<NewChip.ShiftClockMapTable> stc_GCLKlockUnitCycle = new List<NewChip.ShiftClockMapTable>();
        /// <summary>
        /// Read only by UpdateShiftClock. It is used to show a frequency when DclkUnitCycle has no
        /// entry in the shift clock table.
        /// </summary>
        private NewChip.ClockAndPhaseValue _clkAndPhase;

        /// <summary>
        /// Raised by UpdateCapability after every recalculation, and only when both scan-board and
        /// sender objects are set.
        /// </summary>
        public event EventHandler CapValueChanged = null;

        public UC_Capability_ChipICND2263()
        {
            InitializeComponent();
            // Sets the chip type identifier held by the base class.
            ChipType = new ChipType(262);

            // Must exist before the decode control is set up, because IsPWMChip is read from it.
            _chipInfo = new ChipICND2263Info();
            // 由UserControl初始值进行初始化，故放在此处

            // 控制器解包控件语言、协议解包控件等数据刷新
            uC_CapabilityDecode1.UpdateLanguage(_hsTable, _hsProtocalTable);

            // 通知解包控件是否是PWM芯片
            uC_CapabilityDecode1.IsPWMChip = _chipInfo.IsPWMChip;

            // 注册刷新函数
            uC_CapabilityDecode1.DecodeValueChanged = OnDecodeValueChanged;
            // Double buffering lets combo box changes that call Refresh repaint without flicker.
            this.DoubleBuffered = true;
        }

        /// <summary>
        /// 解包控件的解包参数变化响应函数
        /// </summary>
        private void OnDecodeValueChanged()
        {
            // Lets a change in the decode control recalculate this control's capability values
            // too.
            UpdateCapability();
        }

       

        public bool IsLoadingFromFile{get;set;}

        /// <summary>
        /// 扫描板对象
        /// </summary>
        public ScanBoardProperty ScanBdProperty {
            set
            {
                // Every later cast of ChipPropey to ChipICND2263RGBVExtendProperty depends on the
                // object created here when the incoming one has none.
                _scanBdProperty = value;
                if (value.ChipPropey == null)
                {
                    _scanBdProperty.ChipPropey = new ChipICND2263RGBVExtendProperty();
                }
                // The decode control gets the same object, so both controls edit one shared
                // scan-board property.
                uC_CapabilityDecode1.ScanBdProperty = _scanBdProperty;
                UpdateParameters();
                UpdateCapability();
            }
        }

        /// <summary>
        /// 时钟速度和预消隐信息
        /// </summary>
        public NewChip.ClockAndPhaseValue ClkAndPhase
        {
            set
            {
                // Only stored here. It does not trigger a refresh, so set it before ScanBdProperty
                // if UpdateShiftClock may need it.
                _clkAndPhase = value;
            }
        }

        /// <summary>
        /// 接收卡对象
        /// </summary>
        public SenderProperty SenderProperty
        {
            set
            {
                _senderProperty = value;
                // FieldRate from this object feeds the capability calculation.
                UpdateCapability();
            }
        }

        public bool IsParametersValidate
        {
            get
            {
                // Valid only when this control's own checks and the embedded decode control's
                // checks both pass.
                return
                 IsAllParasValid() && uC_CapabilityDecode1.IsParametersValidate;
            }
        }


        /// <summary>
        /// 扫描板芯片能力集
        /// </summary>
        public ChipDataClass.ChipInterface.IScanBoardNewCapability ScanBdCapability
        {
            get { return _chipInfo.ScanBdCap; }
        }

        private ChipICND2263ScannerCapability _scanBdCapability
        {
            // Same object as ScanBdCapability, cast to the chip class so UpdateCapability can read
            // BrightEfficiency.
            get {return (ChipICND2263ScannerCapability)_chipInfo.ScanBdCap; }
        }

        /// <summary>
        /// 扫描板芯片计算库类
        /// </summary>
        private ChipICND2263Caculator commonCaculator
        {
            get { return (ChipICND2263Caculator)_chipInfo.CommonCaculator; }
        }

        /// <summary>
        /// 更新控件参数函数(将外部对象的参数内容反应到界面数值控件)
        /// </summary>
        public void UpdateParameters()
        {
            if (_scanBdProperty != null && _senderProperty != null)
            {
                // Order matters. The Init methods build the item lists and lookup tables, and the
                // Update methods then find and select stored values in them. InitPhaseControl also
                // needs DclkUnitCycle to size the phase list.
                InitClockControl();
                InitPhaseControl();
                InitRefreshVS();
                InitLEDRefreshRate();
                InitGclkClockControl();
                UpdateShiftClock();
                UpdatePhaseControl();
                UpdateDutyControl();
                Update18BitUI();
                uC_CapabilityDecode1.UpdateParameters();

                UpdateCapability();
            }
        }

        /// <summary>
        /// 根据扫描板和接收卡对象更新能力集
        /// </summary>
        public void UpdateCapability()
        {
            if (_scanBdProperty != null && _senderProperty != null)
            {
                // Recalculates the capability set from the current scan-board settings and the
                // sender's field rate.
                _chipInfo.ScanBdCap.UpdateParameters(_scanBdProperty, _senderProperty.FieldRate);
                // 激活事件
                if (CapValueChanged != null)
                {
                    CapValueChanged(this, new EventArgs());
                }

                // Runs after the recalculation, so the gray depth reflects the current refresh
                // choices.
                UpDataGrayDepth();

                // 更新亮度有效率  
                float fBrightEfficiency = 
                    _scanBdCapability.BrightEfficiency >= 0? _scanBdCapability.BrightEfficiency : 0;
                label_BrightEcyValue.Text =
                        (fBrightEfficiency * 100).ToString("f2") + "%";

                // When GclkNumPerScan is larger than TotalGclkUnitNumPerScan, the refresh rate,
                // GCLK and refresh multiple controls are all marked invalid together.
                SetGclkNumPerScanParametesValid(_scanBdProperty.GclkNumPerScan > _scanBdProperty.TotalGclkUnitNumPerScan?false:true);
            }
        }

        /// <summary>
        /// 保存界面设置
        /// </summary>
        public void SaveParameter()
        {
            // The shift clock is saved first, because SaveOccupy reads the DclkUnitCycle it sets
            // and SaveShiftClock also rebuilds the phase list.
            SaveShiftClock();
            SaveOccupy();
            SavePhase();
            SaveGclkClock();
            SaveLEDRefreshRate();
            SaveRefreshVS();
            uC_CapabilityDecode1.SaveParameter();
        }

        #region 界面赋值函数

        /// <summary>
        /// GclkNumPerScan参数是否满足UI界面的状态
        /// </summary>
        /// <param name="IsVisable"></param>
        private void SetGclkNumPerScanParametesValid(bool IsVisable)
        {
            // 视觉刷新频率
            SetParametesValid(SBCapNameType.LEDRefreshRate, comboBox_LEDRefreshRate50, IsVisable);
            // 灰度时钟
            SetParametesValid(SBCapNameType.GclkRate, comboBox_gclkFreq, IsVisable);
            // 刷新倍率
            SetParametesValid(SBCapNameType.RefreshVS, comboBox_RefreshVS, IsVisable);  
        }

        /// <summary>
        /// GclkUnitCycle参数超限时界面状态
        /// </summary>
        /// <param name="IsVisable"></param>
        private void SetkGclkUnitCyleParametesValid(bool IsVisable)
        {
            SetParametesValid(SBCapNameType.GclkRate, comboBox_gclkFreq, IsVisable);
        }

        /// <summary>
        /// 刷新 灰度级数 
        /// </summary>
        private void UpDataGrayDepth()
        {
            if (_scanBdProperty == null)
            {
                return;
            }

            // Both indexes are 0 or 1 when they come from the two-item combo lists, so the product
            // is 1, 2 or 4. For example, refresh rate index 1 and refresh multiple index 1 give
            // 2×2=4, which becomes 3, plus 10, so gray depth is 13.
            byte perRealGray = (byte)
               ((((ChipICND2263RGBVExtendProperty)_scanBdProperty.ChipPropey).LEDRefreshRate + 1) *
                (((ChipICND2263RGBVExtendProperty)_scanBdProperty.ChipPropey).RefreshVS + 1));//求出 D8PlusBit1,（D8+Bit1）
            if (perRealGray == 4)
                perRealGray = 3;
            perRealGray = (byte)(perRealGray + 10);
            _scanBdProperty.GrayDepth = perRealGray;
            Update18BitUI();
        }

        #endregion

        #region 初始值的设定
        /// <summary>
        /// Lists shift clock frequencies 125/divider for dividers 64 down to 4, so they appear in
        /// rising MHz order.
        /// </summary>
        private void InitClockControl()
        {
            if (_scanBdProperty != null)
            {
                byte byMinClockDiv = 4;  // 芯片的移位时钟分频范围是4~64
                byte byMaxClockDiv = 64;
                comboBox_ShiftClock.Items.Clear();
                stc_ShiftClockUnitCycle.Clear();
                for (int perClockDiv = byMaxClockDiv; perClockDiv >= byMinClockDiv; perClockDiv--)
                {
                    float ShiftClock = 125F / perClockDiv;
                    string strShowMHZ = ShiftClock.ToString("f1");
                    // Dividers whose one-decimal text repeats are skipped, and the larger divider
                    // is kept. For example, 125/64 and 125/63 both show "2.0", so divider 63 never
                    // gets a table entry.
                    if (!comboBox_ShiftClock.Items.Contains(strShowMHZ))
                    {
                        comboBox_ShiftClock.Items.Add(strShowMHZ);
                        NewChip.ShiftClockMapTable ShiftClockCycle = new NewChip.ShiftClockMapTable();
                        ShiftClockCycle.Value = (byte)perClockDiv;
                        // UIValue is parsed back from the shown text, so SaveShiftClock can
                        // compare it exactly with float.Parse of the combo text.
                        ShiftClockCycle.UIValue = float.Parse(strShowMHZ);
                        stc_ShiftClockUnitCycle.Add(ShiftClockCycle);
                    }
                }
            }
        }

        private void UpdateShiftClock()
        {
            _bInitControl = true;
            if (_scanBdProperty != null)
            {
                bool bShiftClockVaild = false;
                for (int i = 0; i < stc_ShiftClockUnitCycle.Count; i++)
                {
                    // Finds the table entry whose divider equals the stored DclkUnitCycle and
                    // shows its MHz text.
                    if (stc_ShiftClockUnitCycle[i].Value == _scanBdProperty.DclkUnitCycle)
                    {
                        comboBox_ShiftClock.Text = stc_ShiftClockUnitCycle[i].UIValue.ToString("f1");
                        bShiftClockVaild = true;
                        break;
                    }
                }
                if (!bShiftClockVaild)
                {

                    // No table entry exists, for example for divider 63 or an out-of-range value.
                    // The frequency is worked out from the ClkAndPhase clock instead, and the
                    // control is marked invalid.
                    float uiClock = (_clkAndPhase.Clock / (float)_scanBdProperty.DclkUnitCycle);
                    comboBox_ShiftClock.Text = uiClock.ToString("f1");
                    SetParametesValid(SBCapNameType.DclkRate, comboBox_ShiftClock, false);
                }
                else
                    SetParametesValid(SBCapNameType.DclkRate, comboBox_ShiftClock, true);
            }
            _bInitControl = false;
        }

        private void InitPhaseControl()
        {
            if (_scanBdProperty != null)
            {
                comboBox_Phase.Items.Clear();

                // The items are 0 to DclkUnitCycle-1, so a selected index always equals its phase
                // value. SavePhase relies on this.
                for (byte byCounter = 0; byCounter < _scanBdProperty.DclkUnitCycle; byCounter++)
                {
                    comboBox_Phase.Items.Add(byCounter.ToString());
                }
            }
        }
        /// <summary>
        /// 刷新DCLK相位控件
        /// </summary>
        private void UpdatePhaseControl()
        {
            _bInitControl = true;
            if (_scanBdProperty != null)
            {
                comboBox_Phase.Text = _scanBdProperty.DclkPhase.ToString();
                // A valid phase is from 0 to DclkUnitCycle-1.
                if (_scanBdProperty.DclkPhase >= _scanBdProperty.DclkUnitCycle) //相位大于时钟单位数时，将显示红色
                {
                    SetParametesValid(SBCapNameType.DclkPhase, comboBox_Phase, false);
                }
                else
                {
                    SetParametesValid(SBCapNameType.DclkPhase, comboBox_Phase, true);
                }
            }
            _bInitControl = false;
        }

        private void UpdateDutyControl()
        {
            _bInitControl = true;
            if (_scanBdProperty != null)
            {
                int iOccupy = _scanBdProperty.DclkHighRatio;
                comboBox_Occupy.Text = iOccupy.ToString();
                // The valid range is 25 to 75 inclusive, the same as comboBox_Occupy_Validating.
                if (iOccupy > 75 || iOccupy < 25) 
                {
                    SetParametesValid(SBCapNameType.DclkOccupy, comboBox_Occupy, false);
                }
                else
                {
                    SetParametesValid(SBCapNameType.DclkOccupy, comboBox_Occupy, true);
                }
            }
            _bInitControl = false;
        }

        private void InitRefreshVS()
        {
            comboBox_RefreshVS.Items.Clear();
            // Index 0 shows 16 and index 1 shows 8. The index, not the shown number, is what
            // RefreshVS stores.
            comboBox_RefreshVS.Items.Add(16);
            comboBox_RefreshVS.Items.Add(8);
            // RefreshVS must be 0 or 1 here, because SelectedIndex throws outside -1 to Count-1.
            // This assignment is not guarded by _bInitControl, so the change event runs
            // SaveRefreshVS and recomputes GclkNumPerScan.
            comboBox_RefreshVS.SelectedIndex = ((ChipICND2263RGBVExtendProperty)_scanBdProperty.ChipPropey).RefreshVS;
        }

        private void InitLEDRefreshRate()
        {
            comboBox_LEDRefreshRate50.Items.Clear();
            comboBox_LEDRefreshRate50.Items.Add(1920);
            comboBox_LEDRefreshRate50.Items.Add(3840);
            // Index 0 is 1920 Hz and index 1 is 3840 Hz. As with RefreshVS, the change event runs
            // SaveLEDRefreshRate and rewrites RefNumPerVs.
            comboBox_LEDRefreshRate50.SelectedIndex = 
                ((ChipICND2263RGBVExtendProperty)_scanBdProperty.ChipPropey).LEDRefreshRate;
        }

        private void InitGclkClockControl()
        {
            _bInitControl = true;
            if (_scanBdProperty != null)
            {
                // Position 10 is selected when no divider matches GCLKRate. It is applied only if
                // the list has more than 10 items.
                int iIndexBack = 10;
                byte byMinClockDiv, byMaxClockDiv;
                int iCounter = 0;
                byMinClockDiv = 4;             // 最大时钟
                byMaxClockDiv = 32;            // 最小时钟
                comboBox_gclkFreq.Items.Clear();
                stc_GCLKlockUnitCycle.Clear();

                // Dividers run from 32 down to 4. For example, GCLKRate 25 is reached when
                // iCounter is 7, so the "5.0" entry is selected.
                for (int perClockDiv = byMaxClockDiv; perClockDiv >= byMinClockDiv; perClockDiv--)
                {
                    float gclkClock = 125F / perClockDiv;
                    string strShowMHZ = gclkClock.ToString("f1");
                    if (!comboBox_gclkFreq.Items.Contains(strShowMHZ))
                    {
                        comboBox_gclkFreq.Items.Add(strShowMHZ);
                        NewChip.ShiftClockMapTable gclkClockCycle = new NewChip.ShiftClockMapTable();
                        gclkClockCycle.Value = (byte)perClockDiv;
                        gclkClockCycle.UIValue = float.Parse(strShowMHZ);
                        stc_GCLKlockUnitCycle.Add(gclkClockCycle);
                        if (_scanBdProperty.GCLKRate == perClockDiv)
                        {
                            iIndexBack = iCounter;
                        }
                    }
                    // Counts every divider tried, including any skipped as a duplicate.
                    iCounter++;
                }
                if (comboBox_gclkFreq.Items.Count > iIndexBack)
                {
                    comboBox_gclkFreq.SelectedIndex = iIndexBack;
                }
            }
            _bInitControl = false;
        }
        #endregion

        #region UserPanel
        public override void Update18BitUI()
        {
            if (_scanBdProperty != null)
            {
                if (_scanBdProperty.Enable18BitModel)
                {
                    // In 18-bit mode the shown depth is two more than the stored one. For example,
                    // stored 13 is shown as "15Bit".
                    textBox_GrayLevel.Text = (_scanBdProperty.GrayDepth + 2).ToString() + "Bit";
                }
                else
                {
                    textBox_GrayLevel.Text = _scanBdProperty.GrayDepth.ToString() + "Bit";
                }
            }
        }
        #endregion

        #region 保存界面设置
        #region 协议用参数的保存
        /// <summary>
        /// 保存扫描板的位移时钟信息
        /// </summary>
        private void SaveShiftClock()
        {
            if (!_bInitControl)
            {
                try
                {
                    // Nothing is selected, so the divider is left unchanged.
                    if (comboBox_ShiftClock.SelectedIndex == -1)
                    {
                        return;
                    }
                    if (_scanBdProperty != null)
                    {
                        float fShiftClock = float.Parse(comboBox_ShiftClock.Text);
                        // Matching is by exact float equality. This works because UIValue was
                        // parsed from the same one-decimal text.
                        for (int i = 0; i < stc_ShiftClockUnitCycle.Count; i++)
                        {
                            if (stc_ShiftClockUnitCycle[i].UIValue == fShiftClock)
                            {
                                _scanBdProperty.DclkUnitCycle = stc_ShiftClockUnitCycle[i].Value;
                                break;
                            }
                        }
                        // The phase list has to follow the new divider. The old phase is kept if
                        // it still fits, otherwise the last phase is used. For example, phase 10
                        // with a new cycle of 8 becomes phase 7.
                        int iSelIndex = comboBox_Phase.SelectedIndex;
                        InitPhaseControl();//DCLK相位的选项
                        if (iSelIndex < 0 || iSelIndex >= _scanBdProperty.DclkUnitCycle)
                        {
                            comboBox_Phase.SelectedIndex = comboBox_Phase.Items.Count - 1;
                        }
                        else
                        {
                            comboBox_Phase.SelectedIndex = iSelIndex;
                        }
                        // Writes the phase now, so DclkPhase stays below the new DclkUnitCycle
                        // even if SavePhase is not called.
                        _scanBdProperty.DclkPhase = (byte)comboBox_Phase.SelectedIndex;

                        SetParametesValid(SBCapNameType.DclkRate, comboBox_ShiftClock, true);
                    }
                }
                catch (Exception ex)
                {
                    // A parse failure marks the control invalid and shows the exception text; the
                    // stored divider is left unchanged.
                    SetParametesValid(SBCapNameType.DclkRate, comboBox_ShiftClock, false);
                    Nova.Windows.Forms.CustomMessageBox.ShowCustomMessageBox(ParentForm, ex.Message);

                }
            }
        }

        /// <summary>
        /// 保存扫描板的位移时钟占空比
        /// </summary>
        private void SaveOccupy()
        {
            if (!_bInitControl)
            {
                try
                {
                    float value = 0;
                    // Text that does not parse is flagged, and nothing is written.
                    if (!float.TryParse(comboBox_Occupy.Text, out value))
                    {
                        SetParametesValid(SBCapNameType.DclkOccupy, comboBox_Occupy, false);
                        return;
                    }
                    else if (value > 75 || value < 25)
                    {
                        // An out-of-range value is still saved, but as 75, and the control stays
                        // flagged.
                        value = 75;

                        SetParametesValid(SBCapNameType.DclkOccupy, comboBox_Occupy, false);
                    }
                    else
                    {
                        SetParametesValid(SBCapNameType.DclkOccupy, comboBox_Occupy, true);
                    }
                    if (_scanBdProperty != null)
                    {
                        _scanBdProperty.DclkHighRatio = (byte)value;
                        // The high count is rounded from percent × cycle / 100 and is capped at
                        // cycle-1. For example, 50% with a cycle of 8 gives 4. 50% with a cycle of
                        // 5 gives 2.5, which Convert.ToByte rounds to the even value 2. 75% with a
                        // cycle of 1 rounds to 1, which is capped to 0.
                        byte byHighValue = Convert.ToByte(value * _scanBdProperty.DclkUnitCycle / 100f);
                        byHighValue = (byte)Math.Min(byHighValue, _scanBdProperty.DclkUnitCycle - 1);
                        _scanBdProperty.DclkHigh = byHighValue;
                    }
                }
                catch (Exception ex)
                {
                    // A Convert.ToByte overflow lands here and is only reported. The property may
                    // already hold the new DclkHighRatio.
                    Nova.Windows.Forms.CustomMessageBox.ShowCustomMessageBox(ParentForm, ex.Message);
                }
            }
        }

        /// <summary>
        /// 保存扫描板的Dlkck位移相位
        /// </summary>
        private void SavePhase()
        {
            if (!_bInitControl)
            {
                if (_scanBdProperty != null)
                {
                    // Works because phase items are 0 to n-1, so the index is the phase value.
                    _scanBdProperty.DclkPhase = (byte)comboBox_Phase.SelectedIndex;
                }
            }
        }

        /// <summary>
        /// 保存扫描板的灰度时钟位移信息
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
                        // Maps the shown GCLK MHz back to its divider through the GCLK table, in
                        // the same way as SaveShiftClock.
                        float fGclkClock = float.Parse(this.comboBox_gclkFreq.Text);
                        for (int i = 0; i < stc_GCLKlockUnitCycle.Count; i++)
                        {
                            if (stc_GCLKlockUnitCycle[i].UIValue == fGclkClock)
                            {
                                _scanBdProperty.GCLKRate = stc_GCLKlockUnitCycle[i].Value;
                                break;
                            }
                        }
                    }

                    // Reached even when _scanBdProperty is null, so the control is marked valid
                    // without anything being written.
                    SetParametesValid(SBCapNameType.GclkRate, comboBox_gclkFreq, true);
                }
                catch (Exception ex)
                {
                    SetParametesValid(SBCapNameType.GclkRate, comboBox_gclkFreq, false);
                    Nova.Windows.Forms.CustomMessageBox.ShowCustomMessageBox(ParentForm, ex.Message);
                }
            }
        }

        /// <summary>
        /// 保存扫描板的刷新倍率
        /// </summary>
        private void SaveRefreshVS()
        {
            if (_scanBdProperty == null)
            {
                return;
            }
            if (comboBox_RefreshVS.SelectedIndex == -1)
            {
                return;
            }
            // Index 0 (16) gives 1×32+11=43 and index 1 (8) gives 2×32+11=75. UpdateCapability
            // compares this value with TotalGclkUnitNumPerScan.
            _scanBdProperty.GclkNumPerScan = (ushort)((comboBox_RefreshVS.SelectedIndex + 1) * 32 + 11);
            //横向刷新倍率
            ((ChipICND2263RGBVExtendProperty)_scanBdProperty.ChipPropey).RefreshVS =
                (byte)comboBox_RefreshVS.SelectedIndex;
        }

        /// <summary>
        /// 保存芯片视觉刷新频率
        /// </summary>
        private void SaveLEDRefreshRate()
        {
            if (_scanBdProperty == null)
            {
                return;
            }
            if (comboBox_LEDRefreshRate50.SelectedIndex == -1)
            {
                return;
            }
            // Index 0 (1920 Hz) gives 32 and index 1 (3840 Hz) gives 64.
            _scanBdProperty.RefNumPerVs = (byte)(32 * (comboBox_LEDRefreshRate50.SelectedIndex + 1));


            //视觉刷新频率,1920HZ ;3840HZ
            ((ChipICND2263RGBVExtendProperty)_scanBdProperty.ChipPropey).LEDRefreshRate =
                (byte)comboBox_LEDRefreshRate50.SelectedIndex;
        }
        
        #endregion
        #endregion

        #region 界面控件响应函数

        /// <summary>
        /// Each handler saves first and then recalculates, so the capability values always reflect
        /// the value just written.
        /// </summary>
        private void comboBox_ShiftClock_SelectedIndexChanged(object sender, EventArgs e)
        {
            // While _bInitControl is set, nothing is written, but the recalculation and range
            // refresh below still run.
            SaveShiftClock();
            UpdateCapability();
            // 特殊情况需要刷新解包控件参数范围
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

        private void comboBox_gclkFreq_SelectedIndexChanged(object sender, EventArgs e)
        {
            SaveGclkClock();
            UpdateCapability();
            // Repaints the whole control after a GCLK change.
            this.Refresh();
        }

        private void comboBox_RefreshVS_SelectedIndexChanged(object sender, EventArgs e)
        {
            SaveRefreshVS();
            UpdateCapability();
        }
        //视觉刷新频率的变化
        private void comboBox_LEDRefreshRate50_SelectedIndexChanged(object sender, EventArgs e)
        {
            SaveLEDRefreshRate();
            UpdateCapability();
        }

        private void comboBox_Occupy_TextChanged(object sender, EventArgs e)
        {
            // Typing in the editable duty box runs the save and recalculate path on every
            // keystroke. Incomplete text is only flagged, because SaveOccupy does not write
            // unparsable values.
            comboBox_Occupy_SelectedIndexChanged(null, null);
        }

        private void comboBox_Occupy_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            int iData = 0;
            // Only whole numbers pass here, while SaveOccupy accepts decimals. For example, "50.5"
            // is saved as 50 while typing but rejected when focus leaves.
            if (!int.TryParse(comboBox_Occupy.Text, out iData))
            {
                // Cancelling keeps focus in the box until the text is a whole number from 25 to
                // 75.
                e.Cancel = true;

                string strMessage = "";
                // The message is looked up by key in the language table, and the built-in Chinese
                // text is used if the key is missing.
                if (!CustomTransform.GetLanguageString("OccupyMustBeInt", _hsTable, out strMessage))
                {
                    strMessage = "占空比必须为整数！";
                }

                Nova.Windows.Forms.CustomMessageBox.ShowCustomMessageBox(ParentForm, strMessage, "", 
                    MessageBoxButtons.OK, Nova.Windows.Forms.MessageBoxIconType.Warming);
            }
            else if (iData < 25 || iData > 75)
            {
                e.Cancel = true;

                string strMessage = "";
                if (!CustomTransform.GetLanguageString("OccupyMustBe20T75", _hsTable, out strMessage))
                {
                    strMessage = "占空比必须在25-75之间！";
                }

                Nova.Windows.Forms.CustomMessageBox.ShowCustomMessageBox(ParentForm, strMessage, "", 
                    MessageBoxButtons.OK, Nova.Windows.Forms.MessageBoxIconType.Warming);
            }
        }
        #endregion


    }
}
