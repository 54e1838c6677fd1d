/*
 * A WinForms capability panel, exported through MEF as a UC_Capability_Base, that edits the scan
 * board's data-clock settings (DCLK frequency, phase, duty ratio) and the chip extension's
 * grayscale-clock and PLL values, and shows the brightness efficiency and refresh rate derived
 * from them. The host assigns ScanBdProperty and SenderProperty, and once both are set
 * UpdateParameters fills the lists, loads the stored values into the controls and recomputes. User
 * edits go through event handlers that write back into the board property or its
 * ChipMBI6353RGBVExtendProperty, call UpdateCapability to recompute through ScanBdCap, and raise
 * CapValueChanged. While code is filling controls, _bInitControl is raised so those handlers do
 * not save half-loaded values. When the GCLK auto box is checked, the PLL fields come from a
 * lookup table instead of the stored property.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Nova.Windows.Forms;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ChipDataClass;
using SyveTra.GigabitSystem.ChipDataClass.CommonSetting;

namespace SyveTra.GigabitSystem.UI
{
    [System.ComponentModel.Composition.Export(typeof(NewChip.UC_Capability_Base))]
    public partial class UC_Capability_ChipMBI6353 : NewChip.UC_Capability_Base, NewChip.ICapabilityUserControl
    {
        #region 成员变脸
        /// <summary>
        /// Owns the ScanBdCap calculator that UpdateCapability recomputes and ScanBdCapability
        /// exposes.
        /// </summary>
        private ChipMBI6353Info _chipInfo = null;
        /// <summary>
        /// The manual grayscale-clock controls that the GCLK auto checkbox enables or disables as a
        /// group.
        /// </summary>
        private List<Control> controls;
        /// <summary>
        /// Supplies the base clock that UpdateShiftClock divides when the stored unit cycle has no
        /// entry in the frequency list.
        /// </summary>
        private NewChip.ClockAndPhaseValue _clkAndPhase;
        /// <summary>
        /// Raised while code fills or selects control values, so the SelectedIndexChanged handlers
        /// and the Save methods return early instead of writing back.
        /// </summary>
        bool _bInitControl = false;

        /// <summary>
        /// Starts as an empty property. The ScanBdProperty setter replaces it with a clone, and
        /// UpdateCapability later replaces it with the board's live object. SetParametes and the
        /// partition handler read its ScanType.
        /// </summary>
        ChipMBI6353RGBVExtendProperty _extendProp = new ChipMBI6353RGBVExtendProperty();
        /// <summary>
        /// Maps each displayed DCLK frequency string back to its unit-cycle count. It is static, so
        /// every instance shares it, and InitDClockControl clears and refills it.
        /// </summary>
        private static List<NewChip.ShiftClockMapTable> stc_ShiftClockUnitCycle = new List<NewChip.ShiftClockMapTable>();

        private ScanBoardProperty _scanBdProperty = null;
        private SenderProperty _senderProperty = null;
        #endregion

        #region 构造函数
        public UC_Capability_ChipMBI6353()
        {
            // Must run first, because the designer fields used below are null until it runs.
            InitializeComponent();

            this.ChipType = new ChipType(287);

            this._chipInfo = new ChipMBI6353Info();
            this.DoubleBuffered = true;

            // Built after InitializeComponent so that it holds the created controls. The DIV combo
            // is included, so auto mode locks the divider too.
            controls = new List<Control>() { textBox_DM, textBox_DIV, textBox_DT, textBox_M, textBox_N, textBox_O, textBox_TLDM, textBox_TLDT, textBox_TLPD };
        }
        #endregion

        #region 公共接口

        #region Chip通用的实现接口
        /// <summary>
        /// Write-only. The value must not be null, because its ChipPropey is read at once.
        /// </summary>
        public ScanBoardProperty ScanBdProperty
        {
            set
            {
                this._scanBdProperty = value;

                //首先先看看是否传入的值为空
                if (value.ChipPropey == null)
                {
                    //如果传入的值是空的话，那么就进行一个初始化的操作，这样就不用在UI之前再去实现一些操作
                    this._scanBdProperty.ChipPropey = new ChipMBI6353RGBVExtendProperty();
                }
                else
                {
                    //将组合表格的值保存下来，然后再返回回去
                    ChipMBI6353RGBVExtendProperty extendProp = value.ChipPropey as ChipMBI6353RGBVExtendProperty;
                    // An extension of another type is ignored, which leaves _extendProp as it was.
                    if (extendProp != null)
                    {
                        // The clone keeps _extendProp separate from the caller's object until
                        // UpdateCapability re-reads it.
                        this._extendProp = (ChipMBI6353RGBVExtendProperty)extendProp.Clone();
                    }
                }

                // Does nothing until SenderProperty has also been set.
                UpdateParameters();
            }
        } 
        public NewChip.ClockAndPhaseValue ClkAndPhase
        {
            set
            {
                this._clkAndPhase = value;
            }
        }
        public SenderProperty SenderProperty
        {
            set 
            { 
                this._senderProperty = value;
                // Both setters call UpdateParameters, so whichever of the two arrives second
                // triggers the full refresh.
                UpdateParameters();
            }
        }
        public bool IsParametersValidate
        {
            get 
            {
                // Re-evaluated on every read rather than cached.
                return this.IsAllParasValid();
            }
        }
        #endregion

        public ChipDataClass.ChipInterface.IScanBoardNewCapability ScanBdCapability
        { 
            get
            {
                return this._chipInfo.ScanBdCap;
            }
        }
        
        /// <summary>
        /// Raised at the end of each successful UpdateCapability, after the labels show the new
        /// figures.
        /// </summary>
        public event EventHandler CapValueChanged = null;
        #endregion

        #region 私有成员
        /// <summary>
        /// The order matters. Each Init step fills a list before the matching Update step selects a
        /// stored value in it. UpdateCapability sets the auto checkbox before SetParametes reads
        /// it. InitDIV must precede SetParametes, because the GCLK formula unboxes the selected
        /// divider.
        /// </summary>
        public void UpdateParameters()
        {
            if (this._scanBdProperty != null && this._senderProperty != null)
            {
                this.InitDClockControl();
                this.InitPhaseControl();
                InitPartNumPerRef();
                this.InitDIV();
                this.UpdateShiftClock();
                this.UpdatePhaseControl();
                this.UpdateDutyControl();
                UpdatePatrNumPerRef();
                this.UpdateCapability();
                SetParametes();
            }
        }
        public void UpdateCapability()
        {
            if (this._scanBdProperty != null && this._senderProperty != null)
            {
                // Recomputes the capability from the board settings and the sender's field rate.
                // The labels below read the results.
                this._chipInfo.ScanBdCap.UpdateParameters(this._scanBdProperty, this._senderProperty.FieldRate);
                if (this._scanBdProperty.ChipPropey != null)
                {
                    // From here on, _extendProp is the same object the board holds, not the clone
                    // made in the setter.
                    this._extendProp = this._scanBdProperty.ChipPropey as ChipMBI6353RGBVExtendProperty;
                }
                // A negative efficiency is shown as 0. For example, 0.853 is displayed as
                // "85.30%".
                float bEfficiency = this._chipInfo.ScanBdCap.BrightEfficiency >= 0 ? this._chipInfo.ScanBdCap.BrightEfficiency : 0;
                this.label_BrightEcyValue.Text = (bEfficiency * 100).ToString("f2") + "%";
                // Visual refresh rate is refreshes per vertical sync times field rate, truncated
                // to an int. For example, 8 × 60 gives "480".
                this.numTextBox_RefreshRate.Text = ((int)((_chipInfo.ScanBdCap as ChipMBI6353ScannerCapability).RefNumPerVs * _senderProperty.FieldRate)).ToString();
                // Setting Checked to a new value fires checkBox_GclkAuto_CheckedChanged, which
                // reloads and saves the PLL fields.
                this.checkBox_GclkAuto.Checked = (_scanBdProperty.ChipPropey as ChipMBI6353RGBVExtendProperty).PllControl;
                if (this.CapValueChanged != null)
                    this.CapValueChanged.Invoke(this, new EventArgs());
            }
        }
        /// <summary>
        /// SaveShiftClock must run before SaveOccupy, because the high-time count is computed from
        /// the DclkUnitCycle that SaveShiftClock writes.
        /// </summary>
        public void SaveParameter()
        {
            this.SaveShiftClock();
            this.SaveOccupy();
            this.SavePhase();
            SavePatrNumPerRef();
            SavePLL();
        }
        #region 数据模式下的参数事件
        /// <summary>
        /// A frequency change alters the unit cycle, so the capability is recomputed. Phase and
        /// duty changes below only store their values.
        /// </summary>
        private void comboBox_ShiftClock_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this._scanBdProperty == null || this._scanBdProperty.ChipPropey == null || this._bInitControl == true)
            {
                return;
            }
            this.SaveShiftClock();
            this.UpdateCapability();
        }
        private void comboBox_Phase_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this._scanBdProperty == null || this._scanBdProperty.ChipPropey == null || this._bInitControl == true)
            {
                return;
            }
            this.SavePhase();
        }
        private void comboBox_Occupy_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this._scanBdProperty == null || this._scanBdProperty.ChipPropey == null || this._bInitControl == true)
            {
                return;
            }
            this.SaveOccupy();
        }

        /// <summary>
        /// Forwards typed text to the same save path as a list selection, so the duty ratio is
        /// stored as it is typed.
        /// </summary>
        private void comboBox_Occupy_TextChanged(object sender, EventArgs e)
        {
            this.comboBox_Occupy_SelectedIndexChanged(null, null);
        }
        /// <summary>
        /// Keeps focus in the box (e.Cancel) until the text is a whole number from 25 to 75. The
        /// message comes from the language table, with the built-in Chinese text as fallback.
        /// </summary>
        private void comboBox_Occupy_Validating(object sender, CancelEventArgs e)
        {
            Int32 ratio = 0;
            if (!Int32.TryParse(this.comboBox_Occupy.Text, out ratio))
            {
                e.Cancel = true;
                string language = "";
                if (!CustomTransform.GetLanguageString("OccupyMustBeInt", _hsTable, out language))
                {
                    language = "占空比必须为整数！";
                }
                CustomMessageBox.ShowCustomMessageBox(ParentForm, language, "", MessageBoxButtons.OK, MessageBoxIconType.Warning);
                return;
            }
            else if (ratio < 25 || ratio > 75)
            {
                e.Cancel = true;
                string language = "";
                if (!CustomTransform.GetLanguageString("OccupyMustBe20T75", _hsTable, out language))
                {
                    language = "占空比必须在25-75之间！";
                }
                CustomMessageBox.ShowCustomMessageBox(ParentForm, language, "", MessageBoxButtons.OK, MessageBoxIconType.Warning);
                return;
            }

        }
        /// <summary>
        /// Stores the new partition count, recomputes the capability, and in auto mode loads the
        /// table row for the new count before writing all PLL fields back with SaveParam.
        /// </summary>
        private void comboBox_partNumPerRef_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this._scanBdProperty == null || this._scanBdProperty.ChipPropey == null || this._bInitControl == true)
            {
                return;
            }
            this.SavePatrNumPerRef();
            UpdateCapability();
            if (checkBox_GclkAuto.Checked)
            {
                // The lookup key is the field rate truncated to int, the selected partition count
                // (the items are boxed ints) and the scan type of _extendProp.
                InputCls input = new InputCls((int)_senderProperty.FieldRate, (int)comboBox_partNumPerRef.SelectedItem, _extendProp.ScanType);
                // InitTable returns the first matching table row, or null when no row matches.
                ResultCls res = InitTable(input);
                numTextBox_gclkFreq.Text = res.GCLK.ToString();
                textBox_DM.Value = res.DM;
                textBox_M.Value = res.M;
                textBox_N.Value = res.N;
                textBox_O.Value = res.O;
                textBox_TLPD.Value = res.TLPD;
                textBox_TLDT.Value = res.TLDT;
                textBox_DT.Value = res.DT;
                textBox_TLDM.Value = res.TLDM;
                // The divider combo is selected by finding the row's DouFen among its items, so
                // the index follows that value's position in the list.
                textBox_DIV.SelectedIndex = textBox_DIV.Items.IndexOf(res.DouFen);
            }
            SaveParam();
        }
        #endregion
        /// <summary>
        /// Loads the PLL fields either from the lookup table (auto mode) or from the stored chip
        /// property (manual), then locks or unlocks the manual controls to match.
        /// </summary>
        private void SetParametes()
        {
            if (checkBox_GclkAuto.Checked)
            {
                InputCls input = new InputCls((int)_senderProperty.FieldRate, (int)comboBox_partNumPerRef.SelectedItem, _extendProp.ScanType);
                ResultCls res = InitTable(input);
                numTextBox_gclkFreq.Text = res.GCLK.ToString();
                textBox_DM.Value = res.DM;
                textBox_M.Value = res.M;
                textBox_N.Value = res.N;
                textBox_O.Value = res.O;
                textBox_TLPD.Value = res.TLPD;
                textBox_TLDT.Value = res.TLDT;
                textBox_DT.Value = res.DT;
                textBox_TLDM.Value = res.TLDM;
                textBox_DIV.SelectedIndex = textBox_DIV.Items.IndexOf(res.DouFen);
            }
            else
            {
                textBox_M.Value = (_scanBdProperty.ChipPropey as ChipMBI6353RGBVExtendProperty).M;
                textBox_N.Value = (_scanBdProperty.ChipPropey as ChipMBI6353RGBVExtendProperty).N;
                textBox_O.Value = (_scanBdProperty.ChipPropey as ChipMBI6353RGBVExtendProperty).O;
                // The stored Div is an index into the divider list, not the divisor itself. For
                // example, Div = 2 selects divisor 4.
                textBox_DIV.SelectedIndex = (_scanBdProperty.ChipPropey as ChipMBI6353RGBVExtendProperty).Div;
                // In manual mode GCLK is computed as 6·M / (N·O·Div) in decimal. For example, M =
                // 12, N = 1, O = 3 and divisor 1 give 72 / 3 = 24.
                numTextBox_gclkFreq.Text = (6 * textBox_M.Value / (textBox_N.Value * textBox_O.Value * (int)textBox_DIV.SelectedItem)).ToString();
                textBox_DM.Value = (_scanBdProperty.ChipPropey as ChipMBI6353RGBVExtendProperty).DummyTime;
                textBox_TLPD.Value = (_scanBdProperty.ChipPropey as ChipMBI6353RGBVExtendProperty).TLPD;
                textBox_TLDT.Value = (_scanBdProperty.ChipPropey as ChipMBI6353RGBVExtendProperty).TLDT;
                textBox_DT.Value = (_scanBdProperty.ChipPropey as ChipMBI6353RGBVExtendProperty).DieTime;
                textBox_TLDM.Value = (_scanBdProperty.ChipPropey as ChipMBI6353RGBVExtendProperty).TLDM;
            }
            // Runs in both branches, so the lock state always matches the checkbox after a reload.
            foreach (Control control in controls)
            {
                control.Enabled = !checkBox_GclkAuto.Checked;
            }
        }
        /// <summary>
        /// Copies every PLL control back into the board's chip property, each value narrowed to a
        /// byte. The divider is stored as its list index, matching how SetParametes reads it.
        /// </summary>
        private void SaveParam()
        {
            ChipMBI6353RGBVExtendProperty tempProp = _scanBdProperty.ChipPropey as ChipMBI6353RGBVExtendProperty;
            tempProp.M = (byte)textBox_M.Value;
            tempProp.TLDM = (byte)textBox_TLDM.Value;
            tempProp.TLPD = (byte)textBox_TLPD.Value;
            tempProp.TLDT = (byte)textBox_TLDT.Value;
            tempProp.DieTime = (byte)textBox_DT.Value;
            tempProp.O = (byte)textBox_O.Value;
            tempProp.DummyTime = (byte)textBox_DM.Value;
            tempProp.Div = (byte)textBox_DIV.SelectedIndex;
            tempProp.N = (byte)textBox_N.Value;
        }

        #region 界面更新
        /// <summary>
        /// Builds frequency entries for unit cycles 62 down to 4 as 125 / (2·i) MHz, shown with two
        /// decimals. For example, i = 62 gives "1.01" and i = 5 gives "12.50".
        /// </summary>
        private void InitDClockControl()
        {
            this._bInitControl = true;
            if (this._scanBdProperty != null)
            {
                byte min = 4; byte max = 62;
                this.comboBox_ShiftClock.Items.Clear();
                UC_Capability_ChipMBI6353.stc_ShiftClockUnitCycle.Clear();

                for (byte i = max; i >= min; i--)
                {
                    float temp = 125f / (i * 2);
                    string frequency = temp.ToString("f2");
                    // A frequency string already listed is skipped, which keeps the entry for the
                    // larger cycle count.
                    if (false == this.comboBox_ShiftClock.Items.Contains(frequency))
                    {
                        this.comboBox_ShiftClock.Items.Add(frequency);
                        NewChip.ShiftClockMapTable item = new NewChip.ShiftClockMapTable();
                        item.Value = i;
                        // UIValue is parsed back from the same two-decimal string, so
                        // SaveShiftClock can match a parsed combo text with exact float equality.
                        item.UIValue = float.Parse(frequency);
                        UC_Capability_ChipMBI6353.stc_ShiftClockUnitCycle.Add(item);
                    }
                }
            }
            this._bInitControl = false;
        }
        /// <summary>
        /// The sixteen allowed dividers. Their order fixes the meaning of the stored Div index.
        /// </summary>
        private void InitDIV()
        {
            this.textBox_DIV.Items.Clear();
            this.textBox_DIV.Items.Add(1);
            this.textBox_DIV.Items.Add(2);
            this.textBox_DIV.Items.Add(4);
            this.textBox_DIV.Items.Add(6);
            this.textBox_DIV.Items.Add(8);
            this.textBox_DIV.Items.Add(12);
            this.textBox_DIV.Items.Add(16);
            this.textBox_DIV.Items.Add(24);
            this.textBox_DIV.Items.Add(32);
            this.textBox_DIV.Items.Add(40);
            this.textBox_DIV.Items.Add(48);
            this.textBox_DIV.Items.Add(64);
            this.textBox_DIV.Items.Add(80);
            this.textBox_DIV.Items.Add(96);
            this.textBox_DIV.Items.Add(128);
            this.textBox_DIV.Items.Add(192);
            // Runs without _bInitControl, but the divider combo has no selection handler.
            this.textBox_DIV.SelectedIndex = (_scanBdProperty.ChipPropey as ChipMBI6353RGBVExtendProperty).Div;
        }
        /// <summary>
        /// 更新移位周期下拉框
        /// </summary>
        private void UpdateShiftClock()
        {
            this._bInitControl = true;
            if (this._scanBdProperty != null)
            {
                bool bFind = false;
                for (int i = 0; i < UC_Capability_ChipMBI6353.stc_ShiftClockUnitCycle.Count; i++)
                {
                    // Looks for the board's stored unit cycle among the listed entries, to show
                    // its frequency.
                    if (UC_Capability_ChipMBI6353.stc_ShiftClockUnitCycle[i].Value == this._scanBdProperty.DclkUnitCycle)
                    {
                        this.comboBox_ShiftClock.Text = UC_Capability_ChipMBI6353.stc_ShiftClockUnitCycle[i].UIValue.ToString("f2");
                        bFind = true;
                        break;
                    }
                }
                if (bFind == false)
                {
                    // A cycle count that has no list entry is shown as base clock divided by cycle
                    // count and flagged invalid, but it is kept.
                    float dclkvalue = (float)(this._clkAndPhase.Clock) / this._scanBdProperty.DclkUnitCycle;
                    this.comboBox_ShiftClock.Text = dclkvalue.ToString("f2");
                    SetParametesValid(SBCapNameType.DotClock, this.comboBox_ShiftClock, false);
                }
                else
                {
                    SetParametesValid(SBCapNameType.DotClock, this.comboBox_ShiftClock, true);
                }
            }
            this._bInitControl = false;
        }
        /// <summary>
        /// The phase choices run from 0 to DclkUnitCycle − 1. For example, a cycle of 8 gives "0"
        /// through "7".
        /// </summary>
        private void InitPhaseControl()
        {
            if (this._scanBdProperty != null)
            {
                this.comboBox_Phase.Items.Clear();
                for (byte i = 0; i < this._scanBdProperty.DclkUnitCycle; i++)
                {
                    this.comboBox_Phase.Items.Add(i.ToString());
                }
            }
        }
        /// <summary>
        /// 更新相位下拉框，注意必须先更新移位周期,确保移位周期有值
        /// </summary>
        private void UpdatePhaseControl()
        {
            this._bInitControl = true;
            if (this._scanBdProperty != null)
            {
                // The stored phase is written as text, then checked against the cycle count. For
                // example, a phase of 8 with a cycle of 8 is flagged invalid.
                this.comboBox_Phase.Text = this._scanBdProperty.DclkPhase.ToString();
                if (this._scanBdProperty.DclkPhase >= this._scanBdProperty.DclkUnitCycle)
                {
                    SetParametesValid(SBCapNameType.DclkPhase, this.comboBox_Phase, false);
                }
                else
                {
                    SetParametesValid(SBCapNameType.DclkPhase, this.comboBox_Phase, true);
                }
            }
            this._bInitControl = false;
        }

        /// <summary>
        /// 更新占空比下拉框
        /// </summary>
        private void UpdateDutyControl()
        {
            this._bInitControl = true;
            if (this._scanBdProperty != null)
            {
                // An out-of-range ratio is still displayed but flagged invalid, matching the 25–75
                // rule in the Validating handler.
                int ratio = this._scanBdProperty.DclkHighRatio;
                this.comboBox_Occupy.Text = ratio.ToString();
                if (ratio > 75 || ratio < 25)
                {
                    SetParametesValid(SBCapNameType.DclkOccupy, this.comboBox_Occupy, false);
                }
                else
                {
                    SetParametesValid(SBCapNameType.DclkOccupy, this.comboBox_Occupy, true);
                }
            }
            this._bInitControl = false;
        }
        #endregion
        #region 独特的参数求法

        /// <summary>
        /// 更新组合表格下拉框
        /// </summary>
        private void InitPartNumPerRef()
        {
            // Fills the partition-count choices 1, 8, 16 and 32 and selects the one equal to the
            // chip property's SubField, falling back to the first item (1). For example, SubField
            // 16 selects index 2.
            this._bInitControl = true;
            this.comboBox_partNumPerRef.Items.Clear();
            this.comboBox_partNumPerRef.Items.Add(1);
            this.comboBox_partNumPerRef.Items.Add(8);
            this.comboBox_partNumPerRef.Items.Add(16);
            this.comboBox_partNumPerRef.Items.Add(32);
            this.comboBox_partNumPerRef.ValueMember = "Data";
            this.comboBox_partNumPerRef.DisplayMember = "Name";
            if (this._scanBdProperty != null)
            {
                int findIndex = -1;
                for (int i = 0; i < this.comboBox_partNumPerRef.Items.Count; i++)
                {
                    object item = this.comboBox_partNumPerRef.Items[i];
                    if (item != null && Convert.ToInt32(item) == (_scanBdProperty.ChipPropey as ChipMBI6353RGBVExtendProperty).SubField)
                    {
                        findIndex = i;
                        break;
                    }
                }
                if (findIndex == -1)
                {
                    this.comboBox_partNumPerRef.SelectedIndex = 0;
                }
                else
                {
                    this.comboBox_partNumPerRef.SelectedIndex = findIndex;
                }
            }
            this._bInitControl = false;
        }
        /// <summary>
        /// Unlike InitPartNumPerRef, this matches the board-level SubFields and does not raise
        /// _bInitControl, so a changed selection runs comboBox_partNumPerRef_SelectedIndexChanged
        /// and saves.
        /// </summary>
        private void UpdatePatrNumPerRef()
        {
            if (_scanBdProperty == null)
            {
                return;
            }
            this.comboBox_partNumPerRef.Visible = true;
            int findIndex = -1;
            for (int i = 0; i < this.comboBox_partNumPerRef.Items.Count; i++)
            {
                int item = (int)this.comboBox_partNumPerRef.Items[i];
                if (item == _scanBdProperty.SubFields)
                {
                    findIndex = i;
                    break;
                }
            }
            if (findIndex == -1)
            {
                this.comboBox_partNumPerRef.SelectedIndex = 0;
            }
            else
            {
                this.comboBox_partNumPerRef.SelectedIndex = findIndex;
            }
        }
        #endregion

        #region 横扫参数变化
        /// <summary>
        /// 保存uc表格参数到property移位周期、占空比、相位
        /// 注意保存顺序，必须移位周期、占空比、相位
        /// </summary>
        private void SaveShiftClock()
        {
            if (this._bInitControl == true)
            {
                return;
            }
            try
            {
                // With nothing selected (index −1) nothing is saved.
                if (this.comboBox_ShiftClock.SelectedIndex == -1)
                {
                    return;
                }
                if (this._scanBdProperty != null)
                {
                    float t = float.Parse(this.comboBox_ShiftClock.Text);
                    for (int i = 0; i < UC_Capability_ChipMBI6353.stc_ShiftClockUnitCycle.Count; i++)
                    {
                        if (UC_Capability_ChipMBI6353.stc_ShiftClockUnitCycle[i].UIValue == t)
                        {
                            this._scanBdProperty.DclkUnitCycle = UC_Capability_ChipMBI6353.stc_ShiftClockUnitCycle[i].Value;
                            break;
                        }
                    }

                    //刷新相位
                    int index = this.comboBox_Phase.SelectedIndex;
                    // Rebuilding the phase list clears the selection, so the old index is saved
                    // first and restored afterwards.
                    this.InitPhaseControl();
                    // If the old phase no longer fits the new cycle count, the last phase is
                    // selected. For example, index 8 with a new cycle of 6 becomes 5.
                    if (index < 0 || index >= this._scanBdProperty.DclkUnitCycle)
                    {
                        //设置索引为最后一个元素
                        this.comboBox_Phase.SelectedIndex = this.comboBox_Phase.Items.Count - 1;
                    }
                    else
                    {
                        //保持索引不变
                        this.comboBox_Phase.SelectedIndex = index;
                    }
                    this._scanBdProperty.DclkPhase = (byte)this.comboBox_Phase.SelectedIndex;
                    SetParametesValid(SBCapNameType.DotClock, this.comboBox_ShiftClock, true);
                }
            }
            catch (System.Exception ex)
            {
                // A parse or save failure flags the frequency invalid and shows the exception
                // message instead of propagating it.
                SetParametesValid(SBCapNameType.DotClock, this.comboBox_ShiftClock, false);
                CustomMessageBox.ShowCustomMessageBox(ParentForm, ex.Message);
            }
        }

        /// <summary>
        /// 保存占空比
        /// </summary>
        private void SaveOccupy()
        {
            if (this._bInitControl == true)
            {
                return;
            }
            try
            {
                float val2 = 0;
                // Text that does not parse is flagged invalid and nothing is stored. A value
                // outside 25–75 stores 75 and marks it invalid.
                if (!float.TryParse(this.comboBox_Occupy.Text, out val2))
                {
                    SetParametesValid(SBCapNameType.DclkOccupy, this.comboBox_Occupy, false);
                    return;
                }
                else if (val2 > 75 || val2 < 25)
                {
                    val2 = 75;
                    SetParametesValid(SBCapNameType.DclkOccupy, this.comboBox_Occupy, false);
                }
                else
                {
                    SetParametesValid(SBCapNameType.DclkOccupy, this.comboBox_Occupy, true);
                }

                if (this._scanBdProperty != null)
                {
                    this._scanBdProperty.DclkHighRatio = (byte)val2;
                    // The high-time count is ratio × cycle / 100, rounded by Convert.ToByte and
                    // capped at cycle − 1. For example, 50% of 10 gives 5, and 75% of 3 gives
                    // 2.25, which becomes 2.
                    byte high = Convert.ToByte((val2 * this._scanBdProperty.DclkUnitCycle) / 100f);
                    high = (byte)Math.Min(high, this._scanBdProperty.DclkUnitCycle - 1);
                    this._scanBdProperty.DclkHigh = high;

                }
            }
            catch (System.Exception ex)
            {
                CustomMessageBox.ShowCustomMessageBox(ParentForm, ex.Message);
            }
        }
        /// <summary>
        /// The phase is the selected list index, which equals the phase value because the list
        /// counts up from 0.
        /// </summary>
        private void SavePhase()
        {
            if (this._bInitControl == true)
            {
                return;
            }
            if (this._scanBdProperty != null)
            {
                this._scanBdProperty.DclkPhase = (byte)this.comboBox_Phase.SelectedIndex;
            }
        }
        /// <summary>
        /// Writes the same count to both Scramble and SubField, defaulting to 1 when nothing is
        /// selected.
        /// </summary>
        private void SavePatrNumPerRef()
        {
            if (_scanBdProperty == null)
            {
                return;
            }
            int patrNum = 1;
            if (this.comboBox_partNumPerRef.SelectedIndex != -1)
            {
                object selectedItem = this.comboBox_partNumPerRef.SelectedItem;
                if (selectedItem != null)
                {
                    patrNum = Convert.ToInt32(selectedItem);
                }
            }
            (_scanBdProperty.ChipPropey as ChipMBI6353RGBVExtendProperty).Scramble = (byte)patrNum;
            (_scanBdProperty.ChipPropey as ChipMBI6353RGBVExtendProperty).SubField = (byte)patrNum;
        }

        /// <summary>
        /// Stores the auto-GCLK flag that UpdateCapability reads back into the checkbox.
        /// </summary>
        private void SavePLL()
        {
            (_scanBdProperty.ChipPropey as ChipMBI6353RGBVExtendProperty).PllControl = checkBox_GclkAuto.Checked;
        }
        ResultCls InitTable(InputCls inputCls)
        {
            // Scans Define.IRList in order and returns the result of the first entry whose key
            // matches the input.
            ResultCls resultCls = (from x in Define.IRList where x.Item1.Match(inputCls) select x.Item2).FirstOrDefault();
            return resultCls;
        }
        #endregion

        #endregion

        /// <summary>
        /// Switching modes locks or unlocks the manual fields. Leaving auto mode picks PllChoice 1
        /// when M is 64 or more, otherwise 0. Entering auto mode sets O to 3 before the table
        /// reload.
        /// </summary>
        private void checkBox_GclkAuto_CheckedChanged(object sender, EventArgs e)
        {
            foreach(Control control in controls)
            {
                control.Enabled = !checkBox_GclkAuto.Checked;
            }
            if (!checkBox_GclkAuto.Checked)
            {
                // O stays read-only in manual mode.
                textBox_O.Enabled = false;
                if (textBox_M.Value >= 64)
                {
                    (_scanBdProperty.ChipPropey as ChipMBI6353RGBVExtendProperty).PllChoice = 1;
                }
                else
                {
                    (_scanBdProperty.ChipPropey as ChipMBI6353RGBVExtendProperty).PllChoice = 0;
                }
            }
            else
            {
                textBox_O.Value = 3;
            }
            SetParametes();
            // SetParametes has just re-enabled every control in the list, so O is disabled again
            // here.
            if (!checkBox_GclkAuto.Checked) textBox_O.Enabled = false;
            // Stores whatever is now shown, so the property follows the mode switch at once.
            SaveParam();
        }

        private void textBox_M_ValueChanged(object sender, EventArgs e)
        {
            // M of 16 or more is flagged invalid, although the control itself accepts up to 127.
            SetParametesValid(SBCapNameType.M, textBox_M, textBox_M.Value >= 16 ? false : true);
        }

        private void textBox_DT_ValueChanged(object sender, EventArgs e)
        {
            // DT is invalid when DT divided by the displayed GCLK exceeds 4. For example, with
            // GCLK 2, a DT of 8 gives 4 and passes, while 9 gives 4.5 and fails.
            SetParametesValid(SBCapNameType.DT, textBox_DT, (double)(textBox_DT.Value) / Convert.ToDouble(numTextBox_gclkFreq.Text) > 4 ? false : true);
        }

        private void textBox_DM_ValueChanged(object sender, EventArgs e)
        {
            // Same rule as DT. DM divided by the displayed GCLK must not exceed 4.
            SetParametesValid(SBCapNameType.DM, textBox_DM, (double)(textBox_DM.Value) / Convert.ToDouble(numTextBox_gclkFreq.Text) > 4 ? false : true);
        }

    }
}
