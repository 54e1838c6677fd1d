/*
 * Hosts the per-chip extension panel for ChipType.Chip_MBI5253NewB and is exported through MEF as
 * a UC_ChipExtendBase. When ScanBdProp is assigned, the chip's extended property is cloned into
 * _extendProperty, and the controls edit that working copy. SaveDataParam gathers the control
 * values into the copy, adds board-level fields, and copies it back into the board's ChipPropey.
 * The three gain scrollbars, their text boxes and the synchronous checkbox all meet in
 * CaculateShowAndSendGainInfo, which updates the display text and _sendGainInfo together.
 * ScanBdProp must be assigned before the Load event runs, because Load and several handlers read
 * _scanBdProp directly.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Composition;
using System.IO;
using System.Windows.Forms;

using SyveTra.GigabitSystem.ChipDataClass;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.UI.NewChip;
using Nova.Control.Button;
using Nova.Windows.Forms;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// MBI5253NewB芯片
    /// </summary>
    [Export(typeof(NewChip.UC_ChipExtendBase))]
    public partial class UC_MBI5253NewBExtend : NewChip.UC_ChipExtendBase
    {
        private System.Windows.Forms.Panel panel_Normal;
        private Nova.Control.CrystalButton crystalButton_SetTime;
        private System.Windows.Forms.Label label_redChip;
        private System.Windows.Forms.Label label_greenChip;
        private System.Windows.Forms.Label label_blueChip;
        private System.Windows.Forms.ComboBox comboBox_greenFirstSweepDimFirst;
        private System.Windows.Forms.ComboBox comboBox_redFirstSweepDimFirst;
        private System.Windows.Forms.Label label_FirstSweepDimElimination;
        private System.Windows.Forms.ComboBox comboBox_blueFirstSweepDimFirst;
        private System.Windows.Forms.CheckBox checkBox_Gain;
        private System.Windows.Forms.GroupBox groupBox_SerCong;
        private Nova.Control.CrystalButton crystalButton_SetConfig;
        private System.Windows.Forms.Label label_Prompt;
        private System.Windows.Forms.CheckBox checkBox_SetConfig;
        private Nova.Control.CrystalButton crystalButton_Send;
        private Nova.Control.CrystalButton crystalButton_Advance;
        private System.Windows.Forms.CheckBox checkBox_EnDoubleRefresh;
        private System.Windows.Forms.Label label_reduceHigh;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.HScrollBar hScrollBar_RGain;
        private System.Windows.Forms.HScrollBar hScrollBar_GGain;
        private System.Windows.Forms.HScrollBar hScrollBar_BGain;
        private System.Windows.Forms.Label label_RGain;
        private System.Windows.Forms.Label label_GGain;
        private System.Windows.Forms.Label label_BGain;
        private Nova.Control.FloatNumberTextbox floatNumberTextbox_RedGain;
        private Nova.Control.FloatNumberTextbox floatNumberTextbox_GreenGain;
        private Nova.Control.FloatNumberTextbox floatNumberTextbox_BlueGain;
        private System.Windows.Forms.Label label_RGainUnit;
        private System.Windows.Forms.Label label_GGainUnit;
        private System.Windows.Forms.Label label_BGainUnit;
        private System.Windows.Forms.CheckBox checkBox_GainSynchronous;
        private System.Windows.Forms.GroupBox groupBox_Gain;
        private System.Windows.Forms.CheckBox checkBox_MutiRate;
        private System.Windows.Forms.CheckBox checkBox_GradualTransitionOptimizationSwitch;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label label_UnderEliminateGhostingEnhancedMode;
        private System.Windows.Forms.Label label_UnderEliminateGhosting;
        private System.Windows.Forms.Label label_grade1;
        private System.Windows.Forms.Label label_grade2;
        private System.Windows.Forms.CheckBox checkBox_BUnderEliminateGhostingEnhancedMode;
        private System.Windows.Forms.CheckBox checkBox_GUnderEliminateGhostingEnhancedMode;
        private System.Windows.Forms.CheckBox checkBox_RUnderEliminateGhostingEnhancedMode;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.CheckBox checkBox_BGrayHorizontalStripesEliminateLow;
        private System.Windows.Forms.CheckBox checkBox_GGrayHorizontalStripesEliminateLow;
        private System.Windows.Forms.CheckBox checkBox_RGrayHorizontalStripesEliminateLow;
        private System.Windows.Forms.Label label_GrayHorizontalStripesEliminateLow;
        private System.Windows.Forms.Label label_LowAshEnhanceUniformity;
        private System.Windows.Forms.CheckBox checkBox_BLowAshEnhanceUniformity;
        private System.Windows.Forms.CheckBox checkBox_GLowAshEnhanceUniformity;
        private System.Windows.Forms.CheckBox checkBox_RLowAshEnhanceUniformity;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label label_AdvancedLowAshColorCastCompensation1;
        private System.Windows.Forms.Label label_LowAshColorCastCompensation;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.Label label_AdvancedLowAshColorCastCompensation2;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.NumericUpDown numericUpDown_HGradualTransitionOptimization;
        private System.Windows.Forms.Label label_GradualTransitionOptimization;
        private System.Windows.Forms.NumericUpDown numericUpDown_LGradualTransitionOptimization;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.Label label_BlankingTime;
        private System.Windows.Forms.Label label34;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.NumericUpDown numericUpDown_LBlankingTime;
        private System.Windows.Forms.NumericUpDown numericUpDown_HBlankingTime;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.Label label_SwapErrorPoint;
        private System.Windows.Forms.Label label37;
        private System.Windows.Forms.NumericUpDown numericUpDown_BDislodgeBadPointsGrade;
        private System.Windows.Forms.NumericUpDown numericUpDown_GDislodgeBadPointsGrade;
        private System.Windows.Forms.NumericUpDown numericUpDown_RDislodgeBadPointsGrade;
        private System.Windows.Forms.Label label_GammaAdjust;
        private Nova.Control.Button.PopButton popButton_AType;
        private Nova.Control.Button.PopButton popButton_ManuallySet;
        private Nova.Control.Button.PopButton popButton_DType;
        private Nova.Control.Button.PopButton popButton_CType;
        private Nova.Control.Button.PopButton popButton_BType;
        private System.Windows.Forms.NumericUpDown numericUpDown_BAdvancedRLowAshColorCastCompensation2;
        private System.Windows.Forms.NumericUpDown numericUpDown_BAdvancedRLowAshColorCastCompensation1;
        private System.Windows.Forms.NumericUpDown numericUpDown_BLowAshColorCastCompensation;
        private System.Windows.Forms.NumericUpDown numericUpDown_GAdvancedRLowAshColorCastCompensation2;
        private System.Windows.Forms.NumericUpDown numericUpDown_GAdvancedRLowAshColorCastCompensation1;
        private System.Windows.Forms.NumericUpDown numericUpDown_GLowAshColorCastCompensation;
        private System.Windows.Forms.NumericUpDown numericUpDown_RAdvancedRLowAshColorCastCompensation2;
        private System.Windows.Forms.NumericUpDown numericUpDown_RAdvancedRLowAshColorCastCompensation1;
        private System.Windows.Forms.NumericUpDown numericUpDown_RLowAshColorCastCompensation;
        private System.Windows.Forms.NumericUpDown numericUpDown_RUnderEliminateGhost;
        private System.Windows.Forms.NumericUpDown numericUpDown_GUnderEliminateGhost;
        private System.Windows.Forms.NumericUpDown numericUpDown_BUnderEliminateGhost;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.Label label_chainRed;
        private System.Windows.Forms.Label label_chainGreen;
        private System.Windows.Forms.Label label_chainBue;
        private System.Windows.Forms.CheckBox checkBox_GradualTransitionOptimization;
        private System.Windows.Forms.Label label_AdvancedLowAshColorCastCompensation3;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.NumericUpDown numericUpDown_BAdvancedRLowAshColorCastCompensation3;
        private System.Windows.Forms.NumericUpDown numericUpDown_GAdvancedRLowAshColorCastCompensation3;
        private System.Windows.Forms.NumericUpDown numericUpDown_RAdvancedRLowAshColorCastCompensation3;
        private System.Windows.Forms.CheckBox checkBox_AutoRester;
        private Nova.Control.CrystalButton crystalButton_AutoResterSet;
        private Nova.Control.CrystalButton crystalButton_Rester;
        private System.Windows.Forms.GroupBox groupBox6;
        private System.Windows.Forms.Label label_DarkBlockCompensationThree;
        private System.Windows.Forms.Label label_DarkBlockCompensationTwo;
        private System.Windows.Forms.Label label_DarkBlockCompensationOne;
        private System.Windows.Forms.NumericUpDown numericUpDown_RTextGhostElimination;
        private System.Windows.Forms.NumericUpDown numericUpDown_GTextGhostElimination;
        private System.Windows.Forms.NumericUpDown numericUpDown_BTextGhostElimination;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.Label label35;
        private System.Windows.Forms.NumericUpDown numericUpDown_BFirstSweepBiasElimination;
        private System.Windows.Forms.NumericUpDown numericUpDown_BCrossCouplingOptimization;
        private System.Windows.Forms.NumericUpDown numericUpDown_GCrossCouplingOptimization;
        private System.Windows.Forms.NumericUpDown numericUpDown_GFirstSweepBiasElimination;
        private System.Windows.Forms.NumericUpDown numericUpDown_RFirstSweepBiasElimination;
        private System.Windows.Forms.NumericUpDown numericUpDown_RCrossCouplingOptimization;
        private System.Windows.Forms.GroupBox groupBox7;
        private System.Windows.Forms.Label label_GradientCompensationOne;
        private System.Windows.Forms.Label label_GradientCompensation;
        private System.Windows.Forms.NumericUpDown numericUpDown_RGradientCompensation;
        private System.Windows.Forms.NumericUpDown numericUpDown_GGradientCompensation;
        private System.Windows.Forms.NumericUpDown numericUpDown_BGradientCompensation;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.NumericUpDown numericUpDown_BGradientCompensationOne;
        private System.Windows.Forms.NumericUpDown numericUpDown_GGradientCompensationOne;
        private System.Windows.Forms.NumericUpDown numericUpDown_RGradientCompensationOne;
        private System.Windows.Forms.NumericUpDown numericUpDown_blueFirstSweepDimFirst;
        private System.Windows.Forms.NumericUpDown numericUpDown_greenFirstSweepDimFirst;
        private System.Windows.Forms.NumericUpDown numericUpDown_redFirstSweepDimFirst;
        private System.Windows.Forms.Panel panel_Expert;
        private System.Windows.Forms.DataGridView dataGridView_RegistorList;
        private Nova.Control.CrystalButton crystalButton_DefalutValue;
        private System.Windows.Forms.CheckBox checkBox_UsingGamma;

        private System.ComponentModel.IContainer components = null;

        private string[] Restoration = new string[] { "复位成功", "自动复位设置成功", "自动复位时间设置成功",
        "复位失败", "自动复位设置失败", "自动复位时间设置失败" };

        /// <summary>
        /// 扩展性参数
        /// </summary>
        private ChipMBI5253NewBRGBVExtendProperty _extendProperty {
            get;
            set;
        } = new ChipMBI5253NewBRGBVExtendProperty();
        /// <summary>
        /// Exposes the working copy itself. Unlike the ScanBdProp setter, this setter stores the
        /// given reference without cloning it, so later edits in the panel change the caller's
        /// object directly.
        /// </summary>
        public ChipMBI5253NewBRGBVExtendProperty ExtendProperty {
            get {
                return this._extendProperty;
            }
            set {
                this._extendProperty = value;
            }
        }

        /// <summary>
        /// 芯片的内建属性值的信息表
        /// </summary>
        private Dictionary<SyveTra.GigabitSystem.Common.ChipType, SyveTra.GigabitSystem.Common.ChipInfo> _chipBuildInAttributeDict {
            get;
            set;
        } = null;
        /// <summary>
        /// Stays null until a caller assigns a table.
        /// </summary>
        public Dictionary<SyveTra.GigabitSystem.Common.ChipType, SyveTra.GigabitSystem.Common.ChipInfo> ChipBuildInAttributeDict {
            get { return this._chipBuildInAttributeDict; }
            set { this._chipBuildInAttributeDict = value; }
        }

        /// <summary>
        /// 接收机参数对象
        /// </summary>
        private ScanBoardProperty _scanBdProp = null;
        /// <summary>
        /// Each read first pushes the working copy into the board object through CopyTo, so every
        /// caller that reads ScanBdProp sees the panel's current extended values. _scanBdProp must
        /// already be assigned, or the getter dereferences null.
        /// </summary>
        public override ScanBoardProperty ScanBdProp {
            get {
                //更新芯片的扩展参数
                _extendProperty.CopyTo(_scanBdProp.ChipPropey as ChipMBI5253NewBRGBVExtendProperty);
                return _scanBdProp;
            }
            set {
                // The working copy is replaced only when the board's ChipPropey is this chip's
                // extended type; for any other type the previous working copy stays. The value
                // must not be null.
                if(value.ChipPropey is ChipMBI5253NewBRGBVExtendProperty) {
                    ChipMBI5253NewBRGBVExtendProperty extendProp = value.ChipPropey as ChipMBI5253NewBRGBVExtendProperty;
                    // Cloning keeps edits in the panel apart from the board object until a read of
                    // ScanBdProp or SaveDataParam copies them back.
                    _extendProperty = (ChipMBI5253NewBRGBVExtendProperty)extendProp.Clone();
                    _isEnMultiplyGclk = _extendProperty.EnGCLKMutiRate;
                    _addedGclkNum = _extendProperty.GclkAddedNumer;
                }
                // The board reference is stored even when the property type does not match, so
                // later reads still copy the working copy into it.
                _scanBdProp = value;
            }
        }

        /// <summary>
        /// Starts as ManuallySet, which is the default built-in gamma choice until a caller changes
        /// it.
        /// </summary>
        private NewChip.DefaultGammaType _gammaType {
            get;
            set;
        } = NewChip.DefaultGammaType.ManuallySet;

        /// <summary>
        /// 内置伽玛类型
        /// </summary>
        public NewChip.DefaultGammaType GammaType {
            get { return this._gammaType; }
            set { this._gammaType = value; }
        }

        /// <summary>
        /// 新版伽玛数组data
        /// </summary>
        private byte[] _gammaTable = new byte[512];

        private string GAMMANAMEA = "AAAAA.gamdat";
        private string GAMMANAMEB = "BBBBB.gamdat";
        private string GAMMANAMEC = "CCCCC.gamdat";
        private string GAMMANAMED = "DDDDD.gamdat";

        /// <summary>
        /// 内置伽玛类型控件
        /// </summary>
        private PopButton _popButton = null;

        /// <summary>
        /// Uc颜色温度/亮度信息对象
        /// </summary>
        private ColorTempBrightInfo _colorTempBrightInfo {
            get;
            set;
        } = new ColorTempBrightInfo();

        /// <summary>
        /// 发送的亮度/色温值
        /// </summary>
        private GainInfo _sendGainInfo = new GainInfo();

        /// <summary>
        /// 当前是否点击
        /// </summary>
        private bool _isClick = false;

        /// <summary>
        /// 是否调用了发送数据的接口
        /// </summary>
        private bool _isSendData {
            get;
            set;
        } = false;

        /// <summary>
        /// 文本框是否发生了变化
        /// </summary>
        private bool _textValueIsChanged = false;
        private Byte[] mask = null;

        /// <summary>
        /// Header texts for the four register-grid columns, in the order InitRegistorList adds
        /// them: index, red, green, blue.
        /// </summary>
        private string[] _strRegistor = new string[] { "寄存器编号", "红芯片", "绿芯片", "蓝芯片" };

        /// <summary>
        /// 是否额外输出GCLK
        /// </summary>
        private bool _isEnMultiplyGclk = false;

        /// <summary>
        /// 额外赠送的GCLK数
        /// </summary>
        private byte _addedGclkNum = 0;

        /// <summary>
        /// The chip type is set after InitializeComponent, so base-class logic that depends on
        /// ChipType sees it once the designer controls exist.
        /// </summary>
        public UC_MBI5253NewBExtend() {
            InitializeComponent();
            this.ChipType = ChipType.Chip_MBI5253NewB;
        }
        
        /// <summary>
        /// 控件加载
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void UC_MBI5253NewBExtend_Load(object sender, EventArgs e) {
            //翻译
            Translate();

            // Synchronous gain is cleared before InitialGain runs. Otherwise the first
            // scroll-handler call inside it would copy the red position onto the green and blue
            // bars.
            checkBox_GainSynchronous.Checked = false;
            InitialGain();
            InitRegistorList();       
            InitialResetInfo();
            InitialPopButton();           
            // The second argument is true here, but false when the mode button toggles the mode.
            EnabledControl(this.ExtendProperty.IsAdvancedMode, true);
            // Reads _scanBdProp directly, so the board object must be assigned before the control
            // loads.
            checkBox_UsingGamma.Checked = _scanBdProp.IsSetLowEffectGamma;
            crystalButton_SetConfig.Enabled = checkBox_SetConfig.Checked;
        }

        /// <summary>
        /// 保存数据
        /// </summary>
        public override void SaveDataParam() {
            //从新板卡高级设置数据的控件中获取数据
            if(this.ExtendProperty.IsAdvancedMode) {
                // Which control set feeds the working copy depends on IsAdvancedMode, the same
                // flag the mode button toggles.
                GetParamFromAdvaced();
            } else {
                GetParamFromOrdinary();
            }
            // The GCLK values captured in the ScanBdProp setter are written back unchanged, so a
            // save keeps them even though no control in this class edits them.
            _extendProperty.EnGCLKMutiRate = _isEnMultiplyGclk;
            _extendProperty.GclkAddedNumer = _addedGclkNum;
            // The casts to byte keep only the low eight bits: a SubFields value of 260, for
            // example, is stored as 4.
            _extendProperty.SubField = (Byte)_scanBdProp.SubFields;
            _extendProperty.GrayDepth = _scanBdProp.GrayDepth;
            _extendProperty.ScanCount = (byte)_scanBdProp.StandardLedModuleProp.ScanType;

            // These fields must be set before this copy. Reading ScanBdProp also runs CopyTo in
            // its getter, so the working copy is pushed into the board object twice.
            _extendProperty.CopyTo(this.ScanBdProp.ChipPropey as ChipMBI5253NewBRGBVExtendProperty);

            // The gamma checkbox is written to the board object directly rather than through the
            // extended property.
            _scanBdProp.IsSetLowEffectGamma = checkBox_UsingGamma.Checked;
        }

        public override void UpdateDataParam() {
            base.UpdateDataParam();
        }

        /// <summary>
        /// 初始化寄存器列表控件
        /// </summary>
        /// <returns>不涉及，无返回值</returns>
        private void InitRegistorList() {
            // The area left after the row headers is split evenly among the four columns. For
            // example, a width of 500 with 40 for the row headers gives 115 per column.
            int width = (dataGridView_RegistorList.Width - dataGridView_RegistorList.RowHeadersWidth) / 4;
            //清除所有的列
            dataGridView_RegistorList.Columns.Clear();
            //添加并绑定列信息
            DataGridViewTextBoxColumn textBoxColumn = new DataGridViewTextBoxColumn();
            textBoxColumn.Name = "RegistorIndex";
            textBoxColumn.HeaderText = _strRegistor[0];
            textBoxColumn.DataPropertyName = "RegistorIndex";
            textBoxColumn.ReadOnly = true;
            textBoxColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
            textBoxColumn.Width = width;
            dataGridView_RegistorList.Columns.Add(textBoxColumn);

            textBoxColumn = new DataGridViewTextBoxColumn();
            textBoxColumn.Name = "RedChipRegistor";
            textBoxColumn.HeaderText = _strRegistor[1];
            textBoxColumn.DataPropertyName = "RedChipRegistor";
            textBoxColumn.ReadOnly = true;
            textBoxColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
            textBoxColumn.Width = width;
            dataGridView_RegistorList.Columns.Add(textBoxColumn);

            textBoxColumn = new DataGridViewTextBoxColumn();
            textBoxColumn.Name = "GreenChipRegistor";
            textBoxColumn.HeaderText = _strRegistor[2];
            textBoxColumn.DataPropertyName = "GreenChipRegistor";
            textBoxColumn.ReadOnly = true;
            textBoxColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
            textBoxColumn.Width = width;
            dataGridView_RegistorList.Columns.Add(textBoxColumn);

            textBoxColumn = new DataGridViewTextBoxColumn();
            textBoxColumn.Name = "BlueChipRegistor";
            textBoxColumn.HeaderText = _strRegistor[3];
            textBoxColumn.DataPropertyName = "BlueChipRegistor";
            textBoxColumn.ReadOnly = true;
            textBoxColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
            textBoxColumn.Width = width;
            dataGridView_RegistorList.Columns.Add(textBoxColumn);

            //清除所有的行
            dataGridView_RegistorList.Rows.Clear();
            //添加并设置行属性
            dataGridView_RegistorList.TabStop = false;
            int index = 0;
            // One row per register. Row i shows register i of the red, green and blue property
            // arrays, so each array must hold at least REG_LENGTH entries.
            for(int i = 0; i < _extendProperty.REG_LENGTH; i++) {
                DataGridViewRow row = new DataGridViewRow();
                // The rows share the grid height, less one pixel each. For example, a height of
                // 400 with REG_LENGTH 16 gives rows of 24.
                row.Height = dataGridView_RegistorList.Height / this._extendProperty.REG_LENGTH - 1;
                index = dataGridView_RegistorList.Rows.Add(row);
                dataGridView_RegistorList.Rows[index].Cells[0].Value = (i + 1).ToString();    //寄存器编号
                // X4 shows four upper-case hex digits with leading zeros: 0x1A becomes "001A".
                // CellEndEdit expects the same form back.
                dataGridView_RegistorList.Rows[index].Cells[1].Value = this._extendProperty.RedProperty.RegisterArray[i].ToString("X4");      //红芯片寄存器初值
                dataGridView_RegistorList.Rows[index].Cells[2].Value = this._extendProperty.GreenProperty.RegisterArray[i].ToString("X4");    //绿芯片寄存器初值
                dataGridView_RegistorList.Rows[index].Cells[3].Value = this._extendProperty.BlueProperty.RegisterArray[i].ToString("X4");     //蓝芯片寄存器初值
                // Only the index column is locked. The three chip columns stay editable, and
                // CellEndEdit checks each edit.
                dataGridView_RegistorList.Rows[index].Cells[0].ReadOnly = true;
                dataGridView_RegistorList.Rows[index].Cells[1].ReadOnly = false;
                dataGridView_RegistorList.Rows[index].Cells[2].ReadOnly = false;
                dataGridView_RegistorList.Rows[index].Cells[3].ReadOnly = false;
            }
        }

        /// <summary>
        /// 初始化复位设置选项
        /// </summary>
        private void InitialResetInfo() {
            // Exactly one reset button is enabled: auto-reset settings when the switch is on, the
            // manual reset button when it is off.
            checkBox_AutoRester.Checked = _scanBdProp.AutoOrManual5252ResetSwitch;
            if(checkBox_AutoRester.Checked) {
                crystalButton_AutoResterSet.Enabled = true;
                crystalButton_Rester.Enabled = false;
            } else {
                crystalButton_AutoResterSet.Enabled = false;
                crystalButton_Rester.Enabled = true;
            }
        }

        #region Gain控件操作方法
        /// <summary>
        /// 初始化亮度色温相关控件
        /// </summary>
        private void InitialGain() {
            // CurrentGain values go straight into the scrollbars, so each must lie inside that
            // bar's Minimum–Maximum range, or WinForms throws ArgumentOutOfRangeException.
            this.hScrollBar_RGain.Value = _extendProperty.RedProperty.CurrentGain;
            this.hScrollBar_GGain.Value = _extendProperty.GreenProperty.CurrentGain;
            this.hScrollBar_BGain.Value = _extendProperty.BlueProperty.CurrentGain;

            // The handlers ignore their arguments, so null is passed just to refresh the text
            // boxes and _sendGainInfo from the positions set above. Setting Value in code does not
            // raise Scroll by itself.
            hScrollBar_RGain_Scroll(null, null);
            hScrollBar_GGain_Scroll(null, null);
            hScrollBar_BGain_Scroll(null, null);

            //失去TEXT焦点
            this.floatNumberTextbox_RedGain.LostFocus += floatNumberTextbox_RedGain_LostFocus;
            this.floatNumberTextbox_GreenGain.LostFocus += floatNumberTextbox_GreenGain_LostFocus;
            this.floatNumberTextbox_BlueGain.LostFocus += floatNumberTextbox_BlueGain_LostFocus;
        }

        /// <summary>
        /// 更新寄存器列表列表中的值
        /// </summary>
        private void UpdateRegUIControl() {
            // Addresses rows by index, so InitRegistorList must have built the rows already. Only
            // the three chip columns are refreshed; the index column keeps its numbers.
            for(int i = 0; i < this._extendProperty.REG_LENGTH; i++) {
                this.dataGridView_RegistorList.Rows[i].Cells[1].Value = this._extendProperty.RedProperty.RegisterArray[i].ToString("X4");      //红芯片寄存器初值
                this.dataGridView_RegistorList.Rows[i].Cells[2].Value = this._extendProperty.GreenProperty.RegisterArray[i].ToString("X4");    //绿芯片寄存器初值
                this.dataGridView_RegistorList.Rows[i].Cells[3].Value = this._extendProperty.BlueProperty.RegisterArray[i].ToString("X4");     //蓝芯片寄存器初值
            }
        }
        #endregion

        #region 伽玛表以及色温/亮度按钮工具
        /// <summary>
        /// 保存伽玛表到文件中
        /// </summary>
        /// <param name="fileName"></param>
        /// <returns></returns>
        public bool SaveGammaTableToFile(byte[] gammaTable, string fileName) {
            // A null table writes nothing and returns false.
            if(null == gammaTable) return false;
            FileStream bufferFileItem = null;
            try {
                // A bare file name has no directory part, so no directory is created and the file
                // goes to the current working directory.
                string directoryName = Path.GetDirectoryName(fileName);
                if(!string.IsNullOrEmpty(directoryName) && !Directory.Exists(directoryName)) {
                    Directory.CreateDirectory(directoryName);
                }
                // FileMode.Create overwrites any file that already exists. FileShare.None keeps
                // other openers out until Close.
                bufferFileItem = new FileStream(fileName, FileMode.Create, FileAccess.Write, FileShare.None);
                bufferFileItem.Write(gammaTable, 0, gammaTable.Length);
                bufferFileItem.Close();
                return true;
            }
            catch(Exception ex) {
                ex.ToString();
                // On any failure the stream is closed if it was opened, and the method reports
                // false instead of throwing.
                if(null != bufferFileItem) {
                    bufferFileItem.Close();
                }
                return false;
            }
        }
        #endregion

        /// <summary>
        /// 参数设置
        /// </summary>
        private void crystalButton_SetTime_Click(object sender, EventArgs e) {
            // Nothing happens until a board object has been assigned.
            if(null == _scanBdProp) {
                return;
            }
            using(Frm_SetTime frmMBIINFO = new Frm_SetTime()) {
                // The dialog starts from the board's current values. CtrlEndPoint is passed in,
                // but only the two values below are written back.
                frmMBIINFO.LineOccation = this._scanBdProp.RowChangePoint;
                frmMBIINFO.DHT = _scanBdProp.MBI515xDhT;
                frmMBIINFO.CtrlEndPoint = _scanBdProp.CtrlEndPoint;
                frmMBIINFO.StartPosition = FormStartPosition.CenterScreen;
                // Cancelling or closing the dialog leaves the board object unchanged.
                if(frmMBIINFO.ShowDialog() != DialogResult.OK) {
                    return;
                }
                // DHT is cast to byte, so only its low eight bits are stored.
                this._scanBdProp.RowChangePoint = frmMBIINFO.LineOccation;
                this._scanBdProp.MBI515xDhT = (byte)frmMBIINFO.DHT;
            }
        }

        /// <summary>
        /// 高级/普通设置按钮
        /// </summary>
        private void crystalButton_expert_Click(object sender, EventArgs e) {
            // Toggles between advanced and ordinary mode and rebuilds the control states for the
            // new mode. The choice is kept in the working copy, so SaveDataParam later reads from
            // the matching control set.
            _isClick = true;
            this.ExtendProperty.IsAdvancedMode = !this.ExtendProperty.IsAdvancedMode;
            EnabledControl(this.ExtendProperty.IsAdvancedMode, false);
        }

        /// <summary>
        /// 检查低灰校正开启复选框状态变更验证处理事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void checkBox_IsOpenLowAshCompensation_CheckedChanged(object sender, EventArgs e) {
            // The sender must be a CheckBox, or the cast throws.
            CheckBox checkBox = (CheckBox)sender;
            this.checkBox_GradualTransitionOptimization.Checked = checkBox.Checked;
            // Writing through ScanBdProp also runs its getter's CopyTo, so the working copy is
            // pushed to the board at the same time.
            this.ScanBdProp.IsOpenLowAshCompensation = this.checkBox_GradualTransitionOptimization.Checked;
        }

        /// <summary>
        /// 发送寄存器数据
        /// </summary>
        private void crystalButton_SewndData_Click(object sender, EventArgs e) {
            // The flag is set before the send call, so SendExtendData runs with _isSendData
            // already true.
            this._isSendData = true;
            SendExtendData();
        }

        /// <summary>
        /// 在"EndEdit"事件中完成格式检查
        /// </summary>
        private void dataGridView_RegistorList_CellEndEdit(object sender, DataGridViewCellEventArgs e) {
            string inputFormatErr = string.Empty;
            int index0 = e.RowIndex;
            int index1 = e.ColumnIndex;
            //获得错误码提示
            if(!CustomTransform.GetLanguageString("InputDataFormatError", this.LanguageTable, out inputFormatErr)) {
                inputFormatErr = "格式不正确！（请输入0x0000~0xFFFF之间四位十六进制数）";
            }
            try {
                // Convert.ToInt32 with base 16 accepts an optional "0x" prefix. An empty, null or
                // non-hex cell throws and is handled by the catch below. For example, "1G" throws
                // FormatException, and the cell is reset to "0000".
                int value = Convert.ToInt32(dataGridView_RegistorList.Rows[index0].Cells[index1].Value.ToString(), 16);
                // An eight-digit entry such as "FFFFFFFF" parses as -1 and "10000" as 65536; both
                // fall outside 0–0xFFFF, so the cell is reset to "0000" and the error is shown.
                if(value < 0 || value > 0xFFFF) {
                    dataGridView_RegistorList.Rows[index0].Cells[index1].Value = 0.ToString("X4");
                    CustomMessageBox.ShowCustomMessageBox(this.ParentForm, inputFormatErr, "",
                        MessageBoxButtons.OK, MessageBoxIconType.Error);
                }
            }
            catch {
                // Any parse failure, including a null cell value, resets the cell to "0000" in the
                // same format the grid uses.
                dataGridView_RegistorList.Rows[index0].Cells[index1].Value = 0.ToString("X4");
                CustomMessageBox.ShowCustomMessageBox(this.ParentForm, inputFormatErr, "",
MessageBoxButtons.OK, MessageBoxIconType.Error);
            }
        }

        private void SetControlValue(System.Windows.Forms.Control ctrl,int realValue) {
            // Controls other than NumericUpDown are silently ignored.
            if(!(ctrl is NumericUpDown)) {
                return;
            }
            NumericUpDown tmpCtrl = (NumericUpDown)(ctrl);

            // The decimal bounds are truncated to int before comparison.
            int minimumValue = (int)tmpCtrl.Minimum;
            int maximumValue = (int)tmpCtrl.Maximum;

            // Clamps rather than throws. For example, with Minimum 0 and Maximum 15, a value of 20
            // sets 15 and -3 sets 0.
            if(realValue < minimumValue) {
                tmpCtrl.Value = minimumValue;
            } else if(realValue > maximumValue) {
                tmpCtrl.Value = maximumValue;
            }else {
                tmpCtrl.Value = realValue;
            }
        }

        #region Gain控件操作方法
        private void hScrollBar_RGain_Scroll(object sender, ScrollEventArgs e) {
            // The bar value is cast to byte, so only its low eight bits reach the calculation.
            CaculateShowAndSendGainInfo((byte)this.hScrollBar_RGain.Value);
        }

        private void hScrollBar_GGain_Scroll(object sender, ScrollEventArgs e) {
            CaculateShowAndSendGainInfo((byte)this.hScrollBar_GGain.Value);
        }

        private void hScrollBar_BGain_Scroll(object sender, ScrollEventArgs e) {
            CaculateShowAndSendGainInfo((byte)this.hScrollBar_BGain.Value);
        }

        private void floatNumberTextbox_RedGain_TextChanged(object sender, EventArgs e) {
            // One flag is shared by all three gain text boxes. It only marks that some text
            // changed since the last LostFocus handling.
            _textValueIsChanged = true;
        }

        private void floatNumberTextbox_RedGain_EnterKeyDownEvent(object sender, KeyEventArgs e) {
            //根据输入的值计算GainStep并改变RedGainScrollBar 的value
            byte gainstep = 0;
            float precentValue = 0;
            // precentValue is passed in as 0. If the text cannot be turned into a gain step, the
            // scrollbar and all displayed values stay as they were.
            if(!GetGainStepBySetting(this.floatNumberTextbox_RedGain.Text, precentValue, out gainstep)) {
                return;
            }
            //改变亮度文本值
            this.hScrollBar_RGain.Value = gainstep;
            // Setting Value in code does not raise Scroll, so the handler is called directly to
            // refresh the texts and _sendGainInfo.
            hScrollBar_RGain_Scroll(this, new ScrollEventArgs(ScrollEventType.EndScroll, gainstep));
        }

        private void floatNumberTextbox_RedGain_LostFocus(object sender, EventArgs e) {
            // Re-applies the typed text only when it changed. The flag is cleared first, so the
            // text written back by the scroll handler is not applied again on the next focus loss.
            if(_textValueIsChanged) {
                _textValueIsChanged = false;
                floatNumberTextbox_RedGain_EnterKeyDownEvent(null, null);
            }
        }

        private void floatNumberTextbox_GreenGain_TextChanged(object sender, EventArgs e) {
            _textValueIsChanged = true;
        }

        private void floatNumberTextbox_GreenGain_EnterKeyDownEvent(object sender, KeyEventArgs e) {
            byte gainstep = 0;
            float precentValue = 0;
            if(!GetGainStepBySetting(this.floatNumberTextbox_GreenGain.Text, precentValue, out gainstep)) {
                return;
            }
            //改变亮度文本值
            this.hScrollBar_GGain.Value = gainstep;
            hScrollBar_GGain_Scroll(this, new ScrollEventArgs(ScrollEventType.EndScroll, gainstep));
        }

        private void floatNumberTextbox_GreenGain_LostFocus(object sender, EventArgs e) {
            if(_textValueIsChanged) {
                _textValueIsChanged = false;
                floatNumberTextbox_GreenGain_EnterKeyDownEvent(null, null);
            }
        }

        private void floatNumberTextbox_BlueGain_TextChanged(object sender, EventArgs e) {
            _textValueIsChanged = true;
        }

        private void floatNumberTextbox_BlueGain_EnterKeyDownEvent(object sender, KeyEventArgs e) {
            byte gainstep = 0;
            float precentValue = 0;
            if(!GetGainStepBySetting(this.floatNumberTextbox_BlueGain.Text, precentValue, out gainstep)) {
                return;
            }
            //改变亮度文本值
            this.hScrollBar_BGain.Value = gainstep;
            hScrollBar_BGain_Scroll(this, new ScrollEventArgs(ScrollEventType.EndScroll, gainstep));
        }

        private void floatNumberTextbox_BlueGain_LostFocus(object sender, EventArgs e) {
            if(_textValueIsChanged) {
                _textValueIsChanged = false;
                floatNumberTextbox_BlueGain_EnterKeyDownEvent(null, null);
            }
        }

        private void checkBox_Gain_CheckedChanged(object sender, EventArgs e) {
            // The gain group is shown only while its checkbox is checked.
            this.groupBox_Gain.Visible = this.checkBox_Gain.Checked;
        }

        private void checkBox_GainSynchronous_CheckedChanged(object sender, EventArgs e) {
        }

        /// <summary>
        /// 计算并发送
        /// </summary>
        private void CaculateShowAndSendGainInfo(byte operHcrollBarValue) {
            float tempBright = 0;
            string tempShowText = "";

            //此处为更改一个，改变另外两个
            if(checkBox_GainSynchronous.Checked) {
                // With synchronous gain on, the value passed in overrides all three bars, so the
                // bar that was moved sets the other two. Writing Value here does not raise Scroll,
                // so there is no recursion.
                this.hScrollBar_RGain.Value = operHcrollBarValue;
                this.hScrollBar_GGain.Value = operHcrollBarValue;
                this.hScrollBar_BGain.Value = operHcrollBarValue;
            }

            // Each channel is converted in turn: red, then green, then blue. The first failure
            // stops the method, leaving later text boxes, the later send gains and
            // _colorTempBrightInfo as they were.
            if(!GetShowAndSendCurrentGain(this.hScrollBar_RGain.Value, out tempBright, out _sendGainInfo.RedGain)) {
                return;
            }
            tempShowText = GetCurrentDisplayStr(tempBright);
            this.floatNumberTextbox_RedGain.Text = tempShowText;
            if(!GetShowAndSendCurrentGain(this.hScrollBar_GGain.Value, out tempBright, out _sendGainInfo.GreenGain)) {
                return;
            }
            tempShowText = GetCurrentDisplayStr(tempBright);
            this.floatNumberTextbox_GreenGain.Text = tempShowText;

            if(!GetShowAndSendCurrentGain(this.hScrollBar_BGain.Value, out tempBright, out _sendGainInfo.BlueGain)) {
                return;
            }
            tempShowText = GetCurrentDisplayStr(tempBright);
            this.floatNumberTextbox_BlueGain.Text = tempShowText;
            // VRedGain mirrors the red send gain. _colorTempBrightInfo then stores the raw bar
            // positions rather than the converted values, and only after all three conversions
            // have succeeded.
            _sendGainInfo.VRedGain = _sendGainInfo.RedGain;
            //为计算RGB矫正系数实时更新颜色温度/亮度信息
            _colorTempBrightInfo.RedGain = (byte)this.hScrollBar_RGain.Value;
            _colorTempBrightInfo.GreenGain = (byte)this.hScrollBar_GGain.Value;
            _colorTempBrightInfo.BlueGain = (byte)this.hScrollBar_BGain.Value;
        }
        #endregion
    }
}
