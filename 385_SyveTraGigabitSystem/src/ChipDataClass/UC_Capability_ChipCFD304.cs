/*
 * A WinForms user control that edits one chip type's data clock (DCLK frequency, phase, duty
 * cycle), refresh multiplier and gray clock multiplier, and writes the choices into a
 * ScanBoardProperty and its chip-specific extended property. Setting ScanBdProperty or
 * SenderProperty calls UpdateParameters. Once both are set, it refills the combo boxes and shows
 * the stored values while _bInitControl is set, so the Save methods ignore the events this causes.
 * Each user change saves its value and then calls UpdateCapability, which derives the GCLK values,
 * recomputes the scan board capability with the field rate, raises CapValueChanged, refreshes the
 * read-only displays and copies gray depth and subfield into the extended property.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.UI.NewChip;
using Nova.Windows.Forms;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    public partial class UC_Capability_ChipCFD304 : UC_Capability_Base, ICapabilityUserControl
    {
        /// <summary>
        /// Returns the capability object held by the chip info created in the constructor.
        /// </summary>
        public IScanBoardNewCapability ScanBdCapability
        {
            get
            {
                return _chipInfo.ScanBdCap;
            }
        }
        /// <summary>
        /// The same object as ScanBdCapability, cast to the chip-specific type; the direct cast
        /// throws InvalidCastException if ScanBdCap is of another type.
        /// </summary>
        private ChipCFD304ScannerCapability _scanBdCapability                                                             // 本类型机型模组能力的实例。
        {
            get
            {
                return (ChipCFD304ScannerCapability)_chipInfo.ScanBdCap;        // 必须显式转换，如果有不匹配的要检查UseThisInfo是否正确。
            }
        }

        public SyveTra.GigabitSystem.Common.ScanBoardProperty ScanBdProperty
        {
            set
            {
                // value must not be null, since the next line dereferences it; the extended
                // property must be a ChipCFD304RGBVExtendProperty, because InitGrayTimeChoice,
                // IntiPartNumPerRef and SaveDataToReg cast it with 'as' and then use it.
                _scanBdProperty  = value;

                if (value.ChipPropey == null)
                {
                    _scanBdProperty.ChipPropey = new ChipCFD304RGBVExtendProperty();
                }

                UpdateParameters();
            }
            get
            {
                return _scanBdProperty;
            }
        }

        /// <summary>
        /// Read only by UpdateShiftClock, which uses its Clock as the fallback base frequency when
        /// the stored unit cycle has no entry in the frequency table.
        /// </summary>
        public ClockAndPhaseValue ClkAndPhase{get; set;}

        /// <summary>
        /// Write-only; FieldRate is read in UpdateCapability both for the capability recompute and
        /// for the displayed refresh rate.
        /// </summary>
        public SenderProperty SenderProperty
        {
            set
            {
                _senderProperty = value;
				
                UpdateParameters();
            }
        }

        /// <summary>
        /// Delegates to the inherited IsAllParasValid; this control feeds it through its
        /// SetParametesValid calls.
        /// </summary>
        public bool IsParametersValidate
        {
            get
            {
                return this.IsAllParasValid();
            }
        }

        /// <summary>
        /// Created in the constructor before any property setter can run, since the setters reach
        /// UpdateCapability, which uses it.
        /// </summary>
        private ChipCFD304Info _chipInfo                                                                     = null;

        /// <summary>
        /// Set by the Update*Control methods while they write into the combo boxes. SaveShiftClock,
        /// SavePhase and SaveOccupy skip their work while it is set; SavePartNumPerRef and the
        /// gray-clock handler do not check it.
        /// </summary>
        private bool    _bInitControl                                                                               = false;          // 表示是正在进行初始化，如果正在初始化，则不进行修改保存。

        private ScanBoardProperty _scanBdProperty                                                                   = null;
        private SenderProperty    _senderProperty                                                                   = null;

        /// <summary>
        /// Static, so all instances share it; each InitDataClockControl call clears and rebuilds
        /// it. It maps the displayed MHz value (UIValue) to the unit cycle stored in the property
        /// (Value).
        /// </summary>
        private static List<ShiftClockMapTable> stc_ShiftClockUnitCycle = new List<ShiftClockMapTable>();       // 对应点频与unitCycle控件

        /// <summary>
        /// Raised by UpdateCapability after the capability has been recomputed and before the
        /// refresh, gray depth and efficiency displays are updated.
        /// </summary>
        public event EventHandler CapValueChanged                                                                   = null;
        
        public UC_Capability_ChipCFD304()
        {
            InitializeComponent();
            this.ChipType = new ChipType(401, false);
            _chipInfo                                                                                               =new ChipCFD304Info();
            this.DoubleBuffered = true;
        }

        /// <summary>
        /// 通知界面保存所有参数到类成员值中
        /// </summary>
        public void SaveParameter()                
        {
            // 1. 点频信息：
            this.SaveShiftClock();
            // The duty cycle is saved after the shift clock because SaveOccupy derives DclkHigh
            // from DclkUnitCycle, which SaveShiftClock may just have changed.
            this.SaveOccupy();
            this.SavePhase();
            this.SavePartNumPerRef();
        }

        /// <summary>
        /// 通知界面重新根据类成员值来更新界面外观
        /// </summary>
        public virtual void UpdateParameters()
        {
            // Nothing happens until both setters have run; UpdateCapability needs the field rate
            // as well as the board property.
            if (_scanBdProperty != null && _senderProperty != null)
            {
                this.InitDataClockControl();        // 先初始化Unit cycle控件内容，因为DCLK占空比的初始化依赖于Unit cycle
                this.InitPhaseControl();            // 先初始化“DCLK相位”控件的内容，因为可能会因此引发改变“UnitCycle”控件；

                // Setting SelectedIndex after clearing the items normally raises
                // SelectedIndexChanged. Here that runs SavePartNumPerRef and UpdateCapability, so
                // the extended property's SubField overwrites _scanBdProperty.SubFields.
                // InitGrayTimeChoice triggers its handler the same way, so UpdateCapability can
                // run several times in one call.
                this.IntiPartNumPerRef();
                //灰度显示方式
            	this.InitGrayTimeChoice();
            	this.UpdateShiftClock();
                this.UpdatePhaseControl();          // 再更新界面：现实的界面将基于上次保存的值。
                this.UpdateOccupyControl();


                this.UpdatePatrNumPerRef();

                // Final recompute, after all controls show the stored values.
                this.UpdateCapability();
            }
        }

        /// <summary>
        /// 接口函数，负责根据类内的数据，更新能力类值。
        /// </summary>
        public virtual void UpdateCapability()
        {
            if (_scanBdProperty != null && _senderProperty != null)
            {
                // The frequency is rounded to one decimal through a string. For example, unit
                // cycle 6 gives 125/6 = 20.833, then "20.8", then 20.8.
                float gclkUnit                                  = float.Parse(( 125f/ _scanBdProperty. DclkUnitCycle).ToString("f1"));
                double GrayTime;
                // The indices follow the item order in InitGrayTimeChoice: SCK ×1, SCK2 ×2, SCK4
                // ×4. "SCK1/2" (index 3) and no selection (-1) both fall to the default ×0.5.
                switch (numericUpDown_CouplingOptimizationSettingR.SelectedIndex)
                {
                    case 0: GrayTime = 1;
                        break;
                    case 1: GrayTime = 2;
                        break;
                    case 2: GrayTime = 4;
                        break;
                    default: GrayTime = 0.5;
                        break;
                }

                //GCLK频率
                comboBox_gclkFreq.Text = (gclkUnit * GrayTime).ToString("f1"); 
                // Truncated when cast to byte. Unit cycle 6 with SCK2 shows 20.8 × 2 = 41.6 MHz
                // and stores 125 / 41.6 = 3.004, giving 3.
                _scanBdProperty.GCLKRate = (byte)(125 / (gclkUnit * GrayTime));
                // Runs before the capability values are read below, so the displays use the
                // recomputed results.
                _chipInfo.ScanBdCap.UpdateParameters(_scanBdProperty, _senderProperty.FieldRate);

                this.CapValueChanged?.Invoke(this, new EventArgs());

                // Refreshes per frame times field rate, with no decimals; for example 16 × 60
                // gives "960".
                numTextBox_RefreshRate1.Text = (_scanBdProperty.RefNumPerVs * _senderProperty.FieldRate).ToString("f0");      // 点频刷新率


                numTextBox_GrayScale.Text = _scanBdProperty.GrayDepth.ToString();       // 显示灰度

                // A negative efficiency is shown as 0; for example 0.8734 is shown as "87.34%".
                float brightEcy                             = _chipInfo.ScanBdCap.BrightEfficiency > 0 ? _chipInfo.ScanBdCap.BrightEfficiency : 0;
                label_BrightEcyValue.Text                   = (brightEcy * 100).ToString("f2") + "%";//亮度效率


                ChipCFD304ScannerCapability scannerCapability = this._scanBdCapability;
                // The threshold is 64 / 2^SubFields: 64 for subfield 0 ("8bit") and 32 for
                // subfield 1 ("7bit"). Fewer refreshes per frame flags both the multiplier combo
                // and the refresh-rate box as invalid.
                if (scannerCapability != null && _scanBdProperty.RefNumPerVs < (64 / Math.Pow(2, _scanBdProperty.SubFields)))
                {
                    this.SetParametesValid(SBCapNameType.DCLk, comboBox_partNumPerRef, false);
                    this.SetParametesValid(SBCapNameType.DCLk, numTextBox_RefreshRate1, false);
                }
                else
                {
                    this.SetParametesValid(SBCapNameType.DCLk, comboBox_partNumPerRef, true);
                    this.SetParametesValid(SBCapNameType.DCLk, numTextBox_RefreshRate1, true);
                }

                // Runs last, so the extended property receives gray depth and subfields as they
                // stand after the capability update.
                this.SaveDataToReg();
            }
        }
        /// <summary>
        /// 将配置好的参数保存到扩展属性的reg里面
        /// </summary>
        private void SaveDataToReg()
        {
            ChipCFD304RGBVExtendProperty propey = _scanBdProperty.ChipPropey as ChipCFD304RGBVExtendProperty;
            // Stored as an offset from 13, so depths 13–16 become 0–3; a depth below 13 wraps
            // around when cast to byte.
            propey.GrayDepth = (byte)(_scanBdProperty.GrayDepth - 13);
            propey.SubField = (byte)_scanBdProperty.SubFields;
        }
        /// <summary>
        /// Loading时更新本控件的界面
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void UC_Capability_ChipsCFD555A_Load(object sender, EventArgs e)
        {
            //灰度
            this.numTextBox_GrayScale.Items.Clear();
            // Replaces the designer's preset items with the depths 13 to 16, the same range
            // SaveDataToReg offsets from.
            for (int i = 13; i <= 16; i++)
            {
                this.numTextBox_GrayScale.Items.Add(i.ToString());
            }
        }

        /// <summary>
        /// DCLK相位改变时保存
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void comboBox_ShiftClock_SelectedIndexChanged(object sender, EventArgs e)
        {
           
            // SaveShiftClock can also rebuild the phase list and change the phase, so the
            // capability is recomputed afterwards.
            this.SaveShiftClock();
            this.UpdateCapability();
        }
        /// <summary>
        /// DCLK相位改变时，只保存，不改变数据单元周期反显
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void comboBox_Phase_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Only the phase index is stored; the unit cycle and phase list are left unchanged.
            this.SavePhase();   
			this.UpdateCapability();
        }
        /// <summary>
        /// DCLK占空比改变时，只保存，不改变数据单元周期反显
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ComboBox_Occupy_SelectedIndexChanged(object sender, EventArgs e)
        {
            
            this.SaveOccupy();
			this.UpdateCapability();
        }

        private void ComboBox_Occupy_TextChanged(object sender, EventArgs e)
        {
            // Typing runs the same save as picking an item; SaveOccupy ignores text that is not a
            // number, so partial input leaves the stored values unchanged.
            this.ComboBox_Occupy_SelectedIndexChanged(null, null);
        }

        private void ComboBox_Occupy_Validating(object sender, CancelEventArgs e)
        {
            int tempOccupy;        // 输入无效时，不修改原来的值。
            // Cancelling keeps focus in the box until the text is an integer from 25 to 75. The
            // hint text comes from the language table, with built-in Chinese text as the fallback.
            if (!int.TryParse(comboBox_Occupy.Text, out tempOccupy))
            {
                e.Cancel                                            = true;
                string CustomerHintInfo;
                if (!CustomTransform.GetLanguageString("OccupyMustBeInt", this._hsTable, out CustomerHintInfo))
                {
                    CustomerHintInfo                                = "占空比必须为整数！";
                }

                CustomMessageBox.ShowCustomMessageBox(this.ParentForm, CustomerHintInfo, "", MessageBoxButtons.OK, MessageBoxIconType.Hint);
            }
            else if (tempOccupy < 25 || tempOccupy > 75)
            {
                e.Cancel                                            = true;
                string CustomerHintInfo;
                if (!CustomTransform.GetLanguageString("OccupyMustBe20T75", this._hsTable, out CustomerHintInfo))
                {
                    CustomerHintInfo                                = "占空比必须在25-75之间！";
                }
                CustomMessageBox.ShowCustomMessageBox(this.ParentForm, CustomerHintInfo, "", MessageBoxButtons.OK, MessageBoxIconType.Hint);
            }
        }

        /// <summary>
        /// 部分刷新方式
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ComboBox_partNumPerRef_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.SavePartNumPerRef();
            this.UpdateCapability();
        }
        /// <summary>
        /// 根据模组属性反显界面的"形变后数据时钟"
        /// </summary>
        private void InitDataClockControl()
        {
            if (_scanBdProperty != null)
            {
                // 考虑到系数输出时必须是4（RGB单通路）或者6(RGB双通路)。所以下限做调整。
                byte min = 4;
                byte max = 64;
                // Per the comment above, the D-signal mode raises the smallest unit cycle from 4
                // to 6.
                if (this.IsUseDSignal)
                {
                    min = 6;
                }
                this.comboBox_ShiftClock.Items.Clear();
                stc_ShiftClockUnitCycle.Clear();

                // Walking from unit cycle 64 down lists the frequencies in ascending order, e.g.
                // 125/64 = 1.953 shows as "2.0" and 125/6 = 20.833 shows as "20.8".
                for (int i = max; i >= min; i--)
                {
                    float tempClkValue                              = 125f / i;
                    string clkString                                = tempClkValue.ToString("f1");

                    // Long cycles can round to the same text: 63 and 64 both show "2.0". Only the
                    // first one, 64, is kept, so picking "2.0" maps back to 64, and cycle 63 has
                    // no table entry.
                    if (!comboBox_ShiftClock.Items.Contains(clkString))
                    {
                        this.comboBox_ShiftClock.Items.Add(clkString);

                        ShiftClockMapTable tempTable;
                        tempTable                                   = new ShiftClockMapTable();
                        tempTable.Value                             = (byte)i;
                        // UIValue is parsed from the same string used as the item text, which lets
                        // SaveShiftClock match it with exact float equality.
                        tempTable.UIValue                           = float.Parse(clkString);

                        stc_ShiftClockUnitCycle.Add(tempTable);
                    }
                }
            }
        }
        /// <summary>
        /// 以clkUnitCycle为框架，初始化界面“相位调整”控件
        /// </summary>
        private void InitPhaseControl()
        {
            if (_scanBdProperty != null)
            {
                this.comboBox_Phase.Items.Clear();

                // Phase options run from 0 to DclkUnitCycle − 1; a unit cycle of 0 leaves the list
                // empty.
                for (byte i = 0; i < _scanBdProperty.DclkUnitCycle; i++)
                {
                    this.comboBox_Phase.Items.Add(i.ToString());
                }
            }
        }

        private void UpdateShiftClock()
        {
            _bInitControl = true;
            if (_scanBdProperty != null)
            {
                bool bFind                                          = false;
                for (int i = 0; i < stc_ShiftClockUnitCycle.Count; i++)
                {
                    // The table is searched by unit cycle. A stored cycle with no entry, such as
                    // 63 (deduplicated) or one outside min–max, falls to the branch below.
                    if (stc_ShiftClockUnitCycle[i].Value == _scanBdProperty.DclkUnitCycle)
                    {
                        this.comboBox_ShiftClock.Text               = stc_ShiftClockUnitCycle[i].UIValue.ToString("f1");
                        bFind                                       = true;
                        break;
                    }
                }

                if (!bFind)
                {
                    // Shows ClkAndPhase.Clock divided by the stored unit cycle and flags the
                    // frequency as invalid.
                    float temp                                      = (float)this.ClkAndPhase.Clock / _scanBdProperty.DclkUnitCycle;
                    this.comboBox_ShiftClock.Text                   = temp.ToString("f1");
                    SetParametesValid(SBCapNameType.Timing, this.comboBox_ShiftClock, false);
                }
                else
                    SetParametesValid(SBCapNameType.Timing, this.comboBox_ShiftClock, true);
            }

            _bInitControl = false;
        }
        private void UpdatePhaseControl()
        {
            _bInitControl = true;

            if (_scanBdProperty != null)
            {
                this.comboBox_Phase.Text = _scanBdProperty.DclkPhase.ToString();

                // A phase at or above the unit cycle has no matching item, so it is flagged as
                // invalid.
                if (_scanBdProperty.DclkPhase >= _scanBdProperty.DclkUnitCycle)
                {
                    SetParametesValid(SBCapNameType.Phase, this.comboBox_Phase, false);
                }
                else
                    SetParametesValid(SBCapNameType.Phase, this.comboBox_Phase, true);
            }

            _bInitControl = false;
        }

        private void UpdateOccupyControl()
        {
            _bInitControl = true;

            if (_scanBdProperty != null)
            {
                int temp                                            = _scanBdProperty.DclkHighRatio;
                this.comboBox_Occupy.Text                           = temp.ToString();

                // The same 25–75 range that ComboBox_Occupy_Validating and SaveOccupy enforce.
                if (temp > 75 || temp < 25)
                {
                    SetParametesValid(SBCapNameType.Duty, this.comboBox_Occupy, false);
                }
                else
                    SetParametesValid(SBCapNameType.Duty, this.comboBox_Occupy, true);
            }

            _bInitControl = false;
        }

        /// <summary>
        /// 保存数据单元反显值到模组属性中，并强制更改界面的“数据单元周期”，以备注隐含值覆盖的bug.
        /// </summary>
        private void SaveShiftClock()
        {
            if (!_bInitControl)
            {
                try
                {
                    // Returns only when there is no selection and no property at the same time.
                    // With a selection but a null property, the later dereference throws, and the
                    // catch below reports it.
                    if (this.comboBox_ShiftClock.SelectedIndex == -1 && this._scanBdProperty == null)
                    {
                        return;
                    }
                    // 解析输入值。
                    float inputData                                     = float.Parse(this.comboBox_ShiftClock.Text);

                    // 找到输入值对应的实际值。
                    for (int i = 0; i < stc_ShiftClockUnitCycle.Count; i++)
                    {
                        if (stc_ShiftClockUnitCycle[i].UIValue == inputData)
                        {
                            // If no entry matches, DclkUnitCycle keeps its old value.
                            this._scanBdProperty.DclkUnitCycle          = stc_ShiftClockUnitCycle[i].Value;
                            break;
                        }
                    }

                    // 周期改变后，相位控件的内容需要更改，此时应尝试保留原来的值。
                    int tempPhaseIndex                                  = this.comboBox_Phase.SelectedIndex;
                    this.InitPhaseControl();        // 更改初始化相位控件的内容，此操作会产生相位控件改变也会进而改变相位UI值
                    // 判断是否越界，必须使用_scanBdProperty.DclkUnitCycle 而不是UnitCycle控件的下拉长度
                    if (tempPhaseIndex < 0 || tempPhaseIndex >= _scanBdProperty.DclkUnitCycle)
                    {
                        // With _bInitControl false, this assignment fires
                        // comboBox_Phase_SelectedIndexChanged, which runs SavePhase and
                        // UpdateCapability inside this save.
                        this.comboBox_Phase.SelectedIndex               = this.comboBox_Phase.Items.Count - 1;       // 选择最大值
                    }
                    else
                    {
                        this.comboBox_Phase.SelectedIndex               = tempPhaseIndex;
                    }

                    // Written directly as well, because the handler does not fire when the index
                    // is unchanged.
                    this._scanBdProperty.DclkPhase                      = (byte)this.comboBox_Phase.SelectedIndex;

                    this.SetParametesValid(SBCapNameType.Timing, this.comboBox_ShiftClock, true);
                }
                catch (Exception ex)
                {
                    // Parse failures, such as text that is not a number, flag the frequency as
                    // invalid and show the exception message.
                    this.SetParametesValid(SBCapNameType.Timing, this.comboBox_ShiftClock, false);
                    CustomMessageBox.ShowCustomMessageBox(this.ParentForm, ex.Message);
                }
            }
        }

        /// <summary>
        /// 保存数据相位
        /// </summary>
        private void SavePhase()
        {
            if (!_bInitControl && _scanBdProperty != null)
            {
                // With no selection, SelectedIndex −1 is stored as 255; UpdatePhaseControl later
                // flags that value as invalid because it is at least the unit cycle.
                this._scanBdProperty.DclkPhase                      = (byte)this.comboBox_Phase.SelectedIndex;
            }
        }

        /// <summary>
        /// 保存占空比，在保存时直接执行值的校验。
        /// </summary>
        private void SaveOccupy()
        {
            if (!_bInitControl)
            {
                try
                {
                    // 获得反显值
                    float inputData;
                    if (!float.TryParse(this.comboBox_Occupy.Text, out inputData))
                    {
                        return;         // 数据有误时，直接返回。文字框的修改是无效的。
                    }

                    // 反显值处理：限制在合法范围
                    if (inputData > 75 || inputData < 25)
                    {
                        // A value outside 25–75 is replaced by 75 and the control is flagged as
                        // invalid, but it is still saved.
                        inputData                                       = 75;
                        SetParametesValid(SBCapNameType.Duty, this.comboBox_Occupy, false);
                    }
                    else
                        SetParametesValid(SBCapNameType.Duty, this.comboBox_Occupy, true);

                    // 保存到模组属性中
                    if (_scanBdProperty != null)
                    {
                        this._scanBdProperty.DclkHighRatio              = (byte)inputData;      // 此是反显值，以%为单位

                        // 计算实际值
                        byte actualValue                                = Convert.ToByte((inputData * _scanBdProperty.DclkUnitCycle) / 100f);
                        // Caps the result so the high time stays below the period; for example,
                        // 75% of cycle 1 rounds to 1 and is capped to 0.
                        actualValue                                     = (byte)Math.Min(actualValue, (_scanBdProperty.DclkUnitCycle - 1));          // 上个小语句可能导致超出范围，因此需要当前进行校验。
                        this._scanBdProperty.DclkHigh                   = actualValue;          // 此实际值小于周期
                    }
                }
                catch (Exception ex)
                {
                    CustomMessageBox.ShowCustomMessageBox(this.ParentForm, ex.Message);
                }
            }
        }
		
		/// <summary>
        /// 灰度时钟频率
        /// </summary>
        private void InitGrayTimeChoice()
        {
            this.numericUpDown_CouplingOptimizationSettingR                                 .Items.Clear();
            this.numericUpDown_CouplingOptimizationSettingR                                 .Items.Add("SCK");
            this.numericUpDown_CouplingOptimizationSettingR                                 .Items.Add("SCK2");
            this.numericUpDown_CouplingOptimizationSettingR                                 .Items.Add("SCK4");
            this.numericUpDown_CouplingOptimizationSettingR                                 .Items.Add("SCK1/2");

            // Selects the stored GrayTime. A value above 3 makes the SelectedIndex assignment
            // throw ArgumentOutOfRangeException; a valid one fires the handler below, which writes
            // it back and recomputes.
            this.numericUpDown_CouplingOptimizationSettingR.SelectedIndex = (_scanBdProperty.ChipPropey as ChipCFD304RGBVExtendProperty).GrayTime;
        }
		
		private void numericUpDown_CouplingOptimizationSettingR_ValueChanged(object sender, EventArgs e)
        {
            // Does not check _bInitControl, so it also runs while InitGrayTimeChoice fills the
            // list.
            ChipCFD304RGBVExtendProperty propey = _scanBdProperty.ChipPropey as ChipCFD304RGBVExtendProperty;
            propey.GrayTime = (byte)this.numericUpDown_CouplingOptimizationSettingR.SelectedIndex;
            this.UpdateCapability();
        }

        /// <summary>
        /// 部分刷新方式初始化
        /// </summary>
        private void IntiPartNumPerRef()
        {
            this.comboBox_partNumPerRef.Items.Clear();

            this.comboBox_partNumPerRef.Items.Add("8bit");
            this.comboBox_partNumPerRef.Items.Add("7bit");
            // Index 0 is "8bit" and 1 is "7bit"; the stored SubField is used directly as the
            // index, so values above 1 throw.
            this.comboBox_partNumPerRef.SelectedIndex = (_scanBdProperty.ChipPropey as ChipCFD304RGBVExtendProperty).SubField;
        }
        /// <summary>
        /// 根据模组属性，更新子场数
        /// </summary>
        private void UpdatePatrNumPerRef()
        {
            if (_scanBdProperty == null)
            {
                return;
            }
            // −1 in SubFields means unset and shows "8bit"; other values are used directly as the
            // index.
            if (_scanBdProperty.SubFields != -1)
                this.comboBox_partNumPerRef.SelectedIndex = _scanBdProperty.SubFields;
            else
                this.comboBox_partNumPerRef.SelectedIndex = 0;
        }
        /// <summary>
        /// 部分刷新方式选择改变时
        /// </summary>
        private void SavePartNumPerRef()
        {
            if (_scanBdProperty == null)
            {
                return;
            }
            // With nothing selected, this falls back to 1 ("7bit").
            int tempSubField = 1;      //8bit为0 7bit为1
            if (this.comboBox_partNumPerRef.SelectedIndex != -1)
            {
                tempSubField = this.comboBox_partNumPerRef.SelectedIndex;
            }
            // Both SubFields and the extended SubField are written so they stay equal;
            // SaveDataToReg copies the value again after each UpdateCapability.
            _scanBdProperty.SubFields = tempSubField;

            (_scanBdProperty.ChipPropey as ChipCFD304RGBVExtendProperty).SubField = (byte)tempSubField;
        }
    }
}
