/*
 * A Windows Forms panel that edits a scan board's shift-clock rate and the high and low widths of
 * the one and zero codes, storing them in the board's ScanBoardProperty and its
 * ChipHG2248RGBVExtendProperty. The clock unit cycle is 125000 divided by the chosen rate. A cycle
 * above 255 is stored as DclkUnitCycle minus 255, with GCLKRate set to 128. Setting ScanBdProperty
 * or SenderProperty runs UpdateParameters, which rebuilds the clock choices, derives
 * _myclkUnitCycle and refreshes the period, ranges and values; UpdateCapability then recomputes
 * the chip capability and raises CapValueChanged. While _bInitControl is set, the Save methods do
 * not write control values back into the properties.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using SyveTra.GigabitSystem.ChipDataClass;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using System.Windows.Forms;
using SyveTra.GigabitSystem.ProtocolEnum;
using SyveTra.GigabitSystem.UI.NewChip;
namespace SyveTra.GigabitSystem.UI
{
    public class UC_Capability_ChipHG2248 : UC_Capability_Base, ICapabilityUserControl
    {
        private ComboBox comboBox_ShiftClock;
        private Label label_ShiftClock3001;

        private Label label_GrayDepth;
        private Label label_BPS;
        private TextBox TextBox_GrayLevel;
        /// <summary>
        /// Maps each fixed combo index to its rate. The list is static, so all instances of this
        /// control share it, and every InitClockControl call clears and refills it.
        /// </summary>
        private static List<SyveTra.GigabitSystem.UI.NewChip.ShiftClockMapTable> stc_ShiftClockUnitCycle = new List<SyveTra.GigabitSystem.UI.NewChip.ShiftClockMapTable>();

        #region Public interface
        /// <summary>
        /// 获取或设置箱体芯片能力
        /// </summary>
        public IScanBoardNewCapability ScanBdCapability
        {
            get
            {
                // Reads the capability held by the ChipHG2248Info created in the constructor, so
                // it is never null here.
                return _chipInfo.ScanBdCap;
            }
        }

        /// <summary>
        /// 获取或设置箱体属性
        /// </summary>
        public ScanBoardProperty ScanBdProperty
        {
            get
            {
                return _scanBdProperty;
            }
            set
            {
                // Assigning a board refreshes the whole UI and then recomputes the capability. The
                // capability step does nothing until SenderProperty is also set.
                _scanBdProperty = value;
                UpdateParameters();
                UpdateCapability();
            }
        }

        /// <summary>
        /// 获取或设置发送卡属性
        /// </summary>
        public SenderProperty SenderProperty
        {
            get
            {
                return _senderProperty;
            }
            set
            {
                // Same refresh as ScanBdProperty. UpdateParameters stops early while no scan board
                // is assigned, but UpdateCapability needs both properties.
                _senderProperty = value;
                UpdateParameters();
                UpdateCapability();
            }
        }

        /// <summary>
        /// 该参数的值作用于芯片寄存器(值由比较接收卡IC能力得到)
        /// </summary>
        public ClockAndPhaseValue ClkAndPhase { get; set; }

        /// <summary>
        /// 是否所有参数都合法
        /// </summary>
        public bool IsParametersValidate
        {
            get
            {
                return IsAllParasValid();
            }
        }

        /// <summary>
        /// 能力/参数值被改变后触发事件
        /// </summary>
        public event EventHandler CapValueChanged = null;
        #endregion
        private ChipHG2248Info _chipInfo = null;
        private ScanBoardProperty _scanBdProperty = null;
        private SenderProperty _senderProperty = null;
        private bool _bInitControl = false;
        /// <summary>
        /// Clock unit cycle used for every period and width. The default 156 is 125000 / 800, the
        /// rate at combo index 2.
        /// </summary>
        private int _myclkUnitCycle = 156;
        private Label label_T1;
        private Label label_T0;
        private Label label_T1T;
        private Label label_T0T;
        private Label label_T1H;
        private Label label_T1L;
        private Label label_T0H;
        private Label label_T0L;
        private NumericUpDown numUD_T1H;
        private NumericUpDown numUD_T0L;
        private Label label_T1HUnit;
        private Label label_T1LUnit;
        private Label label_T0HUnit;
        private Label label_T0LUnit;
        private TextBox comboBox_T0H;
        private TextBox comboBox_T1L;
        private CheckBox checkBox_myBTL;
        private NumericUpDown numericUpDown_myShiftClock;

        protected Hashtable _hsTable = null;
        private System.ComponentModel.IContainer components = null;

        public UC_Capability_ChipHG2248()
            : base()
        {
            InitializeComponent();
            ChipType = new ChipType((int)emChip.HG2248, false);
            _chipInfo = new ChipHG2248Info();
        }

        #region Public method

        public virtual void UpdateParameters()
        {
            // Pads the register array before any other step reads the chip property.
            InitRegisterArray();
            if (_scanBdProperty != null)
            {
                this.TextBox_GrayLevel.Text = (GrayScaleToString(_scanBdProperty.GrayDepth) == "8") ? "---" : GrayScaleToString(_scanBdProperty.GrayDepth);
            }
            if (_scanBdProperty == null)
                return;
            
            this.TextBox_GrayLevel.Text = _scanBdProperty.GrayDepth == 8 ? "---" : _scanBdProperty.GrayDepth.ToString();
            // Order matters: InitClockControl fills the combo and syncs the checkbox,
            // UpdateShiftClock sets _myclkUnitCycle, and the period, range and value steps all
            // read that cycle.
            InitClockControl();
            MyCheckboxVisible(checkBox_myBTL.Checked);
            UpdateShiftClock();
            UpdateSignalPeriod();
            UpdateSignalValueRange();
            UpdateSignalValue();
            UpdateSignalValueCompany();
        }

        /// <summary>
        /// Each save returns at once while _bInitControl is set.
        /// </summary>
        public void SaveParameter()
        {
            SaveShiftClock();
            SavenumUD_T1H();
            SavenumUD_T0H();
        }
        public override void Update18BitUI()
        {
            if (_scanBdProperty == null)
                return;
            // The 18-bit model adds two bits of gray depth, capped at 16. For example, 14 becomes
            // 16 and 16 stays 16; a result of 8 is shown as "---".
            int nDeltaStep = _scanBdProperty.Enable18BitModel ? 2 : 0;
            int nFinalmyColorDepth = (_scanBdProperty.GrayDepth + nDeltaStep) > 16 ? 16 : (_scanBdProperty.GrayDepth + nDeltaStep);
            this.TextBox_GrayLevel.Text = (nFinalmyColorDepth == 8) ? "---" : nFinalmyColorDepth.ToString();
        }
        private string GrayScaleToString(int grayScale)
        {
            // Builds the depth with a "Bit" suffix; with the 18-bit model, 12 gives "14Bit".
            string strB = "Bit";
            string strFinal = string.Empty;
            if (_scanBdProperty.Enable18BitModel)
            {
                grayScale += 2;
            }
            strFinal = grayScale.ToString();
            strFinal += strB;
            return strFinal;
        }
        /// <summary>
        /// 更新箱体芯片能力（ICD 与 芯片文件内置）
        /// </summary>
        public virtual void UpdateCapability()
        {
            if (_scanBdProperty == null || _senderProperty == null)
            {
                return;
            }

            // Recomputes the capability from the current board and the sender's field rate.
            // Listeners are notified only after this, and the gray-depth box is refreshed last.
            _chipInfo.ScanBdCap.UpdateParameters(_scanBdProperty, _senderProperty.FieldRate);

            if (CapValueChanged != null)
            {
                this.CapValueChanged(this, new EventArgs());
            }
            this.Update18BitUI();
        }
        #endregion



        #region 信号周期
        private void UpdateSignalPeriod()
        {
            // Both code periods equal the full unit cycle times 8 ns, e.g. 156 * 8 = 1248 ns.
            this.label_T1T.Text = (_myclkUnitCycle * 8).ToString() + " ns";
            this.label_T0T.Text = (_myclkUnitCycle * 8).ToString() + " ns";
        }
        #endregion

        #region 控件范围和具体值
        #region 信号值范围
        private void UpdateSignalValueRange()
        {
            _bInitControl = true;
            // T1H and T0L must leave at least one unit for the other half of the code, so both
            // range over 1..cycle-1 (1..155 for cycle 156). Lowering Maximum below the current
            // Value makes the control lower its Value, and the flag set above keeps that change
            // from being saved.
            numUD_T0L.Maximum = _myclkUnitCycle - 1;
            numUD_T0L.Minimum = 1;

            numUD_T1H.Maximum = _myclkUnitCycle - 1;
            numUD_T1H.Minimum = 1;

            int myRZ_T1H = (_scanBdProperty.ChipPropey as ChipHG2248RGBVExtendProperty).RZ_T1H;
            // The RZ_T0L property holds the T0H width, so the T0L value shown is cycle minus it.
            int myRZ_T0L = _myclkUnitCycle - (_scanBdProperty.ChipPropey as ChipHG2248RGBVExtendProperty).RZ_T0L;

            if (myRZ_T1H > numUD_T1H.Maximum)
            {
                myRZ_T1H = (int)numUD_T1H.Maximum;
            }
            if (myRZ_T1H < numUD_T1H.Minimum)
            {
                myRZ_T1H = (int)numUD_T1H.Minimum;
            }
            if (myRZ_T0L > numUD_T0L.Maximum)
            {
                myRZ_T0L = (int)numUD_T0L.Maximum;
            }
            if (myRZ_T0L < numUD_T0L.Minimum)
            {
                myRZ_T0L = (int)numUD_T0L.Minimum;
            }
            (_scanBdProperty.ChipPropey as ChipHG2248RGBVExtendProperty).RZ_T1H = (ushort)myRZ_T1H;
            (_scanBdProperty.ChipPropey as ChipHG2248RGBVExtendProperty).RZ_T0L = (ushort)(_myclkUnitCycle - myRZ_T0L);
            _bInitControl = false;
        }
        #endregion
        #region 信号值实际值
        private void UpdateSignalValueCompany()
        {
            // Widths are in clock units; each label shows units * 8 ns. With cycle 156 and T1H 50,
            // T1H shows 400 ns and T1L shows (156 - 50) * 8 = 848 ns.
            SetNumericUpDownControlValue(numUD_T0L, _myclkUnitCycle - (_scanBdProperty.ChipPropey as ChipHG2248RGBVExtendProperty).RZ_T0L);
            SetNumericUpDownControlValue(numUD_T1H, (_scanBdProperty.ChipPropey as ChipHG2248RGBVExtendProperty).RZ_T1H);
            
            label_T1HUnit.Text = "* 8 = " + ((int)numUD_T1H.Value * 8).ToString() + " ns";
            label_T1LUnit.Text = "* 8 = " + ((_myclkUnitCycle - (int)numUD_T1H.Value) * 8).ToString() + " ns";

            label_T0HUnit.Text = "* 8 = " + ((_myclkUnitCycle - (int)numUD_T0L.Value) * 8).ToString() + " ns";
            label_T0LUnit.Text = "* 8 = " + ((int)numUD_T0L.Value * 8).ToString() + " ns";
        }
        #endregion
        private void InitRegisterArray()
        {
            if (_scanBdProperty == null || this._scanBdProperty.ChipPropey == null)
            {
                return;
            }
            ChipHG2248RGBVExtendProperty outPutProperty = _scanBdProperty.ChipPropey as ChipHG2248RGBVExtendProperty;
            // A null RegisterArray makes the lifted comparison false, so nothing is padded. A
            // shorter array is copied into an 8-entry array whose extra entries stay zero; e.g. 5
            // entries gain zeros at indexes 5 to 7.
            if (outPutProperty.RegisterArray?.Length < 8)
            {
                ushort[] registerData = new ushort[8];
                Array.Copy(outPutProperty.RegisterArray, registerData, outPutProperty.RegisterArray.Length);
                outPutProperty.RegisterArray = registerData;
            }
        }
        public void SetNumericUpDownControlValue(Control ctrl, int realValue)
        {
            // Ignores any control that is not a NumericUpDown. Otherwise it clamps the value into
            // the control's range, e.g. 200 with maximum 155 becomes 155.
            if (!(ctrl is NumericUpDown))
            {
                return;
            }

            NumericUpDown numUpDownCtrl = (NumericUpDown)ctrl;
            int minNumeric = (int)numUpDownCtrl.Minimum;
            int maxNumeric = (int)numUpDownCtrl.Maximum;

            if (realValue < minNumeric)
            {
                numUpDownCtrl.Value = minNumeric;
            }
            else if (realValue > maxNumeric)
            {
                numUpDownCtrl.Value = maxNumeric;
            }
            else
            {
                numUpDownCtrl.Value = realValue;
            }

            // Re-sets Text so the displayed digits match the clamped Value.
            numUpDownCtrl.Text = numUpDownCtrl.Value.ToString();
        }

        #region 当前值
        private void UpdateSignalValue()
        {
            _bInitControl = true;
            // Values are assigned directly without clamping; this relies on UpdateSignalValueRange
            // having already brought the stored values inside 1..cycle-1.
            numUD_T1H.Value = (_scanBdProperty.ChipPropey as ChipHG2248RGBVExtendProperty).RZ_T1H;
            numUD_T0L.Value = _myclkUnitCycle - (_scanBdProperty.ChipPropey as ChipHG2248RGBVExtendProperty).RZ_T0L;
            // The low part of the one code and the high part of the zero code are not edited
            // directly. Each is the cycle minus its partner, and the read-only boxes show it.
            comboBox_T1L.Text = (_myclkUnitCycle - (int)numUD_T1H.Value).ToString();
            comboBox_T0H.Text = (_myclkUnitCycle - (int)numUD_T0L.Value).ToString();
            _bInitControl = false;
        }
        #endregion
        #endregion

        #region 
        private void InitClockControl()
        {
            if (_scanBdProperty == null)
                return;
            this.comboBox_ShiftClock.Items.Clear();
            UC_Capability_ChipHG2248.stc_ShiftClockUnitCycle.Clear();
            // The checkbox follows the stored Open_BTL. Only the non-custom branch fills the
            // combo, so in custom mode the combo is left empty.
            this.checkBox_myBTL.Checked = (_scanBdProperty.ChipPropey as ChipHG2248RGBVExtendProperty).Open_BTL;
            if(this.checkBox_myBTL.Checked ==false)
            {
                for (byte idx = 0; idx < 8; idx++)
                {
                    // Fixed rates are 400, 600, ..., 1800, eight entries in all. Each entry keeps
                    // its index as Value, which is the item's position in the combo.
                    int iValue = 400 + 200 * idx;
                    string strValue = iValue.ToString("f0");
                    ShiftClockMapTable shiftClock;
                    shiftClock = new ShiftClockMapTable();
                    this.comboBox_ShiftClock.Items.Add(strValue);
                    shiftClock.Value = idx;
                    shiftClock.UIValue = float.Parse(strValue);
                    UC_Capability_ChipHG2248.stc_ShiftClockUnitCycle.Add(shiftClock);
                }
            }
            else
            {
                int CLKWidthS4;
                // GCLKRate 128 means the stored byte lacks 255; e.g. DclkUnitCycle 57 gives cycle
                // 312, which is 125000 / 400.
                if (_scanBdProperty.GCLKRate == 128)
                {
                    CLKWidthS4 = _scanBdProperty.DclkUnitCycle + 255;
                }
                else
                {
                    CLKWidthS4 = _scanBdProperty.DclkUnitCycle;//优先使用扫描板属性中的时钟设定
                }

                int iclkRateValue = 125000 / CLKWidthS4;

                // Rates above 1800 are capped here. Rates below 400 are raised to the control's
                // minimum of 400; e.g. cycle 510 gives 245, which is shown as 400.
                SetNumericUpDownControlValue(this.numericUpDown_myShiftClock, (iclkRateValue > 1800) ? 1800 : iclkRateValue);
            }
        }
        private void UpdateShiftClock()
        {
            _bInitControl = true;
            if (_scanBdProperty == null)
                return;
            // Rebuilds the full cycle from the byte and the GCLKRate flag, the reverse of what
            // SaveShiftClock writes.
            _myclkUnitCycle = _scanBdProperty.DclkUnitCycle;
            if(_scanBdProperty.GCLKRate == 128)
            {
                _myclkUnitCycle = _scanBdProperty.DclkUnitCycle + 255;
            }
            if (this.checkBox_myBTL.Checked == false)
            {
                bool isHad = false;
                for (int idx = 0; idx < UC_Capability_ChipHG2248.stc_ShiftClockUnitCycle.Count; ++idx)
                {
                    // Integer division gives cycles 312, 208, 156, 125, 104, 89, 78 and 69 for
                    // indexes 0 to 7. Only a board cycle equal to one of these selects a combo
                    // item.
                    if (125000 / (UC_Capability_ChipHG2248.stc_ShiftClockUnitCycle[idx].Value * 200 + 400) == _myclkUnitCycle)
                    {
                        comboBox_ShiftClock.Text = UC_Capability_ChipHG2248.stc_ShiftClockUnitCycle[idx].UIValue.ToString("f0");
                        // Setting SelectedIndex raises SelectedIndexChanged; the flag set above
                        // makes SaveShiftClock in that handler return without writing.
                        comboBox_ShiftClock.SelectedIndex = UC_Capability_ChipHG2248.stc_ShiftClockUnitCycle[idx].Value;
                        isHad = true;
                        break;
                    }
                }
                if (!isHad)
                {
                    int myClkRateValue = 125000 / _myclkUnitCycle;
                    comboBox_ShiftClock.Text = myClkRateValue.ToString("f0");
                    if(comboBox_ShiftClock.Text.Equals(""))
                    {
                        // If no text is shown, the combo falls back to index 2, the 800 rate.
                        comboBox_ShiftClock.SelectedIndex = 2;
                    }
                }
            }
            else
            {
                int iclkRateValue = 125000 / _myclkUnitCycle;

                SetNumericUpDownControlValue(this.numericUpDown_myShiftClock, (iclkRateValue > 1800) ? 1800 : iclkRateValue);
            }
            _bInitControl = false;
        }
        private void SaveShiftClock()
        {
            if (_bInitControl)
                return;
            // In fixed mode with nothing selected there is no rate to save.
            if (!this.checkBox_myBTL.Checked && comboBox_ShiftClock.SelectedIndex == -1)
            {
                return;
            }
                
            if (_scanBdProperty != null)
            {
                int clkRateValue = 0;
                if (this.checkBox_myBTL.Checked == false)
                {
                    int index = comboBox_ShiftClock.SelectedIndex;
                    // Index 2 gives 125000 / 800 = 156, which fits in a byte. Index 0 gives 312,
                    // which is stored below as 57 with GCLKRate 128.
                    clkRateValue = 125000 / (400 + index * 200);
                }
                else
                {
                    // Despite its name, clkRateValue holds the unit cycle, as in the fixed branch.
                    clkRateValue = 125000 / (int)numericUpDown_myShiftClock.Value;
                }
                 

                _myclkUnitCycle = clkRateValue;
                // A cycle too large for the byte is split: the byte holds cycle - 255 and GCLKRate
                // 128 marks the offset.
                if (_myclkUnitCycle > 255)
                {
                    _scanBdProperty.DclkUnitCycle = (byte)(_myclkUnitCycle - 255);
                    this._scanBdProperty.GCLKRate = 128;
                }
                else
                {
                    _scanBdProperty.DclkUnitCycle = (byte)_myclkUnitCycle;
                    this._scanBdProperty.GCLKRate = 0;
                }
                
            }
            (_scanBdProperty.ChipPropey as ChipHG2248RGBVExtendProperty).RZ_T = (ushort)_myclkUnitCycle;
        }
        
        private void SavenumUD_T1H()
        {
            if (_bInitControl)
                return;
            if (_scanBdProperty == null)
                return;
            int myNumUD_T1H = (int)numUD_T1H.Value;
            (_scanBdProperty.ChipPropey as ChipHG2248RGBVExtendProperty).RZ_T1H = (ushort)myNumUD_T1H;
            comboBox_T1L.Text = (_myclkUnitCycle - (int)numUD_T1H.Value).ToString();
            UpdateSignalValueCompany();
        }
        private void SavenumUD_T0H()
        {
            if (_bInitControl)
                return;
            if (_scanBdProperty == null)
                return;
            // The T0L control value is converted to the T0H width (cycle minus it) before it is
            // stored in RZ_T0L. With cycle 156 and T0L 40, RZ_T0L becomes 116, the value shown in
            // the T0H box.
            int myNumUD_T0H = (int)numUD_T0L.Value;
            (_scanBdProperty.ChipPropey as ChipHG2248RGBVExtendProperty).RZ_T0L = (ushort)(_myclkUnitCycle - myNumUD_T0H);
            comboBox_T0H.Text = (_myclkUnitCycle - (int)numUD_T0L.Value).ToString();
            UpdateSignalValueCompany();
        }
        private void comboBox_ShiftClock_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The save runs first so that _myclkUnitCycle holds the new cycle before the period
            // and ranges are recomputed from it.
            SaveShiftClock();
            UpdateSignalPeriod();
            UpdateSignalValueRange();
            UpdateSignalValue();
            UpdateSignalValueCompany();
            UpdateCapability();
        }

        private void MyCheckboxVisible(bool myVisible)
        {
            // The combo and the custom numeric control sit at the same place, so exactly one of
            // them is shown.
            this.comboBox_ShiftClock.Visible = !myVisible;
            this.numericUpDown_myShiftClock.Visible=myVisible;
        }
        private void checkBox_myBTL_Click(object sender, EventArgs e)
        {
            (_scanBdProperty.ChipPropey as ChipHG2248RGBVExtendProperty).Open_BTL = this.checkBox_myBTL.Checked;
            MyCheckboxVisible(checkBox_myBTL.Checked);
            _scanBdProperty.DclkUnitCycle = 156;
            this._scanBdProperty.GCLKRate = 0;
            if (this.checkBox_myBTL.Checked)
            {
                SetNumericUpDownControlValue(this.numericUpDown_myShiftClock, 800);
            }
            else
            {
                // The combo is empty if the control was first filled in custom mode.
                // InitClockControl reads Open_BTL, which now holds the unchecked state, so it
                // fills the fixed list.
                if (this.comboBox_ShiftClock?.Items.Count == 0)
                    InitClockControl();
                this.comboBox_ShiftClock.SelectedIndex = 2;
            }

        }
        private void numericUpDown_myShiftClock_ValueChanged(object sender, EventArgs e)
        {
            // This handler has no _bInitControl check. Programmatic value changes also rewrite
            // DclkUnitCycle and GCLKRate here; only SaveShiftClock below is suppressed during
            // initialisation.
            _myclkUnitCycle = 125000 / (int)numericUpDown_myShiftClock.Value;
            if (_myclkUnitCycle > 255)
            {
                _scanBdProperty.DclkUnitCycle = (byte)(_myclkUnitCycle - 255);
                this._scanBdProperty.GCLKRate = 128;
            }
            else
            {
                _scanBdProperty.DclkUnitCycle = (byte)_myclkUnitCycle;
                this._scanBdProperty.GCLKRate = 0;
            }
            UpdateSignalPeriod();
            UpdateSignalValueRange();
            UpdateSignalValue();
            UpdateSignalValueCompany();
            SaveShiftClock();
            UpdateCapability();
        }

        /// <summary>
        /// Wired to numUD_T0L's ValueChanged event despite its name.
        /// </summary>
        private void numUD_T0H_ValueChanged(object sender, EventArgs e)
        {
            SavenumUD_T0H();
        }

        private void numUD_T1H_ValueChanged(object sender, EventArgs e)
        {
            SavenumUD_T1H();
        }

        #endregion

        #region Windows窗体的代码

        #region IDisposable 成员

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region 组件设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要使用
        /// 代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.label_BPS = new System.Windows.Forms.Label();
            this.comboBox_ShiftClock= new System.Windows.Forms.ComboBox();
            this.label_ShiftClock3001 = new System.Windows.Forms.Label();
            this.label_GrayDepth = new System.Windows.Forms.Label();
            this.TextBox_GrayLevel = new System.Windows.Forms.TextBox();
            this.label_T1 = new System.Windows.Forms.Label();
            this.label_T0 = new System.Windows.Forms.Label();
            this.label_T1T = new System.Windows.Forms.Label();
            this.label_T0T = new System.Windows.Forms.Label();
            this.label_T1H = new System.Windows.Forms.Label();
            this.label_T1L = new System.Windows.Forms.Label();
            this.label_T0H = new System.Windows.Forms.Label();
            this.label_T0L = new System.Windows.Forms.Label();
            this.numUD_T1H = new System.Windows.Forms.NumericUpDown();
            this.numUD_T0L = new System.Windows.Forms.NumericUpDown();
            this.label_T1HUnit = new System.Windows.Forms.Label();
            this.label_T1LUnit = new System.Windows.Forms.Label();
            this.label_T0HUnit = new System.Windows.Forms.Label();
            this.label_T0LUnit = new System.Windows.Forms.Label();
            this.comboBox_T0H = new System.Windows.Forms.TextBox();
            this.comboBox_T1L = new System.Windows.Forms.TextBox();
            this.checkBox_myBTL = new System.Windows.Forms.CheckBox();
            this.numericUpDown_myShiftClock = new System.Windows.Forms.NumericUpDown();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_T1H)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_T0L)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_myShiftClock)).BeginInit();
            this.SuspendLayout();
            // 
            // label_BPS
            // 
            this.label_BPS.AutoEllipsis = true;
            this.label_BPS.Location = new System.Drawing.Point(198, 50);
            this.label_BPS.Name = "label_BPS";
            this.label_BPS.Size = new System.Drawing.Size(59, 20);
            this.label_BPS.TabIndex = 146;
            this.label_BPS.Text = "Kbps";
            this.label_BPS.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboBox_ShiftClock
            // 
            this.comboBox_ShiftClock.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_ShiftClock.FormattingEnabled = true;
            this.comboBox_ShiftClock.Location = new System.Drawing.Point(97, 48);
            this.comboBox_ShiftClock.Name = "comboBox_ShiftClock";
            this.comboBox_ShiftClock.Size = new System.Drawing.Size(83, 20);
            this.comboBox_ShiftClock.TabIndex = 133;
            this.comboBox_ShiftClock.SelectedIndexChanged += new System.EventHandler(this.comboBox_ShiftClock_SelectedIndexChanged);
            // 
            // label_ShiftClock3001
            // 
            this.label_ShiftClock3001.AutoEllipsis = true;
            this.label_ShiftClock3001.Location = new System.Drawing.Point(19, 50);
            this.label_ShiftClock3001.Name = "label_ShiftClock3001";
            this.label_ShiftClock3001.Size = new System.Drawing.Size(71, 20);
            this.label_ShiftClock3001.TabIndex = 140;
            this.label_ShiftClock3001.Text = "波特率:";
            this.label_ShiftClock3001.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_GrayDepth
            // 
            this.label_GrayDepth.AutoEllipsis = true;
            this.label_GrayDepth.Location = new System.Drawing.Point(19, 17);
            this.label_GrayDepth.Name = "label_GrayDepth";
            this.label_GrayDepth.Size = new System.Drawing.Size(73, 20);
            this.label_GrayDepth.TabIndex = 139;
            this.label_GrayDepth.Text = "灰度级数:";
            this.label_GrayDepth.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // TextBox_GrayLevel
            // 
            this.TextBox_GrayLevel.Enabled = false;
            this.TextBox_GrayLevel.Location = new System.Drawing.Point(98, 17);
            this.TextBox_GrayLevel.Name = "TextBox_GrayLevel";
            this.TextBox_GrayLevel.ReadOnly = true;
            this.TextBox_GrayLevel.Size = new System.Drawing.Size(83, 21);
            this.TextBox_GrayLevel.TabIndex = 371;
            // 
            // label_T1
            // 
            this.label_T1.AutoEllipsis = true;
            this.label_T1.Location = new System.Drawing.Point(293, 17);
            this.label_T1.Name = "label_T1";
            this.label_T1.Size = new System.Drawing.Size(84, 20);
            this.label_T1.TabIndex = 374;
            this.label_T1.Text = "一码周期:";
            this.label_T1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_T0
            // 
            this.label_T0.AutoEllipsis = true;
            this.label_T0.Location = new System.Drawing.Point(293, 110);
            this.label_T0.Name = "label_T0";
            this.label_T0.Size = new System.Drawing.Size(84, 20);
            this.label_T0.TabIndex = 375;
            this.label_T0.Text = "零码周期:";
            this.label_T0.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_T1T
            // 
            this.label_T1T.AutoEllipsis = true;
            this.label_T1T.Location = new System.Drawing.Point(383, 17);
            this.label_T1T.Name = "label_T1T";
            this.label_T1T.Size = new System.Drawing.Size(83, 20);
            this.label_T1T.TabIndex = 376;
            this.label_T1T.Text = "xx ns";
            // 
            // label_T0T
            // 
            this.label_T0T.AutoEllipsis = true;
            this.label_T0T.Location = new System.Drawing.Point(383, 112);
            this.label_T0T.Name = "label_T0T";
            this.label_T0T.Size = new System.Drawing.Size(83, 20);
            this.label_T0T.TabIndex = 377;
            this.label_T0T.Text = "xx ns";
            this.label_T0T.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_T1H
            // 
            this.label_T1H.AutoEllipsis = true;
            this.label_T1H.Location = new System.Drawing.Point(293, 48);
            this.label_T1H.Name = "label_T1H";
            this.label_T1H.Size = new System.Drawing.Size(84, 20);
            this.label_T1H.TabIndex = 378;
            this.label_T1H.Text = "T1H:";
            this.label_T1H.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_T1L
            // 
            this.label_T1L.AutoEllipsis = true;
            this.label_T1L.Location = new System.Drawing.Point(293, 79);
            this.label_T1L.Name = "label_T1L";
            this.label_T1L.Size = new System.Drawing.Size(84, 20);
            this.label_T1L.TabIndex = 379;
            this.label_T1L.Text = "T1L:";
            this.label_T1L.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_T0H
            // 
            this.label_T0H.AutoEllipsis = true;
            this.label_T0H.Location = new System.Drawing.Point(293, 141);
            this.label_T0H.Name = "label_T0H";
            this.label_T0H.Size = new System.Drawing.Size(84, 20);
            this.label_T0H.TabIndex = 380;
            this.label_T0H.Text = "T0H:";
            this.label_T0H.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_T0L
            // 
            this.label_T0L.AutoEllipsis = true;
            this.label_T0L.Location = new System.Drawing.Point(293, 172);
            this.label_T0L.Name = "label_T0L";
            this.label_T0L.Size = new System.Drawing.Size(84, 20);
            this.label_T0L.TabIndex = 381;
            this.label_T0L.Text = "T0L:";
            this.label_T0L.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numUD_T1H
            // 
            this.numUD_T1H.Location = new System.Drawing.Point(383, 48);
            this.numUD_T1H.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numUD_T1H.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numUD_T1H.Name = "numUD_T1H";
            this.numUD_T1H.Size = new System.Drawing.Size(83, 21);
            this.numUD_T1H.TabIndex = 391;
            this.numUD_T1H.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numUD_T1H.ValueChanged += new System.EventHandler(this.numUD_T1H_ValueChanged);
            // 
            // numUD_T0L
            // 
            this.numUD_T0L.Location = new System.Drawing.Point(383, 172);
            this.numUD_T0L.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numUD_T0L.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numUD_T0L.Name = "numUD_T0L";
            this.numUD_T0L.Size = new System.Drawing.Size(83, 21);
            this.numUD_T0L.TabIndex = 393;
            this.numUD_T0L.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numUD_T0L.ValueChanged += new System.EventHandler(this.numUD_T0H_ValueChanged);
            // 
            // label_T1HUnit
            // 
            this.label_T1HUnit.AutoEllipsis = true;
            this.label_T1HUnit.Location = new System.Drawing.Point(479, 48);
            this.label_T1HUnit.Name = "label_T1HUnit";
            this.label_T1HUnit.Size = new System.Drawing.Size(86, 21);
            this.label_T1HUnit.TabIndex = 395;
            this.label_T1HUnit.Text = "* 8 = xxx";
            this.label_T1HUnit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_T1LUnit
            // 
            this.label_T1LUnit.AutoEllipsis = true;
            this.label_T1LUnit.Location = new System.Drawing.Point(479, 78);
            this.label_T1LUnit.Name = "label_T1LUnit";
            this.label_T1LUnit.Size = new System.Drawing.Size(86, 23);
            this.label_T1LUnit.TabIndex = 396;
            this.label_T1LUnit.Text = "* 8 = xxx";
            this.label_T1LUnit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_T0HUnit
            // 
            this.label_T0HUnit.AutoEllipsis = true;
            this.label_T0HUnit.Location = new System.Drawing.Point(479, 142);
            this.label_T0HUnit.Name = "label_T0HUnit";
            this.label_T0HUnit.Size = new System.Drawing.Size(86, 19);
            this.label_T0HUnit.TabIndex = 397;
            this.label_T0HUnit.Text = "* 8 = xxx";
            this.label_T0HUnit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_T0LUnit
            // 
            this.label_T0LUnit.AutoEllipsis = true;
            this.label_T0LUnit.Location = new System.Drawing.Point(479, 173);
            this.label_T0LUnit.Name = "label_T0LUnit";
            this.label_T0LUnit.Size = new System.Drawing.Size(86, 19);
            this.label_T0LUnit.TabIndex = 398;
            this.label_T0LUnit.Text = "* 8 = xxx";
            this.label_T0LUnit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboBox_T0H
            // 
            this.comboBox_T0H.Enabled = false;
            this.comboBox_T0H.Location = new System.Drawing.Point(383, 141);
            this.comboBox_T0H.Name = "comboBox_T0H";
            this.comboBox_T0H.ReadOnly = true;
            this.comboBox_T0H.Size = new System.Drawing.Size(83, 21);
            this.comboBox_T0H.TabIndex = 399;
            // 
            // comboBox_T1L
            // 
            this.comboBox_T1L.Enabled = false;
            this.comboBox_T1L.Location = new System.Drawing.Point(383, 79);
            this.comboBox_T1L.Name = "comboBox_T1L";
            this.comboBox_T1L.ReadOnly = true;
            this.comboBox_T1L.Size = new System.Drawing.Size(83, 21);
            this.comboBox_T1L.TabIndex = 400;
            // 
            // checkBox_myBTL
            // 
            this.checkBox_myBTL.AutoEllipsis = true;
            this.checkBox_myBTL.Location = new System.Drawing.Point(21, 84);
            this.checkBox_myBTL.Name = "checkBox_myBTL";
            this.checkBox_myBTL.Size = new System.Drawing.Size(160, 16);
            this.checkBox_myBTL.TabIndex = 401;
            this.checkBox_myBTL.Text = "开启自定义波特率";
            this.checkBox_myBTL.UseVisualStyleBackColor = true;
            this.checkBox_myBTL.Click += new System.EventHandler(this.checkBox_myBTL_Click);
            // 
            // numericUpDown_myShiftClock
            // 
            this.numericUpDown_myShiftClock.Location = new System.Drawing.Point(98, 48);
            this.numericUpDown_myShiftClock.Maximum = new decimal(new int[] {
            1800,
            0,
            0,
            0});
            this.numericUpDown_myShiftClock.Minimum = new decimal(new int[] {
            400,
            0,
            0,
            0});
            this.numericUpDown_myShiftClock.Name = "numericUpDown_myShiftClock";
            this.numericUpDown_myShiftClock.Size = new System.Drawing.Size(83, 21);
            this.numericUpDown_myShiftClock.TabIndex = 402;
            this.numericUpDown_myShiftClock.Value = new decimal(new int[] {
            400,
            0,
            0,
            0});
            this.numericUpDown_myShiftClock.ValueChanged += new System.EventHandler(this.numericUpDown_myShiftClock_ValueChanged);
            // 
            // UC_Capability_ChipHG2248
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoScroll = true;
            this.Controls.Add(this.checkBox_myBTL);
            this.Controls.Add(this.comboBox_T1L);
            this.Controls.Add(this.comboBox_T0H);
            this.Controls.Add(this.label_T0LUnit);
            this.Controls.Add(this.label_T0HUnit);
            this.Controls.Add(this.label_T1LUnit);
            this.Controls.Add(this.label_T1HUnit);
            this.Controls.Add(this.numUD_T0L);
            this.Controls.Add(this.numUD_T1H);
            this.Controls.Add(this.label_T0L);
            this.Controls.Add(this.label_T0H);
            this.Controls.Add(this.label_T1L);
            this.Controls.Add(this.label_T1H);
            this.Controls.Add(this.label_T0T);
            this.Controls.Add(this.label_T1T);
            this.Controls.Add(this.label_T0);
            this.Controls.Add(this.label_T1);
            this.Controls.Add(this.TextBox_GrayLevel);
            this.Controls.Add(this.label_BPS);
            this.Controls.Add(this.comboBox_ShiftClock);
            this.Controls.Add(this.label_ShiftClock3001);
            this.Controls.Add(this.label_GrayDepth);
            this.Controls.Add(this.numericUpDown_myShiftClock);
            this.Name = "UC_Capability_ChipHG2248";
            this.Size = new System.Drawing.Size(579, 208);
            ((System.ComponentModel.ISupportInitialize)(this.numUD_T1H)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_T0L)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_myShiftClock)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
        #endregion

        /// <summary>
        /// Explicit interface member that forwards to the base class property in both directions.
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
    }
}
