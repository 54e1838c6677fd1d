/*
 * Edits the clock and refresh settings of a scan board for chip type 259 and shows the resulting
 * performance figures. Setting ScanBdProperty or SenderProperty runs UpdateParameters, which
 * rebuilds the drop-down lists and copies stored values into the controls, then UpdateCapability,
 * which recalculates _chipInfo.ScanBdCap and refreshes the read-only fields. User edits go the
 * other way: each handler calls a Save* method that writes the value back into _scanBdProperty,
 * usually followed by UpdateCapability. While the Update* methods fill controls they set
 * _bInitControl, so the change events they raise do not write back. The frequency lookup tables
 * are static, so every instance shares and rebuilds the same lists.
 */
using System.Collections.Generic;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.UI.NewChip;
using System;
using System.Windows.Forms;
using Nova.Control;
using SyveTra.GigabitSystem.Language;
using Nova.Windows.Forms;
using System.Timers;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    public partial class UC_Capability_ChipICND2150S : UC_Capability_Base, ICapabilityUserControl
    {
        /// <summary>
        /// Holds the chip-specific capability calculator; ScanBdCapability exposes its ScanBdCap
        /// and UpdateCapability recalculates it.
        /// </summary>
        ChipICND2150SInfo _chipInfo = null;

        /// <summary>
        /// Returns the object UpdateCapability last recalculated, so callers see the figures from
        /// the most recent update.
        /// </summary>
        public ChipInterface.IScanBoardNewCapability ScanBdCapability
        {
            get
            {
                return _chipInfo.ScanBdCap;
            }
        }

        #region ICapabilityUserControl 成员
        /// <summary>
        /// True while the Update* methods or InitGclkClockControl assign control values; every
        /// Save* method except SavePartNumPerRef returns early while it is set, so programmatic
        /// changes are not written back into the board property.
        /// </summary>
        private bool _bInitControl = false;
        private ScanBoardProperty _scanBdProperty = null;
        private SenderProperty _senderProperty = null;

        /// <summary>
        /// 扫描板属性
        /// </summary>
        public ScanBoardProperty ScanBdProperty
        {
            set
            {
                _scanBdProperty = value;

                //把驱动器数据和扫描板数据传递下去
                this.uC_CapabilityDecode1.ScanBdProperty = _scanBdProperty;

                // The decode sub-control receives the new property first, so its own
                // UpdateParameters call, made from inside UpdateParameters, works on the new
                // object.
                UpdateParameters();
                UpdateCapability();
            }
            get
            {
                return _scanBdProperty;
            }
        }
            

        /// <summary>
        /// 发送卡属性
        /// </summary>
        public SenderProperty SenderProperty
        {
            set
            {
                _senderProperty = value;

                // The capability figures need both properties; UpdateCapability does nothing until
                // both are set, so whichever arrives second produces the first real update.
                UpdateParameters();
                UpdateCapability();
            }
        }

        /// <summary>
        /// Supplies the base clock UpdateDClock divides by when the stored divisor is not in the
        /// frequency table.
        /// </summary>
        private ClockAndPhaseValue _clkAndPhase;

        public ClockAndPhaseValue ClkAndPhase
        {
            set { _clkAndPhase = value; }
        }
        /// <summary>
        /// 是否数据有效。当芯片设置的参数过低，无法满足条件时，返回false,表示数据存在问题。
        /// </summary>
        public bool IsParametersValidate
        {
            // Both the base-class check and the decode sub-control's own check must pass.
            get { return IsAllParasValid() && this.uC_CapabilityDecode1.IsParametersValidate; }
        }

        bool ICapabilityUserControl.IsUseDSignal
        {
            get { return base.IsUseDSignal; }
            set { base.IsUseDSignal = value; }
        }
        #endregion

        /// <summary>
        /// 灰度时钟（耗时操作后，需要出传递新的芯片列表）
        /// </summary>
        private static List<ShiftClockMapTable> stc_ShiftClockUnitCycle = new List<ShiftClockMapTable>();
        /// <summary>
        /// Like the DCLK table above, maps each one-decimal GCLK frequency string to its divisor
        /// byte; being static, it is shared by every instance of this control.
        /// </summary>
        private static List<ShiftClockMapTable> stc_GCLKlockUnitCycle = new List<ShiftClockMapTable>();

        //消隐模式表格
        private static List<EliminationModeMapTable> stc_EliminationModeMap = new List<EliminationModeMapTable>();



        /// <summary>
        /// Raised by UpdateCapability right after ScanBdCap is recalculated, before the display
        /// fields are refreshed.
        /// </summary>
        public event EventHandler CapValueChanged;

        public UC_Capability_ChipICND2150S()
        {
            InitializeComponent();

            ChipType = new ChipType(259);
            _chipInfo = new ChipICND2150SInfo();

            // Passes the language tables to the decode sub-control and registers
            // OnDecodeValueChanged, so decode edits also trigger a capability recalculation.
            uC_CapabilityDecode1.UpdateLanguage(_hsTable,_hsProtocalTable);
            uC_CapabilityDecode1.IsPWMChip = _chipInfo.IsPWMChip;
            uC_CapabilityDecode1.DecodeValueChanged = OnDecodeValueChanged;
            this.DoubleBuffered = true;
            
        }


        private void OnDecodeValueChanged()
        {
            this.UpdateCapability();
        }
        /// <summary>
        /// Writes every control's current value into _scanBdProperty: DCLK settings first, then
        /// GCLK settings, the sub-field count and finally the decode sub-control; each guarded
        /// Save* is skipped while _bInitControl is set.
        /// </summary>
        public void SaveParameter()
        {
            SaveShiftClock();
            SavePhase();
            SaveOccupy();
            SaveGclkClock();
            SaveGclkOccupy();
            SaveGCLKPhase();
            SavePartNumPerRef();
            uC_CapabilityDecode1.SaveParameter();
        }
       
        public void UpdateParameters()
        {
            // The Init* calls rebuild item lists and lookup tables before the Update* calls select
            // values in them; UpdateDClock searches stc_ShiftClockUnitCycle and UpdatePhase relies
            // on the phase list built from the current divisor, so reversing the order would look
            // values up in stale or empty lists.
            InitDClockControl();
            InitPhaseControl();
            InitGclkClockControl();

            IntiPartNumPerRef();

            UpdateDClock();
            UpdatePhase();
            UpdateOccupy();
            UpdateGclk();

            UpdatePatrNumPerRef();

            this.uC_CapabilityDecode1.UpdateParameters();
            //更新性能
            Update18BitUI();
            UpdateCapability();
        }

        public void UpdateCapability()
        {
            // Runs only when both properties are set, otherwise the display keeps its previous
            // values. The visual refresh rate is RefNumPerVs times the field rate truncated to an
            // int, e.g. 4 per field at 60 Hz shows 240.
            if ((_scanBdProperty != null) && (_senderProperty != null))
            {
                //更新扫描板能力（包括点时钟、刷新频率、亮度有效率等）
                _chipInfo.ScanBdCap.UpdateParameters(_scanBdProperty, _senderProperty.FieldRate);

                if (CapValueChanged != null)
                {
                    CapValueChanged(this, new EventArgs());
                }

                //显示视觉刷新频率
                string szNum = ((int)((_chipInfo.ScanBdCap as ChipICND2150SScannerCapability).RefNumPerVs * _senderProperty.FieldRate)).ToString();

                //由级长改变在这里更新
                TB_RefreshRate1.Text = szNum;
                // Shows the bare bit depth here; Update18BitUI writes the same box with a Bit
                // suffix.
                TB_GrayScale.Text = _scanBdProperty.GrayDepth.ToString();

                //显示亮度有效率
                float fValue = (_chipInfo.ScanBdCap.BrightEfficiency >= 0) ? _chipInfo.ScanBdCap.BrightEfficiency : 0;
                // A negative efficiency is shown as 0; a value of 0.8512 is displayed as 85.12%.
                lb_BrightEcyValue.Text = (fValue * 100).ToString("f2") + "%";

                // Fewer than one GCLK unit per scan marks the decode sub-control invalid.
                if (_chipInfo.ScanBdCap.TotalGclkUnitNumPerScan < 1)
                {
                    uC_CapabilityDecode1.SetUCValid(false);
                }
                else
                {
                    uC_CapabilityDecode1.SetUCValid(true);
                }
            }
        }



        private void cb_ShiftClock_SelectedIndexChanged(object sender, EventArgs e)
        {
            SaveShiftClock();
            UpdateCapability();
            // A new DCLK divisor changes the ranges the decode sub-control allows, so it
            // recomputes them after the capability update.
            uC_CapabilityDecode1.UpdateParamsRange();
        }


        private void cb_Phase_SelectedIndexChanged(object sender, EventArgs e)
        {
            SavePhase();
            UpdateCapability();
        }

        private void cb_Occupy_SelectedIndexChanged(object sender, EventArgs e)
        {
            SaveOccupy();
            UpdateCapability();
        }

        private void cb_Occupy_TextChanged(object sender, EventArgs e)
        {
            // Typed text is saved on every change by reusing the selection handler; SaveOccupy
            // itself rejects non-numbers and values outside 25–75.
            cb_Occupy_SelectedIndexChanged(null, null);
        }

        private void cb_Occupy_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            int occupy;
            // Cancelling keeps focus in the box until the text is an integer from 25 to 75; each
            // message falls back to built-in Chinese text when the language table has no entry.
            if (!int.TryParse(cb_Occupy.Text, out occupy))
            {
                e.Cancel = true;
                string str_Message = "";
                if (!CustomTransform.GetLanguageString("OccupyMustBeInt", _hsTable, out str_Message))
                {
                    str_Message = "占空比必须为整数！";
                }
                CustomMessageBox.ShowCustomMessageBox(this.ParentForm, str_Message, "", MessageBoxButtons.OK, MessageBoxIconType.Warning);
                return;
            }

            if (occupy < 25 || occupy > 75)
            {
                e.Cancel = true;
                string str_Message = "";
                if (!CustomTransform.GetLanguageString("OccupyMustBe20T75", _hsTable, out str_Message))
                {
                    str_Message = "占空比必须在25-75之间！";
                }
                CustomMessageBox.ShowCustomMessageBox(this.ParentForm, str_Message, "", MessageBoxButtons.OK, MessageBoxIconType.Warning);
                return;
            }
        }

        private void comboBox_gclkFreq_SelectedIndexChanged(object sender, EventArgs e)
        {
            SaveGclkClock();
            UpdateCapability();
        }

        /// <summary>
        /// Unlike the GCLK frequency handler, the phase and duty handlers only save and do not call
        /// UpdateCapability.
        /// </summary>
        private void numericUpDown_GCLKPhase_ValueChanged(object sender, EventArgs e)
        {
            SaveGCLKPhase();
        }

        private void comboBoxWithTooltip_GCLKOccupy_SelectedIndexChanged(object sender, EventArgs e)
        {
            SaveGclkOccupy();
        }

        /// <summary>
        /// Typed duty values are saved as they change; SaveGclkOccupy flags text outside 25–75 as
        /// invalid and leaves the stored duty unchanged.
        /// </summary>
        private void comboBoxWithTooltip_GCLKOccupy_TextChanged(object sender, EventArgs e)
        {
            SaveGclkOccupy();
        }

        private void cb_partNumPerRef_SelectedIndexChanged(object sender, EventArgs e)
        {
            SavePartNumPerRef();
            UpdateCapability();
        }

        //点频选择，按分频倍数生成
        private void InitDClockControl()
        {
            // Each divisor i from 64 down to 4 yields 125/i MHz formatted to one decimal; a
            // divisor giving a string already listed is skipped, so 64 (1.95, shown as 2.0) is
            // kept and 63 (1.98, also 2.0) is dropped. The list therefore runs from lowest to
            // highest frequency.
            if (_scanBdProperty != null)
            {

                //m1最小为4,灰度设置中最小为2
                byte min = 4;
                //暂定，最大为64
                int max = 64;

                //点频赋值
                cb_ShiftClock.Items.Clear();
                stc_ShiftClockUnitCycle.Clear();
                for (int i = max; i >= min; i--)
                {
                    float fValue = 125 / (float)i;
                    string szValue = fValue.ToString("f1");
                    if (!cb_ShiftClock.Items.Contains(szValue))
                    {
                        cb_ShiftClock.Items.Add(szValue);

                        ShiftClockMapTable item = new ShiftClockMapTable();
                        item.Value = (byte)i;
                        // Parsing the displayed string lets SaveShiftClock find the entry by exact
                        // float equality with float.Parse of the combo text.
                        item.UIValue = float.Parse(szValue);
                        stc_ShiftClockUnitCycle.Add(item);
                    }
                }

            }

       }

        private void UpdateDClock()
        {
            // Guarded so that setting the combo text does not run SaveShiftClock through the
            // change event.
            this._bInitControl = true;
            if (_scanBdProperty != null)
            {
                // 当建议值是8M而点频设置为0xa时应显示10M，并且处于高亮状态

                // 检查设值是否在下拉框中存在
                bool exist = false;
                for (int i = 0; i < stc_ShiftClockUnitCycle.Count; i++)
                {
                    // Because duplicates were dropped, only the first divisor for each display
                    // string is in the table; a stored divisor such as 63 is not found and goes to
                    // the branch below.
                    if (stc_ShiftClockUnitCycle[i].Value == _scanBdProperty.DclkUnitCycle)
                    {
                        cb_ShiftClock.Text = stc_ShiftClockUnitCycle[i].UIValue.ToString("f1");
                        exist = true;
                        break;
                    }
                }

                // 点频设值不在下拉列表中
                if (exist == false)
                {
                    // 计算点频, 显示出来并高亮该行
                    var clock = _clkAndPhase.Clock / (float)_scanBdProperty.DclkUnitCycle;
                    // Shows the frequency derived from _clkAndPhase.Clock and the stored divisor,
                    // and highlights the box as invalid.
                    cb_ShiftClock.Text = clock.ToString("f1");
                    SetParametesValid(SBCapNameType.ShiftClock, cb_ShiftClock, false);
                }
                else
                {
                    SetParametesValid(SBCapNameType.ShiftClock, cb_ShiftClock, true);
                }
            }
            this._bInitControl = false;
        }


        private void InitPhaseControl()
        {
            if (_scanBdProperty != null)
            {
                cb_Phase.Items.Clear();
                // Phase choices are 0 to DclkUnitCycle-1; a divisor of 5 gives 0–4.
                for (byte i = 0; i < _scanBdProperty.DclkUnitCycle; i++)
                {
                    cb_Phase.Items.Add(i.ToString());
                }
            }
        }

        //点频相位
        private void UpdatePhase()
        {
            this._bInitControl = true;
            if (_scanBdProperty != null)
            {
                cb_Phase.Text = _scanBdProperty.DclkPhase.ToString();
                // A stored phase at or beyond the divisor has no list entry and is flagged
                // invalid.
                if (_scanBdProperty.DclkPhase >= _scanBdProperty.DclkUnitCycle)
                    SetParametesValid(SBCapNameType.Phase, cb_Phase, false);
                else
                    SetParametesValid(SBCapNameType.Phase, cb_Phase, true);
            }
            _bInitControl = false;
        }

        //点频占空比
        private void UpdateOccupy()
        {
            this._bInitControl = true;
            if (_scanBdProperty != null)
            {
                int occupy = _scanBdProperty.DclkHighRatio;
                cb_Occupy.Text = occupy.ToString();
                // A duty outside 25–75 percent is still displayed but flagged invalid.
                if (occupy > 75 || occupy < 25)
                    SetParametesValid(SBCapNameType.Occupy, cb_Occupy, false);
                else
                    SetParametesValid(SBCapNameType.Occupy, cb_Occupy, true);
            }
            _bInitControl = false;
        }

        //伽马clk
        private void InitGclkClockControl()
        {
            //存取的GCLK与Vtable的list的Index一致
            if (_scanBdProperty != null)
            {
                 //m2最小为4，灰度设置中最小为2
                byte min = 4;
                //最大值暂定，Max = 32
                int max = 32;

                //伽马clk频率赋值
                comboBox_gclkFreq.Items.Clear();
                stc_GCLKlockUnitCycle.Clear();
                // Index 10 is selected when the stored GCLKRate matches no divisor; found then
                // stays false and the box is flagged invalid.
                int pos = 10;
                bool found = false;
                int count = 0;
                // Same 125/i scheme as the DCLK list, but with divisors 32 down to 4.
                for (int i = max; i >= min; i--)
                {
                    float fValue = 125 / (float)i;
                    string szValue = fValue.ToString("f1");
                    if (!comboBox_gclkFreq.Items.Contains(szValue))
                    {
                        comboBox_gclkFreq.Items.Add(szValue);

                        ShiftClockMapTable item = new ShiftClockMapTable();
                        item.Value = (byte)i;
                        item.UIValue = float.Parse(szValue);
                        stc_GCLKlockUnitCycle.Add(item);

                        if (_scanBdProperty.GCLKRate == i)
                        {
                            pos = count;
                            found = true;
                        }
                    }
                    count++;
                }

                // The selection happens under _bInitControl so SaveGclkClock does not run, and is
                // skipped when the list has no item at pos.
                if (comboBox_gclkFreq.Items.Count > pos)
                {
                    this._bInitControl = true;
                    comboBox_gclkFreq.SelectedIndex = pos;
                    this._bInitControl = false;
                }
                SetParametesValid(SBCapNameType.GclkFreq, comboBox_gclkFreq, found);
            }

        }

        private void UpdateGclk()
        {
            this._bInitControl = true;
            if (_scanBdProperty != null)
            {
                //相位
                int phase = _scanBdProperty.GCLKPhase;
                // Phases outside the 0–9 range of the numeric box fall back to 5, its designer
                // default, before being shown.
                if (phase < 0 || phase > 9)
                {
                    phase = 5;
                }
                SetNumericUpDownControlValue(this.numericUpDown_GCLKPhase, phase);

                //占空比
                int clkPropOccupy = (int)((_scanBdProperty.GCLKDuty / (float)_scanBdProperty.GCLKRate) * 100);
                // Duty is stored as a count of GCLK units; dividing by GCLKRate gives a
                // percentage, e.g. 8 of 16 is 50, which GetRealValue snaps to one of the listed
                // values.
                comboBoxWithTooltip_GCLKOccupy.Text = GetRealValue(clkPropOccupy).ToString();
            }
            this._bInitControl = false;
        }

        private int GetRealValue(int occupy)
        {
            // Snaps a percentage to a listed duty within ±1: 74–76 gives 75, 49–51 gives 50, 24–26
            // gives 25; anything else, such as 18 or 60, gives 50.
            int i = 50;
            if (occupy>76||occupy<24)
            {
                i = 50;
            }

            if (occupy<=76&&occupy>=74)
            {
                i = 75;
            }

            if (occupy<=51&&occupy>=49)
            {
                i = 50;
            }

            if (occupy <= 26 && occupy >= 24)
            {
                i = 25;
            }
            return i;
        }

        private void IntiPartNumPerRef()
        {
            // Offers 1, 2, 4 and 8 as boxed ints; the IndexOf in UpdatePatrNumPerRef and the cast
            // in SavePartNumPerRef rely on the items being int.
            cb_partNumPerRef.Items.Clear();
            for (int i = 0; i < 4; i++)
            {
                //  只生成 1/2/4/8
                int item = (int)Math.Pow(2, i);

                this.cb_partNumPerRef.Items.Add(item);
            }
        }

        private void UpdatePatrNumPerRef()
        {
            if (_scanBdProperty == null)
            {
                return;
            }

            // Items.Clear left no selection, so setting SelectedIndex raises SelectedIndexChanged,
            // and SavePartNumPerRef, which has no _bInitControl guard, writes the value straight
            // back; a SubFields value not among 1/2/4/8 is therefore replaced by 1.
            int index = cb_partNumPerRef.Items.IndexOf(_scanBdProperty.SubFields);
            if (index != -1)
            {
                cb_partNumPerRef.SelectedIndex = index;
            }
            else
            {
                cb_partNumPerRef.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// In 18-bit mode a separate box shows the depth plus 2, e.g. GrayDepth 14 shows 16Bit;
        /// otherwise the normal box shows the depth itself.
        /// </summary>
        public override void Update18BitUI()
        {
            if (_scanBdProperty != null)
            {
                if (_scanBdProperty.Enable18BitModel)
                {
                    textBox_GrayDepth.Visible = true;
                    TB_GrayScale.Visible = false;

                    //长宽都加2bit
                    textBox_GrayDepth.Text = (this._scanBdProperty.GrayDepth + 2) + "Bit";

                }
                else
                {
                    textBox_GrayDepth.Visible = false;
                    TB_GrayScale.Visible = true;

                    TB_GrayScale.Text = this._scanBdProperty.GrayDepth + "Bit";
                }
            }
        }


        #region 方法
        /// <summary>
        /// 保存点频选择
        /// </summary>
        private void SaveShiftClock()
        {
            //针对在UI被初始化后的逻辑操作

            if (_bInitControl)
                return;

            // Reached only for user changes; empty or unmatched text gives index -1 and nothing is
            // saved.
            try
            {
                //UI创建完成后才进行的操作
                if (cb_ShiftClock.SelectedIndex == -1)
                    return;  //防止用户将选项框清空或者输入错误导致Index=-1

                if (_scanBdProperty != null)
                {
                    //需要修改对应池内数据

                    float fValue = float.Parse(cb_ShiftClock.Text);

                    //如果原来的值存在则重新赋值
                    for (int i = 0; i < stc_ShiftClockUnitCycle.Count; i++)
                    {
                        // Exact float comparison works because both sides come from float.Parse of
                        // the same one-decimal strings built in InitDClockControl.
                        if (stc_ShiftClockUnitCycle[i].UIValue == fValue)
                        {
                            //点频赋值，把时钟算好传进去
                            _scanBdProperty.DclkUnitCycle = stc_ShiftClockUnitCycle[i].Value;
                            break;
                        }
                    }

                    //重建点频相位下拉框
                    int iphase = cb_Phase.SelectedIndex;
                    // The phase list depends on the divisor, so it is rebuilt and the old phase
                    // clamped: phase 7 with a new divisor of 5 selects 4. With no current
                    // selection the stored DclkPhase is used instead.
                    if (iphase < 0)
                        iphase = _scanBdProperty.DclkPhase;
                    InitPhaseControl();
                    if (iphase >= _scanBdProperty.DclkUnitCycle)
                        cb_Phase.SelectedIndex = cb_Phase.Items.Count-1;
                    else
                        cb_Phase.SelectedIndex = iphase;
                    _scanBdProperty.DclkPhase = (byte)cb_Phase.SelectedIndex;

                    //初始化结束，底色正常
                    SetParametesValid(SBCapNameType.ShiftClock, cb_ShiftClock, true);
                }

            }
            catch (System.Exception e)
            {
                //初始化结束，底色有误
                SetParametesValid(SBCapNameType.ShiftClock, cb_ShiftClock, false);
                // A parse failure leaves the box highlighted as invalid and shows the exception
                // text.
                CustomMessageBox.ShowCustomMessageBox(this.ParentForm, e.Message);            }

        }

        private void SavePhase()
        {
            if (_bInitControl)
                return;

            if (_scanBdProperty != null)
            {
                //点频相位
                _scanBdProperty.DclkPhase = (byte)cb_Phase.SelectedIndex;
            }
        }

        private void SaveOccupy()
        {
            //针对在UI被初始化后的逻辑操作
            if (_bInitControl)
                return;

            try
            {
                //检查该值是否合法, tryparse(str,out)返回的是 true or false
                float occupy;
                // A number outside 25–75 is flagged invalid and 75 is stored in its place; text
                // that is not a number is flagged and nothing is stored.
                if ((float.TryParse(cb_Occupy.Text, out occupy)))
                {
                    if (occupy > 75 || occupy < 25)
                    {
                        occupy = 75;
                        //数据非法
                        SetParametesValid(SBCapNameType.Occupy, cb_Occupy, false);
                    }
                    else
                    {
                        //初始化结束，底色正常
                        SetParametesValid(SBCapNameType.Occupy, cb_Occupy, true);
                    }
                }
                else
                {
                    SetParametesValid(SBCapNameType.Occupy, cb_Occupy, false);
                    return;
                }

                if (_scanBdProperty != null)
                {
                    //点频比
                    _scanBdProperty.DclkHighRatio = (byte)occupy;

                    //最终转换算法按照固件所需
                    byte high = System.Convert.ToByte((occupy * _scanBdProperty.DclkUnitCycle) / 100F);
                    // The high-time count is the percentage of the DCLK divisor, e.g. 50% of 10
                    // gives 5; Math.Min keeps it below the divisor.
                    high = (byte)Math.Min(high, _scanBdProperty.DclkUnitCycle - 1);
                    _scanBdProperty.DclkHigh = high;
                }

            }
            catch (System.Exception e)
            {
                CustomMessageBox.ShowCustomMessageBox(this.ParentForm, e.Message);
            }
        }

        //伽马时钟保存
        private void SaveGclkClock()
        {
            //针对在UI被初始化后的逻辑操作

            if (_bInitControl)
                return;

            try
            {
                //UI创建完成后才进行的操作
                if (comboBox_gclkFreq.SelectedIndex == -1)
                    return;  //防止用户将选项框清空或者输入错误导致Index=-1

                // Like SaveShiftClock, matches the parsed text against the table built in
                // InitGclkClockControl; text matching no entry leaves GCLKRate unchanged but still
                // clears the invalid highlight.
                if (_scanBdProperty != null)
                {
                    //需要修改对应池内数据

                    float fValue = float.Parse(comboBox_gclkFreq.Text);

                    //如果原来的值存在则重新赋值
                    for (int i = 0; i < stc_GCLKlockUnitCycle.Count; i++)
                    {
                        if (stc_GCLKlockUnitCycle[i].UIValue == fValue)
                        {
                            //点频赋值，把时钟算好传进去
                            _scanBdProperty.GCLKRate = stc_GCLKlockUnitCycle[i].Value;
                            break;
                        }
                    }

                }
                //初始化结束，底色正常
                SetParametesValid(SBCapNameType.GclkFreq, comboBox_gclkFreq, true);
            }
            catch (System.Exception e)
            {
                //初始化结束，底色有误
                SetParametesValid(SBCapNameType.GclkFreq, comboBox_gclkFreq, false);
                CustomMessageBox.ShowCustomMessageBox(this.ParentForm, e.Message);
            }

        }

        //伽马相位
        private void SaveGCLKPhase()
        {
            if (_bInitControl)
                return;

            // The numeric box limits the value to 0–9, so the byte cast stays in range.
            if (_scanBdProperty != null)
            {
                //伽马相位
                _scanBdProperty.GCLKPhase = (byte)this.numericUpDown_GCLKPhase.Value;
            }
        }

        //伽马占空比
        private void SaveGclkOccupy()
        {
            if (_bInitControl)
                return;

            if (_scanBdProperty != null)
            {
                //伽马比
                float fvalue = 0;
                // A failed parse leaves fvalue at 0, which the range check below rejects.
                float.TryParse(this.comboBoxWithTooltip_GCLKOccupy.Text, out fvalue);
                if (fvalue > 75 || fvalue < 25)
                {
                    this.SetParametesValid(SBCapNameType.GclkDuty, this.comboBoxWithTooltip_GCLKOccupy, false);
                    return;
                }
                else
                {
                    this.SetParametesValid(SBCapNameType.GclkDuty, this.comboBoxWithTooltip_GCLKOccupy, true);
                }

                //最终转换算法按照固件所需
                byte high = System.Convert.ToByte((fvalue * _scanBdProperty.GCLKRate) / 100F);
                // Stores the duty as GCLK units, e.g. 50% with GCLKRate 16 gives 8, the inverse of
                // the percentage computed in UpdateGclk.
                _scanBdProperty.GCLKDuty = high;
                
            }
        }

        /// <summary>
        /// 设定子场数
        /// </summary>
        private void SavePartNumPerRef()
        {
            if (_scanBdProperty == null)
            {
                return;
            }

            // Defaults to 1 when nothing is selected; the value goes both to SubFields and, as a
            // byte, to the chip-specific PartNumRef.
            int item = 1;
            if (this.cb_partNumPerRef.SelectedIndex != -1)
            {
                item = (int)this.cb_partNumPerRef.SelectedItem;
            }
            _scanBdProperty.SubFields = item;
            (_scanBdProperty.ChipPropey as ChipICND2150SRGBVExtendProperty).PartNumRef = (byte)item;
        }
        #endregion

    }
}
