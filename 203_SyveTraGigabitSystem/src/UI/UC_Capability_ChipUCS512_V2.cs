/*
 * A WinForms settings panel for the UCS512_V2 chip, exported through MEF as a UC_Capability_Base,
 * that turns a baud-rate choice and a display mode into bytes of the ScanBoardProperty. Assigning
 * ScanBdProperty or SenderProperty runs UpdateParameters, which sets the controls from the
 * property, and then UpdateCapability, which recomputes the chip capability, raises
 * CapValueChanged and sets NewDclk. The rate is stored as a divisor, 125000 / Kbps, split across
 * GCLKRate and DclkUnitCycle. A checkbox switches between a combo of four preset rates and a free
 * numeric entry. User edits flow back through the control event handlers, while the _bInitControl
 * flag stops selections made by code from being saved back as edits.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using SyveTra.GigabitSystem.ChipDataClass;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.UI.NewChip;
using System.Collections.Generic;

namespace SyveTra.GigabitSystem.UI
{

    /// <summary>
    /// UCS512_V2参数配置控件
    /// </summary>
    [System.ComponentModel.Composition.Export(typeof(UC_Capability_Base))]
    public class UC_Capability_ChipUCS512_V2 : UC_Capability_Base, ICapabilityUserControl
    {
        #region 数据成员

        /// <summary>
        /// Static, so it is shared by every instance; InitClockControl clears and refills it,
        /// pairing each combo item's index (Value) with its rate in Kbps (UIValue).
        /// </summary>
        private static List<ShiftClockMapTable> stc_ShiftClockUnitCycle = new List<ShiftClockMapTable>();
        /// <summary>
        /// Preset baud rates in Kbps, in combo order; index 1 (250) is the item selected when
        /// custom rate is switched off.
        /// </summary>
        private static List<int> dclklist = new List<int> { 200, 250, 500, 750 };

        /// <summary>
        /// Created in the constructor; its ScanBdCap is what ScanBdCapability returns and what
        /// UpdateCapability refreshes.
        /// </summary>
        private ChipUCS512_V2Info _chipInfo;
        private ScanBoardProperty _scanBdProperty;
        private SenderProperty _senderProperty;
        /// <summary>
        /// True while UpdateShiftClock or updataDisplayMode set controls from the property, so the
        /// Save methods called from the change handlers return without writing back.
        /// </summary>
        private bool _bInitControl;

        /// <summary>
        /// 能力参数哈希表
        /// </summary>
        protected System.Collections.Hashtable _hsTable;

        /// <summary>
        /// Caption index equals the DisplayMode value: 0 normal, 1 address-code.
        /// </summary>
        private readonly string[] _strDisplayMode = new string[2] { "正常显示模式", "地址码显示模式" };
        #endregion

        #region ICapabilityUserControl属性

        /// <summary>
        /// 获取芯片扫描板能力
        /// </summary>
        public IScanBoardNewCapability ScanBdCapability
        {
            get
            {
                return _chipInfo.ScanBdCap;
            }
        }

        /// <summary>
        /// 扫描板属性数据管理类
        /// </summary>
        public ScanBoardProperty ScanBdProperty
        {
            get
            {
                return _scanBdProperty;
            }
            set
            {
                // The field is stored first because both refresh calls read it; UpdateCapability
                // does nothing until SenderProperty is also set.
                _scanBdProperty = value;
                UpdateParameters();
                UpdateCapability();
            }
        }

        /// <summary>
        /// 发送卡属性数据管理类
        /// </summary>
        public SyveTra.GigabitSystem.Common.SenderProperty SenderProperty
        {
            get
            {
                return _senderProperty;
            }
            set
            {
                // Same refresh as ScanBdProperty; this object's FieldRate feeds the capability
                // update.
                _senderProperty = value;
                UpdateParameters();
                UpdateCapability();
            }
        }

        /// <summary>
        /// 时钟圈数及相位配置选项对象
        /// </summary>
        public ClockAndPhaseValue ClkAndPhase { get; set; }

        /// <summary>
        /// 能力值改变事件
        /// </summary>
        public event EventHandler CapValueChanged;

        /// <summary>
        /// 各参数是否有效
        /// </summary>
        public bool IsParametersValidate
        {
            get
            {
                return IsAllParasValid();
            }
        }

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

        #region 构造函数及属性
        public UC_Capability_ChipUCS512_V2()
        {
            InitializeComponent();
            // Same chip type code as UC_UCS512_V2AutoSetStepHome.SelectChipType returns.
            ChipType = new ChipType(393, false);
            _chipInfo = new ChipUCS512_V2Info();
        }
        /// <summary>
        /// 时钟数据设定
        /// </summary>
        public int IntegrationClock
        {
            get
            {
                // GCLKRate is the high byte and DclkUnitCycle the low byte of the divisor. For 250
                // Kbps the divisor is 125000 / 250 = 500 = 0x1F4, stored as GCLKRate 1 and
                // DclkUnitCycle 0xF4.
                return (_scanBdProperty.GCLKRate << 8) + _scanBdProperty.DclkUnitCycle;
            }
            set
            {
                // The byte casts drop any bits above 0xFFFF; the presets give 625, 500, 250 and
                // 166, all in range.
                _scanBdProperty.GCLKRate = (byte)(value >> 8);
                _scanBdProperty.DclkUnitCycle = (byte)(value & 0xff);
            }
        }

        /// <summary>
        /// 显示模式：0，nomal模式；1，地址码模式
        /// </summary>
        public byte DisplayMode
        {
            // Stored in GCLKPhase through GetBitsValue/SetBitsValue with (0, 0), and used directly
            // as the display combo's SelectedIndex.
            get { return _scanBdProperty.GCLKPhase.GetBitsValue(0, 0); }
            set { _scanBdProperty.GCLKPhase = _scanBdProperty.GCLKPhase.SetBitsValue(0, 0, value); }
        }
        public bool BTLEn
        {
            // Custom-rate flag, kept in GCLKDuty through the same (0, 0) field; any nonzero read
            // counts as on.
            get { return _scanBdProperty.GCLKDuty.GetBitsValue(0, 0) > 0; }
            set { _scanBdProperty.GCLKDuty = _scanBdProperty.GCLKDuty.SetBitsValue(0, 0, (byte)(value ? 1 : 0)); }
        }
     

        #endregion     

        #region ICapabilityUserControl方法

        /// <summary>
        /// 根据ScanBdProperty属性的改变需相应修改的成员
        /// </summary>
        public virtual void UpdateParameters()
        {
            UpdateLanguage();
            // Order matters: InitDiplayMode sets the checkbox from BTLEn before InitClockControl,
            // MyCheckboxVisible and UpdateShiftClock read it, and it adds the display-mode items
            // before updataDisplayMode selects one.
            InitDiplayMode();
            InitClockControl();
            MyCheckboxVisible(checkBox_myBTL.Checked);
            UpdateShiftClock();
            updataDisplayMode();
           
        }

        /// <summary>
        /// 根据当前语言种类更新界面上控件显示的文字
        /// </summary>
        public void UpdateLanguage()
        {
            // The captions are fixed strings, so this only resets them and the combo text does not
            // change with language.
            _strDisplayMode[0] = "正常显示模式";
            _strDisplayMode[1] = "地址码显示模式";
        }

        /// <summary>
        /// 保存控制器页面上的参数
        /// </summary>
        public void SaveParameter()
        {
            // In custom-rate mode the shift-clock combo is empty, so SaveShiftClock stops at its
            // -1 check and the rate is stored only by the numeric box's ValueChanged handler.
            SaveShiftClock();
            SaveDisplayMode();           
        }

        /// <summary>
        /// 根据ScanBdProperty属性的改变需相应修改Capability的方法
        /// </summary>
        public virtual void UpdateCapability()
        {
            // Both objects are needed: the capability update reads the scan-board data and the
            // sender's FieldRate.
            if (_scanBdProperty != null && _senderProperty != null)
            {
                //更新芯片能力值  
                _chipInfo.ScanBdCap.UpdateParameters(_scanBdProperty, _senderProperty.FieldRate);
                // The event fires before NewDclk is recomputed, so handlers run while NewDclk
                // still holds its old value. NewDclk is IntegrationClock / 6 as a byte, e.g. 500 /
                // 6 = 83.
                if (CapValueChanged != null)
                {
                    CapValueChanged(this, new EventArgs());
                }
                (_scanBdProperty.ChipPropey as ChipUCS512_V2RGBVExtendProperty).NewDclk =(byte)(IntegrationClock/6);
            }
        }

        #endregion
        #region 私有方法

        #region 移位时钟初始化、更新、保存功能

        private void InitClockControl()
        {
                 if (_scanBdProperty != null)
            {
                // Rebuilt each time; in custom-rate mode the combo and the map are left empty
                // because the numeric box is used instead.
                comboBox_ShiftClock.Items.Clear();
                stc_ShiftClockUnitCycle.Clear();
                if (!checkBox_myBTL.Checked)
                {

                    foreach (int i in dclklist)
                    {
                        int clock;
                        string info;

                        clock = i;
                        info = clock.ToString("f0");

                        ShiftClockMapTable map;
                        map = new ShiftClockMapTable();
                        comboBox_ShiftClock.Items.Add(info);
                        // Items are added in list order, so the list position equals the combo
                        // index; UpdateShiftClock uses it as SelectedIndex.
                        map.Value = (byte)dclklist.IndexOf(i);
                        // Parsed back from the shown text, so UIValue holds the whole Kbps number
                        // displayed.
                        map.UIValue = float.Parse(info);

                     stc_ShiftClockUnitCycle.Add(map);
                       
                        
                    }
                }
            }
        }

        private void UpdateShiftClock()
        {
            _bInitControl = true;

            if (_scanBdProperty == null) return;
            if (!checkBox_myBTL.Checked)
            {
                bool bFind = false;
                for (int i = 0; i < stc_ShiftClockUnitCycle.Count; ++i)
                {
                    // Uses the same integer truncation as SaveShiftClock: 125000 / 750 = 166.67
                    // becomes 166, so a stored divisor of 166 selects 750.
                    if ((int)((125000 / stc_ShiftClockUnitCycle[i].UIValue)) == IntegrationClock)
                    {
                        comboBox_ShiftClock.Text = stc_ShiftClockUnitCycle[i].UIValue.ToString("f0");
                        // This raises comboBox_ShiftClock_SelectedIndexChanged; _bInitControl
                        // makes its SaveShiftClock return early.
                        comboBox_ShiftClock.SelectedIndex = stc_ShiftClockUnitCycle[i].Value;
                        bFind = true;
                        break;
                    }
                }

                if (!bFind)
                {
                    // A divisor that matches no preset is turned back into Kbps for display only,
                    // and this branch selects no item.
                    int clock = 125000 / IntegrationClock;
                    comboBox_ShiftClock.Text = clock.ToString("f0");
                }
            }

            else
            {
                // Converts the divisor back to Kbps, e.g. 416 gives 125000 / 416 = 300. Setting
                // Value raises ValueChanged, whose handler rewrites IntegrationClock and calls
                // UpdateCapability.
                numericUpDown_myShiftClock.Value = (125000 / IntegrationClock);
            }

            _bInitControl = false;
        }

        private void SaveShiftClock()
        {
            if (_bInitControl) return;
            if (comboBox_ShiftClock.SelectedIndex == -1) return;
            
            if (_scanBdProperty != null)
            {
                int clock;
                if (!checkBox_myBTL.Checked)
                {
                    int index = comboBox_ShiftClock.SelectedIndex;
                    // Turns the chosen Kbps into the stored divisor, e.g. index 0 (200) gives 625.
                    clock = 125000 / dclklist[index];
                }
                else
                { 
                    // The numeric box allows 200 to 1000 Kbps, so the divisor runs from 625 down
                    // to 125.
                    clock = 125000/(int)(numericUpDown_myShiftClock.Value);
                }
                IntegrationClock = clock;
            }
        }
        #endregion

        #region 显示模式
        /// <summary>
        /// 初始化显示模式
        /// </summary>
        private void InitDiplayMode()
        {
            

            comboBox_disPlayMode.Items.Clear();
            comboBox_disPlayMode.Items.Add(_strDisplayMode[0]);
            comboBox_disPlayMode.Items.Add(_strDisplayMode[1]);

            // Setting Checked from code does not raise the Click handler, so loading does not
            // reset the rate.
            checkBox_myBTL.Checked = BTLEn;
        }

        private void updataDisplayMode()
        {
            _bInitControl = true;
            if (_scanBdProperty != null)
            {
                // The stored value is used as the index, so it has to be 0 or 1 to match the two
                // items added in InitDiplayMode.
                comboBox_disPlayMode.SelectedIndex = DisplayMode;
            }
            _bInitControl = false;
        }

        private void SaveDisplayMode()
        {
            if (_bInitControl) return;
            if (comboBox_disPlayMode.SelectedIndex == -1) return;

            if (_scanBdProperty != null)
            {
                DisplayMode = (byte)comboBox_disPlayMode.SelectedIndex;
            }
        }

        #endregion

        private void comboBox_ShiftClock_SelectedIndexChanged(object sender, EventArgs e)
        {
            SaveShiftClock();
            // Runs on every selection change, including those made by UpdateShiftClock, where
            // SaveShiftClock has already returned early.
            UpdateCapability();         
        }

        #endregion
        #region Component Designer generated code
        private void MyCheckboxVisible(bool myVisible)
        {
            // Only one rate editor is visible at a time: the preset combo when custom rate is off,
            // the numeric box when it is on. Both sit at the same spot.
            comboBox_ShiftClock.Visible = !myVisible;
            numericUpDown_myShiftClock.Visible = myVisible;
        }
        private void checkBox_myBTL_Click(object sender, EventArgs e)
        {
            MyCheckboxVisible(checkBox_myBTL.Checked);
            
                BTLEn = checkBox_myBTL.Checked;
            
            // Each toggle resets the divisor to 500 (250 Kbps) and then selects 250 Kbps in the
            // active editor. If that changes the control, its handler writes the divisor and
            // updates the capability.
            IntegrationClock = 500;
            if (checkBox_myBTL.Checked)
            numericUpDown_myShiftClock.Value = 250;
            else 
            {
                InitClockControl();
              comboBox_ShiftClock.SelectedIndex = 1;

            }
            

        }

        private void numericUpDown_myShiftClock_ValueChanged(object sender, EventArgs e)
        {
            // Integer division, e.g. 300 Kbps gives 416. This handler does not check
            // _bInitControl.
            IntegrationClock = 125000 / (int)(numericUpDown_myShiftClock.Value);
                UpdateCapability();
        }

        private void comboBox_disPlayMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Stores the chosen mode, then recomputes the capability.
            SaveDisplayMode();
            UpdateCapability();
        }


        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary> 
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.label_BPS = new System.Windows.Forms.Label();
            this.comboBox_ShiftClock = new System.Windows.Forms.ComboBox();
            this.label_ShiftClock3001 = new System.Windows.Forms.Label();
            this.checkBox_myBTL = new System.Windows.Forms.CheckBox();
            this.numericUpDown_myShiftClock = new System.Windows.Forms.NumericUpDown();
            this.comboBox_disPlayMode = new System.Windows.Forms.ComboBox();
            this.groupBox_DiplayMode = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_myShiftClock)).BeginInit();
            this.SuspendLayout();
            // 
            // label_BPS
            // 
            this.label_BPS.AutoEllipsis = true;
            this.label_BPS.Location = new System.Drawing.Point(199, 14);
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
            this.comboBox_ShiftClock.Location = new System.Drawing.Point(99, 13);
            this.comboBox_ShiftClock.Name = "comboBox_ShiftClock";
            this.comboBox_ShiftClock.Size = new System.Drawing.Size(83, 20);
            this.comboBox_ShiftClock.TabIndex = 133;
            this.comboBox_ShiftClock.SelectedIndexChanged += new System.EventHandler(this.comboBox_ShiftClock_SelectedIndexChanged);
            // 
            // label_ShiftClock3001
            // 
            this.label_ShiftClock3001.AutoEllipsis = true;
            this.label_ShiftClock3001.Location = new System.Drawing.Point(20, 14);
            this.label_ShiftClock3001.Name = "label_ShiftClock3001";
            this.label_ShiftClock3001.Size = new System.Drawing.Size(71, 20);
            this.label_ShiftClock3001.TabIndex = 140;
            this.label_ShiftClock3001.Text = "波特率:";
            this.label_ShiftClock3001.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // checkBox_myBTL
            // 
            this.checkBox_myBTL.AutoEllipsis = true;
            this.checkBox_myBTL.Location = new System.Drawing.Point(22, 48);
            this.checkBox_myBTL.Name = "checkBox_myBTL";
            this.checkBox_myBTL.Size = new System.Drawing.Size(160, 16);
            this.checkBox_myBTL.TabIndex = 401;
            this.checkBox_myBTL.Text = "开启自定义波特率";
            this.checkBox_myBTL.UseVisualStyleBackColor = true;
            this.checkBox_myBTL.Click += new System.EventHandler(this.checkBox_myBTL_Click);
            // 
            // numericUpDown_myShiftClock
            // 
            this.numericUpDown_myShiftClock.Location = new System.Drawing.Point(99, 12);
            this.numericUpDown_myShiftClock.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.numericUpDown_myShiftClock.Minimum = new decimal(new int[] {
            200,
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
            // comboBox_disPlayMode
            // 
            this.comboBox_disPlayMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_disPlayMode.FormattingEnabled = true;
            this.comboBox_disPlayMode.Location = new System.Drawing.Point(343, 13);
            this.comboBox_disPlayMode.Name = "comboBox_disPlayMode";
            this.comboBox_disPlayMode.Size = new System.Drawing.Size(106, 20);
            this.comboBox_disPlayMode.TabIndex = 403;
            this.comboBox_disPlayMode.SelectedIndexChanged += new System.EventHandler(this.comboBox_disPlayMode_SelectedIndexChanged);
            // 
            // groupBox_DiplayMode
            // 
            this.groupBox_DiplayMode.AutoEllipsis = true;
            this.groupBox_DiplayMode.Location = new System.Drawing.Point(264, 14);
            this.groupBox_DiplayMode.Name = "groupBox_DiplayMode";
            this.groupBox_DiplayMode.Size = new System.Drawing.Size(71, 20);
            this.groupBox_DiplayMode.TabIndex = 404;
            this.groupBox_DiplayMode.Text = "显示模式:";
            this.groupBox_DiplayMode.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // UC_Capability_ChipUCS512_V2
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoScroll = true;
            this.Controls.Add(this.comboBox_disPlayMode);
            this.Controls.Add(this.groupBox_DiplayMode);
            this.Controls.Add(this.checkBox_myBTL);
            this.Controls.Add(this.label_BPS);
            this.Controls.Add(this.comboBox_ShiftClock);
            this.Controls.Add(this.label_ShiftClock3001);
            this.Controls.Add(this.numericUpDown_myShiftClock);
            this.Name = "UC_Capability_ChipUCS512_V2";
            this.Size = new System.Drawing.Size(579, 208);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_myShiftClock)).EndInit();
            this.ResumeLayout(false);

        }
        private System.ComponentModel.IContainer components;

        private System.Windows.Forms.ComboBox comboBox_ShiftClock;
        private System.Windows.Forms.Label label_ShiftClock3001;
        private System.Windows.Forms.Label label_BPS;
        #endregion
        private System.Windows.Forms.CheckBox checkBox_myBTL;
        private System.Windows.Forms.NumericUpDown numericUpDown_myShiftClock;
        private System.Windows.Forms.ComboBox comboBox_disPlayMode;
        private System.Windows.Forms.Label groupBox_DiplayMode;
    }
}
