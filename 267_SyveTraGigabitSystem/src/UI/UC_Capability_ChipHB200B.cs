/*
 * Edits the HB200B chip settings held in a ScanBoardProperty: the gray-level display, the shift
 * clock (baud rate in Kbps), the T1H and T0L bit timings, the working mode and the
 * anti-interference flag. Setting ScanBdProperty or SenderProperty reloads every control from the
 * stored values and then recomputes the capability through ChipHB200BInfo.ScanBdCap, raising
 * CapValueChanged. Control change handlers write edits back into the property object, while
 * _bInitControl is raised during code-driven updates so the Save methods skip those events. The
 * clock count is 125000 divided by the rate with integer division; a count above 255 is stored as
 * DclkUnitCycle = count − 255 with GCLKRate 128, and it bounds the T1H and T0L ranges.
 */
using SyveTra.GigabitSystem.ChipDataClass;
using SyveTra.GigabitSystem.Common;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Windows.Forms;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// HB200B的能力集
    /// </summary>
    [Export(typeof(NewChip.UC_Capability_Base))]
    public partial class UC_Capability_ChipHB200B : NewChip.UC_Capability_Base, NewChip.ICapabilityUserControl
    {
        #region 字段属性

        /// <summary>
        /// Created in the constructor; its ScanBdCap is what UpdateCapability recomputes and
        /// ScanBdCapability returns.
        /// </summary>
        private ChipHB200BInfo _chipInfo = null;//控制器信息
        private ScanBoardProperty _scanBdProperty = null;
        private SenderProperty _senderProperty = null;
        /// <summary>
        /// Static, so every instance of this control shares one list; InitClockControl clears it
        /// and, in preset mode, refills it so that entry i maps index i to 400 + 200·i Kbps. In
        /// custom mode it stays empty.
        /// </summary>
        private static List<NewChip.ShiftClockMapTable> stc_ShiftClockUnitCycle = new List<NewChip.ShiftClockMapTable>();//波特率下拉菜单对应的时钟值关系表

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
                // Setting either property reloads the controls and then recalculates the
                // capability; each step waits until the properties it reads are set.
                UpdateParameters();
                UpdateCapability();
            }
        }

        /// <summary>
        /// Only FieldRate is read from it, in UpdateCapability, which does nothing until both this
        /// and ScanBdProperty are set.
        /// </summary>
        public SenderProperty SenderProperty
        {
            set
            {
                _senderProperty = value;
                UpdateParameters();
                UpdateCapability();
            }
        }

        /// <summary>
        /// Raised by UpdateCapability after ScanBdCap has been recomputed.
        /// </summary>
        public event EventHandler CapValueChanged = null;

        #endregion 字段属性
        #region 其它属性
        /// <summary>
        /// True while code writes values into controls; SaveShiftClock, SaveWorkingMode,
        /// SaveAntiInterferenceEn and the T1H/T0H savers check it so events fired by those writes
        /// are not stored back. numericUpDown_myShiftClock_ValueChanged does not check it.
        /// </summary>
        private bool _bInitControl = false;//是否已经初始化界面
        #endregion 其它属性
        #region API 方法
        protected Hashtable _hsTable = null;
        /// <summary>
        /// Index in this array equals the WorkingMode byte stored in the chip property;
        /// UpdateLanguage1 replaces both texts with localized ones.
        /// </summary>
        private string[] _workingMode = { "双路备份模式", "双路倍频模式" };//工作模式
        public NewChip.ClockAndPhaseValue ClkAndPhase
        {
            set{
                _clkAndPhase = value;
            }
        }
        private NewChip. ClockAndPhaseValue _clkAndPhase;




        public UC_Capability_ChipHB200B()
        {
            InitializeComponent();

            this.ChipType = Common.ChipType.Chip_HB200B;
            _chipInfo = new ChipHB200BInfo();
        }

        /// <summary>
        /// 更新控件数据
        /// </summary>
        public virtual void UpdateParameters()
        {
            // Runs first so InitWorkingMode below fills the combo box with the localized mode
            // names.
            UpdateLanguage1();

            if (_scanBdProperty != null)
            {
                this.comboBox_GrayLevel.Text = GrayScaleToString(_scanBdProperty.GrayDepth);
            }

            // Shows either the preset combo box or the custom-rate spinner, which sit at the same
            // position.
            this.MyCheckboxVisible(this.checkBox_myBTL.Checked);
            // The steps below read the scan board property, so they wait until it is set.
            if (_scanBdProperty == null)
            {
                return;
            }
            // InitClockControl must run before UpdateShiftClock, whose matching loop reads the
            // preset list it fills; UpdateShiftClock then sets _myclkUnitCycle, which every
            // following step reads.
            InitClockControl();
            InitWorkingMode();
            this.UpdateShiftClock();                                                                                                                    

            this.UpdateSignalPeriod();
            // The range must be set and the stored values clamped before UpdateSignalValue,
            // because NumericUpDown.Value throws ArgumentOutOfRangeException for a value outside
            // Minimum..Maximum.
            this.UpdateSignalValueRange();
            this.UpdateSignalValue();
            this.UpdateSignalValueCompany();

        }

        /// <summary>
        /// 更新语言
        /// </summary>
        public bool UpdateLanguage1()
        {
            string tmp = string.Empty;
            // Looks each key up in _hsTable and falls back to the built-in text when the lookup
            // reports failure.
            if (Common.CustomTransform.GetLanguageString("TwowayBackupMode", _hsTable, out tmp) == false)
            {
                tmp = "双路备份模式";
            }
            _workingMode[0] = tmp;
            if (Common.CustomTransform.GetLanguageString("TwowayFrequencyDoublingMode", _hsTable, out tmp) == false)
            {
                tmp = "双路倍频模式";
            }
            _workingMode[1] = tmp;
            return true;
        }

        #endregion API 方法

        #region 事件
        /// <summary>
        /// 保存用户修改后的控件数据到相关对象
        /// </summary>
        public void SaveParameter()
        {
            this.SaveShiftClock();
            this.SaveWorkingMode();
            this.SaveAntiInterferenceEn();
            this.SavenumUD_T1H();
            this.SavenumUD_T0H();
        }

        /// <summary>
        /// 加载界面
        /// </summary>
        private void UC_Capability_DriverChip3001_Load(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// 更新控件数据
        /// </summary>
        public void Updata18BitModel()
        {
            UpdateGrayConrol();
        }
        /// <summary>
        /// 更新界面灰度控件
        /// </summary>
        private void UpdateGrayConrol()
        {
            if (_scanBdProperty != null)
            {
                this.comboBox_GrayLevel.Text = GrayScaleToString (_scanBdProperty.GrayDepth);
            }
        }

         /// <summary>
        /// 灰度转换
        /// </summary>
        /// <param name="grayScale">灰度值</param>
        private string GrayScaleToString(int grayScale)
        {
            string tmp ="Bit";
            string str=string.Empty;
            // In 18-bit mode two bits are added, capped at 16: a depth of 14 shows "16Bit", and 15
            // also shows "16Bit".
            if (_scanBdProperty.Enable18BitModel)
            {
                grayScale = grayScale + 2 > 16 ? 16 : grayScale + 2;
            }
            str = grayScale.ToString();
            str += tmp;
            return str;
        }

        /// <summary>
        /// 更新控制器的能力集
        /// </summary>
        public virtual void UpdateCapability()
        {
            // Needs both properties, because the recompute takes the scan board property and the
            // sender's field rate.
            if (_scanBdProperty != null && _senderProperty != null)
            {

                _chipInfo.ScanBdCap.UpdateParameters(_scanBdProperty, _senderProperty.FieldRate);

                if (CapValueChanged != null)
                {
                    CapValueChanged(this, new EventArgs());
                }
                // The recompute can change the scan board property, so the gray-level text is
                // refreshed afterwards.
                Update18BitUI();
            }
        }
        /// <summary>
        /// 更新控件数据
        /// </summary>
        public override void Update18BitUI()
        {
            UpdateGrayConrol();
        }
        /// <summary>
        /// 更新界面输出时钟相关参数控件
        /// </summary>
        private void UpdateSignalPeriod()
        {
            // One and zero codes share the same period of count × 8 ns; a count of 125 shows "1000
            // ns".
            this.label_T1T.Text = (_myclkUnitCycle * 8).ToString() + " ns"; ;
            this.label_T0T.Text = (_myclkUnitCycle * 8).ToString() + " ns"; ;
        }
        private void UpdateSignalValueRange()
        {
            this._bInitControl = true;
            // Each of T1H and T0L must exceed half the period and leave at least one count for the
            // other phase: a count of 125 gives 63..124.
            this. numUD_T0L.Maximum = _myclkUnitCycle - 1;
            this.numUD_T0L.Minimum = (_myclkUnitCycle / 2) + 1;
            this. numUD_T1H.Maximum = _myclkUnitCycle - 1;
            this.numUD_T1H.Minimum = (_myclkUnitCycle / 2) + 1;
            int t1h = (_scanBdProperty.ChipPropey as ChipHB200BRGBVExtendProperty).HB200B_T1H;
            // The stored value is T0H, so the T0L count is derived as period minus T0H.
            int t0l = _myclkUnitCycle - (_scanBdProperty.ChipPropey as ChipHB200BRGBVExtendProperty).HB200B_T0H;
            if (t1h > numUD_T1H.Maximum)
            {
                t1h = (int)numUD_T1H.Maximum;
            }
            if (t1h < numUD_T1H.Minimum)
            {
                t1h = (int)numUD_T1H. Minimum;
            }
            if (t0l > numUD_T0L.Maximum)
            {
                t0l = (int)numUD_T0L.Maximum;
            }
            if (t0l < numUD_T0L.Minimum)
            {
                t0l = (int)numUD_T0L.Minimum;
            }
            (_scanBdProperty.ChipPropey as ChipHB200BRGBVExtendProperty).HB200B_T1H = (ushort)(t1h);
            (_scanBdProperty.ChipPropey as ChipHB200BRGBVExtendProperty).HB200B_T0H = (ushort)(_myclkUnitCycle - t0l);
            // Clamped values are written back so the property never holds a timing outside the
            // range just set.
            this._bInitControl = false;

        }
        /// <summary>
        /// 更新T1,T0信息提示
        /// </summary>
        private void UpdateSignalValueCompany()
        {
            // Example with a count of 125 and T1H of 80: "* 8 = 640 ns" for T1H and "* 8 = 360 ns"
            // for T1L, since T1L is 125 − 80 = 45.
            this.label_T1H.Text =
                 "* 8 = " + ((int)numUD_T1H.Value * 8).ToString() + " ns";
            this.label_T1L.Text=
                    "* 8 = " + ((_myclkUnitCycle - (int)numUD_T1H.Value) * 8).ToString() + " ns";
            this.label_T0H.Text =
                "* 8 = " + ((_myclkUnitCycle - (int)numUD_T0L.Value) * 8).ToString() + " ns";
            this.label_T0L.Text =
                   "* 8 = " + ((int)numUD_T0L.Value * 8).ToString() + " ns";
        }
        /// <summary>
        /// 更新界面T1,T0控件数值
        /// </summary>
        private void UpdateSignalValue()
        {
            this._bInitControl = true;
            // Relies on UpdateSignalValueRange having clamped both stored values; the read-only
            // boxes show the complementary phases, period minus the entered value.
            this.numUD_T1H.Value =
                 (_scanBdProperty.ChipPropey as ChipHB200BRGBVExtendProperty).HB200B_T1H;
            this.numUD_T0L.Value =
                    (_myclkUnitCycle -
                    (_scanBdProperty.ChipPropey as ChipHB200BRGBVExtendProperty).HB200B_T0H);
            this.comboBox_T1L.Text =
                 (_myclkUnitCycle - (int)numUD_T1H.Value).ToString();
            this.comboBox_T0L.Text =
                    (_myclkUnitCycle - (int)numUD_T0L.Value).ToString();
            this._bInitControl = false;
        }
        /// <summary>
        /// 初始化扫描板移位时钟界面控件
        /// </summary>
        private void InitClockControl()
        {
            if (_scanBdProperty != null)
            {
                this.comboBox_ShiftClock.Items.Clear();
                stc_ShiftClockUnitCycle.Clear();
                int buad;
                int a;
                if (!checkBox_myBTL.Checked)
                {


                    for (int i = 0; i < 8; i++)
                    {
                        // Eight presets from 400 to 1800 Kbps in steps of 200; the list index
                        // doubles as the preset number saved later.
                        buad = 400 + 200 * i;
                        string tmp = buad.ToString("f0");
                        NewChip.ShiftClockMapTable stcTmp = default(NewChip.ShiftClockMapTable);
                        this.comboBox_ShiftClock.Items.Add(tmp);
                        stcTmp.Value = (byte)i;
                        stcTmp.UIValue = float.Parse(tmp);
                        stc_ShiftClockUnitCycle.Add(stcTmp);
                    }
                }
                else
                {
                    // A GCLKRate of 128 marks a count stored with 255 removed, so it is added
                    // back: DclkUnitCycle 57 gives 312 and 125000 / 312 = 400 Kbps.
                    if (_scanBdProperty.GCLKRate == 128)
                    {
                         a = _scanBdProperty.DclkUnitCycle + 255;
                    }
                    else
                    {
                        a = _scanBdProperty.DclkUnitCycle;

                    }
                    this.numericUpDown_myShiftClock.Value = 125000 / a;
                }
            }

        }
        /// <summary>
        /// Full clock count, with the 255 offset already recombined; set by UpdateShiftClock,
        /// SaveShiftClock and the custom-rate spinner handler, and read by all timing updates.
        /// </summary>
        int _myclkUnitCycle;
        /// <summary>
        /// 更新界面扫描板移位时钟
        /// </summary>
        private void UpdateShiftClock()
        {
            this._bInitControl = true;
            if (_scanBdProperty != null)
            {
                _myclkUnitCycle = _scanBdProperty.DclkUnitCycle;
                if (_scanBdProperty.GCLKRate == 128)
                {
                    _myclkUnitCycle = _scanBdProperty.DclkUnitCycle+255;
                }
                if (checkBox_myBTL.Checked == false)
                {
                    bool flag = false;
                    for (int i = 0; i < stc_ShiftClockUnitCycle.Count; i++)
                    {
                        // Finds the preset whose rate gives the stored count: preset 3 is 1000
                        // Kbps, 125000 / 1000 = 125.
                        if ( 125000/(stc_ShiftClockUnitCycle[i].Value * 200 + 400) == _myclkUnitCycle)
                        {
                            this.comboBox_ShiftClock.Text = stc_ShiftClockUnitCycle[i].UIValue.ToString("f0");
                            this.comboBox_ShiftClock.SelectedIndex = stc_ShiftClockUnitCycle[i].Value;
                            flag = true;
                            break;
                        }
                    }

                    if (!flag)
                    {
                        // No preset gives this count, so the rate computed from it is written as
                        // the combo box text with no index selected.
                        int tmp = 125000/ _myclkUnitCycle;
                        this.comboBox_ShiftClock.Text = tmp.ToString("f0");
                    }

                }
                else
                {
                    // Assigning the spinner fires its ValueChanged handler, which stores the clock
                    // back into the scan board property.
                    this.numericUpDown_myShiftClock.Value =125000/ _myclkUnitCycle;
                }

            }

            this._bInitControl = false;
        }

        /// <summary>
        /// 保存扫描板移位时钟界面参数改变
        /// </summary>
        private void SaveShiftClock()
        {
            if (this._bInitControl == false )
            {
                // With no preset selected there is no rate to save, so the stored clock is left
                // unchanged. Custom mode takes its rate from the spinner instead.
                if (!checkBox_myBTL.Checked && this.comboBox_ShiftClock.SelectedIndex == -1)
                {
                    return;
                }

                if (_scanBdProperty != null)
                {
                    int tmp1;
                    if (checkBox_myBTL.Checked == false)
                    {
                        // Preset index i maps to 400 + 200·i Kbps; index 0 gives 125000 / 400 =
                        // 312.
                        byte tmp = (byte)this.comboBox_ShiftClock.SelectedIndex;
                        tmp1 = 125000 / (400 + tmp * 200);
                    }
                    else {
                         tmp1 = 125000/ (int)this.numericUpDown_myShiftClock .Value;
                    }
                        _myclkUnitCycle = tmp1;
                        // Counts over 255 are split: 312 is stored as DclkUnitCycle 57 with
                        // GCLKRate 128, while 125 is stored as is with GCLKRate 0.
                        if (_myclkUnitCycle > 255)
                        {
                            _scanBdProperty.DclkUnitCycle = (byte)(_myclkUnitCycle -255);
                            _scanBdProperty.GCLKRate = 128;

                        }
                        else
                        {
                            _scanBdProperty.DclkUnitCycle = (byte)_myclkUnitCycle;
                            _scanBdProperty.GCLKRate = 0;

                        }
                        (_scanBdProperty.ChipPropey as ChipHB200BRGBVExtendProperty).HB200B_T = (ushort)tmp1;

                        
                    

                }
            }
        }


        /// <summary>
        /// 初始化工作模式
        /// </summary>
        private void InitWorkingMode()
        {
            this.comboBox_WorkingMode.Items.Clear();
            this.comboBox_WorkingMode.Items.Add(_workingMode[0]);
            this.comboBox_WorkingMode.Items.Add(_workingMode[1]);
            int tmp=(_scanBdProperty.ChipPropey as ChipHB200BRGBVExtendProperty).WorkingMode;
            // Clearing the items leaves SelectedIndex at -1, so this branch selects the stored
            // mode.
            if(comboBox_WorkingMode.SelectedIndex<1)
            {
                comboBox_WorkingMode.SelectedIndex = tmp;

            }
            else
            {
                comboBox_WorkingMode.SelectedIndex = 0;
                
            }

            // Setting Checked fires CheckedChanged, which stores the flag back unless
            // _bInitControl is set.
            this.checkBox_AntiInterferenceEn.Checked = (_scanBdProperty.ChipPropey as ChipHB200BRGBVExtendProperty).AntiInterferenceEn;

            
        }

        /// <summary>
        /// 保存T1H改变
        /// </summary>
        private void SavenumUD_T1H()
        {
            if (this._bInitControl == false)
            {
                if (_scanBdProperty == null)
                {
                    return;
                }
                int tmp = (int)this.numUD_T1H.Value;
                (_scanBdProperty.ChipPropey as ChipHB200BRGBVExtendProperty).HB200B_T1H = (ushort)tmp;
                // Shows T1L as the remainder of the period after T1H.
                this.comboBox_T1L.Text =
                 (_myclkUnitCycle - (int)numUD_T1H.Value).ToString();
                this.UpdateSignalValueCompany();
            }
        }
        /// <summary>
        /// 保存T0H改变
        /// </summary>
        private void SavenumUD_T0H()
        {
            if (this._bInitControl == false)
            {
                if (_scanBdProperty == null)
                {
                    return;
                }
                // The spinner holds T0L while the property stores T0H: a count of 125 and T0L of
                // 90 store T0H as 35, which comboBox_T0L then shows.
                int tmp = (int)this.numUD_T0L.Value;
                (_scanBdProperty.ChipPropey as ChipHB200BRGBVExtendProperty).HB200B_T0H = (ushort)(_myclkUnitCycle - tmp);
                this.comboBox_T0L.Text =
        (_myclkUnitCycle - (int)numUD_T0L.Value).ToString();
                this.UpdateSignalValueCompany();
            }
        }

        /// <summary>
        /// 工作模式改变
        /// </summary>
        private void SaveWorkingMode()
        {
            if (this._bInitControl == false)
            {
                if (_scanBdProperty == null)
                {
                    return;
                }
                // With nothing selected, mode 1 is stored.
                int tmp = 1;
                if (this.comboBox_WorkingMode.SelectedIndex != -1)
                {
                     tmp = this.comboBox_WorkingMode.SelectedIndex;
                    
                }
                (_scanBdProperty.ChipPropey as ChipHB200BRGBVExtendProperty).WorkingMode = (byte)tmp ;
            }
        }
         /// <summary>
        /// 抗干扰开启
        /// </summary>
        private void SaveAntiInterferenceEn()
        {
            if (this._bInitControl == false)
            {
                if (_scanBdProperty == null)
                {
                    return;
                }
                (_scanBdProperty.ChipPropey as ChipHB200BRGBVExtendProperty).AntiInterferenceEn = this.checkBox_AntiInterferenceEn.Checked ;
            }
        }

        /// <summary>
        /// Saves first so _myclkUnitCycle holds the new count before the period, ranges, values and
        /// labels are rebuilt from it and the capability is recomputed.
        /// </summary>
        private void comboBox_ShiftClock_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.SaveShiftClock();
            this.UpdateSignalPeriod();
            this.UpdateSignalValueRange();
            this.UpdateSignalValue();
            this.UpdateSignalValueCompany();
            this.UpdateCapability();
        }

        private void checkBox_myBTL_Click(object sender, EventArgs e)
        {
            this.MyCheckboxVisible(this.checkBox_myBTL.Checked);
            // Switching modes resets the clock to a count of 125 (1000 Kbps) without the 255
            // offset, matching the 1000 set on the spinner and preset index 3 below.
            this._scanBdProperty.DclkUnitCycle = 125;
            this._scanBdProperty.GCLKRate = 0;
            if (this.checkBox_myBTL.Checked)
            {
                // Assigning a different value fires the control's change handler, which recomputes
                // the timings; an unchanged value fires nothing.
                this.numericUpDown_myShiftClock.Value = 1000;
            }
            else
            {
                this.comboBox_ShiftClock.SelectedIndex = 3;

            }
        }
        /// <summary>
        /// Both rate controls share one location, so exactly one is visible at a time.
        /// </summary>
        private void MyCheckboxVisible(bool myVisible)
        {
            this.comboBox_ShiftClock.Visible=!myVisible;
            this.numericUpDown_myShiftClock.Visible = myVisible;
        }

        private void comboBox_WorkingMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.SaveWorkingMode();
        }

        private void checkBox_AntiInterferenceEn_CheckedChanged(object sender, EventArgs e)
        {
            this.SaveAntiInterferenceEn();
        }

        private void numericUpDown_myShiftClock_ValueChanged(object sender, EventArgs e)
        {
            // Integer division: 400 Kbps gives 312 and 1800 gives 69.
            _myclkUnitCycle = 125000/(int)this.numericUpDown_myShiftClock .Value ;
            if (_myclkUnitCycle > 255)
            {
                _scanBdProperty.DclkUnitCycle = (byte)(_myclkUnitCycle - 255);
                _scanBdProperty.GCLKRate = 128;

            }
            else
            {
                _scanBdProperty.DclkUnitCycle = (byte)_myclkUnitCycle;
                _scanBdProperty.GCLKRate = 0;

            }
            this.UpdateSignalPeriod();
            this.UpdateSignalValueRange();
            this.UpdateSignalValue();
            this.UpdateSignalValueCompany();
            this.UpdateCapability();
        }

        

        private void numUD_T0L_ValueChanged(object sender, EventArgs e)
        {
            this.SavenumUD_T0H();
        }

        private void numUD_T1H_ValueChanged(object sender, EventArgs e)
        {
            this.SavenumUD_T1H();
        }




        public bool IsParametersValidate
        {
            get { return IsAllParasValid(); }
        }


        /// <summary>
        /// Explicit implementation that forwards to the base class's IsUseDSignal, so callers
        /// holding the interface read and write the same value.
        /// </summary>
        bool NewChip.ICapabilityUserControl.IsUseDSignal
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
        #endregion 事件


    }
}
