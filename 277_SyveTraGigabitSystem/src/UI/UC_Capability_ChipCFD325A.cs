/*
 * Binds a scan board's CFD325A driver settings to WinForms controls and recomputes the board's
 * capability whenever one of them changes. Once both the scan board and sender properties are set,
 * UpdateParameters fills the combo boxes and numeric fields from the board. After that, each edit
 * handler writes its value back to the board through a Save method and calls UpdateCapability.
 * UpdateCapability recalculates the chip capability, raises CapValueChanged, refreshes derived
 * displays such as refresh rate and brightness efficiency, and mirrors gray depth and sub-fields
 * into the chip extension property. The _bInitControl flag is raised while controls are filled, so
 * change events fired by programmatic updates skip most Save methods; the embedded decode control
 * shares the same scan board object and calls back into UpdateCapability.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Diagnostics;
using System.ComponentModel;

using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ChipDataClass;
using SyveTra.GigabitSystem.ChipFile;
using SyveTra.GigabitSystem.UI.NewChip;
using Nova.Control.ModuleCabinetControl;
using Nova.Windows.Forms;

namespace SyveTra.GigabitSystem.UI
{
    public partial class UC_Capability_ChipCFD325A : UC_Capability_Base, ICapabilityUserControl
    {
        /// <summary>
        /// Created in the constructor; its ScanBdCap is recalculated by UpdateCapability and
        /// exposed through ScanBdCapability, and its CommonCaculator supplies the GCLK counts.
        /// </summary>
        ChipCFD325AInfo _chipInfo;
        /// <summary>
        /// True while Init/Update methods fill controls; the Save methods and checkbox handlers
        /// that test it return early, so selection changes made by code are not written back to the
        /// board.
        /// </summary>
        bool _bInitControl = false;
        /// <summary>
        /// Scan board settings edited both by this control and by the decode control; null until
        /// the ScanBdProperty setter runs, and most methods do nothing until it is set.
        /// </summary>
        ScanBoardProperty _scanBdProperty;
        /// <summary>
        /// Only read by UpdateShiftClock, whose Clock value turns an unmapped DCLK cycle count back
        /// into a displayed frequency.
        /// </summary>
        ClockAndPhaseValue _clkAndPhase;
        /// <summary>
        /// Supplies FieldRate for the capability and refresh-rate calculations; UpdateParameters
        /// and the main body of UpdateCapability skip their work until it is set.
        /// </summary>
        SenderProperty _senderProperty;
        int REFRESH_MULTIPLY = 1;
        /// <summary>
        /// Written to the board's GrayDepth before each capability recalculation, so ScanBdCap is
        /// computed with this depth; the depth from the chip extension replaces it on the board
        /// afterwards.
        /// </summary>
        byte GrayDepth = 13;  //暂时硬设置为13灰

        // 配置器中映射表
        static List<ShiftClockMapTable> stc_ShiftClockUnitCycle = new List<ShiftClockMapTable>();
        /// <summary>
        /// Both tables are static, so every instance of this control shares them, and
        /// InitClockControl and InitGclkClockControl clear and rebuild them; each entry pairs a
        /// cycle count (Value) with the frequency shown in the combo box (UIValue).
        /// </summary>
        static List<ShiftClockMapTable> stc_GCLKlockUnitCycle = new List<ShiftClockMapTable>();
        /// <summary>
        /// Builds the controls, gives the decode control the language tables and PWM flag, and
        /// routes its DecodeValueChanged callback to UpdateCapability so that decode edits also
        /// recompute the capability.
        /// </summary>
        public UC_Capability_ChipCFD325A()
        {
            InitializeComponent();
            this.ChipType = ChipType.CFD325A;
            _chipInfo = new ChipCFD325AInfo();
            this.uC_CapabilityDecode1.UpdateLanguage(_hsTable, _hsProtocalTable);
            this.uC_CapabilityDecode1.IsPWMChip = _chipInfo.IsPWMChip;
            this.uC_CapabilityDecode1.DecodeValueChanged = this.UpdateCapability;
            DoubleBuffered = true;
        }
        public bool IsLoadingFromFile { get; set; }
        /// <summary>
        /// Explicit interface property passing straight through to the base class value.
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
        /// Write-only; the value must not be null, since its ChipPropey is read at once. A missing
        /// chip property is replaced with a new CFD325A extension because later code casts
        /// ChipPropey to that type. The decode control gets the same object, so both edit one set
        /// of settings.
        /// </summary>
        public ScanBoardProperty ScanBdProperty
        {
            set
            {
                this._scanBdProperty = value;
                if (this._scanBdProperty.ChipPropey == null)
                {
                    this._scanBdProperty.ChipPropey = new ChipCFD325ARGBVExtendProperty();
                }

                this.uC_CapabilityDecode1.ScanBdProperty = this._scanBdProperty;
                UpdateParameters();
            }
        }
        /// <summary>
        /// Stores the value without refreshing any control; it takes effect the next time
        /// UpdateShiftClock runs.
        /// </summary>
        public ClockAndPhaseValue ClkAndPhase
        {
            set
            {
                this._clkAndPhase = value;
            }
        }


        /// <summary>
        /// Setting the sender triggers a full refresh. Together with the ScanBdProperty setter,
        /// whichever of the two is set last is the call that actually fills the controls.
        /// </summary>
        public SenderProperty SenderProperty
        {
            set
            {
                this._senderProperty = value;
                UpdateParameters();
                UpdateCapability();
            }
        }
        #region ICapabilityControlLibrary Member

        public event EventHandler CapValueChanged;

        /// <summary>
        /// True only when every field this control marked through SetParametesValid is valid and
        /// the decode control also reports valid values.
        /// </summary>
        public bool IsParametersValidate
        {
            get
            {
                return IsAllParasValid() && this.uC_CapabilityDecode1.IsParametersValidate;
            }
        }

        public SyveTra.GigabitSystem.ChipDataClass.ChipInterface.IScanBoardNewCapability ScanBdCapability
        {
            get { return _chipInfo.ScanBdCap; }
        }
        /// <summary>
        /// Does nothing until both the scan board and sender properties are set. The Init methods
        /// rebuild item lists and the Update methods then select the board's values in those lists,
        /// so the Update calls must follow the Init calls.
        /// </summary>
        public void UpdateParameters()
        {
            if (this._scanBdProperty != null && this._senderProperty != null)
            {
                //必须严格按照以下顺序更新UI，否则响应事件有问题！！！

                //灰度
                InitGrayDepth();

                //数据时钟
                InitClockControl();

                //灰度时钟
                InitGclkClockControl();

                //相位
                InitPhaseControl();

                //清卡参数
                InitPartNumPerRef();

                //水平中间变量控制参数
                InitialParam();

                //行消隐起始时刻
                InitLineBlankingBeginTime();


                UpdatePatrNumPerRef();
                UpdateRefreshRate();
                UpdateShiftClock();
                UpdateGlockControl();
                UpdatePhaseControl();
                UpdateDutyControl();
                Update18BitUI();
                UpdateGclk();

                //!!!这个参数Decode模块需要文件中的值，不能被原值覆盖，在Decode模块中先取文件中的值，再覆盖
                this.uC_CapabilityDecode1.UpdateParameters();
                // Runs the final recalculation after the decode control has read its own values.
                UpdateCapability();
            }
        }


        /// <summary>
        /// Can run several times per edit, because almost every handler calls it and some control
        /// writes inside it raise those handlers again. The main body needs both the scan board and
        /// the sender; SaveDataToReg at the end needs only the scan board.
        /// </summary>
        public void UpdateCapability()
        {
            UpdateNumberUpDownText();
            if (this._scanBdProperty != null && this._senderProperty != null)
            {
                this._scanBdProperty.GrayDepth = GrayDepth;
                // The capability is computed here with GrayDepth from the field; the gray depth
                // written back further down does not take part in this calculation.
                this._chipInfo.ScanBdCap.UpdateParameters(this._scanBdProperty, this._senderProperty.FieldRate);
                if (this.CapValueChanged != null)
                {
                    // Update other user control
                    this.CapValueChanged(this, new EventArgs());
                }

                // Clamps the chip extension's gray depth into 13..16, falling back to 16 outside
                // that range, then writes it to both the text box and the board. Example: 14 stays
                // 14, while 12 or 17 becomes 16.
                Action<byte, ScanBoardProperty, NumTextBox> te = delegate(byte val, ScanBoardProperty sb, NumTextBox ntb)
                {
                    byte temp = val < 13 || val > 16 ? (byte)16 : val;
                    ntb.Text = temp.ToString();
                    sb.GrayDepth = temp;
                };
                te(((ChipCFD325ARGBVExtendProperty)this._scanBdProperty.ChipPropey).GrayDepth, this._scanBdProperty, this.numTextBox_GrayScale);

                // Replaces the plain number just written with the "Bit" text, adding 2 in 18-bit
                // mode; with depth 14 and 18-bit mode enabled the box shows "16Bit".
                Update18BitUI();

                //亮度有效率显示
                float eff = this._chipInfo.ScanBdCap.BrightEfficiency>=0?this._chipInfo.ScanBdCap.BrightEfficiency:0;
                // A negative efficiency is shown as 0, and a value of 0.8534 is shown as "85.34%".
                this.label_BrightEcyValue.Text = (eff * 100).ToString("f2") + "%";
                ///根据gclk及dclk是否混频来确认灰度时钟的设置
                if(this.checkBox_GclkAndDclk.Checked)//混频
                {
                    // Assigning Checked raises CheckedChanged when the value changes, which stores
                    // EnGCLKMutiRate and re-enters this method; the box is then disabled so the
                    // user cannot clear it while mixing is on.
                    this.checkBox_GclkMutiplier.Checked = true;
                    this.checkBox_GclkMutiplier.Enabled = false;
                    this.comboBox_gclkFreq.Enabled = false;
                    // In mixed mode the gray clock copies the data clock: GCLKRate takes the DCLK
                    // cycle count and GCLKDuty the DCLK high count. The GCLK combo box is disabled
                    // and its stored value is bypassed.
                    this._scanBdProperty.GCLKRate = this._scanBdProperty.DclkUnitCycle;
                    this._scanBdProperty.GCLKDuty = this._scanBdProperty.DclkHigh;   
                }
                else
                {
                    this.checkBox_GclkMutiplier.Enabled = true;
                    this.comboBox_gclkFreq.Enabled = true;
                }
                int gclkNumPerRow;
                int gclkNumPerScan;
                int gclkNumPerRef;
                // The counts depend on the current sub-field setting; only the per-row count is
                // stored back on the board.
                this._chipInfo.CommonCaculator.GetGclkInfoByPartNumPerRef(this._scanBdProperty, out gclkNumPerRow,
                    out gclkNumPerScan, out gclkNumPerRef);
                this._scanBdProperty.GclkNumPerScan = (ushort)gclkNumPerRow;

                //刷新率Control
                if (this._scanBdProperty.StandardLedModuleProp.ScanType == ScanType.StaticScan)
                {
                    // Static scan: 125 divided by the GCLK cycle count, times 1000000, divided by
                    // GCLK cycles per scan, rounded, then cut down to a whole multiple of the
                    // field rate by integer division and multiplication. Example: GCLKRate 5 and
                    // 1000 cycles per scan give 25000; at a field rate of 60, 25000 / 60 = 416,
                    // and 416 times 60 = 24960.
                    string refreshString = (Convert.ToInt32(125f / this._scanBdProperty.GCLKRate * 1000000f / gclkNumPerScan) / (int)_senderProperty.FieldRate * (int)_senderProperty.FieldRate).ToString();
                    // Assigning a different text raises TextChanged, whose handler stores the GCLK
                    // clock and calls UpdateCapability again; the nesting stops once a pass
                    // produces the text already shown.
                    this.numTextBox_RefreshRate.Text = refreshString;
                }
                else
                {
                    // Other scan types: refreshes per frame from the capability, times the field
                    // rate, truncated to an integer.
                    string refreshString = ((int)(((ChipCFD325AScannerCapability)this._chipInfo.ScanBdCap).RefNumPerVs * _senderProperty.FieldRate)).ToString();
                    this.numTextBox_RefreshRate.Text = refreshString;
                }

                //因为设置行消隐起始时刻最大值与行消隐点数有关，因此在每次计算更新行消隐点数时同时检查行消隐起始时刻设置是否合理
                byte lineBlankingTime = (byte)this.numericUpDown_LineBlankingBeginTime.Value;
                // The start time is valid only when the blanking units per scan exceed 17 minus
                // the start. Example: a start of 5 needs more than 12 units, so with exactly 12
                // the field is marked invalid.
                if(this._scanBdProperty.BlankUnitNumPerScan>17-lineBlankingTime)
                {
                    this.SetParametesValid(SBCapNameType.LineBlankingTime, this.numericUpDown_LineBlankingBeginTime, true);
                }
                else
                {
                    this.SetParametesValid(SBCapNameType.LineBlankingTime, this.numericUpDown_LineBlankingBeginTime, false);
                }
            }

            // This runs whenever the property is set, even when the sender is unset. It casts
            // ChipPropey and dereferences _scanBdProperty directly.
            if (this._scanBdProperty != null)
            {
                this.SaveDataToReg();
            }
        }

        /// <summary>
        /// Copies the board's GrayDepth and SubFields into the CFD325A extension property so they
        /// are stored with it; ChipPropey must be that type or the cast throws.
        /// </summary>
        private void SaveDataToReg()
        {
            ///此处为特殊处理，将MCU65535参数中的灰度及轮显赋值，MCU65535参数中为配置器保存到文件的，原本在saveParameter通用模块中完成
            ((ChipCFD325ARGBVExtendProperty)this._scanBdProperty.ChipPropey).GrayDepth = this._scanBdProperty.GrayDepth;
            ((ChipCFD325ARGBVExtendProperty)this._scanBdProperty.ChipPropey).SubField = (byte)this._scanBdProperty.SubFields;

        }
        /// <summary>
        /// Rewrites each NumericUpDown's Text from its Value so the shown and stored values agree;
        /// it looks only at controls placed directly on this control, not at those inside its group
        /// boxes.
        /// </summary>
        private void UpdateNumberUpDownText()
        {
            #region 解码值输入
            //保证解码UI的解码值输入正确

            for (int i = 0; i < this.Controls.Count; i++)
            {
                NumericUpDown numUD = this.Controls[i] as NumericUpDown;

                if (numUD != null)
                {
                    numUD.Text = numUD.Value.ToString();
                }
            }

            #endregion
        }
        /// <summary>
        /// Writes every control value back to the board. DCLK frequency comes before duty and phase
        /// because SaveOccupy scales the duty by the DclkUnitCycle chosen here. GCLK frequency
        /// comes before GCLK duty for the same reason, with GCLKRate. Every Save method here except
        /// SavePatrNumPerRef returns early while _bInitControl is set.
        /// </summary>
        public void SaveParameter()
        {
            SaveShiftClock();
            SaveOccupy();
            SavePhase();
            SavePatrNumPerRef();

            //灰度时钟存盘
            SaveGclkClock();
            SaveGclkOccupy();
            SaveGCLKPhase();

            //解码属性存盘
            this.uC_CapabilityDecode1.SaveParameter();
        }
        /// <summary>
        /// In 18-bit mode the box is made visible and shows the depth plus 2; otherwise it shows
        /// the depth as stored. Example: depth 16 shows "18Bit" in 18-bit mode and "16Bit"
        /// otherwise.
        /// </summary>
        public override void Update18BitUI()
        {
            if (this._scanBdProperty != null)
            {
                if (this._scanBdProperty.Enable18BitModel)
                {
                    this.numTextBox_GrayScale.Visible = true;
                    this.numTextBox_GrayScale.Text = (this._scanBdProperty.GrayDepth + 2).ToString() + "Bit";
                }
                else
                {
                    this.numTextBox_GrayScale.Text = (this._scanBdProperty.GrayDepth).ToString() + "Bit";
                }
            }
        }
        /// <summary>
        /// Lists one phase per DCLK cycle, from 0 to DclkUnitCycle - 1, so a combo index equals the
        /// phase value; a cycle count of 8 gives items "0" to "7".
        /// </summary>
        private void InitPhaseControl()
        {
            if (_scanBdProperty != null)
            {
                this.comboBox_Phase.Items.Clear();
                for (byte i = 0; i < this._scanBdProperty.DclkUnitCycle; i++)
                {
                    this.comboBox_Phase.Items.Add(i.ToString());
                }
            }
        }
        /// <summary>
        /// Builds the DCLK list from cycle counts 64 down to 4, each shown as 125 / count to one
        /// decimal. A count whose text repeats is skipped, so the larger count is kept: 64 and 63
        /// both give "2.0", and "2.0" maps to 64. A count of 5 gives "25.0".
        /// </summary>
        private void InitClockControl()
        {
            this._bInitControl = true;
            if (_scanBdProperty != null)
            {
                byte minSscUnitCycle = 4;
                int maxSscUnitCycle = 64;

                this.comboBox_ShiftClock.Items.Clear();
                stc_ShiftClockUnitCycle.Clear();

                //min dclk cycle is 4
                for (int i = maxSscUnitCycle; i >= minSscUnitCycle; i--)
                {
                    float frequency = (125.0f / i);
                    string frequencyString = frequency.ToString("f1");

                    if (!this.comboBox_ShiftClock.Items.Contains(frequencyString))
                    {
                        this.comboBox_ShiftClock.Items.Add(frequencyString);
                        ShiftClockMapTable mapTable;
                        mapTable.Value = (byte)i;
                        // UIValue is parsed from the same string that is shown, so
                        // SaveShiftClock's exact float comparison against the parsed combo text
                        // finds the entry.
                        mapTable.UIValue = float.Parse(frequencyString);
                        stc_ShiftClockUnitCycle.Add(mapTable);
                    }
                }
            }

            this._bInitControl = false;
        }
        /// <summary>
        /// Selects the frequency whose table entry matches the board's DclkUnitCycle and marks the
        /// field valid. A cycle count missing from the table, such as 63, is shown as Clock / count
        /// and marked invalid.
        /// </summary>
        private void UpdateShiftClock()
        {
            byte reg = this._scanBdProperty.DclkUnitCycle;
            int clock = this._clkAndPhase.Clock;

            this._bInitControl = true;
            if (this._scanBdProperty != null)
            {
                bool bFind = false;
                for (int i = 0; i < stc_ShiftClockUnitCycle.Count; i++)
                {
                    if (stc_ShiftClockUnitCycle[i].Value == reg)
                    {
                        // Setting Text while the flag is set can still raise the selection
                        // handler; its SaveShiftClock returns early, but its UpdateCapability
                        // still runs.
                        this.comboBox_ShiftClock.Text = stc_ShiftClockUnitCycle[i].UIValue.ToString("f1");
                        bFind = true;
                        break;
                    }
                }

                // 如果在映射表中没找到
                if (!bFind)
                {
                    //把reg反算成移位频率
                    float newShiftClockLineFil = (float)clock / reg;
                    this.comboBox_ShiftClock.Text = newShiftClockLineFil.ToString("f1");

                    this.SetParametesValid(SBCapNameType.ShiftClock, this.comboBox_ShiftClock, false);
                }
                else
                {
                    this.SetParametesValid(SBCapNameType.ShiftClock, this.comboBox_ShiftClock, true);
                }
            }

            this._bInitControl = false;
        }
        private void comboBox_Occupy_SelectedIndexChanged(object sender, EventArgs e)
        {
            SaveOccupy();
            UpdateCapability();
        }
        /// <summary>
        /// Routes typed text through the same save-and-recalculate path as a list selection.
        /// </summary>
        private void comboBox_Occupy_TextChanged(object sender, EventArgs e)
        {
            comboBox_Occupy_SelectedIndexChanged(null, null);
        }
        /// <summary>
        /// Keeps focus in the box until the text is a whole number from 25 to 75, showing a
        /// localized warning with a built-in fallback. For example, "33" passes, while "33.5" and
        /// "80" are refused.
        /// </summary>
        private void comboBox_Occupy_Validating(object sender, CancelEventArgs e)
        {
            int modify = 0;
            if (!int.TryParse(this.comboBox_Occupy.Text, out modify))
            {
                e.Cancel = true;
                string str = "";
                if (!CustomTransform.GetLanguageString("OccupyMustBeInt", _hsTable, out str))
                {
                    str = "占空比必须为整数！";
                }
                CustomMessageBox.ShowCustomMessageBox(this.ParentForm, str, "", MessageBoxButtons.OK, MessageBoxIconType.Warning);
                return;
            }
            else
            {
                if (modify < 25 || modify > 75)
                {
                    e.Cancel = true;
                    string str = "";
                    if (!CustomTransform.GetLanguageString("OccupyMustBe20T75", _hsTable, out str))
                    {
                        str = "占空比必须在25-75之间！";
                    }
                    CustomMessageBox.ShowCustomMessageBox(this.ParentForm, str, "", MessageBoxButtons.OK, MessageBoxIconType.Warning);
                    return;
                }
            }
        }
        /// <summary>
        /// The DCLK cycle count limits the decode control's ranges, so those ranges are refreshed
        /// after the recalculation.
        /// </summary>
        private void comboBox_ShiftClock_SelectedIndexChanged(object sender, EventArgs e)
        {
            SaveShiftClock();
            UpdateCapability();

            ///update decode ui's parameter range
            this.uC_CapabilityDecode1.UpdateParamsRange();
        }
        private void comboBox_Phase_SelectedIndexChanged(object sender, EventArgs e)
        {
            SavePhase();
            UpdateCapability();
        }
        /// <summary>
        /// Builds the GCLK list the same way as the DCLK list and preselects the entry whose cycle
        /// count equals the board's GCLKRate. itemIndex counts only the entries actually added, so
        /// it matches the combo index. If no entry matches, index 10 is used when the list is that
        /// long.
        /// </summary>
        private void InitGclkClockControl()
        {
            this._bInitControl = true;

            if (_scanBdProperty != null)
            {
                int selectIndex = 10;
                int itemIndex = 0;
                byte minSscUnitCycle = 4;
                int maxSscUnitCycle = 64;

                this.comboBox_gclkFreq.Items.Clear();
                stc_GCLKlockUnitCycle.Clear();

                //min dclk cycle is 4
                for (int i = maxSscUnitCycle; i >= minSscUnitCycle; i--)
                {
                    float frequency = (125.0f / i);
                    string frequencyString = frequency.ToString("f1");

                    if (!this.comboBox_gclkFreq.Items.Contains(frequencyString))
                    {
                        this.comboBox_gclkFreq.Items.Add(frequencyString);
                        ShiftClockMapTable mapTable;
                        mapTable.Value = (byte)i;
                        mapTable.UIValue = float.Parse(frequencyString);
                        stc_GCLKlockUnitCycle.Add(mapTable);
                        if (this._scanBdProperty.GCLKRate == i)
                        {
                            selectIndex = itemIndex;
                        }
                        itemIndex++;
                    }

                }

                if (this.comboBox_gclkFreq.Items.Count > selectIndex)
                {
                    // This selection raises numTextBox_RefreshRate_TextChanged, which is wired to
                    // this combo; SaveGclkClock is skipped under the flag, but UpdateCapability
                    // runs.
                    this.comboBox_gclkFreq.SelectedIndex = selectIndex;
                }
            }
            this._bInitControl = false;
        }
        private void UpdateGlockControl()
        {
        }
        /// <summary>
        /// Loads the multiplier and mixing checkboxes from the chip extension when the module's
        /// driver chip is CFD325A. The mixing box listens to Click, so this assignment does not
        /// write back. The multiplier box listens to CheckedChanged and, with the flag clear here,
        /// writes the same value back and recalculates.
        /// </summary>
        private void InitialParam()
        {
            //35型芯片，有水平中间变量解码的
            if (_scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.CFD325A)
            {
                this.checkBox_GclkMutiplier.Checked = ((ChipCFD325ARGBVExtendProperty)this._scanBdProperty.ChipPropey).EnGCLKMutiRate;
                this.checkBox_GclkAndDclk.Checked = ((ChipCFD325ARGBVExtendProperty)this._scanBdProperty.ChipPropey).GclkDoubleLine;

            }
        }
        /// <summary>
        /// Fills the sub-field list with names "1", "2", "4" and "8", carrying data 0 to 3, and
        /// selects the name equal to SubFields. The selection handler calls SavePatrNumPerRef,
        /// which ignores the flag, so an unmatched value such as 3 selects "1" and SubFields is
        /// rewritten as 1.
        /// </summary>
        private void InitPartNumPerRef()
        {
            this._bInitControl = true;

            this.comboBox_partNumPerRef.Items.Clear();
            this.comboBox_partNumPerRef.Items.Add(new ComboBoxDataSet("1", 0));
            this.comboBox_partNumPerRef.Items.Add(new ComboBoxDataSet("2", 1));
            this.comboBox_partNumPerRef.Items.Add(new ComboBoxDataSet("4", 2));
            this.comboBox_partNumPerRef.Items.Add(new ComboBoxDataSet("8", 3));

            this.comboBox_partNumPerRef.DisplayMember = "Name";
            this.comboBox_partNumPerRef.ValueMember = "Data";

            if (this._scanBdProperty != null)
            {
                int SelectIndex = -1;
                for (int i = 0; i < this.comboBox_partNumPerRef.Items.Count; i++)
                {
                    ComboBoxDataSet ds = (ComboBoxDataSet)(this.comboBox_partNumPerRef.Items[i]);
                    if (ds != null && ds.Name == this._scanBdProperty.SubFields.ToString())
                    {
                        SelectIndex = i;
                        break;
                    }
                }

                if (SelectIndex == -1)
                {
                    this.comboBox_partNumPerRef.SelectedIndex = 0;
                }
                else
                {
                    this.comboBox_partNumPerRef.SelectedIndex = SelectIndex;
                }
            }

            this._bInitControl = false;
        }
        private void InitGrayDepth()
        {
        }
        private void UpdateRefreshRate()
        {
            this._bInitControl = true;
            this._bInitControl = false;
        }
        /// <summary>
        /// Shows the board's DCLK phase and marks it invalid when it is not below the cycle count,
        /// for example phase 6 with 6 cycles.
        /// </summary>
        private void UpdatePhaseControl()
        {
            this._bInitControl = true;
            if (this._scanBdProperty != null)
            {
                this.comboBox_Phase.Text = this._scanBdProperty.DclkPhase.ToString();

                //数据时钟周期小于相位，则红框提示
                if (this._scanBdProperty.DclkPhase >= this._scanBdProperty.DclkUnitCycle)
                {
                    this.SetParametesValid(SBCapNameType.DCLKPhase, this.comboBox_Phase, false);
                }
                else
                {
                    this.SetParametesValid(SBCapNameType.DCLKPhase, this.comboBox_Phase, true);
                }
            }
            this._bInitControl = false;
        }
        /// <summary>
        /// Shows DclkHighRatio and marks it invalid when it lies outside 25 to 75.
        /// </summary>
        private void UpdateDutyControl()
        {
            this._bInitControl = true;
            if (this._scanBdProperty != null)
            {
                int rDutyRatio = this._scanBdProperty.DclkHighRatio;

                this.comboBox_Occupy.Text = rDutyRatio.ToString();

                ///当输入值非法时，画红框
                if (rDutyRatio > 75 || rDutyRatio < 25)
                {
                    this.SetParametesValid(SBCapNameType.DCLKOccupyRatio, this.comboBox_Occupy, false);
                }
                else
                {
                    this.SetParametesValid(SBCapNameType.DCLKOccupyRatio, this.comboBox_Occupy, true);
                }
            }
            this._bInitControl = false;
        }

        /// <summary>
        /// Repeats the selection made by InitPartNumPerRef, without setting the flag, after the
        /// clocks have been selected; it also makes the combo visible.
        /// </summary>
        private void UpdatePatrNumPerRef()
        {
            if (this._scanBdProperty == null)
            {
                return;
            }

            this.comboBox_partNumPerRef.Visible = true;

            int _selectIndex = -1;
            for (int i = 0; i < this.comboBox_partNumPerRef.Items.Count; i++)
            {
                ComboBoxDataSet ds = (ComboBoxDataSet)(this.comboBox_partNumPerRef.Items[i]);

                if (ds != null && ds.Name == this._scanBdProperty.SubFields.ToString())
                {
                    _selectIndex = i;
                    break;
                }
            }

            if (_selectIndex == -1)
            {
                this.comboBox_partNumPerRef.SelectedIndex = 0;
            }
            else
            {
                this.comboBox_partNumPerRef.SelectedIndex = _selectIndex;
            }
        }
        /// <summary>
        /// Also handles comboBox_gclkFreq.SelectedIndexChanged, so both a new GCLK frequency and a
        /// changed refresh-rate text store the GCLK clock, recalculate and refresh the decode
        /// ranges.
        /// </summary>
        private void numTextBox_RefreshRate_TextChanged(object sender, EventArgs e)
        {
            SaveGclkClock();
            UpdateCapability();

            ///update decode ui's parameter range
            this.uC_CapabilityDecode1.UpdateParamsRange();
        }
        private void comboBox_partNumPerRef_SelectedIndexChanged(object sender, EventArgs e)
        {
            SavePatrNumPerRef();
            UpdateCapability();
        }
        /// <summary>
        /// Maps the chosen frequency back to a cycle count through the table; if no entry matches,
        /// DclkUnitCycle keeps its old value. A parse failure marks the field invalid and shows the
        /// exception message.
        /// </summary>
        private void SaveShiftClock()
        {
            if (!this._bInitControl)
            {
                try
                {
                    if (this.comboBox_ShiftClock.SelectedIndex == -1)
                    {
                        return;
                    }

                    if (this._scanBdProperty != null)
                    {
                        float modifyValue = float.Parse(this.comboBox_ShiftClock.Text);
                        Debug.Assert(modifyValue != 0, "modify value = 0");
                        for (int i = 0; i < stc_ShiftClockUnitCycle.Count; i++)
                        {
                            if (stc_ShiftClockUnitCycle[i].UIValue == modifyValue)
                            {
                                this._scanBdProperty.DclkUnitCycle = stc_ShiftClockUnitCycle[i].Value;
                                break;
                            }
                        }

                        //数据时钟改变时，相位可能会发生改变
                        int oldPhaseValue = this.comboBox_Phase.SelectedIndex;
                        // Rebuilds the phase list for the new cycle count, then keeps the old
                        // phase if it is still below the count and otherwise picks the highest
                        // one. Example: phase 7 with a new count of 5 gives items 0 to 4, and
                        // phase 4 is selected.
                        InitPhaseControl();

                        if (oldPhaseValue < 0 || oldPhaseValue >= this._scanBdProperty.DclkUnitCycle)
                        {
                            this.comboBox_Phase.SelectedIndex = this.comboBox_Phase.Items.Count - 1;
                        }
                        else
                        {
                            this.comboBox_Phase.SelectedIndex = oldPhaseValue;
                        }

                        // Selecting the index also raises the phase handler, which stores the same
                        // phase and recalculates; this line stores it directly as well.
                        this._scanBdProperty.DclkPhase = (byte)(this.comboBox_Phase.SelectedIndex);
                        this.SetParametesValid(SBCapNameType.ShiftClock, this.comboBox_ShiftClock, true);
                    }
                }
                catch (Exception ex)
                {
                    this.SetParametesValid(SBCapNameType.ShiftClock, this.comboBox_ShiftClock, false);
                    CustomMessageBox.ShowCustomMessageBox(this.ParentForm, ex.Message);
                }
            }
        }
        /// <summary>
        /// Same lookup as SaveShiftClock, but in the GCLK table and setting GCLKRate; an unmatched
        /// value leaves GCLKRate unchanged and still marks the field valid.
        /// </summary>
        private void SaveGclkClock()
        {
            if (!this._bInitControl)
            {
                try
                {
                    if (this.comboBox_gclkFreq.SelectedIndex == -1)
                    {
                        return;
                    }

                    if (this._scanBdProperty != null)
                    {
                        float gclkRate = float.Parse(this.comboBox_gclkFreq.Text);
                        Debug.Assert(gclkRate != 0, "gclkRate value = 0");

                        for (int i = 0; i < stc_GCLKlockUnitCycle.Count; i++)
                        {
                            if (stc_GCLKlockUnitCycle[i].UIValue == gclkRate)
                            {
                                this._scanBdProperty.GCLKRate = stc_GCLKlockUnitCycle[i].Value;
                                break;
                            }
                        }
                    }

                    this.SetParametesValid(SBCapNameType.GclkClock, this.comboBox_gclkFreq, true);
                }
                catch (Exception ex)
                {
                    this.SetParametesValid(SBCapNameType.GclkClock, this.comboBox_gclkFreq, false);
                    CustomMessageBox.ShowCustomMessageBox(this.ParentForm, ex.Message);
                }
            }
        }
        /// <summary>
        /// Parses the duty text, stores the percent as DclkHighRatio and converts it to a count of
        /// high cycles. Example: 50% of 6 cycles gives 3, while 50% of 5 gives 2.5, which
        /// Convert.ToByte rounds to the even value 2.
        /// </summary>
        private void SaveOccupy()
        {
            if (!this._bInitControl)
            {
                try
                {
                    float result;
                    if (float.TryParse(this.comboBox_Occupy.Text, out result))
                    {
                        // An out-of-range duty is stored as 75 while the field is still marked
                        // invalid. When the text does not parse, the field is marked invalid and
                        // nothing is written.
                        if (result > 75 || result < 25)
                        {
                            result = 75;

                            this.SetParametesValid(SBCapNameType.DCLKOccupyRatio, this.comboBox_Occupy, false);
                        }
                        else
                        {
                            this.SetParametesValid(SBCapNameType.DCLKOccupyRatio, this.comboBox_Occupy, true);
                        }
                    }
                    else
                    {
                        this.SetParametesValid(SBCapNameType.DCLKOccupyRatio, this.comboBox_Occupy, false);
                        return;
                    }

                    if (this._scanBdProperty != null)
                    {
                        this._scanBdProperty.DclkHighRatio = (byte)result;
                        byte dclkHigh = Convert.ToByte((result * this._scanBdProperty.DclkUnitCycle) / 100);

                        //占空比为75时，有些周期数会导致DclkHigh数值超出，因此限制在dclkUnitCycle-1以内
                        dclkHigh = (byte)Math.Min(dclkHigh,
                                                this._scanBdProperty.DclkUnitCycle - 1);
                        this._scanBdProperty.DclkHigh = dclkHigh;
                    }
                }
                catch (Exception ex)
                {
                    CustomMessageBox.ShowCustomMessageBox(this.ParentForm, ex.Message);
                }
            }
        }
        /// <summary>
        /// Stores the combo index as the phase; the list built by InitPhaseControl starts at 0, so
        /// index and value agree.
        /// </summary>
        private void SavePhase()
        {
            if (!this._bInitControl)
            {
                //相位改为自动设置。UI上只有一部分刻度，即：数据时钟的一个周期
                if (this._scanBdProperty != null)
                {
                    this._scanBdProperty.DclkPhase = (byte)(this.comboBox_Phase.SelectedIndex);
                }
            }
        }
        /// <summary>
        /// Stores the chosen name (1, 2, 4 or 8) as SubFields and in the chip extension, or stores
        /// 1 when nothing is selected; it is not guarded by _bInitControl.
        /// </summary>
        private void SavePatrNumPerRef()
        {
            if (this._scanBdProperty == null)
            {
                return;
            }
            int PartNumPerRef = 1;

            if (this.comboBox_partNumPerRef.SelectedIndex != -1)
            {
                ComboBoxDataSet ds = (ComboBoxDataSet)(this.comboBox_partNumPerRef.SelectedItem);
                if (ds != null)
                {
                    PartNumPerRef = Convert.ToInt32(ds.Name);
                    int value = (int)(ds.Data);
                }
            }

            REFRESH_MULTIPLY = PartNumPerRef;
            this._scanBdProperty.SubFields = (byte)PartNumPerRef;
            if (this._scanBdProperty.ChipPropey != null && this._scanBdProperty.ChipPropey is ChipCFD325ARGBVExtendProperty)
            {
                ((ChipCFD325ARGBVExtendProperty)(this._scanBdProperty.ChipPropey)).SubField = (byte)this._scanBdProperty.SubFields;
            }
        }

        /// <summary>
        /// Stores only the GCLK phase; unlike the other handlers, it does not recalculate the
        /// capability.
        /// </summary>
        private void numericUpDown_GCLKPhase_ValueChanged(object sender, EventArgs e)
        {
            SaveGCLKPhase();
        }
        private void SaveGCLKPhase()
        {
            if (!this._bInitControl)
            {
                if (this._scanBdProperty != null)
                {
                    this._scanBdProperty.GCLKPhase = (byte)this.numericUpDown_GCLKPhase.Value;
                }
            }
        }
        /// <summary>
        /// A phase outside 0..9 is shown as 5, since the NumericUpDown accepts only 0 to 9 and
        /// assigning a value outside its range throws. The duty is shown as a percent of GCLKRate
        /// snapped by GetRealValue; for example, a duty of 3 with a rate of 4 gives 75.
        /// </summary>
        private void UpdateGclk()
        {
            this._bInitControl = true;
            if (this._scanBdProperty != null)
            {
                int phaseValue = this._scanBdProperty.GCLKPhase;

                if (phaseValue < 0 || phaseValue > 9)
                {
                    phaseValue = 5;
                }

                this.numericUpDown_GCLKPhase.Value = phaseValue;
                int utilizationrate = (int)(this._scanBdProperty.GCLKDuty /(float)this._scanBdProperty.GCLKRate * 100);

                //将提取的utilizationrate数值划分为：25，50，75。
                this.comboBoxWithTooltip_GCLKOccupy.Text = GetRealValue(utilizationrate).ToString();
            }
            this._bInitControl = false;
        }

        /// <summary>
        /// Snaps a percent to 25, 50 or 75 when it lies within 1 of that value and returns 50 for
        /// anything else, so 33 or 60 show as 50 and 74 shows as 75.
        /// </summary>
        private int GetRealValue(int occupy)
        {
            //默认为50
            int utilizationrate = 50;

            //设置占空比大于76或者小于24为无效值，则为默认值50
            if (occupy > 76 || occupy < 24)
            {
                utilizationrate = 50;
            }

            //占空比处于范围74-76时，UI默认占空比为75
            if (occupy <= 76 && occupy >= 74)
            {
                utilizationrate = 75;
            }

            //占空比处于范围49-51时，UI默认占空比为50
            if (occupy <= 51 && occupy >= 49)
            {
                utilizationrate = 50;
            }

            //占空比处于范围24-26时，UI默认占空比为25
            if (occupy <= 26 && occupy >= 24)
            {
                utilizationrate = 25;
            }

            return utilizationrate;
        }

        private void comboBoxWithTooltip_GCLKOccupy_TextChanged(object sender, EventArgs e)
        {
            SaveGclkOccupy();
        }

        private void comboBoxWithTooltip_GCLKOccupy_SelectedIndexChanged(object sender, EventArgs e)
        {
            SaveGclkOccupy();
        }

        /// <summary>
        /// Rejects values outside 25..75, including text that fails to parse, since the result is
        /// then 0. A valid percent becomes a GCLK high count: 50% of a rate of 5 is 2.5, which is
        /// rounded to 2. It does not recalculate the capability.
        /// </summary>
        private void SaveGclkOccupy()
        {
            if (!this._bInitControl)
            {
                if (this._scanBdProperty != null)
                {
                    //合法性判断
                    float occupyPercent;
                    float.TryParse(this.comboBoxWithTooltip_GCLKOccupy.Text, out occupyPercent);

                    if (occupyPercent > 75 || occupyPercent < 25)
                    {
                        this.SetParametesValid(SBCapNameType.GrayLclkUtilization, this.comboBoxWithTooltip_GCLKOccupy, false);
                        return;
                    }
                    else
                    {
                        this.SetParametesValid(SBCapNameType.GrayLclkUtilization, this.comboBoxWithTooltip_GCLKOccupy, true);
                    }


                    byte tempOccu = Convert.ToByte((occupyPercent * this._scanBdProperty.GCLKRate) / 100);

                    this._scanBdProperty.GCLKDuty = tempOccu;
                }
            }
        }

        /// <summary>
        /// Uses Click, so only a user action stores GclkDoubleLine; the recalculation then applies
        /// or releases the mixed-clock settings on the GCLK controls.
        /// </summary>
        private void checkBox_GclkAndDclk_Click(object sender, EventArgs e)
        {
            if (this._scanBdProperty == null || this._bInitControl )
            {
                return;
            }

            //35型芯片，有水平中间变量解码的
            if (_scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.CFD325A)
            {
                ((ChipCFD325ARGBVExtendProperty)this._scanBdProperty.ChipPropey).GclkDoubleLine = this.checkBox_GclkAndDclk.Checked;
            }

            UpdateCapability();
        }

        /// <summary>
        /// Needs ChipPropey to be a CFD325A extension, which the ScanBdProperty setter ensures.
        /// Setting the value can raise numericUpDown1_ValueChanged, which writes it back and checks
        /// it.
        /// </summary>
        private void InitLineBlankingBeginTime()
        {
            SetNumericUpDownControlValue(this.numericUpDown_LineBlankingBeginTime, ((ChipCFD325ARGBVExtendProperty)this._scanBdProperty.ChipPropey).LineBlankingBeginTime);
        }

        /// <summary>
        /// Not guarded by _bInitControl; it stores the new start time, checks it with the same rule
        /// as UpdateCapability, then recalculates, which repeats the check.
        /// </summary>
        private void numericUpDown1_ValueChanged(object sender, EventArgs e)
        {
            //行消隐起始时刻
            ChipCFD325ARGBVExtendProperty scanProp = this._scanBdProperty.ChipPropey as ChipCFD325ARGBVExtendProperty;
            scanProp.LineBlankingBeginTime = (byte)this.numericUpDown_LineBlankingBeginTime.Value;
            if (this._scanBdProperty.BlankUnitNumPerScan > 17 - scanProp.LineBlankingBeginTime)
            {
                this.SetParametesValid(SBCapNameType.LineBlankingTime, this.numericUpDown_LineBlankingBeginTime, true);
            }
            else
            {
                this.SetParametesValid(SBCapNameType.LineBlankingTime, this.numericUpDown_LineBlankingBeginTime, false);
            }
            UpdateCapability();
        }

        /// <summary>
        /// Ignored while controls are being filled; otherwise it stores EnGCLKMutiRate for a
        /// CFD325A module and recalculates. It also fires when UpdateCapability forces the box on
        /// in mixed mode.
        /// </summary>
        private void checkBox_GclkMutiplier_CheckedChanged(object sender, EventArgs e)
        {
            if (this._scanBdProperty == null || this._bInitControl)
            {
                return;
            }

            //35型芯片，有水平中间变量解码的
            if (_scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.CFD325A)
            {
                ((ChipCFD325ARGBVExtendProperty)this._scanBdProperty.ChipPropey).EnGCLKMutiRate = this.checkBox_GclkMutiplier.Checked;
            }

            UpdateCapability();
        }
        #endregion
    }
}
