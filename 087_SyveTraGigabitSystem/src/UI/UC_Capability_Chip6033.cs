/*
 * A WinForms panel that edits scan-board timing settings: DCLK frequency, DCLK phase, GCLK
 * frequency and DCLK duty ratio. It also shows the gray depth and a derived refresh rate. Setting
 * ScanBdProperty or SenderProperty rebuilds the drop-down lists, shows the stored values in them
 * and recomputes the capability. A user selection goes through a Save method into the shared
 * ScanBoardProperty object, then UpdateCapability recomputes it and raises CapValueChanged. While
 * lists are refilled in code, _bInitControl is true, so Save methods skip their writes. The two
 * static tables map shown strings back to register codes and are shared by every instance.
 */
using Nova.Control;
using SyveTra.GigabitSystem.ChipDataClass;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.UI.NewChip;
using Nova.Windows.Forms;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Composition;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;


namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    ///  标卡能力集UserControl   -芯片6033
    /// </summary>
    [Export(typeof(UC_Capability_Base))]
    public class UC_Capability_Chip6033 : UC_Capability_Base, ICapabilityUserControl
    {
        #region 成员
        
        //当新值与旧值一样时，不改变界面, 为FALSE时更新界面(下拉列表初始化默认选项)
        private bool _bInitControl = false;

        //时钟相位值
        private ClockAndPhaseValue _clkAndPhase;

        //芯片信息
        private ChipMBI6033Info _chipInfo = null;

        //标卡属性
        private ScanBoardProperty _scanBdProp = null;

        //发送卡属性
        private SenderProperty _senderProperty = null;

        /// <summary>
        ///  数据发生变化事件
        /// </summary>
        public event EventHandler CapValueChanged = null;

        // 常量值切换表
        static List<ShiftClockMapTable> stc_ShiftClockUnitCycle = new List<ShiftClockMapTable>();
        /// <summary>
        /// Static, so every instance of this control reads and rebuilds the same two tables; each
        /// entry pairs a register code (Value) with the number shown in the combo box (UIValue).
        /// </summary>
        static List<ShiftClockMapTable> stc_GCLKlockUnitCycle = new List<ShiftClockMapTable>();

        //灰度值
        static int NGray = 1024;
        #endregion

        #region 重要属性
        
        //芯片标卡属性
        public ScanBoardProperty ScanBdProperty
        {
            // Stores the board property and rebuilds every list from it. UpdateParameters already
            // ends with UpdateCapability, so CapValueChanged is raised twice for each set.
            set
            {
                _scanBdProp = value;
                UpdateParameters();

                UpdateCapability();
            }
        }

        //时钟相位值
        public ClockAndPhaseValue ClkAndPhase
        {
            // Only stores the value; nothing on screen is refreshed until the next
            // UpdateParameters.
            set
            {
                _clkAndPhase = value;
            }
        }

        //发送卡属性
        public SenderProperty SenderProperty
        {
            // The sender's FieldRate is the second input UpdateCapability needs, so capability is
            // computed only once both properties have been set.
            set
            {
                _senderProperty = value;
                UpdateParameters();
                UpdateCapability();
            }
        }

        /// <summary>
        /// 参数是否全部有效
        /// </summary>
        public bool IsParametersValidate
        {
            get
            {
                // Reports the validity flags gathered by the SetParametesValid calls in this
                // control.
                return IsAllParasValid();
            }
        }

        /// <summary>
        /// 标卡能力集
        /// </summary>
        public IScanBoardNewCapability ScanBdCapability
        {
            // _chipInfo is created in the constructor, so this getter can be read before any
            // property is set.
            get { return _chipInfo.ScanBdCap; }
        }
        #endregion

        public UC_Capability_Chip6033()
        {
            // The chip info and chip type are set up before any property setter can call
            // UpdateCapability.
            InitializeComponent();
            _chipInfo = new ChipMBI6033Info();
            ChipType = ChipType.GBLED_DRIVER_CHIP_MBI6033;
        }

        /// <summary>
        /// 更新数据
        /// </summary>
        public virtual void UpdateParameters()
        {
            // Lists must be built before the Update steps run, because UpdateShiftClock and
            // UpdateGclkClock look the stored codes up in the tables these Init calls fill.
            InitDclkClockControl();
            InitDclkPhaseControl();
            InitGclkClockControl();
            InitOccupyControl();
            InitGrayDepth();

            UpdateShiftClock();
            UpdateGclkClock();
            UpdateCapability();
        }

        #region 计算&更新能力集

        /// <summary>
        /// 计算能力集
        /// </summary>
        public void UpdateCapability()
        {
            // Without both inputs nothing is computed and the refresh-rate box keeps its last
            // text.
            if (_scanBdProp != null && _senderProperty != null)
            {
                _chipInfo.ScanBdCap.UpdateParameters(_scanBdProp, _senderProperty.FieldRate);
                if (CapValueChanged != null)
                {
                    CapValueChanged(this, new EventArgs());
                }

                // Runs after the capability update so the gray-depth display matches the property
                // just applied.
                Update18BitUI();

                // The refresh rate comes only from the GCLK code, through the fixed table in
                // CalculateRefreshRate.
                numTextBox_RefreshRate.Text = CalculateRefreshRate(_scanBdProp.GCLKRate).ToString();

            }
        }

        /// <summary>
        /// In 18-bit mode a read-only text box placed over the combo shows depth + 2, e.g. 16 shows
        /// as "18". Otherwise the text box is hidden and the combo shows the depth itself.
        /// </summary>
        public override void Update18BitUI()
        {
            if (_scanBdProp != null)
            {
                if (_scanBdProp.Enable18BitModel)
                {
                    numTextBox_GrayScale.Visible = true;
                    numTextBox_GrayScale.Text = (_scanBdProp.GrayDepth + 2).ToString();
                }
                else
                {
                    numTextBox_GrayScale.Visible = false;
                    comboBox_GrayScale.Text = _scanBdProp.GrayDepth.ToString();
                }
            }
        }

        #endregion

        #region 初始化下拉列表
        /// <summary>
        /// 初始化输出时钟
        /// </summary>
        private void InitDclkClockControl()
        {
            //变化时不更新显示
            _bInitControl = true;
            if (_scanBdProp != null)
            {

                // Unit cycles from 64 down to 15 are offered; looping downward lists the
                // frequencies in rising order.
                byte minUnit = 15;
                byte maxUnit = 64;

                comboBox_ShiftClock.Items.Clear();
                stc_ShiftClockUnitCycle.Clear();
                float tempValue;
                string tempString;
                for (int i = maxUnit; i >= minUnit ; i--)
                {
                    // Frequency is 125 divided by the unit cycle, e.g. 64 gives 1.953 → "2.0" and
                    // 15 gives 8.333 → "8.3".
                    tempValue = 125 / (float)i;
                    tempString = tempValue.ToString("f1");
                    // Neighbouring cycles can round to the same text: 64, 63 and 62 all give
                    // "2.0". Only the first one met, the largest cycle, is kept.
                    if (!comboBox_ShiftClock.Items.Contains(tempString))
                    {
                        comboBox_ShiftClock.Items.Add(tempString);
                        ShiftClockMapTable shiftTable = new ShiftClockMapTable();
                        shiftTable.Value = (byte)i;
                        // UIValue is parsed back from the rounded string, so SaveShiftClock's
                        // exact float comparison against the parsed combo text can match.
                        shiftTable.UIValue = float.Parse(tempString);
                        stc_ShiftClockUnitCycle.Add(shiftTable);
                    }
                }
            }
            
            _bInitControl = false;
        }

        /// <summary>
        /// 输出时钟相位(根据输出时钟周期来动态变化)
        /// </summary>
        private void InitDclkPhaseControl()
        {
            //变化时不更新显示
            _bInitControl = true;
            if (_scanBdProp != null)
            {
                try
                {
                    comboBox_Phase.Items.Clear();

                    // One phase entry per unit of the DCLK cycle, so valid phases are 0 to
                    // DclkUnitCycle − 1.
                    for (byte i = 0; i < _scanBdProp.DclkUnitCycle; i++)
                    {
                        comboBox_Phase.Items.Add(i.ToString());
                    }

                    // An index outside the new list throws ArgumentOutOfRangeException, and the
                    // catch then falls back to phase 0.
                    comboBox_Phase.SelectedIndex = _scanBdProp.DclkPhase;
                }
                catch
                {
                    comboBox_Phase.SelectedIndex = 0;
                }
            }
            
            _bInitControl = false;

        }

        /// <summary>
        /// 初始化GCLK时钟
        /// </summary>
        private void InitGclkClockControl()
        {
            if (_scanBdProp != null)
            {
                comboBox_gclkFreq.Items.Clear();
                stc_GCLKlockUnitCycle.Clear();
                float tempValue;
                string tempString;
                // Codes 0–3 give 10, 5, 2.5 and 1.25 (MHz). Code 4 gives 10/16×1000 = 625. Codes
                // 5–7 use 2^(i+1): 156.25, 78.125 and 39.0625. Values from code 4 up are in kHz.
                for (int i = 0; i < 8; i++)
                {
                    if (i <= 4)
                    {
                        tempValue = 10.0f / (float)Math.Pow(2, i);
                        if (i == 4)
                        {
                            tempValue = 10.0f / (float)Math.Pow(2, i) * 1000;
                        }
                    }
                    else
                    {
                        tempValue = 10.0f / (float)Math.Pow(2, i + 1) * 1000;
                    }
                    // All eight strings differ, so no entry is skipped and the list index equals
                    // the register code, which UpdateGclkUnit relies on.
                    tempString = tempValue.ToString("f4");
                    if (!comboBox_gclkFreq.Items.Contains(tempString))
                    {
                        comboBox_gclkFreq.Items.Add(tempString);
                        ShiftClockMapTable gclckTable = new ShiftClockMapTable();
                        gclckTable.Value = (byte)i;
                        gclckTable.UIValue = float.Parse(tempString);
                        stc_GCLKlockUnitCycle.Add(gclckTable);
                    }
                }
            }
        }

        /// <summary>
        /// 初始化占空比
        /// </summary>
        private void InitOccupyControl()
        {
            //变化时不更新显示
            _bInitControl = true;

            comboBox_Occupy.Items.Clear();
            // This replaces the designer's string items "25", "50" and "75" with byte items 25–80.
            // SaveOccupy unboxes the selection as a byte, so the items must stay bytes.
            for (int i = 25; i <= 80; i++)
            {
                comboBox_Occupy.Items.Add((byte)i);
            }
            if (_scanBdProp != null)
            {
                if (_scanBdProp.DclkHighRatio >= 25 && _scanBdProp.DclkHighRatio <= 80)
                {
                    comboBox_Occupy.SelectedItem = _scanBdProp.DclkHighRatio;
                }
                else
                {
                    // A stored ratio outside 25–80 is shown as 75 but not written back until
                    // SaveOccupy runs.
                    comboBox_Occupy.SelectedItem = (byte)75;
                }
            }
            
            _bInitControl = false;
        }

        /// <summary>
        /// 初始化灰度级数
        /// </summary>
        private void InitGrayDepth()
        {
            //变化时不更新显示
            _bInitControl = true;

            comboBox_GrayScale.Items.Clear();
            // 16 is the only gray depth offered.
            comboBox_GrayScale.Items.Add((byte)16);
			if (_scanBdProp!=null)
			{
				try
				{
				    // IndexOf compares boxed values with Equals, so a match needs GrayDepth to box
				    // to a byte equal to 16; anything else falls back to showing 16.
				    int n = comboBox_GrayScale.Items.IndexOf(_scanBdProp.GrayDepth);
				    if (n != -1)
				    {
				        comboBox_GrayScale.SelectedItem = _scanBdProp.GrayDepth;
				    }
				    else
				    {
				        comboBox_GrayScale.SelectedItem = (byte)16;
				    }
				}
				catch (Exception ex)
				{
				    Debug.WriteLine(ex.ToString());
				}
			}
			else
			{
				// With no board property, gray scale is marked valid and shows the default 16.
				SetParametesValid(SBCapNameType.NameType_GrayScope,comboBox_GrayScale,true);
				comboBox_GrayScale.SelectedItem = (byte)16;
			}
            

            _bInitControl = false;
        }

        #endregion

        #region 回显参数

        /// <summary>
        ///回显输出时钟
        /// </summary>
        private void UpdateShiftClock()
        {
            //变化时不更新显示
            _bInitControl = true;

            if (_scanBdProp != null)
            {
                // bInvalid ends true only when a table entry has this cycle code.
                byte UnitCycle = _scanBdProp.DclkUnitCycle;
                int clock = _clkAndPhase.Clock;

                bool bInvalid = false;
                for (int i = 0; i < stc_ShiftClockUnitCycle.Count;i++)
                {
                    if (stc_ShiftClockUnitCycle[i].Value == UnitCycle)
                    {
                        // Setting Text on a DropDownList combo selects the matching item. This
                        // fires SelectedIndexChanged: SaveShiftClock returns at once because
                        // _bInitControl is true, but UpdateCapability still runs.
                        comboBox_ShiftClock.Text = stc_ShiftClockUnitCycle[i].UIValue.ToString("f1");
                        bInvalid = true;
                        break;
                    }
                }

                if (!bInvalid)
                {
                    // A code outside the table still shows its frequency, e.g. cycle 10 shows
                    // "12.5", and the combo is flagged invalid.
                    float freq = 125f / UnitCycle;
                    comboBox_ShiftClock.Text = freq.ToString("f1");
                    SetParametesValid(SBCapNameType.NameType_ShiftClock, comboBox_ShiftClock, false);
                }
                else
                {
                    SetParametesValid(SBCapNameType.NameType_ShiftClock, comboBox_ShiftClock, true);
                }
            }
            _bInitControl = false;
        }

        /// <summary>
        /// 回显GCLKgClock
        /// </summary>
        private void UpdateGclkClock()
        {
            //变化时不更新显示
            _bInitControl = true;
            
            if (_scanBdProp != null)
            {
                byte UnitCycle = _scanBdProp.GCLKRate;
                bool bInvalid = false;
                for (int i = 0; i < stc_GCLKlockUnitCycle.Count; i++)
                {
                    if (stc_GCLKlockUnitCycle[i].Value == UnitCycle)
                    {
                        comboBox_gclkFreq.Text = stc_GCLKlockUnitCycle[i].UIValue.ToString("f4");
                        bInvalid = true;
                        break;
                    }
                }

                if (!bInvalid)
                {
                    // An unknown GCLK code shows the code-0 text "10.0000" and is flagged invalid;
                    // GCLKRate itself is left unchanged.
                    float freq = 10f;
                    comboBox_gclkFreq.Text = freq.ToString("f4");
                    SetParametesValid(SBCapNameType.NameType_GCLKClock, comboBox_gclkFreq, false);
                }
                else
                {
                    SetParametesValid(SBCapNameType.NameType_GCLKClock, comboBox_gclkFreq, true);
                }
            }
            _bInitControl = false;
        }
        #endregion

        #region 事件

        private void UC_Capability_Chip6033_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Shift clock is saved first because it rebuilds and clamps the phase list. Occupy is
        /// saved last because DclkHigh is derived from the DclkUnitCycle just written. Gray depth
        /// is not saved here.
        /// </summary>
        public void SaveParameter()
        {
            SaveShiftClock();
            SaveGclkClock();
            SavePhase();
            SaveOccupy();
        }

        /// <summary>
        /// These handlers also fire on changes made in code. Their Save call is then suppressed by
        /// _bInitControl, but UpdateCapability is not.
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

        private void comboBox_gclkFreq_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The unit label is switched before saving so it matches the newly selected entry.
            UpdateGclkUnit();
            SaveGclkClock();
            UpdateCapability();
        }

        private void comboBox_Occupy_SelectedIndexChanged(object sender, EventArgs e)
        {
            SaveOccupy();
            UpdateCapability();
        }

        #endregion

        #region 保存参数配置

        /// <summary>
        /// 保存Shift clock
        /// </summary>
        private void SaveShiftClock()
        {
            if (_bInitControl == false)
            {
                try
                {
                    // With no selection the stored cycle is left unchanged.
                    if (comboBox_ShiftClock.SelectedIndex == -1)
                    {
                        return;
                    }

                    if (_scanBdProp != null)
                    {
                        // Text and UIValue both come from the same formatted string, so exact
                        // float equality works; text with no entry leaves DclkUnitCycle unchanged.
                        float uiValue = float.Parse(comboBox_ShiftClock.Text);
                        for (int i = 0; i < stc_ShiftClockUnitCycle.Count;i++)
                        {
                            if (stc_ShiftClockUnitCycle[i].UIValue == uiValue)
                            {
                                _scanBdProp.DclkUnitCycle = stc_ShiftClockUnitCycle[i].Value;
                                break;
                            }
                        }

                        //暂存输出时钟相位的值
                        int tempDCLKFreq = comboBox_Phase.SelectedIndex;

                        // The phase list is rebuilt for the new cycle count; this call sets
                        // _bInitControl and clears it again itself.
                        InitDclkPhaseControl();

                        //相位选项超过
                        if (tempDCLKFreq >= _scanBdProp.DclkUnitCycle)
                        {
                            //由于引用传参后，值已经修改了，不能访问UnitCycle之后的项了
                            comboBox_Phase.SelectedIndex = (comboBox_Phase.Items.Count - 1);
                        }
                        else
                        {
                            
                                //相位不超过，恢复相位的值
                                comboBox_Phase.SelectedIndex = tempDCLKFreq;
                                
                        }

                        // The phase may have been clamped, so it is written back to keep the
                        // property consistent with the list.
                        _scanBdProp.DclkPhase = (byte)comboBox_Phase.SelectedIndex;

                        SetParametesValid(SBCapNameType.NameType_ShiftClock, comboBox_ShiftClock, true);
                    }
                }
                catch(Exception ex)
                {
                    // A parse error or a bad index marks DCLK invalid and shows the exception
                    // message to the user.
                    SetParametesValid(SBCapNameType.NameType_ShiftClock, comboBox_ShiftClock, false);
                    CustomMessageBox.ShowCustomMessageBox(this.ParentForm, ex.Message);
                }
            }
        }

        /// <summary>
        ///保存相位
        /// </summary>
        private void SavePhase()
        {
            if (_bInitControl == false)
            {
               
                if (_scanBdProp != null)
                {
                    _scanBdProp.DclkPhase = (byte)comboBox_Phase.SelectedIndex;
                    
                }
            }
        }

        /// <summary>
        ///保存gclk频率控件
        /// </summary>
        private void SaveGclkClock()
        {
            if (_bInitControl == false)
            {
                try
                {
                    if (comboBox_gclkFreq.SelectedIndex == -1)
                    {
                        return;
                    }

                    if (_scanBdProp != null)
                    {
                        // Single.Parse is the same parse as float.Parse, matching UIValue the same
                        // way as in SaveShiftClock.
                        float uiValue = Single.Parse(comboBox_gclkFreq.Text);
                        for (int i = 0; i < stc_GCLKlockUnitCycle.Count; i++)
                        {
                            if (stc_GCLKlockUnitCycle[i].UIValue == uiValue)
                            {
                                _scanBdProp.GCLKRate = stc_GCLKlockUnitCycle[i].Value;
                                // If the chip property is the extended type, it keeps its own copy
                                // of the GCLK code, which must stay in step with GCLKRate.
                                if (_scanBdProp.ChipPropey != null && _scanBdProp.ChipPropey is ChipMBI6033RGBVExtendProperty)
                                {
                                    (_scanBdProp.ChipPropey as ChipMBI6033RGBVExtendProperty).GclkUnitCycle = _scanBdProp.GCLKRate;
                                }
                                break;
                            }
                        }
                    }

                    SetParametesValid(SBCapNameType.NameType_GCLKClock, comboBox_gclkFreq, true);
                }
                catch (Exception ex)
                {
                    SetParametesValid(SBCapNameType.NameType_GCLKClock, comboBox_gclkFreq, false);
                    CustomMessageBox.ShowCustomMessageBox(this.ParentForm, ex.Message);
                }
            }
        }

        /// <summary>
        ///保存占空比
        /// </summary>
        private void SaveOccupy()
        {
            if (_bInitControl == false)
            {

                if (_scanBdProp != null)
                {
                    _scanBdProp.DclkHighRatio = (byte)comboBox_Occupy.SelectedItem;
                    // The high time is the cycle scaled by the percentage, cut toward zero: cycle
                    // 25 at 75% gives 18.75 → 18.
                    _scanBdProp.DclkHigh =
                        (byte)(_scanBdProp.DclkUnitCycle * _scanBdProp.DclkHighRatio/100.0f);

                }
            }
        }
        #endregion

        #region 函数

        /// <summary>
        /// 更新GCLK时钟频率单位显示
        /// </summary>
        private void UpdateGclkUnit()
        {
            // Entries 4–7 are the values built in kHz by InitGclkClockControl.
            if (comboBox_gclkFreq.SelectedIndex > 3)
            {
                label_GCLKMHZ42.Text = "KHZ";
            }
            else
            {
                label_GCLKMHZ42.Text = "MHZ";
            }
        }

        /// <summary>
        /// 计算刷新率
        /// </summary>
        /// <param name="gclkCycle">GCLK周期</param>
        /// <returns>刷新率</returns>
        private int CalculateRefreshRate(int gclkCycle)
        {
            float gclkFreq = 0;

            // The MHz values match the GCLK list: 625 kHz is 0.625 MHz and so on. Any code above
            // 6, or a negative one, uses the slowest rate.
            if (gclkCycle == 0)
            {
                gclkFreq = 10.0f;
            }
            else if (gclkCycle == 1)
            {
                gclkFreq = 5.0f;
            }
            else if (gclkCycle == 2)
            {
                gclkFreq = 2.5f;
            }
            else if (gclkCycle == 3)
            {
                gclkFreq = 1.25f;
            }
            else if (gclkCycle == 4)
            {
                gclkFreq = 0.625f;
            }
            else if (gclkCycle == 5)
            {
                gclkFreq = 0.15625f;
            }
            else if (gclkCycle == 6)
            {
                gclkFreq = 0.078125f;
            }
            else
            {
                gclkFreq = 0.0390625f;
            }
            // Refresh is the GCLK frequency in Hz divided by 1024, cut to an integer: code 0 gives
            // 10,000,000/1024 = 9765, code 4 gives 610 and code 7 gives 38.
            int refreshRate = (int)(gclkFreq * 1000 * 1000 / NGray);

            return refreshRate;
        }
        #endregion

        #region 设计器代码
        /// <summary>
        /// Designer container for components; Dispose releases it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label label_MHZ42;
        private Nova.Control.ComboBoxWithTooltip comboBox_Phase;
        private System.Windows.Forms.Label label_Phase42;
        private Nova.Control.ComboBoxWithTooltip comboBox_ShiftClock;
        private System.Windows.Forms.Label label_ShiftClock42;
        private System.Windows.Forms.Label label_GrayScale42;
        private System.Windows.Forms.Label label_HZ42;
        private System.Windows.Forms.Label label_LEDRefreshRate42;
        private System.Windows.Forms.Label label_GCLKMHZ42;
        private Nova.Control.ComboBoxWithTooltip comboBox_gclkFreq;
        private System.Windows.Forms.Label label_gclkFreq42;
        private Nova.Control.ModuleCabinetControl.NumTextBox numTextBox_RefreshRate;
        private Nova.Control.ComboBoxWithTooltip comboBox_GrayScale;
        private Nova.Control.ComboBoxWithTooltip comboBox_Occupy;
        private System.Windows.Forms.Label label_OccupyPercent36;
        private System.Windows.Forms.Label label_Occupy36;
        private Nova.Control.ModuleCabinetControl.NumTextBox numTextBox_GrayScale;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The gray-scale combo and text box share the location (405, 4), and Update18BitUI decides
        /// which one shows. Only the shift clock, phase, GCLK and occupy combos get
        /// SelectedIndexChanged handlers.
        /// </summary>
        private void InitializeComponent()
        {
            numTextBox_GrayScale = new Nova.Control.ModuleCabinetControl.NumTextBox();
            comboBox_Occupy = new Nova.Control.ComboBoxWithTooltip();
            label_OccupyPercent36 = new System.Windows.Forms.Label();
            label_Occupy36 = new System.Windows.Forms.Label();
            comboBox_GrayScale = new Nova.Control.ComboBoxWithTooltip();
            numTextBox_RefreshRate = new Nova.Control.ModuleCabinetControl.NumTextBox();
            label_GCLKMHZ42 = new System.Windows.Forms.Label();
            comboBox_gclkFreq = new Nova.Control.ComboBoxWithTooltip();
            label_gclkFreq42 = new System.Windows.Forms.Label();
            label_MHZ42 = new System.Windows.Forms.Label();
            comboBox_Phase = new Nova.Control.ComboBoxWithTooltip();
            label_Phase42 = new System.Windows.Forms.Label();
            comboBox_ShiftClock = new Nova.Control.ComboBoxWithTooltip();
            label_ShiftClock42 = new System.Windows.Forms.Label();
            label_GrayScale42 = new System.Windows.Forms.Label();
            label_HZ42 = new System.Windows.Forms.Label();
            label_LEDRefreshRate42 = new System.Windows.Forms.Label();
            SuspendLayout();
            // numTextBox_GrayScale
            numTextBox_GrayScale.Enabled = false;
            numTextBox_GrayScale.Location = new System.Drawing.Point(405, 4);
            numTextBox_GrayScale.Name = "numTextBox_GrayScale";
            numTextBox_GrayScale.Size = new System.Drawing.Size(96, 21);
            numTextBox_GrayScale.TabIndex = 170;
            numTextBox_GrayScale.Text = "4";
            numTextBox_GrayScale.Visible = false;
            // comboBox_Occupy
            comboBox_Occupy.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            comboBox_Occupy.FormattingEnabled = true;
            comboBox_Occupy.Items.AddRange(new object[] { "25", "50", "75" });
            comboBox_Occupy.Location = new System.Drawing.Point(405, 76);
            comboBox_Occupy.Name = "comboBox_Occupy";
            comboBox_Occupy.Size = new System.Drawing.Size(95, 20);
            comboBox_Occupy.TabIndex = 132;
            comboBox_Occupy.SelectedIndexChanged += new System.EventHandler(comboBox_Occupy_SelectedIndexChanged);
            // label_OccupyPercent36
            label_OccupyPercent36.Location = new System.Drawing.Point(512, 75);
            label_OccupyPercent36.Name = "label_OccupyPercent36";
            label_OccupyPercent36.Size = new System.Drawing.Size(86, 23);
            label_OccupyPercent36.TabIndex = 134;
            label_OccupyPercent36.Text = "(25~80) %";
            label_OccupyPercent36.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // label_Occupy36
            label_Occupy36.AutoEllipsis = true;
            label_Occupy36.Location = new System.Drawing.Point(289, 76);
            label_Occupy36.Name = "label_Occupy36";
            label_Occupy36.Size = new System.Drawing.Size(110, 20);
            label_Occupy36.TabIndex = 133;
            label_Occupy36.Text = "占空比:";
            label_Occupy36.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // comboBox_GrayScale
            comboBox_GrayScale.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            comboBox_GrayScale.Enabled = false;
            comboBox_GrayScale.FormattingEnabled = true;
            comboBox_GrayScale.Location = new System.Drawing.Point(405, 4);
            comboBox_GrayScale.Name = "comboBox_GrayScale";
            comboBox_GrayScale.Size = new System.Drawing.Size(94, 20);
            comboBox_GrayScale.TabIndex = 3;
            // numTextBox_RefreshRate
            numTextBox_RefreshRate.Enabled = false;
            numTextBox_RefreshRate.Location = new System.Drawing.Point(98, 4);
            numTextBox_RefreshRate.Name = "numTextBox_RefreshRate";
            numTextBox_RefreshRate.Size = new System.Drawing.Size(95, 21);
            numTextBox_RefreshRate.TabIndex = 0;
            numTextBox_RefreshRate.Text = "4";
            // label_GCLKMHZ42
            label_GCLKMHZ42.AutoEllipsis = true;
            label_GCLKMHZ42.Location = new System.Drawing.Point(205, 76);
            label_GCLKMHZ42.Name = "label_GCLKMHZ42";
            label_GCLKMHZ42.Size = new System.Drawing.Size(59, 20);
            label_GCLKMHZ42.TabIndex = 131;
            label_GCLKMHZ42.Text = "MHz";
            label_GCLKMHZ42.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // comboBox_gclkFreq
            comboBox_gclkFreq.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            comboBox_gclkFreq.FormattingEnabled = true;
            comboBox_gclkFreq.Location = new System.Drawing.Point(98, 76);
            comboBox_gclkFreq.Name = "comboBox_gclkFreq";
            comboBox_gclkFreq.Size = new System.Drawing.Size(94, 20);
            comboBox_gclkFreq.TabIndex = 2;
            comboBox_gclkFreq.SelectedIndexChanged += new System.EventHandler(comboBox_gclkFreq_SelectedIndexChanged);
            // label_gclkFreq42
            label_gclkFreq42.AutoEllipsis = true;
            label_gclkFreq42.Location = new System.Drawing.Point(8, 76);
            label_gclkFreq42.Name = "label_gclkFreq42";
            label_gclkFreq42.Size = new System.Drawing.Size(84, 20);
            label_gclkFreq42.TabIndex = 129;
            label_gclkFreq42.Text = "GCLK频率:";
            label_gclkFreq42.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // label_MHZ42
            label_MHZ42.AutoEllipsis = true;
            label_MHZ42.Location = new System.Drawing.Point(205, 40);
            label_MHZ42.Name = "label_MHZ42";
            label_MHZ42.Size = new System.Drawing.Size(59, 20);
            label_MHZ42.TabIndex = 93;
            label_MHZ42.Text = "MHz";
            // comboBox_Phase
            comboBox_Phase.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            comboBox_Phase.FormattingEnabled = true;
            comboBox_Phase.Location = new System.Drawing.Point(405, 40);
            comboBox_Phase.Name = "comboBox_Phase";
            comboBox_Phase.Size = new System.Drawing.Size(95, 20);
            comboBox_Phase.TabIndex = 4;
            comboBox_Phase.SelectedIndexChanged += new System.EventHandler(comboBox_Phase_SelectedIndexChanged);
            // label_Phase42
            label_Phase42.AutoEllipsis = true;
            label_Phase42.Location = new System.Drawing.Point(289, 40);
            label_Phase42.Name = "label_Phase42";
            label_Phase42.Size = new System.Drawing.Size(110, 20);
            label_Phase42.TabIndex = 89;
            label_Phase42.Text = "DCLK相位:";
            label_Phase42.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // comboBox_ShiftClock
            comboBox_ShiftClock.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            comboBox_ShiftClock.FormattingEnabled = true;
            comboBox_ShiftClock.Location = new System.Drawing.Point(98, 40);
            comboBox_ShiftClock.Name = "comboBox_ShiftClock";
            comboBox_ShiftClock.Size = new System.Drawing.Size(95, 20);
            comboBox_ShiftClock.TabIndex = 1;
            comboBox_ShiftClock.SelectedIndexChanged += new System.EventHandler(comboBox_ShiftClock_SelectedIndexChanged);
            // label_ShiftClock42
            label_ShiftClock42.AutoEllipsis = true;
            label_ShiftClock42.Location = new System.Drawing.Point(8, 40);
            label_ShiftClock42.Name = "label_ShiftClock42";
            label_ShiftClock42.Size = new System.Drawing.Size(84, 20);
            label_ShiftClock42.TabIndex = 85;
            label_ShiftClock42.Text = "DCLK频率:";
            label_ShiftClock42.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // label_GrayScale42
            label_GrayScale42.AutoEllipsis = true;
            label_GrayScale42.Location = new System.Drawing.Point(289, 4);
            label_GrayScale42.Name = "label_GrayScale42";
            label_GrayScale42.Size = new System.Drawing.Size(110, 20);
            label_GrayScale42.TabIndex = 83;
            label_GrayScale42.Text = "灰度级数:";
            label_GrayScale42.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // label_HZ42
            label_HZ42.AutoEllipsis = true;
            label_HZ42.Location = new System.Drawing.Point(205, 4);
            label_HZ42.Name = "label_HZ42";
            label_HZ42.Size = new System.Drawing.Size(59, 20);
            label_HZ42.TabIndex = 82;
            label_HZ42.Text = "Hz";
            // label_LEDRefreshRate42
            label_LEDRefreshRate42.AutoEllipsis = true;
            label_LEDRefreshRate42.Location = new System.Drawing.Point(8, 4);
            label_LEDRefreshRate42.Name = "label_LEDRefreshRate42";
            label_LEDRefreshRate42.Size = new System.Drawing.Size(84, 20);
            label_LEDRefreshRate42.TabIndex = 81;
            label_LEDRefreshRate42.Text = "视觉刷新频率:";
            label_LEDRefreshRate42.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // UC_Capability_Chip6033
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            AutoScroll = true;
            Controls.Add(numTextBox_GrayScale);
            Controls.Add(comboBox_Occupy);
            Controls.Add(label_OccupyPercent36);
            Controls.Add(label_Occupy36);
            Controls.Add(comboBox_GrayScale);
            Controls.Add(numTextBox_RefreshRate);
            Controls.Add(label_GCLKMHZ42);
            Controls.Add(comboBox_gclkFreq);
            Controls.Add(label_gclkFreq42);
            Controls.Add(label_MHZ42);
            Controls.Add(comboBox_Phase);
            Controls.Add(label_Phase42);
            Controls.Add(comboBox_ShiftClock);
            Controls.Add(label_ShiftClock42);
            Controls.Add(label_GrayScale42);
            Controls.Add(label_HZ42);
            Controls.Add(label_LEDRefreshRate42);
            Name = "UC_Capability_Chip6033";
            Size = new System.Drawing.Size(602, 157);
            Load += new System.EventHandler(UC_Capability_Chip6033_Load);
            ResumeLayout(false);
            PerformLayout();

        }
        #endregion
        /// <summary>
        /// Explicit interface implementation that reads and writes the base class flag directly.
        /// </summary>
        bool ICapabilityUserControl.IsUseDSignal
        {
            get { return base.IsUseDSignal; }
            set { base.IsUseDSignal = value; }
        }
    }
}
