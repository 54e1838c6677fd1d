/*
 * A Windows Forms control, exported through MEF as a UC_Capability_Base, that edits the scan-board
 * timing and gray-scale settings held in a ScanBoardProperty and shows the brightness efficiency
 * and minimum OE width computed from them. Setting ScanBdProperty or SenderProperty runs
 * UpdateParameters, which rebuilds each option list and then selects the stored value while
 * _bInitControl is raised, so that most Save methods skip writing back. User edits go through the
 * event handlers, which call a Save method to write into _scanBdProperty and then UpdateCapability
 * to recompute through _chipInfo.ScanBdCap and raise CapValueChanged. Several settings depend on
 * each other: the clock cycle sizes the phase list and the duty-cycle high count, and the selected
 * part count sets REFRESH_MULTIPLY, which scales the refresh-rate list.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.UI.NewChip;
using System.Drawing;
using System.ComponentModel.Composition;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.Files;
using SyveTra.GigabitSystem;
using Nova.Windows.Forms;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    [Export(typeof(UC_Capability_Base))]
    public partial class UC_Capability_ChipRT5938SS_Com : UC_Capability_Base, ICapabilityUserControl
    {
        /// <summary>
        /// Chip description created in the constructor; its ScanBdCap is recomputed by
        /// UpdateCapability and exposed through ScanBdCapability, and its IsPWMChip flag is handed
        /// to the decode subcontrol.
        /// </summary>
        private ChipRT5938SS_ComInfo _chipInfo;

        /// <summary>
        /// Raised while Update and Init methods set controls from code. SaveShiftClock, SavePhase,
        /// SaveOccupy, SaveRefreshRate, SaveGrayScale, SaveGrayRealizeType and the gray scale
        /// handler check it and skip writing, so that filling a list does not overwrite the stored
        /// setting. SavePatrNumPerRef and SaveLowGrayCompensation do not check it.
        /// </summary>
        private bool _bInitControl;

        public bool IsLoadingFromFile { get; set; }

        /// <summary>
        /// Part count per refresh used to turn RefNumPerVs into a displayed rate and back. It
        /// starts at 4 and is replaced by the chosen part count in SavePatrNumPerRef. With field
        /// rate 60 and multiplier 4, a RefNumPerVs of 3 shows as 720 Hz.
        /// </summary>
        private int REFRESH_MULTIPLY = 4;

        private ScanBoardProperty _scanBdProperty;

        public ScanBoardProperty ScanBdProperty
        {
            // The setter needs a non-null value, because ChipPropey is read at once. A missing
            // ChipPropey gets a chip-specific extended property. The decode subcontrol receives
            // the object before UpdateParameters, because UpdateParameters ends by calling the
            // subcontrol's own UpdateParameters.
            set 
            {
                _scanBdProperty = value;
                if(_scanBdProperty.ChipPropey == null)
                {
                    _scanBdProperty.ChipPropey = new ChipRT5938SS_ComRGBVExtendProperty();
                }
                this.uC_CapabilityDecode1.ScanBdProperty = _scanBdProperty;
                UpdateParameters(); 
            }
        }

        private ClockAndPhaseValue _clkAndPhase;
        /// <summary>
        /// Read only by UpdateDClock, to compute a displayed frequency when the stored clock cycle
        /// has no entry in the clock list.
        /// </summary>
        public ClockAndPhaseValue ClkAndPhase
        {
            set
            {
                _clkAndPhase = value;
            }
        }

        private SenderProperty _senderProperty;
        public SenderProperty SenderProperty
        {
            // Setting this also runs UpdateParameters. The refresh-rate list and UpdateCapability
            // both need FieldRate, so until both this and ScanBdProperty are set the refresh list
            // stays empty and no capability is computed.
            set
            {
                _senderProperty = value;
                UpdateParameters();
            }
        }

        /// <summary>
        /// Last gray realize type taken from the stored property or from the combo box.
        /// SaveGrayRealizeType compares it with the stored value to detect a change.
        /// </summary>
        private GrayRealizeType _grayRealizeType = GrayRealizeType.GrayRealize_Frame;//添加默认值

        /// <summary>
        /// Raised at the end of UpdateCapability, after the brightness and OE labels have been
        /// refreshed.
        /// </summary>
        public event EventHandler CapValueChanged;

        public bool IsParametersValidate  
        {
            get 
            {
                // Valid only when this control's own checks (IsAllParasValid) and the decode
                // subcontrol both pass.
                return IsAllParasValid() && uC_CapabilityDecode1.IsParametersValidate; 
            }
        }

        public IScanBoardNewCapability ScanBdCapability
        {
            get
            {
                return _chipInfo.ScanBdCap;
            }
        }

        /// <summary>
        /// Explicit interface member that reads and writes the IsUseDSignal flag of the base class.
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

        public UC_Capability_ChipRT5938SS_Com()
        {
            // Controls must exist before the decode subcontrol is configured below.
            InitializeComponent();

            this.ChipType = ChipType.Chip_RT5938SS_Common;

            _chipInfo = new ChipRT5938SS_ComInfo();

            this.uC_CapabilityDecode1.UpdateLanguage(_hsTable, _hsProtocalTable);
            this.uC_CapabilityDecode1.IsPWMChip = _chipInfo.IsPWMChip;

            // Plain assignment, so this replaces any callback set earlier; decode edits then go
            // through UpdateCapability like the other settings.
            uC_CapabilityDecode1.DecodeValueChanged = OnDecodeValueChanged ;
            this.DoubleBuffered = true;
        }

        private void OnDecodeValueChanged()
        {
            UpdateCapability();
        }

        /// <summary>
        /// Rebuilds every control from the stored properties. Each Init call fills a list and the
        /// matching Update call then selects the stored value, so the list has to exist first. The
        /// clock cycle is shown before the phase list is used, because that list is sized from the
        /// cycle. Without a scan board property, only the OE description list is copied.
        /// </summary>
        public void UpdateParameters()
        {
            UpdateOEDiscriptionItemList();

            if (_scanBdProperty == null) return;
            InitDClockControl();
            InitPhaseControl();

            UpdateDClock();
            UpdatePhase();
            UpdateOccupy();

            // Uses the current REFRESH_MULTIPLY, which may come from an earlier SavePatrNumPerRef.
            InitRefreshRateControl(REFRESH_MULTIPLY);

            UpdateRefreshRate();
            // UpdatePatrNumPerRef does not raise _bInitControl, so a new selection here can run
            // the part-count handler, which resets REFRESH_MULTIPLY and rebuilds the refresh-rate
            // list.
            InitPartNumPerRef();
            UpdatePatrNumPerRef();

            //先初始化灰度控件，再更新灰度控件，否则连用时灰度控件无值
            InitGrayControl(_scanBdProperty.GrayRealize,false);
            UpdateGrayConrol();
            InitGrayRealizeType();
            UpdateGrayRealizeType();



            // Done last among the local controls, then the decode subcontrol, so that
            // UpdateCapability sees every value.
            UpdateLowGrayCompensation();
            uC_CapabilityDecode1.UpdateParameters();

            UpdateCapability();
        }

        /// <summary>
        /// Writes every control back into _scanBdProperty. The shift clock goes first because it
        /// sets DclkUnitCycle, which SavePhase checks against and SaveOccupy uses to compute
        /// DclkHigh.
        /// </summary>
        public void SaveParameter()
        {
            SaveShiftClock();
            SaveOccupy();
            SavePhase();
            SaveRefreshRate();
            SavePatrNumPerRef();
            SaveGrayScale();
            SaveGrayRealizeType();
            SaveLowGrayCompensation();
            uC_CapabilityDecode1.SaveParameter();
        }
        #region Event

        private void comboBox_ShiftClock_SelectedIndexChanged(object sender, EventArgs e)
        {
            SaveShiftClock();
            UpdateCapability();
            // The decode subcontrol's ranges depend on the new clock, so they are refreshed after
            // the capability.
            uC_CapabilityDecode1.UpdateParamsRange();
        }

        /// <summary>
        /// Keeps focus in the duty-cycle box until its text is an integer from 25 to 75, e.g. "80"
        /// or "50.5" is refused. The message comes from the language table, with a built-in text
        /// when the key is missing.
        /// </summary>
        private void comboBox_Occupy_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            int value;
            bool isSuccess = int.TryParse(comboBox_Occupy.Text, out value);
            if (!isSuccess)
            {
                e.Cancel = true;
                string hintInfo="";
                if(!CustomTransform.GetLanguageString("OccupyMustBeInt", this._hsTable, out hintInfo))
                {
                    hintInfo = "占空比必须为整数！";
                }
                CustomMessageBox.ShowCustomMessageBox(ParentForm, hintInfo, "", MessageBoxButtons.OK, MessageBoxIconType.Exclamation);
                return;
            }

            if (value < 25 || value > 75)
            {
                e.Cancel = true;
                string hintInfo = "";
                if(!CustomTransform.GetLanguageString("OccupyMustBe20T75", this._hsTable, out hintInfo))
                {
                    hintInfo = "占空比必须在25-75之间！";
                }
                CustomMessageBox.ShowCustomMessageBox(ParentForm, hintInfo, "", MessageBoxButtons.OK, MessageBoxIconType.Exclamation);
                return;
            }
        }

        private void comboBox_Occupy_TextChanged(object sender, EventArgs e)
        {
            // Typed text is saved on each change, not only when an item is picked from the list.
            comboBox_Occupy_SelectedIndexChanged(null, null);
        }

        private void comboBox_Occupy_SelectedIndexChanged(object sender, EventArgs e)
        {
            SaveOccupy();
            UpdateCapability();
        }
        
        private void comboBox_Phase_SelectedIndexChanged(object sender, EventArgs e)
        {
            SavePhase();
            UpdateCapability();
        }
        
        private void comboBox_RefreshRate_SelectedIndexChanged(object sender, EventArgs e)
        {
            SaveRefreshRate();
            UpdateCapability();
        }

        private void comboBox_partNumPerRef_SelectedIndexChanged(object sender, EventArgs e)
        {
            SavePatrNumPerRef();
            UpdateCapability();
        }

        private void textBox_staticPartNum_TextChanged(object sender, EventArgs e)
        {
            // The part-count text box is only shown for static gray realize, and its text is read
            // by SavePatrNumPerRef in that mode.
            this.SavePatrNumPerRef();
            UpdateCapability();
        }

        private void comboBox_GrayScale_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Skips changes made while the list is being filled, and the empty selection that
            // binding can produce.
            if (this.comboBox_GrayScale.SelectedValue == null || _bInitControl) return;

            // For frame and line realize, the realize type is valid only when the chosen gray bit
            // and mode support it; other realize types are always marked valid.
            if (_scanBdProperty.GrayRealize == GrayRealizeType.GrayRealize_Frame
                || _scanBdProperty.GrayRealize == GrayRealizeType.GrayRealize_Line)
            {
                bool isSupper = IsSupportHRHG();
                SetParametesValid(SBCapNameType.GrayRealize, this.comboBox_grayRealType, isSupper);
            }

            else
            {
                SetParametesValid(SBCapNameType.GrayRealize, this.comboBox_grayRealType,true);
            }

            SaveGrayScale();

            // For static realize this can replace SubFields with the part count from the matching
            // OE description item.
            SelectedDisplayPartNumber(_scanBdProperty.GrayRealize, _scanBdProperty.GrayMode, _scanBdProperty.GrayDepth, ref _scanBdProperty.SubFields);
            UpdateCapability();
        }

        private void comboBox_grayRealType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Saving first updates GrayRealize, which the gray list below depends on.
            SaveGrayRealizeType();
            // Rebuilds the gray list for the new realize type and keeps the previous gray choice
            // when it still exists.
            this.InitGrayControl(_scanBdProperty.GrayRealize, true);
            SelectedDisplayPartNumber(_scanBdProperty.GrayRealize, _scanBdProperty.GrayMode, _scanBdProperty.GrayDepth, ref _scanBdProperty.SubFields);
            UpdateCapability();

            // Checked after the gray list has been rebuilt, because IsSupportHRHG reads the
            // current gray selection.
            if (_scanBdProperty.GrayRealize == GrayRealizeType.GrayRealize_Frame
                || _scanBdProperty.GrayRealize == GrayRealizeType.GrayRealize_Line)
            {
                bool isSupper = IsSupportHRHG();
                SetParametesValid(SBCapNameType.GrayRealize, this.comboBox_grayRealType, isSupper);
            }

            else
            {
                SetParametesValid(SBCapNameType.GrayRealize, this.comboBox_grayRealType, true);
            }
        }

        private void numericUpDown_lowGrayCompensation_ValueChanged(object sender, EventArgs e)
        {
            SaveLowGrayCompensation();
            UpdateCapability();
        }

        #endregion

        /// <summary>
        /// Does nothing until both property objects are set. BrightEfficiency is a fraction shown
        /// as a percentage with two decimals, e.g. 0.8532 shows as "85.32%". Negative efficiency
        /// and a non-positive MinimumOE are shown as 0.
        /// </summary>
        public virtual void UpdateCapability()
        {
            if (_scanBdProperty != null && _senderProperty != null)
            {
                _chipInfo.ScanBdCap.UpdateParameters(_scanBdProperty, _senderProperty.FieldRate);

                float brightEfficiency = _chipInfo.ScanBdCap.BrightEfficiency * 100;
                this.lb_BrightEcyValue.Text = (brightEfficiency >= 0 ? brightEfficiency : 0).ToString("f2") + "%";

                this.label_MinOEVaue.Text = string.Format("{0}ns", _chipInfo.ScanBdCap.MinimumOE > 0 ? _chipInfo.ScanBdCap.MinimumOE : 0);
                
                if (CapValueChanged != null)
                {
                    CapValueChanged(this, new EventArgs());
                }
            }
        }

        //移位时钟频率与输出周期
        private static List<ShiftClockMapTable> stc_ShiftClockUnitCycle = new List<ShiftClockMapTable>();

        private void UpdateOEDiscriptionItemList()
        {
            // Copies the base class's description list to a static member, so the new list is used
            // by every ScannerCapability of this chip type.
            ChipRT5938SS_ComScannerCapability.OEDiscriptionItemList = base.OEDiscriptionItemList;
        }

        /// <summary>
        /// Builds the clock list as 125 divided by each cycle from 64 down to 4, shown with one
        /// decimal. Cycles whose rounded text is already listed are left out, e.g. 125/64 and
        /// 125/63 both give "2.0", so only cycle 64 is kept. Cycles 61 to 63 have no entry. The
        /// mapping list is static, so every instance shares it and each rebuild clears it.
        /// </summary>
        private void InitDClockControl()
        {
            if (_scanBdProperty != null)
            {
                // 最大输出周期0~125/4 (最小值当灰度为285时=4)
                Byte minValue = 4;
                // 最大输出周期0~125/unitcycle (最大值当灰度为64时=64)
                int maxValue = 64;

                //移位时钟频率改为实际频率;

                this.comboBox_ShiftClock.Items.Clear();
                // 为了保证因为频率的精度及判断依据是浮点数，所以以浮点数保存
                stc_ShiftClockUnitCycle.Clear();

                // Counting down means the larger cycle owns a rounded frequency that several
                // cycles share.
                for (int i = maxValue; i >= minValue; i--)
                {
                    float value = 125 / (float)i;
                    string strValue = value.ToString("f1");
                    if (!this.comboBox_ShiftClock.Items.Contains(strValue))
                    {
                        this.comboBox_ShiftClock.Items.Add(strValue);
                        // The UI value is parsed back from the rounded text, so SaveShiftClock can
                        // match the parsed combo text exactly.
                        stc_ShiftClockUnitCycle.Add(new ShiftClockMapTable() { Value = (byte)i, UIValue = float.Parse(strValue) });
                    }
                }
            }
        }

        /// <summary>
        /// Shows the frequency whose entry has the stored cycle. For a cycle with no entry, e.g.
        /// 62, the frequency is computed from ClkAndPhase and the control is marked invalid.
        /// </summary>
        private void UpdateDClock()
        {
            _bInitControl = true;
            if (_scanBdProperty != null)
            {
                //移位时钟频率改为实际频率;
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

                if (!isFind)
                {
                    float value = (_clkAndPhase.Clock / (float)_scanBdProperty.DclkUnitCycle);
                    this.comboBox_ShiftClock.Text = value.ToString("f1");
                    SetParametesValid(SBCapNameType.ShiftClock, this.comboBox_ShiftClock, false);
                }

                else
                {
                    SetParametesValid(SBCapNameType.ShiftClock, this.comboBox_ShiftClock, true);
                }
            }
            _bInitControl = false;
        }

        /// <summary>
        /// Lists phases 0 to DclkUnitCycle minus 1, e.g. cycle 5 gives "0" to "4". A cycle of 0
        /// leaves the list empty.
        /// </summary>
        private void InitPhaseControl()
        {
            if (_scanBdProperty != null)
            {
                Byte maxValue = _scanBdProperty.DclkUnitCycle;

                this.comboBox_Phase.Items.Clear();
                for (Byte i = 0; i < maxValue; i++)
                {
                    this.comboBox_Phase.Items.Add(i.ToString());
                }
            }
        }

        private void UpdatePhase()
        {
            _bInitControl = true;
            if (_scanBdProperty != null)
            {
                this.comboBox_Phase.Text = _scanBdProperty.DclkPhase.ToString();
                // A stored phase at or beyond the cycle has no matching list entry and is marked
                // invalid.
                if (_scanBdProperty.DclkPhase >= _scanBdProperty.DclkUnitCycle)
                {
                    SetParametesValid(SBCapNameType.Phase, comboBox_Phase, false);
                }
                else
                {
                    SetParametesValid(SBCapNameType.Phase, comboBox_Phase, true);
                }
            }
            _bInitControl = false;
        }

        private void UpdateOccupy()
        {
            _bInitControl = true;
            if (_scanBdProperty != null)
            {
                int value = _scanBdProperty.DclkHighRatio;
                this.comboBox_Occupy.Text = value.ToString();
                // Same 25 to 75 bounds as the Validating handler and SaveOccupy.
                if (value > 75 || value < 25)
                {
                    SetParametesValid(SBCapNameType.Occupy, comboBox_Occupy, false);
                }
                else
                {
                    SetParametesValid(SBCapNameType.Occupy, comboBox_Occupy, true);
                }
            }
            _bInitControl = false;
        }

        /// <summary>
        /// Offers 200 rates, i times field rate times partNum for i from 1 to 200, e.g. field rate
        /// 60 and partNum 4 give 240, 480, up to 48000. Entry i thus means RefNumPerVs i. The list
        /// is cleared even when it cannot be refilled.
        /// </summary>
        private void InitRefreshRateControl(int partNum)
        {
            this.comboBox_RefreshRate.Items.Clear();

            if (_scanBdProperty != null && _senderProperty != null)
            {
                // 最小刷新频率 = 场频 * 刷新倍频 
                // 最大刷新频率 = 场频 * 刷新倍频 * INDEX
                for (int i = 1; i <= 200; i++)
                {
                    this.comboBox_RefreshRate.Items.Add(i * _senderProperty.FieldRate * partNum);
                }
            }
        }

        private void UpdateRefreshRate()
        {
            _bInitControl = true;
            if (_scanBdProperty != null && _senderProperty != null)
            {
                // Both branches give RefNumPerVs times REFRESH_MULTIPLY times field rate, e.g. 3 x
                // 4 x 60 = 720.
                if (_scanBdProperty.StandardLedModuleProp.ScanType != ScanType.ScanType_Static)
                {
                    this.comboBox_RefreshRate.Text = (_scanBdProperty.RefNumPerVs * REFRESH_MULTIPLY * _senderProperty.FieldRate).ToString();
                }
                else
                {
                    this.comboBox_RefreshRate.Text = (_scanBdProperty.RefNumPerVs * REFRESH_MULTIPLY * _senderProperty.FieldRate).ToString();
                }
            }
            _bInitControl = false;
        }

        /// <summary>
        /// Needs _scanBdProperty to be set. Frame and line realize offer part counts 1 to 32 in
        /// powers of two; the other realize types offer 1 to 8.
        /// </summary>
        private void InitPartNumPerRef()
        {
            comboBox_partNumPerRef.Items.Clear();
            if(_scanBdProperty.GrayRealize== GrayRealizeType.GrayRealize_Frame
                ||_scanBdProperty.GrayRealize == GrayRealizeType.GrayRealize_Line)
            {
                comboBox_partNumPerRef.Items.Add(1);
                comboBox_partNumPerRef.Items.Add(2);
                comboBox_partNumPerRef.Items.Add(4);
                comboBox_partNumPerRef.Items.Add(8);
                comboBox_partNumPerRef.Items.Add(16);
                comboBox_partNumPerRef.Items.Add(32);
            }  
            else
            {
                comboBox_partNumPerRef.Items.Add(1);
                comboBox_partNumPerRef.Items.Add(2);
                comboBox_partNumPerRef.Items.Add(4);
                comboBox_partNumPerRef.Items.Add(8);
            }

        }

        /// <summary>
        /// Selects the stored SubFields. A value above the last item picks the last item, and a
        /// value not in the list picks the first. With items 1, 2, 4, 8, a SubFields of 16 selects
        /// 8 and a SubFields of 3 selects 1.
        /// </summary>
        private void UpdatePatrNumPerRef()
        {
            if (_scanBdProperty == null) return;

            if (comboBox_partNumPerRef.Items.Count == 0) return;
            // Items are added as boxed ints, so this cast and the IndexOf below match them as int
            // values.
            int itemMax = (int)comboBox_partNumPerRef.Items[comboBox_partNumPerRef.Items.Count - 1];
            if (_scanBdProperty.SubFields > itemMax)
            {
                comboBox_partNumPerRef.SelectedIndex = comboBox_partNumPerRef.Items.Count - 1;
            }
            else
            {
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
        }

        /// <summary>
        /// Lists every realize type except IC16 and IC32. Names are looked up by the enum's integer
        /// value, so GrayRealizeName must hold an entry for each listed value.
        /// </summary>
        private void InitGrayRealizeType()
        {
            comboBox_grayRealType.Items.Clear();
            this.comboBox_grayRealType.DisplayMember = "DisplayName";
            foreach(GrayRealizeType type in Enum.GetValues(typeof(GrayRealizeType)))
            {
                if(type!= GrayRealizeType.GrayRealize_IC16 && type != GrayRealizeType.GrayRealize_IC32)
                {
                    this.comboBox_grayRealType.Items.Add(new GrayRealizeDisplay(type,GrayRealizeName[(int)type]));
                }
            }
            
        }

        /// <summary>
        /// List item for the realize-type combo box. Equality compares only the realize type, so
        /// UpdateGrayRealizeType can select an entry by passing a new instance.
        /// </summary>
        private class GrayRealizeDisplay
        {
            public GrayRealizeType GrayRealizeType
            {
                get;set;
            }

            public string DisplayName
            {
                get;set;
            } = "";

            public GrayRealizeDisplay(GrayRealizeType realizeType, string displayName)
            {
                this.GrayRealizeType = realizeType;
                this.DisplayName = displayName;
            }

            public override bool Equals(object obj)
            {
                if ((obj is GrayRealizeDisplay) == false) return false;
                if (((GrayRealizeDisplay)obj).GrayRealizeType == this.GrayRealizeType) return true;
                return false;
            }
        }

        private void UpdateGrayRealizeType()
        {
            if (_scanBdProperty == null) return;
            _bInitControl = true;
            // Selects by the equality of GrayRealizeDisplay; a type not in the list, such as IC16,
            // leaves no match.
            _grayRealizeType = _scanBdProperty.GrayRealize;
            this.comboBox_grayRealType.SelectedItem = new GrayRealizeDisplay(_grayRealizeType, GrayRealizeName[(int)_grayRealizeType]);
            _bInitControl = false;
        }

        /// <summary>
        /// Reused data source for the gray combo box; InitGrayControl clears and refills it.
        /// </summary>
        private BindingSource _grayScaleDs = new BindingSource();
        /// <summary>
        /// Static realize lists bits 13 to 15 with four modes each (Algo3, PWM, Remap, Algo), 12
        /// entries; the other types list bits 8 to 16 with PWM, Remap and Algo, 27 entries. When
        /// selectedLast is set, the previous value is selected again if still listed. Otherwise the
        /// entry before the last is selected, which is Remap at the highest bit, e.g. Remap 65536
        /// for bit 16.
        /// </summary>
        private void InitGrayControl(GrayRealizeType grayRealize, bool selectedLast)
        {
            _bInitControl = true;

            object oldGrayValue = this.comboBox_GrayScale.SelectedValue;

            _grayScaleDs.Clear();
            this.comboBox_GrayScale.DisplayMember = "Name";
            this.comboBox_GrayScale.ValueMember = "Data";
            int startBit = 8;
            int maxBit = 16;
            bool isSupportAlgo = false;
            
            if (grayRealize == GrayRealizeType.GrayRealize_Static)
            {
                startBit = 13;
                maxBit = 15;
                isSupportAlgo = true;
            }

            for (int i = startBit; i <= maxBit; i++)
            {
                GrayLightScale grayScale = null;
                ComboBoxDataSet comboDs = null;
                if (isSupportAlgo)
                {
                    grayScale = new GrayLightScale(GrayModeType.GrayMode_Algo3, (byte)i);
                    comboDs = new ComboBoxDataSet(GetGrayScaleDisplayString(grayScale.GrayMode, grayScale.GrayBit), grayScale);
                    _grayScaleDs.Add(comboDs);
                }

                grayScale = new GrayLightScale(GrayModeType.GrayMode_PWM, (byte)i);
                comboDs = new ComboBoxDataSet(GetGrayScaleDisplayString(grayScale.GrayMode, grayScale.GrayBit), grayScale);
                _grayScaleDs.Add(comboDs);

                grayScale = new GrayLightScale(GrayModeType.GrayMode_Remap, (byte)i);
                comboDs = new ComboBoxDataSet(GetGrayScaleDisplayString(grayScale.GrayMode, grayScale.GrayBit), grayScale);
                _grayScaleDs.Add(comboDs);

                grayScale = new GrayLightScale(GrayModeType.GrayMode_Algo, (byte)i);
                comboDs = new ComboBoxDataSet(GetGrayScaleDisplayString(grayScale.GrayMode, grayScale.GrayBit), grayScale);
                _grayScaleDs.Add(comboDs);
            }

            this.comboBox_GrayScale.DataSource = _grayScaleDs;

            // Cleared before the previous choice is selected again, so that selection goes through
            // the gray handler and is saved.
            _bInitControl = false;

            if (oldGrayValue != null && selectedLast)
            {
                int searchIndex = -1;

                for (int i = 0; i < _grayScaleDs.Count; i++)
                {
                    // Matching relies on how GrayLightScale defines Equals for mode and bit.
                    if (((ComboBoxDataSet)_grayScaleDs[i]).Data.Equals(oldGrayValue))
                    {
                        searchIndex = i;
                        break;
                    }
                }

                if (searchIndex != -1)
                {
                    this.comboBox_GrayScale.SelectedValue = oldGrayValue;
                }
                else
                {
                    int count = this.comboBox_GrayScale.Items.Count;
                    if (count >=2)
                    {
                        this.comboBox_GrayScale.SelectedIndex = count - 2;
                    }
                }
            }

        }

        private void UpdateGrayConrol()
        {
            if (_scanBdProperty == null) return;

            _bInitControl = true;

            // Selects by value with a new GrayLightScale, so a match depends on GrayLightScale
            // equality; a stored mode and bit not in the list leaves no match.
            this.comboBox_GrayScale.SelectedValue = new GrayLightScale(_scanBdProperty.GrayMode, _scanBdProperty.GrayDepth);

            _bInitControl = false;
        }


        /// <summary>
        /// Low gray compensation is valid from 0 to 32. A stored value outside this range widens
        /// the control's bound so it can be shown, turns the text red and marks the control
        /// invalid, e.g. 40 raises Maximum to 40.
        /// </summary>
        private void UpdateLowGrayCompensation()
        {

            _bInitControl = true;
            if (_scanBdProperty != null)
            {
                bool isValidate = true;
                SetValidateControl(this.numericUpDown_lowGrayCompensation, 0, 32, _scanBdProperty.LowGrayCompensation, ref isValidate);
                SetParametesValid(SBCapNameType.LowGrayCompensation, this.numericUpDown_lowGrayCompensation, isValidate);
            }
            _bInitControl = false;
        }

        /// <summary>
        /// Maps the chosen frequency back to its cycle, then rebuilds the phase list for that
        /// cycle. Any exception, such as text that does not parse, marks the clock invalid and is
        /// shown in a message box.
        /// </summary>
        private void SaveShiftClock()
        {
            if (!_bInitControl)
            {
                try
                {
                    // Returns without saving when nothing is selected.
                    if (this.comboBox_ShiftClock.SelectedIndex == -1) return;
                    if (_scanBdProperty != null)
                    {
                        float uiValue = float.Parse(this.comboBox_ShiftClock.Text);

                        for (int i = 0; i < stc_ShiftClockUnitCycle.Count; i++)
                        {
                            if (stc_ShiftClockUnitCycle[i].UIValue == uiValue)
                            {
                                _scanBdProperty.DclkUnitCycle = stc_ShiftClockUnitCycle[i].Value;
                                break;
                            }
                        }

                        // Kept so the phase can be restored after the list is rebuilt, e.g. phase
                        // 6 at cycle 8 becomes phase 4 at cycle 5.
                        int phaseUIIndex = this.comboBox_Phase.SelectedIndex;

                        //保存最大输出周期后，再保存it当前值
                        InitPhaseControl();


                        // The phase list has DclkUnitCycle entries (0 to cycle minus 1). An old
                        // index at or above the new count is clamped to the last entry. An index
                        // of -1 falls back to the first entry.
                        if (phaseUIIndex >= _scanBdProperty.DclkUnitCycle)
                        {
                            comboBox_Phase.SelectedIndex = comboBox_Phase.Items.Count - 1;
                        }
                        else
                        {
                            comboBox_Phase.SelectedIndex = Math.Max(phaseUIIndex, 0);
                        }

                        // Stores the restored phase, which may differ from the old one after
                        // clamping.
                        _scanBdProperty.DclkPhase = (byte)comboBox_Phase.SelectedIndex;

                        SetParametesValid(SBCapNameType.ShiftClock, this.comboBox_ShiftClock, true);
                    }
                }
                catch (Exception ex)
                {
                    SetParametesValid(SBCapNameType.ShiftClock, this.comboBox_ShiftClock, false);
                    CustomMessageBox.ShowCustomMessageBox(ParentForm, ex.Message);
                }
            }
        }

        /// <summary>
        /// Stores the selected index as the phase. An index of -1 casts to 255 in the default
        /// unchecked context and is then marked invalid. The validity check runs even when saving
        /// was skipped.
        /// </summary>
        private void SavePhase()
        {
            if (!_bInitControl)
            {
                if (_scanBdProperty != null)
                {
                    _scanBdProperty.DclkPhase = (byte)this.comboBox_Phase.SelectedIndex;
                }
            }

            if (_scanBdProperty.DclkPhase >= _scanBdProperty.DclkUnitCycle)
            {
                SetParametesValid(SBCapNameType.Phase, comboBox_Phase, false);
            }
            else
            {
                SetParametesValid(SBCapNameType.Phase, comboBox_Phase, true);
            }
        }

        private void SaveOccupy()
        {
            if (!_bInitControl)
            {
                try
                {
                    float value;
                    bool isSuccess = float.TryParse(this.comboBox_Occupy.Text, out value);
                    if (isSuccess)
                    {
                        // An out-of-range duty cycle is replaced with 75 before it is stored and is
                        // flagged invalid. Text that does not parse is flagged invalid and nothing is
                        // written.
                        if (value > 75 || value < 25)
                        {
                            value = 75;
                            SetParametesValid(SBCapNameType.Occupy, comboBox_Occupy, false);
                        }
                        else
                        {
                            SetParametesValid(SBCapNameType.Occupy, comboBox_Occupy, true);
                        }
                    }
                    else
                    {
                        SetParametesValid(SBCapNameType.Occupy, comboBox_Occupy, false);
                        return;
                    }

                    if (_scanBdProperty != null)
                    {
                        // A fractional duty such as 50.7 is stored truncated as 50.
                        _scanBdProperty.DclkHighRatio = (Byte)value;
                        // The high count is the duty share of the cycle, rounded by Convert.ToByte
                        // to the nearest value with ties to even, then limited to cycle minus 1.
                        // E.g. 50% of 5 gives 2.5, rounded to 2; 75% of 2 gives 1.5, rounded to 2
                        // and limited to 1.
                        byte dclkHigh = Convert.ToByte((value * _scanBdProperty.DclkUnitCycle) / 100.0f);
                        dclkHigh = (byte)Math.Min(dclkHigh, _scanBdProperty.DclkUnitCycle - 1);
                        _scanBdProperty.DclkHigh = dclkHigh;
                    }

                }
                catch (Exception ex)
                {
                    CustomMessageBox.ShowCustomMessageBox(ParentForm, ex.Message);
                }
            }
        }
        /// <summary>
        /// Reverses the rate list formula, e.g. 720 Hz at field rate 60 and multiplier 4 gives
        /// RefNumPerVs 3. A result of 0 is raised to 1. A result outside the byte range throws from
        /// Convert.ToByte and is shown in a message box.
        /// </summary>
        private void SaveRefreshRate()
        {
            if (!_bInitControl)
            {
                try
                {
                    if (_senderProperty != null && _scanBdProperty != null)
                    {
                        _scanBdProperty.RefNumPerVs = Convert.ToByte((int.Parse(this.comboBox_RefreshRate.Text) / _senderProperty.FieldRate) / REFRESH_MULTIPLY);
                        _scanBdProperty.RefNumPerVs = Math.Max(1,_scanBdProperty.RefNumPerVs);
                    }
                }
                catch (Exception ex)
                {
                    CustomMessageBox.ShowCustomMessageBox(ParentForm, ex.Message);
                }
            }
        }

        /// <summary>
        /// Reads the part count: from the text box for static realize, where text that does not
        /// parse keeps 2, and otherwise from the combo box, falling back to its first item. It then
        /// resets REFRESH_MULTIPLY, rebuilds the rate list at the old index, and splits the
        /// subfields per refresh into that many parts in SubFieldPart.
        /// </summary>
        private void SavePatrNumPerRef()
        {
            if (_scanBdProperty == null ||_scanBdProperty.StandardLedModuleProp==null|| _scanBdProperty.SubFieldPart == null) return;

            int partNumPerRef = 2;
            if (_scanBdProperty.GrayRealize== GrayRealizeType.GrayRealize_Static)
            {
                int inputedRef = 2;
                if (int.TryParse(textBox_staticPartNum.Text,out inputedRef)== true)
                {
                    partNumPerRef = inputedRef;
                }
            }
            
            else 
            {
                if (this.comboBox_partNumPerRef.SelectedItem == null)
                {
                    partNumPerRef = (int)this.comboBox_partNumPerRef.Items[0];
                }
                else
                {
                    partNumPerRef = (int)this.comboBox_partNumPerRef.SelectedItem;
                }
            }

            //计算保存当前选择值
            int index = comboBox_RefreshRate.SelectedIndex;
            //计算刷新倍率
            this.REFRESH_MULTIPLY = partNumPerRef;
            //初始化刷新频率控件
            InitRefreshRateControl(partNumPerRef);
            //刷新频率控件赋值
            comboBox_RefreshRate.SelectedIndex = index;

            // Unless _bInitControl is set, selecting the old rate index in the rebuilt list runs
            // the rate handler, which stores that index plus one as RefNumPerVs, so the shown rate
            // scales with the new part count.
            int subFieldNumPerRef = 0;
            // Non-static realize asks OEFileCreator for the count; static realize takes the total
            // from the matching OE description item, or 0 when none matches.
            if (_scanBdProperty.GrayRealize != GrayRealizeType.GrayRealize_Static)
            {
                subFieldNumPerRef = OEFileCreator.GetSubFieldNumPerRef(_scanBdProperty.GrayDepth, _scanBdProperty.GrayMode, _scanBdProperty.GrayRealize, _scanBdProperty.LowGrayQuery);
            }
            else 
            {
                subFieldNumPerRef = GetBlanceModeSubFields(_scanBdProperty.GrayRealize, _scanBdProperty.GrayMode, _scanBdProperty.GrayDepth);
            }
            List<Byte> parts;
            OEFileCreator.DivideSubFieldNumPerRef(subFieldNumPerRef, partNumPerRef, out parts);

            // Earlier parts are cleared, so a smaller part count leaves no stale entries.
            Array.Clear(_scanBdProperty.SubFieldPart, 0, _scanBdProperty.SubFieldPart.Length);

            _scanBdProperty.SubFields = (Byte)partNumPerRef;

            int iMax = parts.Count;
            // No more than MAX_SUBFIELDPART_COUNT parts are copied, whatever the division returns.
            iMax = Math.Min(iMax, MaxValue.MAX_SUBFIELDPART_COUNT);
            for (int i = 0; i < iMax; i++)
            {
                _scanBdProperty.SubFieldPart[i] = parts[i];
            }
        }

        /// <summary>
        /// Copies the selected mode and bit. A missing selection throws, and the message is shown
        /// instead.
        /// </summary>
        private void SaveGrayScale()
        {
            if (!_bInitControl)
            {
                try
                {
                    GrayLightScale grayScale = ((GrayLightScale)this.comboBox_GrayScale.SelectedValue);
                    _scanBdProperty.GrayMode = grayScale.GrayMode;
                    _scanBdProperty.GrayDepth = grayScale.GrayBit;
                }
                catch (Exception ex)
                {
                    CustomMessageBox.ShowCustomMessageBox(ParentForm, ex.Message);
                }
            }
        }

        /// <summary>
        /// Acts only when the realize type really changes. Switching to a non-static type rebuilds
        /// the part list and keeps the old index, moved back to the last item when the new list is
        /// shorter, e.g. index 5 (32) becomes index 3 (8). Switching to static leaves the list as
        /// it is.
        /// </summary>
        private void SaveGrayRealizeType()
        {
            if (!_bInitControl)
            {
                _grayRealizeType = ((GrayRealizeDisplay)this.comboBox_grayRealType.SelectedItem).GrayRealizeType;

                if (_scanBdProperty.GrayRealize != _grayRealizeType)
                {
                    _scanBdProperty.GrayRealize = _grayRealizeType;

                    if (_grayRealizeType!=GrayRealizeType.GrayRealize_Static)
                    {
                        
                        int indx = comboBox_partNumPerRef.SelectedIndex;
                        InitPartNumPerRef();

                        if (indx == -1)
                        {
                            comboBox_partNumPerRef.SelectedIndex = 0;
                        }
                        else if (indx > comboBox_partNumPerRef.Items.Count - 1)
                        {
                            comboBox_partNumPerRef.SelectedIndex = comboBox_partNumPerRef.Items.Count - 1;
                        }
                        else
                        {
                            comboBox_partNumPerRef.SelectedIndex = indx;
                        }
                    }
                }

                if (_scanBdProperty.GrayRealize == GrayRealizeType.GrayRealize_Frame
                || _scanBdProperty.GrayRealize == GrayRealizeType.GrayRealize_Line)
                {
                    bool isSupper = IsSupportHRHG();
                    SetParametesValid(SBCapNameType.GrayRealize, this.comboBox_grayRealType, isSupper);
                }

                else
                {
                    SetParametesValid(SBCapNameType.GrayRealize, this.comboBox_grayRealType, true);
                }
            }
        }

        /// <summary>
        /// Has no _bInitControl check, so it also runs when UpdateLowGrayCompensation sets the
        /// value and fires ValueChanged.
        /// </summary>
        private void SaveLowGrayCompensation()
        {
            if (_scanBdProperty == null) return;

            _scanBdProperty.LowGrayCompensation = (byte)this.numericUpDown_lowGrayCompensation.Value;
            bool isValidate = false;
            SetValidateControl(this.numericUpDown_lowGrayCompensation, 0, 32, _scanBdProperty.LowGrayCompensation, ref isValidate);
            SetParametesValid(SBCapNameType.LowGrayCompensation, this.numericUpDown_lowGrayCompensation, isValidate);

        }

        /// <summary>
        /// Only NumericUpDown controls are handled; for other controls isValidate stays true. An
        /// out-of-range value moves the crossed bound to the value, so the Value assignment below
        /// stays within bounds. The widened bound remains until an in-range value resets both
        /// bounds.
        /// </summary>
        private void SetValidateControl(Control ctrl, int minValue, int maxValue, int realValue, ref bool isValidate)
        {
            isValidate = true;
            if (ctrl is NumericUpDown)
            {
                bool bInvalidate = false;
                NumericUpDown numericUpDown = (NumericUpDown)ctrl;
                if (realValue > maxValue)
                {
                    numericUpDown.Maximum = realValue;
                    bInvalidate = true;
                }
                else if (realValue < minValue)
                {
                    numericUpDown.Minimum = realValue;
                    bInvalidate = true;
                }
                else
                {
                    numericUpDown.Maximum = maxValue;
                    numericUpDown.Minimum = minValue;
                }

                if (bInvalidate)
                {
                    numericUpDown.ForeColor = System.Drawing.Color.Red;
                    isValidate = false;
                }
                else
                {
                    numericUpDown.ForeColor = System.Drawing.Color.Black;
                }

                numericUpDown.Value = realValue;
                numericUpDown.Text = numericUpDown.Value.ToString();
            }
        }

        /// <summary>
        /// Needs a gray scale selection; the check is made for the selected bit and mode.
        /// </summary>
        private bool IsSupportHRHG()
        {
            GrayLightScale elequencyScale = (GrayLightScale)this.comboBox_GrayScale.SelectedValue;
            byte elequencyGrayBit = elequencyScale.GrayBit;
            GrayModeType elequencyGrayMode = elequencyScale.GrayMode;

            return CustomTransform.IsSupportHGHRMode(elequencyGrayBit, elequencyGrayMode);
        }

        /// <summary>
        /// Builds the label from GrayModeName (PWM 0, Remap 1, Algo 2, Algo3 3) and the level count
        /// 2 to the power of the bit, e.g. PWM at bit 13 gives the PWM name and "8192". Other modes
        /// get an empty name.
        /// </summary>
        private string GetGrayScaleDisplayString(GrayModeType grayMode, byte grayBit)
        {
            string strGrayModeDisplay = "";
            if (grayMode == GrayModeType.GrayMode_Algo3)
            {
                strGrayModeDisplay = GrayModeName[3];
            }
            else if (grayMode == GrayModeType.GrayMode_PWM)
            {
                strGrayModeDisplay = GrayModeName[0];
            }
            else if (grayMode == GrayModeType.GrayMode_Remap)
            {
                strGrayModeDisplay = GrayModeName[1];
            }
            else if (grayMode == GrayModeType.GrayMode_Algo)
            {
                strGrayModeDisplay = GrayModeName[2];
            }
            return strGrayModeDisplay + " " + Math.Pow(2, grayBit).ToString();
        }

        /// <summary>
        /// 简易灰度模式时选择显示对应的PartNumber
        /// </summary>
        private void SelectedDisplayPartNumber(GrayRealizeType grayRealize,GrayModeType grayMode,byte grayBit,ref int partNumPerRef)
        {
            // For static realize, the part count comes from the OE description item for this
            // realize type, bit and mode, is shown in the text box in place of the combo box, and
            // is written back through partNumPerRef. Each Text assignment can fire the text box
            // handler, which runs SavePatrNumPerRef.
            if (grayRealize== GrayRealizeType.GrayRealize_Static)
            {
                //根据灰度方式、灰度值获得描参
                FindOEDiscriptionItemParams findParams = new FindOEDiscriptionItemParams(grayRealize, grayBit, grayMode);
                OEDiscriptionItem desItem;
                OEFileCreator.GetSpecifyDiscriptionItem(OEDiscriptionItemList, findParams, out desItem);

                int parts = desItem != null ? desItem.SubFieldPartsNum : partNumPerRef;
                // Without a matching description item, the current part count is kept.
                textBox_staticPartNum.Text = "2";
                textBox_staticPartNum.Visible = true;

                comboBox_partNumPerRef.Visible = false;
                textBox_staticPartNum.Text = parts.ToString();
                partNumPerRef = parts;
            }
            else
            {
                // Non-static realize uses the combo box, so the text box is hidden again.
                textBox_staticPartNum.Visible = false;
                comboBox_partNumPerRef.Visible = true;
            }
        }

        /// <summary>
        /// Returns the total subfield count of the OE description item that matches the realize
        /// type, bit and mode, or 0 when no item matches.
        /// </summary>
        private int GetBlanceModeSubFields(GrayRealizeType grayRealize, GrayModeType grayMode, byte grayBit)
        {
            //根据灰度方式、灰度值获得描参
            FindOEDiscriptionItemParams findParams = new FindOEDiscriptionItemParams(grayRealize, grayBit, grayMode);
            OEDiscriptionItem desItem;
            OEFileCreator.GetSpecifyDiscriptionItem(OEDiscriptionItemList, findParams, out desItem);

            if (desItem == null) return 0;
            int totalSubFields = desItem.TotalSubFieldsNum;
            return totalSubFields;
        }


    }
}
