/*
 * Shows and edits one driver chip type's data clock, gray clock and refresh settings for a scan
 * board, and is exported through MEF as a UC_Capability_Base. A caller sets SenderProperty and
 * ScanBdProperty. The ScanBdProperty setter rebuilds the option lists, selects values from the
 * scan board and chip extension properties, and recomputes the read-only figures in
 * UpdateCapability, which does nothing until the scan board, sender and capability objects all
 * exist. Selection handlers write each choice back into the scan board property, and for dividers,
 * sub-fields and refresh count also into the chip extension property, then refresh the figures and
 * raise CapValueChanged. _bInitControl blocks the data clock and duty cycle saves while the
 * controls are being filled from the properties, and SaveParameter pushes every control's value,
 * the decode control's included, back into the properties.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using SyveTra.GigabitSystem.ChipDataClass;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.UI.NewChip;

namespace SyveTra.GigabitSystem.UI
{
    [System.ComponentModel.Composition.Export(typeof(UC_Capability_Base))]
    public partial class UC_Capability_DriverChipICND1065 : UC_Capability_Base, ICapabilityUserControl
    {
        #region Field
        private string[] numTextBox_GrayScaleStr = new string[6];
        ///// <summary>
        ///// 频率缓存列表
        ///// 用于界面查询Value，得到HardwareValue
        ///// </summary>
        private static List<ShiftClockMapTable> stc_ShiftClockUnitCycle = new List<ShiftClockMapTable>();

        //PN
        private PMNRStruct[] PMNRStruct8Data = new PMNRStruct[11] {
                                                              new PMNRStruct(){ R = 1,P = 4,M = 4,N = 1},
                                                              new PMNRStruct(){ R = (float)1.5,P = 6,M = 4,N = 1} ,
                                                              new PMNRStruct(){ R = 2,P =4,M = 2,N = 1 },
                                                              new PMNRStruct(){ R= (float)2.5,P =5,M = 2,N = 1},
                                                              new PMNRStruct(){ R = (float)3.5,P =7,M = 2,N =1},//3.5
                                                              new PMNRStruct(){ R =4,P =8,M = 2,N =1},
                                                              new PMNRStruct(){ R = (float)4.5,P=9,M=2,N=1},
                                                              new PMNRStruct(){ R = 5,P=10,M=2,N=1},
                                                              new PMNRStruct(){ R = (float)5.5,P=11,M=2,N=1},
                                                              new PMNRStruct(){ R = 6,P=12,M=2,N=1},
                                                              new PMNRStruct(){ R = 3,P=6,M=2,N=1},
                                                     };

       /// <summary>
       /// Divider presets for a data clock of 8 MHz or more; R = P/(M*N), e.g. 7/(8*1) = 0.875.
       /// List items are matched to these entries by R, as for the table above.
       /// </summary>
       private PMNRStruct[] PMNRStruct16Data = new PMNRStruct[10]{
                                                            new PMNRStruct(){ R = (float)0.875,P=7,M=8,N=1},   //0.875
                                                            new PMNRStruct(){ R = 1,  P=4,M=4,N=1},
                                                            new PMNRStruct(){ R = (float)1.25,P=5,M=4,N=1 },//1.25
                                                            new PMNRStruct(){ R = (float)1.5,P=6,M=4,N=1},
                                                            new PMNRStruct(){ R =(float)1.75,P=7,M=4,N=1},//1.75
                                                            new PMNRStruct(){ R= 2,P=4,M=2,N=1 },
                                                            new PMNRStruct(){ R = (float)2.5,P=5,M=2,N=1},
                                                            new PMNRStruct(){ R=3,P=6,M=2,N=1},
                                                            new PMNRStruct(){ R = (float)3.5,P=7,M=2,N=1},
                                                            new PMNRStruct(){ R = 4,P=8,M=2,N=1},
                                                    };
        /// <summary>
        /// Gray clock units one scan needs, derived in UpdateCapability from the chip extension
        /// timings and compared against the capability's TotalGclkUnitNumPerScan to flag the
        /// refresh, frequency, sub-field and brightness controls.
        /// </summary>
        protected int _gclkNumPerScan;

        /// <summary>
        /// True while UpdateShiftClock, UpdatePhaseControl or UpdateDutyControl write control text.
        /// SaveShiftClock and SaveOccupy return at once while it is set, so values just read from
        /// the property are not written straight back. SavePhase and the other handlers do not
        /// check it.
        /// </summary>
        private bool _bInitControl = false;

        /// <summary>
        /// Created in the constructor; the calculator and the scanner capability are both reached
        /// through it.
        /// </summary>
        private ChipICND1065Info _chipInfo;

        private ScanBoardProperty _scanBdProperty;
        private ClockAndPhaseValue _clkAndPhase;
        private SenderProperty _senderProperty;

        /// <summary>
        /// Direct cast of the chip info's calculator, so a calculator of another type throws
        /// InvalidCastException here.
        /// </summary>
        private ChipICND1065Caculator commonCaculator
        {
            get
            {
                return (ChipICND1065Caculator)_chipInfo.CommonCaculator;
            }
        }

        /// <summary>
        /// Same direct cast for the scanner capability. UpdateCapability reads it before its try
        /// block, so a wrong type would escape that method.
        /// </summary>
        private ChipICND1065ScannerCapability _scanBdCapability
        {
            get { return (ChipICND1065ScannerCapability)_chipInfo.ScanBdCap; }
        }

        /// <summary>
        /// 扫描板能力对象
        /// 需要有公共语言界面和一代驱动界面来传
        /// </summary>
        public ChipDataClass.ChipInterface.IScanBoardNewCapability ScanBdCapability
        {
            // Returns the capability through its interface type, without the cast used internally.
            get { return _chipInfo.ScanBdCap; }
        }

        /// <summary>
        /// 扫描板属性对象
        /// 接收到接收卡改变消息时通过此项设置能力界面
        /// </summary>
        public ScanBoardProperty ScanBdProperty
        {
            // The value must be non-null, since ChipPropey is read from it first. Setting it also
            // makes the decode control share this property object before the lists and figures are
            // rebuilt.
            set
            {
                _scanBdProperty = value;
                // Copies the gray clock P, M and N from the chip extension into the scan board
                // property. InitGclkR matches these fields against the divider tables, so the copy
                // has to come before UpdateParameters.
                if (value.ChipPropey != null && value.ChipPropey is ChipICND1065RGBVExtendProperty)
                {
                    _scanBdProperty.GclkFreqP = (value.ChipPropey as ChipICND1065RGBVExtendProperty).GclkFreqP;
                    _scanBdProperty.GclkFreqM = (value.ChipPropey as ChipICND1065RGBVExtendProperty).GclkFreqM;
                    _scanBdProperty.GclkFreqN = (value.ChipPropey as ChipICND1065RGBVExtendProperty).GclkFreqN;
                }

                this.uC_CapabilityDecode1.ScanBdProperty = _scanBdProperty;

                UpdateParameters();
                UpdateCapability();
            } 
        }

        /// <summary>
        /// Only stored. UpdateShiftClock uses its Clock to show a frequency when the scan board's
        /// DclkUnitCycle has no entry in the frequency list.
        /// </summary>
        public ClockAndPhaseValue ClkAndPhase
        {
            set
            {
                this._clkAndPhase = value;
            }
        }

        /// <summary>
        /// The sender's FieldRate feeds the capability update and the refresh rate shown, so
        /// setting it triggers a refresh.
        /// </summary>
        public SenderProperty SenderProperty
        {
            set
            {
                this._senderProperty = value;
                UpdateCapability();
            }
        }

        /// <summary>
        /// 能力界面发送改变事件
        /// 1 需要有公共语言界面和一代驱动界面来响应事件并取用能力界面的值
        /// </summary>
        public event EventHandler CapValueChanged;
        #endregion

        /// <summary>
        /// Valid only if every flag set through SetParametesValid is valid and the embedded decode
        /// control reports its own parameters valid.
        /// </summary>
        public bool IsParametersValidate
        {
            get
            {
                return this.IsAllParasValid() && this.uC_CapabilityDecode1.IsParametersValidate;
            }
        }

        /// <summary>
        /// Forwards to the base flag, which InitDataClockControl reads to raise the smallest
        /// allowed clock divisor.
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

        /// <summary>
        /// InitializeComponent must run first because the lines below use the decode control it
        /// creates. The decode control's callback is assigned rather than added, so any earlier
        /// callback is replaced.
        /// </summary>
        public UC_Capability_DriverChipICND1065()
        {
            InitializeComponent();
            this.ChipType = new ChipType(294);

            this._chipInfo = new ChipICND1065Info();
            this.uC_CapabilityDecode1.UpdateLanguage(_hsTable, _hsProtocalTable);

            this.uC_CapabilityDecode1.IsPWMChip = _chipInfo.IsPWMChip;
            this.uC_CapabilityDecode1.DecodeValueChanged = OnDecodeValueChanged;
        }

        /// <summary>
        /// Called by the decode control when its values change, so the figures here follow its
        /// edits.
        /// </summary>
        private void OnDecodeValueChanged()
        {
            UpdateCapability();
        }
        #region NewModule

        /// <summary>
        /// 更新界面组件选项内容
        /// 向控制组件中添加值，以确定选项数量
        /// </summary>
        public virtual void UpdateParameters()
        {
            // List contents are built first and values chosen afterwards, because selecting a
            // value needs its item to exist. UpdateShiftClock must come before InitGclkR, which
            // reads the data clock text to pick the divider list for below or at least 8 MHz.
            InitDataClockControl();
            InitPhaseControl();

            this.IntialPartNumPerRef();
            InitRefershNum();
            // This call does nothing; the gray depth text is written by UpdateCapability.
            UpDateGrayDepth();

            /*选项数量已确定，设置值即可*/
            UpdateShiftClock();
            InitGclkR();
            UpdatePhaseControl();
            UpdateDutyControl();

            this.uC_CapabilityDecode1.UpdateParameters();    // 芯片属性和扫描板属性替换后界面刷新

            this.UpdateCapability();
        }

        /// <summary>
        /// Replaces the designer's preset entries with the integers 32 and 64. Any stored
        /// RefNumPerVs other than 32 selects 64. Setting SelectedIndex raises the selection
        /// handler, which writes the selected value back into the chip extension, so a stored 48
        /// becomes 64.
        /// </summary>
        private void InitRefershNum()
        {
            if(_scanBdProperty != null)
            {
                  comboBox_RefershNum.Items.Clear();
                comboBox_RefershNum.Items.Add(32);
                comboBox_RefershNum.Items.Add(64);
                // Assumes ChipPropey is a ChipICND1065RGBVExtendProperty; with another type the
                // as-cast gives null and this line throws.
                if ((_scanBdProperty.ChipPropey as ChipICND1065RGBVExtendProperty).RefNumPerVs == 32)
                {
                    comboBox_RefershNum.SelectedIndex = 0;
                }
                else
                {
                    comboBox_RefershNum.SelectedIndex = 1;
                }
            }
          }

        /// <summary>
        /// 更新界面组件中数据
        /// 主要是ReadOnly类型数据
        /// </summary>
        public virtual void UpdateCapability()
        {
            // Any missing input leaves every display and validity flag as it was.
            if (_scanBdProperty == null || _senderProperty == null || this._scanBdCapability == null)
                return;

            // The capability recomputes from the scan board property and frame rate first.
            // Listeners get CapValueChanged before this control updates its own texts.
            _scanBdCapability.UpdateParameters(_scanBdProperty, _senderProperty.FieldRate);

            if (CapValueChanged != null)
                CapValueChanged(this, new EventArgs());

            try
            {
                 // Gray clock MHz = 125 / DclkUnitCycle × P / (M × N), using the scan board's P, M
                 // and N. For example, unit cycle 10 gives 12.5 MHz, and with P 4, M 2, N 1 (ratio
                 // 2) it shows 25.00.
                 this.textBox_gclkFreq.Text = (1 / (_scanBdProperty.DclkUnitCycle / 125.0) * (_scanBdProperty.GclkFreqP / (float)(_scanBdProperty.GclkFreqM * _scanBdProperty.GclkFreqN))).ToString("f2");
                // Visual refresh rate is refreshes per frame times frame rate, for example 64 × 60
                // = 3840 Hz.
                numTextBox_RefreshRate.Text = (_scanBdCapability.RealRefNumPerVs * (_senderProperty.FieldRate)).ToString();
                Nova.Lct.Framework.Common.Log.ChipLog.LogInfo(string.Format("输出接收卡对象基本信息刷新次数的值，视觉刷新率中{0}",_scanBdProperty.RefNumPerVs));
                // A negative efficiency is shown as 0.00%. Values above 1 are flagged invalid
                // further down.
                float brightValue = _scanBdCapability.BrightEfficiency >= 0 ? _scanBdCapability.BrightEfficiency : 0; 
                 label_BrightEcyValue.Text = (brightValue * 100).ToString("f2") + @"%";

                // Built from the chip extension's P, M and N, not the scan board copies that feed
                // the frequency text above.
                float gclkValue =  (_scanBdProperty.ChipPropey as ChipICND1065RGBVExtendProperty).GclkFreqP / (_scanBdProperty.ChipPropey as ChipICND1065RGBVExtendProperty).GclkFreqM / (_scanBdProperty.ChipPropey as ChipICND1065RGBVExtendProperty).GclkFreqN;

                // Sums the dark compensation, shadow elimination and begin times, each divided by
                // gclkValue, plus the stored SubField code (0, 1 or 2, not the count), then
                // truncates to an int.
                _gclkNumPerScan = (int)((_scanBdProperty.ChipPropey as ChipICND1065RGBVExtendProperty).TheFirstSweepDarkCompensation / gclkValue +
                    (_scanBdProperty.ChipPropey as ChipICND1065RGBVExtendProperty).SubField +
                    (_scanBdProperty.ChipPropey as ChipICND1065RGBVExtendProperty).ShadowEliminationTime / gclkValue +
                    (_scanBdProperty.ChipPropey as ChipICND1065RGBVExtendProperty).BeginTime / gclkValue);


                //灰度
                this._scanBdProperty.GrayDepth = commonCaculator.GetGrayScaleByGclkNumPerRef(_scanBdProperty, _scanBdProperty.GclkNumPerScan);

                // The calculator is passed the property's own GclkNumPerScan, not the
                // _gclkNumPerScan computed just above.
                textBox_GrayDepth.Text = _scanBdProperty.GrayDepth.ToString();

                // Copies the scan board's refresh count into the chip extension, so after each
                // refresh the extension holds whatever the scan board property reports.
                if (_scanBdProperty.ChipPropey is ChipICND1065RGBVExtendProperty)
                {
                    (_scanBdProperty.ChipPropey as ChipICND1065RGBVExtendProperty).RefNumPerVs = (ushort)_scanBdProperty.RefNumPerVs;
                }
           
                // Below one available gray clock unit per scan, the decode control is marked
                // invalid as a whole.
                if (_chipInfo.ScanBdCap.TotalGclkUnitNumPerScan < 1)
                {
                    this.uC_CapabilityDecode1.SetUCValid(false);
                }
                else
                {
                    this.uC_CapabilityDecode1.SetUCValid(true);
                }

                // When the scan needs more units than the capability provides, the four dependent
                // displays are flagged together.
                if (_gclkNumPerScan > _chipInfo.ScanBdCap.TotalGclkUnitNumPerScan)
                {
                    this.SetParametesValid(SBCapNameType.RefreshRateValue, this.numTextBox_RefreshRate, false);
                    this.SetParametesValid(SBCapNameType.GclkFreq, this.textBox_gclkFreq, false);
                    this.SetParametesValid(SBCapNameType.PartNumPerRef, this.comboBox_partNumPerRef, false);
                    this.SetParametesValid(SBCapNameType.BrightEcyValue, this.label_BrightEcyValue, false);
                }
                else
                {
                    this.SetParametesValid(SBCapNameType.RefreshRateValue, this.numTextBox_RefreshRate, true);
                    this.SetParametesValid(SBCapNameType.GclkFreq, this.textBox_gclkFreq, true);
                    this.SetParametesValid(SBCapNameType.PartNumPerRef, this.comboBox_partNumPerRef, true);
                    this.SetParametesValid(SBCapNameType.BrightEcyValue, this.label_BrightEcyValue, true);
                }

                // Sets the brightness flag on both branches, so its final state depends only on
                // whether the efficiency exceeds 100%, whatever the check above set.
                if (brightValue > 1)
                {
                    this.SetParametesValid(SBCapNameType.BrightEcyValue, this.label_BrightEcyValue, false);
                }
                else
                {
                    this.SetParametesValid(SBCapNameType.BrightEcyValue, this.label_BrightEcyValue, true);
                }

            }
            catch (Exception)
            {
                //没有扫描板时没有更新界面参数值比较正常
                return;
            }
        }

        /// <summary>
        /// 用PW/EG5C/EG3200最大相位数，初始化相位选项
        /// 使用扫描板属性中的最大相位
        /// </summary>
        private void InitPhaseControl()
        {
            // Offers phases 0 to DclkUnitCycle − 1 as strings, so an item's index equals its
            // phase. For example, unit cycle 10 gives "0" to "9".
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
        /// 用PW/EG5C/EG3200/FPGA频率选项，初始化频率选项
        /// </summary>
        private void InitDataClockControl()
        {
            // Walks divisors from 64 down to 4, or down to 6 when the D signal is used, listing
            // 125/divisor to one decimal. Since the walk goes from high divisors to low, the list
            // runs from slow to fast.
            if (_scanBdProperty != null)
            {
                byte minUnitCycle = 4;

                int maxClockValue = 64;
                if(base.IsUseDSignal)
                    minUnitCycle = 6;
               
                this.comboBox_ShiftClock.Items.Clear();

                // The lookup table is static and shared by every instance of this control, and
                // each call rebuilds it.
                stc_ShiftClockUnitCycle.Clear();
                for (int i = maxClockValue; i >= minUnitCycle; i--)
                {
                    float realvalue = 125f / i;
                    string key = realvalue.ToString("f1");
                    // Divisors whose rounded text repeats are skipped, so each string keeps the
                    // largest divisor producing it. For example, 125/64 ≈ 1.95 and 125/63 ≈ 1.98
                    // both show "2.0", and only 64 is stored, so a scan board unit cycle of 63 is
                    // never found by UpdateShiftClock.
                    if (!comboBox_ShiftClock.Items.Contains(key))
                    {
                        this.comboBox_ShiftClock.Items.Add(key);

                        ShiftClockMapTable table = new ShiftClockMapTable();
                        table.Value = (byte)(i);
                        // Storing the parsed string, not 125f/i, lets SaveShiftClock compare the
                        // parsed combo text with == and get a match.
                        table.UIValue = float.Parse(key);
                        stc_ShiftClockUnitCycle.Add(table);
                    }
                }
            }
        }

        /// <summary>
        /// 每次刷新分场数初始化
        /// </summary>
        private void IntialPartNumPerRef()
        {
            // Items are the integers 16, 8 and 4, so the SubField codes 0, 1 and 2 used by
            // SavePartNumPerRef are also their indexes.
            this.comboBox_partNumPerRef.Items.Clear();
            this.comboBox_partNumPerRef.Items.Add(16);
            this.comboBox_partNumPerRef.Items.Add(8);
            this.comboBox_partNumPerRef.Items.Add(4);
            if (_scanBdProperty != null)
            {
                try
                {
                    int subField = (_scanBdProperty.ChipPropey as ChipICND1065RGBVExtendProperty).SubField;
                    // Raises the selection handler, which saves the sub-field and refreshes. A
                    // null extension, or a code outside 0 to 2, throws and is swallowed, leaving
                    // the items with no selection.
                    this.comboBox_partNumPerRef.SelectedIndex = subField;
                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// 灰度时钟初始化
        /// </summary>
        private void InitGclkR()
        {
            int SelectIndex = 0;
            if (this.comboBox_GrayClockPMN.Items != null && this.comboBox_GrayClockPMN.SelectedIndex > -1)
            {
                SelectIndex = this.comboBox_GrayClockPMN.SelectedIndex;
            }
            // This overwrites the index read from the combo box: the table entry comes from
            // matching the scan board's P, M and N (entry 0 when none matches), and the list item
            // with that entry's R is selected below; a ratio the list lacks selects nothing.
            SelectIndex = GetRFromPMN();

            // Nothing is rebuilt until a data clock is selected. For example, "7.8" (125/16) uses
            // the below-8 list and table and "8.3" (125/15) the other pair.
            if (comboBox_ShiftClock.Items != null && comboBox_ShiftClock.SelectedIndex > -1)
            {
                if (float.Parse(this.comboBox_ShiftClock.Text) < 8)
                {
                    if (comboBox_GrayClockPMN.Items != null)
                        comboBox_GrayClockPMN.Items.Clear();

                    // Below 8 MHz the offered ratios are 1.75, then 2.0 to 6.0 in steps of 0.5,
                    // then 7 to 10. They do not all match PMNRStruct8Data: 1 and 1.5 are in the
                    // table only, and 1.75 and 7 to 10 are in the list only.
                    float PMNR = 1.75f;
                    comboBox_GrayClockPMN.Items.Add(PMNR);
                    for (int i = 0; i < 9; i++)
                    {
                        PMNR = 2.0f + 0.5f * i;
                        comboBox_GrayClockPMN.Items.Add(PMNR);
                    }
                    for (int j = 0; j < 4; j++)
                    {
                        PMNR = 7 + 1.0f * j;
                        comboBox_GrayClockPMN.Items.Add(PMNR);
                    }
                }
                else
                {
                    if (comboBox_GrayClockPMN.Items != null)
                        comboBox_GrayClockPMN.Items.Clear();

                    // At 8 MHz or more the list is 0.875, then 1.0 to 2.0 in steps of 0.25, then
                    // 2.5 to 4.0 in steps of 0.5, which matches the R values of PMNRStruct16Data
                    // one for one.
                    float PMNR = 0.875f;
                    comboBox_GrayClockPMN.Items.Add(PMNR);
                    for (int i = 0; i < 5; i++)
                    {
                        PMNR = 1 + 0.25f * i;
                        comboBox_GrayClockPMN.Items.Add(PMNR);
                    }
                    for (int j = 0; j < 4; j++)
                    {
                        PMNR = 2.5f + 0.5f * j;
                        comboBox_GrayClockPMN.Items.Add(PMNR);
                    }
                }
                float selR = float.Parse(this.comboBox_ShiftClock.Text) < 8 ? PMNRStruct8Data[SelectIndex].R : PMNRStruct16Data[SelectIndex].R;
                // Items are boxed floats and IndexOf compares with Equals, so the match needs an
                // exactly equal float. Setting SelectedIndex raises the ratio handler, which
                // writes that entry's P, M and N back.
                int itemIndex = this.comboBox_GrayClockPMN.Items.IndexOf(selR);
                if (itemIndex > -1)
                    this.comboBox_GrayClockPMN.SelectedIndex = itemIndex;
            }
        }
        /// <summary>
        /// Returns the index of the table entry whose P, M and N equal the scan board's, choosing
        /// the table by the data clock as the ratio handler does. It returns 0 when nothing matches
        /// or no data clock is selected, and if several matched, the last would win.
        /// </summary>
        private int GetRFromPMN()
        {
            int SelectIndex = 0;
            if (this.comboBox_ShiftClock.Items != null && this.comboBox_ShiftClock.SelectedIndex > -1)
            {
                if (this.comboBox_GrayClockPMN.Items != null)
                {
                    if (float.Parse(this.comboBox_ShiftClock.Text) < 8)
                    {
                        for (int i = 0; i < PMNRStruct8Data.Length; i++)
                        {
                            if (_scanBdProperty != null && _scanBdProperty.GclkFreqP == PMNRStruct8Data[i].P && _scanBdProperty.GclkFreqM == PMNRStruct8Data[i].M && _scanBdProperty.GclkFreqN == PMNRStruct8Data[i].N)
                            {
                                SelectIndex = i;
                            }
                        }

                    }
                    else
                    {
                        for (int i = 0; i < PMNRStruct16Data.Length; i++)
                        {
                            if (_scanBdProperty != null && _scanBdProperty.GclkFreqP == PMNRStruct16Data[i].P && _scanBdProperty.GclkFreqM == PMNRStruct16Data[i].M && _scanBdProperty.GclkFreqN == PMNRStruct16Data[i].N)
                            {
                                SelectIndex = i;
                            }
                        }
                    }
                }
            }
            return SelectIndex;


        }





        /// <summary>
        /// 移位时钟初始化
        /// </summary>
        private void UpdateShiftClock()
        {
            // Setting Text on this drop-down list selects the matching item and raises its
            // handler. The flag only stops the save there; InitGclkR, UpdateCapability and the
            // decode range update still run.
            this._bInitControl = true;

            if (_scanBdProperty != null)
            {
                bool isFind = false;
                for (int i = 0; i < stc_ShiftClockUnitCycle.Count; i++)
                {
                    if (stc_ShiftClockUnitCycle[i].Value == _scanBdProperty.DclkUnitCycle)
                    {
                        this.comboBox_ShiftClock.Text = stc_ShiftClockUnitCycle[i].UIValue.ToString("f1");
                        isFind = true;
                        break;
                    }
                }
                // No list entry has this unit cycle (a skipped duplicate such as 63, or a divisor
                // outside the range), so a frequency is worked out from ClkAndPhase and the
                // control is flagged invalid.
                if (!isFind)
                {
                    float realvalue = _clkAndPhase.Clock / ((float)_scanBdProperty.DclkUnitCycle);
                    this.comboBox_ShiftClock.Text = realvalue.ToString("f1");
                    this.SetParametesValid(SBCapNameType.ShiftClock, this.comboBox_ShiftClock, false);
                }
                else
                {
                    this.SetParametesValid(SBCapNameType.ShiftClock, this.comboBox_ShiftClock, true);
                }
            }

            this._bInitControl = false;
        }
        /// <summary>
        /// Has no body.
        /// </summary>
        private void UpDateGrayDepth()
        {
        }
       
        /// <summary>
        /// 相位时钟初始化
        /// </summary>
        private void UpdatePhaseControl()
        {
            this._bInitControl = true;

            if (_scanBdProperty != null)
            {
                // A phase at or above the unit cycle has no list item and is flagged invalid. If
                // the text does change the selection, the phase handler runs SavePhase, which does
                // not check _bInitControl.
                this.comboBox_Phase.Text = this._scanBdProperty.DclkPhase.ToString();

                if (this._scanBdProperty.DclkPhase >= this._scanBdProperty.DclkUnitCycle)
                {
                    this.SetParametesValid(SBCapNameType.Phase, this.comboBox_Phase, false);
                }
                else
                {
                    this.SetParametesValid(SBCapNameType.Phase, this.comboBox_Phase, true);
                }
            }

            this._bInitControl = false;
        }

        /// <summary>
        /// 占空比初始化
        /// </summary>
        private void UpdateDutyControl()
        {
            this._bInitControl = true;

            if (_scanBdProperty != null)
            {
                // This box is editable, not a drop-down list, so any stored ratio is shown, but
                // only 25 to 75 counts as valid, as the range label states.
                int value = _scanBdProperty.DclkHighRatio;
                this.comboBox_Occupy.Text = (value).ToString();
                if (value > 75 || value < 25)
                {
                    this.SetParametesValid(SBCapNameType.Occupy, this.comboBox_Occupy, false);
                }
                else
                {
                    this.SetParametesValid(SBCapNameType.Occupy, this.comboBox_Occupy, true);
                }
            }

            this._bInitControl = false;
        }
        #endregion

        #region SaveParameter
        /// <summary>
        /// 根据界面值，更新参数
        /// </summary>
        public void SaveParameter()
        {
            // The data clock is saved first because it rebuilds the phase list and clamps the
            // phase. The duty cycle then uses the new DclkUnitCycle to work out DclkHigh.
            this.SaveShiftClock();
            this.SaveOccupy();
            this.SavePhase();
            this.SaveRefer_num();

            this.uC_CapabilityDecode1.SaveParameter();
        }

        /// <summary>
        /// 保存数据时钟
        /// </summary>
        private void SaveShiftClock()
        {
            if (!this._bInitControl)
            {
                try
                {
                    // Nothing is saved when no frequency is selected, for example when
                    // UpdateShiftClock wrote a frequency that is not in the list.
                    if (this.comboBox_ShiftClock.SelectedIndex == -1)
                        return;
                    if (_scanBdProperty != null)
                    {
                        float value = float.Parse(this.comboBox_ShiftClock.Text);

                        //通过UIValue得到Value
                        for (int i = 0; i < stc_ShiftClockUnitCycle.Count; i++)
                        {
                            if (stc_ShiftClockUnitCycle[i].UIValue == value)
                            {
                                _scanBdProperty.DclkUnitCycle = stc_ShiftClockUnitCycle[i].Value;

                                break;
                            }
                        }

                        // The phase is reselected after the list is rebuilt for the new unit
                        // cycle. A phase that no longer fits becomes the highest one: phase 9 at
                        // unit cycle 10, after switching to "20.8" (unit cycle 6), becomes 5.
                        int phase = this.comboBox_Phase.SelectedIndex;
                        this.InitPhaseControl();

                        if (phase < 0 || phase >= _scanBdProperty.DclkUnitCycle)      //扫描板相位值
                        {
                            this.comboBox_Phase.SelectedIndex = this.comboBox_Phase.Items.Count - 1;
                        }
                        else
                        {
                            this.comboBox_Phase.SelectedIndex = phase;
                        }
                        this._scanBdProperty.DclkPhase = (byte)(this.comboBox_Phase.SelectedIndex);
                        this.SetParametesValid(SBCapNameType.ShiftClock, this.comboBox_ShiftClock, true);
                    }
                }
                catch (Exception ep)
                {
                    this.SetParametesValid(SBCapNameType.ShiftClock, this.comboBox_ShiftClock, false);
                    Nova.Windows.Forms.CustomMessageBox.ShowCustomMessageBox(this.ParentForm, ep.Message);
                }
            }
        }


        /// <summary>
        /// 保存占空比
        /// </summary>
        private void SaveOccupy()
        {
            if (!this._bInitControl)
            {
                try
                {
                    float value;
                    if (float.TryParse(this.comboBox_Occupy.Text, out value))
                    {
                        // An out-of-range duty cycle is stored as 75 but still marked invalid. If
                        // the text does not parse, it is marked invalid and nothing is stored.
                        if (value > 75 || value < 25)
                        {
                            value = 75;
                            this.SetParametesValid(SBCapNameType.Occupy, this.comboBox_Occupy, false);
                        }
                        else
                        {
                            this.SetParametesValid(SBCapNameType.Occupy, this.comboBox_Occupy, true);
                        }
                    }
                    else
                    {
                        this.SetParametesValid(SBCapNameType.Occupy, this.comboBox_Occupy, false);
                        return;
                    }

                    if (this._scanBdProperty != null)
                    {
                        _scanBdProperty.DclkHighRatio = (byte)value;

                        // High time in unit cycles is ratio × unit cycle / 100. Convert.ToByte
                        // rounds to nearest, with halves going to the even number, and the result
                        // is capped at unit cycle − 1. For example, 50% of 10 gives 5, 25% of 10
                        // gives 2.5 and then 2, and 75% of 5 gives 3.75 and then 4.
                        byte hValue = (Convert.ToByte(value * _scanBdProperty.DclkUnitCycle / 100));
                        hValue = (byte)Math.Min(hValue, _scanBdProperty.DclkUnitCycle -1);
                        _scanBdProperty.DclkHigh = hValue;
                    }
                }
                catch (Exception ep)
                {
                    Nova.Windows.Forms.CustomMessageBox.ShowCustomMessageBox(this.ParentForm, ep.Message);
                }
            }
        }

        /// <summary>
        /// 保存相位
        /// </summary>
        private void SavePhase()
        {
            if (_scanBdProperty != null)
            {
                // Valid because item indexes equal phase values (see InitPhaseControl).
                _scanBdProperty.DclkPhase = (byte)(this.comboBox_Phase.SelectedIndex);
            }
        }



        private void SaveRefer_num()
        {
            if (_scanBdProperty != null)
            {
                // Items are boxed ints 32 and 64, so the conversion yields the count itself. The
                // as-cast assumes the chip extension type, as in InitRefershNum.
                int refernum32 = Convert.ToInt32(comboBox_RefershNum.SelectedItem);
                (_scanBdProperty.ChipPropey as ChipICND1065RGBVExtendProperty).RefNumPerVs = (ushort)refernum32;
            }
        }


        /// <summary>
        /// Only acts on a NumericUpDown; for any other control it just reports valid. An
        /// out-of-range value widens the limits to include it, so assigning Value cannot throw, and
        /// it is shown red and reported invalid unless the driver chip is Chip_MY9348. For example,
        /// limits 1 to 100 with 120 give Maximum 120, red text and false.
        /// </summary>
        private void SetValidateControl(System.Windows.Forms.Control ctrl, int minValue, int maxValue, int realValue, ref bool isValidate)
        {
            isValidate = true;
            if (ctrl is NumericUpDown)
            {
                bool isAlert = false;
                NumericUpDown numbody = (NumericUpDown)ctrl;
                if (realValue > maxValue)
                {
                    numbody.Maximum = realValue;
                    if (this._scanBdProperty.StandardLedModuleProp.DriverChipType != ChipType.Chip_MY9348)
                        isAlert = true;
                }
                else if (realValue < minValue)
                {
                    numbody.Minimum = realValue;
                    if (this._scanBdProperty.StandardLedModuleProp.DriverChipType != ChipType.Chip_MY9348)
                        isAlert = true;
                }
                else
                {
                    numbody.Maximum = maxValue;
                    numbody.Minimum = minValue;
                }
                if (isAlert)
                {
                    numbody.ForeColor = Color.Red;
                    isValidate = false;
                }
                else
                {
                    numbody.ForeColor = Color.Black;
                }
                numbody.Value = realValue;
                numbody.Text = numbody.Value.ToString();
            }
        }

        #endregion

        #region listener
        /// <summary>
        /// 数据时钟响应更改
        /// 响应原因是手动更改,还是赋值更改
        /// 因为赋值更改时项数可能会增减，所以赋值时无需响应
        /// </summary>
        private void comboBox_ShiftClock_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The gray clock ratio list is rebuilt after saving because it depends on the data
            // clock crossing 8 MHz. The decode control then recomputes its own ranges for the new
            // clock.
            this.SaveShiftClock();
            this.InitGclkR();
            this.UpdateCapability();
            this.uC_CapabilityDecode1.UpdateParamsRange();
        }

        /// <summary>
        /// Runs during UpdatePhaseControl too, since SavePhase has no init guard.
        /// </summary>
        private void comboBox_Phase_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.SavePhase();
            this.UpdateCapability();
        }

        /// <summary>
        /// Fires when an item is picked from the list; text typed into the box reaches the property
        /// through SaveParameter.
        /// </summary>
        private void comboBox_Occupy_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.SaveOccupy();
            this.UpdateCapability();
        }

        /// <summary>
        /// Finds the table entry whose R equals the chosen ratio, in the table for the current data
        /// clock range. A ratio with no entry, such as 1.75 below 8 MHz, leaves P, M and N
        /// unchanged, but they are still mirrored and the figures refreshed.
        /// </summary>
        void comboBox_GrayClockPMN_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (comboBox_ShiftClock.Items != null && comboBox_ShiftClock.SelectedIndex > -1)
            {
                if (this.comboBox_GrayClockPMN.Items != null)
                {
                    if (float.Parse(this.comboBox_ShiftClock.Text) < 8)
                    {
                        for (int i = 0; i < PMNRStruct8Data.Length; i++)
                        {
                            if (float.Parse(this.comboBox_GrayClockPMN.Text) == PMNRStruct8Data[i].R)
                            {
                                if (_scanBdProperty != null)
                                {
                                    _scanBdProperty.GclkFreqP = PMNRStruct8Data[i].P;
                                    _scanBdProperty.GclkFreqM = PMNRStruct8Data[i].M;
                                    _scanBdProperty.GclkFreqN = PMNRStruct8Data[i].N;
                                }
                            }
                        }
                    }
                    else
                    {
                        for (int i = 0; i < PMNRStruct16Data.Length; i++)
                        {
                            if (float.Parse(this.comboBox_GrayClockPMN.Text) == PMNRStruct16Data[i].R)
                            {
                                if (_scanBdProperty != null)
                                {
                                    _scanBdProperty.GclkFreqP = PMNRStruct16Data[i].P;
                                    _scanBdProperty.GclkFreqM = PMNRStruct16Data[i].M;
                                    _scanBdProperty.GclkFreqN = PMNRStruct16Data[i].N;
                                }
                            }
                        }

                    }
                    // Copies the scan board's P, M and N into the chip extension, which is where
                    // UpdateCapability reads them for the per-scan unit count.
                    if (_scanBdProperty.ChipPropey is ChipICND1065RGBVExtendProperty)
                    {
                        (_scanBdProperty.ChipPropey as ChipICND1065RGBVExtendProperty).GclkFreqP = _scanBdProperty.GclkFreqP;
                        (_scanBdProperty.ChipPropey as ChipICND1065RGBVExtendProperty).GclkFreqM = _scanBdProperty.GclkFreqM;
                        (_scanBdProperty.ChipPropey as ChipICND1065RGBVExtendProperty).GclkFreqN = _scanBdProperty.GclkFreqN;
                    }

                    UpdateCapability();
                }
            }
        }
       

        #endregion

        /// <summary>
        /// Also runs when IntialPartNumPerRef sets the selection during UpdateParameters.
        /// </summary>
        private void comboBox_partNumPerRef_SelectedIndexChanged(object sender, EventArgs e)
        {
            SavePartNumPerRef();
            UpdateCapability();
        }

        /// <summary>
        /// 保存参考值
        /// </summary>
        private void SavePartNumPerRef()
        {
            if (_scanBdProperty == null)
            {
                return;
            }
            // With no selection the scan board gets 1 sub-field, and the chip code falls to 2
            // below, the same as for 4.
            int part = 1;
            if (this.comboBox_partNumPerRef.SelectedIndex != -1)
            {
                part = (int)this.comboBox_partNumPerRef.SelectedItem;
            }
            // The scan board keeps the count (16, 8 or 4) while the chip extension keeps the code
            // 0, 1 or 2. IntialPartNumPerRef relies on this code being the item index.
            _scanBdProperty.SubFields = part;

            if (_scanBdProperty.ChipPropey != null && _scanBdProperty.ChipPropey is ChipICND1065RGBVExtendProperty)
            {
                if (part == 16)
                {
                    (_scanBdProperty.ChipPropey as ChipICND1065RGBVExtendProperty).SubField = 0;
                }
                else if (part == 8)
                {
                    (_scanBdProperty.ChipPropey as ChipICND1065RGBVExtendProperty).SubField = 1;
                }
                else
                {
                    (_scanBdProperty.ChipPropey as ChipICND1065RGBVExtendProperty).SubField = 2;
                }
            }
        }

        /// <summary>
        /// Runs on every selection, including the one InitRefershNum makes, and writes the count
        /// straight into the chip extension before refreshing.
        /// </summary>
        private void comboBox_RefershNum_SelectedIndexChanged(object sender, EventArgs e)
        {
            if(_scanBdProperty != null)
            {
                int refernum32 = Convert.ToInt32(comboBox_RefershNum.SelectedItem);
                (_scanBdProperty.ChipPropey as ChipICND1065RGBVExtendProperty).RefNumPerVs = (ushort)refernum32;
            }
          
            UpdateCapability();
        }
      
      
    }
}
