using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.UI.NewChip;
using Nova.Control;
using SyveTra.GigabitSystem.ChipDataClass;
using System.Linq;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using System.ComponentModel;

namespace SyveTra.GigabitSystem.UI
{
    [System.ComponentModel.Composition.Export(typeof(UC_Capability_Base))]
    public class UC_Capability_ChipSM16389SF
        : UC_Capability_Base, ICapabilityUserControl
    {
        #region 成员变量
        private ClockAndPhaseValue _clkAndPhase;
        private Label label_GCLKMHZ50;
        private Label label_gclkFreq50;
        private Label label_lineGrayLeve;
        private Label label_MHZ50;
        private Label label_Phase50;
        private Label label_OccupyPercent50;
        private Label label_Occupy50;
        private Label label_ShiftClock50;
        private Label label_GrayScale50;
        private Label label_HZ50;
        private Label label_LEDRefreshRate50;
        private Label label_BrightEcyValue;
        private Label label_BrightEfficiency50;
        private ComboBoxWithTooltip comboBox_ShiftClock;
        private ComboBoxWithTooltip comboBox_Phase;
        private ComboBoxWithTooltip comboBox_Occupy;
        private Label label_ICLKDIVNum;
        private ComboBoxWithTooltip comboBox_FrequencyCoefficient;
        private ComboBoxWithTooltip comboBox_LineScanGrayScale;

        private TextBox textBox_gclkFreq;
        private TextBox textBox_RefreshRate;
        private TextBox textBox_GrayLevel;

        private CheckBox checkBox_FrequencyCoefficient;
        private Label label_FrequencyCoefficient;
        private ChipSM16389SFInfo _chipInfo = null;
        private bool _bInitControl = false;
        private ScanBoardProperty _scanBdProperty = null;
        private SenderProperty _senderProperty = null;

        // 声明事件用于通知外部调用对象，Capability值产生了变化
        public event EventHandler CapValueChanged = null;
        private GroupBox groupBox_DataClock;
        private GroupBox groupBox_PerformanceParameter;
        private System.ComponentModel.IContainer components = null;
        public bool IsLoadingFromFile { get; set; }

        /// <summary>
        /// 控制板属性
        /// </summary>
        public ScanBoardProperty ScanBdProperty
        {
            set
            {
                _scanBdProperty = value;
                if (value.ChipPropey == null)
                {
                    _scanBdProperty.ChipPropey = new ChipSM16389SFRGBVExtendProperty();
                }
                uC_CapabilityDecode1.ScanBdProperty = _scanBdProperty;
                UpdateParameters();
                UpdateCapability();
            }
        }

        /// <summary>
        /// 时钟和相位 属性
        /// </summary>
        public ClockAndPhaseValue ClkAndPhase 
        { 
            set 
            { 
                _clkAndPhase = value; 
            } 
        }

        /// <summary>
        /// 单双口信息
        /// </summary>
        public SenderProperty SenderProperty
        {
            set
            {
                _senderProperty = value;
                UpdateCapability();
            }
        }

        /// <summary>
        /// 用户控件中参数是否合法
        /// </summary>
        public bool IsParametersValidate
        {
            get
            {
                return this.IsAllParasValid() && this.uC_CapabilityDecode1.IsParametersValidate;
            }
        }

        private UC_CapabilityDecode uC_CapabilityDecode1;
        /// <summary>
        /// 记录该chip类型的性能数据
        /// </summary>
        public IScanBoardNewCapability ScanBdCapability
        {
            get
            {
                return _chipInfo.ScanBdCap;
            }
        }

        // 强制转换类型
        private ChipSM16389SFScannerCapability _scanBdCapability
        {
            get { return (ChipSM16389SFScannerCapability)_chipInfo.ScanBdCap; }
        }
        private ChipSM16389SFCaculator commonCaculator
        {
            get { return (ChipSM16389SFCaculator)_chipInfo.CommonCaculator; }
        }
        #endregion
        #region 构造函数
        public UC_Capability_ChipSM16389SF()
        {
            InitializeComponent();
            ChipType = new ChipType(256);//设置该UC的ChipType属性
            _chipInfo = new ChipSM16389SFInfo();
            this.uC_CapabilityDecode1.UpdateLanguage(_hsTable,_hsProtocalTable);
            this.uC_CapabilityDecode1.IsPWMChip = _chipInfo.IsPWMChip;
            this.uC_CapabilityDecode1.DecodeValueChanged = OnDecodeValueChanged;
            this.DoubleBuffered = true;
        }

        // 同步消隐ICLK变化后，判断列资源是否超限，超限则提示
        private void OnDecodeValueChanged()
        {
            this.UpdateCapability();
        }
        #endregion

        #region 根据底层数据，属性值 ，更新UI数据
        /// <summary>
        /// 根据底层数据属性，更新UI数据的范围。
        /// </summary>
        public void UpdateParameters()
        {
            if (_scanBdProperty != null && _senderProperty != null)
            {
                this.InitClockControl();
                this.InitPhaseControl();
                this.InitLineScanGrayScale();
                this.InitFrequencyCoefficient();
                
                UpdateShiftClock();
                UpdatePhaseControl();
                UpdateDutyControl();
                UpdateFrequencyCoefficient();
                UpdateLineScanGrayScale();

                this.uC_CapabilityDecode1.UpdateParameters();
                UpdateCapability();
            }
        }

        /// <summary>
        /// 更新capbility
        /// </summary>
        public void UpdateCapability()
        {
            if (_scanBdProperty != null && _senderProperty != null)
            {
                _chipInfo.ScanBdCap.UpdateParameters(_scanBdProperty, _senderProperty.FieldRate);

                if (CapValueChanged != null)
                {
                    CapValueChanged(this, new EventArgs());
                }

                #region 性能参数
                float refreshMagnificationP1 = Convert.ToSingle((_scanBdProperty.ChipPropey as ChipSM16389SFRGBVExtendProperty).RefreshMagnificationP1);
                float refreshMagnificationP2 = Convert.ToSingle((_scanBdProperty.ChipPropey as ChipSM16389SFRGBVExtendProperty).RefreshMagnificationP2);
                float refreshMagnificationP3 = Convert.ToSingle((_scanBdProperty.ChipPropey as ChipSM16389SFRGBVExtendProperty).RefreshMagnificationP3);

                float frequencyCoefficient = refreshMagnificationP2 / (refreshMagnificationP1 * refreshMagnificationP3);
                float drclkFrequency = 125.0f / _scanBdProperty.DclkUnitCycle*frequencyCoefficient;  // 修改后的 2011-11-3 

                textBox_gclkFreq.Text = (drclkFrequency).ToString("f1");// Gclk时钟 等于data时钟 （单位MHZ）
                float rowIcInDrclkPeriod = _scanBdProperty.RefNumPerVs;
                textBox_RefreshRate.Text = (rowIcInDrclkPeriod * _senderProperty.FieldRate).ToString("f0"); //刷新率(单位Hz) 屏的数量 x 刷新率  （LED屏幕视觉上的刷新频率 = (sender internalbank_num * common_depth) * 屏幕的刷新率）
                textBox_GrayLevel.Text = _scanBdProperty.GrayDepth.ToString();//显示灰度级数= GL[7:2] （亮度）

                float _brightnessEfficiency=_scanBdCapability.BrightEfficiency;

                float cnriEh = _brightnessEfficiency >= 0 ? _brightnessEfficiency : 0; //亮度有效率 < 0, brightEfficiency = 0, else, brightEfficiency;
                label_BrightEcyValue.Text = (cnriEh * 100).ToString("f2") + "%";

                if (!(frequencyCoefficient != 0.5 && frequencyCoefficient != 0.75 && frequencyCoefficient != 1 && frequencyCoefficient != 1.25
                    && frequencyCoefficient != 1.5 && frequencyCoefficient != 1.75 && frequencyCoefficient != 2 && frequencyCoefficient != 2.25
                    && frequencyCoefficient != 2.5 && frequencyCoefficient != 2.75 && frequencyCoefficient != 3 && frequencyCoefficient != 3.25
                    && frequencyCoefficient != 3.5 && frequencyCoefficient != 3.75 && frequencyCoefficient != 4 && frequencyCoefficient != 4.25
                    && frequencyCoefficient != 4.5 && frequencyCoefficient != 5 && frequencyCoefficient != 5.5 && frequencyCoefficient != 6 
                    && frequencyCoefficient != 7 && frequencyCoefficient != 8 && frequencyCoefficient != 9 && frequencyCoefficient != 10))
                {
                    this.comboBox_FrequencyCoefficient.Enabled = true;
                    checkBox_FrequencyCoefficient.Checked = false;
                }
                else
                {
                    label_FrequencyCoefficient.Visible = true;
                    checkBox_FrequencyCoefficient.Visible = true;
                    this.comboBox_FrequencyCoefficient.Enabled = false;
                    checkBox_FrequencyCoefficient.Checked = true;
                }
                label_FrequencyCoefficient.Text = frequencyCoefficient.ToString("f2");
                #endregion

                if (_chipInfo.ScanBdCap.TotalGclkUnitNumPerScan < 1)
                {
                    this.uC_CapabilityDecode1.SetUCValid(false);
                }
                else
                {
                    this.uC_CapabilityDecode1.SetUCValid(true);
                }

                // 检查刷新率
                if ((_scanBdProperty.ChipPropey as ChipSM16389SFRGBVExtendProperty).RedProperty.FramesSynchronizationMode
                              && _scanBdProperty.RefNumPerVs > 127)
                {
                    this.SetParametesValid(SBCapNameType.RefreshRateOrVScanNum, textBox_RefreshRate, false);
                }
                else
                {
                    this.SetParametesValid(SBCapNameType.RefreshRateOrVScanNum, textBox_RefreshRate, true);
                }
            }
        }
        #endregion

        #region 把用户设置的参数，保存到底层数据
        public void SaveParameter()
        {
            this.SaveShiftClock();
            this.SaveOccupy();
            this.SavePhase();
            this.SaveFrequencyCoefficient();
            this.SaveLineScanGrayScale();

            this.uC_CapabilityDecode1.SaveParameter();
        }
        #endregion

        #region 行时钟的comboBox
        private void InitClockControl()
        {
            if (_scanBdProperty != null)
            {
                byte minClock = 4;
                byte maxClock = 64;

                comboBox_ShiftClock.Items.Clear();

                //清空时钟选项值
                stc_ShiftClockUnitCycle.Clear();
                float temp;
                string text;
                for (int i = maxClock; i >= minClock; i--)
                {
                    temp = 125.0f / i;
                    text = temp.ToString("f1");
                    if (!comboBox_ShiftClock.Items.Contains(text))
                    {
                        comboBox_ShiftClock.Items.Add(text);
                        ShiftClockMapTable item = new ShiftClockMapTable();
                        item.Value = (byte)i;
                        item.UIValue = float.Parse(text);
                        stc_ShiftClockUnitCycle.Add(item);
                    }
                }
            }
        }

        private void UpdateShiftClock()
        {
            _bInitControl = true;

            if (_scanBdProperty != null)
            {
                bool isModel = false;
                for (int i = 0; i < stc_ShiftClockUnitCycle.Count; i++)
                {
                    if (stc_ShiftClockUnitCycle[i].Value == _scanBdProperty.DclkUnitCycle)
                    {
                        comboBox_ShiftClock.Text = stc_ShiftClockUnitCycle[i].UIValue.ToString("f1");
                        isModel = true;
                        break;
                    }
                }
                if (!isModel)
                {
                    float temp = (float)_clkAndPhase.Clock / _scanBdProperty.DclkUnitCycle;
                    comboBox_ShiftClock.Text = temp.ToString("f1");
                    this.SetParametesValid(SBCapNameType.Data_Clock_Period, comboBox_ShiftClock, false);
                }
                else
                {
                    this.SetParametesValid(SBCapNameType.Data_Clock_Period, comboBox_ShiftClock, true);
                }
            }

            _bInitControl = false;
        }
        #endregion

        #region 相位的comboBox
        private void InitPhaseControl()
        {
            if (_scanBdProperty != null)
            {
                comboBox_Phase.Items.Clear();
                for (byte i = 0; i < _scanBdProperty.DclkUnitCycle; i++)
                {
                    comboBox_Phase.Items.Add(i.ToString());
                }
            }
        }

        private void UpdatePhaseControl()
        {
            _bInitControl = true;

            if (_scanBdProperty != null)
            {
                comboBox_Phase.Text = _scanBdProperty.DclkPhase.ToString();
                if (_scanBdProperty.DclkPhase >= _scanBdProperty.DclkUnitCycle)
                {
                    this.SetParametesValid(SBCapNameType.Data_Clock_Phase, comboBox_Phase, false);
                }
                else
                {
                    this.SetParametesValid(SBCapNameType.Data_Clock_Phase, comboBox_Phase, true);
                }
            }

            _bInitControl = false;
        }
        #endregion

        #region 数据clk占空比
        private void UpdateDutyControl()
        {
            _bInitControl = true;
            if (_scanBdProperty != null)
            {
                int temp;
                temp = _scanBdProperty.DclkHighRatio;
                comboBox_Occupy.Text = temp.ToString();

                if (temp > 75 || temp < 25)
                {
                    this.SetParametesValid(SBCapNameType.Data_Clock_Duty, comboBox_Occupy, false);
                }
                else
                {
                    this.SetParametesValid(SBCapNameType.Data_Clock_Duty, comboBox_Occupy, true);
                }
            }

            _bInitControl = false;
        }
        #endregion

        #region 性能参数
        private void InitFrequencyCoefficient()
        {
            comboBox_FrequencyCoefficient.Items.Clear();
            for (double i = 2; i < 19; i++)
            {
                comboBox_FrequencyCoefficient.Items.Add(i * 0.25);
            }
            comboBox_FrequencyCoefficient.Items.Add(5d);
            comboBox_FrequencyCoefficient.Items.Add(5.5);

            for (double i = 0; i < 5; i++)
            {
                comboBox_FrequencyCoefficient.Items.Add(6 + i);
            }
        }
        private void InitLineScanGrayScale()
        {
            comboBox_LineScanGrayScale.Items.Clear();
            for (int i = 0; i < 129; i++)
            {
                comboBox_LineScanGrayScale.Items.Add(i * 4);
            }
        }

        /// <summary>
        /// 更新刷新系数
        /// </summary>
        private void UpdateFrequencyCoefficient()
        {
            if (_scanBdProperty == null)
                return;
            float refreshMagnificationP1 = Convert.ToSingle((_scanBdProperty.ChipPropey as ChipSM16389SFRGBVExtendProperty).RefreshMagnificationP1);
            float refreshMagnificationP2 = Convert.ToSingle((_scanBdProperty.ChipPropey as ChipSM16389SFRGBVExtendProperty).RefreshMagnificationP2);
            float refreshMagnificationP3 = Convert.ToSingle((_scanBdProperty.ChipPropey as ChipSM16389SFRGBVExtendProperty).RefreshMagnificationP3);


            float frequencyCoefficient = refreshMagnificationP2 / (refreshMagnificationP1 * refreshMagnificationP3);
            // 设置Frequency Coefficient为初始值
            label_FrequencyCoefficient.Visible = false;
            checkBox_FrequencyCoefficient.Visible = false;
            if (frequencyCoefficient == 0.5)
            {
                comboBox_FrequencyCoefficient.SelectedIndex = 0;
            }
            else if (frequencyCoefficient == 0.75)
            {
                comboBox_FrequencyCoefficient.SelectedIndex = 1;
            }
            else if (frequencyCoefficient == 1)
            {
                comboBox_FrequencyCoefficient.SelectedIndex = 2;
            }
            else if (frequencyCoefficient == 1.25)
            {
                comboBox_FrequencyCoefficient.SelectedIndex = 3;
            }
            else if (frequencyCoefficient == 1.5)
            {
                comboBox_FrequencyCoefficient.SelectedIndex = 4;
            }
            else if (frequencyCoefficient == 1.75)
            {
                comboBox_FrequencyCoefficient.SelectedIndex = 5;
            }
            else if (frequencyCoefficient == 2)
            {
                comboBox_FrequencyCoefficient.SelectedIndex = 6;
            }
            else if (frequencyCoefficient == 2.25)
            {
                comboBox_FrequencyCoefficient.SelectedIndex = 7;
            }
            else if (frequencyCoefficient == 2.5)
            {
                comboBox_FrequencyCoefficient.SelectedIndex = 8;
            }
            else if (frequencyCoefficient == 2.75)
            {
                comboBox_FrequencyCoefficient.SelectedIndex = 9;
            }
            else if (frequencyCoefficient == 3)
            {
                comboBox_FrequencyCoefficient.SelectedIndex = 10;
            }
            else if (frequencyCoefficient == 3.25)
            {
                comboBox_FrequencyCoefficient.SelectedIndex = 11;
            }
            else if (frequencyCoefficient == 3.5)
            {
                comboBox_FrequencyCoefficient.SelectedIndex = 12;
            }
            else if (frequencyCoefficient == 3.75)
            {
                comboBox_FrequencyCoefficient.SelectedIndex = 13;
            }
            else if (frequencyCoefficient == 4)
            {
                comboBox_FrequencyCoefficient.SelectedIndex = 14;
            }
            else if (frequencyCoefficient == 4.25)
            {
                comboBox_FrequencyCoefficient.SelectedIndex = 15;
            }
            else if (frequencyCoefficient == 4.5)
            {
                comboBox_FrequencyCoefficient.SelectedIndex = 16;
            }
            else if (frequencyCoefficient == 5)
            {
                comboBox_FrequencyCoefficient.SelectedIndex = 17;
            }
            else if (frequencyCoefficient == 5.5)
            {
                comboBox_FrequencyCoefficient.SelectedIndex = 18;
            }
            else if (frequencyCoefficient == 6)
            {
                comboBox_FrequencyCoefficient.SelectedIndex = 19;
            }
            else if (frequencyCoefficient == 7)
            {
                comboBox_FrequencyCoefficient.SelectedIndex = 20;
            }
            else if (frequencyCoefficient == 8)
            {
                comboBox_FrequencyCoefficient.SelectedIndex = 21;
            }
            else if (frequencyCoefficient == 9)
            {
                comboBox_FrequencyCoefficient.SelectedIndex = 22;
            }
            else if (frequencyCoefficient == 10)
            {
                comboBox_FrequencyCoefficient.SelectedIndex = 23;
            }
            else
            {
                label_FrequencyCoefficient.Visible = true;
                checkBox_FrequencyCoefficient.Visible = true;
            }
        }
        /// <summary>
        /// 更新行选灰阶范围
        /// </summary>
        private void UpdateLineScanGrayScale()
        {
            if (_scanBdProperty == null)
                return;

            int lineScanGrayScale = (_scanBdProperty.ChipPropey as ChipSM16389SFRGBVExtendProperty).LineScanGrayScale;
            if (comboBox_LineScanGrayScale.Items.Contains(lineScanGrayScale))
            {
                comboBox_LineScanGrayScale.SelectedItem = lineScanGrayScale;
            }
            else
            {
                comboBox_LineScanGrayScale.SelectedIndex = 0;
            }
        }
        #endregion

        #region 从界面上取值给消隐结构体RFG的变量赋值
        /// <summary>
        /// 消隐，行clk
        /// </summary>
        private void SaveShiftClock()
        {
            if (!this._bInitControl)
            {
                try
                {
                    if (comboBox_ShiftClock.SelectedIndex == -1)
                    {
                        return;
                    }
                    if (_scanBdProperty != null)
                    {
                        float text;
                        text = float.Parse(comboBox_ShiftClock.Text);
                        for (int i = 0; i < stc_ShiftClockUnitCycle.Count; i++)
                        {
                            if (stc_ShiftClockUnitCycle[i].UIValue == text)
                            {
                                _scanBdProperty.DclkUnitCycle = stc_ShiftClockUnitCycle[i].Value;
                                break;
                            }
                        }

                        #region 更新相位
                        int selectIndex = this.comboBox_Phase.SelectedIndex;
                        this.InitPhaseControl();
                        if (selectIndex < 0 || selectIndex >= _scanBdProperty.DclkUnitCycle)
                        {
                            // 防止超出范围，直接取Max值
                            this.comboBox_Phase.SelectedIndex = comboBox_Phase.Items.Count - 1;
                        }
                        else
                        {
                            this.comboBox_Phase.SelectedIndex = selectIndex;
                        }
                        _scanBdProperty.DclkPhase = (byte)this.comboBox_Phase.SelectedIndex;
                        this.SetParametesValid(SBCapNameType.Data_Clock_Period, comboBox_ShiftClock, true);
                        #endregion
                    }
                }
                catch (System.Exception ex)
                {
                    this.SetParametesValid(SBCapNameType.Data_Clock_Period, comboBox_ShiftClock, false);
                    Nova.Windows.Forms.CustomMessageBox.ShowCustomMessageBox(this.ParentForm, ex.Message);
                }
            }
        }

        /// <summary>
        /// 占空比
        /// </summary>
        private void SaveOccupy()
        {
            if (!this._bInitControl)
            {
                try
                {
                    float text;
                    if (float.TryParse(comboBox_Occupy.Text, out text))
                    {
                        if (text > 75 || text < 25)
                        {
                            text = 75;
                            this.SetParametesValid(SBCapNameType.Data_Clock_Duty, comboBox_Occupy, false);
                        }
                        else
                        {
                            this.SetParametesValid(SBCapNameType.Data_Clock_Duty, comboBox_Occupy, true);
                        }
                    }
                    else
                    {
                        this.SetParametesValid(SBCapNameType.Data_Clock_Duty, comboBox_Occupy, false);
                        return;
                    }

                    if (_scanBdProperty != null)
                    {
                        _scanBdProperty.DclkHighRatio = (byte)text;

                        byte high = Convert.ToByte(text * _scanBdProperty.DclkUnitCycle / 100.0f);
                        high = (byte)Math.Min(high, _scanBdProperty.DclkUnitCycle - 1);
                        _scanBdProperty.DclkHigh = high;
                    }
                }
                catch (System.Exception ex)
                {

                    Nova.Windows.Forms.CustomMessageBox.ShowCustomMessageBox(this.ParentForm, ex.Message);
                }
            }
        }

        /// <summary>
        /// 相位
        /// </summary>
        private void SavePhase()
        {
            if (! this._bInitControl)
            {
                if (_scanBdProperty != null)
                {
                    _scanBdProperty.DclkPhase = (byte)comboBox_Phase.SelectedIndex;
                }
            }
        }
        //刷新系数
        private void SaveFrequencyCoefficient()
        {
            if (_scanBdProperty == null)
                return;

            int FrequencyCoefficient = 1;
            
            int refreshMagnificationP1 = 1;
            int refreshMagnificationP2 = 1;
            int refreshMagnificationP3 = 1;

            if (comboBox_FrequencyCoefficient.SelectedIndex != -1)
            {
                FrequencyCoefficient = comboBox_FrequencyCoefficient.SelectedIndex;
            }
            if (checkBox_FrequencyCoefficient.Checked)
            {
                return;
            }
            if (FrequencyCoefficient == 0)       //0.5
            {
                refreshMagnificationP1 = 2;
                refreshMagnificationP2 = 1;
            }
            else if (FrequencyCoefficient == 1)  //0.75
            {
                refreshMagnificationP1 = 4;
                refreshMagnificationP2 = 3;
            }
            else if (FrequencyCoefficient == 2)  //1
            {
                refreshMagnificationP1 = 1;
                refreshMagnificationP2 = 1;
            }
            else if (FrequencyCoefficient == 3)  //1.25
            {
                refreshMagnificationP1 = 4;
                refreshMagnificationP2 = 5;
            }
            else if (FrequencyCoefficient == 4)  //1.5
            {
                refreshMagnificationP1 = 2;
                refreshMagnificationP2 = 3;
            }
            else if (FrequencyCoefficient == 5)  //1.75
            {
                refreshMagnificationP1 = 4;
                refreshMagnificationP2 = 7;
            }
            else if (FrequencyCoefficient == 6)  //2
            {
                refreshMagnificationP1 = 1;
                refreshMagnificationP2 = 2;
            }
            else if (FrequencyCoefficient == 7)  //2.25
            {
                refreshMagnificationP1 = 4;
                refreshMagnificationP2 = 9;
            }
            else if (FrequencyCoefficient == 8)  //2.5
            {
                refreshMagnificationP1 = 2;
                refreshMagnificationP2 = 5;
            }
            else if (FrequencyCoefficient == 9)  //2.75
            {
                refreshMagnificationP1 = 4;
                refreshMagnificationP2 = 11;
            }
            else if (FrequencyCoefficient == 10)  //3
            {
                refreshMagnificationP1 = 1;
                refreshMagnificationP2 = 3;
            }
            else if (FrequencyCoefficient == 11)  //3.25
            {
                refreshMagnificationP1 = 4;
                refreshMagnificationP2 = 13;
            }
            else if (FrequencyCoefficient == 12)  //3.5
            {
                refreshMagnificationP1 = 2;
                refreshMagnificationP2 = 7;
            }
            else if (FrequencyCoefficient == 13)  //3.75
            {
                refreshMagnificationP1 = 4;
                refreshMagnificationP2 = 15;
            }
            else if (FrequencyCoefficient == 14)  //4
            {
                refreshMagnificationP1 = 1;
                refreshMagnificationP2 = 4;
            }
            else if (FrequencyCoefficient == 15)  //4.25
            {
                refreshMagnificationP1 = 4;
                refreshMagnificationP2 = 17;
            }
            else if (FrequencyCoefficient == 16)  //4.5
            {
                refreshMagnificationP1 = 2;
                refreshMagnificationP2 = 9;
            }
            else if (FrequencyCoefficient == 17)  //5
            {
                refreshMagnificationP1 = 1;
                refreshMagnificationP2 = 5;
            }
            else if (FrequencyCoefficient == 18)  //5.5
            {
                refreshMagnificationP1 = 2;
                refreshMagnificationP2 = 11;
            }
            else if (FrequencyCoefficient == 19)  //6
            {
                refreshMagnificationP1 = 1;
                refreshMagnificationP2 = 6;
            }
            else if (FrequencyCoefficient == 20)  //7
            {
                refreshMagnificationP1 = 1;
                refreshMagnificationP2 = 7;
            }
            else if (FrequencyCoefficient == 21)  //8
            {
                refreshMagnificationP1 = 1;
                refreshMagnificationP2 = 8;
            }
            else if (FrequencyCoefficient == 22)  //9
            {
                refreshMagnificationP1 = 1;
                refreshMagnificationP2 = 9;
            }
            else if (FrequencyCoefficient == 23)  //10
            {
                refreshMagnificationP1 = 1;
                refreshMagnificationP2 = 10;
            }

            // 记录刷新倍率，在UpdateCapability中使用
            (_scanBdProperty.ChipPropey as ChipSM16389SFRGBVExtendProperty).RefreshMagnificationP1 =(byte)refreshMagnificationP1;
            (_scanBdProperty.ChipPropey as ChipSM16389SFRGBVExtendProperty).RefreshMagnificationP2 = (byte)refreshMagnificationP2;
            (_scanBdProperty.ChipPropey as ChipSM16389SFRGBVExtendProperty).RefreshMagnificationP3 = (byte)refreshMagnificationP3;

        }
        //行扫灰阶
        private void SaveLineScanGrayScale()
        {
            if (_scanBdProperty == null)
                return;

            int LineScanGrayScale = 1;
            if (comboBox_LineScanGrayScale.SelectedIndex != -1)
            {
                LineScanGrayScale = (int)comboBox_LineScanGrayScale.SelectedItem;
            }
            (_scanBdProperty.ChipPropey as ChipSM16389SFRGBVExtendProperty).LineScanGrayScale = LineScanGrayScale;
        }
        #endregion

        #region comboBox事件处理
        /// <summary>
        /// 行扫时钟
        /// </summary>
        private void comboBox_ShiftClock_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.SaveShiftClock();
            UpdateCapability();
            this.uC_CapabilityDecode1.UpdateParamsRange();
            
        }
        /// <summary>
        /// 行扫相位
        /// </summary>
        private void comboBox_Phase_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.SavePhase();
            UpdateCapability();
        }
        /// <summary>
        /// 行扫占空比
        /// </summary>
        private void comboBox_Occupy_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.SaveOccupy();
            UpdateCapability();
        }

        private void comboBoxWithTooltip1_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.SaveFrequencyCoefficient();
            UpdateCapability();
        }
        private void comboBoxWithTooltip2_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.SaveLineScanGrayScale();
            UpdateCapability();
        }
        private void checkBox_FrequencyCoefficient_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox_FrequencyCoefficient.Checked)
            {
                comboBox_FrequencyCoefficient.Enabled = false;
            }
            else
            {
                label_FrequencyCoefficient.Visible = false;
                checkBox_FrequencyCoefficient.Visible = false;
                comboBox_FrequencyCoefficient.Enabled = true;

                // 记录默认的刷新系数
                (_scanBdProperty.ChipPropey as ChipSM16389SFRGBVExtendProperty).RefreshMagnificationP1 = 1;
                (_scanBdProperty.ChipPropey as ChipSM16389SFRGBVExtendProperty).RefreshMagnificationP2 = 3;
                (_scanBdProperty.ChipPropey as ChipSM16389SFRGBVExtendProperty).RefreshMagnificationP3 = 1;
                this.comboBox_FrequencyCoefficient.SelectedValue = 3;
                this.comboBox_FrequencyCoefficient.SelectedIndex = 10;
               
            }
            UpdateCapability();
        }
        #endregion

        #region 资源释放函数
        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region 组件设计器生成的代码
        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.label_GCLKMHZ50 = new System.Windows.Forms.Label();
            this.label_gclkFreq50 = new System.Windows.Forms.Label();
            this.label_lineGrayLeve = new System.Windows.Forms.Label();
            this.label_MHZ50 = new System.Windows.Forms.Label();
            this.label_Phase50 = new System.Windows.Forms.Label();
            this.label_OccupyPercent50 = new System.Windows.Forms.Label();
            this.label_Occupy50 = new System.Windows.Forms.Label();
            this.label_ShiftClock50 = new System.Windows.Forms.Label();
            this.label_GrayScale50 = new System.Windows.Forms.Label();
            this.label_HZ50 = new System.Windows.Forms.Label();
            this.label_LEDRefreshRate50 = new System.Windows.Forms.Label();
            this.label_BrightEcyValue = new System.Windows.Forms.Label();
            this.label_BrightEfficiency50 = new System.Windows.Forms.Label();
            this.comboBox_ShiftClock = new Nova.Control.ComboBoxWithTooltip();
            this.comboBox_Phase = new Nova.Control.ComboBoxWithTooltip();
            this.comboBox_Occupy = new Nova.Control.ComboBoxWithTooltip();
            this.label_ICLKDIVNum = new System.Windows.Forms.Label();
            this.comboBox_FrequencyCoefficient = new Nova.Control.ComboBoxWithTooltip();
            this.comboBox_LineScanGrayScale = new Nova.Control.ComboBoxWithTooltip();
            this.textBox_gclkFreq = new System.Windows.Forms.TextBox();
            this.textBox_RefreshRate = new System.Windows.Forms.TextBox();
            this.textBox_GrayLevel = new System.Windows.Forms.TextBox();
            this.checkBox_FrequencyCoefficient = new System.Windows.Forms.CheckBox();
            this.label_FrequencyCoefficient = new System.Windows.Forms.Label();
            this.groupBox_DataClock = new System.Windows.Forms.GroupBox();
            this.groupBox_PerformanceParameter = new System.Windows.Forms.GroupBox();
            this.uC_CapabilityDecode1 = new SyveTra.GigabitSystem.UI.NewChip.UC_CapabilityDecode();
            this.groupBox_DataClock.SuspendLayout();
            this.groupBox_PerformanceParameter.SuspendLayout();
            this.SuspendLayout();
            // 
            // label_GCLKMHZ50
            // 
            this.label_GCLKMHZ50.AutoEllipsis = true;
            this.label_GCLKMHZ50.Location = new System.Drawing.Point(183, 24);
            this.label_GCLKMHZ50.Name = "label_GCLKMHZ50";
            this.label_GCLKMHZ50.Size = new System.Drawing.Size(70, 20);
            this.label_GCLKMHZ50.TabIndex = 247;
            this.label_GCLKMHZ50.Text = "MHz";
            this.label_GCLKMHZ50.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_gclkFreq50
            // 
            this.label_gclkFreq50.AutoEllipsis = true;
            this.label_gclkFreq50.Location = new System.Drawing.Point(10, 24);
            this.label_gclkFreq50.Name = "label_gclkFreq50";
            this.label_gclkFreq50.Size = new System.Drawing.Size(84, 20);
            this.label_gclkFreq50.TabIndex = 246;
            this.label_gclkFreq50.Text = "GCLK频率:";
            this.label_gclkFreq50.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_lineGrayLeve
            // 
            this.label_lineGrayLeve.AutoEllipsis = true;
            this.label_lineGrayLeve.Location = new System.Drawing.Point(10, 149);
            this.label_lineGrayLeve.Name = "label_lineGrayLeve";
            this.label_lineGrayLeve.Size = new System.Drawing.Size(84, 20);
            this.label_lineGrayLeve.TabIndex = 242;
            this.label_lineGrayLeve.Text = "行扫灰阶:";
            this.label_lineGrayLeve.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_MHZ50
            // 
            this.label_MHZ50.AutoEllipsis = true;
            this.label_MHZ50.Location = new System.Drawing.Point(183, 26);
            this.label_MHZ50.Name = "label_MHZ50";
            this.label_MHZ50.Size = new System.Drawing.Size(70, 20);
            this.label_MHZ50.TabIndex = 235;
            this.label_MHZ50.Text = "MHz";
            this.label_MHZ50.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_Phase50
            // 
            this.label_Phase50.AutoEllipsis = true;
            this.label_Phase50.Location = new System.Drawing.Point(6, 49);
            this.label_Phase50.Name = "label_Phase50";
            this.label_Phase50.Size = new System.Drawing.Size(84, 20);
            this.label_Phase50.TabIndex = 234;
            this.label_Phase50.Text = "DCLK相位:";
            this.label_Phase50.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_OccupyPercent50
            // 
            this.label_OccupyPercent50.AutoEllipsis = true;
            this.label_OccupyPercent50.Location = new System.Drawing.Point(183, 78);
            this.label_OccupyPercent50.Name = "label_OccupyPercent50";
            this.label_OccupyPercent50.Size = new System.Drawing.Size(70, 20);
            this.label_OccupyPercent50.TabIndex = 233;
            this.label_OccupyPercent50.Text = "(25~75) %";
            this.label_OccupyPercent50.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_Occupy50
            // 
            this.label_Occupy50.AutoEllipsis = true;
            this.label_Occupy50.Location = new System.Drawing.Point(6, 74);
            this.label_Occupy50.Name = "label_Occupy50";
            this.label_Occupy50.Size = new System.Drawing.Size(84, 20);
            this.label_Occupy50.TabIndex = 232;
            this.label_Occupy50.Text = "DCLK占空比:";
            this.label_Occupy50.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_ShiftClock50
            // 
            this.label_ShiftClock50.AutoEllipsis = true;
            this.label_ShiftClock50.Location = new System.Drawing.Point(6, 24);
            this.label_ShiftClock50.Name = "label_ShiftClock50";
            this.label_ShiftClock50.Size = new System.Drawing.Size(84, 20);
            this.label_ShiftClock50.TabIndex = 231;
            this.label_ShiftClock50.Text = "DCLK频率:";
            this.label_ShiftClock50.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_GrayScale50
            // 
            this.label_GrayScale50.AutoEllipsis = true;
            this.label_GrayScale50.Location = new System.Drawing.Point(10, 99);
            this.label_GrayScale50.Name = "label_GrayScale50";
            this.label_GrayScale50.Size = new System.Drawing.Size(84, 20);
            this.label_GrayScale50.TabIndex = 230;
            this.label_GrayScale50.Text = "灰度级数:";
            this.label_GrayScale50.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_HZ50
            // 
            this.label_HZ50.AutoEllipsis = true;
            this.label_HZ50.Location = new System.Drawing.Point(183, 49);
            this.label_HZ50.Name = "label_HZ50";
            this.label_HZ50.Size = new System.Drawing.Size(70, 20);
            this.label_HZ50.TabIndex = 229;
            this.label_HZ50.Text = "Hz";
            this.label_HZ50.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_LEDRefreshRate50
            // 
            this.label_LEDRefreshRate50.AutoEllipsis = true;
            this.label_LEDRefreshRate50.Location = new System.Drawing.Point(10, 49);
            this.label_LEDRefreshRate50.Name = "label_LEDRefreshRate50";
            this.label_LEDRefreshRate50.Size = new System.Drawing.Size(84, 20);
            this.label_LEDRefreshRate50.TabIndex = 228;
            this.label_LEDRefreshRate50.Text = "视觉刷新频率:";
            this.label_LEDRefreshRate50.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_BrightEcyValue
            // 
            this.label_BrightEcyValue.AutoSize = true;
            this.label_BrightEcyValue.Location = new System.Drawing.Point(96, 78);
            this.label_BrightEcyValue.Name = "label_BrightEcyValue";
            this.label_BrightEcyValue.Size = new System.Drawing.Size(47, 12);
            this.label_BrightEcyValue.TabIndex = 271;
            this.label_BrightEcyValue.Text = "label12";
            // 
            // label_BrightEfficiency50
            // 
            this.label_BrightEfficiency50.AutoEllipsis = true;
            this.label_BrightEfficiency50.Location = new System.Drawing.Point(10, 74);
            this.label_BrightEfficiency50.Name = "label_BrightEfficiency50";
            this.label_BrightEfficiency50.Size = new System.Drawing.Size(84, 20);
            this.label_BrightEfficiency50.TabIndex = 270;
            this.label_BrightEfficiency50.Text = "亮度有效率:";
            this.label_BrightEfficiency50.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboBox_ShiftClock
            // 
            this.comboBox_ShiftClock.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_ShiftClock.FormattingEnabled = true;
            this.comboBox_ShiftClock.Location = new System.Drawing.Point(96, 24);
            this.comboBox_ShiftClock.Name = "comboBox_ShiftClock";
            this.comboBox_ShiftClock.Size = new System.Drawing.Size(83, 20);
            this.comboBox_ShiftClock.TabIndex = 334;
            this.comboBox_ShiftClock.SelectedIndexChanged += new System.EventHandler(this.comboBox_ShiftClock_SelectedIndexChanged);
            // 
            // comboBox_Phase
            // 
            this.comboBox_Phase.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_Phase.FormattingEnabled = true;
            this.comboBox_Phase.Location = new System.Drawing.Point(96, 49);
            this.comboBox_Phase.Name = "comboBox_Phase";
            this.comboBox_Phase.Size = new System.Drawing.Size(83, 20);
            this.comboBox_Phase.TabIndex = 335;
            this.comboBox_Phase.SelectedIndexChanged += new System.EventHandler(this.comboBox_Phase_SelectedIndexChanged);
            // 
            // comboBox_Occupy
            // 
            this.comboBox_Occupy.FormattingEnabled = true;
            this.comboBox_Occupy.Items.AddRange(new object[] {
            "25",
            "50",
            "75"});
            this.comboBox_Occupy.Location = new System.Drawing.Point(96, 74);
            this.comboBox_Occupy.Name = "comboBox_Occupy";
            this.comboBox_Occupy.Size = new System.Drawing.Size(83, 20);
            this.comboBox_Occupy.TabIndex = 336;
            this.comboBox_Occupy.SelectedIndexChanged += new System.EventHandler(this.comboBox_Occupy_SelectedIndexChanged);
            // 
            // label_ICLKDIVNum
            // 
            this.label_ICLKDIVNum.AutoEllipsis = true;
            this.label_ICLKDIVNum.Location = new System.Drawing.Point(10, 124);
            this.label_ICLKDIVNum.Name = "label_ICLKDIVNum";
            this.label_ICLKDIVNum.Size = new System.Drawing.Size(84, 20);
            this.label_ICLKDIVNum.TabIndex = 365;
            this.label_ICLKDIVNum.Text = "分频系数:";
            this.label_ICLKDIVNum.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboBox_FrequencyCoefficient
            // 
            this.comboBox_FrequencyCoefficient.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_FrequencyCoefficient.FormattingEnabled = true;
            this.comboBox_FrequencyCoefficient.Location = new System.Drawing.Point(96, 124);
            this.comboBox_FrequencyCoefficient.Name = "comboBox_FrequencyCoefficient";
            this.comboBox_FrequencyCoefficient.Size = new System.Drawing.Size(83, 20);
            this.comboBox_FrequencyCoefficient.TabIndex = 366;
            this.comboBox_FrequencyCoefficient.SelectedIndexChanged += new System.EventHandler(this.comboBoxWithTooltip1_SelectedIndexChanged);
            // 
            // comboBox_LineScanGrayScale
            // 
            this.comboBox_LineScanGrayScale.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_LineScanGrayScale.FormattingEnabled = true;
            this.comboBox_LineScanGrayScale.Location = new System.Drawing.Point(96, 149);
            this.comboBox_LineScanGrayScale.Name = "comboBox_LineScanGrayScale";
            this.comboBox_LineScanGrayScale.Size = new System.Drawing.Size(83, 20);
            this.comboBox_LineScanGrayScale.TabIndex = 367;
            this.comboBox_LineScanGrayScale.SelectedIndexChanged += new System.EventHandler(this.comboBoxWithTooltip2_SelectedIndexChanged);
            // 
            // textBox_gclkFreq
            // 
            this.textBox_gclkFreq.Enabled = false;
            this.textBox_gclkFreq.Location = new System.Drawing.Point(96, 24);
            this.textBox_gclkFreq.Name = "textBox_gclkFreq";
            this.textBox_gclkFreq.ReadOnly = true;
            this.textBox_gclkFreq.Size = new System.Drawing.Size(83, 21);
            this.textBox_gclkFreq.TabIndex = 368;
            // 
            // textBox_RefreshRate
            // 
            this.textBox_RefreshRate.Enabled = false;
            this.textBox_RefreshRate.Location = new System.Drawing.Point(96, 49);
            this.textBox_RefreshRate.Name = "textBox_RefreshRate";
            this.textBox_RefreshRate.ReadOnly = true;
            this.textBox_RefreshRate.Size = new System.Drawing.Size(83, 21);
            this.textBox_RefreshRate.TabIndex = 369;
            // 
            // textBox_GrayLevel
            // 
            this.textBox_GrayLevel.Enabled = false;
            this.textBox_GrayLevel.Location = new System.Drawing.Point(96, 98);
            this.textBox_GrayLevel.Name = "textBox_GrayLevel";
            this.textBox_GrayLevel.ReadOnly = true;
            this.textBox_GrayLevel.Size = new System.Drawing.Size(83, 21);
            this.textBox_GrayLevel.TabIndex = 370;
            // 
            // checkBox_FrequencyCoefficient
            // 
            this.checkBox_FrequencyCoefficient.AutoSize = true;
            this.checkBox_FrequencyCoefficient.Location = new System.Drawing.Point(12, 175);
            this.checkBox_FrequencyCoefficient.Name = "checkBox_FrequencyCoefficient";
            this.checkBox_FrequencyCoefficient.Size = new System.Drawing.Size(108, 16);
            this.checkBox_FrequencyCoefficient.TabIndex = 394;
            this.checkBox_FrequencyCoefficient.Text = "自定义分频系数";
            this.checkBox_FrequencyCoefficient.UseVisualStyleBackColor = true;
            this.checkBox_FrequencyCoefficient.CheckedChanged += new System.EventHandler(this.checkBox_FrequencyCoefficient_CheckedChanged);
            // 
            // label_FrequencyCoefficient
            // 
            this.label_FrequencyCoefficient.AutoSize = true;
            this.label_FrequencyCoefficient.Location = new System.Drawing.Point(126, 175);
            this.label_FrequencyCoefficient.Name = "label_FrequencyCoefficient";
            this.label_FrequencyCoefficient.Size = new System.Drawing.Size(47, 12);
            this.label_FrequencyCoefficient.TabIndex = 395;
            this.label_FrequencyCoefficient.Text = "label12";
            // 
            // groupBox_DataClock
            // 
            this.groupBox_DataClock.Controls.Add(this.label_Phase50);
            this.groupBox_DataClock.Controls.Add(this.label_ShiftClock50);
            this.groupBox_DataClock.Controls.Add(this.comboBox_Occupy);
            this.groupBox_DataClock.Controls.Add(this.label_Occupy50);
            this.groupBox_DataClock.Controls.Add(this.comboBox_Phase);
            this.groupBox_DataClock.Controls.Add(this.label_OccupyPercent50);
            this.groupBox_DataClock.Controls.Add(this.comboBox_ShiftClock);
            this.groupBox_DataClock.Controls.Add(this.label_MHZ50);
            this.groupBox_DataClock.Location = new System.Drawing.Point(3, 3);
            this.groupBox_DataClock.Name = "groupBox_DataClock";
            this.groupBox_DataClock.Size = new System.Drawing.Size(289, 108);
            this.groupBox_DataClock.TabIndex = 396;
            this.groupBox_DataClock.TabStop = false;
            this.groupBox_DataClock.Text = "数据时钟";
            // 
            // groupBox_PerformanceParameter
            // 
            this.groupBox_PerformanceParameter.Controls.Add(this.textBox_RefreshRate);
            this.groupBox_PerformanceParameter.Controls.Add(this.label_LEDRefreshRate50);
            this.groupBox_PerformanceParameter.Controls.Add(this.label_FrequencyCoefficient);
            this.groupBox_PerformanceParameter.Controls.Add(this.label_HZ50);
            this.groupBox_PerformanceParameter.Controls.Add(this.checkBox_FrequencyCoefficient);
            this.groupBox_PerformanceParameter.Controls.Add(this.label_GrayScale50);
            this.groupBox_PerformanceParameter.Controls.Add(this.textBox_GrayLevel);
            this.groupBox_PerformanceParameter.Controls.Add(this.label_lineGrayLeve);
            this.groupBox_PerformanceParameter.Controls.Add(this.label_gclkFreq50);
            this.groupBox_PerformanceParameter.Controls.Add(this.textBox_gclkFreq);
            this.groupBox_PerformanceParameter.Controls.Add(this.label_GCLKMHZ50);
            this.groupBox_PerformanceParameter.Controls.Add(this.comboBox_LineScanGrayScale);
            this.groupBox_PerformanceParameter.Controls.Add(this.label_BrightEfficiency50);
            this.groupBox_PerformanceParameter.Controls.Add(this.comboBox_FrequencyCoefficient);
            this.groupBox_PerformanceParameter.Controls.Add(this.label_BrightEcyValue);
            this.groupBox_PerformanceParameter.Controls.Add(this.label_ICLKDIVNum);
            this.groupBox_PerformanceParameter.Location = new System.Drawing.Point(3, 113);
            this.groupBox_PerformanceParameter.Name = "groupBox_PerformanceParameter";
            this.groupBox_PerformanceParameter.Size = new System.Drawing.Size(289, 205);
            this.groupBox_PerformanceParameter.TabIndex = 397;
            this.groupBox_PerformanceParameter.TabStop = false;
            this.groupBox_PerformanceParameter.Text = "性能参数";
            // 
            // uC_CapabilityDecode1
            // 
            this.uC_CapabilityDecode1.AutoSize = true;
            this.uC_CapabilityDecode1.IsPWMChip = false;
            this.uC_CapabilityDecode1.Location = new System.Drawing.Point(297, 3);
            this.uC_CapabilityDecode1.Name = "uC_CapabilityDecode1";
            this.uC_CapabilityDecode1.Size = new System.Drawing.Size(333, 184);
            this.uC_CapabilityDecode1.TabIndex = 398;
            // 
            // UC_Capability_ChipSM16389SF
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoScroll = true;
            this.Controls.Add(this.uC_CapabilityDecode1);
            this.Controls.Add(this.groupBox_PerformanceParameter);
            this.Controls.Add(this.groupBox_DataClock);
            this.Name = "UC_Capability_ChipSM16389SF";
            this.Size = new System.Drawing.Size(633, 321);
            this.groupBox_DataClock.ResumeLayout(false);
            this.groupBox_PerformanceParameter.ResumeLayout(false);
            this.groupBox_PerformanceParameter.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
        #region 静态变量
        private static List<ShiftClockMapTable> stc_ShiftClockUnitCycle = new List<ShiftClockMapTable>();
        private static List<ShiftClockMapTable> stc_GCLKlockUnitCycle = new List<ShiftClockMapTable>();
        private static List<EliminationModeMapTable> stc_EliminationModeMap = new List<EliminationModeMapTable>();
        #endregion

        /// <summary>
        /// True:启用D信号垂直同步
        /// </summary>
        bool ICapabilityUserControl.IsUseDSignal
        {
            get
            {
                return this.IsUseDSignal;
            }
            set
            {
                this.IsUseDSignal = value;
            }
        }
    }
}
