/*
 * Edits the DCLK shift clock, phase and duty cycle of a scan board for one chip type. It also
 * shows values read from a register file: Gclk frequency, refresh rate, gray level and sub-field
 * count. Assigning ScanBdProperty or SenderProperty runs UpdateParameters, which rebuilds the
 * clock and phase lists, loads the stored values into the combo boxes with validity marks, and
 * then runs UpdateCapability. User selections flow back through the Save methods, which write into
 * the shared scan board property. The _bInitControl flag is raised while code fills the combos, so
 * their change handlers do not write half-loaded values back. ClkAndPhase is read when the stored
 * unit cycle has no entry in the clock table, so it has to be set by then.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using SyveTra.GigabitSystem.ChipDataClass;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.DataClass;
using SyveTra.GigabitSystem.ProtocolEnum;
using SyveTra.GigabitSystem.UI.NewChip;
using Nova.Windows.Forms;

namespace SyveTra.GigabitSystem.UI
{
    public class UC_Capability_ChipXM10486G : UC_Capability_Base, ICapabilityUserControl
    {
        #region 全局属性
        /// <summary>
        /// Frame rate for which the extended register values were last read; UpdateCapability
        /// compares the sender field rate with it to decide whether to re-read the chip file. With
        /// the default of 60, a first call at 60 with an attached extended property skips the read.
        /// </summary>
        public float CmpFrameRate { get; set; } = 60;
        /// <summary>
        /// Chip description created in the constructor; it supplies the scan board capability
        /// object that both capability properties return.
        /// </summary>
        private ChipXM10486GInfo _chipInfo;                                    
        private bool _bInitControl;
        private ScanBoardProperty _scanBdProperty;
        private ClockAndPhaseValue _clkAndPhase;
        private SenderProperty _senderProperty;

        private ChipXM10486GCaculator commonCaculator
        {
            get { return (ChipXM10486GCaculator)_chipInfo.CommonCaculator; }
        }

        /// <summary>
        /// Returns null when the chip info's capability is of another type, which makes
        /// UpdateCapability return early.
        /// </summary>
        private ChipXM10486GScannerCapability _scanBdCapability
        {
            get
            {
                return (_chipInfo.ScanBdCap as ChipXM10486GScannerCapability);
            }
        }

        public ChipDataClass.ChipInterface.IScanBoardNewCapability ScanBdCapability
        {
            get
            {
                return _chipInfo.ScanBdCap;
            }
        }

        public ScanBoardProperty ScanBdProperty
        {
            set
            {
                _scanBdProperty = value;
                // 更新参数界面
                UpdateParameters();

                // 更新能力界面
                UpdateCapability();
            }
        }

        /// <summary>
        /// Only stores the value; unlike the other two setters it triggers no refresh.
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
                // 更新时钟、相位等参数界面
                UpdateParameters();

                // 更新能力界面
                UpdateCapability();
            }
        }

        /// <summary>
        /// Raised by UpdateCapability after the capability object has been updated from the current
        /// properties and before the display fields are refreshed.
        /// </summary>
        public event EventHandler CapValueChanged;

        public bool IsParametersValidate
        {
            get
            {
                return IsAllParasValid();
            }
        }
        /// <summary>
        /// Maps each shift-clock string in the combo to its DCLK unit cycle; built by
        /// InitClockControl and searched in both directions by UpdateShiftClock and SaveShiftClock.
        /// </summary>
        private List<ShiftClockMapTable> _stc_ShiftClockUnitCycle = new List<ShiftClockMapTable>();
        #endregion

        #region 构造函数
        /// <summary>
        /// ChipType is set and the chip info created before any property setter can run, since
        /// every update path reads _chipInfo.
        /// </summary>
        public UC_Capability_ChipXM10486G()
        {
            InitializeComponent();
            ChipType = ChipType.XM10486G;
            _chipInfo = new ChipXM10486GInfo();
        }
        #endregion

        #region 更新界面方法
        /// <summary>
        /// Returns without any change unless both properties are set and the chip capability has
        /// the expected type.
        /// </summary>
        public virtual void UpdateCapability()
        {
            if (_scanBdProperty == null || _senderProperty == null || _scanBdCapability == null)
            {
                return;
            }

            // The capability is recomputed from the scan board and field rate before the event is
            // raised, so handlers read updated capability values.
            _scanBdCapability.UpdateParameters(this._scanBdProperty, _senderProperty.FieldRate);
           
            // 发送事件通知外部当前能力界面值已更改
            if (CapValueChanged != null)
            {
                CapValueChanged(this, new EventArgs());
            }

            // 更新Gclk频率
            ChipXM10486GRGBVExtendProperty extProperty = new ChipXM10486GRGBVExtendProperty();
            // Without an extended property of this chip's type, a fresh instance is used for
            // display only. It is not stored back on the scan board, so it is filled from the file
            // on every call.
            if (_scanBdProperty.ChipPropey is ChipXM10486GRGBVExtendProperty)
            {
                extProperty = _scanBdProperty.ChipPropey as ChipXM10486GRGBVExtendProperty;
            }

            // Register data is re-read from the chip file when the field rate differs from the
            // last one handled, or when the scan board carries no extended property of its own.
            if (CmpFrameRate != _senderProperty.FieldRate || !ReferenceEquals(extProperty, _scanBdProperty.ChipPropey))
            {
                XM10486FileReadAndWrite.ReadRegisterDataFromFile(ConstValue.CHIP_XM10486G_FILENAME, extProperty, _senderProperty.FieldRate);
                extProperty.FrameRate = _senderProperty.FieldRate;
                // Remembering the rate lets later calls with an unchanged rate and an attached
                // extended property reuse the registers already read.
                this.CmpFrameRate = _senderProperty.FieldRate;
            }
            // The decimal register is appended after the integer part; for example, integer 12 and
            // decimal 5 give 12.5, shown rounded to two places.
            numTextBox_GclkFreq.Text = ((float)Math.Round(extProperty.GclkFreqInteger + GetDecimal(extProperty.GclkFreqDecimal), 2)).ToString();

            // 刷新率、灰度值、子场数
            numTextBox_RefreshRate.Text = extProperty.RefreshRate.ToString();
            numTextBox_Gray.Text = extProperty.GrayValue.ToString();
            numTextBox_SubField.Text = extProperty.SubField.ToString();

            // 偏移时钟频率是否有效：
            float clkLimit = extProperty.SignalChipLoadCols * extProperty.SignalChipLoadRows * 48 * _senderProperty.FieldRate /2;
            // Empty or non-numeric combo text, for example before InitClockControl has filled it,
            // is treated as an invalid clock.
            float shiftClk;
            // The clock is valid only when the selected value does not exceed the limit computed
            // above; for example, 16 columns, 8 rows and a 60 Hz field rate give 16*8*48*60/2 =
            // 184320.
            bool bvalidClk = float.TryParse(comboBox_ShiftClock.Text, out shiftClk) && (shiftClk <= clkLimit);
            SetParametesValid(SBCapNameType.ShiftClock, comboBox_ShiftClock, bvalidClk);
        }

        /// <summary>
        /// Turns a register value into the fraction its digits spell: 5 gives 0.5, 25 gives 0.25,
        /// 125 gives 0.125, and 0 gives 0.
        /// </summary>
        private double GetDecimal(int val)
        {
            return val * Math.Pow(10, -val.ToString().Length);
        }

        /// <summary>
        /// The lists must be rebuilt before values are selected, since UpdateShiftClock searches
        /// the clock table and the phase list length depends on DclkUnitCycle.
        /// </summary>
        public virtual void UpdateParameters()
        {
            InitClockControl();
            InitPhaseControl();

            UpdateShiftClock();
            UpdatePhaseControl();
            UpdateDutyControl();

            UpdateCapability();
        }
        #endregion

        #region 公共接口
        /// <summary>
        /// The shift clock is saved first because it may change DclkUnitCycle and rebuild the phase
        /// list, and SaveOccupy derives DclkHigh from that unit cycle. Each step is skipped while
        /// _bInitControl is set.
        /// </summary>
        public void SaveParameter()
        {
            SaveShiftClock();
            SavePhase();
            SaveOccupy();
        }
        #endregion

        #region 偏移时钟部分

        private void InitClockControl()
        {
            if (_scanBdProperty != null)
            {
                // Unit cycles are tried from 64 down to 4, each giving 125/(2*cycle): 64 gives
                // 0.98, 32 gives 1.95 and 5 gives 12.50, so the list ascends in clock. A rounded
                // string that repeats is added once, keeping the first, larger cycle.
                byte maxDclkCycle = 4;
                byte minDCLKCycleVal = 64;
                comboBox_ShiftClock.Items.Clear();
                this._stc_ShiftClockUnitCycle.Clear();
                //遍历combox表里的所有值
                for (byte index = minDCLKCycleVal; index >= maxDclkCycle; index--)
                {
                    float currentClock = (125f) / (index * 2);
                    string ss = currentClock.ToString("f2");
                    if (!comboBox_ShiftClock.Items.Contains(ss))
                    {
                        comboBox_ShiftClock.Items.Add(ss);
                        ShiftClockMapTable tempMap = new ShiftClockMapTable();
                        tempMap.Value = index;
                        // Parsing the formatted string, rather than storing currentClock, makes
                        // UIValue equal to what SaveShiftClock later parses from the combo text,
                        // so the exact float comparison there matches.
                        tempMap.UIValue = float.Parse(ss);
                        this._stc_ShiftClockUnitCycle.Add(tempMap);
                    }
                }
            }
        }

        private void UpdateShiftClock()
        {
            // Setting the combo text below may fire SelectedIndexChanged; the flag keeps
            // SaveShiftClock from writing back during the load.
            this._bInitControl = true;
            if (_scanBdProperty != null)
            {
                bool findFlag = false;
                //遍历表单获取换算过后的Combox值
                for (int i = 0; i < this._stc_ShiftClockUnitCycle.Count; i++)
                {
                    if (this._stc_ShiftClockUnitCycle[i].Value == this._scanBdProperty.DclkUnitCycle)
                    {
                        comboBox_ShiftClock.Text = this._stc_ShiftClockUnitCycle[i].UIValue.ToString("f2");
                        findFlag = true;
                        break;
                    }
                }
                if (!findFlag)
                {
                    // When the unit cycle is not in the table, the field shows the ClkAndPhase
                    // clock divided by the unit cycle and is marked invalid.
                    float clock = _clkAndPhase.Clock / (float)this._scanBdProperty.DclkUnitCycle;
                    comboBox_ShiftClock.Text = clock.ToString("f2");
                    SetParametesValid(SBCapNameType.ShiftClock, comboBox_ShiftClock, false);
                }
                else
                {
                    SetParametesValid(SBCapNameType.ShiftClock, comboBox_ShiftClock, true);
                }
            }
            this._bInitControl = false;
        }

        private void SaveShiftClock()
        {
            if (!_bInitControl)
            {
                try
                {
                    // Nothing selected means there is no table value to save.
                    if (comboBox_ShiftClock.SelectedIndex == -1)
                        return;
                    if (_scanBdProperty != null)
                    {
                        float curUIvalue = float.Parse(comboBox_ShiftClock.Text);
                        //遍历表单查找UIValue和curUIvalue一致的值
                        for (int i = 0; i < this._stc_ShiftClockUnitCycle.Count; i++)
                        {
                            if (this._stc_ShiftClockUnitCycle[i].UIValue == curUIvalue)
                            {
                                _scanBdProperty.DclkUnitCycle = this._stc_ShiftClockUnitCycle[i].Value;
                                break;
                            }
                        }
                        //获取当前相位（Combox选项中的数值）
                        int phase = comboBox_Phase.SelectedIndex;
                        //重新初始化Combox的相位选项{相位数由占空比中的时钟数决定}
                        InitPhaseControl();
                        // The phase list now holds DclkUnitCycle entries. A previous phase that no
                        // longer fits moves to the last entry; for example, phase 6 with a new
                        // unit cycle of 4 becomes 3. Setting SelectedIndex also fires the phase
                        // handler, which writes the same value.
                        if (phase < 0 || phase >= _scanBdProperty.DclkUnitCycle)
                            comboBox_Phase.SelectedIndex = comboBox_Phase.Items.Count - 1;
                        else
                            comboBox_Phase.SelectedIndex = phase;

                        _scanBdProperty.DclkPhase = (byte)comboBox_Phase.SelectedIndex;

                        SetParametesValid(SBCapNameType.ShiftClock, comboBox_ShiftClock, true);
                    }
                }
                catch (Exception ex)
                {
                    // A parse or lookup failure marks the clock invalid and shows the exception
                    // message instead of propagating it.
                    SetParametesValid(SBCapNameType.ShiftClock, comboBox_ShiftClock, false);

                    CustomMessageBox.ShowCustomMessageBox(this.ParentForm, ex.Message);
                }
            }
        }

        /// <summary>
        /// Saves first so that UpdateCapability works on the new unit cycle and the freshly
        /// selected clock text.
        /// </summary>
        private void comboBox_ShiftClock_SelectedIndexChanged(object sender, EventArgs e)
        {
            SaveShiftClock();

            UpdateCapability();
        }
        #endregion

        #region 偏移相位部分
        private void InitPhaseControl()
        {
            if (_scanBdProperty != null)
            {
                comboBox_Phase.Items.Clear();
                // One entry per cycle, 0 to DclkUnitCycle-1, so an item's index equals the phase
                // it shows.
                for (byte index = 0; index < _scanBdProperty.DclkUnitCycle; index++)
                {
                    comboBox_Phase.Items.Add(index.ToString());
                }
            }
        }

        private void UpdatePhaseControl()
        {
            this._bInitControl = true;
            if (_scanBdProperty != null)
            {
                comboBox_Phase.Text = _scanBdProperty.DclkPhase.ToString();
                // The phase must be below the unit cycle; a larger stored value is still shown but
                // flagged.
                if (_scanBdProperty.DclkPhase >= _scanBdProperty.DclkUnitCycle)
                {
                    SetParametesValid(UC_Capability_Base.SBCapNameType.Phase, comboBox_Phase, false);
                }
                else
                {
                    SetParametesValid(UC_Capability_Base.SBCapNameType.Phase, comboBox_Phase, true);
                }
            }
            this._bInitControl = false;
        }
        private void SavePhase()
        {
            if (!_bInitControl && _scanBdProperty != null)
            {
                // Relies on the item index equalling the phase value, as InitPhaseControl builds
                // the list.
                _scanBdProperty.DclkPhase = (byte)comboBox_Phase.SelectedIndex;
            }
        }

        private void comboBox_Phase_SelectedIndexChanged(object sender, EventArgs e)
        {
            SavePhase();
        }
        #endregion

        #region DCLK占空比
        private void UpdateDutyControl()
        {
            this._bInitControl = true;
            if (_scanBdProperty != null)
            {
                int H = _scanBdProperty.DclkHighRatio;

                comboBox_Occupy.Text = H.ToString();

                // The accepted duty range is 25 to 75 percent inclusive, the same range the
                // Validating handler enforces.
                if (H > 75 || H < 25)
                {
                    SetParametesValid(SBCapNameType.Occupy, comboBox_Occupy, false);
                }
                else
                {
                    SetParametesValid(SBCapNameType.Occupy, comboBox_Occupy, true);
                }
            }
            this._bInitControl = false;
        }

        private void SaveOccupy()
        {
            if (!_bInitControl)
            {
                try
                {
                    float Occupy;
                    if (float.TryParse(comboBox_Occupy.Text, out Occupy))
                    {
                        // Out-of-range text is flagged but still saved as 75, not as the typed
                        // value.
                        if (Occupy > 75 || Occupy < 25)
                        {
                            Occupy = 75;
                            SetParametesValid(SBCapNameType.Occupy, comboBox_Occupy, false);
                        }
                        else
                        {
                            SetParametesValid(SBCapNameType.Occupy, comboBox_Occupy, true);
                        }
                    }
                    else
                    {
                        // Non-numeric text is flagged and nothing is written.
                        SetParametesValid(SBCapNameType.Occupy, comboBox_Occupy, false);
                        return;
                    }
                    if (_scanBdProperty != null)
                    {
                        // The byte cast truncates, so 50.5 is stored as 50 here while the high
                        // time below uses the unrounded value.
                        _scanBdProperty.DclkHighRatio = (byte)Occupy;
                        // High time in unit cycles: 50 percent of 8 gives 4, and 75 percent of 4
                        // gives 3. The Min on the next line keeps it at most DclkUnitCycle-1.
                        byte dclkHigh = Convert.ToByte(Occupy * (_scanBdProperty.DclkUnitCycle) / 100);
                        dclkHigh = (byte)Math.Min(dclkHigh, _scanBdProperty.DclkUnitCycle - 1);
                        _scanBdProperty.DclkHigh = dclkHigh;
                    }
                }
                catch (Exception ex)
                {
                    CustomMessageBox.ShowCustomMessageBox(this.ParentForm, ex.Message);
                }
            }
        }
        /// <summary>
        /// Cancelling keeps focus on the combo until an integer from 25 to 75 is entered. The
        /// warning text is looked up by key in _hsTable, with built-in text as the fallback.
        /// </summary>
        private void comboBox_Occupy_Validating(object sender, CancelEventArgs e)
        {
            int iDuty;
            // 占空比只能为整数的判断
            if (!int.TryParse(comboBox_Occupy.Text, out iDuty))
            {
                e.Cancel = true;
                string msg = "";
                if (!CustomTransform.GetLanguageString("OccupyMustBeInt", _hsTable, out msg))
                {
                    msg = "占空比必须为整数！";
                }
                CustomMessageBox.ShowCustomMessageBox(this.ParentForm, msg, "", MessageBoxButtons.OK, MessageBoxIconType.Warning);
                return;
            }

            //占空比：取值25%-75%
            if (iDuty < 25 || iDuty > 75)
            {
                e.Cancel = true;
                string msg = "";

                if (!CustomTransform.GetLanguageString("OccupyMustBe20T75", _hsTable, out msg))
                {
                    msg = "占空比必须在25-75之间！";
                }
                CustomMessageBox.ShowCustomMessageBox(this.ParentForm, msg, "", MessageBoxButtons.OK, MessageBoxIconType.Warning);
                return;
            }
        }

        private void comboBox_Occupy_SelectedIndexChanged(object sender, EventArgs e)
        {
            SaveOccupy();
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.numTextBox_RefreshRate = new Nova.Control.ModuleCabinetControl.NumTextBox();
            this.label_lineMultiple50 = new System.Windows.Forms.Label();
            this.label_MHZ50 = new System.Windows.Forms.Label();
            this.comboBox_Occupy = new Nova.Control.ComboBoxWithTooltip();
            this.comboBox_Phase = new Nova.Control.ComboBoxWithTooltip();
            this.label_Phase50 = new System.Windows.Forms.Label();
            this.label_Occupy50 = new System.Windows.Forms.Label();
            this.comboBox_ShiftClock = new Nova.Control.ComboBoxWithTooltip();
            this.label_ShiftClock50 = new System.Windows.Forms.Label();
            this.label_GrayScale50 = new System.Windows.Forms.Label();
            this.label_HZ50 = new System.Windows.Forms.Label();
            this.label_LEDRefreshRate50 = new System.Windows.Forms.Label();
            this.numTextBox_Gray = new Nova.Control.ModuleCabinetControl.NumTextBox();
            this.label_GclkFreq = new System.Windows.Forms.Label();
            this.numTextBox_GclkFreq = new Nova.Control.ModuleCabinetControl.NumTextBox();
            this.label_GclkUnit = new System.Windows.Forms.Label();
            this.numTextBox_SubField = new Nova.Control.ModuleCabinetControl.NumTextBox();
            this.SuspendLayout();
            // 
            // numTextBox_RefreshRate
            // 
            this.numTextBox_RefreshRate.Enabled = false;
            this.numTextBox_RefreshRate.Location = new System.Drawing.Point(108, 110);
            this.numTextBox_RefreshRate.Name = "numTextBox_RefreshRate";
            this.numTextBox_RefreshRate.Size = new System.Drawing.Size(95, 21);
            this.numTextBox_RefreshRate.TabIndex = 340;
            this.numTextBox_RefreshRate.Text = "0";
            // 
            // label_lineMultiple50
            // 
            this.label_lineMultiple50.AutoEllipsis = true;
            this.label_lineMultiple50.Location = new System.Drawing.Point(299, 74);
            this.label_lineMultiple50.Name = "label_lineMultiple50";
            this.label_lineMultiple50.Size = new System.Drawing.Size(110, 20);
            this.label_lineMultiple50.TabIndex = 352;
            this.label_lineMultiple50.Text = "刷新倍率:";
            this.label_lineMultiple50.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_MHZ50
            // 
            this.label_MHZ50.AutoEllipsis = true;
            this.label_MHZ50.Location = new System.Drawing.Point(214, 3);
            this.label_MHZ50.Name = "label_MHZ50";
            this.label_MHZ50.Size = new System.Drawing.Size(56, 20);
            this.label_MHZ50.TabIndex = 351;
            this.label_MHZ50.Text = "MHz";
            this.label_MHZ50.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboBox_Occupy
            // 
            this.comboBox_Occupy.FormattingEnabled = true;
            this.comboBox_Occupy.Items.AddRange(new object[] {
            "25",
            "50",
            "75"});
            this.comboBox_Occupy.Location = new System.Drawing.Point(108, 74);
            this.comboBox_Occupy.Name = "comboBox_Occupy";
            this.comboBox_Occupy.Size = new System.Drawing.Size(94, 20);
            this.comboBox_Occupy.TabIndex = 343;
            this.comboBox_Occupy.SelectedIndexChanged += new System.EventHandler(this.comboBox_Occupy_SelectedIndexChanged);
            this.comboBox_Occupy.Validating += new System.ComponentModel.CancelEventHandler(this.comboBox_Occupy_Validating);
            // 
            // comboBox_Phase
            // 
            this.comboBox_Phase.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_Phase.FormattingEnabled = true;
            this.comboBox_Phase.Location = new System.Drawing.Point(107, 38);
            this.comboBox_Phase.Name = "comboBox_Phase";
            this.comboBox_Phase.Size = new System.Drawing.Size(95, 20);
            this.comboBox_Phase.TabIndex = 342;
            this.comboBox_Phase.SelectedIndexChanged += new System.EventHandler(this.comboBox_Phase_SelectedIndexChanged);
            // 
            // label_Phase50
            // 
            this.label_Phase50.AutoEllipsis = true;
            this.label_Phase50.Location = new System.Drawing.Point(5, 38);
            this.label_Phase50.Name = "label_Phase50";
            this.label_Phase50.Size = new System.Drawing.Size(84, 20);
            this.label_Phase50.TabIndex = 350;
            this.label_Phase50.Text = "DCLK相位:";
            this.label_Phase50.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_Occupy50
            // 
            this.label_Occupy50.AutoEllipsis = true;
            this.label_Occupy50.Location = new System.Drawing.Point(6, 74);
            this.label_Occupy50.Name = "label_Occupy50";
            this.label_Occupy50.Size = new System.Drawing.Size(80, 20);
            this.label_Occupy50.TabIndex = 349;
            this.label_Occupy50.Text = "DCLK占空比:";
            this.label_Occupy50.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboBox_ShiftClock
            // 
            this.comboBox_ShiftClock.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_ShiftClock.FormattingEnabled = true;
            this.comboBox_ShiftClock.Location = new System.Drawing.Point(107, 3);
            this.comboBox_ShiftClock.Name = "comboBox_ShiftClock";
            this.comboBox_ShiftClock.Size = new System.Drawing.Size(95, 20);
            this.comboBox_ShiftClock.TabIndex = 341;
            this.comboBox_ShiftClock.SelectedIndexChanged += new System.EventHandler(this.comboBox_ShiftClock_SelectedIndexChanged);
            // 
            // label_ShiftClock50
            // 
            this.label_ShiftClock50.AutoEllipsis = true;
            this.label_ShiftClock50.Location = new System.Drawing.Point(5, 3);
            this.label_ShiftClock50.Name = "label_ShiftClock50";
            this.label_ShiftClock50.Size = new System.Drawing.Size(84, 20);
            this.label_ShiftClock50.TabIndex = 348;
            this.label_ShiftClock50.Text = "DCLK频率:";
            this.label_ShiftClock50.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_GrayScale50
            // 
            this.label_GrayScale50.AutoEllipsis = true;
            this.label_GrayScale50.Location = new System.Drawing.Point(299, 38);
            this.label_GrayScale50.Name = "label_GrayScale50";
            this.label_GrayScale50.Size = new System.Drawing.Size(110, 20);
            this.label_GrayScale50.TabIndex = 347;
            this.label_GrayScale50.Text = "灰度级数:";
            this.label_GrayScale50.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_HZ50
            // 
            this.label_HZ50.AutoEllipsis = true;
            this.label_HZ50.Location = new System.Drawing.Point(214, 112);
            this.label_HZ50.Name = "label_HZ50";
            this.label_HZ50.Size = new System.Drawing.Size(70, 20);
            this.label_HZ50.TabIndex = 346;
            this.label_HZ50.Text = "Hz";
            this.label_HZ50.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_LEDRefreshRate50
            // 
            this.label_LEDRefreshRate50.AutoEllipsis = true;
            this.label_LEDRefreshRate50.Location = new System.Drawing.Point(3, 112);
            this.label_LEDRefreshRate50.Name = "label_LEDRefreshRate50";
            this.label_LEDRefreshRate50.Size = new System.Drawing.Size(84, 20);
            this.label_LEDRefreshRate50.TabIndex = 345;
            this.label_LEDRefreshRate50.Text = "视觉刷新频率:";
            this.label_LEDRefreshRate50.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numTextBox_Gray
            // 
            this.numTextBox_Gray.Enabled = false;
            this.numTextBox_Gray.Location = new System.Drawing.Point(415, 39);
            this.numTextBox_Gray.Name = "numTextBox_Gray";
            this.numTextBox_Gray.Size = new System.Drawing.Size(94, 21);
            this.numTextBox_Gray.TabIndex = 353;
            this.numTextBox_Gray.Text = "0";
            // 
            // label_GclkFreq
            // 
            this.label_GclkFreq.AutoEllipsis = true;
            this.label_GclkFreq.Location = new System.Drawing.Point(299, 3);
            this.label_GclkFreq.Name = "label_GclkFreq";
            this.label_GclkFreq.Size = new System.Drawing.Size(110, 20);
            this.label_GclkFreq.TabIndex = 347;
            this.label_GclkFreq.Text = "Gclk频率:";
            this.label_GclkFreq.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numTextBox_GclkFreq
            // 
            this.numTextBox_GclkFreq.Enabled = false;
            this.numTextBox_GclkFreq.Location = new System.Drawing.Point(415, 2);
            this.numTextBox_GclkFreq.Name = "numTextBox_GclkFreq";
            this.numTextBox_GclkFreq.Size = new System.Drawing.Size(94, 21);
            this.numTextBox_GclkFreq.TabIndex = 353;
            this.numTextBox_GclkFreq.Text = "0";
            // 
            // label_GclkUnit
            // 
            this.label_GclkUnit.AutoEllipsis = true;
            this.label_GclkUnit.Location = new System.Drawing.Point(515, 3);
            this.label_GclkUnit.Name = "label_GclkUnit";
            this.label_GclkUnit.Size = new System.Drawing.Size(39, 20);
            this.label_GclkUnit.TabIndex = 355;
            this.label_GclkUnit.Text = "KHz";
            this.label_GclkUnit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numTextBox_SubField
            // 
            this.numTextBox_SubField.Enabled = false;
            this.numTextBox_SubField.Location = new System.Drawing.Point(415, 74);
            this.numTextBox_SubField.Name = "numTextBox_SubField";
            this.numTextBox_SubField.Size = new System.Drawing.Size(94, 21);
            this.numTextBox_SubField.TabIndex = 353;
            this.numTextBox_SubField.Text = "0";
            // 
            // UC_Capability_ChipXM10486G
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.label_GclkUnit);
            this.Controls.Add(this.numTextBox_GclkFreq);
            this.Controls.Add(this.numTextBox_SubField);
            this.Controls.Add(this.numTextBox_Gray);
            this.Controls.Add(this.numTextBox_RefreshRate);
            this.Controls.Add(this.label_lineMultiple50);
            this.Controls.Add(this.label_MHZ50);
            this.Controls.Add(this.comboBox_Occupy);
            this.Controls.Add(this.comboBox_Phase);
            this.Controls.Add(this.label_Phase50);
            this.Controls.Add(this.label_Occupy50);
            this.Controls.Add(this.comboBox_ShiftClock);
            this.Controls.Add(this.label_GclkFreq);
            this.Controls.Add(this.label_ShiftClock50);
            this.Controls.Add(this.label_GrayScale50);
            this.Controls.Add(this.label_HZ50);
            this.Controls.Add(this.label_LEDRefreshRate50);
            this.Name = "UC_Capability_ChipXM10486G";
            this.Size = new System.Drawing.Size(557, 146);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.ComponentModel.IContainer components;
        private Nova.Control.ModuleCabinetControl.NumTextBox numTextBox_RefreshRate;
        private System.Windows.Forms.Label label_lineMultiple50;
        private System.Windows.Forms.Label label_MHZ50;
        private Nova.Control.ComboBoxWithTooltip comboBox_Occupy;
        private Nova.Control.ComboBoxWithTooltip comboBox_Phase;
        private System.Windows.Forms.Label label_Phase50;
        private System.Windows.Forms.Label label_Occupy50;
        private Nova.Control.ComboBoxWithTooltip comboBox_ShiftClock;
        private System.Windows.Forms.Label label_ShiftClock50;
        private System.Windows.Forms.Label label_GrayScale50;
        private System.Windows.Forms.Label label_HZ50;
        private System.Windows.Forms.Label label_LEDRefreshRate50;
        private Nova.Control.ModuleCabinetControl.NumTextBox numTextBox_Gray;
        private System.Windows.Forms.Label label_GclkFreq;
        private Nova.Control.ModuleCabinetControl.NumTextBox numTextBox_GclkFreq;
        private System.Windows.Forms.Label label_GclkUnit;
        private Nova.Control.ModuleCabinetControl.NumTextBox numTextBox_SubField;

        /// <summary>
        /// Explicit interface member that forwards both reading and writing to the base class's
        /// IsUseDSignal.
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
