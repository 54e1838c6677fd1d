/*
 * A WinForms panel, exported through MEF as a UC_Capability_Base, that edits the MBI5268 chip
 * parameters held in a ScanBoardProperty and its ChipMBI5268RGBVExtendProperty. Setting
 * ScanBdProperty or SenderProperty calls UpdateParameters, which does nothing until both are
 * present. It then fills the item lists, copies stored values into the controls and recomputes
 * once. After that, each control handler writes its value back to the property objects and calls
 * UpdateCapability. UpdateCapability recalculates the scan-board capability, raises
 * CapValueChanged, refreshes the derived readouts and marks controls valid or invalid. The
 * _bInitControl flag makes handlers ignore the change events that fire while the code itself is
 * setting controls.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel.Composition;
using Nova.Windows.Forms;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.UI;
using SyveTra.GigabitSystem.UI.NewChip;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using System.ComponentModel;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    [Export(typeof(UC_Capability_Base))]
    public partial class UC_Capability_ChipMBI5268 : UC_Capability_Base, ICapabilityUserControl
    {
        #region 常量定义
        /// <summary>
        /// Maps each DCLK divider (Value) to its displayed MHz (UIValue). InitDClockControl fills
        /// it, and UpdateDClock and SaveShiftClock read it. Because it is static, every instance of
        /// this control shares it, and each InitDClockControl call clears and rebuilds it.
        /// </summary>
        private static List<ShiftClockMapTable> stc_ShiftClockUnitCycle = new List<ShiftClockMapTable>();
        private static List<ShiftClockMapTable> stc_GCLKlockUnitCycle = new List<ShiftClockMapTable>();
        private static List<EliminationModeMapTable> stc_EliminationModeMap = new List<EliminationModeMapTable>();
        private static List<AddedGclkNumberMapTable> stc_AddedGclkNumber = new List<AddedGclkNumberMapTable>();
        /// <summary>
        /// Set by SavePatrNumPerRef to the chosen multiplier (the item name, 1 or 2) and copied
        /// into the extend property's SubField.
        /// </summary>
        private int REFRESH_MULTIPLY;//倍刷新
        #endregion

        #region 重载事件
        /// <summary>
        /// 当参数值被修改的事件
        /// </summary>
        public event EventHandler CapValueChanged = null;
        #endregion

        #region UI控件事件
        /// <summary>
        /// SaveShiftClock runs first because it also rebuilds the phase list for the new divider.
        /// The decode ranges are refreshed here every time; inside UpdateCapability that happens
        /// only when the parameters pass CheckParamIsValid.
        /// </summary>
        private void comboBox_ShiftClock_SelectedIndexChanged(object sender, EventArgs e)
        {
            SaveShiftClock();
            UpdateCapability();
            uC_CapabilityDecode1.UpdateParamsRange();
        }

        /// <summary>
        /// Stores the selected phase index and recomputes the capability.
        /// </summary>
        private void comboBox_Phase_SelectedIndexChanged(object sender, EventArgs e)
        {
            SavePhase();
            UpdateCapability();          
        }
        /// <summary>
        /// Stores the duty cycle typed or picked and recomputes the capability.
        /// </summary>
        private void comboBox_Occupy_SelectedIndexChanged(object sender, EventArgs e)
        {
            SaveOccupy();
            UpdateCapability();
        }

        /// <summary>
        /// The occupy box is editable, so each text edit goes through the same save-and-recalculate
        /// path as a list pick. A partial entry that parses, such as "5", is stored as 75 and
        /// flagged by SaveOccupy.
        /// </summary>
        private void comboBox_Occupy_TextChanged(object sender, EventArgs e)
        {
            comboBox_Occupy_SelectedIndexChanged(null, null);
        }
        /// <summary>
        /// Setting e.Cancel keeps focus in the box until the text is an integer from 25 to 75
        /// inclusive. Each message is looked up in the language table by key, with the built-in
        /// Chinese text used when the key is missing.
        /// </summary>
        private void comboBox_Occupy_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            int tempval = 0;
            if (!Int32.TryParse(comboBox_Occupy.Text, out tempval))
            {
                e.Cancel = true;
                string strdata = "";
                if (!CustomTransform.GetLanguageString("OccupyMustBeInt", _hsTable, out strdata))
                    strdata = "占空比必须为整数！";
                CustomMessageBox.ShowCustomMessageBox(this.ParentForm, strdata, "", MessageBoxButtons.OK, MessageBoxIconType.Information);
                return;
            }
            else if (tempval < 25 || tempval > 75)
            {
                e.Cancel = true;
                string strdata = "";
                if (!CustomTransform.GetLanguageString("OccupyMustBe20T75", _hsTable, out strdata))
                    strdata = "占空比必须在25-75之间！";
                CustomMessageBox.ShowCustomMessageBox(this.ParentForm, strdata, "", MessageBoxButtons.OK, MessageBoxIconType.Information);
                return;
            }
        }
        /// <summary>
        /// Stores the refresh multiplier into SubFields and the extend property, then recomputes.
        /// </summary>
        private void comboBox_partNumPerRef_SelectedIndexChanged(object sender, EventArgs e)
        {
            SavePatrNumPerRef();
            UpdateCapability();
        }

        /// <summary>
        /// Writes the coupling level (0–31 from the control's range) into GclkAddedNumer and
        /// recomputes.
        /// </summary>
        private void numericUpDown_AddedGclkNum_ValueChanged(object sender, EventArgs e)
        {
            SaveAddedGclkNum();
            UpdateCapability();
        }
        #endregion

        /// <summary>
        /// 灰度设置改变
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void comboBox_GrayDepth_SelectedIndexChanged(object sender, EventArgs e)
        {
            SaveGrayDepth();
            UpdateCapability();
        }

        /// <summary>
        /// 灰度增强模式改变
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void checkBox_GrayEhanced_CheckedChanged(object sender, EventArgs e)
        {
            // Handlers return early without a ScanBdProperty or chip property, or while controls
            // are being filled programmatically.
            if (_scanBdProperty == null || _scanBdProperty.ChipPropey == null)
            { return; }

            if (_bInitControl) { return; }

            SaveGrayEhanced();
            UpdateCapability();
        }

        private void numericUpDown_M_ValueChanged(object sender, EventArgs e)
        {
            if (_scanBdProperty == null || _scanBdProperty.ChipPropey == null)
            { return; }

            if (_bInitControl) { return; }

            (_scanBdProperty.ChipPropey as ChipMBI5268RGBVExtendProperty).M = (byte)numericUpDown_M.Value;
            UpdateCapability();
        }

        private void numericUpDown_N_ValueChanged(object sender, EventArgs e)
        {
            if (_scanBdProperty == null || _scanBdProperty.ChipPropey == null)
            { return; }

            if (_bInitControl) { return; }

            (_scanBdProperty.ChipPropey as ChipMBI5268RGBVExtendProperty).N = (byte)numericUpDown_N.Value;
            UpdateCapability();
        }

        void comboBox_DVI_SelectedIndexChanged(object sender, EventArgs e)
        {

            if (_scanBdProperty == null || _scanBdProperty.ChipPropey == null)
            { return; }

            if (_bInitControl) { return; }

            // Div items are boxed bytes added by InitDiv, so the unboxing cast matches. With no
            // selection, SelectedItem is null and the cast throws; the empty catch leaves Div
            // unchanged and skips the recalculation.
            try
            {
                (_scanBdProperty.ChipPropey as ChipMBI5268RGBVExtendProperty).Div = (byte)comboBox_DVI.SelectedItem;
                UpdateCapability();
            }
            catch
            {
            }
        }

        private void numericUpDown_GradientTransitionOptimizationTime_ValueChanged(object sender, EventArgs e)
        {
            // Only the ScanBdProperty is checked here; the ScanBdProperty setter creates a default
            // chip property when none is present.
            if (_scanBdProperty == null)
            { return; }

            if (_bInitControl) { return; }

            (_scanBdProperty.ChipPropey as ChipMBI5268RGBVExtendProperty).GradientTransitionOptimizationTime = (ushort)numericUpDown_GradientTransitionOptimizationTime.Value;
            UpdateCapability();
        }

        private void numericUpDown_CompsentionTime_ValueChanged(object sender, EventArgs e)
        {
            if (_scanBdProperty == null)
            { return; }

            if (_bInitControl) { return; }

            (_scanBdProperty.ChipPropey as ChipMBI5268RGBVExtendProperty).CompsentionTime = (ushort)numericUpDown_CompsentionTime.Value;
            UpdateCapability();
        }
        #region 变量定义
        /// <summary>
        /// Holds the chip description whose ScanBdCap is recomputed by UpdateCapability and read
        /// for brightness efficiency and GCLK unit counts.
        /// </summary>
        ChipMBI5268Info _chipInfo = null;
        /// <summary>
        /// True while the code fills or selects controls itself. Save methods and handlers test it
        /// so programmatic changes are not written back or recomputed midway.
        /// </summary>
        bool _bInitControl = false;

        ScanBoardProperty _scanBdProperty = null;
        SenderProperty _senderProperty = null;

        /// <summary>
        /// Read only by UpdateDClock when the stored divider has no entry in the DCLK list.
        /// </summary>
        private ClockAndPhaseValue _clkAndPhase;
        #endregion

        #region 构造函数
        public UC_Capability_ChipMBI5268()
        {
            // InitializeComponent must run first, because the following lines use
            // uC_CapabilityDecode1.
            InitializeComponent();

            ChipType = ChipType.Chip_MBI5268;
            _chipInfo = new ChipMBI5268Info();

            //解码设置界面
            uC_CapabilityDecode1.UpdateLanguage(_hsTable, _hsProtocalTable);

            uC_CapabilityDecode1.IsPWMChip = _chipInfo.IsPWMChip;
            // Changes made in the decode sub-panel come back through OnDecodeValueChanged and
            // trigger a full UpdateCapability.
            uC_CapabilityDecode1.DecodeValueChanged =
                new DecodeValueChangedHandler(OnDecodeValueChanged);

            DoubleBuffered = true;
        }

        private void OnDecodeValueChanged()
        {
            UpdateCapability();
        }

        public bool IsLoadingFromFile
        {
            get;
            set;
        }

        /// <summary>
        /// Explicit interface member that forwards to the base class property.
        /// </summary>
        bool ICapabilityUserControl.IsUseDSignal
        {
            get { return base.IsUseDSignal; }
            set { base.IsUseDSignal = value; }
        }
        #endregion

        #region 配置和获取界面参数
        /// <summary>
        /// The setter reads value.ChipPropey, so a null value throws. A missing chip property is
        /// replaced with a default MBI5268 extend property before the decode panel gets the same
        /// object. Whichever of this setter and SenderProperty runs second is the one that actually
        /// loads the controls.
        /// </summary>
        public ScanBoardProperty ScanBdProperty
        {
            set
            {
                _scanBdProperty = value;
                if(value.ChipPropey == null)
                {
                    _scanBdProperty.ChipPropey = new ChipMBI5268RGBVExtendProperty();
                }
                uC_CapabilityDecode1.ScanBdProperty = _scanBdProperty;
                UpdateParameters();
            }
        }

        /// <summary>
        /// Only stores the value. Set it before ScanBdProperty or SenderProperty if UpdateDClock's
        /// fallback display should use it.
        /// </summary>
        public ClockAndPhaseValue ClkAndPhase
        {
            set
            {
                _clkAndPhase = value;
            }
        }

        public SenderProperty SenderProperty
        {
            set
            {
                _senderProperty = value;
                UpdateParameters();
            }
        }

        /// <summary>
        /// Valid only when this panel's own checks and the decode panel's checks both pass.
        /// </summary>
        public bool IsParametersValidate
        {
            get
            {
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
        /// 把设置值保存到ResolveParam
        /// </summary>
        public void SaveParameter()
        {
            SaveShiftClock();
            SaveOccupy();
            SavePhase();
            SavePatrNumPerRef();
            uC_CapabilityDecode1.SaveParameter();
        }

        /// <summary>
        /// 更新界面参数到内存
        /// </summary>
        public void UpdateParameters()
        {
            // The Init calls build item lists before the Update calls look values up in them.
            // InitialParam and InitDiv set the numeric and Div controls. UpdateCapability runs
            // last so the readouts reflect every restored value.
            if (_scanBdProperty != null && _senderProperty != null)
            {
                InitGrayDepth();
                InitDClockControl();
                InitPhaseControl();
                InitPartNumPerRef();

                InitialParam();

                // InitDiv runs with _bInitControl cleared, so selecting the stored Div can fire
                // the Div handler, which writes the same value back and recomputes.
                InitDiv();

                UpdateGrayDepth();
                UpdatePatrNumPerRef();
                UpdateDClock();
                UpdatePhase();
                UpdateOccupy();
                UpdateAddedGclkNum();
                UpdateGrayEnhacendMode();

                uC_CapabilityDecode1.UpdateParameters();
                UpdateCapability();
            }
        }

        /// <summary>
        /// 更新DCLK频率，TIME slot等控制
        /// </summary>
        public void UpdateCapability()
        {
            if (_scanBdProperty != null && _senderProperty != null)
            {
                // The capability is recomputed from the board property and the sender's field
                // rate. CapValueChanged is raised before the readouts below are refreshed.
                _chipInfo.ScanBdCap.UpdateParameters(_scanBdProperty, _senderProperty.FieldRate);

                if (CapValueChanged != null)
                {
                    CapValueChanged(this, new EventArgs());
                }

                // Any exception while building the readouts or checking validity is swallowed, so
                // the remaining labels keep their previous text.
                try
                {
                    ChipMBI5268RGBVExtendProperty extend = new ChipMBI5268RGBVExtendProperty();
                    if (_scanBdProperty.ChipPropey != null)
                    {
                        extend = (_scanBdProperty.ChipPropey as ChipMBI5268RGBVExtendProperty);
                    }

                    // 125 / (DclkUnitCycle × 2) is the DCLK in MHz, scaled by M / (N × Div × G),
                    // with G taken from the red channel. Example: DclkUnitCycle 4 gives 15.625;
                    // with M 2, N 2, Div 1 and G 1 the GCLK is 15.625, displayed as "15.6".
                    float gclkFreq = (float)125 / (_scanBdProperty.DclkUnitCycle * 2) * extend.M /
                        ((float)extend.N * extend.Div * extend.RedProperty.G);
                    numTextBox_gclkFreq.Text = gclkFreq.ToString("f1");

                    //亮度效率显示百分比
                    float brightValue = _chipInfo.ScanBdCap.BrightEfficiency >= 0 ?
                        _chipInfo.ScanBdCap.BrightEfficiency :
                        0;
                    // A negative efficiency is shown as 0. Otherwise the fraction becomes a
                    // percentage, e.g. 0.5 → "50.00%".
                    label_BrightEcyValue.Text = (brightValue * 100).ToString("f2") + "%";
                    //刷新率
                    numTextBox_RefreshRate.Text = (_scanBdProperty.RefNumPerVs * _senderProperty.FieldRate).ToString();
                    //消影时间(ns)
                    label_ShadowEliminationTimeUnit.Text = "(" + (1 / gclkFreq * 1000 * extend.CompsentionTime).ToString("f2") + "ns)";
                    //渐变过渡(ns)
                    label_GradualTransitionOptimizationUnit.Text = "(" + (1 / gclkFreq * 1000 * extend.GradientTransitionOptimizationTime).ToString("f2") + "ns)";

                    //实际显示值
                    Update18BitUI();

                    // Decode ranges are refreshed only for a valid combination, but the validity
                    // marks on the six clock controls are set in both cases.
                    if (CheckParamIsValid())
                    {
                        uC_CapabilityDecode1.UpdateParamsRange();
                    }

                    SetParametesValid5268(CheckParamIsValid());
                }
                catch
                { }
            }
        }

        /// <summary>
        /// 更新18bit增加13bit时,界面显示的内容,例如:
        /// 1）灰度级数显示为:'15--13bit'
        /// 2）倍扫:'01(2)'
        /// 3）打开增强后，显示内容 max(灰度级数+1+2，16)
        /// </summary>
        public override void Update18BitUI()
        {
            // Gray enhancement applies only to depths 14 and 15. When it is on, the read-only text
            // box replaces the combo box and shows depth + 1 (+ 2 more in 18-bit mode), capped at
            // 16. ScanBoardProperty.GrayDepth receives depth + 1 while the extend property keeps
            // the selected depth. Example: depth 14, enhanced, 18-bit → 14+1+2 = 17 → "16Bit", and
            // GrayDepth becomes 15.
            if ((_scanBdProperty == null) || (_scanBdProperty.ChipPropey == null))
            { return; }

            if (_bInitControl) { return; }

            //采用全局参数'IsGrayEnhncedMode'改变灰度时钟频率,数据保持不变,
            //灰度级数显示增强状态下的灰度级数
            checkBox_GrayEhanced.Checked = (_scanBdProperty.ChipPropey as ChipMBI5268RGBVExtendProperty).IsGrayEnhncedMode;

            //灰度级数显示增强状态下的灰度,数据保持不变
            byte gpraydepth = (_scanBdProperty.ChipPropey as ChipMBI5268RGBVExtendProperty).GrayDepth;
            // Depths 14 and 15 keep the checkbox usable; any other depth disables and clears it
            // below.
            if (gpraydepth == 14 || gpraydepth == 15)
            {
                checkBox_GrayEhanced.Enabled = true;
                if (checkBox_GrayEhanced.Checked)
                {
                    numTextBox_GrayScale.Visible = true;
                    comboBox_GrayDepth.Visible = false;

                    if (_scanBdProperty.Enable18BitModel)
                    {
                        numTextBox_GrayScale.Text = (gpraydepth + 1 + 2 > 16 ? 16 : gpraydepth + 1 + 2) + "Bit";
                    }
                    else
                    {
                        numTextBox_GrayScale.Text = (gpraydepth + 1) + "Bit";
                    }
                    _scanBdProperty.GrayDepth = (byte)(gpraydepth + 1);
                }
                else
                {
                    // Without enhancement, 18-bit mode shows the text box with depth + 2 capped at
                    // 16 (13 → "15Bit", 15 → "16Bit"); otherwise the combo box stays visible.
                    numTextBox_GrayScale.Visible = _scanBdProperty.Enable18BitModel;
                    comboBox_GrayDepth.Visible = !_scanBdProperty.Enable18BitModel;

                    _scanBdProperty.GrayDepth = gpraydepth;
                    byte extGray = (byte)(_scanBdProperty.Enable18BitModel ? 2 : 0);//启用18bit灰度，增加'01'倍
                    numTextBox_GrayScale.Text = (gpraydepth + extGray > 16 ? 16 : gpraydepth + extGray) + "Bit";
                }
            }
            else
            {
                numTextBox_GrayScale.Visible = _scanBdProperty.Enable18BitModel;
                comboBox_GrayDepth.Visible = !_scanBdProperty.Enable18BitModel;

                // If the stored mode was on, clearing the checkbox here fires its handler, which
                // stores false into the extend property and recomputes.
                checkBox_GrayEhanced.Enabled = false;
                checkBox_GrayEhanced.Checked = false;

                _scanBdProperty.GrayDepth = gpraydepth;
                byte extGray = (byte)(_scanBdProperty.Enable18BitModel ? 2 : 0);//启用18bit灰度，增加'01'倍
                numTextBox_GrayScale.Text = (gpraydepth + extGray > 16 ? 16 : gpraydepth + extGray) + "Bit";
            }
        }
        #endregion

        /// <summary>
        /// 检查参数是否合法
        /// </summary>
        /// <returns></returns>
        private bool CheckParamIsValid()
        {
            // Returns false without a board property or DCLK entry. It parses the DCLK text and
            // requires DCLK × M / (N × Div) to lie between 60 and 200. Example: 15.63 × 8 / (2 ×
            // 1) ≈ 62.5 passes, while M 2 gives about 15.6 and fails. It also rejects a case where
            // the computed real GCLK units per scan exceed the available ones, or where brightness
            // efficiency is above 1.
            if (_scanBdProperty == null || comboBox_ShiftClock.Items.Count == 0 || comboBox_ShiftClock.Text == "")
            {
                return false;
            }
            //DCLK与M,N,DIV是否兼容
            float dclk = float.Parse(comboBox_ShiftClock.Text);
            byte div = (byte)comboBox_DVI.SelectedItem;
            float dclk_needed = (float)(dclk * (float)numericUpDown_M.Value / ((float)numericUpDown_N.Value * (byte)comboBox_DVI.SelectedItem));
            if (dclk_needed < 60.0f)
            {
                return false;
            }
            if (dclk_needed > 200.0f)
            {
                return false;
            }
            //检查GCLK与DCLK是否兼容
            //GammaClock(Dclk, M, N, DIV, G） <=＞ DataClock(DCLK , DCLK UnitCycle, Occupy, Phase)
            if ((_chipInfo.ScanBdCap as ChipMBI5268ScannerCapability).TempTotalGclkUnitNumPerScan <
                (_chipInfo.ScanBdCap as ChipMBI5268ScannerCapability).RealTotalGclkUnitNumPerScan)
            {
                return false;
            }
            //检查亮度效果是不是大于1
            if (_chipInfo.ScanBdCap.BrightEfficiency > 1)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Marks M, N, Div, DCLK and the two time controls valid or invalid together, each under
        /// its own SBCapNameType key.
        /// </summary>
        private void SetParametesValid5268(bool isValid)
        {
            if (isValid)
            {
                SetParametesValid(SBCapNameType.GClkPraram_M, numericUpDown_M, true);
                SetParametesValid(SBCapNameType.GClkPraram_N, numericUpDown_N, true);
                SetParametesValid(SBCapNameType.GClkPraram_DIV, comboBox_DVI, true);
                SetParametesValid(SBCapNameType.DataClock, comboBox_ShiftClock, true);
                SetParametesValid(SBCapNameType.GradientTransitionOptimizationTime, numericUpDown_GradientTransitionOptimizationTime, true);
                SetParametesValid(SBCapNameType.CompsentionTime, numericUpDown_CompsentionTime, true);
            }
            else
            {
                SetParametesValid(SBCapNameType.GClkPraram_M, numericUpDown_M, false);
                SetParametesValid(SBCapNameType.GClkPraram_N, numericUpDown_N, false);
                SetParametesValid(SBCapNameType.GClkPraram_DIV, comboBox_DVI, false);
                SetParametesValid(SBCapNameType.DataClock, comboBox_ShiftClock, false);
                SetParametesValid(SBCapNameType.GradientTransitionOptimizationTime, numericUpDown_GradientTransitionOptimizationTime, false);
                SetParametesValid(SBCapNameType.CompsentionTime, numericUpDown_CompsentionTime, false);
            }
        }
        /// <summary>
        /// 初始化移位时钟
        /// </summary>
        private void InitDClockControl()
        {
            // Dividers run from 64 down to 4, so the list is in ascending MHz order, from 125/128
            // ≈ 0.98 up to 125/8 = 15.625. Entries whose two-decimal text already exists are
            // skipped. UIValue is parsed back from the same text, so SaveShiftClock's exact float
            // comparison with the parsed box text can match.
            _bInitControl = true;

            if (_scanBdProperty != null)
            {
                int MIN_DCLK = 4;
                int MAX_DCLK = 64;

                comboBox_ShiftClock.Items.Clear();
                stc_ShiftClockUnitCycle.Clear();
                for (int dclk = MAX_DCLK; dclk >= MIN_DCLK; dclk--)
                {
                    float dclkMHz = (float)125 / (dclk * 2);
                    string str_dclkMHz = dclkMHz.ToString("f2");
                    if (!comboBox_ShiftClock.Items.Contains(str_dclkMHz))
                    {
                        comboBox_ShiftClock.Items.Add(str_dclkMHz);

                        ShiftClockMapTable dclkData = new ShiftClockMapTable();
                        dclkData.Value = (byte)dclk;
                        dclkData.UIValue = float.Parse(str_dclkMHz);
                        stc_ShiftClockUnitCycle.Add(dclkData);
                    }
                }
            }

            _bInitControl = false;
        }
        /// <summary>
        /// 更新移位时钟的显示
        /// </summary>
        private void UpdateDClock()
        {
            // Selects the entry for the stored divider. If none exists, the box shows
            // _clkAndPhase.Clock / DclkUnitCycle instead and is flagged invalid.
            _bInitControl = true;

            if (_scanBdProperty != null)
            {
                bool bFind = false;
                for (int i = 0; i < stc_ShiftClockUnitCycle.Count; ++i)
                {
                    if (stc_ShiftClockUnitCycle[i].Value == _scanBdProperty.DclkUnitCycle)
                    {
                        comboBox_ShiftClock.Text = stc_ShiftClockUnitCycle[i].UIValue.ToString("f2");
                        bFind = true;
                        break;
                    }
                }

                if (!bFind)
                {
                    float dclkMhz = (float)_clkAndPhase.Clock / _scanBdProperty.DclkUnitCycle;  //轮询记录状态下的时钟频率，值
                    comboBox_ShiftClock.Text = dclkMhz.ToString("f2");
                    SetParametesValid(SBCapNameType.DataClock, comboBox_ShiftClock, false);
                }
                else
                {
                    SetParametesValid(SBCapNameType.DataClock, comboBox_ShiftClock, true);
                }
            }

            _bInitControl = false;
        }

        /// <summary>
        /// 初始化数据时钟相位
        /// </summary>
        private void InitPhaseControl()
        {
            // Builds one phase entry per divider step, e.g. DclkUnitCycle 4 → "0" to "3", so the
            // list index equals the phase value. Clearing the items also drops the current
            // selection.
            if (_scanBdProperty != null)
            {
                comboBox_Phase.Items.Clear();
                for (byte dclkPhase = 0; dclkPhase < _scanBdProperty.DclkUnitCycle; dclkPhase++)
                {
                    comboBox_Phase.Items.Add(dclkPhase.ToString());
                }
            }
        }
        /// <summary>
        /// 更新数据时钟相位的显示
        /// </summary>
        private void UpdatePhase()
        {
            // A stored phase at or beyond the unit cycle is shown as-is but flagged invalid.
            _bInitControl = true;

            if (_scanBdProperty != null)
            {
                comboBox_Phase.Text = _scanBdProperty.DclkPhase.ToString();
                if (_scanBdProperty.DclkPhase >= _scanBdProperty.DclkUnitCycle)
                {
                    SetParametesValid(SBCapNameType.ClockPhase, comboBox_Phase, false);
                }
                else
                {
                    SetParametesValid(SBCapNameType.ClockPhase, comboBox_Phase, true);
                }
            }

            _bInitControl = false;
        }
        /// <summary>
        /// 更新占空比
        /// </summary>
        private void UpdateOccupy()
        {
            // Shows the stored high ratio and flags values outside 25–75.
            _bInitControl = true;

            if (_scanBdProperty != null)
            {
                int dclkRatio = _scanBdProperty.DclkHighRatio;

                comboBox_Occupy.Text = dclkRatio.ToString();

                if (dclkRatio > 75 || dclkRatio < 25)
                {
                    SetParametesValid(SBCapNameType.ClockOccupy, comboBox_Occupy, false);
                }
                else
                {
                    SetParametesValid(SBCapNameType.ClockOccupy, comboBox_Occupy, true);
                }
            }

            _bInitControl = false;
        }
        /// <summary>
        /// 初始化DIV
        /// </summary>
        void InitDiv()
        {
            // Items are the boxed bytes 1, 2, 4, 8 (2^(3−i) for i = 3 down to 0). The stored Div
            // is selected when it matches; otherwise index 0 (Div 1) is selected.
            this.comboBox_DVI.Items.Clear();

            for (int i = 3; i >= 0; i--)
            {
                comboBox_DVI.Items.Add((byte)System.Math.Pow(2, 3 - i));
            }
            bool flag = false;
            for (int i = 0; i < comboBox_DVI.Items.Count; i++)
            {
                int temp = System.Convert.ToInt32(comboBox_DVI.Items[i]);
                if (temp == (_scanBdProperty.ChipPropey as ChipMBI5268RGBVExtendProperty).Div)
                {
                    comboBox_DVI.SelectedIndex = i;
                    flag = true;
                    break;
                }
            }
            if (!flag)
            {
                comboBox_DVI.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// 初始化G，消隐时间，渐变过度参数等
        /// </summary>
        private void InitialParam()
        {
            // The flag keeps the ValueChanged handlers from writing these values back or
            // recomputing while the numeric boxes are loaded from the extend property.
            _bInitControl = true;

            //G
            SetNumericUpDownControlValue(this.numericUpDown_G, (_scanBdProperty.ChipPropey as ChipMBI5268RGBVExtendProperty).RedProperty.G);

            //CompsentionTime
            SetNumericUpDownControlValue(this.numericUpDown_CompsentionTime,
                (_scanBdProperty.ChipPropey as ChipMBI5268RGBVExtendProperty).CompsentionTime);

            //GradientTransitionOptimization
            SetNumericUpDownControlValue(this.numericUpDown_GradientTransitionOptimizationTime,
                (_scanBdProperty.ChipPropey as ChipMBI5268RGBVExtendProperty).GradientTransitionOptimizationTime);
            SetNumericUpDownControlValue(this.numericUpDown_M,
                (_scanBdProperty.ChipPropey as ChipMBI5268RGBVExtendProperty).M);
            SetNumericUpDownControlValue(this.numericUpDown_N,
    (_scanBdProperty.ChipPropey as ChipMBI5268RGBVExtendProperty).N);

            _bInitControl = false;
        }


        /// <summary>
        /// 灰度耦合等级，STEP2.8 since 20160719
        /// </summary>
        private void UpdateAddedGclkNum()
        {
            // The coupling level is loaded only when the chip property is the MBI5268 extend type.
            if (_scanBdProperty == null) { return; }


            _bInitControl = true;

            if (_scanBdProperty.ChipPropey is ChipMBI5268RGBVExtendProperty)
            {
                SetNumericUpDownControlValue(this.numericUpDown_AddedGclkNum, (_scanBdProperty.ChipPropey as ChipMBI5268RGBVExtendProperty).GclkAddedNumer);
            }

            _bInitControl = false;
        }


        /// <summary>
        /// 初始化倍扫描设置下拉框
        /// </summary>
        private void InitPartNumPerRef()
        {
            // Two entries: name "1" with data 0, and name "2" with data 2. The entry whose name
            // equals SubFields is selected, falling back to the first. This runs under the flag so
            // SavePatrNumPerRef is not reached.
            _bInitControl = true;

            this.comboBox_partNumPerRef.Items.Clear();
            this.comboBox_partNumPerRef.Items.Add(new Common.ComboBoxDataSet("1", 0));
            this.comboBox_partNumPerRef.Items.Add(new Common.ComboBoxDataSet("2", 2));
            comboBox_partNumPerRef.DisplayMember = "Name";
            comboBox_partNumPerRef.ValueMember = "Data";

            if (_scanBdProperty != null)
            {
                int partNumPerRefIndex = -1;
                for (int i = 0; i < comboBox_partNumPerRef.Items.Count; i++)
                {
                    ComboBoxDataSet partNumPerRefTemp = this.comboBox_partNumPerRef.Items[i] as ComboBoxDataSet;
                    if (partNumPerRefTemp != null && partNumPerRefTemp.Name == _scanBdProperty.SubFields.ToString())
                    {
                        partNumPerRefIndex = i;
                        break;
                    }
                }
                if (partNumPerRefIndex == -1)
                {
                    comboBox_partNumPerRef.SelectedIndex = 0;
                }
                else
                {
                    comboBox_partNumPerRef.SelectedIndex = partNumPerRefIndex;
                }
            }

            _bInitControl = false;
        }

        /// <summary>
        /// 更新倍扫描显示
        /// </summary>
        private void UpdatePatrNumPerRef()
        {
            // Same lookup as InitPartNumPerRef but without the flag, so an index change here runs
            // the multiplier handler.
            if (_scanBdProperty == null) { return; }

            comboBox_partNumPerRef.Visible = true;//倍扫描不由decode控制


            int partNumPerRefIndex = -1;
            for (int i = 0; i < comboBox_partNumPerRef.Items.Count; i++)
            {
                ComboBoxDataSet partNumPerRefTemp = this.comboBox_partNumPerRef.Items[i] as ComboBoxDataSet;
                if (partNumPerRefTemp != null && partNumPerRefTemp.Name == _scanBdProperty.SubFields.ToString())
                {
                    partNumPerRefIndex = i;
                    break;
                }
            }
            if (partNumPerRefIndex == -1)
            {
                comboBox_partNumPerRef.SelectedIndex = 0;
            }
            else
            {
                comboBox_partNumPerRef.SelectedIndex = partNumPerRefIndex;
            }
        }

        #region 灰阶深度
        /// <summary>
        /// 初始化灰阶深度
        /// </summary>
        private void InitGrayDepth()
        {
            // Starts in combo-box mode with depths 13–16 as boxed bytes. The flag is left set
            // here; InitDClockControl, next in UpdateParameters, sets and then clears it.
            _bInitControl = true;

            numTextBox_GrayScale.Visible = false;
            this.comboBox_GrayDepth.Visible = true;
            this.comboBox_GrayDepth.Items.Clear();
            this.comboBox_GrayDepth.Items.Add((byte)13);
            this.comboBox_GrayDepth.Items.Add((byte)14);
            this.comboBox_GrayDepth.Items.Add((byte)15);
            this.comboBox_GrayDepth.Items.Add((byte)16);
        }

        /// <summary>
        /// 更新灰阶深度的显示
        /// </summary>
        private void UpdateGrayDepth()
        {
            // IndexOf matches the boxed byte against the byte items. An unknown depth selects
            // index 0 (13). Selecting under the flag keeps SaveGrayDepth from running.
            _bInitControl = true;
            if (_scanBdProperty != null && _scanBdProperty.ChipPropey != null)
            {
                try
                {
                    byte tempGrayDepth = (_scanBdProperty.ChipPropey as ChipMBI5268RGBVExtendProperty).GrayDepth;
                    bool tempIsGrayEnhncedMode = (_scanBdProperty.ChipPropey as ChipMBI5268RGBVExtendProperty).IsGrayEnhncedMode;

                    //灰阶深度
                    int GrayDepthIndex = this.comboBox_GrayDepth.Items.IndexOf(tempGrayDepth);
                    if (GrayDepthIndex != -1)
                    {
                        this.comboBox_GrayDepth.SelectedIndex = GrayDepthIndex;
                    }
                    else
                    {
                        this.comboBox_GrayDepth.SelectedIndex = 0;
                    }
                    _bInitControl = false;
                }
                catch (Exception)
                {
                    _bInitControl = false;
                    return;
                }
            }
        }

        /// <summary>
        /// 更新灰度增强模式
        /// </summary>
        private void UpdateGrayEnhacendMode()
        {
            // Runs without the flag, so a change of Checked fires the checkbox handler.
            // SaveGrayEhanced then writes the same mode back.
            if (_scanBdProperty == null || _scanBdProperty.ChipPropey == null)
            { return; }

            checkBox_GrayEhanced.Checked = (_scanBdProperty.ChipPropey as ChipMBI5268RGBVExtendProperty).IsGrayEnhncedMode;
            SaveGrayEhanced();
        }
        #endregion

        #region 保存界面数据

        /// <summary>
        /// 保存移位时钟的设置
        /// </summary>
        private void SaveShiftClock()
        {
            // Maps the chosen MHz back to a divider by exact match with UIValue. It then rebuilds
            // the phase list for the new cycle, keeping the old phase or clamping it to the last
            // entry. Example: phase 6 with a new cycle of 4 selects 3. Errors are shown in a
            // message box and the DCLK box is flagged invalid.
            if (!_bInitControl)
            {
                try
                {
                    //20200106 此处说明，下拉框没有索引被选择
                    if (comboBox_ShiftClock.SelectedIndex == -1)
                    {
                        return;
                    }

                    if (_scanBdProperty != null)
                    {
                        //dclk和gclk是同一个计算
                        float dclkMhz = float.Parse(comboBox_ShiftClock.Text);

                        for (int i = 0; i < stc_ShiftClockUnitCycle.Count; ++i)
                        {
                            if (stc_ShiftClockUnitCycle[i].UIValue == dclkMhz)
                            {
                                _scanBdProperty.DclkUnitCycle = stc_ShiftClockUnitCycle[i].Value;
                                break;
                            }
                        }

                        // The old phase is read before InitPhaseControl clears the list, falling
                        // back to the stored phase when nothing is selected.
                        int oldPhase = this.comboBox_Phase.SelectedIndex >= 0 ? this.comboBox_Phase.SelectedIndex : _scanBdProperty.DclkPhase;
                        InitPhaseControl();     //更新了相位

                        if (oldPhase >= _scanBdProperty.DclkUnitCycle)
                        {
                            this.comboBox_Phase.SelectedIndex = this.comboBox_Phase.Items.Count - 1;
                        }
                        else
                        {
                            this.comboBox_Phase.SelectedIndex = oldPhase;
                        }

                        _scanBdProperty.DclkPhase = (byte)comboBox_Phase.SelectedIndex;

                        SetParametesValid(SBCapNameType.DataClock, comboBox_ShiftClock, true);
                    }
                }
                catch (Exception ex)
                {
                    SetParametesValid(SBCapNameType.DataClock, comboBox_ShiftClock, false);
                    CustomMessageBox.ShowCustomMessageBox(ParentForm, ex.Message);
                }
            }
        }

        /// <summary>
        /// 保存数据相位的设置
        /// </summary>
        private void SavePhase()
        {
            // The phase list index is the phase value itself, as built by InitPhaseControl.
            if (!_bInitControl && _scanBdProperty != null)
            {
                _scanBdProperty.DclkPhase = (byte)comboBox_Phase.SelectedIndex;
            }
        }
        /// <summary>
        /// 保存占空比的设置
        /// </summary>
        private void SaveOccupy()
        {
            // DclkHigh is val × DclkUnitCycle / 100 rounded by Convert.ToByte, then capped at
            // DclkUnitCycle − 1. Example: 50% with cycle 4 → 2. With 75% and cycle 2, 1.5 rounds
            // to 2 and is capped to 1.
            if (!_bInitControl)
            {
                try
                {
                    float val;
                    if (float.TryParse(comboBox_Occupy.Text, out val))
                    {
                        // An out-of-range duty is stored as 75 and the box is flagged. If the text
                        // does not parse, the box is flagged and nothing is stored.
                        if (val > 75 || val < 25)
                        {
                            val = 75;
                            SetParametesValid(SBCapNameType.ClockOccupy, comboBox_Occupy, false);
                        }
                        else
                        {
                            SetParametesValid(SBCapNameType.ClockOccupy, comboBox_Occupy, true);
                        }
                    }
                    else
                    {
                        SetParametesValid(SBCapNameType.ClockOccupy, comboBox_Occupy, false);
                        return;
                    }

                    if (_scanBdProperty != null)
                    {
                        _scanBdProperty.DclkHighRatio = (byte)val;
                        //计算 ClockOccupy
                        byte dclkHigh = System.Convert.ToByte(val * _scanBdProperty.DclkUnitCycle / 100);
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
        /// 保存倍扫描的设置
        /// </summary>
        /// <returns></returns>
        private void SavePatrNumPerRef()
        {
            // The multiplier comes from the selected item's name and defaults to 1 when nothing is
            // selected. It is written both to SubFields and to the extend property's SubField.
            if (_scanBdProperty == null || _scanBdProperty.ChipPropey == null) { return; }

            int loadLineMultiple = 1;
            int loadPartNumPerRef = 0;

            if (comboBox_partNumPerRef.SelectedIndex != -1)
            {
                ComboBoxDataSet tempData = comboBox_partNumPerRef.SelectedItem as ComboBoxDataSet;
                if (tempData != null)
                {
                    loadLineMultiple = Convert.ToInt32(tempData.Name);
                    loadPartNumPerRef = int.Parse(tempData.Data.ToString());
                }
            }
            REFRESH_MULTIPLY = loadLineMultiple;
            _scanBdProperty.SubFields = (byte)(loadLineMultiple);
            (_scanBdProperty.ChipPropey as ChipMBI5268RGBVExtendProperty).SubField = (byte)REFRESH_MULTIPLY;
        }
        /// <summary>
        /// 保存灰阶深度
        /// </summary>
        private void SaveGrayDepth()
        {
            // The depth is written to both ScanBoardProperty and the extend property. Depths 13
            // and 16 disable and clear the enhancement checkbox, which stores false through its
            // handler. Depths 14 and 15 enable it and show the stored mode.
            if (_scanBdProperty == null || _scanBdProperty.ChipPropey == null
                || comboBox_GrayDepth.Items == null || comboBox_GrayDepth.Items.Count == 0)
            { return; }

            if (_bInitControl) { return; }

            byte GrayDepthVal = 16;

            if (comboBox_GrayDepth.SelectedIndex != -1)
            {
                GrayDepthVal = (byte)comboBox_GrayDepth.SelectedItem;
                _scanBdProperty.GrayDepth = GrayDepthVal;
                (_scanBdProperty.ChipPropey as ChipMBI5268RGBVExtendProperty).GrayDepth = GrayDepthVal;

                //20190301 灰度增强值显示只在灰度等级位15,14 bit时有效
                if (GrayDepthVal == 13 || GrayDepthVal == 16)
                {
                    checkBox_GrayEhanced.Enabled = false;
                    checkBox_GrayEhanced.Checked = false;
                }
                else
                {
                    checkBox_GrayEhanced.Enabled = true;
                    checkBox_GrayEhanced.Checked = (_scanBdProperty.ChipPropey as ChipMBI5268RGBVExtendProperty).IsGrayEnhncedMode;
                }
            }
        }
        /// <summary>
        /// 保存灰度增强模式
        /// </summary>
        void SaveGrayEhanced()
        {
            // Copies the checkbox state into IsGrayEnhncedMode, ignoring changes made while
            // controls are being filled.
            if (_scanBdProperty == null || _scanBdProperty.ChipPropey == null)
            { return; }

            if (_bInitControl) { return; }

            (_scanBdProperty.ChipPropey as ChipMBI5268RGBVExtendProperty).IsGrayEnhncedMode = checkBox_GrayEhanced.Checked;
        }

        /// <summary>
        /// 灰度耦合等级，STEP2.8 since 20160719
        /// </summary>
        private void SaveAddedGclkNum()
        {
            // Writes only when the chip property is the MBI5268 extend type; failures are reported
            // in a message box.
            if (!_bInitControl)
            {
                try
                {
                    if (_scanBdProperty != null)
                    {
                        if (_scanBdProperty.ChipPropey is ChipMBI5268RGBVExtendProperty)
                        {
                            (_scanBdProperty.ChipPropey as ChipMBI5268RGBVExtendProperty).GclkAddedNumer = (byte)numericUpDown_AddedGclkNum.Value;
                        }
                    }
                }
                catch (Exception ex)
                {
                    CustomMessageBox.ShowCustomMessageBox(ParentForm, ex.Message);
                }
            }
        }



        /// <summary>
        /// 保存G值修改
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void numericUpDown_G_ValueChanged(object sender, EventArgs e)
        {
            // G (1–8) is written to all three color channels, although the GCLK formula in
            // UpdateCapability reads only the red channel's G.
            if (_scanBdProperty == null || _bInitControl) { return; }

            (_scanBdProperty.ChipPropey as ChipMBI5268RGBVExtendProperty).RedProperty.G = (byte)this.numericUpDown_G.Value;
            (_scanBdProperty.ChipPropey as ChipMBI5268RGBVExtendProperty).GreenProperty.G = (byte)this.numericUpDown_G.Value;
            (_scanBdProperty.ChipPropey as ChipMBI5268RGBVExtendProperty).BlueProperty.G = (byte)this.numericUpDown_G.Value;

            UpdateCapability();
        }
        #endregion
    }
}
