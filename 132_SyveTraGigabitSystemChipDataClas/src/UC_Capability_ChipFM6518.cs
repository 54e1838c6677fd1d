/*
 * Provides a WinForms panel, exported through MEF as a UC_Capability_Base, that edits FM6518 clock
 * settings on a ScanBoardProperty and shows the resulting refresh rate, gray depth and brightness
 * efficiency. Callers assign ScanBdProperty and SenderProperty; each setter reloads the controls
 * through UpdateParameters and recomputes through UpdateCapability, which does nothing until both
 * are set. Combo box handlers write the user's choice back into the scan board property through
 * the Save methods and then recompute, raising CapValueChanged. The _bInitControl flag is raised
 * while the code fills controls itself, so those handlers do not write back. A nested decode
 * control shares the same property object, and its changes also trigger a recompute.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Composition;
using System.Drawing;
using System.Windows.Forms;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.UI.NewChip;
using Nova.Windows.Forms;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// The MEF export registers this control under the base type, so composition code that imports
    /// UC_Capability_Base implementations can find it.
    /// </summary>
    [Export(typeof(UC_Capability_Base))]
    public class UC_Capability_ChipFM6518 : UC_Capability_Base, ICapabilityUserControl
    {
        /// <summary>
        /// Created in the constructor and never replaced; its ScanBdCap and CommonCaculator do all
        /// capability arithmetic for this panel.
        /// </summary>
        private ChipFM6518Info _chipInfo = null;         //芯片信息
        /// <summary>
        /// True only while UpdateDClock, UpdatePhase or UpdateOccupy set control text, so the
        /// SelectedIndexChanged handlers they trigger skip the Save methods and do not write the
        /// displayed value straight back.
        /// </summary>
        private bool _bInitControl = false;         //是否初始化控件

        //芯片属性句柄
        private ScanBoardProperty _scanBdProperty = null;           //扫描板当前属性
        /// <summary>
        /// Only its FieldRate is read, both for the capability calculation and for the refresh rate
        /// shown on screen.
        /// </summary>
        private SenderProperty _senderProperty = null;              //发送卡当前属性

        //时钟和相位
        private ClockAndPhaseValue _clkAndPhase;

        //用于锁相环时钟和相位控件的转换
        static List<ShiftClockMapTable> stc_ShiftClockUnitCycle = new List<ShiftClockMapTable>();
        //GCLK频率UI数据源
        static List<ShiftClockMapTable> stc_GCLKlockUnitCycle = new List<ShiftClockMapTable>();
        //消隐模式对照表
        static List<EliminationModeMapTable> stc_EliminationModeMap = new List<EliminationModeMapTable>();

        /// <summary>
        /// 能力值改变事件
        /// </summary>
        public event EventHandler CapValueChanged = null;

        /// <summary>
        /// Designer container; Dispose releases it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 对应的扫描板能力句柄
        /// </summary>
        public IScanBoardNewCapability ScanBdCapability
        {
            // Throws if _chipInfo were null, but the constructor always assigns it.
            get { return _chipInfo.ScanBdCap; }
        }

        /// <summary>
        /// 当前扫描板属性  => 界面->扫描板+解码板能力
        /// </summary>
        public ScanBoardProperty ScanBdProperty
        {
            // The assigned object is held by reference and edited in place by the Save methods, so
            // the caller sees every change without a separate save step.
            set
            {
                _scanBdProperty = value;
                // Fills an empty chip-specific property with an FM6518 extend property, so later
                // code can rely on ChipPropey being set.
                if (null == value.ChipPropey)
                {
                    _scanBdProperty.ChipPropey = new ChipFM6518RGBVExtendProperty();
                }

                //解码板能力控件
                this.uC_CapabilityDecode1.ScanBdProperty = _scanBdProperty;

                // UpdateParameters already ends with UpdateCapability; the extra call here
                // recomputes again after the reload.
                UpdateParameters();
                UpdateCapability();
            }
            get
            {
                return _scanBdProperty;
            }
        }


        /// <summary>
        /// 发送卡信息
        /// </summary>
        public SenderProperty SenderProperty
        {
            // Setting the sender card reloads the controls and recomputes, because the refresh
            // rate depends on its FieldRate.
            set
            {
                _senderProperty = value;

                UpdateParameters();
                UpdateCapability();
            }
        }

        /// <summary>
        /// 时钟和相位
        /// </summary>
        public ClockAndPhaseValue ClkAndPhase
        {
            // Stored only; the new value is used at the next UpdateDClock, which runs on the next
            // ScanBdProperty or SenderProperty assignment.
            set
            {
                _clkAndPhase = value;
            }
        }


        /// <summary>
        /// 参数是否都是有效
        /// </summary>
        public bool IsParametersValidate
        {
            // Valid only when every flag set through SetParametesValid on this panel passes and
            // the decode panel also reports valid parameters.
            get
            {
                return IsAllParasValid() && this.uC_CapabilityDecode1.IsParametersValidate;
            }
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        public UC_Capability_ChipFM6518()
        {
            // Must run first, because every control field used below is created inside
            // InitializeComponent.
            InitializeComponent();

            ChipType = ChipType.Chip_FM6518;

            _chipInfo = new ChipFM6518Info();

            // The decode panel takes its language tables from this control, and its
            // DecodeValueChanged callback routes its edits into UpdateCapability.
            this.uC_CapabilityDecode1.UpdateLanguage(_hsTable, _hsProtocalTable);
            this.uC_CapabilityDecode1.IsPWMChip = _chipInfo.IsPWMChip;
            this.uC_CapabilityDecode1.DecodeValueChanged = OnDecodeValueChanged;
            DoubleBuffered = true;

            UpdateNumberUpDownText();
        }

        /// <summary>
        /// Callback from the decode panel; recomputes so the shown values follow decode edits.
        /// </summary>
        private void OnDecodeValueChanged()
        {
            UpdateCapability();
        }

        /// <summary>
        /// 点击确定时调用,将控件参数保存
        /// </summary>
        public void SaveParameter()
        {
            //锁相环页面
            SaveShiftClock();
            // Save order matters: SaveShiftClock may rebuild the phase list and pick a new phase,
            // which SavePhase then stores, and SaveOccupy derives DclkHigh from the DclkUnitCycle
            // just saved.
            SavePhase();
            SaveOccupy();
            SaveGclkClock();
            //解码板
            this.uC_CapabilityDecode1.SaveParameter();
        }

        /// <summary>
        /// 根据扫描板属性设置界面上控件的值和有效性
        /// </summary>
        public void UpdateParameters()
        {
            // Init methods build the item lists and lookup tables that the Update methods search,
            // so they must run before them; the phase list also depends on the current
            // DclkUnitCycle.
            InitDClockControl();
            InitPhaseControl();
            InitGclkClockControl();

            UpdateDClock();
            UpdatePhase();
            UpdateOccupy();

            // UpdateCapability, called at the end, also refreshes the gray-depth text, but only
            // when a sender property is set; this call covers the case where it is not.
            Update18BitUI();

            //解码板页面
            this.uC_CapabilityDecode1.UpdateParameters();

            UpdateCapability();
        }

        /// <summary>
        /// 更新能力
        /// </summary>
        public void UpdateCapability()
        {
            // Nothing is computed or raised until both properties are set, so early setter calls
            // only fill controls.
            if ((null != _scanBdProperty) && (null != _senderProperty))
            {
                //根据当前输入的参数更新计算能力值
                _chipInfo.ScanBdCap.UpdateParameters(_scanBdProperty, _senderProperty.FieldRate);

                // Listeners are notified after the capability object is updated but before the
                // labels on this panel are refreshed.
                if (null != CapValueChanged)
                {
                    CapValueChanged(this, new EventArgs());
                }

                //更新UI
                Update18BitUI();
                // A negative efficiency is shown as zero; the value is a fraction, so 0.8534 is
                // displayed as 85.34%.
                float ftemp1 = _chipInfo.ScanBdCap.BrightEfficiency >= 0 ? _chipInfo.ScanBdCap.BrightEfficiency : 0;
                label_BrightEcyValue.Text = (ftemp1 * 100).ToString("f2") + "%";

                //LED显示屏刷新频率可正确显示数字
                int gclkNum, gclkUnitWidth, gclkTime;
                // The helper returns GCLK count, unit width and time for the current property; the
                // count is written back to the property as GclkNumPerScan.
                _chipInfo.CommonCaculator.GetGclkInfoByPartNumPerRef(_scanBdProperty, out gclkNum, out gclkUnitWidth, out gclkTime);
                _scanBdProperty.GclkNumPerScan = (ushort)gclkNum;

                // For common scan the rate comes from the GCLK divider: GCLKRate 25 gives 125/25 =
                // 5 MHz, times 1e6 and divided by a unit width of 1000 gives 5000; with FieldRate
                // 60 the integer division 5000/60 = 83 times 60 shows 4980, a whole multiple of
                // the field rate.
                if (ScanType.Common == _scanBdProperty.StandardLedModuleProp.ScanType) //1/4 Scan  4次gclk一线
                {
                    int lcdTd = Convert.ToInt32(125f / _scanBdProperty.GCLKRate * 1000000f / gclkUnitWidth);
                    string sRefreshRate = (lcdTd / (int)_senderProperty.FieldRate * (int)_senderProperty.FieldRate).ToString();
                    numTextBox_RefreshRate.Text = sRefreshRate;
                }
                else//1/8 Scan
                {
                    // Other scan types multiply the capability's refreshes per frame by the field
                    // rate and truncate, so 3.5 at 60 shows 210.
                    string sRefreshRate = ((int)((_chipInfo.ScanBdCap as ChipFM6518ScannerCapability).RefNumPerVs * _senderProperty.FieldRate)).ToString();
                    numTextBox_RefreshRate.Text = sRefreshRate;
                }
            }
        }

        /// <summary>
        /// Copies each NumericUpDown value into its text, but only for direct children of this
        /// control, not ones inside the group boxes.
        /// </summary>
        private void UpdateNumberUpDownText()
        {
            for (int i = 0; i < this.Controls.Count; i++)
            {
                NumericUpDown ctlTemp = Controls[i] as NumericUpDown;
                if (null != ctlTemp)
                {
                    ctlTemp.Text = ctlTemp.Value.ToString();
                }
            }
        }

        /// <summary>
        /// 修改灰度类型
        /// </summary>
        public override void Update18BitUI()
        {
            // In 18-bit mode two bits are added to GrayDepth with a cap of 16, so 14 shows 16Bit
            // and 15 also shows 16Bit; otherwise GrayDepth is shown as is.
            if ((null != _scanBdProperty))
            {
                if (_scanBdProperty.Enable18BitModel)
                {
                    numTextBox_GrayScale.Text = ((_scanBdProperty.GrayDepth + 2 > 16 ? 16 : _scanBdProperty.GrayDepth + 2)) + "Bit";
                }
                else
                {
                    numTextBox_GrayScale.Text = _scanBdProperty.GrayDepth + "Bit";
                }
            }
        }

        /// <summary>
        /// Each combo handler saves first and then recomputes, so the shown values reflect the
        /// newly stored setting.
        /// </summary>
        private void comboBox_ShiftClock_SelectedIndexChanged(object sender, EventArgs e)
        {
            SaveShiftClock();
            UpdateCapability();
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

        /// <summary>
        /// Typed text is applied at once through the same path as a list selection; SaveOccupy
        /// itself flags text that does not parse.
        /// </summary>
        private void comboBox_Occupy_TextChanged(object sender, EventArgs e)
        {
            comboBox_Occupy_SelectedIndexChanged(null, null);
        }

        /// <summary>
        /// Cancelling the Validating event keeps focus on the box until the text is an integer from
        /// 25 to 75; the message text comes from the language table, with a built-in fallback when
        /// the key is missing.
        /// </summary>
        private void comboBox_Occupy_Validating(object sender, CancelEventArgs e)
        {
            int result;
            if (!int.TryParse(comboBox_Occupy.Text, out result))
            {
                e.Cancel = true;
                string str = "";
                if (!CustomTransform.GetLanguageString("OccupyMustBeInt", _hsTable, out str))
                {
                    str = "占空比必须为整数！"; 
                }
                CustomMessageBox.ShowCustomMessageBox(ParentForm, str, "", MessageBoxButtons.OK, MessageBoxIconType.Warning);
            }
            else
            {
                if (result < 25 || result > 75)
                {
                    e.Cancel = true;
                    string str = "";
                    if (!CustomTransform.GetLanguageString("OccupyMustBe20T75", _hsTable, out str))
                    {
                        str = "占空比必须在25-75之间！";
                    }
                    CustomMessageBox.ShowCustomMessageBox(ParentForm, str, "", MessageBoxButtons.OK, MessageBoxIconType.Warning);
                }
            }
        }

        private void comboBox_gclkFreq_SelectedIndexChanged(object sender, EventArgs e)
        {
            SaveGclkClock();
            UpdateCapability();
        }

        #region 数据时钟相关

        /// <summary>
        /// 初始化时钟部分的控件值
        /// </summary>
        private void InitDClockControl()
        {
            //清空并初始化UI容器
            if (null != _scanBdProperty)
            {
                // Dividers run from 64 down to 4, so the listed frequencies 125/i rise from about
                // 2.0 to 31.3 MHz.
                byte maxdclkTime = 4;
                byte mindclkTime = 64;

                comboBox_ShiftClock.Items.Clear();
                stc_ShiftClockUnitCycle.Clear();
                for (int i = mindclkTime; i >= maxdclkTime; i--)
                {
                    float fTemp = 125f / i;
                    string sTemp = (fTemp.ToString("f1"));
                    // Dividers whose one-decimal text repeats keep only the first, larger divider:
                    // 125/64 and 125/63 both read "2.0", so only 64 is mapped and a stored divider
                    // of 63 is later shown as invalid.
                    if (!comboBox_ShiftClock.Items.Contains(sTemp))
                    {
                        comboBox_ShiftClock.Items.Add(sTemp);
                        ShiftClockMapTable map = new ShiftClockMapTable();
                        map.Value = (byte)i;
                        // UIValue is parsed from the same string that is shown, so SaveShiftClock
                        // can match the parsed box text with exact float equality.
                        map.UIValue = float.Parse(sTemp);
                        stc_ShiftClockUnitCycle.Add(map);
                    }
                }
            }
        }

        /// <summary>
        /// 更新时钟部分的控件值
        /// </summary>
        private void UpdateDClock()
        {
            _bInitControl = true;
            if (null != _scanBdProperty)
            {
                bool bFind = false;
                for (int i = 0; i < stc_ShiftClockUnitCycle.Count; i++)
                {
                    // Looks up the stored divider in the table to find the text to show.
                    if (stc_ShiftClockUnitCycle[i].Value == _scanBdProperty.DclkUnitCycle)
                    {
                        comboBox_ShiftClock.Text = stc_ShiftClockUnitCycle[i].UIValue.ToString("f1");
                        bFind = true;
                        break;
                    }
                }

                if (!bFind)
                {
                    // Not in the table: shows the clock divided by the divider and marks the field
                    // invalid.
                    float fValue = _clkAndPhase.Clock / (float)_scanBdProperty.DclkUnitCycle;
                    comboBox_ShiftClock.Text = fValue.ToString("f1");
                    SetParametesValid(SBCapNameType.DclkTime, comboBox_ShiftClock, false);
                }
                else
                {
                    SetParametesValid(SBCapNameType.DclkTime, comboBox_ShiftClock, true);
                }
            }
            _bInitControl = false;
        }

        /// <summary>
        /// 初始化相位UI
        /// </summary>
        private void InitPhaseControl()
        {
            if (null != _scanBdProperty)
            {
                comboBox_Phase.Items.Clear();

                // One phase entry per divider step, 0 to DclkUnitCycle-1, so a divider of 8 offers
                // phases 0 through 7.
                for (byte i = 0; i < _scanBdProperty.DclkUnitCycle; i++)
                {
                    comboBox_Phase.Items.Add(i.ToString());
                }
            }
        }

        /// <summary>
        /// 更新相位控件
        /// </summary>
        private void UpdatePhase()
        {
            _bInitControl = true;
            if (null != _scanBdProperty)
            {
                comboBox_Phase.Text = _scanBdProperty.DclkPhase.ToString();
                // A stored phase at or beyond the divider cannot be one of the listed entries, so
                // it is flagged invalid.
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
            _bInitControl = true;
            if (null != _scanBdProperty)
            {
                int value = _scanBdProperty.DclkHighRatio;

                comboBox_Occupy.Text = value.ToString();
                // Same 25 to 75 range that the Validating handler enforces on typed text.
                if ((value > 75) || (value < 25))
                {
                    SetParametesValid(SBCapNameType.DclkRatio, comboBox_Occupy, false);
                }
                else
                {
                    SetParametesValid(SBCapNameType.DclkRatio, comboBox_Occupy, true);
                }
            }
            _bInitControl = false;
        }

        /// <summary>
        /// 初始化GCLK频率部分的控件值
        /// </summary>
        private void InitGclkClockControl()
        {
            //清空并初始化UI容器
            if (null != _scanBdProperty)
            {
                // GCLK dividers run from 32 down to 4, giving 3.9 up to 31.3 MHz.
                byte maxdclkTime = 4;
                byte mindclkTime = 32;
                // Used when no divider equals GCLKRate; index 10 is divider 22, shown as 5.7.
                int defaultIndex = 10;
                int index = 0;

                comboBox_gclkFreq.Items.Clear();
                stc_GCLKlockUnitCycle.Clear();
                for (int i = mindclkTime; i >= maxdclkTime; i--)
                {
                    float fTemp = 125f / i;
                    string sTemp = (fTemp.ToString("f1"));
                    if (!comboBox_gclkFreq.Items.Contains(sTemp))
                    {
                        comboBox_gclkFreq.Items.Add(sTemp);
                        ShiftClockMapTable map = new ShiftClockMapTable();
                        map.Value = (byte)i;
                        map.UIValue = float.Parse(sTemp);
                        stc_GCLKlockUnitCycle.Add(map);

                        // Remembers the position of the divider equal to the stored GCLKRate so it
                        // is preselected.
                        if (_scanBdProperty.GCLKRate == i)
                        {
                            defaultIndex = index;
                        }
                    }
                    index++;
                }

                // Setting SelectedIndex fires the GCLK handler; _bInitControl is false here, so
                // the selection is also saved and the capability recomputed.
                if (comboBox_gclkFreq.Items.Count > defaultIndex)
                {
                    this.comboBox_gclkFreq.SelectedIndex = defaultIndex;
                }
            }
        }

        /// <summary>
        /// 保存移位时钟到扫描板属性中
        /// </summary>
        private void SaveShiftClock()
        {
            if (!_bInitControl)
            {
                try
                {
                    // With no item selected there is nothing to map back, so the property keeps
                    // its divider.
                    if (comboBox_ShiftClock.SelectedIndex == -1)
                    {
                        return;
                    }
                    if (null != _scanBdProperty)
                    {
                        float ftemp = float.Parse(comboBox_ShiftClock.Text);
                        for (int i = 0; i < stc_ShiftClockUnitCycle.Count; i++)
                        {
                            if (stc_ShiftClockUnitCycle[i].UIValue == ftemp)
                            {
                                // Maps the shown frequency back to its divider through the table
                                // built by InitDClockControl.
                                _scanBdProperty.DclkUnitCycle = stc_ShiftClockUnitCycle[i].Value;
                                break;
                            }
                        }


                        // The phase list is rebuilt for the new divider; the old phase is kept if
                        // it still fits, otherwise the last entry is chosen, so phase 7 with a new
                        // divider of 5 becomes 4.
                        int index = this.comboBox_Phase.SelectedIndex;

                        //点击时钟时时刷新相位
                        InitPhaseControl();

                        if (index < 0 || index >= _scanBdProperty.DclkUnitCycle)
                        {
                            // Setting SelectedIndex fires the phase handler, which saves the phase
                            // and recomputes before this method continues.
                            this.comboBox_Phase.SelectedIndex = comboBox_Phase.Items.Count - 1;
                        }
                        else
                        {
                            this.comboBox_Phase.SelectedIndex = index;
                        }

                        _scanBdProperty.DclkPhase = (byte)this.comboBox_Phase.SelectedIndex;

                        SetParametesValid(SBCapNameType.DclkTime, comboBox_ShiftClock, true);
                    }
                }
                catch (Exception ex)
                {
                    // Parse or lookup failures flag the field invalid and show the exception text
                    // instead of propagating.
                    SetParametesValid(SBCapNameType.DclkTime, comboBox_ShiftClock, false);
                    CustomMessageBox.ShowCustomMessageBox(ParentForm, ex.Message);
                }
            }
        }

        /// <summary>
        /// 保存移位时钟相位
        /// </summary>
        private void SavePhase()
        {
            if (!_bInitControl && (null != _scanBdProperty))
            {
                // Stores the list position directly, since entry i of the phase list is phase i.
                _scanBdProperty.DclkPhase = (byte)this.comboBox_Phase.SelectedIndex;
            }
        }

        /// <summary>
        /// 保存时钟占空比
        /// </summary>
        private void SaveOccupy()
        {
            if (!_bInitControl)
            {
                try
                {
                    float fTemp;
                    // Text that does not parse is flagged invalid and nothing is stored.
                    if (float.TryParse(comboBox_Occupy.Text, out fTemp))
                    {
                        // Values outside 25 to 75 are flagged invalid.
                        if ((fTemp > 75) || (fTemp < 25))
                        {
                            fTemp = 75;
                            SetParametesValid(SBCapNameType.DclkRatio, comboBox_Occupy, false);
                        }
                        else
                        {
                            SetParametesValid(SBCapNameType.DclkRatio, comboBox_Occupy, true);
                        }
                    }
                    else
                    {
                        SetParametesValid(SBCapNameType.DclkRatio, comboBox_Occupy, false);
                        return;
                    }

                    if (null != _scanBdProperty)
                    {
                        // DclkHighRatio keeps the percentage; DclkHigh below is the same ratio in
                        // divider steps.
                        _scanBdProperty.DclkHighRatio = (byte)(fTemp);

                        //计算高电平值
                        byte value = Convert.ToByte(fTemp * _scanBdProperty.DclkUnitCycle / (100));
                        // High time is the percentage of the divider, rounded by Convert.ToByte
                        // and capped at one step below the divider: 50% of 8 gives 4, and 75% of 4
                        // gives 3, which stays below 4.
                        value = (byte)Math.Min(value, _scanBdProperty.DclkUnitCycle - 1);
                        _scanBdProperty.DclkHigh = value;
                    }
                }
                catch (Exception ex)
                {
                    CustomMessageBox.ShowCustomMessageBox(ParentForm, ex.Message);
                }
            }
        }

        /// <summary>
        /// 保存FM6518 GCLK频率
        /// </summary>
        private void SaveGclkClock()
        {
            if (!_bInitControl)
            {
                try
                {
                    // Same guard as SaveShiftClock: no selection leaves GCLKRate unchanged.
                    if (comboBox_gclkFreq.SelectedIndex == -1)
                    {
                        return;
                    }
                    if (null != _scanBdProperty)
                    {
                        float ftemp = float.Parse(comboBox_gclkFreq.Text);
                        for (int i = 0; i < stc_GCLKlockUnitCycle.Count; i++)
                        {
                            if (stc_GCLKlockUnitCycle[i].UIValue == ftemp)
                            {
                                // Maps the shown GCLK frequency back to its divider through the
                                // table built by InitGclkClockControl.
                                _scanBdProperty.GCLKRate = stc_GCLKlockUnitCycle[i].Value;
                                break;
                            }
                        }
                    }
                    SetParametesValid(SBCapNameType.GclkTime, comboBox_gclkFreq, true);
                }
                catch (Exception ex)
                {
                    SetParametesValid(SBCapNameType.GclkTime, comboBox_gclkFreq, false);
                    CustomMessageBox.ShowCustomMessageBox(ParentForm, ex.Message);
                }
            }
        }

        #endregion

        #region 组件代码
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Releases designer components only on explicit disposal, then lets the base class
            // release the rest.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox_DataClock = new System.Windows.Forms.GroupBox();
            this.label_OccupyPercent = new System.Windows.Forms.Label();
            this.comboBox_Occupy = new Nova.Control.ComboBoxWithTooltip();
            this.comboBox_Phase = new Nova.Control.ComboBoxWithTooltip();
            this.label_MHZ = new System.Windows.Forms.Label();
            this.comboBox_ShiftClock = new Nova.Control.ComboBoxWithTooltip();
            this.label_ShiftClock = new System.Windows.Forms.Label();
            this.label_Occupy = new System.Windows.Forms.Label();
            this.label_Phase = new System.Windows.Forms.Label();
            this.groupBox_PerformanceParameter = new System.Windows.Forms.GroupBox();
            this.label_GCLKMHZ50 = new System.Windows.Forms.Label();
            this.comboBox_gclkFreq = new Nova.Control.ComboBoxWithTooltip();
            this.label_gclkFreq50 = new System.Windows.Forms.Label();
            this.label_BrightEcyValue = new System.Windows.Forms.Label();
            this.label_BrightEfficiency50 = new System.Windows.Forms.Label();
            this.numTextBox_GrayScale = new Nova.Control.ModuleCabinetControl.NumTextBox();
            this.label_GrayScale50 = new System.Windows.Forms.Label();
            this.numTextBox_RefreshRate = new Nova.Control.ModuleCabinetControl.NumTextBox();
            this.label_HZ50 = new System.Windows.Forms.Label();
            this.label_LEDRefreshRate50 = new System.Windows.Forms.Label();
            this.uC_CapabilityDecode1 = new SyveTra.GigabitSystem.UI.NewChip.UC_CapabilityDecode();
            this.groupBox_DataClock.SuspendLayout();
            this.groupBox_PerformanceParameter.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox_DataClock
            // 
            this.groupBox_DataClock.Controls.Add(this.label_OccupyPercent);
            this.groupBox_DataClock.Controls.Add(this.comboBox_Occupy);
            this.groupBox_DataClock.Controls.Add(this.comboBox_Phase);
            this.groupBox_DataClock.Controls.Add(this.label_MHZ);
            this.groupBox_DataClock.Controls.Add(this.comboBox_ShiftClock);
            this.groupBox_DataClock.Controls.Add(this.label_ShiftClock);
            this.groupBox_DataClock.Controls.Add(this.label_Occupy);
            this.groupBox_DataClock.Controls.Add(this.label_Phase);
            this.groupBox_DataClock.Location = new System.Drawing.Point(6, 6);
            this.groupBox_DataClock.Name = "groupBox_DataClock";
            this.groupBox_DataClock.Size = new System.Drawing.Size(312, 100);
            this.groupBox_DataClock.TabIndex = 379;
            this.groupBox_DataClock.TabStop = false;
            this.groupBox_DataClock.Text = "数据时钟";
            // 
            // label_OccupyPercent
            // 
            this.label_OccupyPercent.AutoEllipsis = true;
            this.label_OccupyPercent.Location = new System.Drawing.Point(237, 71);
            this.label_OccupyPercent.Name = "label_OccupyPercent";
            this.label_OccupyPercent.Size = new System.Drawing.Size(69, 20);
            this.label_OccupyPercent.TabIndex = 98;
            this.label_OccupyPercent.Text = "(25~75) %";
            this.label_OccupyPercent.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboBox_Occupy
            // 
            this.comboBox_Occupy.FormattingEnabled = true;
            this.comboBox_Occupy.Items.AddRange(new object[] {
            "25",
            "50",
            "75"});
            this.comboBox_Occupy.Location = new System.Drawing.Point(147, 71);
            this.comboBox_Occupy.Name = "comboBox_Occupy";
            this.comboBox_Occupy.Size = new System.Drawing.Size(83, 20);
            this.comboBox_Occupy.TabIndex = 97;
            this.comboBox_Occupy.SelectedIndexChanged += new System.EventHandler(this.comboBox_Occupy_SelectedIndexChanged);
            this.comboBox_Occupy.TextChanged += new System.EventHandler(this.comboBox_Occupy_TextChanged);
            this.comboBox_Occupy.Validating += new System.ComponentModel.CancelEventHandler(this.comboBox_Occupy_Validating);
            // 
            // comboBox_Phase
            // 
            this.comboBox_Phase.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_Phase.FormattingEnabled = true;
            this.comboBox_Phase.Location = new System.Drawing.Point(147, 44);
            this.comboBox_Phase.Name = "comboBox_Phase";
            this.comboBox_Phase.Size = new System.Drawing.Size(82, 20);
            this.comboBox_Phase.TabIndex = 96;
            this.comboBox_Phase.SelectedIndexChanged += new System.EventHandler(this.comboBox_Phase_SelectedIndexChanged);
            // 
            // label_MHZ
            // 
            this.label_MHZ.AutoEllipsis = true;
            this.label_MHZ.Location = new System.Drawing.Point(239, 20);
            this.label_MHZ.Name = "label_MHZ";
            this.label_MHZ.Size = new System.Drawing.Size(56, 20);
            this.label_MHZ.TabIndex = 95;
            this.label_MHZ.Text = "MHz";
            // 
            // comboBox_ShiftClock
            // 
            this.comboBox_ShiftClock.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_ShiftClock.FormattingEnabled = true;
            this.comboBox_ShiftClock.Location = new System.Drawing.Point(147, 18);
            this.comboBox_ShiftClock.Name = "comboBox_ShiftClock";
            this.comboBox_ShiftClock.Size = new System.Drawing.Size(82, 20);
            this.comboBox_ShiftClock.TabIndex = 94;
            this.comboBox_ShiftClock.SelectedIndexChanged += new System.EventHandler(this.comboBox_ShiftClock_SelectedIndexChanged);
            // 
            // label_ShiftClock
            // 
            this.label_ShiftClock.AutoEllipsis = true;
            this.label_ShiftClock.Location = new System.Drawing.Point(10, 20);
            this.label_ShiftClock.Name = "label_ShiftClock";
            this.label_ShiftClock.Size = new System.Drawing.Size(84, 20);
            this.label_ShiftClock.TabIndex = 90;
            this.label_ShiftClock.Text = "DCLK频率:";
            this.label_ShiftClock.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_Occupy
            // 
            this.label_Occupy.AutoEllipsis = true;
            this.label_Occupy.Location = new System.Drawing.Point(10, 72);
            this.label_Occupy.Name = "label_Occupy";
            this.label_Occupy.Size = new System.Drawing.Size(81, 20);
            this.label_Occupy.TabIndex = 91;
            this.label_Occupy.Text = "DCLK占空比:";
            this.label_Occupy.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_Phase
            // 
            this.label_Phase.AutoEllipsis = true;
            this.label_Phase.Location = new System.Drawing.Point(10, 46);
            this.label_Phase.Name = "label_Phase";
            this.label_Phase.Size = new System.Drawing.Size(84, 20);
            this.label_Phase.TabIndex = 92;
            this.label_Phase.Text = "DCLK相位:";
            this.label_Phase.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // groupBox_PerformanceParameter
            // 
            this.groupBox_PerformanceParameter.Controls.Add(this.label_GCLKMHZ50);
            this.groupBox_PerformanceParameter.Controls.Add(this.comboBox_gclkFreq);
            this.groupBox_PerformanceParameter.Controls.Add(this.label_gclkFreq50);
            this.groupBox_PerformanceParameter.Controls.Add(this.label_BrightEcyValue);
            this.groupBox_PerformanceParameter.Controls.Add(this.label_BrightEfficiency50);
            this.groupBox_PerformanceParameter.Controls.Add(this.numTextBox_GrayScale);
            this.groupBox_PerformanceParameter.Controls.Add(this.label_GrayScale50);
            this.groupBox_PerformanceParameter.Controls.Add(this.numTextBox_RefreshRate);
            this.groupBox_PerformanceParameter.Controls.Add(this.label_HZ50);
            this.groupBox_PerformanceParameter.Controls.Add(this.label_LEDRefreshRate50);
            this.groupBox_PerformanceParameter.Location = new System.Drawing.Point(5, 111);
            this.groupBox_PerformanceParameter.Name = "groupBox_PerformanceParameter";
            this.groupBox_PerformanceParameter.Size = new System.Drawing.Size(312, 120);
            this.groupBox_PerformanceParameter.TabIndex = 381;
            this.groupBox_PerformanceParameter.TabStop = false;
            this.groupBox_PerformanceParameter.Text = "性能参数";
            // 
            // label_GCLKMHZ50
            // 
            this.label_GCLKMHZ50.AutoEllipsis = true;
            this.label_GCLKMHZ50.Location = new System.Drawing.Point(241, 73);
            this.label_GCLKMHZ50.Name = "label_GCLKMHZ50";
            this.label_GCLKMHZ50.Size = new System.Drawing.Size(44, 20);
            this.label_GCLKMHZ50.TabIndex = 276;
            this.label_GCLKMHZ50.Text = "MHz";
            this.label_GCLKMHZ50.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboBox_gclkFreq
            // 
            this.comboBox_gclkFreq.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_gclkFreq.FormattingEnabled = true;
            this.comboBox_gclkFreq.Location = new System.Drawing.Point(148, 73);
            this.comboBox_gclkFreq.Name = "comboBox_gclkFreq";
            this.comboBox_gclkFreq.Size = new System.Drawing.Size(83, 20);
            this.comboBox_gclkFreq.TabIndex = 274;
            this.comboBox_gclkFreq.SelectedIndexChanged += new System.EventHandler(this.comboBox_gclkFreq_SelectedIndexChanged);
            // 
            // label_gclkFreq50
            // 
            this.label_gclkFreq50.AutoEllipsis = true;
            this.label_gclkFreq50.Location = new System.Drawing.Point(10, 73);
            this.label_gclkFreq50.Name = "label_gclkFreq50";
            this.label_gclkFreq50.Size = new System.Drawing.Size(110, 20);
            this.label_gclkFreq50.TabIndex = 275;
            this.label_gclkFreq50.Text = "GCLK频率:";
            this.label_gclkFreq50.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_BrightEcyValue
            // 
            this.label_BrightEcyValue.AutoSize = true;
            this.label_BrightEcyValue.Location = new System.Drawing.Point(146, 103);
            this.label_BrightEcyValue.Name = "label_BrightEcyValue";
            this.label_BrightEcyValue.Size = new System.Drawing.Size(47, 12);
            this.label_BrightEcyValue.TabIndex = 273;
            this.label_BrightEcyValue.Text = "label12";
            // 
            // label_BrightEfficiency50
            // 
            this.label_BrightEfficiency50.AutoEllipsis = true;
            this.label_BrightEfficiency50.Location = new System.Drawing.Point(10, 99);
            this.label_BrightEfficiency50.Name = "label_BrightEfficiency50";
            this.label_BrightEfficiency50.Size = new System.Drawing.Size(84, 20);
            this.label_BrightEfficiency50.TabIndex = 272;
            this.label_BrightEfficiency50.Text = "亮度有效率:";
            this.label_BrightEfficiency50.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numTextBox_GrayScale
            // 
            this.numTextBox_GrayScale.Enabled = false;
            this.numTextBox_GrayScale.Location = new System.Drawing.Point(148, 45);
            this.numTextBox_GrayScale.Name = "numTextBox_GrayScale";
            this.numTextBox_GrayScale.Size = new System.Drawing.Size(83, 21);
            this.numTextBox_GrayScale.TabIndex = 233;
            this.numTextBox_GrayScale.Text = "4";
            // 
            // label_GrayScale50
            // 
            this.label_GrayScale50.AutoEllipsis = true;
            this.label_GrayScale50.Location = new System.Drawing.Point(10, 45);
            this.label_GrayScale50.Name = "label_GrayScale50";
            this.label_GrayScale50.Size = new System.Drawing.Size(103, 20);
            this.label_GrayScale50.TabIndex = 234;
            this.label_GrayScale50.Text = "灰度级数:";
            this.label_GrayScale50.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numTextBox_RefreshRate
            // 
            this.numTextBox_RefreshRate.Enabled = false;
            this.numTextBox_RefreshRate.Location = new System.Drawing.Point(148, 18);
            this.numTextBox_RefreshRate.Name = "numTextBox_RefreshRate";
            this.numTextBox_RefreshRate.Size = new System.Drawing.Size(83, 21);
            this.numTextBox_RefreshRate.TabIndex = 230;
            this.numTextBox_RefreshRate.Text = "4";
            // 
            // label_HZ50
            // 
            this.label_HZ50.AutoEllipsis = true;
            this.label_HZ50.Location = new System.Drawing.Point(241, 18);
            this.label_HZ50.Name = "label_HZ50";
            this.label_HZ50.Size = new System.Drawing.Size(33, 20);
            this.label_HZ50.TabIndex = 232;
            this.label_HZ50.Text = "Hz";
            this.label_HZ50.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_LEDRefreshRate50
            // 
            this.label_LEDRefreshRate50.AutoEllipsis = true;
            this.label_LEDRefreshRate50.Location = new System.Drawing.Point(10, 18);
            this.label_LEDRefreshRate50.Name = "label_LEDRefreshRate50";
            this.label_LEDRefreshRate50.Size = new System.Drawing.Size(84, 20);
            this.label_LEDRefreshRate50.TabIndex = 231;
            this.label_LEDRefreshRate50.Text = "视觉刷新频率:";
            this.label_LEDRefreshRate50.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // uC_CapabilityDecode1
            // 
            this.uC_CapabilityDecode1.AutoSize = true;
            this.uC_CapabilityDecode1.DecodeChipType = SyveTra.GigabitSystem.Common.ChipType.Chip_CommonBase;
            this.uC_CapabilityDecode1.IsPWMChip = false;
            this.uC_CapabilityDecode1.Location = new System.Drawing.Point(323, 7);
            this.uC_CapabilityDecode1.Name = "uC_CapabilityDecode1";
            this.uC_CapabilityDecode1.Size = new System.Drawing.Size(333, 197);
            this.uC_CapabilityDecode1.TabIndex = 382;
            // 
            // UC_Capability_ChipFM6518
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.uC_CapabilityDecode1);
            this.Controls.Add(this.groupBox_PerformanceParameter);
            this.Controls.Add(this.groupBox_DataClock);
            this.Name = "UC_Capability_ChipFM6518";
            this.Size = new System.Drawing.Size(658, 234);
            this.groupBox_DataClock.ResumeLayout(false);
            this.groupBox_PerformanceParameter.ResumeLayout(false);
            this.groupBox_PerformanceParameter.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        /// <summary>
        /// Designer-created controls; the combo boxes are ComboBoxWithTooltip instances and the two
        /// result boxes are disabled NumTextBox instances used only for display.
        /// </summary>
        private System.Windows.Forms.GroupBox groupBox_DataClock;
        private System.Windows.Forms.Label label_OccupyPercent;
        private Nova.Control.ComboBoxWithTooltip comboBox_Occupy;
        private Nova.Control.ComboBoxWithTooltip comboBox_Phase;
        private System.Windows.Forms.Label label_MHZ;
        private Nova.Control.ComboBoxWithTooltip comboBox_ShiftClock;
        private System.Windows.Forms.Label label_ShiftClock;
        private System.Windows.Forms.Label label_Occupy;
        private System.Windows.Forms.Label label_Phase;
        private System.Windows.Forms.GroupBox groupBox_PerformanceParameter;
        private Nova.Control.ModuleCabinetControl.NumTextBox numTextBox_RefreshRate;
        private System.Windows.Forms.Label label_HZ50;
        private System.Windows.Forms.Label label_LEDRefreshRate50;
        private Nova.Control.ModuleCabinetControl.NumTextBox numTextBox_GrayScale;
        private System.Windows.Forms.Label label_GrayScale50;
        private System.Windows.Forms.Label label_BrightEcyValue;
        private System.Windows.Forms.Label label_BrightEfficiency50;
        private System.Windows.Forms.Label label_GCLKMHZ50;
        private Nova.Control.ComboBoxWithTooltip comboBox_gclkFreq;
        private System.Windows.Forms.Label label_gclkFreq50;
        /// <summary>
        /// The nested decode panel receives the same ScanBoardProperty and takes part in saving,
        /// reloading and validity.
        /// </summary>
        private UC_CapabilityDecode uC_CapabilityDecode1;
        #endregion

        #region ICapabilityUserControl 成员

        /// <summary>
        /// The explicit interface member forwards both reads and writes to the base class property.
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
