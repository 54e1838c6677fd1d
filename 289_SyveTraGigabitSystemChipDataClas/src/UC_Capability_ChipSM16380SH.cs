/*
 * A WinForms user control, exported through MEF as a UC_Capability_Base, edits the scan board's
 * data clock (DCLK frequency, phase and duty cycle) and gray clock settings and shows the
 * performance figures derived from them. Assigning ScanBdProperty or SenderProperty runs
 * UpdateParameters, which rebuilds the combo box lists from the current property and loads its
 * values with _bInitControl raised, so the change handlers do not write back. User edits pass
 * through the Save methods and UpdatePropWithControlChange into the shared ScanBoardProperty and
 * its chip extension. UpdateCapability then recomputes the displayed figures and raises
 * CapValueChanged. The embedded decode control gets the same ScanBoardProperty and is saved and
 * refreshed together with this control.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using Nova.Control;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.UI.NewChip;
using SyveTra.GigabitSystem.UI;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using Nova.Windows.Forms;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    [System.ComponentModel.Composition.Export(typeof(UC_Capability_Base))]
    public class UC_Capability_ChipSM16380SH : UC_Capability_Base, ICapabilityUserControl
    {
        #region 初始化以及基础成员

        /// <summary>
        /// The values offered in ComboBox_RefNumPerVs. UpdateUI selects the one that matches the
        /// chip extension's RefNumPerVs.
        /// </summary>
        private readonly List<byte> _refNumList = new List<byte> { 32,64,128 };
        private readonly List<ushort> _rowScanGrayScaleList = new List<ushort> { 64, 128, 256, 512 };
        /// <summary>
        /// The factors offered in comboBox_FrequencyDivisionFactor. UpdateCapability multiplies the
        /// shift clock by the selected factor to get the GCLK frequency.
        /// </summary>
        private readonly List<byte> _FrequencyDivisionFactorList = new List<byte> { 1,2,3,4,5,6,7,8 };
        public UC_Capability_ChipSM16380SH()
        {
            InitializeComponent();
            ChipType = new ChipType(326, false);
            _chipInfo = new ChipSM16380SHInfo();
            // The decode control gets the language tables and the PWM flag, and its value changes
            // call back into UpdateCapability so the figures here stay current.
            uC_CapabilityDecode1.UpdateLanguage(_hsTable, _hsProtocalTable);
            uC_CapabilityDecode1.IsPWMChip = _chipInfo.IsPWMChip;
            uC_CapabilityDecode1.DecodeValueChanged = OnDecodeValueChanged;
            DoubleBuffered = true;
        }

        /// <summary>
        /// The capability object is shared with _chipInfo and is recomputed in UpdateCapability
        /// before CapValueChanged is raised.
        /// </summary>
        public IScanBoardNewCapability ScanBdCapability { get { return _chipInfo.ScanBdCap; } }

        /// <summary>
        /// 当前扫描板属性
        /// </summary>
        public ScanBoardProperty ScanBdProperty
        {
            get { return _scanBdProperty; }
            set
            {
                // The decode control gets the property before UpdateParameters, so its own
                // UpdateParameters call reads the new object. UpdateCapability runs once more
                // after UpdateParameters, which already ends with one.
                _scanBdProperty = value;
                uC_CapabilityDecode1.ScanBdProperty = _scanBdProperty;
                UpdateParameters();
                UpdateCapability();
            }
        }
        private ScanBoardProperty _scanBdProperty = null;

        /// <summary>
        /// 当前发送卡属性
        /// </summary>
        public SenderProperty SenderProperty
        {
            get { return _senderProperty; }
            set
            {
                // The sender property is not passed to the decode control. Its FieldRate is used
                // only by UpdateCapability and JudgeIsValid.
                _senderProperty = value;
                UpdateParameters();
                UpdateCapability();
            }
        }

        private ChipSM16380SHInfo _chipInfo;

        /// <summary>
        /// Set while values are loaded into controls so their change events skip writing back. Each
        /// Update method sets it and clears it itself.
        /// </summary>
        private bool _bInitControl;
        private SenderProperty _senderProperty;
        public ClockAndPhaseValue ClkAndPhase { get; set; }

        /// <summary>
        /// The base validity set comes from the SetParametesValid calls in this class. Both it and
        /// the decode control must report valid.
        /// </summary>
        public bool IsParametersValidate
        {
            get
            {
                return IsAllParasValid() && uC_CapabilityDecode1.IsParametersValidate;
            }
        }

        public event EventHandler CapValueChanged;

        private void OnDecodeValueChanged()
        {
            UpdateCapability();
        }
        /// <summary>
        /// Each save method returns at once while _bInitControl is set, so this only writes when no
        /// load is in progress.
        /// </summary>
        public void SaveParameter()
        {
            SaveShiftClock();
            SavePhase();
            SaveOccupy();
            uC_CapabilityDecode1.SaveParameter();
        }
        /// <summary>
        /// The order matters. The shift clock map and phase items must exist before UpdateDClock
        /// and UpdatePhase look values up, and InitComboBox must fill the lists before UpdateUI
        /// searches them by IndexOf.
        /// </summary>
        public void UpdateParameters()
        {
            InitDClockControl();
            InitPhaseControl();
            UpdateDClock();
            UpdatePhase();
            UpdateOccupy();
            InitComboBox();
            UpdateUI();
            uC_CapabilityDecode1.UpdateParameters();
            UpdateCapability();
        }

        public void UpdateCapability()
        {
            // Until both properties are assigned, nothing is computed and the displayed figures
            // keep their old text.
            if (_scanBdProperty == null || _senderProperty == null)
            {
                return;
            }

            _chipInfo.ScanBdCap.UpdateParameters(_scanBdProperty, _senderProperty.FieldRate);
            if (CapValueChanged != null)
            {
                CapValueChanged(this, new EventArgs());
            }

            // When ChipPropey is not this chip's extension type, a new default instance supplies
            // the display values.
            ChipSM16380SHRGBVExtendProperty temp = new ChipSM16380SHRGBVExtendProperty();
            ChipSM16380SHRGBVExtendProperty p = _scanBdProperty.ChipPropey as ChipSM16380SHRGBVExtendProperty;
            if(p != null)
                temp = p;
            if (temp.TakePhotosOptimization)
            {
                // In photo optimization the rate is the shift clock in Hz divided by the clocks
                // per scan times the scan type. For example, DclkUnitCycle 5 gives 25 MHz, and
                // with 1000 total units and ScanType 32 this is 25e6 / 32000 = 781.25.
                float f = (125.0f/_scanBdProperty.DclkUnitCycle)* 1000000/ ((_scanBdProperty.TotalGclkUnitNumPerScan + _scanBdProperty.BlankUnitNumPerScan) * temp.ScanType);
                // Rounds down to a whole multiple of 60, so 781.25 becomes 13 × 60 = 780. The
                // Math.Ceiling that follows then has no fraction to round.
                f = (((int)(f/60))*60);
                this.textBox_RefreshRate.Text = Math.Ceiling(f).ToString();
            }
            else
            {
                // Otherwise the rate is refresh groups times field rate, truncated to an integer.
                // For example, 64 × 60 = 3840 Hz.
                int refreshRate = (int)(_scanBdProperty.RefNumPerVs * _senderProperty.FieldRate);
                textBox_RefreshRate.Text = refreshRate.ToString();
            }
            if(comboBox_ShiftClock.SelectedItem!=null&&comboBox_FrequencyDivisionFactor.SelectedItem!=null)
            {
                // For example, shift clock "25.0" with factor 4 shows "100.0" MHz.
                float gckfreq=Convert.ToSingle(comboBox_ShiftClock.SelectedItem)*Convert.ToSingle(comboBox_FrequencyDivisionFactor.SelectedItem);
                textBox_GclkFreq.Text = gckfreq.ToString("f1");
            }
            // Update18BitUI overwrites this text right away whenever a scan board property is set.
            int grayDepth = _scanBdProperty.GrayDepth;
            textBox_GrayDepth.Text = grayDepth.ToString();

            Update18BitUI();

            // A negative efficiency is shown as 0. The value counts as valid only when below 1.0,
            // that is under 100%.
            float brightEfficiency = _chipInfo.ScanBdCap.BrightEfficiency >= 0.0f ? _chipInfo.ScanBdCap.BrightEfficiency : 0.0f;
            this.lb_BrightEcyValue.Text = (brightEfficiency * 100.0f).ToString("f2") + "%";
            this.SetParametesValid(SBCapNameType.BrightEfficiency, this.lb_BrightEcyValue, brightEfficiency < 1.0f);
            JudgeIsValid();
        }
        private void JudgeIsValid()
        {
            // The lowest allowed shift clock in MHz. For example, 256 × 32 × 64 × 60 / 1e6 ≈ 31.5,
            // shown as "> 31.5 MHz". The current shift clock must parse and be strictly greater
            // than this.
            float limit = _scanBdProperty.GclkNumPerScan * (int)_scanBdProperty.StandardLedModuleProp.ScanType * _scanBdProperty.RefNumPerVs *
                            _senderProperty.FieldRate / 1000000.0f;
            label_DynamicEnergySaving5656.Text = "> " + limit.ToString("f1") + " MHz";
            float shiftClock;
            bool valid = float.TryParse(this.comboBox_ShiftClock.Text, out shiftClock) && shiftClock > limit;
            this.SetParametesValid(SBCapNameType.ShiftClockFreq, this.comboBox_ShiftClock, valid);
        }
        #endregion

        #region 数据时钟 dclk
        /// <summary>
        /// The map from displayed frequency to divider. It is static, so all instances share one
        /// list, and each InitDClockControl clears and refills it.
        /// </summary>
        private static List<ShiftClockMapTable> stc_ShiftClockUnitCycle = new List<ShiftClockMapTable>();
        private void InitDClockControl()
        {
            if (_scanBdProperty != null)  //根据情况需要重新初始化
            {
                // Dividers run from 64 down to 4 and each gives 125 / i MHz. For example, i = 5
                // gives "25.0" and i = 8 gives 15.625, shown as "15.6".
                byte minValue = 4;
                int maxValue = 64;
                this.comboBox_ShiftClock.Items.Clear();
                stc_ShiftClockUnitCycle.Clear();
                for (int i = maxValue; i >= minValue; i--)  //从大到小,使其加入到控件中的顺序也是从大到小
                {
                    float value = 125.0f / i;
                    string list_str = value.ToString("f1");
                    // Neighboring dividers can round to the same text, such as 64 and 63 both
                    // giving "2.0". Only the first one added, the larger divider, is kept.
                    if (!this.comboBox_ShiftClock.Items.Contains(list_str))
                    {
                        this.comboBox_ShiftClock.Items.Add(list_str);
                        ShiftClockMapTable smt;
                        smt.Value = (byte)i;
                        // UIValue is parsed back from the rounded text, so SaveShiftClock's exact
                        // float comparison against the parsed combo text can match.
                        smt.UIValue = float.Parse(list_str);
                        stc_ShiftClockUnitCycle.Add(smt);

                    }
                }
            }
        }

        private void UpdateDClock()
        {
            _bInitControl = true;

            if (_scanBdProperty != null)
            {
                bool isFind = false;
                for (int i = 0; i < stc_ShiftClockUnitCycle.Count; i++)
                {
                    if (stc_ShiftClockUnitCycle[i].Value == _scanBdProperty.DclkUnitCycle)
                    {
                        // On this drop-down list, setting Text selects the matching item and fires
                        // SelectedIndexChanged. The raised _bInitControl makes SaveShiftClock
                        // return early.
                        this.comboBox_ShiftClock.Text = stc_ShiftClockUnitCycle[i].UIValue.ToString("f1");
                        isFind = true;
                        break;
                    }
                }

                if (!isFind)
                {
                    // When the divider is not in the map, the frequency is computed from
                    // ClkAndPhase, which must be set by then, and the box is marked invalid.
                    float temp = (float)ClkAndPhase.Clock / _scanBdProperty.DclkUnitCycle;  //转换成float，才能进行浮点数运算现实浮点数
                    this.comboBox_ShiftClock.Text = temp.ToString("f1");
                    this.SetParametesValid(SBCapNameType.ShiftClockFreq, this.comboBox_ShiftClock, false);
                }
                else
                {
                    this.SetParametesValid(SBCapNameType.ShiftClockFreq, this.comboBox_ShiftClock, true);
                }
            }
            _bInitControl = false;
        }
        private void cb_ShiftClock_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The save runs first so that UpdateCapability and the decode control's range update
            // see the new DclkUnitCycle.
            SaveShiftClock();
            UpdateCapability();
            uC_CapabilityDecode1.UpdateParamsRange();
        }

        private void SaveShiftClock()
        {
            if (_bInitControl)
            {
                return;
            }
            try
            {
                if (this.comboBox_ShiftClock.SelectedIndex == -1 || _scanBdProperty == null)
                {
                    return;
                }
                // A parse failure is caught below. It marks the shift clock invalid and shows the
                // message.
                float valueUI = float.Parse(this.comboBox_ShiftClock.Text);
                for (int i = 0; i < stc_ShiftClockUnitCycle.Count; i++)
                {
                    if (stc_ShiftClockUnitCycle[i].UIValue == valueUI)
                    {
                        _scanBdProperty.DclkUnitCycle = stc_ShiftClockUnitCycle[i].Value;
                        break;
                    }
                }
                // The phase list depends on the divider, so the previous index is kept when it
                // still fits and the last phase is taken otherwise. For example, phase 7 with a
                // new divider of 5 gives items 0 to 4, and 4 is selected.
                int nSelectIndex = this.comboBox_Phase.SelectedIndex;
                InitPhaseControl();    //移位时钟修改了，相位必须要重新设置
                if (nSelectIndex < 0 || nSelectIndex >= _scanBdProperty.DclkUnitCycle)
                {
                    this.comboBox_Phase.SelectedIndex = this.comboBox_Phase.Items.Count - 1;
                }
                else
                {
                    this.comboBox_Phase.SelectedIndex = nSelectIndex;
                }

                // Setting SelectedIndex above already fires cb_Phase_SelectedIndexChanged. This
                // line also stores the final phase directly.
                _scanBdProperty.DclkPhase = (byte)this.comboBox_Phase.SelectedIndex;
                this.SetParametesValid(SBCapNameType.ShiftClockFreq, this.comboBox_ShiftClock, true);
                JudgeIsValid();

            }
            catch (Exception ex)
            {
                
                this.SetParametesValid(SBCapNameType.ShiftClockFreq, this.comboBox_ShiftClock, false);
                CustomMessageBox.ShowCustomMessageBox(this.ParentForm, ex.Message);
            }

        }
        #endregion

        #region 相位 phase
        /// <summary>
        /// 移位时钟改变，相位必须要重新设置
        /// </summary>
        private void InitPhaseControl()
        {
            if (_scanBdProperty != null)
            {
                this.comboBox_Phase.Items.Clear();
                // One entry for each phase step, from 0 to DclkUnitCycle − 1, so the list index
                // equals the phase value.
                for (byte i = 0; i < _scanBdProperty.DclkUnitCycle; i++)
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
                // A stored phase at or above the divider is still shown, but is flagged invalid.
                this.comboBox_Phase.Text = _scanBdProperty.DclkPhase.ToString();

                if (_scanBdProperty.DclkPhase >= _scanBdProperty.DclkUnitCycle)
                {
                    this.SetParametesValid(SBCapNameType.Phase, this.comboBox_Phase, false);
                }
                else
                {
                    this.SetParametesValid(SBCapNameType.Phase, this.comboBox_Phase, true);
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
            if (!_bInitControl && _scanBdProperty != null)
            {
                // The selected index is stored as the phase, which relies on the items being 0, 1,
                // 2 and so on in order.
                _scanBdProperty.DclkPhase = (byte)this.comboBox_Phase.SelectedIndex;
            }
        }

        #endregion

        #region 占空比 duty cycle
        private void UpdateOccupy()
        {
            _bInitControl = true;

            if (_scanBdProperty != null)
            {
                // The stored ratio is shown as is and is valid only from 25 to 75 inclusive.
                int value = _scanBdProperty.DclkHighRatio;
                this.comboBox_Occupy.Text = value.ToString();
                if (value > 75 || value < 25)
                {
                    this.SetParametesValid(SBCapNameType.DutyCycle, this.comboBox_Occupy, false);
                }
                else
                {
                    this.SetParametesValid(SBCapNameType.DutyCycle, this.comboBox_Occupy, true);
                }
            }
            _bInitControl = false;
        }


        //cb_Occupy控件值改变时会触发这2个函数，代码重复没价值，改成调用一个函数
        private void cb_Occupy_TextChanged(object sender, EventArgs e)
        {
            // Typed text and list picks both go through the same save and recompute path.
            cb_Occupy_SelectedIndexChanged(null, null);
        }

        private void cb_Occupy_SelectedIndexChanged(object sender, EventArgs e)
        {
            SaveOccupy();
            UpdateCapability();
        }


        private void SaveOccupy()
        {
            if (_bInitControl)
            {
                return;
            }
            try
            {
                float inputValue;
                // If the text does not parse, it is flagged invalid and nothing is stored.
                if (float.TryParse(this.comboBox_Occupy.Text, out inputValue))
                {
                    // An out-of-range number is stored as 75 and flagged invalid. For example, 90
                    // stores 75.
                    if (inputValue > 75 || inputValue < 25)
                    {
                        //在这专门对设置的占空比直接进行一个设置
                        inputValue = 75;
                        this.SetParametesValid(SBCapNameType.DutyCycle, this.comboBox_Occupy, false);
                    }
                    else
                    {
                        this.SetParametesValid(SBCapNameType.DutyCycle, this.comboBox_Occupy, true);
                    }
                }
                else
                {
                    this.SetParametesValid(SBCapNameType.DutyCycle, this.comboBox_Occupy, false);
                    return;
                }
                if (_scanBdProperty != null)
                {
                    // The cast drops any fraction, so 50.7 is stored as 50.
                    _scanBdProperty.DclkHighRatio = (byte)inputValue;
                    //转换为单位周期数
                    byte byDClkH = Convert.ToByte(inputValue * _scanBdProperty.DclkUnitCycle / 100.0f);
                    // Caps the high time at one cycle less than the divider. For example, 75% of 2
                    // is 1.5, which rounds to 2 and is capped to 1.
                    byDClkH = (byte)Math.Min(byDClkH, _scanBdProperty.DclkUnitCycle - 1);
                    _scanBdProperty.DclkHigh = byDClkH;
                }
            }
            catch (Exception err)
            {
                CustomMessageBox.ShowCustomMessageBox(this.ParentForm, err.Message);
            }
        }

        /// <summary>
        /// Cancelling keeps focus in the box until the text is an integer from 25 to 75. When no
        /// localized text is found, the built-in messages are used.
        /// </summary>
        private void cb_Occupy_Validating(object sender, CancelEventArgs e)
        {
            int value;
            if (!int.TryParse(comboBox_Occupy.Text, out value))
            {
                e.Cancel = true;
                string str;
                if (!CustomTransform.GetLanguageString("OccupyMustBeInt", _hsTable, out str))
                    str = "占空比必须为整数！";
                CustomMessageBox.ShowCustomMessageBox(this.ParentForm, str, "", MessageBoxButtons.OK, MessageBoxIconType.Warning);
            }
            else if (value < 25 || value > 75)
            {
                e.Cancel=true;
                string str;
                if (!CustomTransform.GetLanguageString("OccupyMustBe20T75", _hsTable, out str))
                    str = "占空比必须在25-75之间！";
                CustomMessageBox.ShowCustomMessageBox(this.ParentForm, str, "", MessageBoxButtons.OK, MessageBoxIconType.Warning);
            }
        }
        #endregion
        /// <summary>
        /// 18-bit mode adds 2 bits to the displayed gray depth, capped at 16. So 12 shows 14, and
        /// 15 shows 16.
        /// </summary>
        public override  void Update18BitUI()
        {
            if (null == _scanBdProperty) return;
            int plusValue = _scanBdProperty.Enable18BitModel ? 2 : 0;
            textBox_GrayDepth.Text = (_scanBdProperty.GrayDepth + plusValue > 16 ? 16 : _scanBdProperty.GrayDepth + plusValue).ToString();
        }
        #region 行引辅助

        /// <summary>
        /// The lists are rebuilt on every UpdateParameters. The row scan values run from 8 × 4 = 32
        /// to 128 × 4 = 512 in steps of 4.
        /// </summary>
        private void InitComboBox()
        {
            this.ComboBox_RefNumPerVs.Items.Clear();
            foreach (byte temp in _refNumList)
            {
                this.ComboBox_RefNumPerVs.Items.Add(temp);
            }
            this.ComboBox_RowScanGrayScale.Items.Clear();
            foreach (byte temp in Enumerable.Range(8, 128-8+1))
            {
                this.ComboBox_RowScanGrayScale.Items.Add((ushort)(temp * 4));
            }
            this.comboBox_FrequencyDivisionFactor.Items.Clear();
            foreach (byte temp in _FrequencyDivisionFactorList)
            {
                this.comboBox_FrequencyDivisionFactor.Items.Add(temp);
            }
        }

        private void UpdateUI()
        {
            if (_scanBdProperty == null) return;
            // Setting these selections fires Control_Update and the checkbox handler. The flag
            // keeps UpdatePropWithControlChange from writing them back.
            _bInitControl = true;
            ChipSM16380SHRGBVExtendProperty temp = new ChipSM16380SHRGBVExtendProperty();
            ChipSM16380SHRGBVExtendProperty p = _scanBdProperty.ChipPropey as ChipSM16380SHRGBVExtendProperty;
            if(p != null)
                temp = p;
            // If no item equals the stored value, IndexOf returns −1 and the box shows no
            // selection.
            ComboBox_RefNumPerVs.SelectedIndex = ComboBox_RefNumPerVs.Items.IndexOf(temp.RefNumPerVs);
            this.ComboBox_RowScanGrayScale.SelectedIndex = ComboBox_RowScanGrayScale.Items.IndexOf(temp.RowScanGrayScale);
            comboBox_FrequencyDivisionFactor.SelectedIndex = comboBox_FrequencyDivisionFactor.Items.IndexOf(temp.FrequencyDivisionFactor);
            checkBox_TakePhotosOptimization.Checked = temp.TakePhotosOptimization;
            _bInitControl = false;
        }

        private void checkBox_TakePhotosOptimization_CheckedChanged(object sender, EventArgs e)
        {
            Control_Update(sender, e);
        }

        /// <summary>
        /// The values reach the scan board only when ChipPropey already holds this chip's
        /// extension. Otherwise they go to the new instance, which is not stored anywhere.
        /// </summary>
        private void UpdatePropWithControlChange()
        {
            if (_bInitControl || _scanBdProperty == null) return;
            ChipSM16380SHRGBVExtendProperty temp = new ChipSM16380SHRGBVExtendProperty();

            ChipSM16380SHRGBVExtendProperty p = _scanBdProperty.ChipPropey as ChipSM16380SHRGBVExtendProperty;
            if(p != null)
                temp = p;
            // Convert.ToByte and Convert.ToUInt16 turn a null SelectedItem into 0.
            temp.RefNumPerVs = Convert.ToByte(this.ComboBox_RefNumPerVs.SelectedItem);
            temp.RowScanGrayScale = Convert.ToUInt16(this.ComboBox_RowScanGrayScale.SelectedItem);
            temp.FrequencyDivisionFactor= Convert.ToByte(this.comboBox_FrequencyDivisionFactor.SelectedItem);
            temp.TakePhotosOptimization = this.checkBox_TakePhotosOptimization.Checked;
        }

        /// <summary>
        /// Shared by the three performance combo boxes and the photo optimization checkbox. The
        /// values are stored first so the recompute reads them.
        /// </summary>
        private void Control_Update(object sender, EventArgs e)
        {
            UpdatePropWithControlChange();
            UpdateCapability();
        }

        #endregion

        #region "AutoGenerated Codes by FormDesigner"

        /// <summary> 
        /// Dispose()
        /// </summary> 
        protected override void Dispose(bool disposing)
        {
            // Only the designer container is disposed here. It owns toolTip1.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary> 
        /// 设计器支持所需的方法 -
        /// </summary> 
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.groupBox_PerformanceParameter = new System.Windows.Forms.GroupBox();
            this.checkBox_TakePhotosOptimization = new System.Windows.Forms.CheckBox();
            this.ComboBox_RowScanGrayScale = new Nova.Control.ComboBoxWithTooltip();
            this.label_RefreshGroupNum = new System.Windows.Forms.Label();
            this.label_lineGrayLeve = new System.Windows.Forms.Label();
            this.textBox_GrayDepth = new System.Windows.Forms.TextBox();
            this.ComboBox_RefNumPerVs = new Nova.Control.ComboBoxWithTooltip();
            this.textBox_RefreshRate = new System.Windows.Forms.TextBox();
            this.lb_BrightEcyValue = new System.Windows.Forms.Label();
            this.lb_HZ = new System.Windows.Forms.Label();
            this.label_LEDRefreshRate50 = new System.Windows.Forms.Label();
            this.label_GrayScale50 = new System.Windows.Forms.Label();
            this.label_BrightEfficiency50 = new System.Windows.Forms.Label();
            this.label_gclkFreq50 = new System.Windows.Forms.Label();
            this.groupBox_GrayClock = new System.Windows.Forms.GroupBox();
            this.comboBox_FrequencyDivisionFactor = new Nova.Control.ComboBoxWithTooltip();
            this.label_ICLKDIVNum = new System.Windows.Forms.Label();
            this.textBox_GclkFreq = new System.Windows.Forms.TextBox();
            this.lb_GCLKMHZ = new System.Windows.Forms.Label();
            this.lb_OccupyPercent = new System.Windows.Forms.Label();
            this.comboBox_Occupy = new Nova.Control.ComboBoxWithTooltip();
            this.comboBox_Phase = new Nova.Control.ComboBoxWithTooltip();
            this.lb_MHZ = new System.Windows.Forms.Label();
            this.comboBox_ShiftClock = new Nova.Control.ComboBoxWithTooltip();
            this.label_ShiftClock50 = new System.Windows.Forms.Label();
            this.label_Occupy50 = new System.Windows.Forms.Label();
            this.label_Phase50 = new System.Windows.Forms.Label();
            this.groupBox_DataClock = new System.Windows.Forms.GroupBox();
            this.label_DynamicEnergySaving5656 = new System.Windows.Forms.Label();
            this.uC_CapabilityDecode1 = new UC_CapabilityDecode();
            this.groupBox_PerformanceParameter.SuspendLayout();
            this.groupBox_GrayClock.SuspendLayout();
            this.groupBox_DataClock.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox_PerformanceParameter
            // 
            this.groupBox_PerformanceParameter.Controls.Add(this.checkBox_TakePhotosOptimization);
            this.groupBox_PerformanceParameter.Controls.Add(this.ComboBox_RowScanGrayScale);
            this.groupBox_PerformanceParameter.Controls.Add(this.label_RefreshGroupNum);
            this.groupBox_PerformanceParameter.Controls.Add(this.label_lineGrayLeve);
            this.groupBox_PerformanceParameter.Controls.Add(this.textBox_GrayDepth);
            this.groupBox_PerformanceParameter.Controls.Add(this.ComboBox_RefNumPerVs);
            this.groupBox_PerformanceParameter.Controls.Add(this.textBox_RefreshRate);
            this.groupBox_PerformanceParameter.Controls.Add(this.lb_BrightEcyValue);
            this.groupBox_PerformanceParameter.Controls.Add(this.lb_HZ);
            this.groupBox_PerformanceParameter.Controls.Add(this.label_LEDRefreshRate50);
            this.groupBox_PerformanceParameter.Controls.Add(this.label_GrayScale50);
            this.groupBox_PerformanceParameter.Controls.Add(this.label_BrightEfficiency50);
            this.groupBox_PerformanceParameter.Location = new System.Drawing.Point(11, 116);
            this.groupBox_PerformanceParameter.Name = "groupBox_PerformanceParameter";
            this.groupBox_PerformanceParameter.Size = new System.Drawing.Size(352, 183);
            this.groupBox_PerformanceParameter.TabIndex = 348;
            this.groupBox_PerformanceParameter.TabStop = false;
            this.groupBox_PerformanceParameter.Text = "性能参数";
            // 
            // checkBox_TakePhotosOptimization
            // 
            this.checkBox_TakePhotosOptimization.AutoEllipsis = true;
            this.checkBox_TakePhotosOptimization.Location = new System.Drawing.Point(13, 147);
            this.checkBox_TakePhotosOptimization.Name = "checkBox_TakePhotosOptimization";
            this.checkBox_TakePhotosOptimization.Size = new System.Drawing.Size(106, 23);
            this.checkBox_TakePhotosOptimization.TabIndex = 283;
            this.checkBox_TakePhotosOptimization.Text = "拍照优化";
            this.checkBox_TakePhotosOptimization.UseVisualStyleBackColor = true;
            this.checkBox_TakePhotosOptimization.CheckedChanged += new System.EventHandler(this.checkBox_TakePhotosOptimization_CheckedChanged);
            // 
            // ComboBox_RowScanGrayScale
            // 
            this.ComboBox_RowScanGrayScale.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboBox_RowScanGrayScale.FormattingEnabled = true;
            this.ComboBox_RowScanGrayScale.Location = new System.Drawing.Point(150, 96);
            this.ComboBox_RowScanGrayScale.Name = "ComboBox_RowScanGrayScale";
            this.ComboBox_RowScanGrayScale.Size = new System.Drawing.Size(82, 20);
            this.ComboBox_RowScanGrayScale.TabIndex = 282;
            this.ComboBox_RowScanGrayScale.SelectedIndexChanged += new System.EventHandler(this.Control_Update);
            // 
            // label_RefreshGroupNum
            // 
            this.label_RefreshGroupNum.AutoEllipsis = true;
            this.label_RefreshGroupNum.Location = new System.Drawing.Point(10, 69);
            this.label_RefreshGroupNum.Name = "label_RefreshGroupNum";
            this.label_RefreshGroupNum.Size = new System.Drawing.Size(89, 20);
            this.label_RefreshGroupNum.TabIndex = 156;
            this.label_RefreshGroupNum.Text = "刷新分组数:";
            this.label_RefreshGroupNum.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_lineGrayLeve
            // 
            this.label_lineGrayLeve.AutoEllipsis = true;
            this.label_lineGrayLeve.Location = new System.Drawing.Point(10, 99);
            this.label_lineGrayLeve.Name = "label_lineGrayLeve";
            this.label_lineGrayLeve.Size = new System.Drawing.Size(139, 20);
            this.label_lineGrayLeve.TabIndex = 281;
            this.label_lineGrayLeve.Text = "行扫灰阶：";
            // 
            // textBox_GrayDepth
            // 
            this.textBox_GrayDepth.Enabled = false;
            this.textBox_GrayDepth.Location = new System.Drawing.Point(150, 43);
            this.textBox_GrayDepth.Name = "textBox_GrayDepth";
            this.textBox_GrayDepth.Size = new System.Drawing.Size(82, 21);
            this.textBox_GrayDepth.TabIndex = 146;
            // 
            // ComboBox_RefNumPerVs
            // 
            this.ComboBox_RefNumPerVs.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboBox_RefNumPerVs.FormattingEnabled = true;
            this.ComboBox_RefNumPerVs.Location = new System.Drawing.Point(150, 70);
            this.ComboBox_RefNumPerVs.Name = "ComboBox_RefNumPerVs";
            this.ComboBox_RefNumPerVs.Size = new System.Drawing.Size(82, 20);
            this.ComboBox_RefNumPerVs.TabIndex = 155;
            this.ComboBox_RefNumPerVs.SelectedIndexChanged += new System.EventHandler(this.Control_Update);
            // 
            // textBox_RefreshRate
            // 
            this.textBox_RefreshRate.Enabled = false;
            this.textBox_RefreshRate.Location = new System.Drawing.Point(150, 16);
            this.textBox_RefreshRate.Name = "textBox_RefreshRate";
            this.textBox_RefreshRate.Size = new System.Drawing.Size(82, 21);
            this.textBox_RefreshRate.TabIndex = 146;
            // 
            // lb_BrightEcyValue
            // 
            this.lb_BrightEcyValue.AutoSize = true;
            this.lb_BrightEcyValue.Location = new System.Drawing.Point(151, 127);
            this.lb_BrightEcyValue.Name = "lb_BrightEcyValue";
            this.lb_BrightEcyValue.Size = new System.Drawing.Size(11, 12);
            this.lb_BrightEcyValue.TabIndex = 111;
            this.lb_BrightEcyValue.Text = "5";
            this.lb_BrightEcyValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lb_HZ
            // 
            this.lb_HZ.AutoEllipsis = true;
            this.lb_HZ.Location = new System.Drawing.Point(242, 16);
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
            this.label_BrightEfficiency50.Location = new System.Drawing.Point(13, 121);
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
            this.groupBox_GrayClock.Controls.Add(this.comboBox_FrequencyDivisionFactor);
            this.groupBox_GrayClock.Controls.Add(this.label_ICLKDIVNum);
            this.groupBox_GrayClock.Controls.Add(this.textBox_GclkFreq);
            this.groupBox_GrayClock.Controls.Add(this.lb_GCLKMHZ);
            this.groupBox_GrayClock.Controls.Add(this.label_gclkFreq50);
            this.groupBox_GrayClock.Location = new System.Drawing.Point(374, 8);
            this.groupBox_GrayClock.Name = "groupBox_GrayClock";
            this.groupBox_GrayClock.Size = new System.Drawing.Size(324, 99);
            this.groupBox_GrayClock.TabIndex = 346;
            this.groupBox_GrayClock.TabStop = false;
            this.groupBox_GrayClock.Text = "灰度时钟";
            // 
            // comboBox_FrequencyDivisionFactor
            // 
            this.comboBox_FrequencyDivisionFactor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_FrequencyDivisionFactor.FormattingEnabled = true;
            this.comboBox_FrequencyDivisionFactor.Location = new System.Drawing.Point(157, 44);
            this.comboBox_FrequencyDivisionFactor.Name = "comboBox_FrequencyDivisionFactor";
            this.comboBox_FrequencyDivisionFactor.Size = new System.Drawing.Size(82, 20);
            this.comboBox_FrequencyDivisionFactor.TabIndex = 149;
            this.comboBox_FrequencyDivisionFactor.SelectedIndexChanged += new System.EventHandler(this.Control_Update);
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
            this.lb_OccupyPercent.Location = new System.Drawing.Point(240, 71);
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
            this.comboBox_Occupy.Location = new System.Drawing.Point(150, 71);
            this.comboBox_Occupy.Name = "comboBox_Occupy";
            this.comboBox_Occupy.Size = new System.Drawing.Size(83, 20);
            this.comboBox_Occupy.TabIndex = 97;
            this.comboBox_Occupy.SelectedIndexChanged += new System.EventHandler(this.cb_Occupy_SelectedIndexChanged);
            this.comboBox_Occupy.TextChanged += new System.EventHandler(this.cb_Occupy_TextChanged);
            this.comboBox_Occupy.Validating += new System.ComponentModel.CancelEventHandler(this.cb_Occupy_Validating);
            // 
            // comboBox_Phase
            // 
            this.comboBox_Phase.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_Phase.FormattingEnabled = true;
            this.comboBox_Phase.Location = new System.Drawing.Point(150, 44);
            this.comboBox_Phase.Name = "comboBox_Phase";
            this.comboBox_Phase.Size = new System.Drawing.Size(82, 20);
            this.comboBox_Phase.TabIndex = 96;
            this.comboBox_Phase.SelectedIndexChanged += new System.EventHandler(this.cb_Phase_SelectedIndexChanged);
            // 
            // lb_MHZ
            // 
            this.lb_MHZ.AutoEllipsis = true;
            this.lb_MHZ.Location = new System.Drawing.Point(242, 22);
            this.lb_MHZ.Name = "lb_MHZ";
            this.lb_MHZ.Size = new System.Drawing.Size(27, 20);
            this.lb_MHZ.TabIndex = 95;
            this.lb_MHZ.Text = "MHz";
            // 
            // comboBox_ShiftClock
            // 
            this.comboBox_ShiftClock.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_ShiftClock.FormattingEnabled = true;
            this.comboBox_ShiftClock.Location = new System.Drawing.Point(150, 18);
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
            this.groupBox_DataClock.Controls.Add(this.label_DynamicEnergySaving5656);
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
            this.groupBox_DataClock.Size = new System.Drawing.Size(352, 100);
            this.groupBox_DataClock.TabIndex = 345;
            this.groupBox_DataClock.TabStop = false;
            this.groupBox_DataClock.Text = "数据时钟";
            // 
            // label_DynamicEnergySaving5656
            // 
            this.label_DynamicEnergySaving5656.AutoEllipsis = true;
            this.label_DynamicEnergySaving5656.Location = new System.Drawing.Point(275, 22);
            this.label_DynamicEnergySaving5656.Name = "label_DynamicEnergySaving5656";
            this.label_DynamicEnergySaving5656.Size = new System.Drawing.Size(71, 20);
            this.label_DynamicEnergySaving5656.TabIndex = 99;
            this.label_DynamicEnergySaving5656.Text = "MHz";
            // 
            // uC_CapabilityDecode1
            // 
            this.uC_CapabilityDecode1.AutoSize = true;
            this.uC_CapabilityDecode1.DecodeChipType = null;
            this.uC_CapabilityDecode1.IsDclkOrGclk = false;
            this.uC_CapabilityDecode1.IsPWMChip = false;
            this.uC_CapabilityDecode1.Location = new System.Drawing.Point(364, 107);
            this.uC_CapabilityDecode1.Name = "uC_CapabilityDecode1";
            this.uC_CapabilityDecode1.ScanBdProperty = null;
            this.uC_CapabilityDecode1.Size = new System.Drawing.Size(346, 192);
            this.uC_CapabilityDecode1.TabIndex = 358;
            // 
            // UC_Capability_ChipSM16380SH
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoScroll = true;
            this.Controls.Add(this.uC_CapabilityDecode1);
            this.Controls.Add(this.groupBox_PerformanceParameter);
            this.Controls.Add(this.groupBox_GrayClock);
            this.Controls.Add(this.groupBox_DataClock);
            this.Name = "UC_Capability_ChipSM16380SH";
            this.Size = new System.Drawing.Size(715, 312);
            this.groupBox_PerformanceParameter.ResumeLayout(false);
            this.groupBox_PerformanceParameter.PerformLayout();
            this.groupBox_GrayClock.ResumeLayout(false);
            this.groupBox_GrayClock.PerformLayout();
            this.groupBox_DataClock.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.ComponentModel.IContainer components;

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
        private UC_CapabilityDecode uC_CapabilityDecode1;
        private TextBox textBox_GclkFreq;
        private TextBox textBox_GrayDepth;
        private ComboBoxWithTooltip comboBox_FrequencyDivisionFactor;
        private Label label_ICLKDIVNum;
        private Label label_RefreshGroupNum;
        private ComboBoxWithTooltip ComboBox_RefNumPerVs;
        private Label label_lineGrayLeve;
        private ComboBoxWithTooltip ComboBox_RowScanGrayScale;
        private Label label_DynamicEnergySaving5656;
        private CheckBox checkBox_TakePhotosOptimization;

        #endregion "AutoGenerated Codes by FormDesigner"


        #region ICapabilityUserControl 成员

        /// <summary>
        /// The explicit interface member forwards to the base class property, so both views share
        /// one value.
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

        #endregion
    }
}
