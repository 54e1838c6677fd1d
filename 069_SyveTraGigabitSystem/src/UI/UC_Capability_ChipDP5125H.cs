/*
 * Lets a user edit the DP5125H scan-board settings (DCLK clock, phase and duty, refresh rate,
 * subfields per refresh, gray levels, gray realize type, low-gray compensation) and see the
 * resulting capability. Assigning ScanBdProperty or SenderProperty runs UpdateParameters, which
 * first fills the drop-down lists and then selects the stored values in them. Each control's
 * change handler writes its value back into _scanBdProperty through a Save method and then calls
 * UpdateCapability. UpdateCapability recomputes the capability, raises CapValueChanged and shows
 * brightness efficiency and minimum OE. The _isSetNewItem flag stops the subfield handler from
 * saving while that list is being rebuilt, and the static stc_ShiftClockUnitCycle table maps each
 * DCLK MHz text to its unit-cycle count.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ChipDataClass;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.Files;
using SyveTra.GigabitSystem.UI.NewChip;
using Nova.Control;
using Nova.Windows.Forms;


namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 5125芯片性能参数界面类
    /// </summary>
    [System.ComponentModel.Composition.Export(typeof(UC_Capability_Base))]
    public partial class UC_Capability_ChipDP5125H : UC_Capability_Base, ICapabilityUserControl
    {

        #region  成员变量

        /// <summary>
        /// 芯片相关信息
        /// </summary>
        private ChipDP5125HInfo _chipInfo = null;
        /// <summary>
        /// 灰度级数下拉框的提示
        /// </summary>
        private System.Windows.Forms.ToolTip toolTip;
        /// <summary>
        /// 低灰查询模式
        /// </summary>
        private LowGrayQueryMode _lowGrayQueryMode;
        /// <summary>
        /// 是否正在重新填充子场数下拉框
        /// </summary>
        private bool _isSetNewItem;
        /// <summary>
        /// 刷新倍率
        /// </summary>
        int REFRESH_MULTIPLY = 4;
        /// <summary>
        /// 物理行子场数，与刷新倍率一致
        /// </summary>
        int SUBFILES_FIRST = 32;
        /// <summary>
        /// 灰度模式
        /// </summary>
        GrayModeType _grayMode = GrayModeType.EMBAddGray;
        /// <summary>
        /// 灰度级数
        /// </summary>
        byte _grayBits = 8;
        /// <summary>
        /// 灰度实现方式
        /// </summary>
        GrayRealizeType _grayRealizeType = GrayRealizeType.STC_Normal;

        /// <summary>
        /// Subfield count last saved by SavePatrNumPerRef. InitGrayControl reads it to narrow the
        /// gray-bit range, so the gray list depends on the subfield choice made before it.
        /// </summary>
        private int _partNumPreRef = 16;
        /// <summary>
        /// 下来框的数据值
        /// </summary>
        private System.Windows.Forms.BindingSource _grayScaleDs = new System.Windows.Forms.BindingSource();
        /// <summary>
        /// 原始的子场数列表
        /// </summary>
        private List<int> _origialPatrNumPerRefList = new List<int>();
        /// <summary>
        ///  spi下，下排模式8分频，根据调整图片大小的设置，把子场数做了修改，用于记录可设置的值。
        /// </summary>
        private List<int> _newPatrNumPerRefList = new List<int>();

        #endregion
        #region 构造函数

        /// <summary>
        /// 构造函数
        /// </summary>
        public UC_Capability_ChipDP5125H()
        {
            // InitOrig must run before anything reads _origialPatrNumPerRefList, because
            // CheckDataIsOk and SaveGrayRealizeType build the subfield combo from that list.
            InitializeComponent();
            InitOrig();
            this.ChipType = new ChipType(ChipType.Chip_DP5125H);
            _chipInfo = new ChipDP5125HInfo();
            // _hsTable and _hsProtocalTable are not assigned in this class, so the child control
            // gets whatever language tables exist at construction time.
            uC_CapabilityDecode1.UpdateLanguage(_hsTable, _hsProtocalTable);
            this.uC_CapabilityDecode1.IsPWMChip = _chipInfo.IsPWMChip;

            // Any edit made in the decode child control recomputes this control's capability
            // through OnDecodeValueChanged.
            this.uC_CapabilityDecode1.DecodeValueChanged = OnDecodeValueChanged;

            this.DoubleBuffered = true;//是否双缓存 
        }

        /// <summary>
        /// Builds the full subfield list used for the non-SPI cases. CheckDataIsOk filters it down
        /// to the entries the current clock and scan settings allow.
        /// </summary>
        private void InitOrig()
        {
            _origialPatrNumPerRefList.Add(16);
            _origialPatrNumPerRefList.Add(20);
            _origialPatrNumPerRefList.Add(24);
            _origialPatrNumPerRefList.Add(28);
            _origialPatrNumPerRefList.Add(32);
            _origialPatrNumPerRefList.Add(36);
            _origialPatrNumPerRefList.Add(40);
            _origialPatrNumPerRefList.Add(44);
            _origialPatrNumPerRefList.Add(48);
            _origialPatrNumPerRefList.Add(52);
            _origialPatrNumPerRefList.Add(56);
            _origialPatrNumPerRefList.Add(64);
            _origialPatrNumPerRefList.Add(80);
            _origialPatrNumPerRefList.Add(128);
            _origialPatrNumPerRefList.Add(160);
        }

        /// <summary>
        /// Callback from the decode child control; it recomputes the capability so the shown
        /// results stay in step with the child's edits.
        /// </summary>
        void OnDecodeValueChanged()
        {
            UpdateCapability();
        }
        #endregion

        #region 属性

        /// <summary>
        /// 获得所有参数是否合法
        /// </summary>
        public bool IsParametersValidate
        {
            // Valid only when both the values checked in this control and the decode child's own
            // values pass.
            get { return IsAllParasValid() && uC_CapabilityDecode1.IsParametersValidate; }
        }

        /// <summary>
        /// 与界面相关的扫描板未打包的性能类对象
        /// </summary>
        public IScanBoardNewCapability ScanBdCapability
        {
            get { return _chipInfo.ScanBdCap; }
        }
        /// <summary>
        /// 用于界面上操作的_sanBdCapability
        /// </summary>
        private ChipDP5125HScannerCapability _scanBdCapability
        {
            // The same capability object as ScanBdCapability, cast to the DP5125H type so
            // UpdateCapability can read the success flag returned by its UpdateParameters.
            get { return (ChipDP5125HScannerCapability)_chipInfo.ScanBdCap; }
        }
        /// <summary>
        /// 亮度校正用
        /// </summary>
        public ScanBoardProperty ScanBdProperty
        {
            // Assigning the property fills and selects every control and computes the capability.
            // If SenderProperty is still unset, both calls return without doing anything.
            set
            {
                _scanBdProperty = value;
                if (value.ChipPropey == null)
                {
                    // A property without chip-specific data gets an empty DP5125H extension before
                    // the decode child control reads it.
                    _scanBdProperty.ChipPropey = new ChipDP5125HRGBVExtendProperty();
                }
                uC_CapabilityDecode1.ScanBdProperty = _scanBdProperty;
                this.UpdateParameters();
                this.UpdateCapability();
            }
        }
        /// <summary>
        /// Stores the clock and phase values. UpdateShiftClock uses the clock when the stored unit
        /// cycle has no entry in the MHz table.
        /// </summary>
        public ClockAndPhaseValue ClkAndPhase
        {
            set { _clkAndPhase = value; }
        }
        /// <summary>
        /// Like the ScanBdProperty setter, this refreshes the whole control, so whichever of the
        /// two is assigned second triggers the real fill.
        /// </summary>
        public SenderProperty SenderProperty
        {
            set
            {
                _senderProperty = value;
                this.UpdateParameters();
                this.UpdateCapability();
            }
        }
        #endregion

        #region 对外接口
        /// <summary>
        /// Raised by UpdateCapability after the first recomputation and again after the second one
        /// succeeds, so a listener can be called twice per update.
        /// </summary>
        public event EventHandler CapValueChanged;
        /// <summary>
        /// 更新类界面刷新的参数 RefreshRate gray 
        /// 灰度、子场数 DCLK moudel
        /// </summary>
        public void UpdateParameters()
        {
            // Both property objects are needed: the refresh-rate list multiplies by FieldRate and
            // the gray, clock and subfield lists read the scan-board values.
            if (_scanBdProperty == null || _senderProperty == null)
            {
                return;
            }
            //刷新频率
            InitRefreshRateControl(REFRESH_MULTIPLY);
            // selectedLast is false here, so the gray list is rebuilt without restoring a previous
            // choice; UpdateGrayConrol below selects the stored value instead.
            if (_scanBdProperty != null)
            {
                InitGrayControl(_scanBdProperty.GrayRealize, false);
                SUBFILES_FIRST = _scanBdProperty.SubFields;
                _grayRealizeType = _scanBdProperty.GrayRealize;
            }
            //数据时钟
            InitClockControl();
            // The phase list holds DclkUnitCycle entries, so it has to be built from the stored
            // unit cycle before UpdatePhaseControl selects the phase.
            InitPhaseControl();
            //每行子场数
            InitPartNumPerRef();

            // Filling the lists comes before the Update calls, because each Update call selects a
            // value inside a list that must already exist.
            InitGrayRealizeType();

            // The capability is computed before the controls are selected; each selection change
            // made below can raise handlers that save and recompute again.
            UpdateCapability();
            // Rebuilds _grayBits and _grayMode from the sum of SubFieldPart. UpdateGrayConrol then
            // replaces them with the stored GrayDepth and GrayMode.
            GetGrayBitsAndModeFromSubFiled();
            UpdateGrayConrol();
            UpdateLineBlank();
            UpdateRefreshRate();
            UpdateShiftClock();
            UpdatePhaseControl();
            UpdateDutyControl();
            UpdateLowGrayQueryMode();
            UpdateLowGrayCompensation();
            UpdateGrayRealizeType();
            UpdateBlankOptimization();
            uC_CapabilityDecode1.UpdateParameters();
        }


        /// <summary>
        /// Fills 200 refresh-rate choices, where item i is (i+1) × FieldRate × partNum. Example:
        /// FieldRate 60 and partNum 4 give 240, 480, … 48000. Because of this, the selected index
        /// plus one equals RefNumPerVs.
        /// </summary>
        private void InitRefreshRateControl(int partNum)
        {
            this.comboBox_RefreshRate.Items.Clear();
            if (_scanBdProperty != null && _senderProperty != null)
            {
                for (int i = 1; i <= 200; i++)
                {
                    comboBox_RefreshRate.Items.Add(i * _senderProperty.FieldRate * partNum);
                }
            }
        }
        /// <summary>
        /// 根据灰度实现方式和子场数填充灰度级数下拉框
        /// </summary>
        /// <param name="grayRealize"></param>
        /// <param name="selectedLast"></param>
        private void InitGrayControl(GrayRealizeType grayRealize, bool selectedLast)
        {

            // Keeps the current selection so it can be found again after the binding source is
            // refilled.
            object lastValue = comboBox_GrayScale.SelectedValue;
            _grayScaleDs.Clear();
            comboBox_GrayScale.DisplayMember = "Name";
            comboBox_GrayScale.ValueMember = "Data";
            // Default range is 12 to 16 bits, and STC_SPI lowers the top to 15. Subfield overrides
            // follow: STC_Normal with 24 gives 10–16; STC_SPI with 18 gives 10–12, with 30 gives
            // 11–12, and with 36 gives 10–15.
            int minBit = 12;
            int maxBit = 16;
            if (grayRealize == GrayRealizeType.STC_SPI)
            {
                maxBit = 15;
            }
            if (grayRealize == GrayRealizeType.STC_Normal)
            {
                if (_partNumPreRef == 24)
                {
                    minBit = 10;
                }
            }
            if (grayRealize == GrayRealizeType.STC_SPI)
            {
                if (_partNumPreRef == 18 || _partNumPreRef == 36)
                {
                    minBit = 10;
                }
            }

            if (grayRealize == GrayRealizeType.STC_SPI)
            {
                if (_partNumPreRef == 30)
                {
                    minBit = 11;
                }
            }

            // This check runs after the minBit checks, so SPI with 18 or 30 subfields also caps
            // the top at 12 bits.
            if (grayRealize == GrayRealizeType.STC_SPI)
            {
                if (_partNumPreRef == 18 || _partNumPreRef == 30)
                {
                    maxBit = 12;
                }
            }
            // Every item uses EMBAddGray mode. Its label comes from GetGrayScaleDisplayString, for
            // example 14 bits shows the mode name followed by 16384.
            for (int i = minBit; i <= maxBit; i++)
            {
                GrayLightScale gLScale = null;
                ComboBoxDataSet dataSet = null;
                gLScale = new GrayLightScale(GrayModeType.EMBAddGray, (byte)i);
                dataSet = new ComboBoxDataSet(GetGrayScaleDisplayString(gLScale.GrayMode, gLScale.GrayBit),
                    gLScale);
                _grayScaleDs.Add(dataSet);
            }

            this.comboBox_GrayScale.DataSource = _grayScaleDs;
            // When asked to restore, the old value is selected again if an item equal to it
            // exists. Otherwise the second-to-last item is chosen, which is the next-to-highest
            // bit count. With fewer than two items nothing is selected.
            if (lastValue != null && selectedLast == true)
            {
                int findIndex = -1;
                for (int i = 0; i < _grayScaleDs.Count; i++)
                {
                    if (((GrayLightScale)((ComboBoxDataSet)_grayScaleDs[i]).Data).Equals(lastValue))
                    {
                        findIndex = i;
                        break;
                    }
                }

                if (findIndex != -1)
                {
                    comboBox_GrayScale.SelectedValue = lastValue;
                    return;
                }
                else
                {
                    int itemcount = comboBox_GrayScale.Items.Count;
                    if (itemcount >= 2)
                    {
                        comboBox_GrayScale.SelectedIndex = itemcount - 2;
                    }
                    return;
                }


            }
        }

        /// <summary>
        /// Offers only STC_Normal and STC_SPI. The display names come from GrayRealizeName, indexed
        /// by the enum's integer value.
        /// </summary>
        private void InitGrayRealizeType()
        {
            comboBox_grayRealType.Items.Clear();
            comboBox_grayRealType.DisplayMember = "DisplayName";

            foreach (GrayRealizeType grayRealizeType in Enum.GetValues(typeof(GrayRealizeType)))
            {
                if (_scanBdProperty != null)
                {
                    if (grayRealizeType == GrayRealizeType.STC_Normal ||
                        grayRealizeType == GrayRealizeType.STC_SPI)
                    {
                        comboBox_grayRealType.Items.Add(new GrayRealizeDisplay(grayRealizeType,
                            GrayRealizeName[(int)grayRealizeType]));
                    }
                }
            }

            // Reads _scanBdProperty without a null check; UpdateParameters calls this only after
            // confirming the property is set.
            SetNumericUpDownControlValue(numericUpDown_lowGrayCompensation,
                        _scanBdProperty.LowGrayCompensation);
        }

        



    
        /// <summary>
        /// Builds the DCLK frequency list from unit cycles 32 down to 4 as 125 ÷ cycles MHz, shown
        /// with one decimal: 32 gives 3.9, 10 gives 12.5 and 5 gives 25.0.
        /// </summary>
        private void InitClockControl()
        {
            if (_scanBdProperty != null)
            {
                byte minDclkUnitCycle = 4;
                int MAX_DCLK_UNIT_CYCLE = 32;
                comboBox_ShiftClock.Items.Clear();
                // The map is static, so clearing and refilling it here replaces the table for
                // every instance of this control.
                stc_ShiftClockUnitCycle.Clear();
                for (int i = MAX_DCLK_UNIT_CYCLE; i >= minDclkUnitCycle; i--)
                {
                    float f = 125f / i;
                    string strf = f.ToString("f1"); //1bit超频最大频率限制为125MHz  ((1/(200*10^6)))
                    // A repeated text is skipped, so each MHz string maps to one unit cycle: the
                    // first one reached, which is the larger count.
                    if (!comboBox_ShiftClock.Items.Contains(strf))
                    {
                        comboBox_ShiftClock.Items.Add(strf);

                        ShiftClockMapTable stc = new ShiftClockMapTable();
                        stc.Value = (byte)(i);
                        // UIValue is parsed from the same string shown in the list, so
                        // SaveShiftClock can match it exactly after parsing the selected text.
                        stc.UIValue = float.Parse(strf);
                        stc_ShiftClockUnitCycle.Add(stc);
                    }
                }
            }
        }
        /// <summary>
        /// Offers phases 0 to DclkUnitCycle−1, so an item's index equals its phase value (a unit
        /// cycle of 10 gives "0" to "9").
        /// </summary>
        private void InitPhaseControl()
        {
            //数据时钟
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
        /// Chooses the subfield list by realize type. STC_SPIDivide and STC_SPI have their own
        /// lists, and every other type uses the full list from 16 to 160.
        /// </summary>
        private void InitPartNumPerRef()
        {
            if (_scanBdProperty == null)
            {
                return;
            }
            this.comboBox_partNumPerRef.Items.Clear();
            if (_grayRealizeType == GrayRealizeType.STC_SPIDivide)
            {
                comboBox_partNumPerRef.Items.Add(8);
                comboBox_partNumPerRef.Items.Add(10);
                comboBox_partNumPerRef.Items.Add(12);
                comboBox_partNumPerRef.Items.Add(14);
                comboBox_partNumPerRef.Items.Add(16);
                comboBox_partNumPerRef.Items.Add(18);
                comboBox_partNumPerRef.Items.Add(20);
                comboBox_partNumPerRef.Items.Add(22);
                comboBox_partNumPerRef.Items.Add(24);
                comboBox_partNumPerRef.Items.Add(26);
                comboBox_partNumPerRef.Items.Add(28);
                comboBox_partNumPerRef.Items.Add(32);
                comboBox_partNumPerRef.Items.Add(40);
                comboBox_partNumPerRef.Items.Add(64);
                comboBox_partNumPerRef.Items.Add(80);
            }
            else if (_grayRealizeType == GrayRealizeType.STC_SPI)
            {
                comboBox_partNumPerRef.Items.Add(18);
                comboBox_partNumPerRef.Items.Add(20);
                comboBox_partNumPerRef.Items.Add(24);
                comboBox_partNumPerRef.Items.Add(30);
                comboBox_partNumPerRef.Items.Add(28);
                comboBox_partNumPerRef.Items.Add(36);
                comboBox_partNumPerRef.Items.Add(40);
                comboBox_partNumPerRef.Items.Add(48);
                comboBox_partNumPerRef.Items.Add(52);
                comboBox_partNumPerRef.Items.Add(56);
            }
            else
            {
                comboBox_partNumPerRef.Items.Add(16);
                comboBox_partNumPerRef.Items.Add(20);
                comboBox_partNumPerRef.Items.Add(24);
                comboBox_partNumPerRef.Items.Add(28);
                comboBox_partNumPerRef.Items.Add(32);
                comboBox_partNumPerRef.Items.Add(36);
                comboBox_partNumPerRef.Items.Add(40);
                comboBox_partNumPerRef.Items.Add(44);
                comboBox_partNumPerRef.Items.Add(48);
                comboBox_partNumPerRef.Items.Add(52);
                comboBox_partNumPerRef.Items.Add(56);
                comboBox_partNumPerRef.Items.Add(64);
                comboBox_partNumPerRef.Items.Add(80);
                comboBox_partNumPerRef.Items.Add(128);
                comboBox_partNumPerRef.Items.Add(160);
            }

        }
        private void UpdateGrayConrol()
        {
            if (_scanBdProperty == null)
            {
                return;
            }
            _grayBits = _scanBdProperty.GrayDepth;
            _grayMode = _scanBdProperty.GrayMode;
            // Selection relies on GrayLightScale equality, so a depth outside the current list
            // leaves the previous selection in place.
            comboBox_GrayScale.SelectedValue = new GrayLightScale(_grayMode, _grayBits);
        }
        private void UpdateLineBlank()
        {
            if (_scanBdProperty == null)
            {
                return;
            }
            // Static scan always forces five blank units per scan, whatever was stored.
            if (_scanBdProperty.StandardLedModuleProp.ScanType == ScanType.Scan_static)
            {
                _scanBdProperty.BlankUnitNumPerScan = 5;
            }

        }
        private void UpdateRefreshRate()
        {
            if (_scanBdProperty != null && _senderProperty != null)
            {
                // Inverse of SaveRefreshRate: RefNumPerVs 2 with multiplier 32 and FieldRate 60
                // shows 3840. On this drop-down list, setting Text selects the item that has that
                // text.
                comboBox_RefreshRate.Text =
                    (_scanBdProperty.RefNumPerVs * REFRESH_MULTIPLY * _senderProperty.FieldRate).ToString();
            }
        }
        private void UpdateShiftClock()
        {
            if (_scanBdProperty != null)
            {
                bool findValue = false;
                for (int i = 0; i < stc_ShiftClockUnitCycle.Count; i++)
                {
                    if (stc_ShiftClockUnitCycle[i].Value == _scanBdProperty.DclkUnitCycle)
                    {
                        this.comboBox_ShiftClock.Text = stc_ShiftClockUnitCycle[i].UIValue.ToString("f1");
                        findValue = true;
                        break;
                    }
                }
                // A unit cycle missing from the 4–32 table is still shown, computed from the clock
                // value, but it is marked invalid.
                if (!findValue)
                {
                    float readValue = _clkAndPhase.Clock / (float)(_scanBdProperty.DclkUnitCycle);
                    comboBox_ShiftClock.Text = readValue.ToString("f1");
                    SetParametesValid(SBCapNameType.SbRefreshMd, comboBox_ShiftClock, false);
                }
                else
                {
                    SetParametesValid(SBCapNameType.SbRefreshMd, comboBox_ShiftClock, true);
                }
            }
        }
        private void UpdatePhaseControl()
        {
            if (_scanBdProperty != null)
            {
                comboBox_Phase.Text = _scanBdProperty.DclkPhase.ToString();
                // A phase must be below the unit cycle count. Example: with 8 unit cycles, phases
                // 0–7 are valid and 8 is flagged.
                if (_scanBdProperty.DclkPhase >= _scanBdProperty.DclkUnitCycle)
                {
                    SetParametesValid(SBCapNameType.SbDclkPhase, comboBox_Phase, false);
                }
                else
                {
                    SetParametesValid(SBCapNameType.SbDclkPhase, comboBox_Phase, true);
                }
            }
        }
        private void UpdateDutyControl()
        {
            if (_scanBdProperty != null)
            {
                int occupyRate = _scanBdProperty.DclkHighRatio;
                comboBox_Occupy.Text = occupyRate.ToString();
                // Duty outside 25–75 % is shown as stored but flagged, matching the range that
                // SaveOccupy and the Validating handler enforce.
                if (occupyRate > 75 || occupyRate < 25)
                {
                    SetParametesValid(SBCapNameType.SbDclkDutyRate, comboBox_Occupy, false);
                }
                else
                {
                    SetParametesValid(SBCapNameType.SbDclkDutyRate, comboBox_Occupy, true);
                }
            }
        }

        private void UpdateGrayRealizeType()
        {
            if (_scanBdProperty == null)
            {
                return;
            }
            // GrayRealizeDisplay compares only the realize type, so a new instance finds the
            // matching list item. A type that is not offered falls back to STC_Normal.
            GrayRealizeDisplay curGrayRealTypeDisplay = new GrayRealizeDisplay(_grayRealizeType,
                                            GrayRealizeName[(int)_grayRealizeType]);
            if (comboBox_grayRealType.Items.Contains(curGrayRealTypeDisplay))
            {
                comboBox_grayRealType.SelectedItem = curGrayRealTypeDisplay;
            }
            else
            {
                comboBox_grayRealType.SelectedItem = new GrayRealizeDisplay(GrayRealizeType.STC_Normal,
                    GrayRealizeName[(int)GrayRealizeType.STC_Normal]);
            }

            this.UpdatePatrNumPerRef();

        }

        private void UpdatePatrNumPerRef()
        {
            if (_scanBdProperty == null)
            {
                return;
            }

            // In BalancedMode this overwrites SubFields with the fixed count for the current gray
            // depth and mode, before the combo is matched.
            SelectedDisplayPartNumber(_scanBdProperty.GrayRealize,
                 _scanBdProperty.GrayMode,
                  _scanBdProperty.GrayDepth, ref _scanBdProperty.SubFields);
            if (comboBox_partNumPerRef.Items.Count == 0)
            {
                return;
            }

            // A stored count larger than the list's last item selects that last item. Example: 64
            // with the SPI list, which ends at 56, selects 56. A smaller value that is not in the
            // list selects the first item.
            int lastValue = (int)comboBox_partNumPerRef.Items[comboBox_partNumPerRef.Items.Count - 1];
            if (_scanBdProperty.SubFields > lastValue)
            {
                comboBox_partNumPerRef.SelectedIndex = comboBox_partNumPerRef.Items.Count - 1;
                return;
            }
            // Changing SelectedIndex raises comboBox_partNumPerRef_SelectedIndexChanged, which
            // saves the subfields and recomputes unless _isSetNewItem is set.
            int index = comboBox_partNumPerRef.Items.IndexOf(_scanBdProperty.SubFields);
            if (index == -1)
            {
                comboBox_partNumPerRef.SelectedIndex = 0;
            }
            else
            {
                comboBox_partNumPerRef.SelectedIndex = index;
            }


        }


        private void UpdateLowGrayCompensation()
        {
            if (_scanBdProperty == null)
            {
                return;
            }
            bool valid = true;
            // Allowed range is 0–32. SetValidateControl widens the control's limits to show an
            // out-of-range value, colors it red and clears valid.
            SetValidateControl(numericUpDown_lowGrayCompensation, 0, 32, _scanBdProperty.LowGrayCompensation, ref valid);
            SetParametesValid(SBCapNameType.SBLowGarayCompensation,
                  numericUpDown_lowGrayCompensation, valid);
        }

        /// <summary>
        /// 更新拍照黑场优化等级
        /// </summary>
        public void UpdateBlankOptimization()
        {
            // Values above the control's Maximum (31 in the designer) are not pushed into the
            // control, which keeps its previous value.
            if (_scanBdProperty != null && _scanBdProperty.BlankOptimizationLevel >= 0 &&
                _scanBdProperty.BlankOptimizationLevel <= numericUpDown_BlankOptimizationLevel.Maximum)
            {
                SetNumericUpDownControlValue(numericUpDown_BlankOptimizationLevel,
                    _scanBdProperty.BlankOptimizationLevel);
            }
        }

        /// <summary>
        /// 更新低灰查询模式
        /// </summary>
        private void UpdateLowGrayQueryMode()
        {
            if (_scanBdProperty == null)
            {
                return;
            }
            _lowGrayQueryMode = _scanBdProperty.LowGrayQuery;
        }

        /// <summary>
        /// 根据设置的参数更新性能参数
        /// </summary>
        public void UpdateCapability()
        {
            if ((_scanBdProperty != null) && (_senderProperty != null))
            {
                // The capability is computed once before CheckDataIsOk and again after it, because
                // CheckDataIsOk can rebuild the subfield list.
                _chipInfo.ScanBdCap.UpdateParameters(_scanBdProperty, _senderProperty.FieldRate);
                if (CapValueChanged != null)
                {
                    CapValueChanged(this, new EventArgs());
                }
                if (!CheckDataIsOk())
                {
                    return;
                }

                if (_scanBdProperty != null && _senderProperty != null)
                {
                    ChipType driverType = _scanBdProperty.StandardLedModuleProp.DriverChipType;
                    // Any type except STC_SPIDivide needs at least 16 subfields, so a smaller
                    // count is raised to 16 and the combo reselected before the second
                    // computation.
                    if (_scanBdProperty.GrayRealize != GrayRealizeType.STC_SPIDivide && _scanBdProperty.SubFields < 16)
                    {
                        _scanBdProperty.SubFields = 16;
                        UpdatePatrNumPerRef();
                    }

                    // When this computation fails, the three main combos turn red and the method
                    // returns early, so the result labels keep their previous text and the event
                    // is not raised again.
                    if (!_scanBdCapability.UpdateParameters(_scanBdProperty, _senderProperty.FieldRate))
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

                    if (CapValueChanged != null)
                    {
                        CapValueChanged(this, new EventArgs());
                    }
                    // Efficiency is a fraction shown as a percentage with two decimals and never
                    // below zero. Example: 0.8532 shows as 85.32%.
                    float brightEfficiency = ScanBdCapability.BrightEfficiency * 100;
                    brightEfficiency = brightEfficiency >= 0 ? brightEfficiency : 0;
                    label_BrightEcyValue.Text = brightEfficiency.ToString("f2") + "%";
                    // The minimum-OE label and its caption are hidden when the capability reports
                    // none. A negative value is shown as 0 ns.
                    label_MinOEVaue.Visible = label_MinOE36.Visible = ScanBdCapability.IsHasMinimumOE;
                    if (ScanBdCapability.IsHasMinimumOE)
                    {
                        int minimumOE = ScanBdCapability.MinimumOE > 0 ? ScanBdCapability.MinimumOE : 0;
                        label_MinOEVaue.Text = minimumOE + " ns";
                    }
                    // The check after this block sets the final state, so the decode control ends
                    // valid whenever TotalGclkUnitNumPerScan is at least 1.
                    uC_CapabilityDecode1.SetUCValid(_chipInfo.ScanBdCap.TotalGclkUnitNumPerScan > 1);
                }
                if (_chipInfo.ScanBdCap.TotalGclkUnitNumPerScan < 1)
                {
                    uC_CapabilityDecode1.SetUCValid(false);
                }
                else
                {
                    uC_CapabilityDecode1.SetUCValid(true);
                }
                // Every recomputation resets LatDelay to 0 in the shared property.
                _scanBdProperty.LatDelay = 0;
            }
        }
        /// <summary>
        /// Writes every control's value into _scanBdProperty without recomputing.
        /// </summary>
        public void SaveParameter()
        {
            // The shift clock is saved first because it rebuilds the phase list for the new unit
            // cycle that SavePhase then reads.
            SaveShiftClock();
            SaveOccupy();
            SavePhase();
            uC_CapabilityDecode1.SaveParameter();
            SaveRefreshRate();


            // Gray scale and realize type are stored before the subfields, because
            // SavePatrNumPerRef derives the subfield pattern from GrayDepth, GrayMode and
            // GrayRealize.
            SaveGrayScale();
            SaveGrayRealizeType();//灰度实现方式
            SavePatrNumPerRef();
            // Copies TotalLightCdfResault from the last computed capability, so it reflects the
            // most recent UpdateCapability run.
            SaveLightCdfResault();
        }
        private void SavePhase()
        {
            if (_scanBdProperty != null)
            {
                // The phase list runs 0..n−1, so the index is the phase. With no selection, −1
                // wraps to 255 in the unchecked cast and the check below flags it.
                _scanBdProperty.DclkPhase = (byte)comboBox_Phase.SelectedIndex;
            }
            SetParametesValid(SBCapNameType.SbDclkPhase, comboBox_Phase, _scanBdProperty.DclkPhase < _scanBdProperty.DclkUnitCycle);
        }
        /// <summary>
        /// 保存频率/时钟单位个数
        /// </summary>
        private void SaveShiftClock()
        {
            try
            {
                // Does nothing while the list has no selection, for example right after
                // InitClockControl clears it.
                if (comboBox_ShiftClock.SelectedIndex == -1)
                {
                    return;
                }
                if (_scanBdProperty != null)
                {
                    // A parse failure throws into the catch below, which flags the clock and shows
                    // the exception message.
                    float findValue = float.Parse(comboBox_ShiftClock.Text);

                    for (int i = 0; i < stc_ShiftClockUnitCycle.Count; i++)
                    {
                        if (stc_ShiftClockUnitCycle[i].UIValue == findValue)
                        {
                            _scanBdProperty.DclkUnitCycle = stc_ShiftClockUnitCycle[i].Value;
                            break;
                        }
                    }
                    // The old phase is kept because InitPhaseControl rebuilds the phase list for
                    // the new unit-cycle count.
                    int tempPhase = _scanBdProperty.DclkPhase;
                    InitPhaseControl();

                    // A phase beyond the new range moves to the last item. Example: old phase 10
                    // with 8 cycles becomes phase 7.
                    if (tempPhase >= _scanBdProperty.DclkUnitCycle)
                    {
                        comboBox_Phase.SelectedIndex = this.comboBox_Phase.Items.Count - 1;
                    }
                    else
                    {
                        comboBox_Phase.SelectedIndex = tempPhase;
                    }
                    // Setting SelectedIndex above also raises the phase handler, which saves the
                    // phase and recomputes.
                    _scanBdProperty.DclkPhase = (byte)comboBox_Phase.SelectedIndex;
                    SetParametesValid(SBCapNameType.SbRefreshMd, comboBox_ShiftClock, true);
                }
            }
            catch (System.Exception ex)
            {
                SetParametesValid(SBCapNameType.SbRefreshMd, comboBox_ShiftClock, false);
                CustomMessageBox.ShowCustomMessageBox(this.ParentForm, ex.Message);
            }
        }
        /// <summary>
        /// 保存占空比
        /// </summary>
        private void SaveOccupy()
        {
            try
            {
                float occupy;
                if (float.TryParse(comboBox_Occupy.Text, out occupy))
                {
                    // Out-of-range duty is replaced with 75 and marked invalid. Text that cannot
                    // be parsed is marked invalid and nothing is stored.
                    if (occupy > 75 || occupy < 25)
                    {
                        occupy = 75;
                        SetParametesValid(SBCapNameType.SbDclkDutyRate, comboBox_Occupy, false);
                    }
                    else
                    {
                        SetParametesValid(SBCapNameType.SbDclkDutyRate, comboBox_Occupy, true);
                    }
                }
                else
                {
                    SetParametesValid(SBCapNameType.SbDclkDutyRate, comboBox_Occupy, false);
                    return;
                }
                if (_scanBdProperty != null)
                {
                    _scanBdProperty.DclkHighRatio = (byte)occupy;
                    // High time is duty × cycles ÷ 100. Convert.ToByte rounds halves to the even
                    // number: 50 % of 5 cycles gives 2.5, stored as 2.
                    byte convipho = Convert.ToByte((occupy * _scanBdProperty.DclkUnitCycle) / 100);
                    // Capped at one below the unit cycle count, so 75 % of 4 cycles stays at 3 and
                    // can never reach the full period.
                    convipho = (byte)Math.Min(convipho, _scanBdProperty.DclkUnitCycle - 1);
                    _scanBdProperty.DclkHigh = convipho;
                }
            }

            catch (System.Exception ex)
            {
                CustomMessageBox.ShowCustomMessageBox(this.ParentForm, ex.Message);
            }
        }
        private void SaveRefreshRate()
        {
            try
            {
                // Empty or non-numeric text throws, and the catch shows the message.
                int value = Int32.Parse(comboBox_RefreshRate.Text);
                if ((_senderProperty != null) && (_scanBdProperty != null))
                {
                    // Integer division reverses the list formula. Example: 3840 ÷ 60 ÷ 32 gives 2.
                    // A result above 255 makes Convert.ToByte throw into the catch.
                    _scanBdProperty.RefNumPerVs = Convert.ToByte(value / _senderProperty.FieldRate / REFRESH_MULTIPLY);
                    // Never stores 0; a rate below one full step still counts as 1.
                    _scanBdProperty.RefNumPerVs = Math.Max(1, _scanBdProperty.RefNumPerVs);
                }
            }
            catch (System.Exception ex)
            {
                CustomMessageBox.ShowCustomMessageBox(this.ParentForm, ex.Message);
            }
        }
        private void SaveGrayScale()
        {
            try
            {
                // With no selection the cast yields null, the next line throws, and the catch
                // shows the message.
                GrayLightScale gray = (GrayLightScale)comboBox_GrayScale.SelectedValue;
                _grayBits = gray.GrayBit;
                _grayMode = gray.GrayMode;
                _scanBdProperty.GrayMode = _grayMode;
                _scanBdProperty.GrayDepth = _grayBits;
            }
            catch (System.Exception ex)
            {
                CustomMessageBox.ShowCustomMessageBox(this.ParentForm, ex.Message);
            }
        }

        private void SavePatrNumPerRef()
        {
            if (_scanBdProperty == null)
            {
                return;
            }
            // BalancedMode takes the count shown in the read-only text box, or 2 if it cannot be
            // parsed. Other types take the combo's selection, or 16 if none.
            int patrnumRef = 2;
            if (_scanBdProperty.GrayRealize == GrayRealizeType.BalancedMode)
            {
                int tempStatic = 2;
                if (int.TryParse(textBox_staticPartNum.Text, out tempStatic))
                {
                    patrnumRef = tempStatic;
                }
            }
            else
            {
                if (comboBox_partNumPerRef.SelectedItem == null)
                {
                    patrnumRef = 16;
                }
                else
                {
                    patrnumRef = (int)comboBox_partNumPerRef.SelectedItem;
                    
                }
            }
            // The new count becomes the refresh multiplier, so every refresh-rate item is rebuilt
            // with it.
            _partNumPreRef = patrnumRef;
            // The index is restored after the rebuild, which keeps RefNumPerVs (index + 1) and
            // scales the shown rate. Example: index 1 at 60 Hz goes from 1920 (multiplier 16) to
            // 3840 (multiplier 32).
            int selectedIndex = comboBox_RefreshRate.SelectedIndex;

            REFRESH_MULTIPLY = patrnumRef;
            InitRefreshRateControl(patrnumRef);
            _scanBdProperty.SubFields = (byte)patrnumRef;
            // Reselecting raises the refresh-rate handler, which saves the rate and recomputes.
            comboBox_RefreshRate.SelectedIndex = selectedIndex;
            List<byte> currentSubFieldDisregardPattern;
            int grayLightScale;
            // Gets the total subfield count for the current gray settings from the OE description
            // list. That total is then divided into per-refresh parts.
            grayLightScale = ChipDP5125HCaculator.GetSubFieldNumPerRef(_scanBdProperty.GrayDepth,
                                                                      _scanBdProperty.GrayMode,
                                                                     _scanBdProperty.GrayRealize,
                                                                     _scanBdProperty.LowGrayQuery,
                                                                     ChipDP5125HScannerCapability.OEDiscriptionItemList);
            OEFileCreator.DivideSubFieldNumPerRef(grayLightScale, patrnumRef, out currentSubFieldDisregardPattern);
            // SubFieldPart is cleared and then gets the value 2 in one slot per part, capped at
            // MAX_SUBFIELDPART_COUNT. GetGrayBitsAndModeFromSubFiled sums these slots later.
            Array.Clear(_scanBdProperty.SubFieldPart, 0, _scanBdProperty.SubFieldPart.Length);
            int subPartNum = currentSubFieldDisregardPattern.Count;
            subPartNum = Math.Min(subPartNum, MaxValue.MAX_SUBFIELDPART_COUNT);
            for (int i = 0; i < subPartNum; i++)
            {
                _scanBdProperty.SubFieldPart[i] = 2;
            }
        }

        private void SaveLightCdfResault()
        {
            if (_scanBdProperty == null)
            {
                return;
            }
            _scanBdProperty.TotalLightCdfResault = ScanBdCapability.TotalLightCdfResault;
        }

        private void SaveLowGrayCompensation()
        {
            if (_scanBdProperty == null)
            {
                return;
            }
            // Unlike UpdateLowGrayCompensation, this writes the control's value into the property
            // before checking it against 0–32.
            _scanBdProperty.LowGrayCompensation = (byte)numericUpDown_lowGrayCompensation.Value;//低灰度补偿
            bool Validate = false;
            SetValidateControl(numericUpDown_lowGrayCompensation,
                0, 32, _scanBdProperty.LowGrayCompensation, ref Validate);
            SetParametesValid(SBCapNameType.SBLowGarayCompensation, numericUpDown_lowGrayCompensation, Validate);
        }

        #endregion
        #region 消息响应
        /// <summary>
        /// 产品设计频率变化
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void comboBox_ShiftClock_SelectedIndexChanged_1(object sender, EventArgs e)
        {
            // Stores the new unit cycle, reclamps the phase, then recomputes.
            SaveShiftClock();
            UpdateCapability();
        }
        /// <summary>
        /// 数据时钟相位
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void comboBox_Phase_SelectedIndexChanged_1(object sender, EventArgs e)
        {
            SavePhase();
            UpdateCapability();
        }
        /// <summary>
        /// 占空比 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void comboBox_Occupy_SelectedIndexChanged(object sender, EventArgs e)
        {
            SaveOccupy();
            UpdateCapability();
        }
        /// <summary>
        /// 灰度级数变化
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void comboBox_GrayScale_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Returns while the binding source is being refilled and nothing is selected.
            if (comboBox_GrayScale.SelectedValue == null)
            {
                return;
            }

            // For STC_SPIDivide only, 10-bit gray with 36 subfields is flagged on the subfield
            // combo.
            if (_scanBdProperty.GrayRealize == GrayRealizeType.STC_SPIDivide)
            {
                bool valid = IsSupportCurrentSubFileld( );
                SetParametesValid(SBCapNameType.SBSubFiled, comboBox_partNumPerRef, valid);
            }
            SaveGrayScale();
            // In BalancedMode the fixed subfield count depends on the gray depth, so it is
            // recalculated after the new depth is saved.
            SelectedDisplayPartNumber(_scanBdProperty.GrayRealize, _scanBdProperty.GrayMode, _scanBdProperty.GrayDepth, ref _scanBdProperty.SubFields);
            UpdateCapability();
        }

        private void comboBox_RefreshRate_SelectedIndexChanged_2(object sender, EventArgs e)
        {
            SaveRefreshRate();
            UpdateCapability();
        }

        private void comboBox_grayRealType_SelectedIndexChanged_1(object sender, EventArgs e)
        {
            // Stores the type and rebuilds the subfield list. Restoring the index there raises the
            // subfield handler, which saves and recomputes.
            SaveGrayRealizeType();
            UpdatePatrNumPerRef();
            // The allowed gray range depends on the type, so the gray list is rebuilt, keeping the
            // old selection where it still fits.
            InitGrayControl(_scanBdProperty.GrayRealize, true);
        }

        /// <summary>
        /// 拍照黑场优化等级变化
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void numericUpDown_BlankOptimizationLevel_ValueChanged(object sender, EventArgs e)
        {
            // Only stores the level; the capability is not recomputed for this setting.
            if (_scanBdProperty != null)
            {
                _scanBdProperty.BlankOptimizationLevel = (byte)numericUpDown_BlankOptimizationLevel.Value;
            }
        }

        /// <summary>
        /// 显示当前灰度级数的完整名称
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void comboBox_GrayScale_MouseHover(object sender, EventArgs e)
        {
            if (toolTip == null)
            {
                toolTip = new System.Windows.Forms.ToolTip();
            }
            // The tooltip is created on the first hover and cleared each time, then set to the
            // selected item's full name.
            toolTip.RemoveAll();
            ComboBoxDataSet dataSet = (ComboBoxDataSet)comboBox_GrayScale.SelectedItem;
            if (dataSet != null)
            {
                toolTip.SetToolTip(comboBox_GrayScale, dataSet.Name);
            }
        }

        /// <summary>
        /// 占空比输入校验
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void comboBox_Occupy_Validating(object sender, CancelEventArgs e)
        {
            int occupy;
            // Cancelling keeps focus in the combo until the text is a whole number from 25 to 75.
            // The message falls back to built-in text if the language table has no entry.
            if (!int.TryParse(comboBox_Occupy.Text, out occupy))
            {
                e.Cancel = true;
                string msg;
                if (!CustomTransform.GetLanguageString("OccupyMustBeInt", _hsTable, out msg))
                {
                    msg = "占空比必须为整数！";
                }
                CustomMessageBox.ShowCustomMessageBox(this.ParentForm, msg, "", MessageBoxButtons.OK, MessageBoxIconType.Alert);
                return;
            }
            if (occupy < 25 || occupy > 75)
            {
                e.Cancel = true;
                string msg;
                if (!CustomTransform.GetLanguageString("OccupyMustBe20T75", _hsTable, out msg))
                {
                    msg = "占空比必须在25-75之间！";
                }
                CustomMessageBox.ShowCustomMessageBox(this.ParentForm, msg, "", MessageBoxButtons.OK, MessageBoxIconType.Alert);
                return;
            }
        }

        private void comboBox_Occupy_TextChanged(object sender, EventArgs e)
        {
            // The duty combo is editable, so every text change, including each keystroke, saves
            // the duty and recomputes.
            comboBox_Occupy_SelectedIndexChanged(null, null);
        }

        /// <summary>
        /// 换行倍率变化
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void comboBox_partNumPerRef_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Skips saving while CheckDataIsOk has SaveGrayRealizeType rebuild this list, so a
            // rebuild cannot trigger a save and a nested recompute.
            if (_isSetNewItem)
            {
                return;
            }
            SavePatrNumPerRef();
            // The subfield count narrows the gray range, so the gray list is refreshed, keeping
            // its selection when possible.
            InitGrayControl(_grayRealizeType, true);
            UpdateCapability();
        }

        private void numericUpDown_lowGrayCompensation_ValueChanged(object sender, EventArgs e)
        {
            SaveLowGrayCompensation();
            UpdateCapability();
        }

        #endregion

        #region 灰度显示

        /// <summary>
        /// 根据18bit模式切换灰度级数的显示控件
        /// </summary>
        /// <param name="_scanBdProperty"></param>
        public void Updata18BitModel(ScanBoardProperty _scanBdProperty)
        {
            // Uses the argument, not the field of the same name. 18-bit mode swaps the gray combo
            // for a read-only text box placed on top of it.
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
            UpdateGrayBit(_scanBdProperty);
        }

        private void UpdateGrayBit(ScanBoardProperty _scanBdProperty)
        {
            if (_scanBdProperty == null)
            {
                return;
            }
            string grayText = GrayScaleToString(_scanBdProperty);
            numTextBox_GrayScale.Text = grayText;
        }

        private string GrayScaleToString(ScanBoardProperty _scanBdProperty)
        {
            string unit;
            if (!CustomTransform.GetLanguageString("BitsOfGray", _hsTable, out unit))
            {
                unit = "位灰度";
            }
            int grayDepth = _scanBdProperty.GrayDepth;
            if (_scanBdProperty.Enable18BitModel)
            {
                // 18-bit mode shows two more bits than stored: a depth of 14 displays as 16
                // followed by the unit text.
                grayDepth += 2;
            }
            return grayDepth.ToString() + unit;
        }

        private string GetGrayScaleDisplayString(GrayModeType grayMode, byte grayBit)
        {
            // Modes map to GrayModeName slots: Normal 0, EMBAddGray 1, EMBAddBright 2, EMBMixed 3.
            // Any other mode gets an empty name.
            string modeName = "";
            if (grayMode == GrayModeType.EMBMixed)
            {
                modeName = GrayModeName[3];
            }
            else if (grayMode == GrayModeType.Normal)
            {
                modeName = GrayModeName[0];
            }
            else if (grayMode == GrayModeType.EMBAddGray)
            {
                modeName = GrayModeName[1];
            }
            else if (grayMode == GrayModeType.EMBAddBright)
            {
                modeName = GrayModeName[2];
            }
            // The level count is 2 to the power of the bits, so 12 bits shows 4096.
            return modeName + " " + Math.Pow(2d, grayBit).ToString();
        }

        /// <summary>
        /// 根据子场分配求出灰度级数和灰度模式
        /// </summary>
        private void GetGrayBitsAndModeFromSubFiled()
        {
            // Defaults remain in place when there is no property or no SubFieldPart array.
            _grayBits = 8;
            _grayMode = GrayModeType.EMBAddGray;
            if (_scanBdProperty != null && _scanBdProperty.SubFieldPart != null)
            {
                int subFieldSum = 0;
                for (int i = 0; i < _scanBdProperty.SubFieldPart.Length; i++)
                {
                    subFieldSum += _scanBdProperty.SubFieldPart[i];
                }
                // The caculator turns the sum of all SubFieldPart slots into a gray bit count and
                // mode.
                ChipDP5125HCaculator.GetGrayScaleAndMode(subFieldSum, out _grayBits, out _grayMode);
            }
        }

        #endregion

        #region 保存、验证函数

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 驱动组件生成代码
        /// <summary>
        /// Builds the child controls. The duty combo is the only editable one (no DropDownList
        /// style) and is wired to TextChanged and Validating. The subfield text box shares the
        /// subfield combo's position and is shown only in BalancedMode. Low-gray compensation has a
        /// designer maximum of 16, which SetValidateControl replaces at run time.
        /// </summary>
        private void InitializeComponent()
        {
            this.numericUpDown_BlankOptimizationLevel = new System.Windows.Forms.NumericUpDown();
            this.label_LevelRange = new System.Windows.Forms.Label();
            this.label_BlankOptimizationLevel = new System.Windows.Forms.Label();
            this.comboBox_grayRealType = new ComboBoxWithTooltip();
            this.label_grayRealizeType = new System.Windows.Forms.Label();
            this.label_18BitModel = new System.Windows.Forms.Label();
            this.textBox_staticPartNum = new System.Windows.Forms.TextBox();
            this.numericUpDown_lowGrayCompensation = new System.Windows.Forms.NumericUpDown();
            this.label_lowGrayCompensation = new System.Windows.Forms.Label();
            this.comboBox_partNumPerRef = new System.Windows.Forms.ComboBox();
            this.label_lineMultiple36 = new System.Windows.Forms.Label();
            this.comboBox_GrayScale = new System.Windows.Forms.ComboBox();
            this.label_MinOEVaue = new System.Windows.Forms.Label();
            this.label_MinOE36 = new System.Windows.Forms.Label();
            this.label_BrightEcyValue = new System.Windows.Forms.Label();
            this.label_BrightEfficiency36 = new System.Windows.Forms.Label();
            this.label_GrayScale36 = new System.Windows.Forms.Label();
            this.label_HZ36 = new System.Windows.Forms.Label();
            this.label_LEDRefreshRate36 = new System.Windows.Forms.Label();
            this.comboBox_RefreshRate = new System.Windows.Forms.ComboBox();
            this.uC_CapabilityDecode1 = new SyveTra.GigabitSystem.UI.NewChip.UC_CapabilityDecode();
            this.groupBox_DataClock = new System.Windows.Forms.GroupBox();
            this.label_Phase50 = new System.Windows.Forms.Label();
            this.label_ShiftClock36 = new System.Windows.Forms.Label();
            this.comboBox_Occupy = new ComboBoxWithTooltip();
            this.label_Occupy50 = new System.Windows.Forms.Label();
            this.comboBox_Phase = new ComboBoxWithTooltip();
            this.label_OccupyPercent50 = new System.Windows.Forms.Label();
            this.comboBox_ShiftClock = new ComboBoxWithTooltip();
            this.label_MHZ36 = new System.Windows.Forms.Label();
            this.numTextBox_GrayScale = new System.Windows.Forms.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BlankOptimizationLevel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_lowGrayCompensation)).BeginInit();
            this.groupBox_DataClock.SuspendLayout();
            this.SuspendLayout();
            // 
            // numericUpDown_BlankOptimizationLevel
            // 
            this.numericUpDown_BlankOptimizationLevel.Location = new System.Drawing.Point(468, 52);
            this.numericUpDown_BlankOptimizationLevel.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.numericUpDown_BlankOptimizationLevel.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_BlankOptimizationLevel.Name = "numericUpDown_BlankOptimizationLevel";
            this.numericUpDown_BlankOptimizationLevel.Size = new System.Drawing.Size(117, 21);
            this.numericUpDown_BlankOptimizationLevel.TabIndex = 324;
            this.numericUpDown_BlankOptimizationLevel.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_BlankOptimizationLevel.ValueChanged += new System.EventHandler(this.numericUpDown_BlankOptimizationLevel_ValueChanged);
            // 
            // label_LevelRange
            // 
            this.label_LevelRange.Location = new System.Drawing.Point(591, 53);
            this.label_LevelRange.Name = "label_LevelRange";
            this.label_LevelRange.Size = new System.Drawing.Size(56, 20);
            this.label_LevelRange.TabIndex = 326;
            this.label_LevelRange.Text = "(1~31)";
            this.label_LevelRange.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_BlankOptimizationLevel
            // 
            this.label_BlankOptimizationLevel.AutoEllipsis = true;
            this.label_BlankOptimizationLevel.Location = new System.Drawing.Point(330, 52);
            this.label_BlankOptimizationLevel.Name = "label_BlankOptimizationLevel";
            this.label_BlankOptimizationLevel.Size = new System.Drawing.Size(110, 20);
            this.label_BlankOptimizationLevel.TabIndex = 325;
            this.label_BlankOptimizationLevel.Text = "拍照黑场优化等级:";
            this.label_BlankOptimizationLevel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboBox_grayRealType
            // 
            this.comboBox_grayRealType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_grayRealType.FormattingEnabled = true;
            this.comboBox_grayRealType.Location = new System.Drawing.Point(468, 81);
            this.comboBox_grayRealType.Name = "comboBox_grayRealType";
            this.comboBox_grayRealType.Size = new System.Drawing.Size(117, 20);
            this.comboBox_grayRealType.TabIndex = 319;
            this.comboBox_grayRealType.SelectedIndexChanged += new System.EventHandler(this.comboBox_grayRealType_SelectedIndexChanged_1);
            // 
            // label_grayRealizeType
            // 
            this.label_grayRealizeType.AutoEllipsis = true;
            this.label_grayRealizeType.Location = new System.Drawing.Point(330, 82);
            this.label_grayRealizeType.Name = "label_grayRealizeType";
            this.label_grayRealizeType.Size = new System.Drawing.Size(85, 20);
            this.label_grayRealizeType.TabIndex = 320;
            this.label_grayRealizeType.Text = "灰度模式:";
            this.label_grayRealizeType.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_18BitModel
            // 
            this.label_18BitModel.AutoSize = true;
            this.label_18BitModel.BackColor = System.Drawing.Color.LimeGreen;
            this.label_18BitModel.Font = new System.Drawing.Font("宋体", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            this.label_18BitModel.Location = new System.Drawing.Point(226, 189);
            this.label_18BitModel.Name = "label_18BitModel";
            this.label_18BitModel.Size = new System.Drawing.Size(39, 15);
            this.label_18BitModel.TabIndex = 188;
            this.label_18BitModel.Text = "(+2)";
            this.label_18BitModel.Visible = false;
            // 
            // textBox_staticPartNum
            // 
            this.textBox_staticPartNum.Enabled = false;
            this.textBox_staticPartNum.Location = new System.Drawing.Point(120, 157);
            this.textBox_staticPartNum.Name = "textBox_staticPartNum";
            this.textBox_staticPartNum.Size = new System.Drawing.Size(96, 21);
            this.textBox_staticPartNum.TabIndex = 144;
            this.textBox_staticPartNum.Visible = false;
            // 
            // numericUpDown_lowGrayCompensation
            // 
            this.numericUpDown_lowGrayCompensation.Location = new System.Drawing.Point(468, 19);
            this.numericUpDown_lowGrayCompensation.Maximum = new decimal(new int[] {
            16,
            0,
            0,
            0});
            this.numericUpDown_lowGrayCompensation.Name = "numericUpDown_lowGrayCompensation";
            this.numericUpDown_lowGrayCompensation.Size = new System.Drawing.Size(117, 21);
            this.numericUpDown_lowGrayCompensation.TabIndex = 148;
            this.numericUpDown_lowGrayCompensation.ValueChanged += new System.EventHandler(this.numericUpDown_lowGrayCompensation_ValueChanged);
            // 
            // label_lowGrayCompensation
            // 
            this.label_lowGrayCompensation.AutoEllipsis = true;
            this.label_lowGrayCompensation.Location = new System.Drawing.Point(330, 19);
            this.label_lowGrayCompensation.Name = "label_lowGrayCompensation";
            this.label_lowGrayCompensation.Size = new System.Drawing.Size(110, 20);
            this.label_lowGrayCompensation.TabIndex = 174;
            this.label_lowGrayCompensation.Text = "低灰度补偿:";
            this.label_lowGrayCompensation.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboBox_partNumPerRef
            // 
            this.comboBox_partNumPerRef.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_partNumPerRef.FormattingEnabled = true;
            this.comboBox_partNumPerRef.Location = new System.Drawing.Point(120, 157);
            this.comboBox_partNumPerRef.Name = "comboBox_partNumPerRef";
            this.comboBox_partNumPerRef.Size = new System.Drawing.Size(96, 20);
            this.comboBox_partNumPerRef.TabIndex = 145;
            this.comboBox_partNumPerRef.SelectedIndexChanged += new System.EventHandler(this.comboBox_partNumPerRef_SelectedIndexChanged);
            // 
            // label_lineMultiple36
            // 
            this.label_lineMultiple36.AutoEllipsis = true;
            this.label_lineMultiple36.Location = new System.Drawing.Point(14, 159);
            this.label_lineMultiple36.Name = "label_lineMultiple36";
            this.label_lineMultiple36.Size = new System.Drawing.Size(110, 20);
            this.label_lineMultiple36.TabIndex = 166;
            this.label_lineMultiple36.Text = "换行倍率:";
            this.label_lineMultiple36.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboBox_GrayScale
            // 
            this.comboBox_GrayScale.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_GrayScale.FormattingEnabled = true;
            this.comboBox_GrayScale.Location = new System.Drawing.Point(120, 184);
            this.comboBox_GrayScale.Name = "comboBox_GrayScale";
            this.comboBox_GrayScale.Size = new System.Drawing.Size(96, 20);
            this.comboBox_GrayScale.TabIndex = 139;
            this.comboBox_GrayScale.SelectedIndexChanged += new System.EventHandler(this.comboBox_GrayScale_SelectedIndexChanged);
            this.comboBox_GrayScale.MouseHover += new System.EventHandler(this.comboBox_GrayScale_MouseHover);
            // 
            // label_MinOEVaue
            // 
            this.label_MinOEVaue.Location = new System.Drawing.Point(120, 234);
            this.label_MinOEVaue.Name = "label_MinOEVaue";
            this.label_MinOEVaue.Size = new System.Drawing.Size(83, 12);
            this.label_MinOEVaue.TabIndex = 164;
            this.label_MinOEVaue.Text = "label13";
            // 
            // label_MinOE36
            // 
            this.label_MinOE36.AutoEllipsis = true;
            this.label_MinOE36.Location = new System.Drawing.Point(14, 234);
            this.label_MinOE36.Name = "label_MinOE36";
            this.label_MinOE36.Size = new System.Drawing.Size(84, 20);
            this.label_MinOE36.TabIndex = 163;
            this.label_MinOE36.Text = "最小OE宽度:";
            // 
            // label_BrightEcyValue
            // 
            this.label_BrightEcyValue.Location = new System.Drawing.Point(120, 214);
            this.label_BrightEcyValue.Name = "label_BrightEcyValue";
            this.label_BrightEcyValue.Size = new System.Drawing.Size(83, 12);
            this.label_BrightEcyValue.TabIndex = 162;
            this.label_BrightEcyValue.Text = "label12";
            // 
            // label_BrightEfficiency36
            // 
            this.label_BrightEfficiency36.AutoEllipsis = true;
            this.label_BrightEfficiency36.Location = new System.Drawing.Point(14, 214);
            this.label_BrightEfficiency36.Name = "label_BrightEfficiency36";
            this.label_BrightEfficiency36.Size = new System.Drawing.Size(97, 20);
            this.label_BrightEfficiency36.TabIndex = 161;
            this.label_BrightEfficiency36.Text = "亮度有效率:";
            // 
            // label_GrayScale36
            // 
            this.label_GrayScale36.AutoEllipsis = true;
            this.label_GrayScale36.Location = new System.Drawing.Point(14, 185);
            this.label_GrayScale36.Name = "label_GrayScale36";
            this.label_GrayScale36.Size = new System.Drawing.Size(97, 20);
            this.label_GrayScale36.TabIndex = 154;
            this.label_GrayScale36.Text = "灰度级数:";
            this.label_GrayScale36.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_HZ36
            // 
            this.label_HZ36.AutoEllipsis = true;
            this.label_HZ36.Location = new System.Drawing.Point(227, 134);
            this.label_HZ36.Name = "label_HZ36";
            this.label_HZ36.Size = new System.Drawing.Size(63, 20);
            this.label_HZ36.TabIndex = 153;
            this.label_HZ36.Text = "Hz";
            // 
            // label_LEDRefreshRate36
            // 
            this.label_LEDRefreshRate36.AutoEllipsis = true;
            this.label_LEDRefreshRate36.Location = new System.Drawing.Point(14, 130);
            this.label_LEDRefreshRate36.Name = "label_LEDRefreshRate36";
            this.label_LEDRefreshRate36.Size = new System.Drawing.Size(97, 20);
            this.label_LEDRefreshRate36.TabIndex = 152;
            this.label_LEDRefreshRate36.Text = "视觉刷新频率:";
            this.label_LEDRefreshRate36.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboBox_RefreshRate
            // 
            this.comboBox_RefreshRate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_RefreshRate.FormattingEnabled = true;
            this.comboBox_RefreshRate.Location = new System.Drawing.Point(120, 130);
            this.comboBox_RefreshRate.Name = "comboBox_RefreshRate";
            this.comboBox_RefreshRate.Size = new System.Drawing.Size(96, 20);
            this.comboBox_RefreshRate.TabIndex = 138;
            this.comboBox_RefreshRate.SelectedIndexChanged += new System.EventHandler(this.comboBox_RefreshRate_SelectedIndexChanged_2);
            // 
            // uC_CapabilityDecode1
            // 
            this.uC_CapabilityDecode1.AutoSize = true;
            this.uC_CapabilityDecode1.DecodeChipType = null;
            this.uC_CapabilityDecode1.IsDclkOrGclk = false;
            this.uC_CapabilityDecode1.IsPWMChip = false;
            this.uC_CapabilityDecode1.Location = new System.Drawing.Point(311, 127);
            this.uC_CapabilityDecode1.Name = "uC_CapabilityDecode1";
            this.uC_CapabilityDecode1.ScanBdProperty = null;
            this.uC_CapabilityDecode1.Size = new System.Drawing.Size(333, 117);
            this.uC_CapabilityDecode1.TabIndex = 443;
            // 
            // groupBox_DataClock
            // 
            this.groupBox_DataClock.Controls.Add(this.label_Phase50);
            this.groupBox_DataClock.Controls.Add(this.label_ShiftClock36);
            this.groupBox_DataClock.Controls.Add(this.comboBox_Occupy);
            this.groupBox_DataClock.Controls.Add(this.label_Occupy50);
            this.groupBox_DataClock.Controls.Add(this.comboBox_Phase);
            this.groupBox_DataClock.Controls.Add(this.label_OccupyPercent50);
            this.groupBox_DataClock.Controls.Add(this.comboBox_ShiftClock);
            this.groupBox_DataClock.Controls.Add(this.label_MHZ36);
            this.groupBox_DataClock.Location = new System.Drawing.Point(14, 10);
            this.groupBox_DataClock.Name = "groupBox_DataClock";
            this.groupBox_DataClock.Size = new System.Drawing.Size(289, 108);
            this.groupBox_DataClock.TabIndex = 444;
            this.groupBox_DataClock.TabStop = false;
            this.groupBox_DataClock.Text = "数据时钟";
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
            // label_ShiftClock36
            // 
            this.label_ShiftClock36.AutoEllipsis = true;
            this.label_ShiftClock36.Location = new System.Drawing.Point(6, 24);
            this.label_ShiftClock36.Name = "label_ShiftClock36";
            this.label_ShiftClock36.Size = new System.Drawing.Size(84, 20);
            this.label_ShiftClock36.TabIndex = 231;
            this.label_ShiftClock36.Text = "DCLK频率:";
            this.label_ShiftClock36.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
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
            this.comboBox_Occupy.TextChanged += new System.EventHandler(this.comboBox_Occupy_TextChanged);
            this.comboBox_Occupy.Validating += new System.ComponentModel.CancelEventHandler(this.comboBox_Occupy_Validating);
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
            // comboBox_Phase
            // 
            this.comboBox_Phase.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_Phase.FormattingEnabled = true;
            this.comboBox_Phase.Location = new System.Drawing.Point(96, 49);
            this.comboBox_Phase.Name = "comboBox_Phase";
            this.comboBox_Phase.Size = new System.Drawing.Size(83, 20);
            this.comboBox_Phase.TabIndex = 335;
            this.comboBox_Phase.SelectedIndexChanged += new System.EventHandler(this.comboBox_Phase_SelectedIndexChanged_1);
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
            // comboBox_ShiftClock
            // 
            this.comboBox_ShiftClock.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_ShiftClock.FormattingEnabled = true;
            this.comboBox_ShiftClock.Location = new System.Drawing.Point(96, 24);
            this.comboBox_ShiftClock.Name = "comboBox_ShiftClock";
            this.comboBox_ShiftClock.Size = new System.Drawing.Size(83, 20);
            this.comboBox_ShiftClock.TabIndex = 334;
            this.comboBox_ShiftClock.SelectedIndexChanged += new System.EventHandler(this.comboBox_ShiftClock_SelectedIndexChanged_1);
            // 
            // label_MHZ36
            // 
            this.label_MHZ36.AutoEllipsis = true;
            this.label_MHZ36.Location = new System.Drawing.Point(183, 26);
            this.label_MHZ36.Name = "label_MHZ36";
            this.label_MHZ36.Size = new System.Drawing.Size(70, 20);
            this.label_MHZ36.TabIndex = 235;
            this.label_MHZ36.Text = "MHz";
            this.label_MHZ36.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numTextBox_GrayScale
            // 
            this.numTextBox_GrayScale.Enabled = false;
            this.numTextBox_GrayScale.Location = new System.Drawing.Point(120, 182);
            this.numTextBox_GrayScale.Name = "numTextBox_GrayScale";
            this.numTextBox_GrayScale.Size = new System.Drawing.Size(96, 21);
            this.numTextBox_GrayScale.TabIndex = 445;
            this.numTextBox_GrayScale.Visible = false;
            // 
            // UC_Capability_ChipDP5125H
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoScroll = true;
            this.Controls.Add(this.numTextBox_GrayScale);
            this.Controls.Add(this.groupBox_DataClock);
            this.Controls.Add(this.uC_CapabilityDecode1);
            this.Controls.Add(this.numericUpDown_BlankOptimizationLevel);
            this.Controls.Add(this.label_LevelRange);
            this.Controls.Add(this.label_BlankOptimizationLevel);
            this.Controls.Add(this.comboBox_grayRealType);
            this.Controls.Add(this.label_grayRealizeType);
            this.Controls.Add(this.label_18BitModel);
            this.Controls.Add(this.textBox_staticPartNum);
            this.Controls.Add(this.numericUpDown_lowGrayCompensation);
            this.Controls.Add(this.label_lowGrayCompensation);
            this.Controls.Add(this.comboBox_partNumPerRef);
            this.Controls.Add(this.label_lineMultiple36);
            this.Controls.Add(this.comboBox_GrayScale);
            this.Controls.Add(this.label_MinOEVaue);
            this.Controls.Add(this.label_MinOE36);
            this.Controls.Add(this.label_BrightEcyValue);
            this.Controls.Add(this.label_BrightEfficiency36);
            this.Controls.Add(this.label_GrayScale36);
            this.Controls.Add(this.label_HZ36);
            this.Controls.Add(this.label_LEDRefreshRate36);
            this.Controls.Add(this.comboBox_RefreshRate);
            this.Name = "UC_Capability_ChipDP5125H";
            this.Size = new System.Drawing.Size(705, 263);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BlankOptimizationLevel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_lowGrayCompensation)).EndInit();
            this.groupBox_DataClock.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        /// <summary>
        /// Static, so every instance of this control shares one frequency-to-cycle table, rebuilt
        /// by each InitClockControl call.
        /// </summary>
        private static List<ShiftClockMapTable> stc_ShiftClockUnitCycle = new List<ShiftClockMapTable>();
        private static List<EliminationModeMapTable> stc_EliminationModeMap = new List<EliminationModeMapTable>();
        #endregion

        #endregion

        /// <summary>
        /// Explicit interface member that forwards reads and writes to the class's IsUseDSignal
        /// member.
        /// </summary>
        bool ICapabilityUserControl.IsUseDSignal
        {
            get { return IsUseDSignal; }
            set { IsUseDSignal = value; }
        }

        #region 内部类

        /// <summary>
        /// 灰度实现方式下拉框的显示项
        /// </summary>
        private class GrayRealizeDisplay
        {
            private GrayRealizeType _grayRealizeType;
            public GrayRealizeType GrayRealizeType
            {
                get { return _grayRealizeType; }
                set { _grayRealizeType = value; }
            }

            public string DisplayName
            {
                get { return _displayName; }
                set { _displayName = value; }
            }
            private string _displayName = "";

            public GrayRealizeDisplay(GrayRealizeType realizeType, string displayName)
            {
                _grayRealizeType = realizeType;
                _displayName = displayName;
            }

            /// <summary>
            /// Equality uses only the realize type and ignores the display name, which lets
            /// Items.Contains and SelectedItem match a freshly built instance.
            /// </summary>
            public override bool Equals(object obj)
            {
                if (!(obj is GrayRealizeDisplay))
                {
                    return false;
                }
                if (((GrayRealizeDisplay)obj).GrayRealizeType == GrayRealizeType)
                {
                    return true;
                }
                return false;
            }

            public override int GetHashCode()
            {
                return base.GetHashCode();
            }
        }

        /// <summary>
        /// 低灰查询方式的显示项
        /// </summary>
        private class LowGrayQueryDisplay
        {
            private LowGrayQueryMode _lowGrayQuery;
            public LowGrayQueryMode LowGrayQuery
            {
                get { return _lowGrayQuery; }
                set { _lowGrayQuery = value; }
            }

            /// <summary>
            /// Two items are equal when their low-gray query modes match.
            /// </summary>
            public override bool Equals(object obj)
            {
                if (!(obj is LowGrayQueryDisplay))
                {
                    return false;
                }
                if (((LowGrayQueryDisplay)obj).LowGrayQuery == LowGrayQuery)
                {
                    return true;
                }
                return false;
            }

            public override int GetHashCode()
            {
                return base.GetHashCode();
            }
        }

        #endregion

    }
}
