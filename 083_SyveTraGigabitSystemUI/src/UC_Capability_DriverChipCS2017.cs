using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Files;
using System.ComponentModel.Composition;
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;
using SyveTra.GigabitSystem.ChipDataClass;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.UI.NewChip;
using System.Diagnostics;
using Nova.Windows.Forms;

namespace SyveTra.GigabitSystem.UI
{
    [Export(typeof(UC_Capability_Base))]
    public partial class UC_Capability_DriverChipCS2017 : UC_Capability_Base, ICapabilityUserControl
    {
        /// <summary>
        /// Multiplier used when building the refresh-rate list and when converting a chosen rate
        /// back to RefNumPerVs. It starts at 4, but SavePatrNumPerRef overwrites it with the
        /// current field count, so afterwards rate = RefNumPerVs * fields * FieldRate.
        /// </summary>
        private int REFRESH_MULTIPLY = 4;
        private int SUBFILES_FIRST = 32;//工程预制的场数，默认为32场
        /// <summary>
        /// Created in the constructor and never replaced; ScanBdCapability reads its ScanBdCap, so
        /// the property is usable from construction on.
        /// </summary>
        private ChipCS2017Info _chipInfo = null;

		/// <summary>
		/// Both lookup tables are static, so every instance of this control shares them, and each
		/// instance clears and refills them in InitClockControl and InitD7266EliminationMode. Each
		/// entry pairs the text shown in a combo with the value written to ScanBoardProperty.
		/// </summary>
		private static List<ShiftClockMapTable> stc_ShiftClockUnitCycle = new List<ShiftClockMapTable>();//移位时钟频率与周期
        //消隐模式列表
        private static List<EliminationModeMapTable> stc_EliminationModeMap = new List<EliminationModeMapTable>();
		
        private ScanBoardProperty _scanBdProperty = null;
        private ClockAndPhaseValue _clkAndPhase;
        private SenderProperty _senderProperty = null;
        /// <summary>
        /// Working copy of the gray mode and depth: reset to HR/8 in
        /// GetGrayBitsAndModeFromSubFiled, loaded from ScanBoardProperty in UpdateGrayConrol and
        /// taken from the combo in SaveGrayScale.
        /// </summary>
        private GrayModeType _grayMode = GrayModeType.HR;
        private byte _grayBits = 8;

        /// <summary>
        /// Copied from ScanBoardProperty.GrayRealize in UpdateParameters and written back by
        /// SaveGrayRealizeType, which also uses it to decide whether field counts are halved.
        /// </summary>
        private GrayRealizeType _grayRealizeType = GrayRealizeType.Normal;
        private LowGrayQueryMode _lowGrayQueryMode = LowGrayQueryMode._250US_125ns;
        /// <summary>
        /// Set while code fills or selects items, so SelectedIndexChanged handlers and Save methods
        /// that test it skip writing the control's value back into ScanBoardProperty. Any method
        /// that sets it must clear it again before returning.
        /// </summary>
        private bool _bInitControl = false;
        /// <summary>
        /// InitRefreshRateControl sets this to true just before its loop, so the refresh list is
        /// built with the multiplier applied.
        /// </summary>
        private bool _bRefreshMultiply = true;       
        /// <summary>
        /// Holds the ComboBoxDataSet entries bound to comboBox_GrayScale; InitGrayControl clears
        /// and refills it, with Name as the display text and Data (a GrayLightScale) as the value.
        /// </summary>
        private BindingSource _grayScaleDs = new BindingSource();
        /// <summary>
        /// Filled only by the Load handler; SaveGrayRealizeType rebuilds the field-count combo from
        /// it, so before Load runs that rebuild yields an empty list.
        /// </summary>
        private List<int> _origialPatrNumPerRefList = new List<int>();//原始的场数选项。
        private List<int> _newPatrNumPerRefList = new List<int>();//经过消除硬件导致的影响，重新计算后的场数选项。
        private bool _isPartNumPerRef = false;
        private bool _isSetNewItem = false;

		/// <summary>
		/// Upper bound for the line-blank count in SetValidateBlinkTime; the lower bound there is
		/// 5.
		/// </summary>
		static int s_max_linetime = 65535;

        /// <summary>
        /// The capability object from _chipInfo. UpdateCapability passes it the ScanBoardProperty
        /// and field rate, then reads BrightEfficiency, IsHasMinimumOE and MinimumOE from it for
        /// the labels.
        /// </summary>
        public IScanBoardNewCapability ScanBdCapability
        {
            get
            {
                return _chipInfo.ScanBdCap;//根据刷新率、灰度级数等参数计算的一些中间值(灰度方式为4点法需要知道场数才能计算，所以类中包含屏体参数)
            }
        }

        /// <summary>
        /// Setting this reruns the whole control setup: UpdateParameters refills every list and
        /// value from the new object, then UpdateCapability recomputes the labels. The same object
        /// is then changed in place by every Save method and handler.
        /// </summary>
        public ScanBoardProperty ScanBdProperty
        {
            get
            {
                return _scanBdProperty;
            }
            set
            {
                // Stored before UpdateParameters because every Init and Update step reads
                // _scanBdProperty.
                _scanBdProperty = value;
                UpdateParameters();
                UpdateCapability();
                
            }
        }

        /// <summary>
        /// Raised by OmRefreshRateEvent and OnGrayScaleEvent with the combo as sender and null
        /// event args, after the refresh list or gray selection is rebuilt or changed; listeners
        /// can read the combo's current Text or SelectedValue.
        /// </summary>
        public event EventHandler RefreshRateEvent = null;/// 刷新视屏窗口的视觉刷新率
        public event EventHandler GrayScaleEvent = null;/// 刷新视屏长款的灰度级数
        /// <summary>
        /// Raised by UpdateCapability only after the capability object accepts the parameters, or
        /// after it throws; a false result from it returns before this event.
        /// </summary>
        public event EventHandler CapValueChanged = null;

        /// <summary>
        /// Only stores the value; UpdateShiftClock reads its Clock when DclkUnitCycle has no entry
        /// in the shift-clock table, so it should be set before ScanBdProperty or SenderProperty
        /// triggers UpdateParameters.
        /// </summary>
        public ClockAndPhaseValue ClkAndPhase
        {
            set 
            {
                _clkAndPhase = value;                
            }
        }
        /// <summary>
        /// Supplies FieldRate for the refresh-rate list and for the capability calculation; setting
        /// it reruns UpdateParameters and UpdateCapability like ScanBdProperty does.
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

        /// <summary>
        /// 判断参数是否合法
        /// </summary>
        public bool IsParametersValidate
        {
            get 
            {
                return IsAllParasValid();
            }
        }

        /// <summary>
        /// The designer controls must exist before anything else touches them, so
        /// InitializeComponent runs first; ChipType comes from the base class.
        /// </summary>
        public UC_Capability_DriverChipCS2017()
        {
            InitializeComponent();
            this.ChipType = ChipType._2017;
            _chipInfo = new ChipCS2017Info();//这里应该是根据不同的驱动芯片选择不同的产生对象，这个界面类不应该知道驱动芯片的类型，而是按照Chip表格中的参数驱动。
		}

        /// <summary>
        /// Rebuilds every option list and reloads every control from the current properties. The
        /// order matters: a list must be filled before the matching Update step selects from it
        /// (InitClockControl before UpdateShiftClock, InitPhaseControl before UpdatePhaseControl,
        /// InitPartNumPerRef before UpdateGrayRealizeType). Visibility for the decode type is set
        /// near the end, and UpdateCapability runs once the values are in place.
        /// </summary>
        public virtual void UpdateParameters()
        {
            // Uses REFRESH_MULTIPLY as it stands; when SavePatrNumPerRef later runs, the list is
            // rebuilt again with the field count as multiplier.
            InitRefreshRateControl(REFRESH_MULTIPLY);//软件的刷新率控件，
            if (_scanBdProperty != null)
            {
                // selectedLast is false, so the gray list is rebuilt without restoring the old
                // choice; UpdateGrayConrol selects from ScanBoardProperty afterwards.
                this.InitGrayControl(_scanBdProperty.GrayRealize, false);       
                SUBFILES_FIRST = _scanBdProperty.SubFields;     
                _grayRealizeType = _scanBdProperty.GrayRealize;
            }  

            InitClockControl();
            InitPhaseControl();
            this.InitLinkBlankControl();                     
            InitPartNumPerRef();

            // Resets _grayBits and _grayMode to 8 bits and HR before UpdateGrayConrol replaces
            // them with the values stored in ScanBoardProperty.
            GetGrayBitsAndModeFromSubFiled();          
            UpdateGrayConrol();
            UpdateRowChangePoint();
            UpdateCtrlEndPoint();
            UpdateLineBlank();
            UpdateRefreshRate();
            UpdateShiftClock();
            UpdatePhaseControl();
            UpdateDutyControl();
            UpdateLowGrayCompensation();
            this.UpdateGrayRealizeType();
            // Visibility of the fine-tune controls is set after UpdateRowChangePoint and
            // UpdateCtrlEndPoint have already loaded their ranges and values.
            this.InitTinyAfterglowMomentAndTinyLineFeedMoment();
            this.UpdateLineScanTime();
            this.InitControl();

            // These three steps choose which decode-specific controls are visible; the 9739 step
            // hides the afterglow-end and row-change controls that the earlier steps filled.
            this.UpData2012DecodeUIShow();
            this.UpdateCapability();
            Update9739DecodeUIShow();
            InitD7266EliminationMode();
        }

        /// <summary>
        /// For the 9739 decode type the panel with start-scan and blank-voltage settings replaces
        /// the afterglow-end and row-change controls; any other type, or a null property, shows the
        /// normal controls and hides the panel.
        /// </summary>
        private void Update9739DecodeUIShow()
        {
            if (_scanBdProperty != null && _scanBdProperty.StandardLedModuleProp.DecType == DecodeType.DecType9739)
            {
                this.panel_9739Decode.Visible = true;
                this.label_ctrlEndPoint.Visible = false;
                this.numericUpDown_ctrlEndPoint.Visible = false;
                this.label_ctrlEndPointMax.Visible = false;
                this.label_lineChangePoint36.Visible = false;
                this.numericUpDown_lineOccation.Visible = false;
                this.label_lineOccation36.Visible = false;
                // A stored value outside the control's range is replaced by the control's minimum;
                // the control's ValueChanged handler then writes that minimum back into the
                // property. If the control already shows the minimum, no change event fires and
                // the property keeps its old value.
                if (_scanBdProperty.LineBlankVoltage >= numericUpDown_LineBlankVoltage.Minimum && _scanBdProperty.LineBlankVoltage <= numericUpDown_LineBlankVoltage.Maximum)
                {
                    this.numericUpDown_LineBlankVoltage.Value = _scanBdProperty.LineBlankVoltage;
                }
                else
                {
                    this.numericUpDown_LineBlankVoltage.Value = numericUpDown_LineBlankVoltage.Minimum;
                }

                if (_scanBdProperty.StartScan1 >= numericUpDown_StartScan1.Minimum && _scanBdProperty.StartScan1 <= numericUpDown_StartScan1.Maximum)
                {
                    this.numericUpDown_StartScan1.Value = _scanBdProperty.StartScan1;
                }
                else
                {
                    this.numericUpDown_StartScan1.Value = numericUpDown_StartScan1.Minimum;
                }

                if (_scanBdProperty.StartScan2 >= numericUpDown_StartScan2.Minimum && _scanBdProperty.StartScan2 <= numericUpDown_StartScan2.Maximum)
                {
                    this.numericUpDown_StartScan2.Value = _scanBdProperty.StartScan2;
                }
                else
                {
                    this.numericUpDown_StartScan2.Value = numericUpDown_StartScan2.Minimum;
                }
            }
            else
            {
                this.panel_9739Decode.Visible = false;
                this.label_ctrlEndPoint.Visible = true;
                this.numericUpDown_ctrlEndPoint.Visible = true;
                this.label_ctrlEndPointMax.Visible = true;
                this.label_lineChangePoint36.Visible = true;
                this.numericUpDown_lineOccation.Visible = true;
                this.label_lineOccation36.Visible = true;
            }
        }

        /// <summary>
        /// For the STYLE12 decode type this shows the elimination mode and potential controls and
        /// loads them from ScanBoardProperty; values outside 0..3 leave the control as it was,
        /// since assigning them would throw.
        /// </summary>
        private void UpData2012DecodeUIShow()
        {            
            if (_scanBdProperty.StandardLedModuleProp.DecType == DecodeType.DecTypeSTYLE12)
            {
                this.label_EliminateMode.Visible = true;
                this.label_EliminatePotential.Visible = true;
                this.numericUpDown_EliminateMode.Visible = true;
                this.numericUpDown_EliminatePotential.Visible = true;

                if (_scanBdProperty.EliminateMode <= numericUpDown_EliminateMode.Maximum && _scanBdProperty.EliminateMode >= numericUpDown_EliminateMode.Minimum)
                {
                    this.numericUpDown_EliminateMode.Value = _scanBdProperty.EliminateMode;
                }
                if (_scanBdProperty.EliminatePotential <= numericUpDown_EliminatePotential.Maximum && _scanBdProperty.EliminatePotential >= numericUpDown_EliminatePotential.Minimum)
                {
                    this.numericUpDown_EliminatePotential.Value = _scanBdProperty.EliminatePotential;
                }
            }
            else
            {
                this.label_EliminateMode.Visible = false;
                this.label_EliminatePotential.Visible = false;
                this.numericUpDown_EliminateMode.Visible = false;
                this.numericUpDown_EliminatePotential.Visible = false;
            }
        }

        /// <summary>
        /// EliminateMode is also written by the 7266 combo handler; the two controls are shown for
        /// different decode types and share this one property.
        /// </summary>
        private void numericUpDown_EliminateMode_ValueChanged(object sender, EventArgs e)
        {
            this._scanBdProperty.EliminateMode = (int)numericUpDown_EliminateMode.Value;
        }

        /// <summary>
        /// Runs on every Value change, including those made by code in UpData2012DecodeUIShow,
        /// since there is no _bInitControl check here.
        /// </summary>
        private void numericUpDown_EliminatePotential_ValueChanged(object sender, EventArgs e)
        {
            this._scanBdProperty.EliminatePotential = (int)numericUpDown_EliminatePotential.Value;
        }

        /// <summary>
        /// 初始化消影模式控件
        /// </summary>
        private void InitD7266EliminationMode()
        {
            // The combo and the static map are always cleared when a property is present, then
            // refilled only for the 7266_New decode type, where four entries "1" to "4" map to
            // mode values 3 to 6.
            if (_scanBdProperty != null)
            {
                this.comboBox_EliminationMode.Items.Clear();
                stc_EliminationModeMap.Clear();
                if (_scanBdProperty.StandardLedModuleProp.DecType == DecodeType.DecType7266_New)
                {
                    label_EliminationMode.Visible = true;
                    this.comboBox_EliminationMode.Visible = true;

                    for (int i = 1; i <= 4; ++i)
                    {
                        // Combo entries "1" to "4" map to mode values 3, 4, 5, 6. Every entry,
                        // including entry 1, uses i+2.
                        byte secondValue = (byte)(i + 2);//7266芯片支持的消隐模式只有3到6（[M2,M1,M0]二进制的110,101,100,011.具体设置见芯片的使用手册）
                        string sTemp = i.ToString();
                        bool bHasTheValue = false;
                        // Skips a mode value already in the map; since the map was just cleared
                        // and i+2 differs on every pass, all four entries are added.
                        foreach (EliminationModeMapTable tTable in stc_EliminationModeMap)
                        {
                            if (tTable.Value == secondValue)
                            {
                                bHasTheValue = true;
                                break;
                            }
                        }
                        if (bHasTheValue == false)
                        {
                            this.comboBox_EliminationMode.Items.Add(sTemp);
                            EliminationModeMapTable tModeMapTable = new EliminationModeMapTable();
                            tModeMapTable.Value = secondValue;
                            tModeMapTable.UIValue = sTemp;
                            stc_EliminationModeMap.Add(tModeMapTable);
                        }
                    }
                    // Selects the entry that matches the stored EliminateMode once the list is
                    // complete.
                    UpdateD7266EliminationMode();
                }
                else
                {
                    label_EliminationMode.Visible = false;
                    this.comboBox_EliminationMode.Visible = false;
                }

            }
        }
        /// <summary>
        /// 根据主界面传递的参数更新控件数据
        /// </summary>
        private void UpdateD7266EliminationMode()
        {
            // Raises _bInitControl so selecting an item here does not fire the handler's
            // write-back. It looks up EliminateMode in the map and selects its text, e.g. mode 5
            // selects "3".
            _bInitControl = true;
            if (_scanBdProperty != null)
            {
                bool bHasTheValue = false;
                for (int i = 0; i < stc_EliminationModeMap.Count; ++i)
                {
                    if (stc_EliminationModeMap[i].Value == _scanBdProperty.EliminateMode)
                    {
                        this.comboBox_EliminationMode.Text = stc_EliminationModeMap[i].UIValue;
                        bHasTheValue = true;
                        break;
                    }
                }
                if (bHasTheValue == false)
                {
                    // With no matching value the first entry ("1", mode 3) is shown; under
                    // _bInitControl that choice is not written into EliminateMode.
                    this.comboBox_EliminationMode.SelectedIndex = 0;
                }                
            }
            _bInitControl = false;
        }

        /// <summary>
        /// Maps the selected text back to the mode value through the static map and stores it in
        /// EliminateMode; ignored while _bInitControl is set.
        /// </summary>
        private void comboBox_EliminationMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_bInitControl == false)
            {
                try
                {
                    // SelectedIndex is -1 while the combo is being cleared; returning avoids
                    // looking up an empty text.
                    if (this.comboBox_EliminationMode.SelectedIndex == -1)
                    {
                        return;
                    }
                    if (_scanBdProperty != null)
                    {
                        string sTemp = this.comboBox_EliminationMode.Text;                       
                        for (int i = 0; i < stc_EliminationModeMap.Count; ++i)
                        {
                            if (stc_EliminationModeMap[i].UIValue == sTemp)
                            {
                                _scanBdProperty.EliminateMode = stc_EliminationModeMap[i].Value;
                                break;
                            }
                        }                      
                    }
                }
                catch (System.Exception ex)
                {
                    Debug.WriteLine(ex.ToString());
                }
            }
        }

        /// <summary>
        /// Reselects the field count under _bInitControl, so the selection made by
        /// UpdatePatrNumPerRef does not trigger the Save methods that check the flag.
        /// </summary>
        private void UpdateGrayRealizeType()
        {
            if (_scanBdProperty == null)
            {
                return;
            }
            _bInitControl = true;
            
            this.UpdatePatrNumPerRef();
                        
            _bInitControl = false;
        }

        /// <summary>
        /// Loads the shadow-elimination-enhanced settings; with no property both are reset to off
        /// and 0. The level must lie within the control's 0..7 range, or the NumericUpDown throws.
        /// </summary>
        private void InitControl()
        {
            if (_scanBdProperty != null)
            {
                this.Init20182019CodeControl();
                this.checkBox_ShadowEliminationEnhancedEnable.Checked = _scanBdProperty.ShadowEliminationEnhancedEnable;
                this.numericUpDown_ShadowEliminationPotentialLevel.Value = _scanBdProperty.ShadowEliminationPotentialLevel;
            }
            else
            {
                this.checkBox_ShadowEliminationEnhancedEnable.Checked = false;
                this.numericUpDown_ShadowEliminationPotentialLevel.Value = 0;
                
            }
        }

        /// <summary>
        /// Shows the shadow-elimination-enhanced controls only for the 20182019 decode type; with a
        /// null property the visibility is left unchanged.
        /// </summary>
        private void Init20182019CodeControl()
        {
            bool isVis = false;

            if (_scanBdProperty != null)
            {
                if (_scanBdProperty.StandardLedModuleProp.DecType == DecodeType.DecType20182019)
                {
                    isVis = true;
                }
                else
                {
                    isVis = false;
                }

                this.label_ValueRange.Visible = isVis;
                this.label_ShadowEliminationPotentialLevel.Visible = isVis;
                this.checkBox_ShadowEliminationEnhancedEnable.Visible = isVis;
                this.numericUpDown_ShadowEliminationPotentialLevel.Visible = isVis;
                this.label_ShadowEliminationEnhanced.Visible = isVis;
                
            }
        }

        /// <summary>
        /// 换行时刻微调范围
        /// </summary>
        private void UpdateLineScanTime()
        {
            // Only the 2013 decode type shows the line-change fine-tune control; its upper bound
            // is derived from the blank count, shift-clock cycle and scan type.
            if (_scanBdProperty.StandardLedModuleProp.DecType == DecodeType.DecType2013)
            {
                this.label_LineScanTime1.Visible = true;
                this.numericUpDown_TDelayNum.Visible = true;
                this.label_TDelayNum.Visible = true;
                // Upper bound = blank * cycle - 63 - 16 * (8 - scan % 8). Example: blank 30, cycle
                // 5 and a scan type whose numeric value is 6 give 150 - 63 - 32 = 55.
                int temp = _scanBdProperty.BlankUnitNumPerScan * _scanBdProperty.DclkUnitCycle - 63 - 16 * (8 - (int)_scanBdProperty.StandardLedModuleProp.ScanType % 8);

                if ((int)_scanBdProperty.StandardLedModuleProp.ScanType % 8 == 0)
                {
                    // When the scan type value is a multiple of 8 the scan-type term is dropped:
                    // 30 * 5 - 63 = 87, which the clamp below cuts to 64.
                    temp = _scanBdProperty.BlankUnitNumPerScan * _scanBdProperty.DclkUnitCycle - 63;
                }

                // The result is kept within 1..64, so the control never gets a maximum below its
                // designer minimum of 1.
                if (temp < 1)
                {
                    temp = 1;
                }
                if (temp > 64)
                    temp = 64;
                numericUpDown_TDelayNum.Maximum = temp;
                this.label_TDelayNum.Text = "(1~" + numericUpDown_TDelayNum.Maximum.ToString() + ")";
                //控制范围            
                if (_scanBdProperty.LineScanTime > numericUpDown_TDelayNum.Maximum)
                {
                    // An out-of-range stored value is moved to the nearest bound in the property;
                    // only the in-range case copies the value into the control.
                    _scanBdProperty.LineScanTime = (int)numericUpDown_TDelayNum.Maximum;
                }
                else if (_scanBdProperty.LineScanTime < numericUpDown_TDelayNum.Minimum)
                {
                    _scanBdProperty.LineScanTime = (int)numericUpDown_TDelayNum.Minimum;
                }
                else
                {
                    this.numericUpDown_TDelayNum.Value = _scanBdProperty.LineScanTime;
                }                
            }
            else
            {
                this.label_LineScanTime1.Visible = false;
                this.numericUpDown_TDelayNum.Visible = false;
                this.label_TDelayNum.Visible = false;

            }
        }

		//余辉控制结束时刻微调、换行时刻微调，当解码芯片类型为2019-4或2019-5时启用控件显示，否则禁用并隐藏
        private void InitTinyAfterglowMomentAndTinyLineFeedMoment()
        {
			// Shows and enables the afterglow-end and row-change fine-tune controls only for the
			// 2019-4 and 2019-5 decode types; for any other type they are hidden and disabled.
			if(_scanBdProperty.StandardLedModuleProp.DecType == DecodeType.DecType20194 || _scanBdProperty.StandardLedModuleProp.DecType == DecodeType.DecType20195)
			{
                {
                    this.label_ctrlEndPoint1.Visible = true;
                    this.label_lineCP51.Visible = true;
                    this.numericUpDown_lineOccation1.Visible = true;
                    this.numericUpDown_ctrlEndPoint1.Visible = true;
                    this.label_lineCPCount501.Visible = true;
                    this.label_ctrlEndPointMax1.Visible = true;
                    this.numericUpDown_lineOccation1.Enabled = true;
                    this.numericUpDown_ctrlEndPoint1.Enabled = true;
                    this.label_lineCPCount501.Enabled = true;
                    this.label_ctrlEndPointMax1.Enabled = true;
                    
                }
			}
			else
			{
                this.label_ctrlEndPoint1.Visible = false;
                this.label_lineCP51.Visible = false;
                this.numericUpDown_lineOccation1.Visible = false;
                this.numericUpDown_ctrlEndPoint1.Visible = false;
                this.label_lineCPCount501.Visible = false;
                this.label_ctrlEndPointMax1.Visible = false;

                this.numericUpDown_lineOccation1.Enabled = false;
                this.numericUpDown_ctrlEndPoint1.Enabled = false;
                this.label_lineCPCount501.Enabled = false;
                this.label_ctrlEndPointMax1.Enabled = false;
			}
        }

        /// <summary>
        /// Recomputes the capability after any parameter change and refreshes the derived labels.
        /// It needs both properties; if the capability object rejects the parameters, the
        /// field-count, shift-clock and gray combos turn red and the method returns before raising
        /// CapValueChanged or touching the labels.
        /// </summary>
        public virtual void UpdateCapability()
        {
            if (CheckDataIsOk() == false)
            {
                return;
            }

            if (_scanBdProperty != null && _senderProperty != null)
            {
                ChipType chipType = _scanBdProperty.StandardLedModuleProp.DriverChipType;
				
                // Outside the four-point gray method the field count is raised to at least 16, and
                // the field-count combo is reselected so it shows the corrected value.
                if (_scanBdProperty.GrayRealize != GrayRealizeType.FourPoint)
                {//四点法展时不用小于16场。
                    if (_scanBdProperty.SubFields < 16)//低场数下，模组不稳定
                    {
                        _scanBdProperty.SubFields = 16;
                        UpdatePatrNumPerRef();
                    }
                }
                try
                {
                    // The result decides the red or black foreground of the three combos that most
                    // affect the calculation.
                    if (!ScanBdCapability.UpdateParameters(_scanBdProperty, _senderProperty.FieldRate))
                    {
                        SetValidateControl(comboBox_partNumPerRef, true);
                        SetValidateControl(comboBox_ShiftClock, true);
                        SetValidateControl(comboBox_GrayScale, true);
                        return;
					}
                    else
                    {
                        SetValidateControl(comboBox_partNumPerRef, false);
                        SetValidateControl(comboBox_ShiftClock, false);
                        SetValidateControl(comboBox_GrayScale, false);
                    }
                }
                catch (System.Exception ex)
                {
                    // An exception is only logged; execution goes on to raise CapValueChanged and
                    // refresh the labels with whatever the capability object holds.
                    Debug.WriteLine(ex.ToString());
                }
               
                {

                    if (CapValueChanged != null)
                    {
                        this.CapValueChanged(this, new EventArgs());
                    }
                    // Efficiency is shown as a percentage with two decimals and never below zero,
                    // e.g. 0.8567 becomes "85.67%".
                    float brightEcy = ScanBdCapability.BrightEfficiency * 100;
                    brightEcy = brightEcy >= 0 ? brightEcy : 0;
                    this.label_BrightEcyValue.Text = brightEcy.ToString("f2") + "%";

                    label_MinOEVaue.Visible = this.ScanBdCapability.IsHasMinimumOE;
                    label_MinOE36.Visible = this.ScanBdCapability.IsHasMinimumOE;
                    if (ScanBdCapability.IsHasMinimumOE)
                    {
                        // A negative minimum OE width is shown as 0 ns.
                        int minOE = this.ScanBdCapability.MinimumOE > 0 ? this.ScanBdCapability.MinimumOE : 0;
                        this.label_MinOEVaue.Text = minOE.ToString() + " ns";
                        this.comboBox_RefreshRate.Enabled = true;
                    }

                    // Blank time shown = DclkUnitCycle * BlankUnitNumPerScan * 8 / 1000, e.g.
                    // cycle 5 and blank 10 give 400 / 1000, shown as "(=0.40us)".
                    this.label_blankTimeUnit.Text = "(=" + (_scanBdProperty.DclkUnitCycle * _scanBdProperty.BlankUnitNumPerScan * 8 / 1000f).ToString("f2") + "us)";
                    
                    // Run again because the blank count and cycle feed the upper bound of the
                    // line-change fine-tune control.
                    UpdateLineScanTime();
                }
            }
        }
  
		/// <summary>
        /// 外部设置UI
        /// </summary>
        public virtual void ShiftClock_SelectedIndexChanged(object sender, EventArgs e, int selectIndex)
        {
            // Lets outside code choose a shift clock by index; an index past the end selects the
            // last item.
            if (selectIndex >= this.comboBox_ShiftClock.Items.Count)
            {
                this.comboBox_ShiftClock.SelectedIndex = this.comboBox_ShiftClock.Items.Count - 1;
            }
            else
            {
                this.comboBox_ShiftClock.SelectedIndex = selectIndex;
            }
            // Called directly so the save and recalculation run even when the index was already
            // selected, since assigning an unchanged SelectedIndex raises no event.
            this.comboBox_ShiftClock_SelectedIndexChanged(sender, e);
        }

        /// <summary>
        /// 外部设置UI
        /// </summary>
        public virtual void RefreshRate_SelectedIndexChanged(object sender, EventArgs e, int selectIndex)
        {
            // Copies the text of the caller's combo into this control's refresh combo and then
            // saves and recalculates; selectIndex is not read.
            ComboBox cmboxSub = (ComboBox)sender;

            comboBox_RefreshRate.Text = cmboxSub.Text;

            this.comboBox_RefreshRate_SelectedIndexChanged(sender, e);
        }

        /// <summary>
        /// 外部设置UI： 灰度选择后有特殊需求（计算目标值）需通过此接口设置
        /// </summary>
        /// <param name="info"></param>
        public virtual void GrayScale_SelectedIndexChanged(SyveTra.GigabitSystem.Common.ComboBoxDataSet info, int selectIndex)
        {
        }

        public virtual void GrayRealizeType_SelectedChanged(GrayRealizeType grayRealizeType)
        {

        }

        /// <summary>
        /// Notifies listeners that the refresh-rate list or selection changed, passing the combo
        /// itself as sender.
        /// </summary>
        private void OmRefreshRateEvent()
        { 
            if (RefreshRateEvent != null)
            {
                RefreshRateEvent(comboBox_RefreshRate, null);
            }
        }

        private void OnGrayScaleEvent()
        {
            if (GrayScaleEvent != null)
            {
                GrayScaleEvent(comboBox_GrayScale, null);
            }
        }

        #region 初始化控件

        /// <summary>
        /// 初始化Refresh Rate Control选项
        /// </summary>
        private void InitRefreshRateControl(int partNum)
        {
            // Fills the refresh combo with 200 multiples of FieldRate * partNum, e.g. FieldRate 60
            // and partNum 32 give 1920, 3840, ... up to 384000. The list is always cleared and the
            // event always raised, but it is only filled when both properties are set.
            comboBox_RefreshRate.Enabled = true;
            comboBox_RefreshRate.Items.Clear();     

            if (_scanBdProperty != null && _senderProperty != null)
            {                
                this._bRefreshMultiply = true;
                for (int i = 1; i <= 200; ++i)
                {
                    if (_bRefreshMultiply)
                    comboBox_RefreshRate.Items.Add(i * _senderProperty.FieldRate * partNum);
                    else
                    comboBox_RefreshRate.Items.Add(i * _senderProperty.FieldRate);
                }
            }

            OmRefreshRateEvent();
        }

        /// <summary>
        /// 初始化灰度控件
        /// </summary>
        /// <param name="grayRealize"></param>
        private void InitGrayControl(GrayRealizeType grayRealize, bool selectedLast)
        {
            // Rebuilds the gray-scale list with HR entries for 12 to 16 bits under _bInitControl,
            // so binding the new DataSource does not write a gray value back.
            _bInitControl = true;

            // Remembers the previous GrayLightScale so it can be selected again when selectedLast
            // is true.
            object curSelected = comboBox_GrayScale.SelectedValue;
            _grayScaleDs.Clear();

            comboBox_GrayScale.DisplayMember = "Name";
            comboBox_GrayScale.ValueMember = "Data";

            // Five entries: 12, 13, 14, 15 and 16 bits, shown as 4096 up to 65536 levels.
            int minGrayBit = 12;
            int maxGrayBit = 16;
            for (int i = minGrayBit; i <= maxGrayBit; ++i)
            {                
                GrayLightScale grayScale = null;
                string strGrayScaleDisplay = "";
                ComboBoxDataSet balance = null;

                grayScale = new GrayLightScale(GrayModeType.HR, (byte)i);

                strGrayScaleDisplay = GetGrayScaleDisplayString(grayScale.GrayMode, grayScale.GrayBit);                        

                balance = new ComboBoxDataSet(strGrayScaleDisplay, grayScale);

                _grayScaleDs.Add(balance);                    
            }  

            comboBox_GrayScale.DataSource = _grayScaleDs;

            // Cleared before restoring the previous choice, so the selection below does go through
            // the SelectedIndexChanged handler and is saved into ScanBoardProperty.
            _bInitControl = false;

            if (curSelected != null && selectedLast)
            {
                int foundPos = -1;
                for (int i = 0; i < _grayScaleDs.Count;++i)
                {
                   ComboBoxDataSet info =(ComboBoxDataSet)_grayScaleDs[i];

                    GrayLightScale scale = (GrayLightScale)info.Data;

                    if (scale.Equals(curSelected))
                    {
                        foundPos = i;
                        break;
                    }
                }
                if (foundPos != -1)
                {
                    comboBox_GrayScale.SelectedValue = curSelected;
                }
                else
                {
                    // When the old value is no longer offered, the second-to-last entry is chosen;
                    // with the five entries built above that is index 3, the 15-bit entry.
                    int count = comboBox_GrayScale.Items.Count;
                    if (count >= 2)
                    {
                        comboBox_GrayScale.SelectedIndex = count -2;
                    }
                }
            }

            // Raised even when no selection was restored, so listeners see the rebuilt list.
            OnGrayScaleEvent();
        }
        /// <summary>
        /// 根据灰度模式和灰度级别，获取展示字符串
        /// </summary>
        /// <param name="grayMode"></param>
        /// <param name="grayBit"></param>
        /// <returns></returns>
        private string GetGrayScaleDisplayString(GrayModeType grayMode, byte grayBit)
        {
            // Maps each gray mode to an entry of GrayModeName (HL 0, HR 1, HG 2, LL 3); any other
            // mode gets an empty name.
            string strGrayModeName = "";
            if (grayMode == GrayModeType.LL)
            {
                strGrayModeName = GrayModeName[3];
            }
            else if (grayMode == GrayModeType.HL)
            {
                strGrayModeName = GrayModeName[0];
            }
            else if (grayMode == GrayModeType.HR)
            {
                strGrayModeName = GrayModeName[1];
            }
            else if (grayMode == GrayModeType.HG)
            {
                strGrayModeName = GrayModeName[2];
            }

            // The level count is 2 to the power of the bit depth, e.g. HR and 12 give the HR name
            // followed by " 4096".
            return strGrayModeName + " " + Math.Pow(2.0, grayBit).ToString();           

        }
        
        /// <summary>
        /// 初始化场数控件
        /// </summary>
        private void InitPartNumPerRef()
        {
            // Offers fixed field counts from 16 to 160; the same values are kept in
            // _origialPatrNumPerRefList by the Load handler. UpdatePatrNumPerRef relies on the
            // last item being the largest.
            if (_scanBdProperty == null)
            {
                return;
            }

            this.comboBox_partNumPerRef.Items.Clear();
            {
                this.comboBox_partNumPerRef.Items.Add(16);
                this.comboBox_partNumPerRef.Items.Add(20);
                this.comboBox_partNumPerRef.Items.Add(24);
                this.comboBox_partNumPerRef.Items.Add(28);
                this.comboBox_partNumPerRef.Items.Add(32);
                this.comboBox_partNumPerRef.Items.Add(36);
                this.comboBox_partNumPerRef.Items.Add(40);
                this.comboBox_partNumPerRef.Items.Add(44);
                this.comboBox_partNumPerRef.Items.Add(48);
                this.comboBox_partNumPerRef.Items.Add(52);
                this.comboBox_partNumPerRef.Items.Add(56);
                this.comboBox_partNumPerRef.Items.Add(64);
                this.comboBox_partNumPerRef.Items.Add(80);
                this.comboBox_partNumPerRef.Items.Add(128);
                this.comboBox_partNumPerRef.Items.Add(160);
            }    
        }

        /// <summary>
        /// 初始化移位时钟控件    
        /// </summary>
        private void InitClockControl()
        {
            // Lists the shift-clock frequencies 125 / cycle for cycle values 32 down to 4, halved
            // for the 2065 driver chip, and records in the static table which cycle each shown
            // text stands for.
            if (_scanBdProperty != null)
            {
                const byte minShiftUnitCycle = 4;
                const byte maxShiftUnitCycle = 32;
                comboBox_ShiftClock.Items.Clear();
                stc_ShiftClockUnitCycle.Clear();

                float unitValue;                
                string sTemp;
                // Runs from the largest cycle down, so frequencies are listed from lowest to
                // highest and, when two cycles round to the same text, the larger cycle is kept.
                for (int i = maxShiftUnitCycle; i >= minShiftUnitCycle; --i)
                {
                    
					//驱动芯片为ICN2065时显示的移位时钟频率需要除以2
                    if (_scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType._2065)
                    {
                        unitValue = 125f / (i * 2);
                    }
                    else
                    {
                        unitValue = 125f / i;
                    }

                    sTemp = unitValue.ToString("f1");

                    // Rounded texts can repeat: for the 2065 chip 125 / 64 = 1.95 and 125 / 62 =
                    // 2.02 both show "2.0", so only cycle 32 is added for that text.
                    if (!comboBox_ShiftClock.Items.Contains(sTemp))
                    {
                        comboBox_ShiftClock.Items.Add(sTemp);
                        ShiftClockMapTable tMapTable = new ShiftClockMapTable();
                        tMapTable.Value = (byte)i;
                        // The rounded value is stored rather than the exact quotient, so
                        // SaveShiftClock can match the parsed combo text with an exact float
                        // comparison.
                        tMapTable.UIValue = float.Parse(sTemp);
                        stc_ShiftClockUnitCycle.Add(tMapTable);
                    }   
                }
				
            }
        }

        /// <summary>
        /// 初始化相位控件    
        /// </summary>
        private void InitPhaseControl()
        {
            // Offers phases 0 to DclkUnitCycle - 1, so the item index equals the phase value; e.g.
            // cycle 5 gives "0" to "4".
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
        /// 初始化行消隐、余辉控制结束时刻、换行时刻控件；1/4扫模式3时这些值固定不可手动修改
        /// </summary>
        private void InitLinkBlankControl()
        {
            // For the 1/4-scan mode 3 the blank count, afterglow end and row change are fixed at
            // 5, 4 and 3 and their controls are disabled; otherwise the controls are enabled and
            // loaded from ScanBoardProperty. For the 2013 decode type the ranges are then replaced
            // by the ones derived from the line timing.
            if (_scanBdProperty == null)
            {
                return;
            }            
            if (_scanBdProperty.StandardLedModuleProp.ScanType == ScanType.ScanType1_4_Mode3)
            {
                // The fixed values go into the property before the controls, because
                // SetValidateControl assigns Value and the controls' ValueChanged handlers copy
                // that value back into the property.
                _scanBdProperty.BlankUnitNumPerScan = 5;
                _scanBdProperty.CtrlEndPoint = 4;
				_scanBdProperty.RowChangePoint = 3;
                bool isValid = true;
                SetValidateBlinkTime(_scanBdProperty, 5, ref isValid);
                // Range 1..4 with value 4 for the afterglow end, and 0..3 with value 3 for the row
                // change, matching the fixed values above.
                SetValidateControl(numericUpDown_ctrlEndPoint, 1, 4, 4, ref isValid);
                SetValidateControl(numericUpDown_lineOccation, 0, 3, 3, ref isValid);                
                SetParametesValid(SBCapNameType.LineBlankCount, numericUpDown_lineBlank, isValid);

                _scanBdProperty.BlankUnitNumPerScan = 5;

				//余辉控制结束时刻、换行时刻移位点，值固定，UI灰色
                numericUpDown_lineBlank.Enabled = false;
                numericUpDown_lineOccation.Enabled = false;
                numericUpDown_ctrlEndPoint.Enabled = false;
                numericUpDown_lineOccation1.Enabled = false;
                numericUpDown_ctrlEndPoint1.Enabled = false;
				// For the 2019-4 and 2019-5 decode types both fine-tune controls are pinned to the
				// range 0..0 with value 0.
				if(_scanBdProperty.StandardLedModuleProp.DecType == DecodeType.DecType20194 || _scanBdProperty.StandardLedModuleProp.DecType == DecodeType.DecType20195)
				{
					SetValidateControl(numericUpDown_ctrlEndPoint1, 0, 0, 0, ref isValid);//0
					SetValidateControl(numericUpDown_lineOccation1, 0, 0, 0, ref isValid);//0
				}	     
            }
            else
            {
                numericUpDown_lineBlank.Enabled = true;
                numericUpDown_lineOccation.Enabled = true;
                numericUpDown_ctrlEndPoint.Enabled = true;
                numericUpDown_lineOccation1.Enabled = true;
                numericUpDown_ctrlEndPoint1.Enabled = true;
                if (_scanBdProperty != null)
                {
                    bool valid = false;
                    // Outside mode 3 the current blank count is only validated against 5..65535;
                    // out-of-range values widen the control's range and turn it red instead of
                    // being changed.
                    SetValidateBlinkTime(_scanBdProperty, _scanBdProperty.BlankUnitNumPerScan, ref valid); 
                    SetParametesValid(SBCapNameType.LineBlankCount, numericUpDown_lineBlank, valid);
                    if (_scanBdProperty.CtrlEndPoint <= this.numericUpDown_ctrlEndPoint.Maximum && _scanBdProperty.CtrlEndPoint >= this.numericUpDown_ctrlEndPoint.Minimum)
                    {
                        this.numericUpDown_ctrlEndPoint.Value = _scanBdProperty.CtrlEndPoint;
                    }
                    else
                    {
                        SetParametesValid(SBCapNameType.CtrlEndPoint, numericUpDown_ctrlEndPoint, false);
                    }
                    // The labels show the dependent ranges: afterglow end 1..blank - 1 and row
                    // change 0..afterglowEnd - 1.
                    this.label_ctrlEndPointMax.Text = "(1~" + (_scanBdProperty.BlankUnitNumPerScan - 1).ToString() + ")";
                    this.label_lineOccation36.Text = "(0~" + (_scanBdProperty.CtrlEndPoint - 1).ToString() + ")";
                    if (_scanBdProperty.StandardLedModuleProp.DecType == DecodeType.DecType20194 || _scanBdProperty.StandardLedModuleProp.DecType == DecodeType.DecType20195)
                    {
                        // Fine-tune upper bounds in clock units: afterglow end (blank - end) *
                        // cycle, and row change end * cycle + afterglow fine-tune - row * cycle.
                        // Example: blank 10, end 7, row 5, cycle 5, fine-tune 0 give "(0~15)" and
                        // "(0~10)".
                        this.label_ctrlEndPointMax1.Text = "(0~" + (_scanBdProperty.BlankUnitNumPerScan * _scanBdProperty.DclkUnitCycle - _scanBdProperty.CtrlEndPoint * _scanBdProperty.DclkUnitCycle).ToString() + ")";
                        this.label_lineCPCount501.Text = "(0~" + (_scanBdProperty.CtrlEndPoint * _scanBdProperty.DclkUnitCycle + _scanBdProperty.TinyAfterglowMoment - _scanBdProperty.RowChangePoint * _scanBdProperty.DclkUnitCycle).ToString() + ")";
                    }
                }
            }

            // The 2013 ranges are applied after the general ones above, so they replace those
            // limits for that decode type.
            if (_scanBdProperty.StandardLedModuleProp.DecType == DecodeType.DecType2013)
            {//控制范围
                SetLineBlankValueRange();
                SetCtrEndPointRange();
                InitialLineMomentRange();
            } 

        }

        /// <summary>
        /// 换行时刻范围设置。
        /// </summary>
        private void InitialLineMomentRange()
        {
            // Row-change range for the 2013 decode type: 0 up to the afterglow end minus the
            // minimum line time tline1t2.
            int XMIN = 0;
            // tline1t2 = (1024 + (2 * cycle + lineScanTime + 2) * 8) / 8 / cycle in integer
            // division; cycle 5 and line-scan time 1 give (1024 + 104) / 8 / 5 = 28.
            int XMAX = (1024 + (2 * _scanBdProperty.DclkUnitCycle + _scanBdProperty.LineScanTime + 2) * 8) / 8 / _scanBdProperty.DclkUnitCycle;
            int tline1t2 = XMAX;
            int YMAX = _scanBdProperty.CtrlEndPoint - tline1t2;

            bool valid = false;
            SetControlValueRange(numericUpDown_lineOccation, XMIN, YMAX, _scanBdProperty.RowChangePoint, ref valid);
            label_lineOccation36.Text = "(" + numericUpDown_lineOccation.Minimum.ToString() + "~" + numericUpDown_lineOccation.Maximum.ToString().ToString() + ")";

            //读取sendproperty值是否在范围内
            if (_scanBdProperty.RowChangePoint > numericUpDown_lineOccation.Maximum || _scanBdProperty.RowChangePoint < numericUpDown_lineOccation.Minimum)
            {
                // A stored row change outside the new range is replaced by the range minimum in
                // both the control and the property.
                numericUpDown_lineOccation.Value = numericUpDown_lineOccation.Minimum;
                _scanBdProperty.RowChangePoint = (int)numericUpDown_lineOccation.Value;
            }
            else
            {
                numericUpDown_lineOccation.Value = _scanBdProperty.RowChangePoint;
            }

        }

        #endregion

        #region 更新控件

        private void UpdateRefreshRate()
        {
            // Selects the refresh rate that matches RefNumPerVs under _bInitControl, so the
            // selection is not saved back.
            _bInitControl = true;   
            if (_scanBdProperty != null && _senderProperty != null)
            {
                bool isRecalculate = true;
                if (isRecalculate)
                {
                    if ((_scanBdProperty.StandardLedModuleProp.ScanType == ScanType.ScanType1_4_Mode3))
                    {
                        isRecalculate = false;
                    }
                }
                

                if (isRecalculate)
                {
					// The condition is true when the driver chip is 6M, 6230 or 161; for those
					// chips RefNumPerVs is forced to 1.
					if (!(_scanBdProperty.StandardLedModuleProp.DriverChipType != ChipType._6M && _scanBdProperty.StandardLedModuleProp.DriverChipType != ChipType._6230) || _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType._161)
                    {
                        _scanBdProperty.RefNumPerVs = 1;
                    }
                    // Shown rate = RefNumPerVs * REFRESH_MULTIPLY * FieldRate, e.g. 2 * 32 * 60 =
                    // 3840, which is item 2 of a list built with the same multiplier.
                    comboBox_RefreshRate.Text = (_scanBdProperty.RefNumPerVs * REFRESH_MULTIPLY * _senderProperty.FieldRate).ToString();
                }
                else
                {
					if (!(_scanBdProperty.StandardLedModuleProp.DriverChipType != ChipType._6M && _scanBdProperty.StandardLedModuleProp.DriverChipType != ChipType._6230) || _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType._161)
                    {
                        _scanBdProperty.RefNumPerVs = 1;
                    }
                    comboBox_RefreshRate.Text = (_scanBdProperty.RefNumPerVs * REFRESH_MULTIPLY * _senderProperty.FieldRate).ToString();
                }
                
            }

            OmRefreshRateEvent();

            _bInitControl = false;
        }


        private void UpdateShiftClock()
        {
            // Selects the shift-clock text whose cycle equals DclkUnitCycle; a cycle outside the
            // table shows a computed frequency and is marked invalid.
            _bInitControl = true;         
            if (_scanBdProperty != null)
            {
                bool findIt = false;
                for (int i = 0; i < stc_ShiftClockUnitCycle.Count; ++i)
                {
                    if (stc_ShiftClockUnitCycle[i].Value == _scanBdProperty.DclkUnitCycle)
                    {
                        comboBox_ShiftClock.Text = stc_ShiftClockUnitCycle[i].UIValue.ToString("f1");
                        findIt = true;
                        break;
                    }
                }
                if (findIt == false)
                {
                    // Fallback frequency = ClkAndPhase.Clock / DclkUnitCycle, so ClkAndPhase has
                    // to be set before this runs.
                    float shiftClock = (float)_clkAndPhase.Clock / _scanBdProperty.DclkUnitCycle;
                    comboBox_ShiftClock.Text = shiftClock.ToString("f1");
                    SetParametesValid(SBCapNameType.DclkUnitCycle, comboBox_ShiftClock, false);
                }
                else
                {
                    SetParametesValid(SBCapNameType.DclkUnitCycle, comboBox_ShiftClock, true);
                }
            }
            _bInitControl = false;
        }

        private void UpdatePhaseControl()
        {
            // Shows the stored phase and marks it invalid when it is not below the shift-clock
            // cycle, i.e. not one of the listed phases.
            _bInitControl = true;       
            if (_scanBdProperty != null)
            {
                comboBox_Phase.Text = _scanBdProperty.DclkPhase.ToString();
                if (_scanBdProperty.DclkPhase >= _scanBdProperty.DclkUnitCycle)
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
            // Shows the stored duty cycle and marks it invalid outside 25..75 percent, the same
            // limits SaveOccupy and the Validating handler use.
            _bInitControl = true;
            if (_scanBdProperty != null)
            {
                int highRatio = _scanBdProperty.DclkHighRatio;
                comboBox_Occupy.Text = highRatio.ToString();

                if (highRatio > 75 || highRatio < 25)
                {
                    SetParametesValid(SBCapNameType.DclkHighRatio, comboBox_Occupy, false);
                }
                else
                {
                    SetParametesValid(SBCapNameType.DclkHighRatio, comboBox_Occupy, true);
                }

            }
            _bInitControl = false;
        }

        /// <summary>
        /// 更新灰度条件
        /// </summary>
        private void UpdateGrayConrol()
        {        
            // Selects the stored gray mode and depth under _bInitControl, so the selection is not
            // saved back, and then notifies listeners.
            if (_scanBdProperty == null)
            {
                return;
            }
            _bInitControl = true;           
          
            _grayBits = _scanBdProperty.GrayDepth;
            _grayMode = _scanBdProperty.GrayMode;
                      

            // A new instance is assigned, so matching it to a list entry depends on GrayLightScale
            // comparing mode and bit depth by value.
            comboBox_GrayScale.SelectedValue = new GrayLightScale(_grayMode,_grayBits);
            OnGrayScaleEvent();
            _bInitControl = false;
        }       

        /// <summary>
        /// 更新场数。灰度方式、场数都发生变化。
        /// </summary>
        private void UpdatePatrNumPerRef()
        {
            // Picks the field-count item for SubFields after SelectedDisplayPartNumber has had a
            // chance to change SubFields for the HighLevel gray method.
            Debug.WriteLine("123455------------------");
            if (_scanBdProperty == null)
            { 
            
                return;
            }

            //更新场数文本
            SelectedDisplayPartNumber(_scanBdProperty.GrayRealize, _scanBdProperty.GrayMode, _scanBdProperty.GrayDepth, ref _scanBdProperty.SubFields);

            //填充场数数组
            if (comboBox_partNumPerRef.Items.Count == 0)
            {
                return;
            }
            // Items are boxed ints in ascending order, so the last one is the largest field count
            // offered.
            int maxValue = (int)comboBox_partNumPerRef.Items[comboBox_partNumPerRef.Items.Count - 1];

            // Above the range the largest count is selected, e.g. SubFields 200 selects 160.
            if (_scanBdProperty.SubFields > maxValue)
            {
                comboBox_partNumPerRef.SelectedIndex = comboBox_partNumPerRef.Items.Count - 1;//场数超出范围时选择最大场数
            }
            else
            {
                // A count inside the range but not offered, e.g. 30, falls back to the first item
                // (16). Selecting an item fires the field-count handler, which saves it and
                // rebuilds the refresh list.
                int partNumPos = comboBox_partNumPerRef.Items.IndexOf(_scanBdProperty.SubFields);
                if (partNumPos == -1)
                {
                    comboBox_partNumPerRef.SelectedIndex = 0;
                }
                else
                {
                    comboBox_partNumPerRef.SelectedIndex = partNumPos;
                      
                }
            }
        }

        /// <summary>
        /// 更新行消隐
        /// </summary>
        private void UpdateLineBlank()
        {
            // Validates the stored blank count against 5..65535 and marks the control; mode 3
            // first forces the count to 5.
            if (_scanBdProperty == null)
            {
                return;
            }

            if (_scanBdProperty.StandardLedModuleProp.ScanType == ScanType.ScanType1_4_Mode3)
            {
                _scanBdProperty.BlankUnitNumPerScan = 5;
            }
            bool isValid = true;
            SetValidateBlinkTime(_scanBdProperty, _scanBdProperty.BlankUnitNumPerScan, ref isValid);

            SetParametesValid(SBCapNameType.LineBlankCount, numericUpDown_lineBlank, isValid); 
        }

        /// <summary>
        /// 更新换行行时刻
        /// </summary>
        private void UpdateRowChangePoint()
        {
            // Loads the row change into its control with range 0..afterglowEnd - 1; mode 3 returns
            // early because InitLinkBlankControl already fixed these values.
            if (_scanBdProperty == null)
            {
                return;
            }

            if (_scanBdProperty.StandardLedModuleProp.ScanType == ScanType.ScanType1_4_Mode3)
            {
                return;
            }
            else
            {
                bool isValid = true;
                // A stored value outside the range widens the control's range instead of being
                // changed, and the control turns red.
                SetValidateControl(numericUpDown_lineOccation, 0, _scanBdProperty.CtrlEndPoint - 1, _scanBdProperty.RowChangePoint, ref isValid);
				SetParametesValid(SBCapNameType.RowChangePoint,numericUpDown_lineOccation,isValid);

                {                    
                    bool isValid1 = true;

                    // For the 2019-4 and 2019-5 decode types the fine-tune range depends on the
                    // driver chip: these three chips measure it with GclkNumPerScan, the chips in
                    // the second list with DclkUnitCycle; any other chip leaves the control's
                    // range as it was.
                    if ((_scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType._2095 || _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType._MBI5258G || _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType._MBI5164GS) &&
                    (_scanBdProperty.StandardLedModuleProp.DecType == DecodeType.DecType20194 || _scanBdProperty.StandardLedModuleProp.DecType == DecodeType.DecType20195))
                    {
                        SetValidateControl(numericUpDown_lineOccation1, 0, _scanBdProperty.CtrlEndPoint * _scanBdProperty.GclkNumPerScan + _scanBdProperty.TinyAfterglowMoment - _scanBdProperty.RowChangePoint * _scanBdProperty.GclkNumPerScan, _scanBdProperty.TinyLineFeedMoment, ref isValid1);
                    }
                    else if ((_scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType._5958 || _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType._108
                        || _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType._88 || _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType._9918 || _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType._2065
                        || _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType._6964 || _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType._MBI5124V || _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType._8003
                        || _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType._174 || _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType._116 || _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType._16S
                        || _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType._6M || _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType._6230 || _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType._71
                        || _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType._99 || _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType._112 || _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType._5958N
                        || _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType._74 || _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType._86
                        || _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType._132 || _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType._161
                        ) &&
                    (_scanBdProperty.StandardLedModuleProp.DecType == DecodeType.DecType20194 || _scanBdProperty.StandardLedModuleProp.DecType == DecodeType.DecType20195))
                    {
                        SetValidateControl(numericUpDown_lineOccation1, 0, _scanBdProperty.CtrlEndPoint * _scanBdProperty.DclkUnitCycle + _scanBdProperty.TinyAfterglowMoment - _scanBdProperty.RowChangePoint * _scanBdProperty.DclkUnitCycle, _scanBdProperty.TinyLineFeedMoment, ref isValid1);

                    }
					
                }
            }
        }

        /// <summary>
        /// 更新余辉结束时刻
        /// </summary>
        private void UpdateCtrlEndPoint()
        {
            // Loads the afterglow end with range 1..blank - 1 and, for the 2019-4 and 2019-5
            // decode types, the afterglow fine-tune with range 0..(blank - end) * cycle; mode 3
            // returns early.
            if (_scanBdProperty == null)
            {
                return;
            }

            if (_scanBdProperty.StandardLedModuleProp.ScanType == ScanType.ScanType1_4_Mode3)
            {
                return;
            }
            else
            {
                bool isValid = true;
                SetValidateControl(numericUpDown_ctrlEndPoint, 1, _scanBdProperty.BlankUnitNumPerScan - 1, _scanBdProperty.CtrlEndPoint, ref isValid);
                SetParametesValid(SBCapNameType.CtrlEndPoint, numericUpDown_ctrlEndPoint, isValid);

                {
                    bool isValid1 = true;

                    if ((_scanBdProperty.StandardLedModuleProp.DecType == DecodeType.DecType20194 || _scanBdProperty.StandardLedModuleProp.DecType == DecodeType.DecType20195))
                    {
                        // Example: blank 10, end 7, cycle 5 allow a fine-tune of 0..15.
                        SetValidateControl(numericUpDown_ctrlEndPoint1, 0, _scanBdProperty.BlankUnitNumPerScan * _scanBdProperty.DclkUnitCycle - _scanBdProperty.CtrlEndPoint * _scanBdProperty.DclkUnitCycle, _scanBdProperty.TinyAfterglowMoment, ref isValid1);
                        SetParametesValid(SBCapNameType.CtrlEndPoint, numericUpDown_ctrlEndPoint1, isValid1);
                    }
                }
              
            }
        }

        /// <summary>
        /// 更新低灰补偿
        /// </summary>
        private void UpdateLowGrayCompensation()
        {
            // Loads the low-gray compensation under _bInitControl with the range 0..32, which
            // replaces the designer's maximum of 16.
            _bInitControl = true;
            if (_scanBdProperty != null)
            {
                byte temp = _scanBdProperty.LowGrayCompensation;
                
                bool isValid = true;
                // A stored value above 32 widens the range and marks the control red rather than
                // being cut.
                SetValidateControl(numericUpDown_lowGrayCompensation, 0, 32, _scanBdProperty.LowGrayCompensation, ref isValid);

                SetParametesValid(SBCapNameType.LowGrayCompensation, numericUpDown_lowGrayCompensation, isValid);
            }
            _bInitControl = false;
        }
        #endregion

        /// <summary>
        ///更新灰度级数及灰度方式 
        /// </summary>      
        private void GetGrayBitsAndModeFromSubFiled()
        {
            // Resets the working gray mode and depth to HR and 8 bits; UpdateGrayConrol replaces
            // them from ScanBoardProperty straight after in UpdateParameters.
            _grayBits = 8;
            _grayMode = GrayModeType.HR;

            if (_scanBdProperty != null)
            {
                if (_scanBdProperty.SubFieldPart != null)
                {
                    int bitsSum = 0;
                    for (int i = 0; i < _scanBdProperty.SubFieldPart.Length; i++)
                    {
                        bitsSum += _scanBdProperty.SubFieldPart[i];
                    }
                }
            }
        }        
        
        /// <summary>
        /// 当前屏体下，高灰度刷新率期限能否满足高刷新率
        /// </summary>
        private bool IsSupportHRHG()
        {
            // Reads the mode and depth of the selected gray entry and asks CustomTransform whether
            // that pair supports the HG/HR mode; the combo must have a selection.
            GrayLightScale info = (GrayLightScale)comboBox_GrayScale.SelectedValue;

            byte grayBit = info.GrayBit;
            GrayModeType grayMode = info.GrayMode;

            return CustomTransform.IsSupportHGHRMode(grayBit, grayMode);
        }

        #region other
        
        /// <summary>
        /// 设置消隐时间有效性
        /// </summary>
        /// <param name="scanBdProp"></param>
        /// <param name="blankTime"></param>
        /// <param name="isValid"></param>
        private void SetValidateBlinkTime(ScanBoardProperty scanBdProp, int blankTime, ref bool isValid)
        {
            // The blank count is accepted in 5..65535; anything outside widens the control's
            // range, turns it red and reports false through isValid.
            int R1R2FullMaxBlinkTime = 5;
            if (CustomTransform.IsSerialDecode(scanBdProp.StandardLedModuleProp.DecType))
            {
            }

            // Example: a blank count of 3 lowers the control's minimum to 3, shows 3 in red and
            // sets isValid to false.
            SetValidateControl(numericUpDown_lineBlank, R1R2FullMaxBlinkTime, s_max_linetime, blankTime, ref isValid);
        }

        /// <summary>
        /// 显示场数
        /// </summary>
        /// <param name="grayRealize"></param>
        /// <param name="grayMode"></param>
        /// <param name="grayBit"></param>
        /// <param name="partNumPerRef"></param>
        private void SelectedDisplayPartNumber(GrayRealizeType grayRealize, GrayModeType grayMode, byte grayBit, ref int partNumPerRef)
        {
            // For the HighLevel gray method the field count comes from GetBlanceModeSubFields: it
            // is shown in the read-only text box and written back through partNumPerRef, which
            // callers pass as ScanBoardProperty.SubFields. Any other method hides the text box.
            if (grayRealize == GrayRealizeType.HighLevel)
            {
                int temp = GetBlanceModeSubFields(grayRealize, grayMode, grayBit);
                textBox_staticPartNum.Text = "2";
                textBox_staticPartNum.Visible = true;
                textBox_staticPartNum.Text = temp.ToString();
                partNumPerRef = temp;
            }
            else
            {
                textBox_staticPartNum.Visible = false;
            }
        }

        /// <summary>
        /// 使用LL
        /// </summary>
        /// <param name="grayRealize"></param>
        /// <param name="grayMode"></param>
        /// <param name="grayBit"></param>
        /// <returns></returns>
        private int GetBlanceModeSubFields(GrayRealizeType grayRealize, GrayModeType grayMode, byte grayBit)
        {
            return 0;
        }
        #endregion
        #region 控制框
        private bool CheckDataIsOk()
        {
            if (_senderProperty == null)
            {
                return true;
            }

            return true;
        }        

        /// <summary>
        /// Only changes the foreground colour; the value and range of the control stay as they are.
        /// </summary>
        private void SetValidateControl(System.Windows.Forms.Control ctrl, bool setRed)
        {
            if (setRed)
            {
                ctrl.ForeColor = System.Drawing.Color.Red;
            }
            else
            { 
                ctrl.ForeColor = System.Drawing.Color.Black;
            }
        }

        #region 基础事件（与SelectedIndexChanged 共用）

        /// <summary>
        /// Routes typed text through the same save and recalculation as a list selection.
        /// </summary>
        private void comboBox_RefreshRate_TextChanged(object sender, EventArgs e)
        {
            this.comboBox_RefreshRate_SelectedIndexChanged(sender, e);
        }      

        /// <summary>
        /// Rebuilds the gray list keeping the previous choice, recomputes the HighLevel field count
        /// and refreshes the capability.
        /// </summary>
        private void comboBox_grayRealType_SelectedIndexChanged(object sender, EventArgs e)
        {
            InitGrayControl(_scanBdProperty.GrayRealize, true);
            SelectedDisplayPartNumber(_scanBdProperty.GrayRealize, _scanBdProperty.GrayMode, _scanBdProperty.GrayDepth, ref _scanBdProperty.SubFields);
            UpdateCapability();
        }

       

        /// <summary>
        /// Saves the chosen cycle first, because UpdateCapability reads DclkUnitCycle and DclkPhase
        /// from the property.
        /// </summary>
        private void comboBox_ShiftClock_SelectedIndexChanged(object sender, EventArgs e)
        {
            SaveShiftClock();
            UpdateCapability();
        }

        /// <summary>
        /// Keeps focus in the duty-cycle box until the text is an integer from 25 to 75, showing a
        /// localized warning; when no localized string is found the built-in Chinese text is used.
        /// </summary>
        private void comboBox_Occupy_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            int occupyVal;
            if (!int.TryParse(comboBox_Occupy.Text, out occupyVal))
            {

                e.Cancel = true;
                string occupyMustBeINT = "";

                // _hsTable is the language table used for the lookup; a missing key leaves
                // isSuccess false.
                bool isSuccess = CustomTransform.GetLanguageString("OccupyMustBeInt", _hsTable, out occupyMustBeINT);

                if (isSuccess == false)
                {
                    occupyMustBeINT = "占空比必须为整数！";
                }
                CustomMessageBox.ShowCustomMessageBox(this.ParentForm, occupyMustBeINT, "", MessageBoxButtons.OK, MessageBoxIconType.Warning);

            }
            else if (occupyVal < 25 || occupyVal > 75)
            {//占空比25 - 75
                e.Cancel = true;
                string occupyMustbe20T75 = "";

                bool isSuccess = CustomTransform.GetLanguageString("OccupyMustBe20T75", _hsTable, out occupyMustbe20T75);

                if (isSuccess == false)
                {
                    occupyMustbe20T75 = "占空比必须在25-75之间！";
                }
                CustomMessageBox.ShowCustomMessageBox(this.ParentForm, occupyMustbe20T75, "", MessageBoxButtons.OK, MessageBoxIconType.Warning);
            }
        }

        /// <summary>
        /// The duty-cycle box is editable, so typed text goes through the same save path as picking
        /// 25, 50 or 75 from the list.
        /// </summary>
        private void comboBox_Occupy_TextChanged(object sender, EventArgs e)
        {
            this.comboBox_Occupy_SelectedIndexChanged(null, null);
        }

        /// <summary>
        /// Save first so UpdateCapability sees the new DclkHighRatio and DclkHigh.
        /// </summary>
        private void comboBox_Occupy_SelectedIndexChanged(object sender, EventArgs e)
        {
            SaveOccupy();
            UpdateCapability();
        }


        /// <summary>
        /// SavePhase stores the item index, which equals the phase value because InitPhaseControl
        /// lists the phases from 0.
        /// </summary>
        private void comboBox_Phase_SelectedIndexChanged(object sender, EventArgs e)
        {
            SavePhase();
            UpdateCapability();
        }

        /// <summary>
        /// _isPartNumPerRef is raised only while the field count is saved and the capability
        /// recomputed.
        /// </summary>
        private void comboBox_partNumPerRef_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_isSetNewItem)
            {
                return;
            }
            _isPartNumPerRef = true;
            SavePatrNumPerRef();
            UpdateCapability();
            _isPartNumPerRef = false;

        }

    
        /// <summary>
        /// Runs on every Value change, including changes made by code through SetValidateControl or
        /// range updates, since this handler does not check _bInitControl.
        /// </summary>
        private void numericUpDown_lineBlank_ValueChanged(object sender, EventArgs e)
        {                        
            this.SaveLineBlank();
            this.UpdateCapability();
        }

        private void numericUpDown_lineOccation_ValueChanged(object sender, EventArgs e)
        {
            this.SaveRowChangePoint();
            this.UpdateCapability();

        }

        private void numericUpDown_ctrlEndPoint_ValueChanged(object sender, EventArgs e)
        {            
            this.SaveCtrlEndPoint();
            this.UpdateCapability();

        }

        private void numericUpDown_lowGrayCompensation_ValueChanged(object sender, EventArgs e)
        {      
            this.SaveLowGrayCompensation();
            this.UpdateCapability();

        }

        #endregion

        #region save
        /// <summary>
        /// 保存改变的参数
        /// </summary>
        public void SaveParameter()
        {
            // Writes every combo back into ScanBoardProperty. The field count goes after the
            // refresh rate because SavePatrNumPerRef rebuilds the refresh list with the new
            // multiplier and reselects the same index.
            SaveRefreshRate();
            SaveGrayScale();
            SaveGrayRealizeType();
            SaveShiftClock();
            SaveOccupy();
            SavePhase();

            // Must follow SaveGrayRealizeType, which rebuilds the field-count list this reads.
            SavePatrNumPerRef();

            SaveLineBlank();
            SaveRowChangePoint();            
        }
        private void SaveRefreshRate()
        {
            // Converts the selected rate back to RefNumPerVs; skipped while _bInitControl is set.
            if (_bInitControl)
            {
                return;
            }

            try
            {                
                int temp = int.Parse(comboBox_RefreshRate.Text);

                if (_senderProperty != null && _scanBdProperty != null)
                {
                        // Integer division inverts the list formula: 3840 / 60 / 32 = 2. Rates
                        // that are not exact multiples are rounded down.
                        _scanBdProperty.RefNumPerVs = Convert.ToByte(temp / _senderProperty.FieldRate / REFRESH_MULTIPLY);

                    // A rate below FieldRate * REFRESH_MULTIPLY would give 0, so at least 1 is
                    // stored.
                    _scanBdProperty.RefNumPerVs = Math.Max(1, _scanBdProperty.RefNumPerVs);
                }

                
            }
            catch (System.Exception ex)
            {
                // Non-numeric text makes int.Parse throw, and a quotient above 255 makes
                // Convert.ToByte throw; either way the message is shown and RefNumPerVs keeps its
                // old value.
                CustomMessageBox.ShowCustomMessageBox(this.ParentForm, ex.Message);
            }

            // Raised even when parsing failed, so listeners always hear about the attempt.
            OmRefreshRateEvent();
        }

        private void SaveGrayScale()
        {
            // Copies the selected gray mode and depth into the working fields and into
            // ScanBoardProperty; skipped while _bInitControl is set.
            if (_bInitControl == true)
            {
                return;
            }
            try
            {
                // Cast fails when nothing is selected; the resulting exception is shown in a
                // message box.
                GrayLightScale scale = (GrayLightScale)comboBox_GrayScale.SelectedValue;

                _grayBits = scale.GrayBit;
                _grayMode = scale.GrayMode;
                _scanBdProperty.GrayMode = _grayMode;
                _scanBdProperty.GrayDepth = _grayBits;

            }
            catch (Exception ex)
            {
                CustomMessageBox.ShowCustomMessageBox(this.ParentForm, ex.Message);
            }
        }

        private void SaveGrayRealizeType()
        {
            // Writes the working gray method into ScanBoardProperty and rebuilds the field-count
            // list for it.
            Debug.WriteLine("SaveGrayRealizeType");
            if (_bInitControl == true)
            {
                return;
            }
            if (_scanBdProperty == null)
            {
                return;  
            }
            
            // Only writes when the value differs from the stored one.
            if (_scanBdProperty.GrayRealize != this._grayRealizeType)
            {
                _scanBdProperty.GrayRealize = this._grayRealizeType;
               
            }
            //更新场数显示
            int selIndex = this.comboBox_partNumPerRef.SelectedIndex;
            comboBox_partNumPerRef.Items.Clear();
            // Rebuilt from the original counts, so switching between methods never halves a count
            // twice.
            for (int i = 0; i < this._origialPatrNumPerRefList.Count; i++)
            {
                // With the four-point method and a chip that supports photograph mode each count
                // is halved, e.g. 160 becomes 80 and 20 becomes 10.
                if ((_grayRealizeType == GrayRealizeType.FourPoint) && (ChipInherentProperty.IsSupportPhotographMode(_scanBdProperty.StandardLedModuleProp.DriverChipType)))
                {
                    comboBox_partNumPerRef.Items.Add(_origialPatrNumPerRefList[i] / 2);
                }
                else
                {
                    comboBox_partNumPerRef.Items.Add(_origialPatrNumPerRefList[i]);
                }
                
            }

            // Keeps the same list position when it still exists, otherwise selects the last item;
            // with an empty list both give index -1.
            if (selIndex > comboBox_partNumPerRef.Items.Count - 1)
            {
                comboBox_partNumPerRef.SelectedIndex = comboBox_partNumPerRef.Items.Count - 1;
            }
            else
            {
                comboBox_partNumPerRef.SelectedIndex = selIndex;
            }
            
        }
      
        private void SaveShiftClock()
        {
            // Stores the cycle for the chosen frequency text and rebuilds the phase list, whose
            // length depends on that cycle; skipped while _bInitControl is set or nothing is
            // selected.
            if (_bInitControl == true)
            {
                return;
            }
            try
            {
                if (comboBox_ShiftClock.SelectedIndex == -1)
                {
                    return;
                }
                if (_scanBdProperty != null)
                {
                    // Parsed text matches the table because the table stores the same rounded
                    // value; a text with no entry leaves DclkUnitCycle unchanged.
                    float selectUIValue = float.Parse(comboBox_ShiftClock.Text);//根据UI选中的移位时钟频率切换到对应的值
                    for (int i = 0; i < stc_ShiftClockUnitCycle.Count; i++)
                    {
                        if (stc_ShiftClockUnitCycle[i].UIValue == selectUIValue)
                        {
                           _scanBdProperty.DclkUnitCycle = stc_ShiftClockUnitCycle[i].Value;
                            break;//找到后就跳出
                        }
                    }
                        // The phase index is read before InitPhaseControl clears the list, so it
                        // can be restored afterwards.
                        int tempClock = comboBox_Phase.SelectedIndex;//记录下设置前的第一级移位相位值
                        InitPhaseControl();//每次重新初始化
                        // A phase that is no longer below the new cycle moves to the last phase:
                        // e.g. phase 6 with a new cycle of 5 becomes phase 4.
                        if (tempClock < 0 || tempClock >= _scanBdProperty.DclkUnitCycle)
                        {
                            comboBox_Phase.SelectedIndex = comboBox_Phase.Items.Count - 1;//当选中的移位相位索引值超出范围，则选中最后一项                                             
                        }
                        else
                        {
                            comboBox_Phase.SelectedIndex = tempClock;
                        }
                        // Setting SelectedIndex above already ran the phase handler; this writes
                        // the same index again.
                        _scanBdProperty.DclkPhase = (byte)comboBox_Phase.SelectedIndex;//保存下设置前的第一级移位相位值
                    
                    SetParametesValid(SBCapNameType.DclkUnitCycle, comboBox_ShiftClock, true);
                }

            }
            catch (Exception ex)
            {
                // Any failure above, such as text that is not a number, marks the shift-clock
                // combo invalid and shows the message.
                SetParametesValid(SBCapNameType.DclkUnitCycle, comboBox_ShiftClock, false);
                CustomMessageBox.ShowCustomMessageBox(this.ParentForm, ex.Message);
            }
        }

        private void SaveOccupy()
        {
            // Stores the duty-cycle percentage and derives the high-time count DclkHigh from it;
            // skipped while _bInitControl is set.
            if (_bInitControl == true)
            {
                return;
            }
            try
            {
                float occupyVal = 0;
                if (!(float.TryParse(comboBox_Occupy.Text, out occupyVal)))
                {
                    // Non-numeric text selects the first item, "25"; that selection raises
                    // SelectedIndexChanged, which runs this save again with a valid value.
                    comboBox_Occupy.SelectedIndex = 0;
                    return;
                }

                // Out-of-range values are stored as 75 and the control is marked invalid, so the
                // saved ratio stays inside 25..75.
                if (occupyVal > 75 || occupyVal < 25)
                {
                    occupyVal = 75;
                    SetParametesValid(SBCapNameType.DclkHighRatio, comboBox_Occupy, false);
                }
                else
                {
                    SetParametesValid(SBCapNameType.DclkHighRatio, comboBox_Occupy, true);
                }

                if (_scanBdProperty != null)
                {
                    _scanBdProperty.DclkHighRatio = (byte)occupyVal;
                    // High count = percentage * cycle / 100, rounded by Convert.ToByte to the
                    // nearest whole count, with halves going to the even neighbour.
                    byte dclkHigh = Convert.ToByte((occupyVal * _scanBdProperty.DclkUnitCycle) / 100);//25 - 75 因为对占空比的判断只在【25，75】范围内         
                    // The high count must stay below the cycle: 75 percent of cycle 2 gives 1.5,
                    // rounded to 2, and is cut back to 1.
                    dclkHigh = (byte)Math.Min(dclkHigh, _scanBdProperty.DclkUnitCycle-1);//解决极限情况下的超限问题。
                    _scanBdProperty.DclkHigh = dclkHigh;//异常保护
                }
                
            }
            catch (Exception ex)
            {
                CustomMessageBox.ShowCustomMessageBox(this.ParentForm, ex.Message);
            }
        }

        private void SavePhase()
        {
            if (_bInitControl == true)
            {
                return;
            }
            // Stores the phase index and marks it invalid when it is not below the shift-clock
            // cycle.
            if (_scanBdProperty != null)
            {
                _scanBdProperty.DclkPhase = (byte)this.comboBox_Phase.SelectedIndex;
            }

            if (_scanBdProperty.DclkPhase >= _scanBdProperty.DclkUnitCycle)
            {
                SetParametesValid(SBCapNameType.DclkPhase, comboBox_Phase, false);
            }
            else
            {
                SetParametesValid(SBCapNameType.DclkPhase, comboBox_Phase, true);
            }          
            
        }

        /// <summary>
        /// 保存场数设置
        /// </summary>
        private void SavePatrNumPerRef()
        {
            // Stores the field count and everything derived from it: the refresh multiplier, the
            // refresh list, SubFields and the SubFieldPart array.
            if (_scanBdProperty == null)
            {
                return;
            }

           
            int newFieldNum = 2;

            // HighLevel takes the count from the read-only text box, keeping the default of 2 when
            // its text is not a number.
            if (_scanBdProperty.GrayRealize == GrayRealizeType.HighLevel)
            {
                int partNum = 2;
                if (int.TryParse(textBox_staticPartNum.Text, out partNum))
                {
                    newFieldNum = partNum;
                }
            }
            else
            {

                // With no selected item the default of 16 fields is used.
                if (comboBox_partNumPerRef.SelectedItem == null)//没有场数可选择时使用默认场数
                {                    
                    newFieldNum = 16;               
                }
                else
                {
                    newFieldNum = (int)comboBox_partNumPerRef.SelectedItem;
                }
            }

            // Remember the refresh index so the same multiple of the field rate is selected again
            // after the list is rebuilt.
            int refreshSel = comboBox_RefreshRate.SelectedIndex;
            {
                // From here on the refresh list is built with the field count as multiplier, e.g.
                // index 1 with 32 fields and 60 Hz gives 2 * 60 * 32 = 3840 Hz.
                REFRESH_MULTIPLY = newFieldNum;
                InitRefreshRateControl(newFieldNum);           

            }

            _scanBdProperty.SubFields = (byte)newFieldNum;
            // Reselecting the index raises the refresh handler, which recomputes RefNumPerVs from
            // the new list.
            comboBox_RefreshRate.SelectedIndex = refreshSel;

            int begBitDepth = 0;
            
            List<byte> listSubFieldNumPerRef = new List<byte>();
            // Only the number of entries returned is used below; each entry of SubFieldPart is
            // then filled with a fixed value.
            OEFileCreator.DivideSubFieldNumPerRef(begBitDepth, newFieldNum, out listSubFieldNumPerRef);

            // Clears the whole array first so entries past the new count do not keep values from
            // an earlier, larger count.
            Array.Clear(_scanBdProperty.SubFieldPart, 0, _scanBdProperty.SubFieldPart.Length);
            int listCount = listSubFieldNumPerRef.Count;
            // Never writes past MaxValue.MAX_SUBFIELDPART_COUNT entries, whatever the returned
            // list holds.
            listCount = Math.Min(listCount, MaxValue.MAX_SUBFIELDPART_COUNT);
            for (int i = 0; i < listCount; ++i)
            {
                // With the four-point method, each part is 4 for the listed chips (6M, 6230,
                // 5958N, 71, 99, 112, 74, 88, 9918, 2065, 6964, MBI5124V, 8003, 174, 116, 132, 86)
                // and for 161; every other case writes 2.
                if (_scanBdProperty.GrayRealize == GrayRealizeType.FourPoint &&
                    (!(_scanBdProperty.StandardLedModuleProp.DriverChipType != ChipType._6M && _scanBdProperty.StandardLedModuleProp.DriverChipType != ChipType._6230 &&
                    _scanBdProperty.StandardLedModuleProp.DriverChipType != ChipType._5958N && _scanBdProperty.StandardLedModuleProp.DriverChipType != ChipType._71 &&
                    _scanBdProperty.StandardLedModuleProp.DriverChipType != ChipType._99 && _scanBdProperty.StandardLedModuleProp.DriverChipType != ChipType._112 &&
                    _scanBdProperty.StandardLedModuleProp.DriverChipType != ChipType._74 && _scanBdProperty.StandardLedModuleProp.DriverChipType != ChipType._88 &&
                    _scanBdProperty.StandardLedModuleProp.DriverChipType != ChipType._9918 && _scanBdProperty.StandardLedModuleProp.DriverChipType != ChipType._2065 &&
                    _scanBdProperty.StandardLedModuleProp.DriverChipType != ChipType._6964 && _scanBdProperty.StandardLedModuleProp.DriverChipType != ChipType._MBI5124V &&
                    _scanBdProperty.StandardLedModuleProp.DriverChipType != ChipType._8003 && _scanBdProperty.StandardLedModuleProp.DriverChipType != ChipType._174 &&
                    _scanBdProperty.StandardLedModuleProp.DriverChipType != ChipType._116 && _scanBdProperty.StandardLedModuleProp.DriverChipType != ChipType._132 &&
                    _scanBdProperty.StandardLedModuleProp.DriverChipType != ChipType._86
                    ) || _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType._161))
                    _scanBdProperty.SubFieldPart[i] = 4;
                else
                    _scanBdProperty.SubFieldPart[i] = 2;
            }
        }

        /// <summary>
        /// Stores the blank count and revalidates what depends on it. The 2013 decode type
        /// recomputes its derived ranges instead, and 9739 stores nothing.
        /// </summary>
        private void SaveLineBlank()
        {
            if (_scanBdProperty == null)
            {
                return;
            }

            if (_scanBdProperty.StandardLedModuleProp.DecType == DecodeType.DecType2013)
            {//控制范围

                // For 2013 the blank count is stored by SetLineBlankValueRange; the afterglow and
                // row ranges follow because their bounds depend on it.
                SetLineBlankValueRange();
                SetCtrEndPointRange();
                SetLineMomentRange();
                
            }
            else if(_scanBdProperty.StandardLedModuleProp.DecType == DecodeType.DecType9739)
            {
                return;
            }
            else
            {
                // For the other decode types the value is taken straight from the control and then
                // checked against 5..65535.
                _scanBdProperty.BlankUnitNumPerScan = (int)numericUpDown_lineBlank.Value;      
                bool isValid = false;

                SetValidateBlinkTime(_scanBdProperty, _scanBdProperty.BlankUnitNumPerScan, ref isValid);

                SetParametesValid(SBCapNameType.LineBlankCount, numericUpDown_lineBlank, isValid);

                // The afterglow-end range shrinks or grows with the blank count, e.g. a blank
                // count of 10 allows 1..9.
                this.label_ctrlEndPointMax.Text = "(1~" + (_scanBdProperty.BlankUnitNumPerScan - 1).ToString() + ")";

                bool isValid2 = false;
                // The stored afterglow end is checked against the new range; if it is now too
                // large the control's maximum is raised to it and the control turns red.
                SetValidateControl(numericUpDown_ctrlEndPoint, 1, _scanBdProperty.BlankUnitNumPerScan - 1, _scanBdProperty.CtrlEndPoint, ref isValid2);
                SetParametesValid(SBCapNameType.CtrlEndPoint, numericUpDown_ctrlEndPoint, isValid2);

                {
                    if (_scanBdProperty.StandardLedModuleProp.DecType == DecodeType.DecType20194 || _scanBdProperty.StandardLedModuleProp.DecType == DecodeType.DecType20195)
                    {
                        // Same fine-tune bounds as in InitLinkBlankControl, recomputed with the
                        // new blank count.
                        this.label_ctrlEndPointMax1.Text = "(0~" + (_scanBdProperty.BlankUnitNumPerScan * _scanBdProperty.DclkUnitCycle - _scanBdProperty.CtrlEndPoint * _scanBdProperty.DclkUnitCycle).ToString() + ")";
                        this.label_lineCPCount501.Text = "(0~" + (_scanBdProperty.CtrlEndPoint * _scanBdProperty.DclkUnitCycle + _scanBdProperty.TinyAfterglowMoment - _scanBdProperty.RowChangePoint * _scanBdProperty.DclkUnitCycle).ToString() + ")";
                        bool isValid3 = false;
                        SetValidateControl(numericUpDown_ctrlEndPoint1, 0, _scanBdProperty.BlankUnitNumPerScan * _scanBdProperty.DclkUnitCycle - _scanBdProperty.CtrlEndPoint * _scanBdProperty.DclkUnitCycle, _scanBdProperty.TinyAfterglowMoment, ref isValid3);
                        SetParametesValid(SBCapNameType.CtrlEndPoint, numericUpDown_ctrlEndPoint1, isValid3);

                        // Reuses isValid3 from the afterglow check; SetValidateControl resets it
                        // to true first.
                        SetValidateControl(numericUpDown_lineOccation1, 0, _scanBdProperty.CtrlEndPoint * _scanBdProperty.DclkUnitCycle + _scanBdProperty.TinyAfterglowMoment - _scanBdProperty.RowChangePoint * _scanBdProperty.DclkUnitCycle, _scanBdProperty.TinyLineFeedMoment, ref isValid3);
                        SetParametesValid(SBCapNameType.RowChangePoint, numericUpDown_lineOccation1, isValid3);
                    }
                }
            }
        }

        /// <summary>
        /// Stores the row change, keeps it non-negative and revalidates the controls whose ranges
        /// depend on it.
        /// </summary>
        private void SaveRowChangePoint()
        {            
            if (_scanBdProperty == null)
            {
                return;
            }

            _scanBdProperty.RowChangePoint = (int)this.numericUpDown_lineOccation.Value;

            // A negative value is stored as 0 in both the property and the control.
            if (_scanBdProperty.RowChangePoint < 0)
            {
                this.numericUpDown_lineOccation.Value = 0;
                _scanBdProperty.RowChangePoint = 0;
            }

            // For 2013 the afterglow-end minimum is tline1t2 plus the row change, so that range
            // must be recomputed.
            if (_scanBdProperty.StandardLedModuleProp.DecType == DecodeType.DecType2013)
            {

                SetCtrEndPointRange();

            }
            else
            {
                if (_scanBdProperty.StandardLedModuleProp.DecType == DecodeType.DecType9739)
                {
                    return;
                }

                bool isValid = false;
                // The row change must stay below the afterglow end; a larger value widens the
                // control's range and turns it red.
                SetValidateControl(numericUpDown_lineOccation, 0, _scanBdProperty.CtrlEndPoint - 1, _scanBdProperty.RowChangePoint, ref isValid);
                SetParametesValid(SBCapNameType.RowChangePoint, numericUpDown_lineOccation, isValid);

                if (_scanBdProperty.StandardLedModuleProp.DecType == DecodeType.DecType20194 || _scanBdProperty.StandardLedModuleProp.DecType == DecodeType.DecType20195)
                {
                    // The row fine-tune bound shrinks as the row change grows: end 7, row 5, cycle
                    // 5 and fine-tune 0 give 35 - 25 = 10.
                    this.label_lineCPCount501.Text = "(0~" + (_scanBdProperty.CtrlEndPoint * _scanBdProperty.DclkUnitCycle + _scanBdProperty.TinyAfterglowMoment - _scanBdProperty.RowChangePoint * _scanBdProperty.DclkUnitCycle).ToString() + ")";
                    bool isValid3 = false;
                    SetValidateControl(numericUpDown_lineOccation1, 0, _scanBdProperty.CtrlEndPoint * _scanBdProperty.DclkUnitCycle + _scanBdProperty.TinyAfterglowMoment - _scanBdProperty.RowChangePoint * _scanBdProperty.DclkUnitCycle, _scanBdProperty.TinyLineFeedMoment, ref isValid3);
                    SetParametesValid(SBCapNameType.RowChangePoint, numericUpDown_lineOccation1, isValid3);

                }
            }
        }

        /// <summary>
        /// Stores the afterglow end and revalidates the row-change control and the fine-tune
        /// controls, whose bounds depend on it.
        /// </summary>
        private void SaveCtrlEndPoint()
        {
            if (_scanBdProperty == null)
            {
                return;
            }

            _scanBdProperty.CtrlEndPoint = (int)this.numericUpDown_ctrlEndPoint.Value;

            // For 2013 both the afterglow-end range and the row-change range (end minus tline1t2)
            // are recomputed.
            if (_scanBdProperty.StandardLedModuleProp.DecType == DecodeType.DecType2013)
            {
                SetCtrEndPointRange();
                SetLineMomentRange();
            }
            else
            {
                if (_scanBdProperty.StandardLedModuleProp.DecType == DecodeType.DecType9739)
                {
                    return;
                }

                // The row change may go up to one below the new afterglow end.
                this.label_lineOccation36.Text = "(0~" + (_scanBdProperty.CtrlEndPoint - 1).ToString() + ")";
                bool isValid = false;
                SetValidateControl(numericUpDown_ctrlEndPoint, 1, _scanBdProperty.BlankUnitNumPerScan - 1, _scanBdProperty.CtrlEndPoint, ref isValid);
                SetParametesValid(SBCapNameType.CtrlEndPoint, numericUpDown_ctrlEndPoint, isValid);

                // The stored row change is checked again because a smaller afterglow end can leave
                // it out of range.
                SetValidateControl(numericUpDown_lineOccation, 0, _scanBdProperty.CtrlEndPoint - 1, _scanBdProperty.RowChangePoint, ref isValid);
                SetParametesValid(SBCapNameType.RowChangePoint, numericUpDown_lineOccation, isValid);

                {
                    if (_scanBdProperty.StandardLedModuleProp.DecType == DecodeType.DecType20194 || _scanBdProperty.StandardLedModuleProp.DecType == DecodeType.DecType20195)
                    {
                        this.label_ctrlEndPointMax1.Text = "(0~" + (_scanBdProperty.BlankUnitNumPerScan * _scanBdProperty.DclkUnitCycle - _scanBdProperty.CtrlEndPoint * _scanBdProperty.DclkUnitCycle).ToString() + ")";
                        this.label_lineCPCount501.Text = "(0~" + (_scanBdProperty.CtrlEndPoint * _scanBdProperty.DclkUnitCycle + _scanBdProperty.TinyAfterglowMoment - _scanBdProperty.RowChangePoint * _scanBdProperty.DclkUnitCycle).ToString() + ")";
                        bool isValid3 = false;
                        SetValidateControl(numericUpDown_ctrlEndPoint1, 0, _scanBdProperty.BlankUnitNumPerScan * _scanBdProperty.DclkUnitCycle - _scanBdProperty.CtrlEndPoint * _scanBdProperty.DclkUnitCycle, _scanBdProperty.TinyAfterglowMoment, ref isValid3);
                        SetParametesValid(SBCapNameType.CtrlEndPoint, numericUpDown_ctrlEndPoint1, isValid3);

                        SetValidateControl(numericUpDown_lineOccation1, 0, _scanBdProperty.CtrlEndPoint * _scanBdProperty.DclkUnitCycle + _scanBdProperty.TinyAfterglowMoment - _scanBdProperty.RowChangePoint * _scanBdProperty.DclkUnitCycle, _scanBdProperty.TinyLineFeedMoment, ref isValid3);
                        SetParametesValid(SBCapNameType.RowChangePoint, numericUpDown_lineOccation1, isValid3);

                    }
                }
            }
        }

        /// <summary>
        /// Sets the 2013 blank-count range to tline1t2..300 and stores whatever value the control
        /// ends up with.
        /// </summary>
        private void SetLineBlankValueRange()
        {
            //范围设置
            int XMIN = 300;
            // Same tline1t2 formula as InitialLineMomentRange; the 300 above is passed as the
            // maximum and this value as the minimum.
            int XMAX = (1024 + (2 * _scanBdProperty.DclkUnitCycle + _scanBdProperty.LineScanTime + 2) * 8) / 8 / _scanBdProperty.DclkUnitCycle;
            int tline1t2 = XMAX;
            int YMIN = tline1t2;
            bool isValid = false;
            // If tline1t2 is above 300, SetControlValueRange lowers the minimum to 300, leaving a
            // single allowed value.
            SetControlValueRange(numericUpDown_lineBlank, YMIN, XMIN, _scanBdProperty.BlankUnitNumPerScan, ref isValid);
            SetParametesValid(SBCapNameType.LineBlankCount, numericUpDown_lineBlank, isValid);
            // Changing Minimum or Maximum makes the NumericUpDown pull its Value into range, so
            // reading it back stores the clamped count.
            _scanBdProperty.BlankUnitNumPerScan = (int)numericUpDown_lineBlank.Value;
            label_blankTimeUnit.Text = "(=" + (_scanBdProperty.DclkUnitCycle * (int)numericUpDown_lineBlank.Value * 8 / 1000f).ToString("f2") + "us)";
        }

        /// <summary>
        /// Sets the 2013 afterglow-end range: at least tline1t2 plus the row change, at most blank
        /// - 1.
        /// </summary>
        private void SetCtrEndPointRange()
        {
            //范围设置
            //根据计算公式，求的对应的值即为场控制值，不需要放在behavior层，但是最小值应该由外部给定，否则控件显示会有问题，最大值不做限制。
            //(1024 + (2 x t_clk + tdelay + 2) x 8)/ 8/tclk + teed 
            int XMIN = (1024 + (2 * _scanBdProperty.DclkUnitCycle + _scanBdProperty.LineScanTime + 2) * 8) / 8 / _scanBdProperty.DclkUnitCycle;
            int tline1t2 = XMIN;
            int YMAX = _scanBdProperty.BlankUnitNumPerScan - 1;
            // Example: tline1t2 28 and row change 5 give a minimum of 33; with a blank count of 40
            // the maximum is 39.
            int YMIN = tline1t2 + _scanBdProperty.RowChangePoint;//根据tline1t2继续添加换行行时刻，
            bool isValid = false;
            // A stored value outside 33..39 in that example widens the range to include it and is
            // shown in red rather than being moved.
            SetValidateControl(numericUpDown_ctrlEndPoint, YMIN, YMAX, _scanBdProperty.CtrlEndPoint, ref isValid);
            SetParametesValid(SBCapNameType.CtrlEndPoint, numericUpDown_ctrlEndPoint, isValid);
            this.label_ctrlEndPointMax.Text = "(" + numericUpDown_ctrlEndPoint.Minimum.ToString() + "~" + numericUpDown_ctrlEndPoint.Maximum.ToString().ToString() + ")";
        }
     
        /// <summary>
        /// Sets the 2013 row-change range 0..end - tline1t2 and shows the stored row change.
        /// </summary>
        private void SetLineMomentRange()
        {
            //范围设置
            int XMIN = 0;
            int XMAX = (1024 + (2 * _scanBdProperty.DclkUnitCycle + _scanBdProperty.LineScanTime + 2) * 8) / 8 / _scanBdProperty.DclkUnitCycle;
            int tline1t2 = XMAX;
            // Example: end 40 and tline1t2 28 allow row changes up to 12; an end below tline1t2
            // gives a negative bound, which SetControlValueRange turns into 0.
            int YMAX = _scanBdProperty.CtrlEndPoint - tline1t2;
            bool isValid = false;
            SetControlValueRange(numericUpDown_lineOccation, XMIN, YMAX, _scanBdProperty.RowChangePoint, ref isValid);
            // Assigning a value outside the new range makes the NumericUpDown throw;
            // InitialLineMomentRange checks the range before assigning.
            numericUpDown_lineOccation.Value = _scanBdProperty.RowChangePoint;
            this.label_lineOccation36.Text = "(" + numericUpDown_lineOccation.Minimum.ToString() + "~" + numericUpDown_lineOccation.Maximum.ToString().ToString() + ")";
        }  


        /// <summary>
        /// 自定义非法输入校正。
        /// </summary>
        /// <param name="ctrl"></param>
        /// <param name="minValue"></param>
        /// <param name="maxValue"></param>
        /// <param name="realValue"></param>
        /// <param name="isValidate"></param>
        private void SetControlValueRange(System.Windows.Forms.Control ctrl, int minValue, int maxValue, int realValue, ref bool isValidate)
        {
            // Sets only the range: negative bounds become 0 and a minimum above the maximum is
            // lowered to it. Value is not assigned here; the NumericUpDown pulls it into the new
            // range on its own. isValidate is set to true.
            isValidate = true;

            if (ctrl is NumericUpDown)
            {
                bool isINValid = false;
                NumericUpDown control = (NumericUpDown)ctrl;
                #region 自定义设置

                // Example: bounds -3..12 become 0..12, and 20..12 become 12..12.
                if (minValue < 0)
                {//最小值不用比0小，不然会影响后续setProperty下取其它值保持对齐。
                    minValue = 0;
                }
                if (maxValue < 0)
                {
                    maxValue = 0;
                }

                if (minValue > maxValue)
                {//保证Min和Max是有意义的
                    minValue = maxValue;
                }
                #endregion

                // Maximum is set before Minimum; a new maximum below the current minimum makes the
                // NumericUpDown lower its minimum, which the next line then sets.
                control.Maximum = maxValue;
                control.Minimum = minValue;
                control.ForeColor = System.Drawing.Color.Black;
            }
        }
                
        /// <summary>
        /// 保存低灰补偿
        /// </summary>
        private void SaveLowGrayCompensation()
        {
            // Stores the compensation value and revalidates it against 0..32.
            if (_scanBdProperty == null)
            {
                return;
            }

            _scanBdProperty.LowGrayCompensation = (byte)numericUpDown_lowGrayCompensation.Value;

            bool isValid = false;
            // The control's own range is replaced by 0..32 here, whatever the designer set.
            SetValidateControl(numericUpDown_lowGrayCompensation, 0, 32, _scanBdProperty.LowGrayCompensation, ref isValid);
            SetParametesValid(SBCapNameType.LowGrayCompensation, numericUpDown_lowGrayCompensation, isValid);
        }

        /// <summary>
        /// Loads realValue into a NumericUpDown and reports whether it lies within min..max. An
        /// out-of-range value is not changed: only one bound is widened to include it, the other
        /// keeps its previous setting, the control turns red and isValidate is false. Other control
        /// types are left alone and report true.
        /// </summary>
        private void SetValidateControl(System.Windows.Forms.Control ctrl, int minValue, int maxValue, int realValue, ref bool isValidate)
        {
            isValidate = true;

            if (ctrl is NumericUpDown)
            {
                bool bValid = false;
                NumericUpDown control = (NumericUpDown)ctrl;
                // Example: range 1..9 with a value of 12 sets Maximum to 12 and shows 12 in red; a
                // value of 0 instead lowers Minimum to 0.
                if (realValue > maxValue)
                {
                    control.Maximum = realValue;
                    bValid = true;
                }
                else if (realValue < minValue)
                {
                    control.Minimum = realValue;
                    bValid = true;
                }
                else
                {
                    control.Maximum = maxValue;
                    control.Minimum = minValue;                   
                }

                if (bValid)
                {
                    control.ForeColor = System.Drawing.Color.Red;
                    isValidate = false;
                }
                else
                {
                    control.ForeColor = System.Drawing.Color.Black;                  
                }
                // Assigning Value raises ValueChanged when it differs, so the control's Save
                // handler runs and writes the value back into ScanBoardProperty.
                control.Value = realValue;
            }
        }

        #endregion

        #endregion

        private void comboBox_GrayScale_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
           
        }

        /// <summary>
        /// Text changes in the read-only field-count box, set by SelectedDisplayPartNumber, save
        /// the count and recompute the capability.
        /// </summary>
        private void textBox_staticPartNum_TextChanged(object sender, EventArgs e)
        {
            this.SavePatrNumPerRef();
            this.UpdateCapability();
        }

        /// <summary>
        /// Same save-then-recalculate sequence as comboBox_RefreshRate_SelectedIndexChanged.
        /// </summary>
        private void comboBox_RefreshRate_SelectedIndexChanged_1(object sender, EventArgs e)
        {
            this.SaveRefreshRate();
            this.UpdateCapability();
        }

        /// <summary>
        /// Saves the afterglow fine-tune before UpdateCapability reads it.
        /// </summary>
        private void numericUpDown_ctrlEndPoint1_ValueChanged(object sender, EventArgs e)
        {
            this.SaveCtrlEndPoint1();
            this.UpdateCapability();
        }

        /// <summary>
        /// Saves the row fine-tune before UpdateCapability reads it.
        /// </summary>
        private void numericUpDown_lineOccation1_ValueChanged(object sender, EventArgs e)
        {
            this.SaveRowChangePoint1();
            this.UpdateCapability();         

        }

        /// <summary>
        /// Stores the afterglow fine-tune and, for the 2019-4 and 2019-5 decode types, revalidates
        /// it together with the row fine-tune, whose bound grows with it.
        /// </summary>
        private void SaveCtrlEndPoint1()
        {
            if (_scanBdProperty == null)
            {
                return;
            }

            // The row fine-tune bound includes this value: end 7, row 5, cycle 5 and a fine-tune
            // of 3 allow row fine-tunes up to 35 + 3 - 25 = 13.
            _scanBdProperty.TinyAfterglowMoment = (int)this.numericUpDown_ctrlEndPoint1.Value;

            {
                if (_scanBdProperty.StandardLedModuleProp.DecType == DecodeType.DecType20194 || _scanBdProperty.StandardLedModuleProp.DecType == DecodeType.DecType20195)
                {
                    // The label is updated before the revalidation, using the newly stored value.
                    this.label_lineCPCount501.Text = "(0~" + (_scanBdProperty.CtrlEndPoint * _scanBdProperty.DclkUnitCycle + _scanBdProperty.TinyAfterglowMoment - _scanBdProperty.RowChangePoint * _scanBdProperty.DclkUnitCycle).ToString() + ")";
                    bool isValid3 = false;
                    SetValidateControl(numericUpDown_ctrlEndPoint1, 0, _scanBdProperty.BlankUnitNumPerScan * _scanBdProperty.DclkUnitCycle - _scanBdProperty.CtrlEndPoint * _scanBdProperty.DclkUnitCycle, _scanBdProperty.TinyAfterglowMoment, ref isValid3);
                    SetParametesValid(SBCapNameType.CtrlEndPoint, numericUpDown_ctrlEndPoint1, isValid3);

                    SetValidateControl(numericUpDown_lineOccation1, 0, _scanBdProperty.CtrlEndPoint * _scanBdProperty.DclkUnitCycle + _scanBdProperty.TinyAfterglowMoment - _scanBdProperty.RowChangePoint * _scanBdProperty.DclkUnitCycle, _scanBdProperty.TinyLineFeedMoment, ref isValid3);
                    SetParametesValid(SBCapNameType.RowChangePoint, numericUpDown_lineOccation1, isValid3);

                }
            }
        }

        /// <summary>
        /// Stores the row fine-tune and, for the 2019-4 and 2019-5 decode types, checks it against
        /// 0..end * cycle + afterglow fine-tune - row * cycle.
        /// </summary>
        private void SaveRowChangePoint1()
        {
            if (_scanBdProperty == null)
            {
                return;
            }

            // The guard below sets the row change, not the fine-tune, to 0 when it is negative.
            _scanBdProperty.TinyLineFeedMoment = (int)this.numericUpDown_lineOccation1.Value;

            if (_scanBdProperty.RowChangePoint < 0)
            {
                this.numericUpDown_lineOccation.Value = 0;
                _scanBdProperty.RowChangePoint = 0;
            }

            {
                bool isValid3 = false;

                if (_scanBdProperty.StandardLedModuleProp.DecType == DecodeType.DecType20194 || _scanBdProperty.StandardLedModuleProp.DecType == DecodeType.DecType20195)
                {
                    
                    // An out-of-range value widens the control's range and shows it in red, so
                    // reading the control back keeps the value the user entered.
                    SetValidateControl(numericUpDown_lineOccation1, 0, _scanBdProperty.CtrlEndPoint * _scanBdProperty.DclkUnitCycle + _scanBdProperty.TinyAfterglowMoment - _scanBdProperty.RowChangePoint * _scanBdProperty.DclkUnitCycle, _scanBdProperty.TinyLineFeedMoment, ref isValid3);
                    // Reads the value back from the control after validation.
                    _scanBdProperty.TinyLineFeedMoment = (int)numericUpDown_lineOccation1.Value;
                    SetParametesValid(SBCapNameType.RowChangePoint, numericUpDown_lineOccation1, isValid3);
                }
            }
        }

        /// <summary>
        /// 18bit模式显示灰度文本框，否则显示灰度复合框。
        /// </summary>
        public void Updata18BitModel()
        {
            // With 18-bit mode on, a read-only text box showing the depth plus 2 replaces the gray
            // combo; the text is then refreshed from the current depth.
            if (_scanBdProperty.Enable18BitModel)
            {
                numTextBox_GrayScale.Visible = true;
                comboBox_GrayScale.Visible = false;
            }
            else
            {
                numTextBox_GrayScale.Visible = false;
                comboBox_GrayScale.Visible = true;
            }
            UpdateGrayBit();
        }
        /// <summary>
        /// Needs ScanBdProperty; with none set the text box keeps its old text.
        /// </summary>
        private void UpdateGrayBit()
        {
            if (_scanBdProperty == null)
            {
                return;
            }            
            string gray = GrayScaleToString();
            this.numTextBox_GrayScale.Text = gray;
        }

        /// <summary>
        /// 将灰度字符串输出到用户界面
        /// </summary>
        /// <returns></returns>
        private string GrayScaleToString()
        {
            //保存语言控件
            string sTemp1 = String.Empty;
            // Builds the depth text with a localized suffix, falling back to the built-in Chinese
            // suffix when the language table has no entry.
            if (CustomTransform.GetLanguageString("BitsOfGray", _hsTable, out sTemp1) == false)
            {
                sTemp1 = "位灰度";
            }

            //灰度字符串处理
            string grayScaleCount = String.Empty;
            int tempGray = _scanBdProperty.GrayDepth;
            // 18-bit mode adds 2 to the stored depth, e.g. a depth of 16 is shown as 18 plus the
            // suffix.
            if (_scanBdProperty.Enable18BitModel)
            {
                tempGray += 2;
            }
            grayScaleCount = tempGray.ToString();
            grayScaleCount += sTemp1;
			return grayScaleCount;
        }
        /// <summary>
        /// Recalculates after the dependent 2013 ranges have been updated.
        /// </summary>
        private void numericUpDown_TDelayNum_ValueChanged(object sender, EventArgs e)
        {
            SaveLineScanTime();

            this.UpdateCapability();
        }

        /// <summary>
        /// The order matters: the blank range depends on the line-scan time, the afterglow-end
        /// range on the new blank count, and the row range on the afterglow end, and each step's
        /// control change stores its value before the next step reads it.
        /// </summary>
        private void SaveLineScanTime()
        {
            _scanBdProperty.LineScanTime = (int)numericUpDown_TDelayNum.Value;
            // Writes the clamped blank count into the property, which SetCtrEndPointRange then
            // reads.
            SetLineBlankValueRange();
            SetCtrEndPointRange();
            SetLineMomentRange();
        }

        /// <summary>
        /// Writes the checkbox state straight into the property, with no _bInitControl check, so
        /// changes made by InitControl are written too.
        /// </summary>
        private void checkBox_ShadowEliminationEnhancedEnable_CheckedChanged(object sender, EventArgs e)
        {
            _scanBdProperty.ShadowEliminationEnhancedEnable = checkBox_ShadowEliminationEnhancedEnable.Checked;
        }

        /// <summary>
        /// Writes the level straight into the property; the control limits it to 0..7.
        /// </summary>
        private void numericUpDown_ShadowEliminationPotentialLevel_ValueChanged(object sender, EventArgs e)
        {
            _scanBdProperty.ShadowEliminationPotentialLevel = (byte)numericUpDown_ShadowEliminationPotentialLevel.Value;
        }

		/// <summary>
		/// Saves before recalculating so UpdateCapability sees the new RefNumPerVs.
		/// </summary>
		private void comboBox_RefreshRate_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.SaveRefreshRate();
            this.UpdateCapability();
        }

        /// <summary>
        /// Writes the gray method first, then reselects the field count and rebuilds the gray list
        /// keeping the old choice.
        /// </summary>
        private void comboBox_grayRealType_SelectedIndexChanged_1(object sender, EventArgs e)
        {
            Debug.WriteLine("comboBox_grayRealType_SelectedIndexChanged_");
            this.SaveGrayRealizeType();
            this.UpdatePatrNumPerRef();
            this.InitGrayControl(_scanBdProperty.GrayRealize, true);
        }
        private void comboBox_Occupy_TextChanged_1(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// The nine-seven-three-nine panel controls write straight into the property and ignore
        /// changes while no property is set.
        /// </summary>
        private void numericUpDown_LineBlankVoltage_ValueChanged(object sender, EventArgs e)
        {
            if (_scanBdProperty == null)
            {
                return;
            }
            _scanBdProperty.LineBlankVoltage = (byte)numericUpDown_LineBlankVoltage.Value;
        }

        /// <summary>
        /// Range 0..31 comes from the designer.
        /// </summary>
        private void numericUpDown_StartScan1_ValueChanged(object sender, EventArgs e)
        {
            if (_scanBdProperty == null)
            {
                return;
            }
            _scanBdProperty.StartScan1 = (byte)numericUpDown_StartScan1.Value;
        }

        /// <summary>
        /// Range 0..31 comes from the designer, with 31 as the initial value.
        /// </summary>
        private void numericUpDown_StartScan2_ValueChanged(object sender, EventArgs e)
        {
            if (_scanBdProperty == null)
            {
                return;
            }
            _scanBdProperty.StartScan2 = (byte)numericUpDown_StartScan2.Value;
        }

        private void comboBox_GrayScale_MouseHover(object sender, EventArgs e)
        {
        }

        //保存灰度
        private void comboBox_GrayScale_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SelectedValue is null while the DataSource is being rebuilt; returning avoids the
            // cast in SaveGrayScale.
            if (comboBox_GrayScale.SelectedValue == null)
            return;
            if (_bInitControl == true)
            {
                return;
            }

            bool ISMath = true;

            if (!ISMath)
            {
                return;
            } 
          
            // Stores the mode and depth first, because the HighLevel field count below is computed
            // from them.
            SaveGrayScale();

            // For HighLevel this can change SubFields through the ref parameter and the read-only
            // text box.
            SelectedDisplayPartNumber(_scanBdProperty.GrayRealize, _scanBdProperty.GrayMode, _scanBdProperty.GrayDepth, ref _scanBdProperty.SubFields);
            OnGrayScaleEvent();

            this.UpdateCapability();
        }  

        /// <summary>
        /// Fills the list SaveGrayRealizeType rebuilds the field-count combo from; it holds the
        /// same counts InitPartNumPerRef adds.
        /// </summary>
        private void UC_Capability_DriverChipCS2017_Load(object sender, EventArgs e)
        {
            //场数
            this._origialPatrNumPerRefList.Add(16);
            this._origialPatrNumPerRefList.Add(20);
            this._origialPatrNumPerRefList.Add(24);
            this._origialPatrNumPerRefList.Add(28);
            this._origialPatrNumPerRefList.Add(32);
            this._origialPatrNumPerRefList.Add(36);
            this._origialPatrNumPerRefList.Add(40);
            this._origialPatrNumPerRefList.Add(44);
            this._origialPatrNumPerRefList.Add(48);
            this._origialPatrNumPerRefList.Add(52);
            this._origialPatrNumPerRefList.Add(56);
            this._origialPatrNumPerRefList.Add(64);
            this._origialPatrNumPerRefList.Add(80);
            this._origialPatrNumPerRefList.Add(128);
            this._origialPatrNumPerRefList.Add(160);
        }

        private void label_blankTimeUnit_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Pairs a gray method with its display text; equality looks only at the gray method, so
        /// two instances with different text are equal.
        /// </summary>
        private class GrayRealizeDisplay
        {
            private GrayRealizeType _grayRealizeType;
            private string _displayName = "";

            public GrayRealizeType GrayRealizeType
            {
                get
                {
                    return _grayRealizeType;
                }
                set
                {
                    _grayRealizeType = value;
                }
            }

            public string DisplayName
            {
                get
                {
                    return _displayName;
                }
                set
                {
                    _displayName = value;
                }
            }

            public GrayRealizeDisplay(GrayRealizeType realizeType, string displayName)
            {
                _grayRealizeType = realizeType;
                _displayName = displayName;
            }

            /// <summary>
            /// Any object that is not a GrayRealizeDisplay, including null, compares unequal.
            /// </summary>
            public override bool Equals(object obj)
            {
                if (!(obj is GrayRealizeDisplay))
                {
                    return false;
                }
                GrayRealizeDisplay other = (GrayRealizeDisplay)obj;
                if (other.GrayRealizeType == GrayRealizeType)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// Pairs a low-gray query mode with its display text; equality looks only at the mode.
        /// </summary>
        private class LowGrayQueryDisplay
        {
            private LowGrayQueryMode _lowGrayQuery;
            private string _displayName = "";

            public LowGrayQueryMode LowGrayQuery
            {
                get
                {
                    return _lowGrayQuery;
                }
                set
                {
                    _lowGrayQuery = value;
                }
            }

            public string DisplayName
            {
                get
                {
                    return _displayName;
                }
                set
                {
                    _displayName = value;
                }
            }

            public LowGrayQueryDisplay(LowGrayQueryMode lowGrayQuery, string displayName)
            {
                _lowGrayQuery = lowGrayQuery;
                _displayName = displayName;
            }

            public override bool Equals(object obj)
            {
                if (!(obj is LowGrayQueryDisplay))
                {
                    return false;
                }
                LowGrayQueryDisplay other = (LowGrayQueryDisplay)obj;
                if (other.LowGrayQuery == LowGrayQuery)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// Value of each gray combo entry: a gray mode and bit depth that raise property-change
        /// notifications through NotificationObject when set.
        /// </summary>
        internal class GrayLightScale : NotificationObject
        {
            private GrayModeType _grayMode = GrayModeType.HR;
            private byte _grayBit = 8;

            public GrayModeType GrayMode
            {
                get
                {
                    return _grayMode;
                }
                // Setting a property raises the change notification even when the new value equals
                // the old one.
                set
                {
                    _grayMode = value;
                    NotifyPropertyChanged("GrayMode");
                }
            }

            public byte GrayBit
            {
                get
                {
                    return _grayBit;
                }
                set
                {
                    _grayBit = value;
                    NotifyPropertyChanged("GrayBit");
                }
            }

            public GrayLightScale(GrayModeType grayMode, byte grayBit)
            {
                _grayMode = grayMode;
                _grayBit = grayBit;
            }

            /// <summary>
            /// Two scales are equal when both mode and bit depth match; InitGrayControl uses this
            /// to find the previous choice, and UpdateGrayConrol relies on it to match a newly
            /// built scale to a list entry.
            /// </summary>
            public override bool Equals(object obj)
            {
                if (!(obj is GrayLightScale))
                {
                    return false;
                }
                GrayLightScale other = (GrayLightScale)obj;
                if (other.GrayMode == GrayMode && other.GrayBit == GrayBit)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }
    }
}
