/*
 * Edits one extended chip property that holds red, green and blue channel settings, each with a
 * register array, and offers two views of it: an ordinary panel of numeric fields and checkboxes,
 * and an expert grid of raw 16-bit registers shown as four hex digits. The ScanBdProp setter
 * clones the incoming chip property into _extendProperty and caches two scan values, and the
 * getter copies the edited clone back before handing the object out. Load fills texts, gains, the
 * gamma button selection and the grid, then shows the view named by IsAdvancedMode. When the mode
 * changes by button, or when saving, values are first pulled out of the view that is active so the
 * working copy matches what the user sees. Sending writes a special register group and three gamma
 * tables through ServerProxy, while bad-point actions broadcast to every scan board through an
 * asynchronous command template.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Nova.Drawing;
using SyveTra.GigabitSystem.Common;
using Nova.Control;
using Nova.Control.Button;
using SyveTra.GigabitSystem.HWConfigAccessor;
using SyveTra.GigabitSystem.UI.NewChip;
using Nova.Message.Common;
using Nova.Windows.Forms;
using Nova.Lct.Framework.Global;
using Nova.Lct.Framework.Common;
using System.Threading;
namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// ChipSM16380SH芯片扩展的属性控件
    /// </summary>
    [System.ComponentModel.Composition.Export(typeof(UC_ChipExtendBase))]
    public partial class UC_SM16380SHExtend : UC_ChipExtendBase
    {
        /// <summary>
        /// 扩展属性
        /// </summary>
        private ChipSM16380SHRGBVExtendProperty _extendProperty;

        /// <summary>
        /// 指示是否单击高级模式按钮（符合读取规范）
        /// </summary>
        private bool _isClick;

        /// <summary>
        /// UpdateMode sets this to true while it changes the mode button text, and
        /// crystalButton_expert_TextChanged checks it so it does not pick a different text during
        /// that update.
        /// </summary>
        private bool _isInitUI;//在初始化普通模式参数时设为true以防止根据checkbox值对数据进行修改

        /// <summary>
        /// 行扫灰度等级，与logic下发送的值一致
        /// </summary>
        private ushort _rowScanGrayScale;

        /// <summary>
        /// 频分系数，与logic下发送的值一致
        /// </summary>
        private byte _frequencyDivisionFactor;

        /// <summary>
        /// gamma表，512个点表示灰度的递进
        /// </summary>
        private byte[] _gammaTable = new byte[512];

        /// <summary>
        /// 提示信息
        /// </summary>
        private ToolTip _toolTip = new ToolTip();

        /// <summary>
        /// 显示屏属性
        /// </summary>
        private ScanBoardProperty _scanBdProp = new ScanBoardProperty();

        /// <summary>
        /// 默认自定义
        /// </summary>
        private readonly string _selfDefine = "自定义";

        /// <summary>动态节能
        /// 
        /// </summary>
        private readonly string _dynamicEnergySaving = "动态节能";

        /// <summary>
        /// 表头
        /// </summary>
        private readonly string[] _columnHeaderTextArray = new string[] { "寄存器编号", "红芯片", "绿芯片", "蓝芯片"};

        /// <summary>
        /// 列名
        /// </summary>
        private readonly string[] _columnNameArray = new string[] { "RegistorIndex", "RedChipRegistor", "GreenChipRegistor", "BlueChipRegistor" };


        /// <summary>
        /// 构造函数
        /// </summary>
        public UC_SM16380SHExtend()
        {
            // The designer controls must exist before anything else touches them, so this call
            // comes first.
            InitializeComponent();

            this.ChipType = new ChipType(326, false);
        }

        /// <summary>
        /// 扫描板属性
        /// </summary>
        public override ScanBoardProperty ScanBdProp
        {
            get
            {
                // Each read pushes the working copy into the chip property object owned by
                // _scanBdProp, so callers see edits made since the last assignment. This relies on
                // a matching chip property having been assigned through the setter first.
                _extendProperty.CopyTo(_scanBdProp.ChipPropey as ChipSM16380SHRGBVExtendProperty);
                return _scanBdProp;
            }
            set
            {
                // Only a chip property of the matching type replaces the working copy. For any
                // other type, _extendProperty keeps its earlier value while _scanBdProp still
                // switches to the new object.
                if (value.ChipPropey is ChipSM16380SHRGBVExtendProperty)
                {
                    var chipPropey = value.ChipPropey as ChipSM16380SHRGBVExtendProperty;
                    // Cloning keeps edits inside this control away from the caller's object until
                    // the getter copies them back.
                    _extendProperty = (ChipSM16380SHRGBVExtendProperty)chipPropey.Clone();
                    // These two values are cached here because ResetScanPropParams writes them
                    // back into _extendProperty after defaults are restored or data is saved, so
                    // those steps cannot lose them.
                    _rowScanGrayScale = _extendProperty.RowScanGrayScale;
                    _frequencyDivisionFactor = _extendProperty.FrequencyDivisionFactor;                  
                }
                // The caller's object is kept by reference, so the gamma buttons write their
                // tables straight into it.
                _scanBdProp = value;
            }
        }

        /// <summary>
        /// The order matters: Translate must run before InitRegistorList so the grid headers use
        /// translated text, and UpdateMode runs last with _isClick still false, so it only redraws
        /// the chosen view from _extendProperty without reading the controls. ScanBdProp must have
        /// been assigned with a matching chip property before this runs, because _extendProperty is
        /// used directly.
        /// </summary>
        private void UC_SM16380SHExtend_Load(object sender, EventArgs e)
        {
            Translate();
            InitCurrentGain();
            InitialPopButton();
            InitRegistorList();
            UpdateMode(_extendProperty.IsAdvancedMode);
            // The remove-bad-points button starts enabled or disabled according to the stored
            // flag, matching the checkbox that UpdateOrdinaryUI sets.
            this.crystalButton_SetConfig.Enabled = _extendProperty.RemoveBadPoints;
            //将两个控件的位置设为相同
            panel_Expert.Location = panel_Normal.Location;
            // The designer lays both panels side by side in a 1294-pixel width. After the expert
            // panel is moved on top of the normal one, the width is cut to 666 so only one panel
            // shows at a time and visibility decides which.
            this.Size = new Size(666, this.Size.Height);
        }

        /// <summary>
        /// 语言转换
        /// </summary>
        private void Translate()
        {
            // With no language table, the Chinese defaults stay. Each lookup passes the current
            // text as its fallback, so a missing key leaves that entry unchanged.
            if (LanguageTable != null)
            {
                this._columnHeaderTextArray[0] = GetLangControlText(LanguageTable, "RegisterID", this._columnHeaderTextArray[0]);
                this._columnHeaderTextArray[1] = GetLangControlText(LanguageTable, "RedChip", this._columnHeaderTextArray[1]);
                this._columnHeaderTextArray[2] = GetLangControlText(LanguageTable, "GreenChip", this._columnHeaderTextArray[2]);
                this._columnHeaderTextArray[3] = GetLangControlText(LanguageTable, "BlueChip", this._columnHeaderTextArray[3]);
                this.popButton_SelfTest.Text = GetLangControlText(LanguageTable, "Custom", this._selfDefine);
                this.label_DynamicEnergySaving5656.Text = GetLangControlText(LanguageTable, "DynamicEnergySaving", _dynamicEnergySaving);
            }
        }

        /// <summary>
        /// 初始化当前电流增益表格
        /// </summary>
        private void InitCurrentGain()
        {
            // Without a working copy the gain control keeps its designer state.
            if (_extendProperty == null)
            {
                return;
            }
            this.uC_ChipCurrentGain1.GainStepInfo = _extendProperty.CurrentGainStepInfo;
            this.uC_ChipCurrentGain1.SetCurrentGain(_extendProperty.RedGain, _extendProperty.GreenGain, _extendProperty.BlueGain);
        }

        /// <summary>
        /// 初始化寄存器表格
        /// </summary>
        private void InitRegistorList()
        {
            // The usable width is split into four equal columns less a 5-pixel margin. With the
            // designer sizes, (629 - 51) / 4 - 5 = 144 - 5 = 139 pixels, where the integer
            // division drops the remainder.
            int width = (this.dataGridView_RegistorList.Width - this.dataGridView_RegistorList.RowHeadersWidth) / 4 - 5;

            // Existing columns are cleared first so a repeated call does not add a second set.
            this.dataGridView_RegistorList.Columns.Clear();
            for (int i = 0; i < 4; ++i)
            {
                // The columns are read-only as a whole; the loop below opens the three chip cells
                // of each row for editing.
                var column = new DataGridViewTextBoxColumn() { Name = _columnNameArray[i], HeaderText = _columnHeaderTextArray[i],DataPropertyName= _columnNameArray[i], ReadOnly = true, SortMode = DataGridViewColumnSortMode.NotSortable, Width = width };
                
                this.dataGridView_RegistorList.Columns.Add(column);
            }
            

            //显示上半区域表格数据
            this.dataGridView_RegistorList.Rows.Clear();
            this.dataGridView_RegistorList.TabStop = false;
            // Register indices 2 to 33 give 32 rows, and the first cell shows i - 1, so register 2
            // appears as "1" and register 33 as "32". Indices 0 and 1 do not appear in the grid.
            // GetDataFromAdvance and UpdateAdvanceUI rely on this same offset of 2.
            for (int i = 2; i < 34; ++i)
            {
                DataGridViewRow row = new DataGridViewRow();
                row.Height = 30;
                int rowIndex = dataGridView_RegistorList.Rows.Add(row);
                this.dataGridView_RegistorList.Rows[rowIndex].Cells[0].Value = (i - 1).ToString();
                // "X4" formats as four uppercase hex digits, so a value of 0x1A3 shows as "01A3".
                this.dataGridView_RegistorList.Rows[rowIndex].Cells[1].Value = _extendProperty.RProp.RegValue[i].ToString("X4");
                this.dataGridView_RegistorList.Rows[rowIndex].Cells[2].Value = _extendProperty.GProp.RegValue[i].ToString("X4");
                this.dataGridView_RegistorList.Rows[rowIndex].Cells[3].Value = _extendProperty.BProp.RegValue[i].ToString("X4");

                // Cell-level ReadOnly overrides the column setting, so only the index column stays
                // locked.
                this.dataGridView_RegistorList.Rows[rowIndex].Cells[0].ReadOnly = true;
                this.dataGridView_RegistorList.Rows[rowIndex].Cells[1].ReadOnly = false;
                this.dataGridView_RegistorList.Rows[rowIndex].Cells[2].ReadOnly = false;
                this.dataGridView_RegistorList.Rows[rowIndex].Cells[3].ReadOnly = false;
            }

        }

        private void crystalButton_expert_Click(object sender, EventArgs e)
        {
            // Marking the change as user-driven makes UpdateMode copy the view being left into
            // _extendProperty before it fills the other view.
            _isClick = true;
            // The stored mode is toggled, not the panel visibility, so the property stays the
            // single source for which view is active.
            UpdateMode(!_extendProperty.IsAdvancedMode);
        }

        private void crystalButton_expert_TextChanged(object sender, EventArgs e)
        {
            // This handler also fires when UpdateMode itself sets the text. The guard leaves that
            // text alone; otherwise the text is derived again from which panel is visible.
            if (!_isInitUI)
            {
                string strMode;
                // While the expert panel is visible the button offers the way back, so it shows
                // the ordinary-mode caption, and the reverse when the panel is hidden.
                if (panel_Expert.Visible)
                {
                    if (!CustomTransform.GetLanguageString("CommonsMode", LanguageTable, out strMode))
                    {
                        strMode = "普通模式";
                    }
                }
                else
                {
                    if (!CustomTransform.GetLanguageString("SeniorSMode", LanguageTable, out strMode))
                    {
                        strMode = "高级模式";
                    }
                }
                crystalButton_Advance.Text = strMode;
            }
        }

        /// <summary>
        /// A true value shows the expert grid and a false value shows the ordinary panel. In both
        /// branches the button caption names the other mode, so it always describes the switch the
        /// user can make next.
        /// </summary>
        private void UpdateMode(bool enable)
        {
            // This stays true for the whole update so the TextChanged handler does not change the
            // caption chosen below.
            _isInitUI = true;
            string strMode = "";
            if (enable)
            {
                panel_Expert.Visible = true;
                if (!CustomTransform.GetLanguageString("CommonsMode", LanguageTable, out strMode))
                {
                    strMode = "普通模式";
                }
                crystalButton_Advance.Text = strMode;
                // Values are only read from the ordinary controls on a user click. At load, those
                // controls have not yet been filled from _extendProperty, so reading them would
                // overwrite real data with designer defaults.
                if (_isClick)
                {
                    GetDataFromOrdinary();
                    _isClick = false;
                }
                // The grid is refreshed from the register arrays after the ordinary values have
                // been stored, so it reflects them as far as the property maps them into RegValue.
                UpdateAdvanceUI();
            }
            else
            {
                panel_Expert.Visible = false;
                if (!CustomTransform.GetLanguageString("SeniorSMode", LanguageTable, out strMode))
                {
                    strMode = "高级模式";
                }
                crystalButton_Advance.Text = strMode;
                if (_isClick)
                {
                    // The grid is parsed back into the register arrays before the ordinary
                    // controls are filled from the property.
                    GetDataFromAdvance();
                    _isClick = false;
                }
                UpdateOrdinaryUI();
            }
            // The mode is stored last, and SaveDataParam reads it to decide which view to pull
            // data from.
            _extendProperty.IsAdvancedMode = enable;
            _isInitUI = false;
        }

        /// <summary>
        /// 从DataGridView控件中获取数据
        /// </summary>
        private void GetDataFromAdvance()
        {
            if (dataGridView_RegistorList==null)
            {
                return;
            }

            // Row r maps to register r + 2, the same offset used when the grid was built. With 32
            // rows this covers registers 2 to 33.
            for (int i = 2; i < dataGridView_RegistorList.RowCount + 2; ++i)
            {
                DataGridViewRow row = this.dataGridView_RegistorList.Rows[i - 2];
                // Base-16 parsing throws on text that is not hex. CellEndEdit resets any cell that
                // fails its own check to "0000", which keeps the cells parseable here.
                this._extendProperty.RProp.RegValue[i] = Convert.ToUInt16(row.Cells[1].Value.ToString(), 16);
                this._extendProperty.GProp.RegValue[i] = Convert.ToUInt16(row.Cells[2].Value.ToString(), 16);
                this._extendProperty.BProp.RegValue[i] = Convert.ToUInt16(row.Cells[3].Value.ToString(), 16);
            }
        }

        /// <summary>
        /// 更新高级模式界面
        /// </summary>
        private void UpdateAdvanceUI()
        {
            // The fixed range 2 to 33 expects the 32 rows made by InitRegistorList, which Load
            // calls before UpdateMode.
            for (int j = 2; j < 34; ++j)
            {
                this.dataGridView_RegistorList.Rows[j - 2].Cells[1].Value = this._extendProperty.RProp.RegValue[j].ToString("X4");
                this.dataGridView_RegistorList.Rows[j - 2].Cells[2].Value = this._extendProperty.GProp.RegValue[j].ToString("X4");
                this.dataGridView_RegistorList.Rows[j - 2].Cells[3].Value = this._extendProperty.BProp.RegValue[j].ToString("X4");
            }
        }

        /// <summary>
        /// 从控件中获取数据,以此更新扩展参数数据
        /// </summary>
        private void GetDataFromOrdinary()
        {
            // If any part of the working copy is absent, the controls are left unread and the
            // property stays untouched.
            if (_extendProperty == null || _extendProperty.RProp == null || _extendProperty.GProp == null || _extendProperty.BProp == null)
            {
                return;
            }
            // The decimal-to-byte casts stay in range because the designer maximums are 7, 3 or 15
            // for these fields. CrossBoardOptimization is cast to ushort instead, since its
            // control goes up to 1023.
            _extendProperty.RProp.EliminateGhostLevel = (byte)numericUpDown_REliminateGhostLevel.Value;
            _extendProperty.GProp.EliminateGhostLevel = (byte)numericUpDown_GEliminateGhostLevel.Value;
            _extendProperty.BProp.EliminateGhostLevel = (byte)numericUpDown_BEliminateGhostLevel.Value;

            // The checkbox state and numericUpDown1 (read at the end of this method) are stored as
            // the pair GammaMinen and GammaMinValue. UpdateOrdinaryUI restores them together.
            _extendProperty.VProp.GammaMinen = checkBox_liangduq.Checked;
            _extendProperty.RProp.EliminateCharactersGhostLevel = (byte)(numericUpDown_REliminateCharactersGhostLevel.Value);
            _extendProperty.GProp.EliminateCharactersGhostLevel = (byte)(numericUpDown_GEliminateCharactersGhostLevel.Value);
            _extendProperty.BProp.EliminateCharactersGhostLevel = (byte)(numericUpDown_BEliminateCharactersGhostLevel.Value);

            _extendProperty.RProp.TheFistScanDarkCompensationLevel = (byte)(numericUpDown_RTheFistScanDarkCompensationLevel.Value);
            _extendProperty.GProp.TheFistScanDarkCompensationLevel = (byte)(numericUpDown_GTheFistScanDarkCompensationLevel.Value);
            _extendProperty.BProp.TheFistScanDarkCompensationLevel = (byte)(numericUpDown_BTheFistScanDarkCompensationLevel.Value);

            _extendProperty.RProp.LowGrayUniformity = (byte)numericUpDown_RLowGrayUniformity.Value;
            _extendProperty.GProp.LowGrayUniformity = (byte)numericUpDown_GLowGrayUniformity.Value;
            _extendProperty.BProp.LowGrayUniformity = (byte)numericUpDown_BLowGrayUniformity.Value;

            _extendProperty.RProp.LowGrayCompensationOne = (byte)(numericUpDown_RLowGrayCompensationOne.Value);
            _extendProperty.GProp.LowGrayCompensationOne = (byte)(numericUpDown_GLowGrayCompensationOne.Value);
            _extendProperty.BProp.LowGrayCompensationOne = (byte)(numericUpDown_BLowGrayCompensationOne.Value);
            _extendProperty.RProp.LowGrayCompensationTwo = (byte)(numericUpDown_RLowGrayCompensationTwo.Value);
            _extendProperty.GProp.LowGrayCompensationTwo = (byte)(numericUpDown_GLowGrayCompensationTwo.Value);
            _extendProperty.BProp.LowGrayCompensationTwo = (byte)(numericUpDown_BLowGrayCompensationTwo.Value);
            _extendProperty.RProp.LowGrayTransverseStriationImprove = (byte)numericUpDown_RLowGrayTransverseStriationImprove.Value;
            _extendProperty.GProp.LowGrayTransverseStriationImprove = (byte)numericUpDown_GLowGrayTransverseStriationImprove.Value;
            _extendProperty.BProp.LowGrayTransverseStriationImprove = (byte)numericUpDown_BLowGrayTransverseStriationImprove.Value;
            _extendProperty.RProp.CouplingOptimization = (byte)numericUpDown_RCouplingOptimization.Value;
            _extendProperty.GProp.CouplingOptimization = (byte)numericUpDown_GCouplingOptimization.Value;
            _extendProperty.BProp.CouplingOptimization = (byte)numericUpDown_BCouplingOptimization.Value;
            _extendProperty.RProp.CrossBoardOptimization = (ushort)numericUpDown_RCrossBoardOptimization.Value;
            _extendProperty.GProp.CrossBoardOptimization = (ushort)numericUpDown_GCrossBoardOptimization.Value;
            _extendProperty.BProp.CrossBoardOptimization = (ushort)numericUpDown_BCrossBoardOptimization.Value;

            _extendProperty.RProp.EliminateOpenCircuitCrossLevel = (byte)numericUpDown_REliminateOpenCircuitCrossLevel.Value;
            _extendProperty.GProp.EliminateOpenCircuitCrossLevel = (byte)numericUpDown_GEliminateOpenCircuitCrossLevel.Value;
            _extendProperty.BProp.EliminateOpenCircuitCrossLevel = (byte)numericUpDown_BEliminateOpenCircuitCrossLevel.Value;

            _extendProperty.StandbyMode = checkBox_StandbyEnergyConservation.Checked;
            _extendProperty.DynamicEnergyConservation = label_DynamicEnergySaving5656.Checked;
            // The designer limits this control to 1 to 4. crystalButton_RemoveBadPoints_Click also
            // derives its detection current from the same control.
            _extendProperty.CurrentCheckLevel = (byte)numericUpDown_CurrentDetectLevel.Value;

            int red, green, blue;
            // Gains are read back from the gain control through out parameters, the reverse of
            // SetCurrentGain in UpdateOrdinaryUI.
            this.uC_ChipCurrentGain1.GetCurrentGain(out red, out green, out blue);
            _extendProperty.RedGain = red;
            _extendProperty.GreenGain = green;
            _extendProperty.BlueGain = blue;
            _extendProperty.RemoveBadPoints = this.checkBox_BadPointClear.Checked;
            _extendProperty.VProp.GammaMinValue = (byte)numericUpDown1.Value;
        }

        /// <summary>
        /// 根据ChipSM16380SHRGBVExtendProperty中的数据更新普通模式界面
        /// </summary>
        private void UpdateOrdinaryUI()
        {
            if (_extendProperty == null || _extendProperty.RProp == null || _extendProperty.GProp == null || _extendProperty.BProp == null)
            {
                return;
            }
            // Each field is restored through the base-class helper, in the same channel and field
            // order that GetDataFromOrdinary uses to read them.
            SetNumericUpDownControlValue(numericUpDown_REliminateGhostLevel, _extendProperty.RProp.EliminateGhostLevel);
            SetNumericUpDownControlValue(numericUpDown_GEliminateGhostLevel, _extendProperty.GProp.EliminateGhostLevel);
            SetNumericUpDownControlValue(numericUpDown_BEliminateGhostLevel, _extendProperty.BProp.EliminateGhostLevel);
            SetNumericUpDownControlValue(numericUpDown_REliminateCharactersGhostLevel, _extendProperty.RProp.EliminateCharactersGhostLevel);
            SetNumericUpDownControlValue(numericUpDown_GEliminateCharactersGhostLevel, _extendProperty.GProp.EliminateCharactersGhostLevel);
            SetNumericUpDownControlValue(numericUpDown_BEliminateCharactersGhostLevel, _extendProperty.BProp.EliminateCharactersGhostLevel);
            SetNumericUpDownControlValue(numericUpDown_RTheFistScanDarkCompensationLevel, _extendProperty.RProp.TheFistScanDarkCompensationLevel);
            SetNumericUpDownControlValue(numericUpDown_GTheFistScanDarkCompensationLevel, _extendProperty.GProp.TheFistScanDarkCompensationLevel);
            SetNumericUpDownControlValue(numericUpDown_BTheFistScanDarkCompensationLevel, _extendProperty.BProp.TheFistScanDarkCompensationLevel);
            SetNumericUpDownControlValue(numericUpDown_RLowGrayUniformity, _extendProperty.RProp.LowGrayUniformity);
            SetNumericUpDownControlValue(numericUpDown_GLowGrayUniformity, _extendProperty.GProp.LowGrayUniformity);
            SetNumericUpDownControlValue(numericUpDown_BLowGrayUniformity, _extendProperty.BProp.LowGrayUniformity);
            SetNumericUpDownControlValue(numericUpDown_RLowGrayCompensationOne, _extendProperty.RProp.LowGrayCompensationOne);
            SetNumericUpDownControlValue(numericUpDown_GLowGrayCompensationOne, _extendProperty.GProp.LowGrayCompensationOne);
            SetNumericUpDownControlValue(numericUpDown_BLowGrayCompensationOne, _extendProperty.BProp.LowGrayCompensationOne);
            SetNumericUpDownControlValue(numericUpDown_RLowGrayCompensationTwo, _extendProperty.RProp.LowGrayCompensationTwo);
            SetNumericUpDownControlValue(numericUpDown_GLowGrayCompensationTwo, _extendProperty.GProp.LowGrayCompensationTwo);
            SetNumericUpDownControlValue(numericUpDown_BLowGrayCompensationTwo, _extendProperty.BProp.LowGrayCompensationTwo);
            SetNumericUpDownControlValue(numericUpDown_RLowGrayTransverseStriationImprove, _extendProperty.RProp.LowGrayTransverseStriationImprove);
            SetNumericUpDownControlValue(numericUpDown_GLowGrayTransverseStriationImprove, _extendProperty.GProp.LowGrayTransverseStriationImprove);
            SetNumericUpDownControlValue(numericUpDown_BLowGrayTransverseStriationImprove, _extendProperty.BProp.LowGrayTransverseStriationImprove);
            SetNumericUpDownControlValue(numericUpDown_RCouplingOptimization, _extendProperty.RProp.CouplingOptimization);
            SetNumericUpDownControlValue(numericUpDown_GCouplingOptimization, _extendProperty.GProp.CouplingOptimization);
            SetNumericUpDownControlValue(numericUpDown_BCouplingOptimization, _extendProperty.BProp.CouplingOptimization);
            SetNumericUpDownControlValue(numericUpDown_RCrossBoardOptimization, _extendProperty.RProp.CrossBoardOptimization);
            SetNumericUpDownControlValue(numericUpDown_GCrossBoardOptimization, _extendProperty.GProp.CrossBoardOptimization);
            SetNumericUpDownControlValue(numericUpDown_BCrossBoardOptimization, _extendProperty.BProp.CrossBoardOptimization);
            SetNumericUpDownControlValue(numericUpDown_REliminateOpenCircuitCrossLevel, _extendProperty.RProp.EliminateOpenCircuitCrossLevel);
            SetNumericUpDownControlValue(numericUpDown_GEliminateOpenCircuitCrossLevel, _extendProperty.GProp.EliminateOpenCircuitCrossLevel);
            SetNumericUpDownControlValue(numericUpDown_BEliminateOpenCircuitCrossLevel, _extendProperty.BProp.EliminateOpenCircuitCrossLevel);           
            this.checkBox_StandbyEnergyConservation.Checked = _extendProperty.StandbyMode;
            this.label_DynamicEnergySaving5656.Checked = _extendProperty.DynamicEnergyConservation;
            SetNumericUpDownControlValue(numericUpDown_CurrentDetectLevel, _extendProperty.CurrentCheckLevel);

            this.uC_ChipCurrentGain1.SetCurrentGain(_extendProperty.RedGain, _extendProperty.GreenGain, _extendProperty.BlueGain);
            this.checkBox_BadPointClear.Checked = _extendProperty.RemoveBadPoints;
            // The remove-bad-points button follows the restored checkbox, the same rule used at
            // load and on checkbox click.
            this.crystalButton_SetConfig.Enabled = this.checkBox_BadPointClear.Checked;
            // Setting Checked raises CheckedChanged, which enables or disables numericUpDown1 to
            // match.
            this.checkBox_liangduq.Checked = _extendProperty.VProp.GammaMinen;
            SetNumericUpDownControlValue(numericUpDown1, _extendProperty.VProp.GammaMinValue);
        }

        /// <summary>
        /// 设置寄存器发送事件
        /// </summary>
        /// <param name="sender">事件发送对象</param>
        /// <param name="e">参数</param>
        private void crystalButton_SewndData_Click(object sender, EventArgs e)
        {
            SendRegData();
        }

        /// <summary>
        /// Saving first makes the register arrays match the active view. The special group bytes
        /// may be null, and then that write is skipped. The three gamma tables are written either
        /// way.
        /// </summary>
        private void SendRegData()
        {
            if (_extendProperty == null)
            {
                return;
            }
            //0x1B000000：1B 寄存器组特殊处理
            SaveDataParam();
            byte[] data = _extendProperty.GetSpecialGroupBytes();
            if (data != null)
            {
                // Only this request carries the tag that CompleteRequestSendExtendData treats as
                // the success-message trigger, so a good send shows one success box rather than
                // four.
                SendRegDataToHW(0x1B000000, data, "SendRegistorDataToHW");
            }

            // The three tables sit 0x200 apart. That spacing equals 512 bytes, the length of
            // _gammaTable. Reading ScanBdProp here also copies _extendProperty into the scan board
            // property again.
            SendRegDataToHW(0x05000000, ScanBdProp.RedGammaTable, "");
            SendRegDataToHW(0x05000200, ScanBdProp.GreenGammaTable, "");
            SendRegDataToHW(0x05000400, ScanBdProp.BlueGammaTable, "");
        }
        /// <summary>
        /// 发送数据
        /// </summary>
        /// <param name="dataAddr"></param>
        /// <param name="data"></param>
        /// <param name="strTag"></param>
        private void SendRegDataToHW(uint dataAddr, byte[] data, string strTag)
        {
            // The 32-bit address is split into two 16-bit halves. For example, 0x05000200 gives
            // extension word 0x0500 and write address 0x0200.
            ushort extensionword = (ushort)(dataAddr >> 16);
            ushort writeaddr = (ushort)dataAddr;
            // The remaining numeric arguments are passed to the request as they stand. Completion
            // is reported to CompleteRequestSendExtendData with the given tag.
            PackageRequestWriteData request = new PackageRequestWriteData(SelectedPortName,
                0xFE, 0xFF,
                1, 0xFF,
                0xFFFF,
                extensionword, writeaddr, 0,
                CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                strTag, false, data, data.Length, null, CompleteRequestSendExtendData);
            ServerProxy.SendRequestWriteData(request);
        }

        /// <summary>
        /// 发送PackageRequestWriteData请求的回调方法,用于检查是否成功
        /// </summary>
        /// <param name="sender">事件发送对象</param>
        /// <param name="e">参数</param>
        void CompleteRequestSendExtendData(object sender, CompletePackageRequestEventArgs e)
        {
            // The completion can arrive off the UI thread. In that case it is marshalled onto the
            // UI thread by invoking this same method, which then takes the else branch.
            if (this.InvokeRequired)
            {
                CompletePackageRequestEventHandler method = new CompletePackageRequestEventHandler(CompleteRequestSendExtendData);
                this.Invoke(method, new object[] { sender, e });
            }
            else
            {
                string strMsg = string.Empty;
                // A request counts as successful only when the ack code is 0, the port result is
                // success and the package result is ok. Any other combination shows the warning.
                if (e.Request.AckCode == 0 && e.Request.CommResult == Nova.IO.Port.CommResults.CR_SUCCESS && e.Request.PackResult == PackageResults.ok)
                {
                    if (e.Request.Tag == "SendRegistorDataToHW")
                    {
                        if (!CustomTransform.GetLanguageString("SendExtendDataSuccessd", LanguageTable, out strMsg))
                        {
                            strMsg = "发送成功！";
                        }
                        CustomMessageBox.ShowCustomMessageBox(ParentForm, strMsg, "", MessageBoxButtons.OK, MessageBoxIconType.Ok);
                    }
                }
                else
                {
                    // Failures are reported for every request whatever its tag, so one send can
                    // raise up to four warnings, one for each write.
                    if (!CustomTransform.GetLanguageString("SendExtendDataFault", LanguageTable, out strMsg))
                    {
                        strMsg = "发送失败！";
                    }
                    CustomMessageBox.ShowCustomMessageBox(ParentForm, strMsg, "", MessageBoxButtons.OK, MessageBoxIconType.Warning);
                }
            }
        }

        private void CrystalButton_DefaultOne_Click(object sender, EventArgs e)
        {
            // Registers are reset to their defaults, then the scan-related fields and the visible
            // view are refreshed.
            _extendProperty.SetChipRegisterDefaultValue();
            UpdateWithRestorDefault();
        }

        private void CrystalButton_DefaultTwo_Click(object sender, EventArgs e)
        {
            // The second default set starts from the first default set and then changes it further
            // with RestorDefaultValueTwo.
            _extendProperty.SetChipRegisterDefaultValue();
            _extendProperty.RestorDefaultValueTwo();
            UpdateWithRestorDefault();
        }

        /// <summary>
        /// The scan fields are re-applied first so the restored defaults carry the current scan
        /// type, refresh count and cached values. Only the visible view is redrawn, and
        /// IsAdvancedMode is set to match that view so a later save reads from the right place.
        /// </summary>
        private void UpdateWithRestorDefault()
        {
            ResetScanPropParams();
            if (panel_Expert.Visible)
            {
                _extendProperty.IsAdvancedMode = true;
                UpdateAdvanceUI();
            }
            else
            {
                _extendProperty.IsAdvancedMode = false;
                UpdateOrdinaryUI();
            }
        }

        /// <summary>
        /// 保存数据
        /// </summary>
        public override void SaveDataParam()
        {
            // SaveDataParam is public, so callers can save without sending. It pulls from
            // whichever view IsAdvancedMode names and then re-applies the scan fields.
            if (!_extendProperty.IsAdvancedMode)
            {
                GetDataFromOrdinary();
            }
            else
            {
                GetDataFromAdvance();
            }
            ResetScanPropParams();
        }

        /// <summary>
        /// 保存扫描板属性
        /// </summary>
        private void ResetScanPropParams()
        {
            // Scan type and refresh count come from the current scan board property and are
            // narrowed to byte. The other two come from the values cached in the ScanBdProp
            // setter.
            _extendProperty.ScanType = (byte)_scanBdProp.StandardLedModuleProp.ScanType;
            _extendProperty.RefNumPerVs = (byte)_scanBdProp.RefNumPerVs;
            _extendProperty.RowScanGrayScale = _rowScanGrayScale;
            _extendProperty.FrequencyDivisionFactor = _frequencyDivisionFactor;
        }

        /// <summary>
        /// 对高级模式下表格的数据进行修改
        /// </summary>
        /// <param name="sender">事件发送对象</param>
        /// <param name="e">参数</param>
        private void dataGridView_RegistorList_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            string strMsg;
            int rowIndex = e.RowIndex;
            int columnIndex = e.ColumnIndex;
            // The message text is prepared before parsing so both rejection paths below show the
            // same text.
            if (!CustomTransform.GetLanguageString("InputDataFormatError", LanguageTable, out strMsg))
            {
                strMsg = "格式不正确！（请输入0x0000~0xFFFF之间四位十六进制数）";
            }
            try
            {
                // Base-16 parsing into an int turns "FFFFFFFF" into -1 and "FFFFF" into 1048575.
                // Both fail the range check, and the cell is reset to "0000". Valid input such as
                // "1a" is kept as typed, not reformatted to four digits.
                int value = Convert.ToInt32(this.dataGridView_RegistorList.Rows[rowIndex].Cells[columnIndex].Value.ToString(), 16);
                if (value < 0 || value > 65535)
                {
                    this.dataGridView_RegistorList.Rows[rowIndex].Cells[columnIndex].Value = 0.ToString("X4");
                    CustomMessageBox.ShowCustomMessageBox(ParentForm, strMsg, "", MessageBoxButtons.OK, MessageBoxIconType.Warning);
                }
            }
            catch
            {
                // Any parse failure, such as non-hex text, also resets the cell to "0000", so
                // GetDataFromAdvance can always parse it.
                this.dataGridView_RegistorList.Rows[rowIndex].Cells[columnIndex].Value = 0.ToString("X4");
                CustomMessageBox.ShowCustomMessageBox(ParentForm, strMsg, "", MessageBoxButtons.OK, MessageBoxIconType.Warning);
            }
        }

        /// <summary>
        /// 启用或关闭去坏点功能
        /// </summary>
        /// <param name="sender">事件发送对象</param>
        /// <param name="e">参数</param>
        private void checkBox_RemoveBadPointsEnable_Click(object sender, EventArgs e)
        {
            // The chained assignment stores the flag and sets the button state from the checkbox
            // in one step.
            this.crystalButton_SetConfig.Enabled = _extendProperty.RemoveBadPoints = this.checkBox_BadPointClear.Checked;

            //点检测参数
            byte[] Bufferbyte = new byte[6] { (byte)(_extendProperty.RProp.RegValue[0x14].GetBitsValue(15, 0)), 
                (byte)(_extendProperty.RProp.RegValue[0x14].GetBitsValue(15, 0) >> 8),
                (byte)(_extendProperty.GProp.RegValue[0x14].GetBitsValue(15, 0)), 
                (byte)(_extendProperty.GProp.RegValue[0x14].GetBitsValue(15, 0) >> 8),
                (byte)(_extendProperty.BProp.RegValue[0x14].GetBitsValue(15, 0)), 
                (byte)(_extendProperty.BProp.RegValue[0x14].GetBitsValue(15, 0) >> 8)};
            // The six bytes hold bits 15..0 of register 0x14 for red, green and blue in turn, each
            // as low byte then high byte. For example, 0x1234 becomes 0x34, 0x12. They are
            // broadcast before the enable flag is sent by SetBadPointEnToHW.
            SendDataToScanBoard(0x1B000090, "", Bufferbyte);

            SetBadPointEnToHW(this.checkBox_BadPointClear.Checked);
        }

        /// <summary>
        /// 发送坏点数据
        /// </summary>
        /// <param name="sender">事件发送对象</param>
        /// <param name="e">参数</param>
        private void crystalButton_RemoveBadPoints_Click(object sender, EventArgs e)
        {
            byte[] Bufferbyte = new byte[16];

            // Each detection level lowers the current byte by 16. Levels 1, 2, 3 and 4 give 0x30,
            // 0x20, 0x10 and 0x00. The designer range of 1 to 4 keeps the result from going below
            // zero.
            byte level = (byte)(0x30 - ((byte)this.numericUpDown_CurrentDetectLevel.Value - 1) * 16);
            //设置去坏点点检测电流
            ChipSM16380SHRGBVExtendProperty.SetDefaultData(0, Bufferbyte, level, 0x16);
            //设置坏点检测功能需要的第9个参数
            ChipSM16380SHRGBVExtendProperty.SetDefaultData(8, Bufferbyte, 8, 0x14);

            // The 16-byte buffer is sent after SetDefaultData has filled positions 0 and 8. Every
            // other byte stays zero.
            SendDataToScanBoard(0x1B000300, "", Bufferbyte);

            // The UI thread pauses for 100 ms between queuing the buffer and queuing the
            // single-byte write.
            Thread.Sleep(100);

            SendDataToScanBoard(0x0100009E, "", new byte[1]{2});
        }
        /// <summary>
        /// 发送数据
        /// </summary>
        /// <param name="Addr">地址</param>
        /// <param name="Tag">标签</param>
        /// <param name="Data">数据</param>
        private void SendDataToScanBoard(int Addr, string Tag, byte[] Data)
        {
            // One asynchronous step is built for Global.AsyncCommandTemplateMethod. FunArgs must
            // keep this order, because SendData reads the address, tag and data at positions 2, 3
            // and 4.
            List<Func<object[], ResultData>> FunCall = new List<Func<object[], ResultData>>() { SendData };
            List<string> FunTitle = new List<string>() { String.Empty };
            object[] FunArgs = new object[] { ServerProxy, SelectedPortName, Addr, Tag, Data };
            // The error check reduces each result to a single flag that is true only when the
            // reply reports success.
            Func<ResultData, object[]> FunCheckError = (ResultData res) =>
            {
                return new object[] { res.ReplyPackageResult == ReplyPackageResult.SUCCESS };
            };

            Global.AsyncCommandTemplateMethod(new object[] { FunCall, FunTitle, FunCheckError, FunArgs, ParentForm, false }, AsyncCommandType.CommonCommand);
        }

        Nova.Lct.Framework.Common.ResultData SendData(object[] args)
        {
            int Addr = (int)args[2];
            string Tag = (string)args[3];
            byte[] Data = (byte[])args[4];

            // The write goes to the broadcast sender, port and scan board addresses, so every scan
            // board on the selected port receives it.
            if (!CommonMarsTransportOperate.CommonSendCommand(ServerProxy,
                                                                SelectedPortName,
                                                                DeviceTypes.DEVICE_SCANBOARD,
                                                                new ScanBoardPosition()
                                                                {
                                                                    SenderIndex = SystemAddress.SENDER_BROADCAST_ADDRESS,
                                                                    PortIndex = SystemAddress.PORT_BROADCAST_ADDRESS,
                                                                    ScanBdIndex = (byte)SystemAddress.SCANBOARD_BROADCAST_ADDRESS
                                                                },
                                                                Addr,
                                                                Tag,
                                                                Data
                                                                ))
            {
                // A failed send returns an unknown-error result whose message starts with the tag.
                return new Nova.Lct.Framework.Common.ResultData()
                {
                    ReplyPackageResult = Nova.Lct.Framework.Common.ReplyPackageResult.ERR_UNKNOWNERROR,
                    ResultMsg = Tag + Nova.Lct.Framework.Common.ReplyPackageResult.ERR_UNKNOWNERROR.ToString()
                };
            }
            else
            {
                return new Nova.Lct.Framework.Common.ResultData()
                {
                    ReplyPackageResult = Nova.Lct.Framework.Common.ReplyPackageResult.SUCCESS,
                    ResultMsg = "SendData  " + Tag + " success: " + Nova.Lct.Framework.Common.ReplyPackageResult.SUCCESS.ToString()
                };
            }
        }

        private void checkBox_liangduq_CheckedChanged(object sender, EventArgs e)
        {
            // The minimum-value field can only be edited while its checkbox is ticked, and
            // UpdateOrdinaryUI relies on this event to set that state.
            this.numericUpDown1.Enabled = this.checkBox_liangduq.Checked;
        }



        /// <summary>
        /// 初始化PopButton
        /// </summary>
        private void InitialPopButton()
        {
            // The stored red table is compared with each gamma file in the order A to E. The first
            // match highlights that button, copies the file table into _gammaTable and stops.
            // Green and blue tables are not compared. If nothing matches, no button is highlighted
            // and _gammaTable takes a copy of the red table.
            if (_scanBdProp != null)
            {
                byte[] filegammaa1 = GetFileGammaTable(GAMMAA);
                if (GammaTableInfo.CompareGetSelectedType(_scanBdProp.RedGammaTable, filegammaa1))
                {
                    AllowSenderSingleRidge(popButton_GammaA);
                    Array.Copy(filegammaa1, _gammaTable, filegammaa1.Length);
                    return;
                }

                byte[] filegammab1 = GetFileGammaTable(GAMMAB);
                if (GammaTableInfo.CompareGetSelectedType(_scanBdProp.RedGammaTable, filegammab1))
                {
                    AllowSenderSingleRidge(popButton_GammaB);
                    Array.Copy(filegammab1, _gammaTable, filegammab1.Length);
                    return;
                }

                byte[] filegammac1 = GetFileGammaTable(GAMMAC);
                if (GammaTableInfo.CompareGetSelectedType(_scanBdProp.RedGammaTable, filegammac1))
                {
                    AllowSenderSingleRidge(popButton_GammaC);
                    Array.Copy(filegammac1, _gammaTable, filegammac1.Length);
                    return;
                }

                byte[] filegammad1 = GetFileGammaTable(GAMMAD);
                if (GammaTableInfo.CompareGetSelectedType(_scanBdProp.RedGammaTable, filegammad1))
                {
                    AllowSenderSingleRidge(popButton_GammaD);
                    Array.Copy(filegammad1, _gammaTable, filegammad1.Length);
                    return;
                }

                byte[] filegammae1 = GetFileGammaTable(GAMMAE);
                if (GammaTableInfo.CompareGetSelectedType(_scanBdProp.RedGammaTable, filegammae1))
                {
                    AllowSenderSingleRidge(popButton_GammaE);
                    Array.Copy(filegammae1, _gammaTable, filegammae1.Length);
                    return;
                }
                // This copy uses the length of file E's table, so the red table must be at least
                // that long.
                Array.Copy(_scanBdProp.RedGammaTable, _gammaTable, filegammae1.Length);
            }
        }

        /// <summary>
        /// Gama_A的事件触发
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void popButton_Gamma1_Click(object sender, EventArgs e)
        {
            // Buttons A to E each pass the file with the same letter and their own button to
            // CaleGamma.
            CaleGamma(GAMMAA, popButton_GammaA);
        }
        /// <summary>
        /// Gama_B的事件触发
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void popButton_Gamma2_Click(object sender, EventArgs e)
        {
            CaleGamma(GAMMAB, popButton_GammaB);
        }
        /// <summary>
        /// Gama_C的事件触发
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void popButton_Gamma3_Click(object sender, EventArgs e)
        {
            CaleGamma(GAMMAC, popButton_GammaC);
        }
        /// <summary>
        /// Gama_D的事件触发
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void popButton_Gamma4_Click(object sender, EventArgs e)
        {
            CaleGamma(GAMMAD, popButton_GammaD);
        }
        /// <summary>
        /// Gama_E的事件触发
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void popButton_Gamma5_Click(object sender, EventArgs e)
        {
            CaleGamma(GAMMAE, popButton_GammaE);
        }


        /// <summary>
        /// 选择gamma表，并转换
        /// </summary>
        /// <param name="gammaName"></param>
        /// <param name="popButton_GammaA"></param>
        private void CaleGamma(string gammaName, PopButton popButton_GammaA)
        {
            // The file is loaded from the common data path and converted, and the result becomes
            // _gammaTable. The same array is then assigned as the red table, so both names refer
            // to one buffer until ChangeGammaValue copies it into all three tables.
            int[] gamma = GammaTableInfo.LoadGammaTableForFile(ConstValue.COMMONDATA_PATH + gammaName);
            _gammaTable = GammaTableInfo.GetGammaTableValue(gamma);
            _scanBdProp.RedGammaTable = _gammaTable;
            AllowSenderSingleRidge(popButton_GammaA);
            // File-based gammas set GammaValue to 255, while the custom button sets 28.
            _scanBdProp.GammaValue = 255;
            ChangeGammaValue();
        }

        /// <summary>
        /// 更新gamma值
        /// </summary>
        private void ChangeGammaValue()
        {
            if (_scanBdProp != null)
            {
                // A table is reallocated only when it is null or shorter than _gammaTable. A
                // longer table is reused, and bytes past the copied length keep their old values.
                if (_scanBdProp.RedGammaTable == null || _scanBdProp.RedGammaTable.Length < _gammaTable.Length)
                {
                    _scanBdProp.RedGammaTable = new byte[_gammaTable.Length];
                }
                if (_scanBdProp.GreenGammaTable == null || _scanBdProp.GreenGammaTable.Length < _gammaTable.Length)
                {
                    _scanBdProp.GreenGammaTable = new byte[_gammaTable.Length];
                }
                if (_scanBdProp.BlueGammaTable == null || _scanBdProp.BlueGammaTable.Length < _gammaTable.Length)
                {
                    _scanBdProp.BlueGammaTable = new byte[_gammaTable.Length];
                }
                Array.Copy(_gammaTable, 0, _scanBdProp.RedGammaTable, 0, _gammaTable.Length);
                Array.Copy(_gammaTable, 0, _scanBdProp.GreenGammaTable, 0, _gammaTable.Length);
                Array.Copy(_gammaTable, 0, _scanBdProp.BlueGammaTable, 0, _gammaTable.Length);
            }
        }

        static string GAMMAA = "Gama_A.gamdat";
        static string GAMMAB = "Gama_B.gamdat";
        static string GAMMAC = "Gama_C.gamdat";
        static string GAMMAD = "Gama_D.gamdat";
        static string GAMMAE = "Gama_E.gamdat";

        /// <summary>
        /// 直接获取gamma表
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        private byte[] GetFileGammaTable(string name)
        {
            return GammaTableInfo.GetGammaTableValue(GammaTableInfo.LoadGammaTableForFile(ConstValue.COMMONDATA_PATH + name));
        }

        /// <summary>
        /// 设置选中按钮图案
        /// </summary>
        /// <param name="popButton"></param>
        private void AllowSenderSingleRidge(PopButton popButton)
        {
            // All six buttons are cleared first, including the custom one, so at most one shows a
            // border. A null argument leaves all of them cleared.
            popButton_GammaA.ButtonBorderStyle = ButtonBorderStyleType.NONE;
            popButton_GammaB.ButtonBorderStyle = ButtonBorderStyleType.NONE;
            popButton_GammaC.ButtonBorderStyle = ButtonBorderStyleType.NONE;
            popButton_GammaD.ButtonBorderStyle = ButtonBorderStyleType.NONE;
            popButton_GammaE.ButtonBorderStyle = ButtonBorderStyleType.NONE;
            this.popButton_SelfTest.ButtonBorderStyle = ButtonBorderStyleType.NONE;
            if (popButton != null)
            {
                popButton.ButtonBorderStyle = ButtonBorderStyleType.DEFAULT_BORDER;
            }
        }

        /// <summary>
        /// gamma_Custom事件触发
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void popButton_SelfTest_Click(object sender, EventArgs e)
        {
            // The custom choice sets its own gamma value and highlight. It then hands table
            // creation to ChipSM16380SHScannerConfigData with the current ScanBdProp, whose getter
            // first copies _extendProperty into it.
            _scanBdProp.GammaValue = 28;
            AllowSenderSingleRidge(popButton_SelfTest);
            new ChipSM16380SHScannerConfigData().GetGammaTableCreateFile(false, false, "", this.ScanBdProp);
        }

        /// <summary>
        /// 鼠标悬停事件触发
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void popButton_Gamma_MouseMouseHover(object sender, EventArgs e)
        {
            PopButton popButton = sender as PopButton;
            if (popButton != null)
            {
                // A missing tooltip is recreated before use. It then shows the button's own text
                // and stays visible even when the control is not active.
                if (_toolTip == null)
                {
                    _toolTip = new ToolTip();
                }
                _toolTip.ShowAlways = true;
                _toolTip.SetToolTip(popButton, popButton.Text);
            }
        }
        
    }
}
