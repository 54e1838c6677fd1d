/*
 * A WinForms editor for one LED driver chip's scan-board settings: data clock frequency, phase and
 * duty cycle, a gray-clock multiplier picked by its ratio R, subfield count and gray depth.
 * Setting ScanBdProperty or SenderProperty runs UpdateParameters, which fills each combo box's
 * choices and then selects the values already stored on the scan board. Each combo's change
 * handler writes its value back through a Save method and then calls UpdateCapability.
 * UpdateCapability recomputes refresh rate, brightness efficiency and GCLK frequency, marks
 * out-of-range fields invalid and raises CapValueChanged. The _bInitControl flag stops the guarded
 * Save methods from writing back while the Update methods fill the controls.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using System.Linq;
using System.Globalization;

using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.UI.NewChip;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using Nova.Windows.Forms;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    [System.ComponentModel.Composition.Export(typeof(UC_Capability_Base))]
    public partial class UC_Capability_ChipHX8128 : UC_Capability_Base, ICapabilityUserControl
    {
        /// <summary>
        /// 芯片能力接口
        /// </summary>
        private ChipHX8128Info _chipInfo;
        /// <summary>
        /// Set to true while UpdateDClock, UpdatePhase and UpdateOccupy write into their controls.
        /// SaveShiftClock, SaveOccupy and SavePhase return at once while it is true, so those
        /// writes do not go back into the scan board. SavePMN, SavePartNumPerRef and SaveGrayDepth
        /// do not check it.
        /// </summary>
        private bool _bInitControl;
        /// <summary>
        /// 记录当前的R值
        /// </summary>
        private int _currentRStatus = -1;

        /// <summary>
        /// 位深为8对应k值的结构体
        /// </summary>
        PMNRStruct[] PMNRStruct8Data;
        /// <summary>
        /// 位深为16对应K值的结构体
        /// </summary>
        PMNRStruct[] PMNRStruct16Data;
        /// <summary>
        /// 位深为24对应K值的结构体
        /// </summary>
        PMNRStruct[] PMNRStruct24Data;
        /// <summary>
        /// UpdateCapability does nothing until both the scan board and the sender property are set.
        /// SaveDateToReg reads both without a null check.
        /// </summary>
        private ScanBoardProperty _scanBdProperty;
        private SenderProperty _senderProperty;
        /// <summary>
        /// Only used by UpdateDClock, for the clock value it shows when the stored DCLK cycle is
        /// not in the list.
        /// </summary>
        private ClockAndPhaseValue _clkAndPhase;
        //结构体datagridtable用到
        private static List<ShiftClockMapTable> stc_ShiftClockUnitCycle = new List<ShiftClockMapTable>();
        /// <summary>
        /// Default extended property. The ScanBdProperty setter replaces it when the new scan board
        /// carries an HX8128 extended property. If the new board has none, the instance adopted
        /// before is kept. The gray depth index and ScanType are read from this field.
        /// </summary>
        ChipHX8128RGBVExtendProperty extendProp = new ChipHX8128RGBVExtendProperty();

        /// <summary>
        /// Raised from UpdateCapability after ScanBdCap has been recomputed, and only when both the
        /// scan board and the sender property are set.
        /// </summary>
        public event EventHandler CapValueChanged;

        /// <summary>
        /// 初始化数据,datagridtable
        /// </summary>
        public UC_Capability_ChipHX8128()
        {
            // Controls must exist before the R tables are built and before the decode sub-control
            // is configured.
            InitializeComponent();
          
            this.ChipType = new ChipType(305);
            _chipInfo = new ChipHX8128Info();
            initPMNDatas();
            // _hsTable and _hsProtocalTable come from the base class. The same _hsTable is used
            // later to look up the duty-cycle warning texts.
            uC_CapabilityDecode1.UpdateLanguage(_hsTable, _hsProtocalTable);
            uC_CapabilityDecode1.IsPWMChip = _chipInfo.IsPWMChip;
            // Any change made in the decode sub-control recomputes the capability figures shown
            // here.
            uC_CapabilityDecode1.DecodeValueChanged = OnDecodeValueChanged;
            this.DoubleBuffered = true;
        }
        private void OnDecodeValueChanged()
        {
            UpdateCapability();
        }
        /// <summary>
        /// 初始化数据
        /// </summary>
        private void initPMNDatas()
        {
            // In every row R equals P/(M*N), the same k that UpdateCapability uses. For example
            // P=9, M=1, N=4 gives 2.25. This table is used when the DCLK frequency is 4 to 8 MHz.
            PMNRStruct8Data = new PMNRStruct[] { 
                 new PMNRStruct{R=2.25f,P=9,M=1,N=4},
                 new PMNRStruct{R=2.5f,P=10,M=1,N=4},
                 new PMNRStruct{R=4.5f,P=9,M=1,N=2},
                 new PMNRStruct{R=5f,P=10,M=1,N=2},
                 new PMNRStruct{R=9f,P=9,M=1,N=1},
                 new PMNRStruct{R=10f,P=10,M=1,N=1}
            };

            // Used for DCLK frequencies above 8 and up to 16 MHz. For example the row P=10, M=2,
            // N=4 gives R = 10/8 = 1.25.
            PMNRStruct16Data = new PMNRStruct[] { 
                 new PMNRStruct{R=1.25f,P=10,M=2,N=4},
                 new PMNRStruct{R=2.25f,P=9,M=2,N=2},
                 new PMNRStruct{R=2.5f,P=10,M=2,N=2},
                 new PMNRStruct{R=4.5f,P=9,M=2,N=1},
                 new PMNRStruct{R=5f,P=10,M=2,N=1}
            };

            // Used for DCLK frequencies above 16 and up to 24 MHz. Its three R values match the
            // three items that InitRControl adds for this range.
            PMNRStruct24Data = new PMNRStruct[] { 
                 new PMNRStruct{R=1.25f,P=10,M=4,N=2},
                 new PMNRStruct{R=2.25f,P=9,M=4,N=1},
                 new PMNRStruct{R=2.5f,P=10,M=4,N=1}
            };
        }
        /// <summary>
        /// 扫描板能力接口
        /// </summary>
        public IScanBoardNewCapability ScanBdCapability
        {
            get
            {
                return _chipInfo.ScanBdCap;
            }
        }
        /// <summary>
        /// 扫描板的属性,当扫描板属性发生变化时，更新界面显示的信息。
        /// </summary>
        public ScanBoardProperty ScanBdProperty
        {
            get
            {
                return _scanBdProperty;
            }
            set
            {
                _scanBdProperty = value;
                // The decode sub-control gets the same scan-board object, so both edit one shared
                // instance.
                if (_scanBdProperty!=null)
                {
                    var extendProp = _scanBdProperty.ChipPropey as ChipHX8128RGBVExtendProperty;
                    if (extendProp!=null)
                    {
                        this.extendProp = extendProp;
                    }
                }

                uC_CapabilityDecode1.ScanBdProperty = _scanBdProperty;

                // UpdateParameters already ends with UpdateCapability, so the capability figures
                // are computed again here after the controls have been refilled.
                this.UpdateParameters();
                this.UpdateCapability();
            }
        }
        /// <summary>
        /// 时钟和相位
        /// </summary>
        public ClockAndPhaseValue ClkAndPhase
        {
            set
            {
                _clkAndPhase = value;
            }
        }
        /// <summary>
        /// 参数是否全部有效
        /// </summary>
        public bool IsParametersValidate
        {
            get
            {
                // The result comes from IsAllParasValid, inherited from the base class.
                return IsAllParasValid();
            }
        }
        /// <summary>
        /// 点击确认按钮是会触发该事件，将界面显示的参数全部写到扫描板属性界面。
        /// </summary>
        public void SaveParameter()
        {
            // The shift clock is saved first because it sets DclkUnitCycle and rebuilds the phase
            // list. The DclkHigh count that SaveOccupy derives depends on that cycle.
            this.SaveShiftClock();
            this.SaveOccupy();
            this.SavePhase();
            this.SavePartNumPerRef();
            this.SavePMN();
            this.SaveGrayDepth();
           

            //波形
            uC_CapabilityDecode1.SaveParameter();

            // Checks the GCLK timing again with the saved values. Like UpdateCapability it needs
            // both the scan board and the sender property to be set.
            SaveDateToReg();

        }
        /// <summary>
        /// 发送端属性，当发送端属性发送变化时，需要更新一些界面信息
        /// </summary>
        public SenderProperty SenderProperty
        {
            set
            {
                _senderProperty = value;
                // The field rate from the sender feeds the refresh-rate and timing checks, so the
                // whole view is refreshed.
                this.UpdateParameters();
                this.UpdateCapability();
            }
        }
        /// <summary>
        /// 更新界面的参数显示
        /// </summary>
        public void UpdateParameters()
        {
            // The Init methods fill the combo boxes' choices first. The Update methods then select
            // the stored values, which only works if the matching items already exist.
            InitDClockControl();
            InitPhaseControl();
            InitRControl();
            IntiPartNumPerRef();
            InitGrayControl();
            //PerformanceParameter
            initPMNDatas();
            UpdateDClock();
            UpdatePhase();
            UpdateOccupy();
            UpdatePatrNumPerRef();
            UpdateGrayControl();
          

            //波形参数
            uC_CapabilityDecode1.UpdateParameters();
            UpdateCapability();
        }
        /// <summary>
        /// 更新芯片能力的显示，主要是性能参数，这里其他的描述显示参数不用参与
        /// </summary>
        public void UpdateCapability()
        {
            // Without both objects nothing is computed. The controls keep their last text and
            // CapValueChanged is not raised.
            if (_scanBdProperty != null && _senderProperty != null)
            {
                _chipInfo.ScanBdCap.UpdateParameters(_scanBdProperty, _senderProperty.FieldRate);
                if (CapValueChanged != null)
                {
                    CapValueChanged(this, new EventArgs());
                }
                // The visual refresh rate is SubFields times the field rate. For example 32
                // subfields at 60 Hz shows 1920.
                this.TB_RefreshRate1.Text = ((float)(_scanBdProperty.SubFields * _senderProperty.FieldRate)).ToString("f0");
                // A negative efficiency is shown as 0. A value above 1 (over 100%) marks the label
                // invalid.
                float BrightEfficiency = _chipInfo.ScanBdCap.BrightEfficiency >= 0 ? _chipInfo.ScanBdCap.BrightEfficiency : 0;
                this.lb_BrightEcyValue.Text = (BrightEfficiency * 100).ToString("f2") + "%";
                if (BrightEfficiency>1)
                {
                    SetParametesValid(SBCapNameType.BrightEfficiency, this.lb_BrightEcyValue, false);
                }
                else
                {
                    SetParametesValid(SBCapNameType.BrightEfficiency, this.lb_BrightEcyValue, true);
                }
                ChipHX8128RGBVExtendProperty ep = (_scanBdProperty.ChipPropey as ChipHX8128RGBVExtendProperty) ?? extendProp;
                // The GCLK frequency is the DCLK frequency 125/DclkUnitCycle, rounded to one
                // decimal, times k = P/(M*N). For example a cycle of 10 gives 12.5 MHz, and with
                // P=10, M=1, N=2 (k=5) the box shows 62.5.
                float k = (float)ep.P / (ep.M * ep.N);
                string gclkfreq = (125.0f / _scanBdProperty.DclkUnitCycle).ToString("f1");
                TB_gclkFreq.Text = ((float.Parse(gclkfreq)) * k).ToString("f1");
                #region 灰度时钟逻辑检查
                
                // Both branches mark the refresh-rate and GCLK boxes valid. The GCLK mark is then
                // set again by SaveDateToReg below.
                if (_chipInfo.ScanBdCap.TotalGclkUnitNumPerScan <_scanBdProperty.GclkNumPerScan)
                {
                    SetParametesValid(SBCapNameType.RefreshRate, this.TB_RefreshRate1, true);
                    SetParametesValid(SBCapNameType.GclkRate, this.TB_gclkFreq, true);
                }
                else
                {
                    SetParametesValid(SBCapNameType.RefreshRate, this.TB_RefreshRate1, true);
                    SetParametesValid(SBCapNameType.GclkRate, this.TB_gclkFreq, true);
                }
                #endregion
                // Must run after TB_gclkFreq.Text has been set above, because the check parses
                // that text.
                SaveDateToReg();
            }
        }
        
     private void SaveDateToReg()
        {
            #region 增加刷新率超出规定显示红色字体
        // The chip's own extended property is preferred, and extendProp is used when the scan
        // board has none. ScanType in the check below is always read from extendProp.
        ChipHX8128RGBVExtendProperty ep = (_scanBdProperty.ChipPropey as ChipHX8128RGBVExtendProperty) ?? extendProp;
        float k = (float)ep.P / (ep.M * ep.N);
        // Blanking time per scan in ms is GCLKRate times BlankUnitNumPerScan times 8, divided by
        // 1,000,000.
        float queryTimeMinNeed = (float)(_scanBdProperty.GCLKRate * _scanBdProperty.BlankUnitNumPerScan) * 8 / 1000000;//扫描板允许的刷新率下要求有的消隐时间(不准)//单位ms
        // The frame time 1000/FieldRate ms, minus blanking for SubFields*(ScanType+1) scans, is
        // converted to µs (×1000) and shared across every GCLK pulse of those scans times k. The
        // time per pulse must be at least one GCLK period, which is 1/MHz in µs. For example 62.5
        // MHz needs at least 0.016 µs per pulse.
        bool isValid1 = (((1000 / _senderProperty.FieldRate) - ((_scanBdProperty.SubFields * (extendProp.ScanType + 1)) * queryTimeMinNeed)) * 1000 / ((_scanBdProperty.SubFields * (extendProp.ScanType + 1)) * (_scanBdProperty.GclkNumPerScan) * k)) >= (1 / Convert.ToDouble(TB_gclkFreq.Text));
        // The result overrides the GCLK validity mark that UpdateCapability set just before.
        SetParametesValid(SBCapNameType.GclkRate, this.TB_gclkFreq, isValid1);
            #endregion
        }
        /// <summary>
        /// 移位时钟改变后触发
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cb_ShiftClock_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The R choices depend on the DCLK frequency range, so they are rebuilt before the
            // capability figures are recomputed. The decode sub-control then updates its own
            // allowed ranges.
            SaveShiftClock();
            InitRControl();
            UpdateCapability();//更新能力
            // This handler also fires when UpdateDClock assigns the combo text. In that case
            // SaveShiftClock returns at once, but InitRControl, UpdateCapability and
            // UpdateParamsRange still run.
            this.uC_CapabilityDecode1.UpdateParamsRange();
        }
        /// <summary>
        /// 更改相位后触发
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cb_Phase_SelectedIndexChanged(object sender, EventArgs e)
        {
            SavePhase();
            UpdateCapability();//更新能力
        }
        /// <summary>
        /// 更改占空比时触发
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cb_Occupy_SelectedIndexChanged(object sender, EventArgs e)
        {
            SaveOccupy();
            UpdateCapability();//更新能力
        }

        private void cb_Occupy_TextChanged(object sender, EventArgs e)
        {

            // Sends typed text through the same save path as a list selection, so every keystroke
            // updates DclkHigh.
            this.cb_Occupy_SelectedIndexChanged(null, null);
        }

        private void cb_Occupy_Validating(object sender, CancelEventArgs e)
        {
            int _occupy = 0;
            // Cancelling keeps focus in the combo box until the text is a whole number from 25 to
            // 75. The warning uses the localized string when one is found, otherwise the built-in
            // Chinese text.
            if (!int.TryParse(cb_Occupy.Text, out _occupy))
            {
                e.Cancel = true;
                string strText = "";
                if (!SyveTra.GigabitSystem.Common.CustomTransform.GetLanguageString("OccupyMustBeInt", this._hsTable, out strText))
                {
                    strText = "占空比必须为整数！";
                }
                Nova.Windows.Forms.CustomMessageBox.ShowCustomMessageBox(this.ParentForm, strText, "", System.Windows.Forms.MessageBoxButtons.OK, Nova.Windows.Forms.MessageBoxIconType.Warning);
                 return;
            }
            if (_occupy<25 || _occupy>75)
            {
                e.Cancel = true;
                string strText = "";
                if (!SyveTra.GigabitSystem.Common.CustomTransform.GetLanguageString("OccupyMustBe20T75", this._hsTable, out strText))
                {
                    strText = "占空比必须在25-75之间！";
                }
                Nova.Windows.Forms.CustomMessageBox.ShowCustomMessageBox(this.ParentForm, strText, "", System.Windows.Forms.MessageBoxButtons.OK, Nova.Windows.Forms.MessageBoxIconType.Warning);
                 return;
            }
        }
        /// <summary>
        /// 更改R时执行
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cb_RPMN_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Also fires when InitRControl sets the selection. Because SavePMN has no
            // _bInitControl check, P, M and N are written back during a refresh.
            SavePMN();
            UpdateCapability();//更新能力
        }
        /// <summary>
        /// 每个子场传数改变时执行
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cb_partNumPerRef_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Saves the subfield count and its index, which changes the refresh rate shown.
            SavePartNumPerRef();
            UpdateCapability();//更新能力

        }




        /// <summary>
        /// 保存移位时钟值到内存
        /// </summary>
        private void SaveShiftClock()
        {
            // Skipped while controls are being filled, so a programmatic selection is not saved
            // back.
            if (!_bInitControl)
            {
                try
                {
                    if (cb_ShiftClock.SelectedIndex == -1)
                    {
                        return;
                    }
                    if (_scanBdProperty != null)
                    {
                        // UIValue was itself stored with float.Parse of the same one-decimal
                        // string, so exact float equality matches the chosen item. If nothing
                        // matches, DclkUnitCycle stays unchanged.
                        float uivalue = float.Parse(cb_ShiftClock.Text);
                        for (int i = 0; i < stc_ShiftClockUnitCycle.Count; i++)
                        {
                            if (stc_ShiftClockUnitCycle[i].UIValue == uivalue)
                            {
                                _scanBdProperty.DclkUnitCycle = stc_ShiftClockUnitCycle[i].Value;
                                break;
                            }
                        }
                        // The phase list has DclkUnitCycle entries, 0 to cycle−1. A previous phase
                        // that no longer fits is moved to the last entry. For example phase 8 with
                        // a new cycle of 6 becomes 5. Setting the index raises cb_Phase's handler.
                        int selectedIndex = cb_Phase.SelectedIndex;
                        InitPhaseControl();
                        if (selectedIndex >= _scanBdProperty.DclkUnitCycle)
                        {
                            cb_Phase.SelectedIndex = cb_Phase.Items.Count - 1;
                        }
                        else
                        {
                            cb_Phase.SelectedIndex = selectedIndex;
                        }
                        _scanBdProperty.DclkPhase = (byte)cb_Phase.SelectedIndex;
                        // GCLKRate is kept equal to the DCLK unit cycle. SaveDateToReg uses
                        // GCLKRate for the blanking time.
                        _scanBdProperty.GCLKRate = _scanBdProperty.DclkUnitCycle;
                        SetParametesValid(SBCapNameType.ShiftClock, this.cb_ShiftClock, true);
                    }
                }
                catch(Exception ex)
                {
                    // A parse or conversion failure marks the DCLK box invalid and shows the
                    // exception text instead of throwing.
                    SetParametesValid(SBCapNameType.ShiftClock, this.cb_ShiftClock, false);
                    CustomMessageBox.ShowCustomMessageBox(this.ParentForm, ex.Message);
                }
            }
        }
        /// <summary>
        /// 保存占空比值到内存
        /// </summary>
        private void SaveOccupy()
        {
            if (!_bInitControl)
            {
                try
                {
                    float occ = 0;
                    if (float.TryParse(this.cb_Occupy.Text,out occ))
                    {
                        // An out-of-range duty cycle is stored as 75 and the box is marked
                        // invalid. Text that does not parse is marked invalid and nothing is written.
                        if (occ > 75 || occ < 25)
                        {
                            occ = 75;
                            SetParametesValid(SBCapNameType.DclkOccupy, this.cb_Occupy, false);
                        }
                        else
                        {
                            SetParametesValid(SBCapNameType.DclkOccupy, this.cb_Occupy, true);
                        }
                    }
                    else
                    {
                        SetParametesValid(SBCapNameType.DclkOccupy, this.cb_Occupy, false);
                        return;
                    }
                    // The high-time count is the duty cycle share of the unit cycle, rounded. For
                    // example 50% of a 10-unit cycle gives 5. It is then capped at cycle−1 so the
                    // clock never stays high for the whole cycle.
                    if (_scanBdProperty != null)
                    {
                        _scanBdProperty.DclkHighRatio = (byte)occ;
                        byte dclkHigh = Convert.ToByte(occ * _scanBdProperty.DclkUnitCycle / 100);
                        dclkHigh = (byte)Math.Min(dclkHigh, _scanBdProperty.DclkUnitCycle-1) ;
                        _scanBdProperty.DclkHigh = dclkHigh;
                    }
                }
                catch(Exception ex)
                {
                    CustomMessageBox.ShowCustomMessageBox(this.ParentForm, ex.Message);
                }
            }
          
        }
        /// <summary>
        /// 保存相位值到内存
        /// </summary>
        private void SavePhase()
        {
            if (!_bInitControl)
            {
                if (_scanBdProperty != null)
                {
                    // The phase is the selected list position, which equals the value because the
                    // list runs 0, 1, 2 and so on.
                    _scanBdProperty.DclkPhase = (byte)cb_Phase.SelectedIndex;
                }
            }
        }


        /// <summary>
        /// 初始化数据时钟控件
        /// </summary>
        private void InitDClockControl()
        {
            if (_scanBdProperty != null)
            {
                // Unit cycles from 31 down to 6 give one-decimal frequencies of 125/i MHz, from
                // 4.0 (125/31) up to 20.8 (125/6), listed in ascending order.
                byte minVal = 6;
                int maxVal = 31;
                cb_ShiftClock.Items.Clear();
                // The map is static, so every instance shares it and each call here rebuilds it
                // for all of them.
                stc_ShiftClockUnitCycle.Clear();
                for (int i = maxVal; i >= minVal; i--)
                {
                    float cTemp = 125.0f / i;
                    string uivalue = cTemp.ToString("f1");
                    // If two cycles give the same rounded label, only the first one (the larger
                    // cycle) is kept, so the label-to-cycle map stays one-to-one.
                    if (!cb_ShiftClock.Items.Contains(uivalue))
                    {
                        cb_ShiftClock.Items.Add(uivalue);
                        ShiftClockMapTable st = new ShiftClockMapTable();
                        st.Value = (byte)i;
                        st.UIValue = float.Parse(uivalue);
                        stc_ShiftClockUnitCycle.Add(st);
                    }
                }
            }
        }
        /// <summary>
        /// 更新数据时钟的信息
        /// </summary>
        private void UpdateDClock()
        {
            // The flag keeps SaveShiftClock from saving the value that is being shown.
            _bInitControl = true;
            if (_scanBdProperty != null)
            {
                bool isFind = false;
                for (int i = 0; i < stc_ShiftClockUnitCycle.Count; i++)
                {
                    if (stc_ShiftClockUnitCycle[i].Value == _scanBdProperty.DclkUnitCycle)
                    {
                        // Assigning Text to this drop-down list selects the matching item and
                        // raises cb_ShiftClock_SelectedIndexChanged, which rebuilds the R list.
                        cb_ShiftClock.Text = (stc_ShiftClockUnitCycle[i].UIValue).ToString("f1");
                        isFind = true;
                        break;
                    }
                }
                if (!isFind)
                {
                    // A cycle outside the 6 to 31 table is shown as _clkAndPhase.Clock divided by
                    // the cycle, and the box is marked invalid.
                    float cTemp = _clkAndPhase.Clock / (float)_scanBdProperty.DclkUnitCycle;
                    cb_ShiftClock.Text = cTemp.ToString("f1");
                    SetParametesValid(SBCapNameType.ShiftClock, this.cb_ShiftClock, false);
                }
                else
                {
                    SetParametesValid(SBCapNameType.ShiftClock, this.cb_ShiftClock, true);
                }
            }
            _bInitControl = false;
        }
        /// <summary>
        /// 初始化相位
        /// </summary>
        private void InitPhaseControl()
        {
            if (_scanBdProperty != null)
            {
                cb_Phase.Items.Clear();
                // One entry for each unit of the DCLK cycle. For example a cycle of 10 gives
                // phases 0 to 9.
                for (byte i = 0; i < _scanBdProperty.DclkUnitCycle; i++)
                {
                    cb_Phase.Items.Add(i.ToString());
                }
            }
        }
        /// <summary>
        /// 更新相位值
        /// </summary>
        private void UpdatePhase()
        {
            _bInitControl = true;
            if (_scanBdProperty != null)
            {
                cb_Phase.Text = _scanBdProperty.DclkPhase.ToString();
                // A stored phase that is not less than the unit cycle cannot be one of the listed
                // choices, so the box is marked invalid.
                if (_scanBdProperty.DclkPhase >= _scanBdProperty.DclkUnitCycle)
                {
                    SetParametesValid(SBCapNameType.ShiftClockPhase, this.cb_Phase, false);
                }
                else
                {
                    SetParametesValid(SBCapNameType.ShiftClockPhase, this.cb_Phase, true);
                }

            }
            _bInitControl = false;
        }
        /// <summary>
        /// 更新占空比
        /// </summary>
        private void UpdateOccupy()
        {
            _bInitControl = true;
            if (_scanBdProperty != null)
            {
                // Shows the stored ratio even when it is outside 25 to 75, and marks it invalid
                // instead of changing it.
                int occupy = _scanBdProperty.DclkHighRatio;
                cb_Occupy.Text = occupy.ToString();
                if (occupy > 75 || occupy < 25)
                {
                    SetParametesValid(SBCapNameType.DclkOccupy, this.cb_Occupy, false);
                }
                else
                {
                    SetParametesValid(SBCapNameType.DclkOccupy, this.cb_Occupy, true);
                }
            }
            _bInitControl = false;
        }
        /// <summary>
        /// 初始化R值；
        /// </summary>
        private void InitRControl()
        {
            // Only acts when a DCLK item is selected. After InitDClockControl clears that combo,
            // the R list is filled when UpdateDClock selects a frequency again.
            if (_scanBdProperty != null && cb_ShiftClock.Items != null && cb_ShiftClock.SelectedIndex > -1
                && cb_ShiftClock.Items != null)
            {
                
                cb_RPMN.Items.Clear();
                // The selected DCLK frequency in MHz picks the table: 4 to 8 uses the 8 table,
                // above 8 to 16 the 16 table, and above 16 to 24 the 24 table. For example 12.5
                // MHz uses the 16 table.
                var se = Convert.ToDouble(cb_ShiftClock.SelectedItem);
                if (se >= 4.0 && se <= 8.0)
                {
                    //已知R值，8位对应R值
                    cb_RPMN.Items.Add("2.25");
                    cb_RPMN.Items.Add("2.5");
                    cb_RPMN.Items.Add("4.5");
                    cb_RPMN.Items.Add("5");
                    cb_RPMN.Items.Add("9");
                    cb_RPMN.Items.Add("10");

                    // Items are added in the same order as the table rows, so a table index is
                    // also a list index. The row whose P, M and N match the chip property becomes
                    // the selection, which writes P, M and N back through SavePMN.
                    for (int i = 0; i < PMNRStruct8Data.Length; i++)
                    {
                        var temph=_scanBdProperty.ChipPropey as ChipHX8128RGBVExtendProperty;
                        if ((temph.P== PMNRStruct8Data[i].P)
                       && (temph.M == PMNRStruct8Data[i].M)
                       && (temph.N == PMNRStruct8Data[i].N))
                        {
                            cb_RPMN.SelectedIndex = i;
                        }
                    }
                    // Records which table SavePMN must search for the selected R.
                    _currentRStatus = 8;
                }
                else if (se > 8.0 && se <=16.0)
                {
                    //已知R值，16位对应R值
                    cb_RPMN.Items.Add("1.25");
                    cb_RPMN.Items.Add("2.25");
                    cb_RPMN.Items.Add("2.5");
                    cb_RPMN.Items.Add("4.5");
                    cb_RPMN.Items.Add("5");
                    for (int i =0; i < PMNRStruct16Data.Length; i++)
                    {
                        var temph = _scanBdProperty.ChipPropey as ChipHX8128RGBVExtendProperty;
                        if ((temph.P == PMNRStruct16Data[i].P)
                       && (temph.M == PMNRStruct16Data[i].M)
                       && (temph.N == PMNRStruct16Data[i].N))
                        {
                            cb_RPMN.SelectedIndex = i;
                        }
                    }
                    _currentRStatus = 16;
                }
                else if (se>16.0 && se<=24.0)
                {
                    //已知R值，24位对应R值
                    cb_RPMN.Items.Add("1.25");
                    cb_RPMN.Items.Add("2.25");
                    cb_RPMN.Items.Add("2.5");
                    for(int i =0;i < PMNRStruct24Data.Length;i++)
                    {
                        var temph = _scanBdProperty.ChipPropey as ChipHX8128RGBVExtendProperty;
                        if ((temph.P == PMNRStruct24Data[i].P)
                       && (temph.M == PMNRStruct24Data[i].M)
                       && (temph.N == PMNRStruct24Data[i].N))
                        {
                            cb_RPMN.SelectedIndex = i;
                        }
                    }
                    _currentRStatus = 24;
                }
                // With no matching P, M and N, the first R of the range is selected, and SavePMN
                // writes that row.
                if (-1 == cb_RPMN.SelectedIndex)
                {
                    cb_RPMN.SelectedIndex = 0;
                }
            }
           
        }
        /// <summary>
        /// 初始化每场行数
        /// </summary>
        private void IntiPartNumPerRef()
        {
            cb_partNumPerRef.Items.Clear();
            // The items are boxed ints, so IndexOf finds SubFields only when it is exactly 32 or
            // 64, and SelectedItem can be cast back to int.
            cb_partNumPerRef.Items.Add(32);
            cb_partNumPerRef.Items.Add(64);
            if (_scanBdProperty != null)
            {
                // If SubFields is not 32 or 64 this gives −1 and nothing is selected.
                // UpdatePatrNumPerRef then falls back to 32.
                cb_partNumPerRef.SelectedIndex = cb_partNumPerRef.Items.IndexOf(_scanBdProperty.SubFields);
            }
        }
        /// <summary>
        /// 更新每场行数界面显示
        /// </summary>
        private void UpdatePatrNumPerRef()
        {
            if (_scanBdProperty == null)
            {
                return;
            }
            
            int index = cb_partNumPerRef.Items.IndexOf(_scanBdProperty.SubFields);
            
            if (index!=-1)
            {
                cb_partNumPerRef.SelectedIndex = index;
            }
            else
            {
                // Selecting 32 raises the change handler, which saves 32 into SubFields.
                cb_partNumPerRef.SelectedIndex = 0;
            }
            

        }
        /// <summary>
        /// 保存每场行数
        /// </summary>
        void SavePartNumPerRef()
        {
            if (_scanBdProperty == null)
            {
                return;
            }
            int subFields = 1;
            if (cb_partNumPerRef.SelectedIndex!=-1)
            {
                // With no selection the subfield count defaults to 1.
                subFields = (int)cb_partNumPerRef.SelectedItem;
            }
            // The extended property stores the list index (0 for 32, 1 for 64), not the count.
            _scanBdProperty.SubFields = subFields;
            (_scanBdProperty.ChipPropey as ChipHX8128RGBVExtendProperty).SubField = (byte)cb_partNumPerRef.SelectedIndex;
        }
        void SavePMN()
        {
            PMNRStruct pstruct;
            // Before InitRControl has run, _currentRStatus is −1 and the 16 table is searched.
            switch (_currentRStatus)
            {
                case 8:
                    // Rows are matched by comparing R in invariant culture with the item text. For
                    // example 5f becomes "5" and 2.25f becomes "2.25", which are the exact strings
                    // InitRControl adds.
                    pstruct = PMNRStruct8Data.Where(x => x.R.ToString(CultureInfo.InvariantCulture) == cb_RPMN.SelectedItem.ToString()).FirstOrDefault();
                    break;
                case 16:
                    pstruct = PMNRStruct16Data.Where(x => x.R.ToString(CultureInfo.InvariantCulture) == cb_RPMN.SelectedItem.ToString()).FirstOrDefault();
                    break;
                case 24:
                    pstruct = PMNRStruct24Data.Where(x => x.R.ToString(CultureInfo.InvariantCulture) == cb_RPMN.SelectedItem.ToString()).FirstOrDefault();
                    break;
                default:
                    pstruct = PMNRStruct16Data.Where(x => x.R.ToString(CultureInfo.InvariantCulture) == cb_RPMN.SelectedItem.ToString()).FirstOrDefault();
                    break;
            }
            // When no row matches, P, M and N are left unchanged. Each value is written both to
            // the scan board's GCLK fields and to the chip's extended property.
            if (pstruct != null)
            {
                _scanBdProperty.GclkFreqP = (_scanBdProperty.ChipPropey as ChipHX8128RGBVExtendProperty).P = pstruct.P;
                _scanBdProperty.GclkFreqM = (_scanBdProperty.ChipPropey as ChipHX8128RGBVExtendProperty).M = pstruct.M;
                _scanBdProperty.GclkFreqN = (_scanBdProperty.ChipPropey as ChipHX8128RGBVExtendProperty).N = pstruct.N;
            }
        }
        /// <summary>
        /// 初始化灰度
        /// </summary>
        void InitGrayControl()
        {
            // Replaces the designer's preset items with the four depths "13" to "16", so an index
            // from 0 to 3 maps to a depth of 13 plus that index.
            TB_GrayScale.Items.Clear();
            for (int i = 13; i < 17; i++)
            {
                TB_GrayScale.Items.Add(i.ToString());
            }
        }
        /// <summary>
        /// 更新灰度
        /// </summary>
        void UpdateGrayControl()
        {
            if (_scanBdProperty == null)
            {
                return;
            }

            // The stored index picks the depth, and the depth value is copied to the scan board.
            // For example index 2 gives 15. Setting the index raises TB_GrayScale's handler.
            this.TB_GrayScale.SelectedIndex = extendProp.GrayDepth;
            _scanBdProperty.GrayDepth = Convert.ToByte(TB_GrayScale.SelectedItem);
        }

        /// <summary>
        /// 保存灰度
        /// </summary>
        void SaveGrayDepth()
        {
            if (_scanBdProperty == null)
            {
                return;
            }
            // The index goes to the extended property and the numeric depth to the scan board.
            // UpdateGrayControl reads them back in that form.
            this.extendProp.GrayDepth = (byte)TB_GrayScale.SelectedIndex;
            _scanBdProperty.GrayDepth = Convert.ToByte(TB_GrayScale.SelectedItem);
        }

        private void TB_GrayScale_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Not guarded by _bInitControl, so selections made by UpdateGrayControl also save and
            // recompute.
            SaveGrayDepth();
            this.UpdateCapability();
        }
    }
}
