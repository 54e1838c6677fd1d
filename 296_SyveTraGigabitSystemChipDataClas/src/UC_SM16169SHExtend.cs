/*
 * Edits one chip's extended settings in two views: a normal panel of per-colour numeric and
 * check-box settings, and an expert grid of raw 16-bit registers 2 to 33 for red, green and blue.
 * The ScanBdProp setter clones the board's chip property into _extendProperty, and both views read
 * from and write to that copy. Switching views first copies the view being left into
 * _extendProperty, but only when the switch comes from the button, and then repaints the other
 * view. Send harvests the visible view through SaveDataParam, then writes the serialised registers
 * and the three gamma tables through ServerProxy. Bad-point actions send broadcast commands
 * through the asynchronous template, and the gamma buttons load files into _gammaTable and copy it
 * into all three colour tables. ScanBdProp must be set before the Load event, because Load reads
 * _extendProperty.IsAdvancedMode.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;
using Nova.Message.Common;
using SyveTra.GigabitSystem.Common;
using Nova.Windows.Forms;
using SyveTra.GigabitSystem.DataClass;
using SyveTra.GigabitSystem.ProtocolEnum;
using Nova.IO.Port;
using SyveTra.GigabitSystem.UI.NewChip;
using Nova.Drawing;
using Nova.Lct.Framework.Common;
using Nova.Lct.Framework.Global;
using SyveTra.GigabitSystem.HWConfigAccessor;
using Nova.Control.Button;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// 芯片扩展信息控件类（SM16169SH芯片）
    /// </summary>
    public partial class UC_SM16169SHExtend : UC_ChipExtendBase
    {
        #region 静态变量
        /// <summary>
        /// Gamma名称定义
        /// </summary>
        private static string GAMMAA = "Gama_A.gamdat";
        /// <summary>
        /// Together with GAMMAA, these five file names are appended to ConstValue.COMMONDATA_PATH.
        /// InitialPopButton tries them in A-to-E order against the current red table, and the
        /// button of the first match is marked as selected.
        /// </summary>
        private static string GAMMAB = "Gama_B.gamdat";
        private static string GAMMAC = "Gama_C.gamdat";
        private static string GAMMAD = "Gama_D.gamdat";
        private static string GAMMAE = "Gama_E.gamdat";
        #endregion

        #region 成员变量
        /// <summary>
        /// Holds the button most recently marked as selected by AllowSenderSingleRidge; a null
        /// argument there leaves it unchanged.
        /// </summary>
        private PopButton _popButton;

        /// <summary>
        /// gamma表
        /// </summary>
        private byte[] _gammaTable = new byte[512];
        /// <summary>
        /// One tooltip is shared by all five gamma buttons; the hover handler recreates it if it is
        /// null and retargets it to the hovered button.
        /// </summary>
        ToolTip _toolTip = new ToolTip();//toolTip提示信息
        /// <summary>
        /// 保存当前模组属性配置信息 
        /// </summary>
        private ChipSM16169SHRGBVExtendProperty _extendProperty;

        /// <summary>
        /// 是否进行了高级模式普通模式切换，用来标识UpdateAdvanceUI和UpdateOrdinaryUI的更改是否由按钮点击所更新，false：不是用户点击更新 true：为用户点击更新
        /// </summary>
        private bool _isClick = false;

        /// <summary>
        /// 是否初始化UpdateAdvanceUI和UpdateOrdinaryUI中的各更新UI的赋值更改事件，false为用户改动控件事件更改赋值，true为初始化UI时更改赋值
        /// </summary>
        private bool _isInitUI = false;
        /// <summary>
        /// 逐行扫描
        /// </summary>
        private ushort _rowScanGrayScale = 0;
        /// <summary>
        /// 分频
        /// </summary>
        private byte _frequencyDivisionFactor = 0;

        /// <summary>
        /// 获取或更改当前扫描板属性
        /// </summary>
        private ScanBoardProperty _scanBoardProperty = new ScanBoardProperty();
        /// <summary>
        /// 芯片组装列表表头
        /// </summary>
        private readonly string[] _columnHeaderTextArray = new string[] { "寄存器编号", "红芯片", "绿芯片", "蓝芯片" };
        /// <summary>
        /// 芯片组装列表对应列属性名称
        /// </summary>
        private readonly string[] _columnNameArray = new string[] { "RegistorIndex", "RedChipRegistor", "GreenChipRegistor", "BlueChipRegistor" };
        #endregion

        #region 窗体事件
        /// <summary>
        /// 构造函数
        /// </summary>
        public UC_SM16169SHExtend()
        {
            // InitializeComponent must run first, because every later member touches designer
            // controls.
            InitializeComponent();
            // Tags this control with its chip type; the number is used as it stands.
            ChipType = new ChipType(323);
        }

        /// <summary>
        /// 获取或更改当前扫描板属性
        /// </summary>
        public override ScanBoardProperty ScanBdProp
        {
            // _extendProperty is refreshed only when the incoming chip property has this exact
            // type. Otherwise the previous _extendProperty, possibly still null, stays in place
            // while _scanBoardProperty is replaced.
            set
            {
                if (value.ChipPropey is ChipSM16169SHRGBVExtendProperty)
                {
                    ChipSM16169SHRGBVExtendProperty chipSUM16169RGBExPro = value.ChipPropey as ChipSM16169SHRGBVExtendProperty;
                    // The control works on a clone. The getter is the way edits reach the board's
                    // own chip property, through CopyTo.
                    _extendProperty = (ChipSM16169SHRGBVExtendProperty)chipSUM16169RGBExPro.Clone();
                    // Row-scan grayscale and the division factor are cached here at set time.
                    // ResetScanPropParams writes them back into _extendProperty on every save and
                    // every default restore, so the values from the board survive a register
                    // reset.
                    _rowScanGrayScale = _extendProperty.RowScanGrayScale;
                    _frequencyDivisionFactor = _extendProperty.FrequencyDivisionFactor;
                }
                _scanBoardProperty = value;
            }
            // Every read copies _extendProperty back into the stored board's chip property before
            // returning it. SendRegData and the self-test button therefore see current edits each
            // time they read ScanBdProp. The as-cast yields null when the chip property is of
            // another type.
            get
            {
                _extendProperty.CopyTo(_scanBoardProperty.ChipPropey as ChipSM16169SHRGBVExtendProperty);
                return _scanBoardProperty;
            }
        }

        /// <summary>
        /// 加载窗体关联的元件、重置窗体元件尺寸大小
        /// </summary>
        /// <param name="sender">发生事件的对象</param>
        /// <param name="e">事件</param>
        private void UC_SM16169SHExtend_Load(object sender, EventArgs e)
        {
            // The order matters. Translate fills the header texts before InitRegistorList builds
            // the columns. InitRegistorList creates the 32 rows before UpdateMode, whose
            // UpdateAdvanceUI indexes rows 0 to 31 directly.
            Translate();
            InitCurrentGain();
            InitialPopButton();
            InitRegistorList();
            UpdateMode(_extendProperty.IsAdvancedMode);
            // The designer lays the panels side by side: the normal panel is 647 wide at x=3 and
            // the expert panel is 629 wide at x=656, in a 1294-wide control. Here the expert panel
            // is stacked onto the normal one and the width is cut to 666, so only one panel shows
            // at a time.
            panel_Expert.Location = panel_Normal.Location;
            this.Size = new System.Drawing.Size(666, this.Size.Height);
        }
        #endregion

        #region 初始化函数
        /// <summary>
        /// 更新语言
        /// </summary>
        private void Translate()
        {
            if (this.LanguageTable != null)
            {
                // Runs only when a language table exists; otherwise the built-in Chinese headers
                // stay. Each header is looked up by its key, with the current text passed along.
                this._columnHeaderTextArray[0] = this.GetLangControlText(this.LanguageTable, "RegisterID", this._columnHeaderTextArray[0]);
                this._columnHeaderTextArray[1] = this.GetLangControlText(this.LanguageTable, "RedChip", this._columnHeaderTextArray[1]);
                this._columnHeaderTextArray[2] = this.GetLangControlText(this.LanguageTable, "GreenChip", this._columnHeaderTextArray[2]);
                this._columnHeaderTextArray[3] = this.GetLangControlText(this.LanguageTable, "BlueChip", this._columnHeaderTextArray[3]);
            }
        }

        /// <summary>
        /// 初始化电流增益控件
        /// </summary>
        private void InitCurrentGain()
        {
            // Without a chip property of this type there is nothing to show, so the gain control
            // keeps its designer state.
            if (_extendProperty == null)
            {
                return;
            }
            // GainStepInfo is assigned before the three gains are pushed in, so the gain control
            // has its step information when the values arrive.
            uC_ChipCurrentGain1.GainStepInfo = this._extendProperty.CurrentGainStepInfo;
            uC_ChipCurrentGain1.SetCurrentGain(this._extendProperty.RedGain, this._extendProperty.GreenGain, this._extendProperty.BlueGain);
        }

        /// <summary>
        /// 初始化芯片组装列表表格
        /// </summary>
        private void InitRegistorList()
        {
            // Splits the grid width left after the row header into four columns with a 5-pixel
            // margin. At the designer size of 629 with a 51-pixel header, each column is (629 -
            // 51) / 4 - 5 = 144 - 5 = 139 pixels, using integer division.
            int columnHeadWidth = (this.dataGridView_RegistorList.Width - this.dataGridView_RegistorList.RowHeadersWidth) / 4 - 5;

            // Columns and rows are cleared first, so a repeated Load rebuilds the grid instead of
            // adding duplicates.
            this.dataGridView_RegistorList.Columns.Clear();
            for (int columnIndex = 0; columnIndex < 4; columnIndex++)
            {
                //初始化每col类型
                DataGridViewTextBoxColumn col = new DataGridViewTextBoxColumn();
                //为column对象添加name，用于访问cells cell.Value即对应属性的值
                col.Name = _columnNameArray[columnIndex];
                //表头上的用于界面显示
                col.HeaderText = _columnHeaderTextArray[columnIndex];
                //界面赋值属性名
                col.DataPropertyName = _columnNameArray[columnIndex];
                col.ReadOnly = true;
                // Sorting is disabled because every other method maps grid rows to registers by
                // position (row r holds register r+2). A sorted grid would write values into the
                // wrong registers.
                col.SortMode = DataGridViewColumnSortMode.NotSortable;
                col.Width = columnHeadWidth;
                this.dataGridView_RegistorList.Columns.Add(col);
            }

            this.dataGridView_RegistorList.Rows.Clear();
            this.dataGridView_RegistorList.TabStop = false;

            int tempRowIndex = 0; //新增参数行索引
            // Builds 32 rows for register indexes 2 to 33. Row 0 holds RegValue[2] and is labelled
            // "1"; row 31 holds RegValue[33] and is labelled "32".
            for (int listIndex = 2; listIndex < 34; listIndex++)
            {
                DataGridViewRow dgvRow = new DataGridViewRow();
                dgvRow.Height = 30;
                tempRowIndex = this.dataGridView_RegistorList.Rows.Add(dgvRow);

                this.dataGridView_RegistorList.Rows[tempRowIndex].Cells[0].Value = (listIndex - 1).ToString();
                // X4 gives four upper-case hex digits, so 0x1A shows as "001A". GetDataFromAdvance
                // parses the same text back with base 16.
                this.dataGridView_RegistorList.Rows[tempRowIndex].Cells[1].Value = this._extendProperty.RProp.RegValue[listIndex].ToString("X4");
                this.dataGridView_RegistorList.Rows[tempRowIndex].Cells[2].Value = this._extendProperty.GProp.RegValue[listIndex].ToString("X4");
                this.dataGridView_RegistorList.Rows[tempRowIndex].Cells[3].Value = this._extendProperty.BProp.RegValue[listIndex].ToString("X4");
                // The label column is locked. The three colour cells are left open for editing,
                // and CellEndEdit validates each edit.
                this.dataGridView_RegistorList.Rows[tempRowIndex].Cells[0].ReadOnly = true;
                this.dataGridView_RegistorList.Rows[tempRowIndex].Cells[1].ReadOnly = false;
                this.dataGridView_RegistorList.Rows[tempRowIndex].Cells[2].ReadOnly = false;
                this.dataGridView_RegistorList.Rows[tempRowIndex].Cells[3].ReadOnly = false;

            }
        }
        #endregion

        #region 高级模式/普通模式切换
        /// <summary>
        /// “高级模式”按钮单击事件
        /// </summary>
        /// <param name="sender">发生事件的对象</param>
        /// <param name="e">事件</param>
        private void crystalButton_expert_Click(object sender, EventArgs e)
        {
            // Marks the switch as user-driven, so UpdateMode copies the view being left into
            // _extendProperty. The call from Load leaves this false, so the initial view is
            // painted straight from the property.
            _isClick = true;
            // Toggles against the stored mode, which UpdateMode writes at its end, not against
            // panel visibility.
            UpdateMode(!_extendProperty.IsAdvancedMode);
        }

        /// <summary>
        /// “高级模式”按钮文本转换时事件
        /// </summary>
        /// <param name="sender">发生事件的对象</param>
        /// <param name="e">事件</param>
        private void crystalButton_expert_TextChanged(object sender, EventArgs e)
        {
            // UpdateMode raises _isInitUI while it sets the button text, so this handler stays
            // idle then. Any other text change is rewritten to match the panel that is actually
            // visible.
            if (!_isInitUI)
            {
                string strValue = "高级模式";
                //如果高级模式可见文本改为普通模式，反之
                if (panel_Expert.Visible)
                {
                    // When the expert panel is showing, the button offers a return to normal mode
                    // ("CommonsMode"); otherwise it offers expert mode ("SeniorSMode"). The
                    // Chinese text is used when the key is missing.
                    if (!CustomTransform.GetLanguageString("CommonsMode", base.LanguageTable, out strValue))
                    {
                        strValue = "普通模式";
                    }
                }
                else
                {
                    if (!CustomTransform.GetLanguageString("SeniorSMode", base.LanguageTable, out strValue))
                    {
                        strValue = "高级模式";
                    }
                }

                this.crystalButton_Advance.Text = strValue;
            }
        }

        /// <summary>
        /// 更新高级模式或普通模式界面
        /// </summary>
        /// <param name="enable">是否显示高级模式界面。false 为普通模式，true为高级模式</param>
        private void UpdateMode(bool enable)
        {
            // Keeps crystalButton_expert_TextChanged from rewriting the button text while this
            // method changes it.
            _isInitUI = true;
            string strValue = "";
            if (enable)//高级模式
            {
                //高级界面显示
                panel_Expert.Visible = true;
                //文本更改
                if (!CustomTransform.GetLanguageString("CommonsMode", base.LanguageTable, out strValue))
                {
                    strValue = "普通模式";
                }

                this.crystalButton_Advance.Text = strValue;
                // The normal-panel values are harvested before the grid is repainted, so
                // UpdateAdvanceUI reads a property that includes the user's edits; otherwise those
                // edits would be lost in the switch. The flag is cleared so that later
                // programmatic calls do not harvest.
                if (_isClick)
                {
                    //从普通模式获取数据
                    GetDataFromOrdinary();
                    _isClick = false;
                }
                //更新高级模式界面
                UpdateAdvanceUI();
            }
            else//普通模式
            {
                //高级界面隐藏
                panel_Expert.Visible = false;
                //文本更改
                if (!CustomTransform.GetLanguageString("SeniorSMode", base.LanguageTable, out strValue))
                {
                    strValue = "高级模式";
                }
                this.crystalButton_Advance.Text = strValue;

                if (_isClick)
                {
                    //从高级模式获取数据
                    GetDataFromAdvance();
                    _isClick = false;
                }
                //更新普通模式界面
                UpdateOrdinaryUI();
            }
            // The stored mode decides which view SaveDataParam harvests and which way the next
            // button click toggles.
            _extendProperty.IsAdvancedMode = enable;
            _isInitUI = false;
        }

        /// <summary>
        /// 从高级模式界面获取数据
        /// </summary>
        private void GetDataFromAdvance()
        {
            if (this.dataGridView_RegistorList == null)
            {
                return;
            }

            // Row r is written to register r+2, bounded by the grid's row count; with the 32 rows
            // from InitRegistorList, registers 2 to 33 are covered. Convert.ToUInt16 with base 16
            // throws on non-hex text or values above FFFF. CellEndEdit replaces such entries with
            // "0000" after each edit.
            for (int listIndex = 2; listIndex - 2 < this.dataGridView_RegistorList.RowCount; listIndex++)
            {
                DataGridViewRow dgvRow = this.dataGridView_RegistorList.Rows[listIndex - 2];

                this._extendProperty.RProp.RegValue[listIndex] = Convert.ToUInt16(dgvRow.Cells[1].Value.ToString(), 16);
                this._extendProperty.GProp.RegValue[listIndex] = Convert.ToUInt16(dgvRow.Cells[2].Value.ToString(), 16);
                this._extendProperty.BProp.RegValue[listIndex] = Convert.ToUInt16(dgvRow.Cells[3].Value.ToString(), 16);
            }
        }

        /// <summary>
        /// 更新高级模式界面
        /// </summary>
        private void UpdateAdvanceUI()
        {
            // Assumes the 32 rows from InitRegistorList exist, and reverses the mapping: register
            // i goes to row i-2.
            for (int listIndex = 2; listIndex < 34; listIndex++)
            {
                this.dataGridView_RegistorList.Rows[listIndex - 2].Cells[1].Value = this._extendProperty.RProp.RegValue[listIndex].ToString("X4");
                this.dataGridView_RegistorList.Rows[listIndex - 2].Cells[2].Value = this._extendProperty.GProp.RegValue[listIndex].ToString("X4");
                this.dataGridView_RegistorList.Rows[listIndex - 2].Cells[3].Value = this._extendProperty.BProp.RegValue[listIndex].ToString("X4");
            }
        }

        /// <summary>
        /// 从普通模式界面上获取数据
        /// </summary>
        private void GetDataFromOrdinary()
        {
            if (this._extendProperty == null || this._extendProperty.RProp == null || this._extendProperty.GProp == null || this._extendProperty.BProp == null)
            {
                return;
            }

            // The decimal-to-byte casts rely on the designer limits to stay small: maximum 7 for
            // ghost level, low-gray compensation and open-circuit cross level; 3 for character
            // ghost, low-gray uniformity and cross-board; 1 for the striation setting; 1 to 4 for
            // current detection.
            this._extendProperty.RProp.EliminateGhostLevel = (byte)this.numericUpDown_REliminateGhostLevel.Value;
            this._extendProperty.GProp.EliminateGhostLevel = (byte)this.numericUpDown_GEliminateGhostLevel.Value;
            this._extendProperty.BProp.EliminateGhostLevel = (byte)this.numericUpDown_BEliminateGhostLevel.Value;

            // The brightness check box sets GammaMinen. Its numeric value is stored further down
            // even while the box is unchecked and the numeric control is disabled.
            this._extendProperty.VProp.GammaMinen = this.checkBox_liangduq.Checked;

            this._extendProperty.RProp.EliminateCharactersGhostLevel = (byte)this.numericUpDown_REliminateCharactersGhostLevel.Value;
            this._extendProperty.GProp.EliminateCharactersGhostLevel = (byte)this.numericUpDown_GEliminateCharactersGhostLevel.Value;
            this._extendProperty.BProp.EliminateCharactersGhostLevel = (byte)this.numericUpDown_BEliminateCharactersGhostLevel.Value;

            this._extendProperty.RProp.LowGrayUniformity = (byte)this.numericUpDown_RLowGrayUniformity.Value;
            this._extendProperty.GProp.LowGrayUniformity = (byte)this.numericUpDown_GLowGrayUniformity.Value;
            this._extendProperty.BProp.LowGrayUniformity = (byte)this.numericUpDown_BLowGrayUniformity.Value;

            this._extendProperty.RProp.LowGrayCompensationOne = (byte)this.numericUpDown_RLowGrayCompensationOne.Value;
            this._extendProperty.GProp.LowGrayCompensationOne = (byte)this.numericUpDown_GLowGrayCompensationOne.Value;
            this._extendProperty.BProp.LowGrayCompensationOne = (byte)this.numericUpDown_BLowGrayCompensationOne.Value;

            this._extendProperty.RProp.LowGrayTransverseStriationImprove = (byte)this.numericUpDown_RLowGrayTransverseStriationImprove.Value;
            this._extendProperty.GProp.LowGrayTransverseStriationImprove = (byte)this.numericUpDown_GLowGrayTransverseStriationImprove.Value;
            this._extendProperty.BProp.LowGrayTransverseStriationImprove = (byte)this.numericUpDown_BLowGrayTransverseStriationImprove.Value;

            this._extendProperty.RProp.CrossBoardOptimization = (byte)this.numericUpDown_RCrossBoardOptimization.Value;
            this._extendProperty.GProp.CrossBoardOptimization = (byte)this.numericUpDown_GCrossBoardOptimization.Value;
            this._extendProperty.BProp.CrossBoardOptimization = (byte)this.numericUpDown_BCrossBoardOptimization.Value;

            this._extendProperty.RProp.EliminateOpenCircuitCrossLevel = (byte)this.numericUpDown_REliminateOpenCircuitCrossLevel.Value;
            this._extendProperty.GProp.EliminateOpenCircuitCrossLevel = (byte)this.numericUpDown_GEliminateOpenCircuitCrossLevel.Value;
            this._extendProperty.BProp.EliminateOpenCircuitCrossLevel = (byte)this.numericUpDown_BEliminateOpenCircuitCrossLevel.Value;

            // This check box is a CheckBox despite its label_ name, and its Checked state is
            // stored as the dynamic energy setting.
            this._extendProperty.DynamicEnergyConservation = this.label_DynamicEnergySavingEn.Checked;
            this._extendProperty.TakePhotosOptimization = this.checkBox_TakePhotosOptimization.Checked;
            this._extendProperty.CurrentCheckLevel = (byte)this.numericUpDown_CurrentDetectLevel.Value;
            this._extendProperty.StandbyMode = this.checkBox_StandbyEnergyConservation.Checked;

            int red, green, blue;
            // The gain control returns its three values through out parameters, which are copied
            // one by one into the property.
            this.uC_ChipCurrentGain1.GetCurrentGain(out red, out green, out blue);
            this._extendProperty.RedGain = red;
            this._extendProperty.GreenGain = green;
            this._extendProperty.BlueGain = blue;

            this._extendProperty.RemoveBadPoints = this.checkBox_BadPointClear.Checked;

            // numericUpDown1 has a designer minimum of 1 and no explicit maximum, so the default
            // maximum of 100 applies and the byte cast holds the value.
            this._extendProperty.VProp.GammaMinValue = (byte)this.numericUpDown1.Value;
        }

        /// <summary>
        /// 更新普通模式界面
        /// </summary>
        private void UpdateOrdinaryUI()
        {
            // Mirrors GetDataFromOrdinary field for field, in the opposite direction.
            if (this._extendProperty == null || this._extendProperty.RProp == null || this._extendProperty.GProp == null || this._extendProperty.BProp == null)
            {
                return;
            }

            this.SetNumericUpDownControlValue(this.numericUpDown_REliminateGhostLevel, this._extendProperty.RProp.EliminateGhostLevel);
            this.SetNumericUpDownControlValue(this.numericUpDown_GEliminateGhostLevel, this._extendProperty.GProp.EliminateGhostLevel);
            this.SetNumericUpDownControlValue(this.numericUpDown_BEliminateGhostLevel, this._extendProperty.BProp.EliminateGhostLevel);

            this.SetNumericUpDownControlValue(this.numericUpDown_REliminateCharactersGhostLevel, this._extendProperty.RProp.EliminateCharactersGhostLevel);
            this.SetNumericUpDownControlValue(this.numericUpDown_GEliminateCharactersGhostLevel, this._extendProperty.GProp.EliminateCharactersGhostLevel);
            this.SetNumericUpDownControlValue(this.numericUpDown_BEliminateCharactersGhostLevel, this._extendProperty.BProp.EliminateCharactersGhostLevel);

            this.SetNumericUpDownControlValue(this.numericUpDown_RLowGrayUniformity, this._extendProperty.RProp.LowGrayUniformity);
            this.SetNumericUpDownControlValue(this.numericUpDown_GLowGrayUniformity, this._extendProperty.GProp.LowGrayUniformity);
            this.SetNumericUpDownControlValue(this.numericUpDown_BLowGrayUniformity, this._extendProperty.BProp.LowGrayUniformity);

            this.SetNumericUpDownControlValue(this.numericUpDown_RLowGrayCompensationOne, this._extendProperty.RProp.LowGrayCompensationOne);
            this.SetNumericUpDownControlValue(this.numericUpDown_GLowGrayCompensationOne, this._extendProperty.GProp.LowGrayCompensationOne);
            this.SetNumericUpDownControlValue(this.numericUpDown_BLowGrayCompensationOne, this._extendProperty.BProp.LowGrayCompensationOne);

            this.SetNumericUpDownControlValue(this.numericUpDown_RLowGrayTransverseStriationImprove, this._extendProperty.RProp.LowGrayTransverseStriationImprove);
            this.SetNumericUpDownControlValue(this.numericUpDown_GLowGrayTransverseStriationImprove, this._extendProperty.GProp.LowGrayTransverseStriationImprove);
            this.SetNumericUpDownControlValue(this.numericUpDown_BLowGrayTransverseStriationImprove, this._extendProperty.BProp.LowGrayTransverseStriationImprove);

            this.SetNumericUpDownControlValue(this.numericUpDown_RCrossBoardOptimization, this._extendProperty.RProp.CrossBoardOptimization);
            this.SetNumericUpDownControlValue(this.numericUpDown_GCrossBoardOptimization, this._extendProperty.GProp.CrossBoardOptimization);
            this.SetNumericUpDownControlValue(this.numericUpDown_BCrossBoardOptimization, this._extendProperty.BProp.CrossBoardOptimization);

            this.SetNumericUpDownControlValue(this.numericUpDown_REliminateOpenCircuitCrossLevel, this._extendProperty.RProp.EliminateOpenCircuitCrossLevel);
            this.SetNumericUpDownControlValue(this.numericUpDown_GEliminateOpenCircuitCrossLevel, this._extendProperty.GProp.EliminateOpenCircuitCrossLevel);
            this.SetNumericUpDownControlValue(this.numericUpDown_BEliminateOpenCircuitCrossLevel, this._extendProperty.BProp.EliminateOpenCircuitCrossLevel);

            this.label_DynamicEnergySavingEn.Checked = this._extendProperty.DynamicEnergyConservation;
            this.checkBox_StandbyEnergyConservation.Checked = this._extendProperty.StandbyMode;
            this.checkBox_TakePhotosOptimization.Checked = this._extendProperty.TakePhotosOptimization;
            this.SetNumericUpDownControlValue(this.numericUpDown_CurrentDetectLevel, this._extendProperty.CurrentCheckLevel);

            this.uC_ChipCurrentGain1.SetCurrentGain(this._extendProperty.RedGain, this._extendProperty.GreenGain, this._extendProperty.BlueGain);

            // The check box's handler is wired to Click, not CheckedChanged, so this assignment
            // sends nothing to the hardware. For the same reason, the button's enabled state has
            // to be mirrored explicitly on the next line.
            this.checkBox_BadPointClear.Checked = this._extendProperty.RemoveBadPoints;
            //去除坏点按钮访问性
            this.crystalButton_SetConfig.Enabled = this.checkBox_BadPointClear.Checked;

            // Setting Checked raises checkBox_liangduq_CheckedChanged only when the value changes,
            // and that handler enables or disables numericUpDown1.
            this.checkBox_liangduq.Checked = this._extendProperty.VProp.GammaMinen;
            this.SetNumericUpDownControlValue(this.numericUpDown1, this._extendProperty.VProp.GammaMinValue);
        }
        #endregion 
        
        #region 窗体控件事件
        /// <summary>
        /// 发送按键的单击事件
        /// </summary>
        /// <param name="sender">发生事件的对象</param>
        /// <param name="e">事件</param>
        /// <remarks>发送按键的单击事件，响应方法执行按键的单击操作</remarks>
        private void crystalButton_SewndData_Click(object sender, EventArgs e)
        {
            // Gathers the data from the visible view and writes registers and gamma tables in one
            // action.
            SendRegData();
        }

        /// <summary>
        /// 发送寄存器数据及Gamma表数据
        /// </summary>
        private void SendRegData()
        {
            if (_extendProperty == null)
            {
                return;
            }
            // SaveDataParam runs first so that the serialised bytes reflect the visible view,
            // including edits not yet harvested.
            SaveDataParam();
            // If the property yields no register bytes, the register write is skipped but the
            // three gamma tables are still sent.
            byte[] Regdata = _extendProperty.GetSpecialGroupBytes();
            if (null != Regdata)
            {
                // Only this tag produces a success dialog. The gamma writes carry an empty tag, so
                // they report only failures, one dialog per failed write.
                SendRegDataToHW(0x1B000000u, Regdata, "SendRegistorDataToHW");
            }

            // Each ScanBdProp read syncs _extendProperty back first. The three table addresses are
            // 0x200 apart, which is 512 bytes and matches the size of _gammaTable.
            SendRegDataToHW(0x05000000u, ScanBdProp.RedGammaTable, "");
            SendRegDataToHW(0x05000200u, ScanBdProp.GreenGammaTable, "");
            SendRegDataToHW(0x05000400u, ScanBdProp.BlueGammaTable, "");
        }

        private void SendRegDataToHW(uint dataAddr, byte[] data, string strTag)
        {
            // Splits a 32-bit address into two 16-bit halves for the request. For example,
            // 0x05000200 gives head 0x0500 and tail 0x0200.
            ushort addrHead = (ushort)(dataAddr >> 16);
            ushort addrTail = (ushort)(dataAddr);

            // The fixed arguments are passed through as they stand. Completion is reported to
            // CompleteRequestSendExtendData, which may run off the UI thread.
            PackageRequestWriteData requestPackage = new PackageRequestWriteData(this.SelectedPortName,
                                                                                0xFE,
                                                                                0xFF,
                                                                                0x01,
                                                                                0xFF,
                                                                                0xFFFF,
                                                                                addrHead,
                                                                                addrTail,
                                                                                0x00,
                                                                                CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                                                                                strTag,
                                                                                false,
                                                                                data,
                                                                                data.Length,
                                                                                null,
                                                                                CompleteRequestSendExtendData
                                                                                );
            ServerProxy.SendRequestWriteData(requestPackage);
        }

        /// <summary>
        /// 芯片扩展数据发送完成事件
        /// </summary>
        /// <param name="sender">事件发送对象</param>
        /// <param name="e">事件参数</param>
        private void CompleteRequestSendExtendData(object sender, CompletePackageRequestEventArgs e)
        {
            // Marshals the callback onto the UI thread with a blocking Invoke before any dialog is
            // shown.
            if (this.InvokeRequired)
            {
                CompletePackageRequestEventHandler _act = new CompletePackageRequestEventHandler(CompleteRequestSendExtendData);
                this.Invoke(_act, new object[] { sender, e });
            }
            else
            {
                string strText = string.Empty;
                // A send counts as successful only when all three checks pass: AckCode 0,
                // CommResult SUCCESS and PackResult ok. Any other combination shows the failure
                // text.
                if (e.Request.AckCode == 0 && e.Request.CommResult == CommResults.SUCCESS && e.Request.PackResult == PackageResults.ok)
                {
                    if (e.Request.Tag == "SendRegistorDataToHW")
                    {
                        if (!CustomTransform.GetLanguageString("SendExtendDataSuccessd", this.LanguageTable, out strText))
                        {
                            strText = "发送成功！";
                        }
                        CustomMessageBox.ShowCustomMessageBox(this.ParentForm, strText, "",
                                                               MessageBoxButtons.OK, MessageBoxIconType.Information);
                    }
                }
                else
                {
                    if (!CustomTransform.GetLanguageString("SendExtendDataFault", this.LanguageTable, out strText))
                    {
                        strText = "发送失败！";
                    }
                    CustomMessageBox.ShowCustomMessageBox(this.ParentForm, strText, "",
                                                               MessageBoxButtons.OK, MessageBoxIconType.Error);
                }
            }
        }
        
        /// <summary>
        /// 回复默认参数1按钮事件
        /// </summary>
        /// <param name="sender">发生事件的对象</param>
        /// <param name="e">事件</param>
        private void CrystalButton_DefaultOne_Click(object sender, EventArgs e)
        {
            // Default 1 only resets the chip registers and then refreshes the view.
            this._extendProperty.SetChipRegisterDefaultValue();
            UpdateWithRestorDefault();
        }
        
        /// <summary>
        /// 回复默认参数2按钮事件
        /// </summary>
        /// <param name="sender">发生事件的对象</param>
        /// <param name="e">事件</param>
        private void CrystalButton_DefaultTwo_Click(object sender, EventArgs e)
        {
            this._extendProperty.SetChipRegisterDefaultValue();

            // Default 2 reuses the default-1 reset and then applies its second set on top, so the
            // two calls must stay in this order.
            this._extendProperty.RestorDefaultValueTwo();

            UpdateWithRestorDefault();
        }
    
        /// <summary>
        /// 默认参数刷新界面
        /// </summary>
        private void UpdateWithRestorDefault()
        {
            // Reapplies scan type, refresh count and the cached row-scan and division values from
            // the board, replacing whatever the default reset left in those fields.
            ResetScanPropParams();

            // Repaints the visible view without harvesting it first, so unsent edits in the UI are
            // replaced by the defaults.
            if (this.panel_Expert.Visible)
            {
                this._extendProperty.IsAdvancedMode = true;
                this.UpdateAdvanceUI();
            }
            else
            {
                this._extendProperty.IsAdvancedMode = false;
                this.UpdateOrdinaryUI();
            }
        }

        /// <summary>
        /// 保存芯片信息数据方法
        /// </summary>
        public override void SaveDataParam()
        {
            //普通模式取值
            if (!_extendProperty.IsAdvancedMode)
            {
                // IsAdvancedMode is kept in step with the visible panel by UpdateMode and
                // UpdateWithRestorDefault, so only the view the user sees is harvested.
                GetDataFromOrdinary();
            }//高级模式取值
            else
            {
                GetDataFromAdvance();
            }
            // The board-derived fields are applied after harvesting, so they replace whatever the
            // views wrote.
            ResetScanPropParams();
        }

        private void ResetScanPropParams()
        {
            // Both casts keep only the low 8 bits in the default unchecked context; for example, a
            // value of 300 becomes 44.
            _extendProperty.ScanType = (byte)_scanBoardProperty.StandardLedModuleProp.ScanType;
            _extendProperty.RefNumPerVs = (byte)_scanBoardProperty.RefNumPerVs;

            // These come from the values cached by the ScanBdProp setter, not from the board
            // object as it is now.
            _extendProperty.RowScanGrayScale = _rowScanGrayScale;
            _extendProperty.FrequencyDivisionFactor = _frequencyDivisionFactor;
        }
        #endregion
        
        #region RegistorList控件
        /// <summary>
        /// 控件一次编辑完成后引发
        /// </summary>
        /// <param name="sender">发生事件的对象</param>
        /// <param name="e">事件</param>
        private void dataGridView_RegistorList_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            string errText;
            int rowIndex = e.RowIndex;
            int colIndex = e.ColumnIndex;
            // Loads the localised error text once, before parsing, so both failure paths below
            // show the same message.
            if (!CustomTransform.GetLanguageString("InputDataFormatError", base.LanguageTable, out errText))
            {
                errText = "格式不正确！（请输入0x0000~0xFFFF之间四位十六进制数）";
            }

            try
            {
                // The cell is parsed as base 16. "10000" gives 65536 and "FFFFFFFF" gives -1, so
                // both fail the range test. Non-hex text, or a null Value reaching ToString,
                // throws and ends in the catch block.
                int num = Convert.ToInt32(this.dataGridView_RegistorList.Rows[rowIndex].Cells[colIndex].Value.ToString(), 16);
                if (num < 0 || num > 0xFFFF)
                {
                    // The invalid cell is reset to "0000" before the error box appears, so the
                    // grid never keeps text that GetDataFromAdvance could not parse.
                    this.dataGridView_RegistorList.Rows[rowIndex].Cells[colIndex].Value = (0x0000).ToString("X4");
                    CustomMessageBox.ShowCustomMessageBox(this.ParentForm, errText, "",
                                                               MessageBoxButtons.OK, MessageBoxIconType.Error);
                }
            }
            catch
            {
                // Same reset and message as the range branch, for text that does not parse at all.
                this.dataGridView_RegistorList.Rows[rowIndex].Cells[colIndex].Value = (0x0000).ToString("X4");
                CustomMessageBox.ShowCustomMessageBox(this.ParentForm, errText, "",
                                                               MessageBoxButtons.OK, MessageBoxIconType.Error);
            }
        }
        #endregion
        
        #region 动态节能 坏点去除
        /// <summary>
        /// 坏点去除复选框事件
        /// </summary>
        /// <param name="sender">发生事件的对象</param>
        /// <param name="e">事件</param>
        private void checkBox_RemoveBadPointsEnable_Click(object sender, EventArgs e)
        {
            // Runs only on Click, so it reflects a user toggle. It updates the property
            // immediately instead of waiting for the next save.
            _extendProperty.RemoveBadPoints = checkBox_BadPointClear.Checked;

            //去除坏点按钮启用状态关联
            if (checkBox_BadPointClear.Checked)
            {
                // Besides enabling the removal button, a one-byte flag is broadcast to 0x010001A9:
                // 0x05 when enabled, 0x04 on the line below when disabled.
                crystalButton_SetConfig.Enabled = true;
                //标志变量设置为去除坏点
                SendDataToScanBoard(0x010001A9, "", new byte[] { 0x05 });

            }
            else
            {
                crystalButton_SetConfig.Enabled = false;
                //标志变量设置为不去除坏点
                SendDataToScanBoard(0x010001A9, "", new byte[] { 0x04 });
            }

            //设置寄存器21 行数
            byte[] Reg20Data = new byte[6];
            // Register 20 of each colour is sent low byte first, in R, G, B order, giving six
            // bytes. For example, 0x1234 becomes 0x34, 0x12.
            Reg20Data[0] = (byte)(_extendProperty.RProp.RegValue[20].GetBitsValue(15, 0));  //0xFFFF
            Reg20Data[1] = (byte)(_extendProperty.RProp.RegValue[20].GetBitsValue(15, 0) >> 8);  //0xFFFF
            Reg20Data[2] = (byte)(_extendProperty.GProp.RegValue[20].GetBitsValue(15, 0));  //0xFFFF
            Reg20Data[3] = (byte)(_extendProperty.GProp.RegValue[20].GetBitsValue(15, 0) >> 8);  //0xFFFF
            Reg20Data[4] = (byte)(_extendProperty.BProp.RegValue[20].GetBitsValue(15, 0));  //0xFFFF
            Reg20Data[5] = (byte)(_extendProperty.BProp.RegValue[20].GetBitsValue(15, 0) >> 8);  //0xFFFF
            // The six bytes go to 0x1B000090 through the broadcast helper, separately from the
            // flag write above.
            SendDataToScanBoard(0x1B000090, "", Reg20Data);
        }


        private void crystalButton_RemoveBadPoints_Click(object sender, EventArgs e)
        {
            //设置 寄存器22
            byte[] Regdata = new byte[16];
            // Maps the current-detect level to a byte. Level 1 gives 0x30, 2 gives 0x20, 3 gives
            // 0x10, and 4 gives 0x00. The designer range of 1 to 4 keeps the result from going
            // negative.
            byte data = (byte)(0x30 - ((byte)numericUpDown_CurrentDetectLevel.Value - 1) * 16);
            // Two SetDefaultData calls fill the 16-byte buffer: first the computed level byte for
            // register 22, with 0 as the first argument, then the value 8 for register 20, with 8
            // as the first argument.
            ChipSM16169SHRGBVExtendProperty.SetDefaultData(0, Regdata, data, 22);
            //设置寄存器20
            ChipSM16169SHRGBVExtendProperty.SetDefaultData(8, Regdata, 8, 20);
            // The register block is queued asynchronously. The UI thread then pauses 100 ms before
            // the start-search flag 0x02 is sent to 0x0100009E.
            SendDataToScanBoard(0x1B000300, "", Regdata);
            //标志变量设置为开始查找坏点
            Thread.Sleep(100);
            SendDataToScanBoard(0x0100009E, "", new byte[] { 0x02 });

        }
        #endregion 

        /// <summary>
        /// 向指定板卡发送数据
        /// </summary>
        /// <param name="Addr">发送数据的位置索引</param>
        /// <param name="Tag">发送数据的类型标识</param>
        /// <param name="Data">发送数据</param>
        private void SendDataToScanBoard(int Addr, string Tag, byte[] Data)
        {
            // Packs the work for the asynchronous template: SendData as the step, a projection
            // that turns its ResultData into a success flag, and the argument array. The array
            // order must match the indexes that SendData reads (2 = address, 3 = tag, 4 = data).
            Global.AsyncCommandTemplateMethod(
                    new object[]{new List<Func<object[], ResultData>>(){SendData},
                        new List<string>(){string.Empty},
                        new Func<ResultData, object[]>((res) => { return new object[] { res.ReplyPackageResult == ReplyPackageResult.Success }; }),
                        new object[]{ServerProxy, SelectedPortName, Addr, Tag, Data},
                        ParentForm,
                        false}, AsyncCommandType.CommunicationCommand);
        }
        /// <summary>
        /// 发送数据方法
        /// </summary>
        /// <param name="args">端口代理、端口名、地址、标识、数据</param>
        /// <returns>发送结果</returns>
        private ResultData SendData(object[] args)
        {
            // Indexes 0 and 1 carry the proxy and port name, but SendData uses the base class
            // members for those.
            var Addr = (int)args[2];
            var Tag = (string)args[3];
            var Data = (byte[])args[4];
            // All three indexes are broadcast addresses, so every sender, port and scan board
            // receives the command.
            ScanBoardPosition sbPosition = new ScanBoardPosition()
            {
                SenderIndex = SystemAddress.SENDER_BROADCAST_ADDRESS,
                PortIndex = SystemAddress.PORT_BROADCAST_ADDRESS,
                ScanBdIndex = SystemAddress.SCANBOARD_BROADCAST_ADDRESS
            };
            // A false return becomes a Failed result whose message starts with the tag; with the
            // empty tags used here, it is just the failure word.
            if (!CommonMarsTransportOperate.CommonSendCommand(base.ServerProxy, base.SelectedPortName, DeviceTypes.MARS, sbPosition, Addr, Tag, Data))
            {
                return new ResultData { ReplyPackageResult = ReplyPackageResult.Failed, ResultMsg = Tag + ReplyPackageResult.Failed.ToString() };
            }
            return new ResultData { ReplyPackageResult = ReplyPackageResult.Success, ResultMsg = "SendData  " + Tag + " success: " + ReplyPackageResult.Success.ToString() };
        }

        #region 寄存器特殊调整按钮 亮度调整
        /// <summary>
        /// 亮度调整勾选框
        /// </summary>
        /// <param name="sender">发生事件的对象</param>
        /// <param name="e">事件</param>
        private void checkBox_liangduq_CheckedChanged(object sender, EventArgs e)
        {
            // The brightness value is editable only while its check box is ticked.
            numericUpDown1.Enabled = checkBox_liangduq.Checked;
        }
        #endregion

        #region Gamma 表按钮
        /// <summary>
        /// 初始化换标按键
        /// </summary>
        private void InitialPopButton()
        {
            // Matches the board's current red table against the five files in order. The first
            // match is marked and copied into _gammaTable. If nothing matches, no button is marked
            // and the red table itself is copied, with the length taken from the last file loaded.
            if (_scanBoardProperty!=null)
            {
                byte[] temprdata = GetFileGammaTable(GAMMAA);
                if (GammaTableInfo.CompareGetSelectedType(_scanBoardProperty.RedGammaTable, temprdata))
                {
                    this.AllowSenderSingleRidge(this.popButton_GammaA);
                    // Copies into the existing 512-byte buffer, keeping that array instance.
                    Array.Copy(temprdata, _gammaTable, temprdata.Length);
                }
                else
                {
                    temprdata = GetFileGammaTable(GAMMAB);
                    if (GammaTableInfo.CompareGetSelectedType(_scanBoardProperty.RedGammaTable, temprdata))
                    {
                        this.AllowSenderSingleRidge(this.popButton_GammaB);
                        Array.Copy(temprdata, _gammaTable, temprdata.Length);
                    }
                    else
                    {
                        temprdata = GetFileGammaTable(GAMMAC);
                        if (GammaTableInfo.CompareGetSelectedType(_scanBoardProperty.RedGammaTable, temprdata))
                        {
                            this.AllowSenderSingleRidge(this.popButton_GammaC);
                            Array.Copy(temprdata, _gammaTable, temprdata.Length);
                        }
                        else
                        {
                            temprdata = GetFileGammaTable(GAMMAD);
                            if (GammaTableInfo.CompareGetSelectedType(_scanBoardProperty.RedGammaTable, temprdata))
                            {
                                this.AllowSenderSingleRidge(this.popButton_GammaD);
                                Array.Copy(temprdata, _gammaTable, temprdata.Length);
                            }
                            else
                            {
                                temprdata = GetFileGammaTable(GAMMAE);
                                if (GammaTableInfo.CompareGetSelectedType(_scanBoardProperty.RedGammaTable, temprdata))
                                {
                                    this.AllowSenderSingleRidge(this.popButton_GammaE);
                                    Array.Copy(temprdata, _gammaTable, temprdata.Length);
                                }
                                else
                                {
                                    Array.Copy(_scanBoardProperty.RedGammaTable, _gammaTable, temprdata.Length);
                                }
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// GammaA按键响应函数
        /// </summary>
        /// <param name="sender">发送对象</param>
        /// <param name="e">事件datra</param>
        private void popButton_Gamma1_Click(object sender, EventArgs e)
        {

            //选择文件到框内
            int[] TempTable1 = GammaTableInfo.LoadGammaTableForFile(ConstValue.COMMONDATA_PATH + GAMMAA);
            // Loads the file, converts it to bytes, and replaces _gammaTable with the new array.
            // The same array becomes the red table.
            _gammaTable = GammaTableInfo.GetGammaTableValue(TempTable1);
            _scanBoardProperty.RedGammaTable = _gammaTable;
            this.AllowSenderSingleRidge(this.popButton_GammaA);
            // Each file button sets GammaValue to 255; the self-test button uses 28 instead.
            _scanBoardProperty.GammaValue = 255;

            // Copies the selection into all three colour tables in memory only; nothing reaches
            // the hardware until Send.
            this.ChangeGammaValue();
        }
        /// <summary>
        /// GammaB按键响应函数
        /// </summary>
        /// <param name="sender">发送对象</param>
        /// <param name="e">事件data</param>
        private void popButton_Gamma2_Click(object sender, EventArgs e)
        {
            //选择文件到框内
            int[] TempTable2 = GammaTableInfo.LoadGammaTableForFile(ConstValue.COMMONDATA_PATH + GAMMAB);
            // Same sequence as the A button, with file B.
            _gammaTable = GammaTableInfo.GetGammaTableValue(TempTable2);
            _scanBoardProperty.RedGammaTable = _gammaTable;
            this.AllowSenderSingleRidge(this.popButton_GammaB);
            _scanBoardProperty.GammaValue = 255;
            this.ChangeGammaValue();

        }
        /// <summary>
        /// GammaC按键响应函数
        /// </summary>
        /// <param name="sender">发送对象</param>
        /// <param name="e">事件data</param>
        private void popButton_Gamma3_Click(object sender, EventArgs e)
        {
            //选择文件到框内
            int[] TempTable3 = GammaTableInfo.LoadGammaTableForFile(ConstValue.COMMONDATA_PATH + GAMMAC);
            // Same sequence as the A button, with file C.
            _gammaTable = GammaTableInfo.GetGammaTableValue(TempTable3);
            _scanBoardProperty.RedGammaTable = _gammaTable;

            this.AllowSenderSingleRidge(this.popButton_GammaC);
            _scanBoardProperty.GammaValue = 255;


            this.ChangeGammaValue();
        }
        /// <summary>
        /// GammaD按键响应函数
        /// </summary>
        /// <param name="sender">发送对象</param>
        /// <param name="e">事件data</param>
        private void popButton_Gamma4_Click(object sender, EventArgs e)
        {
            //选择文件到框内
            int[] TempTable4 = GammaTableInfo.LoadGammaTableForFile(ConstValue.COMMONDATA_PATH + GAMMAD);
            // Same sequence as the A button, with file D.
            _gammaTable = GammaTableInfo.GetGammaTableValue(TempTable4);
            _scanBoardProperty.RedGammaTable = _gammaTable;

            this.AllowSenderSingleRidge(this.popButton_GammaD);
            _scanBoardProperty.GammaValue = 255;


            this.ChangeGammaValue();
        }
        /// <summary>
        /// GammaE按键响应函数
        /// </summary>
        /// <param name="sender">发送对象</param>
        /// <param name="e">事件data</param>
        private void popButton_Gamma5_Click(object sender, EventArgs e)
        {
            //选择文件到框内
            int[] TempTable5 = GammaTableInfo.LoadGammaTableForFile(ConstValue.COMMONDATA_PATH + GAMMAE);
            // Same sequence as the A button, with file E.
            _gammaTable = GammaTableInfo.GetGammaTableValue(TempTable5);
            _scanBoardProperty.RedGammaTable = _gammaTable;

            this.AllowSenderSingleRidge(this.popButton_GammaE);
            _scanBoardProperty.GammaValue = 255;

            this.ChangeGammaValue();
        }
        /// <summary>
        /// gamma值改变
        /// </summary>
        private void ChangeGammaValue()
        {

            if(_scanBoardProperty != null )
            { 
                // A table is reallocated only when it is missing or shorter than _gammaTable. A
                // longer table keeps its bytes past the copied length; for example, a 512-byte
                // gamma copied into 1024 bytes leaves bytes 512 to 1023 as they were.
                if ((null == _scanBoardProperty.RedGammaTable) || (_scanBoardProperty.RedGammaTable.Length < _gammaTable.Length))
                {
                    _scanBoardProperty.RedGammaTable = new byte[_gammaTable.Length];
                }
                if ((null == _scanBoardProperty.GreenGammaTable) || (_scanBoardProperty.GreenGammaTable.Length < _gammaTable.Length))
                {
                    _scanBoardProperty.GreenGammaTable = new byte[_gammaTable.Length];
                }
                if ((null == _scanBoardProperty.BlueGammaTable) || (_scanBoardProperty.BlueGammaTable.Length < _gammaTable.Length))
                {
                    _scanBoardProperty.BlueGammaTable = new byte[_gammaTable.Length];
                }
                // The red table is often the same array as _gammaTable (set by the click
                // handlers), so this copy writes the data onto itself.
                Array.Copy(_gammaTable, 0, _scanBoardProperty.RedGammaTable, 0, _gammaTable.Length);
                Array.Copy(_gammaTable, 0, _scanBoardProperty.GreenGammaTable, 0, _gammaTable.Length);
                Array.Copy(_gammaTable, 0, _scanBoardProperty.BlueGammaTable, 0, _gammaTable.Length);
            }
        }
        /// <summary>
        /// 根据名称获取gama表值
        /// </summary>
        /// <param name="name">名称</param>
        /// <returns>返回值</returns>
        private byte[] GetFileGammaTable(string name)
        {
            // Same load-and-convert steps as the click handlers, but it changes no state, so
            // InitialPopButton can compare files freely.
            int[] TempTable1 = GammaTableInfo.LoadGammaTableForFile(ConstValue.COMMONDATA_PATH + name);
            return GammaTableInfo.GetGammaTableValue(TempTable1);
        }
        /// <summary>
        /// 设置Gamma按钮选中状态
        /// </summary>
        /// <param name="popButton">选中的按钮</param>
        private void AllowSenderSingleRidge(PopButton popButton)
        {
            // All six buttons are reset first, so at most one shows the raised style. A null
            // argument just clears the selection.
            this.popButton_GammaA.ButtonBorderStyle = Nova.Control.Button.ButtonBorderStyleType.SunkenIn;
            this.popButton_GammaB.ButtonBorderStyle = Nova.Control.Button.ButtonBorderStyleType.SunkenIn;
            this.popButton_GammaC.ButtonBorderStyle = Nova.Control.Button.ButtonBorderStyleType.SunkenIn;
            this.popButton_GammaD.ButtonBorderStyle = Nova.Control.Button.ButtonBorderStyleType.SunkenIn;
            this.popButton_GammaE.ButtonBorderStyle = Nova.Control.Button.ButtonBorderStyleType.SunkenIn;
            this.popButton_SelfTest.ButtonBorderStyle = Nova.Control.Button.ButtonBorderStyleType.SunkenIn;

            if (popButton != null)
            {
                popButton.ButtonBorderStyle = Nova.Control.Button.ButtonBorderStyleType.SunkenOut;
                this._popButton = popButton;
            }
        }
        /// <summary>
        /// 自检按钮
        /// </summary>
        /// <param name="sender">发送对象</param>
        /// <param name="e">事件data</param>
        private void popButton_SelfTest_Click(object sender, EventArgs e)
        {
            // Marks self-test as selected and hands ScanBdProp to the config object; that getter
            // first syncs _extendProperty into the board property.
            this._scanBoardProperty.GammaValue = 28;
            this.AllowSenderSingleRidge(this.popButton_SelfTest);
            ChipSM16169SHScannerConfigData config = new ChipSM16169SHScannerConfigData();

            config.GetGammaTableCreateFile(false, false, "", this.ScanBdProp);
        }
        /// <summary>
        /// Gamma按键鼠标悬停响应
        /// </summary>
        /// <param name="sender">发送对象</param>
        /// <param name="e">事件data</param>
        private void popButton_Gamma_MouseMouseHover(object sender, EventArgs e)
        {
            // Each hover retargets the shared tooltip to the button under the mouse, showing that
            // button's own text.
            PopButton popButton = sender as PopButton;
            if (popButton != null)
            {
                if (this._toolTip == null)
                    this._toolTip = new ToolTip();
                this._toolTip.ShowAlways = true;
                this._toolTip.SetToolTip(popButton, popButton.Text);
            }
        }
        #endregion 
    }
}
