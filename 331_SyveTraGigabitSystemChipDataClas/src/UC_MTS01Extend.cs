/*
 * A WinForms user control, exported through MEF under UC_ChipExtendBase, that edits the parameter
 * set of an MTS01 RGB chip and writes it to scan boards. The ScanBdProp setter takes a clone of
 * the incoming chip property as the working model in _extendProperty. On load the control fills
 * either the normal panel of per-colour numbers and checkboxes or the expert grid of hexadecimal
 * register words. The mode button moves values between the two by reading the view being left into
 * the model before the other view is refreshed. SaveDataParam and the ScanBdProp getter copy the
 * model back into the scan board property, after ResetParamToExtendProp has overwritten the fields
 * derived from the scan board. Hardware writes go through SendRegDataToHW for the full block and
 * through SendSynchronizeCmd, which broadcasts a write and blocks for its acknowledgement.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.ComponentModel.Composition;
using SyveTra.SystemConfiger;
using SyveTra.GigabitSystem.Common;
using Windows = Nova.Windows;
using SyveTra.GigabitSystem.UI.NewChip;
using SyveTra.GigabitSystem.ChipDataClass;
using Nova.IO.Port;
using Nova.Message.Common;
using System.Threading;
using SyveTra.GigabitSystem.DataClass;
using SyveTra.GigabitSystem.ProtocolEnum;
namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// MEF exports the control under the base type, so code that imports UC_ChipExtendBase receives
    /// it, and the constructor marks it with ChipType.Chip_MTS01.
    /// </summary>
    [Export(typeof(UC_ChipExtendBase))]
    public class UC_MTS01Extend : UC_ChipExtendBase
    {
        #region 私有变量
        /// <summary>
        /// Only the mode button sets this flag, and EnabledControl clears it. While it is true, a
        /// mode switch first reads the view being left into _extendProperty. The load-time call of
        /// EnabledControl sees it false, so that call only pushes the model to the screen.
        /// </summary>
        private Boolean _isClick        = false;
        /// <summary>
        /// These six timing values are copied in only by the ScanBdProp setter, and every
        /// ResetParamToExtendProp writes them back into _extendProperty. A restore of defaults or a
        /// save therefore keeps the values last received with the scan board property rather than
        /// chip defaults.
        /// </summary>
        private byte    _slotsSplitNum  = 0;     //系统槽数拆分数
        private UInt16  _frameBlanking  = 0;   //场消隐
        private UInt16  _lineBlanking   = 0;    //行消隐
        private byte    _k              = 0;    //K
        private byte    _m              = 0;    //m
        private byte    _n              = 0;    //n

        /// <summary>
        /// Grid header texts in column order. Translate replaces each one with language-table text,
        /// and InitRegistorList reads them, so Translate has to run first.
        /// </summary>
        private String[] _strRegistor      = new String[] { "寄存器编号", "红芯片", "绿芯片", "蓝芯片" };
        /// <summary>
        /// Working model that both views edit. It starts as a fresh instance so loading works
        /// before ScanBdProp is set, and the setter replaces it with a clone of the incoming chip
        /// property.
        /// </summary>
        private ChipMTS01RGBVExtendProperty _extendProperty = new ChipMTS01RGBVExtendProperty();
        /// <summary>
        /// Scan board property handed in by the host. Its SubFields, GrayDepth and scan type feed
        /// ResetParamToExtendProp, and its ChipPropey receives the model on save. Saving
        /// dereferences it without a null check, so the setter has to run before SaveDataParam.
        /// </summary>
        private SyveTra.GigabitSystem.Common.ScanBoardProperty _scanBdProp;

        #endregion

        #region 构造函数
        public UC_MTS01Extend()
        {
            InitializeComponent();
            // Marks this editor as the MTS01 one through the base-class ChipType property.
            ChipType = ChipType.Chip_MTS01;
        }

        public override ScanBoardProperty ScanBdProp
        {
            get
            {
                // Reading the property first pushes the working model into the scan board's chip
                // property. A caller therefore gets what is already in _extendProperty, but not
                // values that are still only in the controls. If ChipPropey is of another type,
                // the as-cast yields null.
                this._extendProperty.CopyTo(this._scanBdProp.ChipPropey as ChipMTS01RGBVExtendProperty);

                return this._scanBdProp;
            }
            set
            {
                // Only a chip property of the MTS01 type replaces the model and the cached timing
                // fields. With any other type those stay as they were, while _scanBdProp is still
                // replaced.
                ChipMTS01RGBVExtendProperty extProp = value.ChipPropey as ChipMTS01RGBVExtendProperty;
                if (extProp != null)
                {
                    // The model is the object that Clone returns, so edits made in this control
                    // reach value.ChipPropey only through the CopyTo calls in the getter and in
                    // SaveDataParam.
                    this._extendProperty    = (ChipMTS01RGBVExtendProperty)extProp.Clone();

                    this._slotsSplitNum     = this._extendProperty.SlotsSplitNum;
                    this._frameBlanking     = this._extendProperty.FrameBlanking;
                    this._lineBlanking      = this._extendProperty.LineBlanking;
                    this._k                 = this._extendProperty.K;
                    this._m                 = this._extendProperty.M;
                    this._n                 = this._extendProperty.N;
                }
                this._scanBdProp = value;
            }
        }

        #endregion 构造函数

        #region 窗口事件

        /// <summary>
        /// 保存数据
        /// </summary>
        public override void SaveDataParam()
        {
            // Reads from the view that IsAdvancedMode marks as active: the register grid in expert
            // mode, the numeric and checkbox fields otherwise. The inactive view's values are not
            // read.
            if (_extendProperty.IsAdvancedMode)
            {
                GetParamFromAdvaced(this._extendProperty);
            }
            else
            {
                GetParamFromOrdinary();
            }

            // This runs after the view is read, so the scan-board-derived and cached timing fields
            // override anything the view produced. The merged model then goes into the scan board
            // property.
            ResetParamToExtendProp();
            this._extendProperty.CopyTo(this._scanBdProp.ChipPropey as ChipMTS01RGBVExtendProperty);
        }

        private void UC_MTS01Extend_Load(object sender, EventArgs e)
        {
            // Order matters here. Translate fills the header texts that InitRegistorList uses, and
            // the grid rows must exist before EnabledControl can call UpdateRegUIControl, which
            // indexes them directly.
            Translate();
            InitRegistorList();
            InitialCurrentGain();
            // _isClick is false at this point, so this call only shows the view that matches the
            // stored mode and fills it from the model.
            EnabledControl(_extendProperty.IsAdvancedMode, true);

            // The designer places panel_Expert at x 740. Moving it onto panel_Normal and narrowing
            // the control to 722 leaves one panel area. panel_Expert was added to Controls before
            // panel_Normal, so it sits above it in z-order and covers the normal fields whenever
            // it is visible.
            this.panel_Expert.Location = this.panel_Normal.Location;
            base.Size = new Size(722, base.Size.Height);
            // The bad-point button follows the checkbox, so it can't be pressed while the box is
            // unchecked.
            this.crystalButton_GetRidOfTheBadPoints.Enabled = checkBox_SetConfig.Checked;
        }

        private void crystalButton_Advance_Click(object sender, EventArgs e)
        {
            // The flag makes EnabledControl read the view being left before the other view is
            // filled. The argument is the opposite of the current mode, so each press toggles.
            this._isClick = true;
            EnabledControl(!_extendProperty.IsAdvancedMode, false);
        }

        private void crystalButton_DefalutValue_Click(object sender, EventArgs e)
        {
            // Text comes from the language table under MessageBoxContent. Nothing changes unless
            // the user confirms with OK.
            String msg = GetLangControlText(base.LanguageTable, "MessageBoxContent", "恢复默认值?");
            DialogResult result = Windows.Forms.CustomMessageBox.ShowCustomMessageBox(this.ParentForm, msg, "", MessageBoxButtons.OKCancel, Windows.Forms.MessageBoxIconType.Confirm);
            if (result == DialogResult.OK)
            {
                // Register defaults are applied first, then ResetParamToExtendProp puts back the
                // scan-board-derived and cached timing fields, so those survive the restore.
                _extendProperty.SetChipRegisterDefaultValue();
                ResetParamToExtendProp();

                // The mode follows the panel that is actually visible, and only that view is
                // refreshed from the defaulted model. The other view is refilled from the model
                // when the user next switches.
                if (panel_Expert.Visible)
                {
                    _extendProperty.IsAdvancedMode = true;
                    UpdateRegUIControl();
                }
                else
                {
                    _extendProperty.IsAdvancedMode = false;
                    UpdateOrdinaryUI();
                }

                // Unchecking fires CheckedChanged when the box was checked, and that handler sends
                // the value and config groups to the hardware. The next two lines set the model
                // flag and the button state for the case where the box was already unchecked and
                // no event fires.
                checkBox_SetConfig.Checked = false;
                _extendProperty.SetConfig = false;
                this.crystalButton_GetRidOfTheBadPoints.Enabled = checkBox_SetConfig.Checked;
            }
        }

        private void crystalButton_Send_Click(object sender, EventArgs e)
        {
            // SendExtendData saves the active view into the model before it writes to the
            // hardware.
            SendExtendData();
        }

        private void dataGridView_RegistorList_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            String msg = string.Empty;
            int rowIndex = e.RowIndex;
            int colIndex = e.ColumnIndex;
            // The error text comes from the language table under InputDataFormatError, with a
            // Chinese fallback that states the accepted range 0x0000 to 0xFFFF.
            if (SyveTra.GigabitSystem.Common.CustomTransform.GetLanguageString("InputDataFormatError", base.LanguageTable, out msg) == false)
            {
                msg = "格式不正确！（请输入0x0000~0xFFFF之间四位十六进制数）";
            }

            try
            {
                // Parses the cell as base 16, where a leading 0x is accepted. "1A3F" gives 6719
                // and passes. "10000" gives 65536, and "FFFFFFFF" gives -1 as a 32-bit two's
                // complement value; both are out of range.
                int data = Convert.ToInt32(dataGridView_RegistorList.Rows[rowIndex].Cells[colIndex].Value.ToString(), 16);
                // A valid entry is left as typed, for example "ff", and is not reformatted to four
                // digits. GetParamFromAdvaced parses the text again when saving. An out-of-range
                // entry is reset to "0000" and the error box is shown.
                if (data < 0 || data > 0xFFFF)
                {
                    this.dataGridView_RegistorList.Rows[rowIndex].Cells[colIndex].Value = (0).ToString("X4");

                    Windows.Forms.CustomMessageBox.ShowCustomMessageBox(this.ParentForm, msg, "", MessageBoxButtons.OK, Windows.Forms.MessageBoxIconType.Error);
                }
            }
            catch
            {
                // An empty cell, whose null Value throws in ToString, or non-hex text such as
                // "XYZ", which throws in Convert, is reset to "0000" and reported the same way as
                // an out-of-range number.
                this.dataGridView_RegistorList.Rows[rowIndex].Cells[colIndex].Value = (0).ToString("X4");

                Windows.Forms.CustomMessageBox.ShowCustomMessageBox(this.ParentForm, msg, "", MessageBoxButtons.OK, Windows.Forms.MessageBoxIconType.Error);
            }  
        }

        #endregion 窗口事件

        #region 私有函数
        /// <summary>
        /// 翻译
        /// </summary>
        private void Translate()
        {
            this._strRegistor[0] = GetLangControlText(base.LanguageTable, "RegisterID", this._strRegistor[0]);
            this._strRegistor[1] = GetLangControlText(base.LanguageTable, "RedChip", this._strRegistor[1]);
            this._strRegistor[2] = GetLangControlText(base.LanguageTable, "GreenChip", this._strRegistor[2]);
            this._strRegistor[3] = GetLangControlText(base.LanguageTable, "BlueChip", this._strRegistor[3]);
        }

        /// <summary>
        /// 初始化寄存器列表
        /// </summary>
        private void InitRegistorList()
        {
            // Without a model there is nothing to show, so the grid keeps whatever columns and
            // rows it already has.
            if (this._extendProperty == null)
            {
                return;
            }

            // The four columns share the width that is left after the row headers. With the
            // 712-pixel designer width and, say, a 41-pixel header, each column gets (712 - 41) /
            // 4 = 167 pixels, and integer division drops the remainder.
            int colWidth = (this.dataGridView_RegistorList.Width - this.dataGridView_RegistorList.RowHeadersWidth) / 4;
            // Columns and rows are cleared first so that a repeated call rebuilds the grid instead
            // of appending to it.
            this.dataGridView_RegistorList.Columns.Clear();
            DataGridViewColumn col = new DataGridViewTextBoxColumn();
            col.Name = "RegistorIndex";
            col.HeaderText = this._strRegistor[0];
            col.DataPropertyName = "RegistorIndex";
            // Column 0 holds the 1-based register number and stays read-only. The row loop below
            // sets the editable flag of each colour cell separately.
            col.ReadOnly = true;
            col.SortMode = DataGridViewColumnSortMode.NotSortable;
            col.Width = colWidth;
            this.dataGridView_RegistorList.Columns.Add(col);

            col = new DataGridViewTextBoxColumn();
            col.Name = "RedChipRegistor";
            col.HeaderText = this._strRegistor[1];
            col.DataPropertyName = "RedChipRegistor";
            col.ReadOnly = true;
            col.SortMode = DataGridViewColumnSortMode.NotSortable;
            col.Width = colWidth;
            this.dataGridView_RegistorList.Columns.Add(col);

            col = new DataGridViewTextBoxColumn();
            col.Name = "GreenChipRegistor";
            col.HeaderText = this._strRegistor[2];
            col.DataPropertyName = "GreenChipRegistor";
            col.ReadOnly = true;
            col.SortMode = DataGridViewColumnSortMode.NotSortable;
            col.Width = colWidth;
            this.dataGridView_RegistorList.Columns.Add(col);

            col = new DataGridViewTextBoxColumn();
            col.Name = "BlueChipRegistor";
            col.HeaderText = this._strRegistor[3];
            col.DataPropertyName = "BlueChipRegistor";
            col.ReadOnly = true;
            col.SortMode = DataGridViewColumnSortMode.NotSortable;
            col.Width = colWidth;
            this.dataGridView_RegistorList.Columns.Add(col);

            this.dataGridView_RegistorList.Rows.Clear();
            this.dataGridView_RegistorList.TabStop = false;
            int rowIndex = 0;
            // One row per register, REG_LENGTH rows in all. Each colour's 16-bit word is shown as
            // four uppercase hex digits, so 255 appears as "00FF".
            for (int i = 0; i < this._extendProperty.REG_LENGTH; ++i)
            {
                DataGridViewRow row = new DataGridViewRow();
                // Rows split the grid height evenly, less one pixel. If REG_LENGTH were 16, the
                // 532-pixel grid gives 532 / 16 = 33 by integer division, and 33 - 1 = 32 pixels
                // per row.
                row.Height = this.dataGridView_RegistorList.Height / this._extendProperty.REG_LENGTH - 1;
                rowIndex = this.dataGridView_RegistorList.Rows.Add(row);
                this.dataGridView_RegistorList.Rows[rowIndex].Cells[0].Value = (i + 1).ToString();
                this.dataGridView_RegistorList.Rows[rowIndex].Cells[1].Value = this._extendProperty.RedProperty.RegisterArray[i].ToString("X4");
                this.dataGridView_RegistorList.Rows[rowIndex].Cells[2].Value = this._extendProperty.GreenProperty.RegisterArray[i].ToString("X4");
                this.dataGridView_RegistorList.Rows[rowIndex].Cells[3].Value = this._extendProperty.BlueProperty.RegisterArray[i].ToString("X4");
                this.dataGridView_RegistorList.Rows[rowIndex].Cells[0].ReadOnly = true;
                this.dataGridView_RegistorList.Rows[rowIndex].Cells[1].ReadOnly = false;
                this.dataGridView_RegistorList.Rows[rowIndex].Cells[2].ReadOnly = false;
                this.dataGridView_RegistorList.Rows[rowIndex].Cells[3].ReadOnly = false;
            }
        }

        /// <summary>
        /// 自定义模式切换
        /// </summary>
        private void EnabledControl(Boolean enable, Boolean isInital)
        {
            String strEnable = string.Empty;
            // A true value of enable means expert mode. The button then offers the way back, using
            // the OrdinaryMode text or 普通模式, and panel_Expert is shown over the normal fields.
            if (enable)
            {
                if (CustomTransform.GetLanguageString("OrdinaryMode", base.LanguageTable, out strEnable) == false)
                {
                    strEnable = "普通模式";
                }

                this.crystalButton_Advance.Text = strEnable;
                this.panel_Expert.Visible = true;
                // On a user switch, the normal fields are read into the model and the derived
                // fields are reset before the grid is refreshed from the register arrays.
                if (this._isClick)
                {
                    GetParamFromOrdinary();
                    ResetParamToExtendProp();
                    this._isClick = false;
                }
                UpdateRegUIControl();
            }
            else
            {
                if (CustomTransform.GetLanguageString("AdvancedMode", base.LanguageTable, out strEnable) == false)
                {
                    strEnable = "高级模式";
                }

                // Leaving expert mode reads the grid back into the model's register arrays and
                // then refills the normal fields. The derived fields are not reset here;
                // SaveDataParam does that later.
                this.panel_Expert.Visible = false;
                this.crystalButton_Advance.Text = strEnable;
                if (this._isClick)
                {
                   GetParamFromAdvaced(_extendProperty);

                    this._isClick = false;
                }
                UpdateOrdinaryUI();
            }
            // The mode is recorded last, after the views are refreshed, so that SaveDataParam and
            // the next toggle know which view holds the current values.
            _extendProperty.IsAdvancedMode = enable;
        }

        private void ResetParamToExtendProp()
        {
            // Until ScanBdProp is set there is no source for the derived fields, so the model
            // keeps its own values.
            if (this._scanBdProp == null || this._extendProperty == null)
            {
                return;
            }

            // SubFields is narrowed to a byte. In the default unchecked context the cast keeps the
            // low eight bits, so 300 would become 44.
            this._extendProperty.FrequencyPclk  = (byte)this._scanBdProp.SubFields;
            this._extendProperty.BitLevel       = this._scanBdProp.GrayDepth;
            this._extendProperty.ScanType       = (byte)this._scanBdProp.StandardLedModuleProp.ScanType;
            // The timing fields come from the cache taken in the ScanBdProp setter, not from any
            // control, so neither view can change them.
            this._extendProperty.SlotsSplitNum  = this._slotsSplitNum;
            this._extendProperty.FrameBlanking  = this._frameBlanking;
            this._extendProperty.LineBlanking   = this._lineBlanking;
            this._extendProperty.K              = this._k;
            this._extendProperty.M              = this._m;
            this._extendProperty.N              = this._n;
        }

        private void InitialCurrentGain()
        {
            if (_extendProperty == null)
            {
                return;
            }
            // This runs only at load: the gain control receives the model's step table and the
            // three colour gains. UpdateOrdinaryUI later resets the gains but not the step table.
            uC_ChipCurrentGain1.GainStepInfo = this._extendProperty.CurrentGainStepInfo;
            uC_ChipCurrentGain1.SetCurrentGain(this._extendProperty.RedGain, this._extendProperty.GreenGain, this._extendProperty.BlueGain);
        }

        /// <summary>
        /// 从高级界面获取参数
        /// </summary>
        private void GetParamFromAdvaced(ChipMTS01RGBVExtendProperty extendProperty)
        {
            // The target is the parameter and not the field, so the rows are read into whatever
            // property is passed in.
            if (this.dataGridView_RegistorList == null || extendProperty == null)
            {
                return;
            }

            // The loop runs over the grid's rows, which InitRegistorList made REG_LENGTH long.
            // Each colour cell is parsed as hex into a 16-bit word, for example "1A3F" becomes
            // 0x1A3F. CellEndEdit has already limited entries to 0x0000 through 0xFFFF.
            for (int regID = 0; regID < this.dataGridView_RegistorList.RowCount; ++regID)
            {
                DataGridViewRow row = this.dataGridView_RegistorList.Rows[regID];
                extendProperty.RedProperty.RegisterArray[regID] = Convert.ToUInt16(row.Cells[1].Value.ToString(), 16);
                extendProperty.GreenProperty.RegisterArray[regID] = Convert.ToUInt16(row.Cells[2].Value.ToString(), 16);
                extendProperty.BlueProperty.RegisterArray[regID] = Convert.ToUInt16(row.Cells[3].Value.ToString(), 16);
            }
        }

        private void UpdateRegUIControl()
        {
            if (this._extendProperty == null)
            {
                return;
            }

            // Indexes rows 0 to REG_LENGTH - 1 directly, so InitRegistorList must already have
            // built the grid. Only the three colour columns are rewritten, and the register
            // numbers stay as they are.
            for (int regID = 0; regID < this._extendProperty.REG_LENGTH; ++regID)
            {
                this.dataGridView_RegistorList.Rows[regID].Cells[1].Value = this._extendProperty.RedProperty.RegisterArray[regID].ToString("X4");
                this.dataGridView_RegistorList.Rows[regID].Cells[2].Value = this._extendProperty.GreenProperty.RegisterArray[regID].ToString("X4");
                this.dataGridView_RegistorList.Rows[regID].Cells[3].Value = this._extendProperty.BlueProperty.RegisterArray[regID].ToString("X4");
            }
        }

        /// <summary>
        /// 从普通界面获取参数
        /// </summary>
        private void GetParamFromOrdinary()
        {
            // A missing model is replaced with a new instance before reading, whereas the other
            // helpers simply return.
            if (this._extendProperty == null)
            {
                this._extendProperty = new ChipMTS01RGBVExtendProperty();
            }

            // Each NumericUpDown value is a decimal and is cast to byte. The designer maxima,
            // which run from 3 to 31, keep every value within a byte.
            this._extendProperty.GainTest               = (byte)this.numericUpDown_GainTest.Value;
            this._extendProperty.OpenMismatch           = (byte)this.numericUpDown_OpenMismatch.Value;
            this._extendProperty.SaveEnergy             = this.checkBox_SaveEnergy.Checked;
            this._extendProperty.LowGrayBalanceMode     = this.checkBox_LowGrayBalanceMode.Checked;
            this._extendProperty.TestMode               = this.checkBox_TestMode.Checked;
            this._extendProperty.TemperatureTestLevel   = (byte)this.numericUpDown_TemperatureTestLevel.Value;
            this._extendProperty.BadPointEn             = this.checkBox_BadPointEn.Checked;
            this._extendProperty.Dummy                  = this.checkBox_dummy.Checked;
            this._extendProperty.CloseMos               = (byte)this.numericUpDown_CloseMos.Value;
            this._extendProperty.OpenMos                = (byte)this.numericUpDown_OpenMos.Value;
            this._extendProperty.clmp                   = (byte)this.numericUpDown_clmp.Value;

            // Per-colour settings go into the Red, Green and Blue sub-properties, in the same R,
            // G, B order as the control columns.
            this._extendProperty.RedProperty.OpenTestLevel              = (byte)this.numericUpDown_OpenTestLevelR.Value;
            this._extendProperty.GreenProperty.OpenTestLevel            = (byte)this.numericUpDown_OpenTestLevelG.Value;
            this._extendProperty.BlueProperty.OpenTestLevel             = (byte)this.numericUpDown_OpenTestLevelB.Value;

            this._extendProperty.RedProperty.ShortTestLevel             = (byte)this.numericUpDown_ShortTestLevelR.Value;
            this._extendProperty.GreenProperty.ShortTestLevel           = (byte)this.numericUpDown_ShortTestLevelG.Value;
            this._extendProperty.BlueProperty.ShortTestLevel            = (byte)this.numericUpDown_ShortTestLevelB.Value;

            this._extendProperty.RedProperty.ImprovementPlanEn          = this.checkBox_ImprovementPlanEnR.Checked;
            this._extendProperty.GreenProperty.ImprovementPlanEn        = this.checkBox_ImprovementPlanEnG.Checked;
            this._extendProperty.BlueProperty.ImprovementPlanEn         = this.checkBox_ImprovementPlanEnB.Checked;

            this._extendProperty.RedProperty.FrontToBackEn              = this.checkBox_FrontToBackEnR.Checked;
            this._extendProperty.GreenProperty.FrontToBackEn            = this.checkBox_FrontToBackEnG.Checked;
            this._extendProperty.BlueProperty.FrontToBackEn             = this.checkBox_FrontToBackEnB.Checked;

            this._extendProperty.RedProperty.DischargeLevel             = (byte)this.numericUpDown_DischargeLevelR.Value;
            this._extendProperty.GreenProperty.DischargeLevel           = (byte)this.numericUpDown_DischargeLevelG.Value;
            this._extendProperty.BlueProperty.DischargeLevel            = (byte)this.numericUpDown_DischargeLevelB.Value;

            this._extendProperty.RedProperty.PrechargeLevel             = (byte)this.numericUpDown_PrechargeLevelR.Value;
            this._extendProperty.GreenProperty.PrechargeLevel           = (byte)this.numericUpDown_PrechargeLevelG.Value;
            this._extendProperty.BlueProperty.PrechargeLevel            = (byte)this.numericUpDown_PrechargeLevelB.Value;

            this._extendProperty.RedProperty.FirstSweepEliminationEn    = (byte)this.numericUpDown_FirstSweepEliminationEnR.Value;
            this._extendProperty.GreenProperty.FirstSweepEliminationEn  = (byte)this.numericUpDown_FirstSweepEliminationEnG.Value;
            this._extendProperty.BlueProperty.FirstSweepEliminationEn   = (byte)this.numericUpDown_FirstSweepEliminationEnB.Value;

            this._extendProperty.RedProperty.FirstSweepEliminationPclk     = (byte)this.numericUpDown_FirstSweepEliminationPclkR.Value;
            this._extendProperty.GreenProperty.FirstSweepEliminationPclk   = (byte)this.numericUpDown_FirstSweepEliminationPclkG.Value;
            this._extendProperty.BlueProperty.FirstSweepEliminationPclk    = (byte)this.numericUpDown_FirstSweepEliminationPclkB.Value;

            this._extendProperty.RedProperty.LowGrayTimePclk            = (byte)this.numericUpDown_LowGrayTimePclkR.Value;
            this._extendProperty.GreenProperty.LowGrayTimePclk          = (byte)this.numericUpDown_LowGrayTimePclkG.Value;
            this._extendProperty.BlueProperty.LowGrayTimePclk           = (byte)this.numericUpDown_LowGrayTimePclkB.Value;

            this._extendProperty.RedProperty.LowGrayTimePclkList        = (byte)this.numericUpDown_LowGrayTimePclkListR.Value;
            this._extendProperty.GreenProperty.LowGrayTimePclkList      = (byte)this.numericUpDown_LowGrayTimePclkListG.Value;
            this._extendProperty.BlueProperty.LowGrayTimePclkList       = (byte)this.numericUpDown_LowGrayTimePclkListB.Value;

            this._extendProperty.RedProperty.GainElimination            = (byte)this.numericUpDown_GainEliminationR.Value;
            this._extendProperty.GreenProperty.GainElimination          = (byte)this.numericUpDown_GainEliminationG.Value;
            this._extendProperty.BlueProperty.GainElimination           = (byte)this.numericUpDown_GainEliminationB.Value;

            // The checkbox is read here as well, so a save records its state alongside the other
            // fields.
            this._extendProperty.SetConfig                              = this.checkBox_SetConfig.Checked;

            // Gains come back from the gain control as ints and are stored as they are, with no
            // range check in this method.
            int gainRed, gainGreen, gainBlue;
            this.uC_ChipCurrentGain1.GetCurrentGain(out gainRed, out gainGreen, out gainBlue);
            this._extendProperty.RedGain    = gainRed;
            this._extendProperty.GreenGain  = gainGreen;
            this._extendProperty.BlueGain   = gainBlue;
        }

        private void UpdateOrdinaryUI()
        {
            if (this._extendProperty == null)
            {
                return;
            }

            // The reverse of GetParamFromOrdinary: numeric fields go through
            // SetNumericUpDownControlValue, and checkboxes are assigned directly.
            SetNumericUpDownControlValue(this.numericUpDown_GainTest                , _extendProperty.GainTest);
            SetNumericUpDownControlValue(this.numericUpDown_OpenMismatch            , _extendProperty.OpenMismatch);
            this.checkBox_SaveEnergy.Checked             = this._extendProperty.SaveEnergy;
            this.checkBox_LowGrayBalanceMode.Checked     = this._extendProperty.LowGrayBalanceMode;
            this.checkBox_TestMode.Checked               = this._extendProperty.TestMode;
            SetNumericUpDownControlValue(this.numericUpDown_TemperatureTestLevel    , _extendProperty.TemperatureTestLevel);
            this.checkBox_BadPointEn.Checked             = this._extendProperty.BadPointEn;
            this.checkBox_dummy.Checked                  = this._extendProperty.Dummy;
            SetNumericUpDownControlValue(this.numericUpDown_CloseMos                , _extendProperty.CloseMos);
            SetNumericUpDownControlValue(this.numericUpDown_OpenMos                 , _extendProperty.OpenMos);
            SetNumericUpDownControlValue(this.numericUpDown_clmp                    , _extendProperty.clmp);
            SetNumericUpDownControlValue(this.numericUpDown_OpenTestLevelR          , _extendProperty.RedProperty.OpenTestLevel);
            SetNumericUpDownControlValue(this.numericUpDown_OpenTestLevelG          , _extendProperty.GreenProperty.OpenTestLevel);
            SetNumericUpDownControlValue(this.numericUpDown_OpenTestLevelB          , _extendProperty.BlueProperty.OpenTestLevel);
            SetNumericUpDownControlValue(this.numericUpDown_ShortTestLevelR         , _extendProperty.RedProperty.ShortTestLevel);
            SetNumericUpDownControlValue(this.numericUpDown_ShortTestLevelG         , _extendProperty.GreenProperty.ShortTestLevel);
            SetNumericUpDownControlValue(this.numericUpDown_ShortTestLevelB         , _extendProperty.BlueProperty.ShortTestLevel);
            this.checkBox_ImprovementPlanEnR.Checked     = this._extendProperty.RedProperty.ImprovementPlanEn;
            this.checkBox_ImprovementPlanEnG.Checked     = this._extendProperty.GreenProperty.ImprovementPlanEn;
            this.checkBox_ImprovementPlanEnB.Checked     = this._extendProperty.BlueProperty.ImprovementPlanEn;
            this.checkBox_FrontToBackEnR.Checked         = this._extendProperty.RedProperty.FrontToBackEn;
            this.checkBox_FrontToBackEnG.Checked         = this._extendProperty.GreenProperty.FrontToBackEn;
            this.checkBox_FrontToBackEnB.Checked         = this._extendProperty.BlueProperty.FrontToBackEn;
            SetNumericUpDownControlValue(this.numericUpDown_DischargeLevelR         , _extendProperty.RedProperty.DischargeLevel);
            SetNumericUpDownControlValue(this.numericUpDown_DischargeLevelG         , _extendProperty.GreenProperty.DischargeLevel);
            SetNumericUpDownControlValue(this.numericUpDown_DischargeLevelB         , _extendProperty.BlueProperty.DischargeLevel);
            SetNumericUpDownControlValue(this.numericUpDown_PrechargeLevelR         , _extendProperty.RedProperty.PrechargeLevel);
            SetNumericUpDownControlValue(this.numericUpDown_PrechargeLevelG         , _extendProperty.GreenProperty.PrechargeLevel);
            SetNumericUpDownControlValue(this.numericUpDown_PrechargeLevelB         , _extendProperty.BlueProperty.PrechargeLevel);
            SetNumericUpDownControlValue(this.numericUpDown_FirstSweepEliminationEnR, _extendProperty.RedProperty.FirstSweepEliminationEn);
            SetNumericUpDownControlValue(this.numericUpDown_FirstSweepEliminationEnG, _extendProperty.GreenProperty.FirstSweepEliminationEn);
            SetNumericUpDownControlValue(this.numericUpDown_FirstSweepEliminationEnB, _extendProperty.BlueProperty.FirstSweepEliminationEn);
            SetNumericUpDownControlValue(this.numericUpDown_FirstSweepEliminationPclkR, _extendProperty.RedProperty.FirstSweepEliminationPclk);
            SetNumericUpDownControlValue(this.numericUpDown_FirstSweepEliminationPclkG, _extendProperty.GreenProperty.FirstSweepEliminationPclk);
            SetNumericUpDownControlValue(this.numericUpDown_FirstSweepEliminationPclkB, _extendProperty.BlueProperty.FirstSweepEliminationPclk);
            SetNumericUpDownControlValue(this.numericUpDown_LowGrayTimePclkR        , _extendProperty.RedProperty.LowGrayTimePclk);
            SetNumericUpDownControlValue(this.numericUpDown_LowGrayTimePclkG        , _extendProperty.GreenProperty.LowGrayTimePclk);
            SetNumericUpDownControlValue(this.numericUpDown_LowGrayTimePclkB        , _extendProperty.BlueProperty.LowGrayTimePclk);
            SetNumericUpDownControlValue(this.numericUpDown_LowGrayTimePclkListR    , _extendProperty.RedProperty.LowGrayTimePclkList);
            SetNumericUpDownControlValue(this.numericUpDown_LowGrayTimePclkListG    , _extendProperty.GreenProperty.LowGrayTimePclkList);
            SetNumericUpDownControlValue(this.numericUpDown_LowGrayTimePclkListB    , _extendProperty.BlueProperty.LowGrayTimePclkList);
            SetNumericUpDownControlValue(this.numericUpDown_GainEliminationR        , _extendProperty.RedProperty.GainElimination);
            SetNumericUpDownControlValue(this.numericUpDown_GainEliminationG        , _extendProperty.GreenProperty.GainElimination);
            SetNumericUpDownControlValue(this.numericUpDown_GainEliminationB        , _extendProperty.BlueProperty.GainElimination);

            // Assigning Checked fires CheckedChanged when the value differs, and that handler
            // sends both groups to the hardware at once. Refreshing the normal view can therefore
            // talk to the device.
            this.checkBox_SetConfig.Checked = this._extendProperty.SetConfig;
            this.crystalButton_GetRidOfTheBadPoints.Enabled = this._extendProperty.SetConfig;

            // Only the gains are refreshed here; the step table set at load is kept.
            uC_ChipCurrentGain1.SetCurrentGain(this._extendProperty.RedGain, this._extendProperty.GreenGain, this._extendProperty.BlueGain);
        }

        private void checkBox_SetConfig_Click(object sender, EventArgs e)
        {
            
        }

        private void crystalButton_SetConfig_Click(object sender, EventArgs e)
        {
            // The button disables itself on every press. It is enabled again only when the
            // checkbox state is applied anew: by CheckedChanged, a restore of defaults,
            // UpdateOrdinaryUI or a reload.
            this.crystalButton_GetRidOfTheBadPoints.Enabled = false;

            if (checkBox_SetConfig.Checked)
            {
                // Sends the single byte 0x02 to address 0x0100009E, but only while the bad-point
                // checkbox is checked.
                SendSynchronizeCmd(0x0100009E, new byte[] { 0x02 });
            }
        }

        private void SendExtendData()
        {
            // Saving first makes the bytes reflect the active view and the scan-board-derived
            // fields. The block from GetSpecialGroupBytes then goes to address 0x1B000000.
            SaveDataParam();
            byte[] data = this._extendProperty.GetSpecialGroupBytes();
            SendRegDataToHW(0x1B000000, data, "SendExtendData");
        }

        private Boolean SendSynchronizeCmd(uint address, byte[] data)
        {
            Boolean isSuccess = false;
            AutoResetEvent _resetEvent = new AutoResetEvent(false);
            // Broadcasts one write command to every sender, port and scan board with unlimited
            // hops. The 32-bit address is split into its high and low halves, so 0x1B000018 is
            // sent as 0x1B00 and 0x0018.
            PackageRequestWriteData request = new Nova.Message.Common.PackageRequestWriteData(this.SelectedPortName,
                (byte)PackageIDs.WRITE_COMMAND, SystemAddress.SENDER_BROADCAST_ADDRESS, (byte)PackageHop.INFINITY,
                SystemAddress.PORT_BROADCAST_ADDRESS, SystemAddress.SCANBOARD_BROADCAST_ADDRESS, (ushort)(address >> 16), (ushort)address,
                (byte)ScanBoardCommand.COMMAND_0, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, null, false, data, data.Length, null,
                (obj, s) =>
                {
                    // The callback starts from failure, so any outcome other than the three
                    // success values is reported as false.
                    isSuccess = false;

                    // All three of a zero ack code, a successful comm result and a successful package
                    // result are needed for success.
                    if (s.Request.AckCode == 0 && s.Request.CommResult == CommResults.Ok &&
                        s.Request.PackResult == PackageResults.ok)
                    {
                        isSuccess = true;
                    }

                    // Signals the waiting caller whatever the outcome, so the wait below ends
                    // early on both success and failure replies.
                    _resetEvent.Set();
                });

            // If the request can't be queued, the method returns false without waiting.
            if (!base.ServerProxy.SendRequestWriteData(request))
            {
                return false;
            }

            // Blocks the calling thread for up to 5000 ms; every caller in this control is a UI
            // event handler. No reply in that time counts as failure.
            if (!_resetEvent.WaitOne(5000))
            {
                return false;
            }

            return isSuccess;
        }

        #endregion 私有函数

        private void checkBox_SetConfig_CheckedChanged(object sender, EventArgs e)
        {
            // Runs on user clicks and also when code sets Checked, as the defaults button and
            // UpdateOrdinaryUI do. The ScanBdProp getter used on the next line copies the model
            // into the scan board property before IsStarSwipPoint is set on it.
            this._extendProperty.SetConfig = this.checkBox_SetConfig.Checked;
            this.ScanBdProp.IsStarSwipPoint = this.checkBox_SetConfig.Checked;
            this.crystalButton_GetRidOfTheBadPoints.Enabled = this.checkBox_SetConfig.Checked;

            // The value group goes to 0x1B000018 before the config group goes to 0x1B000000. Each
            // send can wait up to five seconds, so one toggle can hold the UI for up to ten.
            byte[] data = this._extendProperty.GetGroupBytes((int)EnumSPI.VALUE_GROUP);
            SendSynchronizeCmd(0x1B000018, data);

            data = this._extendProperty.GetGroupBytes((int)EnumSPI.CONFIG_GROUP);
            SendSynchronizeCmd(0x1B000000, data);
        }

        #region 组件设计器生成的代码

        /// <summary>
        /// Container for designer components; Dispose releases it together with the control.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            // Releases the designer components only on an explicit dispose, then lets the base
            // class release the control itself.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout. The three buttons run along the bottom. panel_Normal at (7, 6) holds
        /// the per-colour fields in columns at x 220, 370 and 530 for red, green and blue.
        /// panel_Expert at (740, 6) holds the register grid. The NumericUpDown maxima set here
        /// bound what GetParamFromOrdinary casts to byte.
        /// </summary>
        private void InitializeComponent()
        {
            Nova.Drawing.FontAdjuster fontAdjuster1 = new Nova.Drawing.FontAdjuster();
            this.crystalButton_DefalutValue = new Nova.Control.CrystalButton();
            this.crystalButton_Advance = new Nova.Control.CrystalButton();
            this.checkBox_ImprovementPlanEnB = new System.Windows.Forms.CheckBox();
            this.checkBox_ImprovementPlanEnG = new System.Windows.Forms.CheckBox();
            this.label_PrechargeLevel = new System.Windows.Forms.Label();
            this.checkBox_ImprovementPlanEnR = new System.Windows.Forms.CheckBox();
            this.label_GainElimination = new System.Windows.Forms.Label();
            this.numericUpDown_GainEliminationB = new System.Windows.Forms.NumericUpDown();
            this.crystalButton_Send = new Nova.Control.CrystalButton();
            this.numericUpDown_GainEliminationG = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_GainEliminationR = new System.Windows.Forms.NumericUpDown();
            this.dataGridView_RegistorList = new System.Windows.Forms.DataGridView();
            this.label_LowGrayTimePclk = new System.Windows.Forms.Label();
            this.label_FirstSweepEliminationPclk = new System.Windows.Forms.Label();
            this.numericUpDown_FirstSweepEliminationPclkR = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_FirstSweepEliminationPclkG = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_FirstSweepEliminationPclkB = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_LowGrayTimePclkB = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_LowGrayTimePclkG = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_LowGrayTimePclkR = new System.Windows.Forms.NumericUpDown();
            this.label_ImprovementPlanEn = new System.Windows.Forms.Label();
            this.label_ShortTestLevel = new System.Windows.Forms.Label();
            this.panel_Expert = new System.Windows.Forms.Panel();
            this.panel_Normal = new System.Windows.Forms.Panel();
            this.numericUpDown_LowGrayTimePclkListB = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_LowGrayTimePclkListG = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_LowGrayTimePclkListR = new System.Windows.Forms.NumericUpDown();
            this.label_LowGrayTimePclkList = new System.Windows.Forms.Label();
            this.crystalButton_GetRidOfTheBadPoints = new Nova.Control.CrystalButton();
            this.checkBox_SetConfig = new System.Windows.Forms.CheckBox();
            this.numericUpDown_PrechargeLevelB = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_PrechargeLevelG = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_PrechargeLevelR = new System.Windows.Forms.NumericUpDown();
            this.checkBox_FrontToBackEnB = new System.Windows.Forms.CheckBox();
            this.checkBox_FrontToBackEnG = new System.Windows.Forms.CheckBox();
            this.checkBox_FrontToBackEnR = new System.Windows.Forms.CheckBox();
            this.numericUpDown_clmp = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_OpenMos = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_CloseMos = new System.Windows.Forms.NumericUpDown();
            this.checkBox_dummy = new System.Windows.Forms.CheckBox();
            this.checkBox_BadPointEn = new System.Windows.Forms.CheckBox();
            this.numericUpDown_TemperatureTestLevel = new System.Windows.Forms.NumericUpDown();
            this.checkBox_TestMode = new System.Windows.Forms.CheckBox();
            this.checkBox_LowGrayBalanceMode = new System.Windows.Forms.CheckBox();
            this.checkBox_SaveEnergy = new System.Windows.Forms.CheckBox();
            this.numericUpDown_OpenMismatch = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_GainTest = new System.Windows.Forms.NumericUpDown();
            this.label_CloseMos = new System.Windows.Forms.Label();
            this.label_clmp = new System.Windows.Forms.Label();
            this.label_OpenMos = new System.Windows.Forms.Label();
            this.label_OpenMismatch = new System.Windows.Forms.Label();
            this.label_TemperatureTestLevel = new System.Windows.Forms.Label();
            this.label_GlobalGain = new System.Windows.Forms.Label();
            this.label_FirstSweepEliminationEn = new System.Windows.Forms.Label();
            this.numericUpDown_FirstSweepEliminationEnR = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_FirstSweepEliminationEnG = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_FirstSweepEliminationEnB = new System.Windows.Forms.NumericUpDown();
            this.label_OpentestThresholdValue = new System.Windows.Forms.Label();
            this.numericUpDown_OpenTestLevelR = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_OpenTestLevelG = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_OpenTestLevelB = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_ShortTestLevelB = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_ShortTestLevelG = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_ShortTestLevelR = new System.Windows.Forms.NumericUpDown();
            this.label_DischargeLevel = new System.Windows.Forms.Label();
            this.numericUpDown_DischargeLevelR = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_DischargeLevelG = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_DischargeLevelB = new System.Windows.Forms.NumericUpDown();
            this.label_FrontToBackEn = new System.Windows.Forms.Label();
            this.uC_ChipCurrentGain1 = new SyveTra.GigabitSystem.UI.NewChip.UC_ChipCurrentGain();
            this.label_redChip = new System.Windows.Forms.Label();
            this.label_greenChip = new System.Windows.Forms.Label();
            this.label_blueChip = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GainEliminationB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GainEliminationG)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GainEliminationR)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_RegistorList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_FirstSweepEliminationPclkR)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_FirstSweepEliminationPclkG)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_FirstSweepEliminationPclkB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LowGrayTimePclkB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LowGrayTimePclkG)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LowGrayTimePclkR)).BeginInit();
            this.panel_Expert.SuspendLayout();
            this.panel_Normal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LowGrayTimePclkListB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LowGrayTimePclkListG)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LowGrayTimePclkListR)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_PrechargeLevelB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_PrechargeLevelG)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_PrechargeLevelR)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_clmp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_OpenMos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_CloseMos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_TemperatureTestLevel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_OpenMismatch)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GainTest)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_FirstSweepEliminationEnR)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_FirstSweepEliminationEnG)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_FirstSweepEliminationEnB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_OpenTestLevelR)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_OpenTestLevelG)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_OpenTestLevelB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ShortTestLevelB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ShortTestLevelG)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ShortTestLevelR)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_DischargeLevelR)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_DischargeLevelG)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_DischargeLevelB)).BeginInit();
            this.SuspendLayout();
            // 
            // crystalButton_DefalutValue
            // 
            this.crystalButton_DefalutValue.AutoEllipsis = true;
            this.crystalButton_DefalutValue.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_DefalutValue.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_DefalutValue.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_DefalutValue.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_DefalutValue.ButtonCornorRadius = 5;
            this.crystalButton_DefalutValue.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_DefalutValue.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_DefalutValue.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_DefalutValue.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_DefalutValue.IsButtonFoucs = false;
            this.crystalButton_DefalutValue.Location = new System.Drawing.Point(447, 545);
            this.crystalButton_DefalutValue.Name = "crystalButton_DefalutValue";
            this.crystalButton_DefalutValue.Size = new System.Drawing.Size(121, 28);
            this.crystalButton_DefalutValue.TabIndex = 209;
            this.crystalButton_DefalutValue.Text = "恢复寄存器默认值";
            this.crystalButton_DefalutValue.Transparency = 50;
            this.crystalButton_DefalutValue.UseVisualStyleBackColor = false;
            this.crystalButton_DefalutValue.Click += new System.EventHandler(this.crystalButton_DefalutValue_Click);
            // 
            // crystalButton_Advance
            // 
            this.crystalButton_Advance.AutoEllipsis = true;
            this.crystalButton_Advance.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_Advance.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_Advance.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_Advance.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_Advance.ButtonCornorRadius = 5;
            this.crystalButton_Advance.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_Advance.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_Advance.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_Advance.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_Advance.IsButtonFoucs = false;
            this.crystalButton_Advance.Location = new System.Drawing.Point(22, 545);
            this.crystalButton_Advance.Name = "crystalButton_Advance";
            this.crystalButton_Advance.Size = new System.Drawing.Size(108, 28);
            this.crystalButton_Advance.TabIndex = 207;
            this.crystalButton_Advance.Text = "高级模式";
            this.crystalButton_Advance.Transparency = 50;
            this.crystalButton_Advance.UseVisualStyleBackColor = false;
            this.crystalButton_Advance.Click += new System.EventHandler(this.crystalButton_Advance_Click);
            // 
            // checkBox_ImprovementPlanEnB
            // 
            this.checkBox_ImprovementPlanEnB.AutoEllipsis = true;
            this.checkBox_ImprovementPlanEnB.Location = new System.Drawing.Point(530, 243);
            this.checkBox_ImprovementPlanEnB.Name = "checkBox_ImprovementPlanEnB";
            this.checkBox_ImprovementPlanEnB.Size = new System.Drawing.Size(84, 21);
            this.checkBox_ImprovementPlanEnB.TabIndex = 265;
            this.checkBox_ImprovementPlanEnB.UseVisualStyleBackColor = true;
            // 
            // checkBox_ImprovementPlanEnG
            // 
            this.checkBox_ImprovementPlanEnG.AutoEllipsis = true;
            this.checkBox_ImprovementPlanEnG.Location = new System.Drawing.Point(370, 243);
            this.checkBox_ImprovementPlanEnG.Name = "checkBox_ImprovementPlanEnG";
            this.checkBox_ImprovementPlanEnG.Size = new System.Drawing.Size(84, 21);
            this.checkBox_ImprovementPlanEnG.TabIndex = 264;
            this.checkBox_ImprovementPlanEnG.UseVisualStyleBackColor = true;
            // 
            // label_PrechargeLevel
            // 
            this.label_PrechargeLevel.AutoEllipsis = true;
            this.label_PrechargeLevel.Location = new System.Drawing.Point(26, 328);
            this.label_PrechargeLevel.Name = "label_PrechargeLevel";
            this.label_PrechargeLevel.Size = new System.Drawing.Size(155, 18);
            this.label_PrechargeLevel.TabIndex = 262;
            this.label_PrechargeLevel.Text = "precharge电平：";
            this.label_PrechargeLevel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // checkBox_ImprovementPlanEnR
            // 
            this.checkBox_ImprovementPlanEnR.AutoEllipsis = true;
            this.checkBox_ImprovementPlanEnR.Location = new System.Drawing.Point(220, 243);
            this.checkBox_ImprovementPlanEnR.Name = "checkBox_ImprovementPlanEnR";
            this.checkBox_ImprovementPlanEnR.Size = new System.Drawing.Size(84, 21);
            this.checkBox_ImprovementPlanEnR.TabIndex = 263;
            this.checkBox_ImprovementPlanEnR.UseVisualStyleBackColor = true;
            // 
            // label_GainElimination
            // 
            this.label_GainElimination.AutoEllipsis = true;
            this.label_GainElimination.Location = new System.Drawing.Point(26, 442);
            this.label_GainElimination.Name = "label_GainElimination";
            this.label_GainElimination.Size = new System.Drawing.Size(155, 18);
            this.label_GainElimination.TabIndex = 256;
            this.label_GainElimination.Text = "电流补偿：";
            this.label_GainElimination.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericUpDown_GainEliminationB
            // 
            this.numericUpDown_GainEliminationB.Location = new System.Drawing.Point(530, 443);
            this.numericUpDown_GainEliminationB.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numericUpDown_GainEliminationB.Name = "numericUpDown_GainEliminationB";
            this.numericUpDown_GainEliminationB.Size = new System.Drawing.Size(84, 21);
            this.numericUpDown_GainEliminationB.TabIndex = 258;
            // 
            // crystalButton_Send
            // 
            this.crystalButton_Send.AutoEllipsis = true;
            this.crystalButton_Send.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_Send.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_Send.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_Send.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_Send.ButtonCornorRadius = 5;
            this.crystalButton_Send.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_Send.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_Send.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_Send.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_Send.IsButtonFoucs = false;
            this.crystalButton_Send.Location = new System.Drawing.Point(589, 545);
            this.crystalButton_Send.Name = "crystalButton_Send";
            this.crystalButton_Send.Size = new System.Drawing.Size(95, 28);
            this.crystalButton_Send.TabIndex = 208;
            this.crystalButton_Send.Text = "发送";
            this.crystalButton_Send.Transparency = 50;
            this.crystalButton_Send.UseVisualStyleBackColor = false;
            this.crystalButton_Send.Click += new System.EventHandler(this.crystalButton_Send_Click);
            // 
            // numericUpDown_GainEliminationG
            // 
            this.numericUpDown_GainEliminationG.Location = new System.Drawing.Point(370, 443);
            this.numericUpDown_GainEliminationG.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numericUpDown_GainEliminationG.Name = "numericUpDown_GainEliminationG";
            this.numericUpDown_GainEliminationG.Size = new System.Drawing.Size(84, 21);
            this.numericUpDown_GainEliminationG.TabIndex = 259;
            // 
            // numericUpDown_GainEliminationR
            // 
            this.numericUpDown_GainEliminationR.Location = new System.Drawing.Point(220, 443);
            this.numericUpDown_GainEliminationR.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numericUpDown_GainEliminationR.Name = "numericUpDown_GainEliminationR";
            this.numericUpDown_GainEliminationR.Size = new System.Drawing.Size(84, 21);
            this.numericUpDown_GainEliminationR.TabIndex = 260;
            // 
            // dataGridView_RegistorList
            // 
            this.dataGridView_RegistorList.AllowUserToAddRows = false;
            this.dataGridView_RegistorList.AllowUserToDeleteRows = false;
            this.dataGridView_RegistorList.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.dataGridView_RegistorList.BackgroundColor = System.Drawing.SystemColors.ControlLight;
            this.dataGridView_RegistorList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView_RegistorList.GridColor = System.Drawing.SystemColors.ControlDarkDark;
            this.dataGridView_RegistorList.Location = new System.Drawing.Point(0, 0);
            this.dataGridView_RegistorList.Name = "dataGridView_RegistorList";
            this.dataGridView_RegistorList.RowTemplate.Height = 23;
            this.dataGridView_RegistorList.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.dataGridView_RegistorList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dataGridView_RegistorList.Size = new System.Drawing.Size(712, 532);
            this.dataGridView_RegistorList.TabIndex = 2;
            this.dataGridView_RegistorList.TabStop = false;
            this.dataGridView_RegistorList.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView_RegistorList_CellEndEdit);
            // 
            // label_LowGrayTimePclk
            // 
            this.label_LowGrayTimePclk.AutoEllipsis = true;
            this.label_LowGrayTimePclk.Location = new System.Drawing.Point(26, 414);
            this.label_LowGrayTimePclk.Name = "label_LowGrayTimePclk";
            this.label_LowGrayTimePclk.Size = new System.Drawing.Size(155, 18);
            this.label_LowGrayTimePclk.TabIndex = 243;
            this.label_LowGrayTimePclk.Text = "低灰时间补偿延pclk：";
            this.label_LowGrayTimePclk.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_FirstSweepEliminationPclk
            // 
            this.label_FirstSweepEliminationPclk.AutoEllipsis = true;
            this.label_FirstSweepEliminationPclk.Location = new System.Drawing.Point(26, 385);
            this.label_FirstSweepEliminationPclk.Name = "label_FirstSweepEliminationPclk";
            this.label_FirstSweepEliminationPclk.Size = new System.Drawing.Size(155, 18);
            this.label_FirstSweepEliminationPclk.TabIndex = 241;
            this.label_FirstSweepEliminationPclk.Text = "首行偏暗时间补偿延pclk：";
            this.label_FirstSweepEliminationPclk.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericUpDown_FirstSweepEliminationPclkR
            // 
            this.numericUpDown_FirstSweepEliminationPclkR.Location = new System.Drawing.Point(220, 386);
            this.numericUpDown_FirstSweepEliminationPclkR.Maximum = new decimal(new int[] { 3, 0, 0, 0 });
            this.numericUpDown_FirstSweepEliminationPclkR.Name = "numericUpDown_FirstSweepEliminationPclkR";
            this.numericUpDown_FirstSweepEliminationPclkR.Size = new System.Drawing.Size(84, 21);
            this.numericUpDown_FirstSweepEliminationPclkR.TabIndex = 254;
            // 
            // numericUpDown_FirstSweepEliminationPclkG
            // 
            this.numericUpDown_FirstSweepEliminationPclkG.Location = new System.Drawing.Point(370, 386);
            this.numericUpDown_FirstSweepEliminationPclkG.Maximum = new decimal(new int[] { 3, 0, 0, 0 });
            this.numericUpDown_FirstSweepEliminationPclkG.Name = "numericUpDown_FirstSweepEliminationPclkG";
            this.numericUpDown_FirstSweepEliminationPclkG.Size = new System.Drawing.Size(84, 21);
            this.numericUpDown_FirstSweepEliminationPclkG.TabIndex = 247;
            // 
            // numericUpDown_FirstSweepEliminationPclkB
            // 
            this.numericUpDown_FirstSweepEliminationPclkB.Location = new System.Drawing.Point(530, 386);
            this.numericUpDown_FirstSweepEliminationPclkB.Maximum = new decimal(new int[] { 3, 0, 0, 0 });
            this.numericUpDown_FirstSweepEliminationPclkB.Name = "numericUpDown_FirstSweepEliminationPclkB";
            this.numericUpDown_FirstSweepEliminationPclkB.Size = new System.Drawing.Size(84, 21);
            this.numericUpDown_FirstSweepEliminationPclkB.TabIndex = 255;
            // 
            // numericUpDown_LowGrayTimePclkB
            // 
            this.numericUpDown_LowGrayTimePclkB.Location = new System.Drawing.Point(530, 415);
            this.numericUpDown_LowGrayTimePclkB.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numericUpDown_LowGrayTimePclkB.Name = "numericUpDown_LowGrayTimePclkB";
            this.numericUpDown_LowGrayTimePclkB.Size = new System.Drawing.Size(84, 21);
            this.numericUpDown_LowGrayTimePclkB.TabIndex = 250;
            // 
            // numericUpDown_LowGrayTimePclkG
            // 
            this.numericUpDown_LowGrayTimePclkG.Location = new System.Drawing.Point(370, 415);
            this.numericUpDown_LowGrayTimePclkG.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numericUpDown_LowGrayTimePclkG.Name = "numericUpDown_LowGrayTimePclkG";
            this.numericUpDown_LowGrayTimePclkG.Size = new System.Drawing.Size(84, 21);
            this.numericUpDown_LowGrayTimePclkG.TabIndex = 249;
            // 
            // numericUpDown_LowGrayTimePclkR
            // 
            this.numericUpDown_LowGrayTimePclkR.Location = new System.Drawing.Point(220, 415);
            this.numericUpDown_LowGrayTimePclkR.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numericUpDown_LowGrayTimePclkR.Name = "numericUpDown_LowGrayTimePclkR";
            this.numericUpDown_LowGrayTimePclkR.Size = new System.Drawing.Size(84, 21);
            this.numericUpDown_LowGrayTimePclkR.TabIndex = 252;
            // 
            // label_ImprovementPlanEn
            // 
            this.label_ImprovementPlanEn.AutoEllipsis = true;
            this.label_ImprovementPlanEn.Location = new System.Drawing.Point(26, 244);
            this.label_ImprovementPlanEn.Name = "label_ImprovementPlanEn";
            this.label_ImprovementPlanEn.Size = new System.Drawing.Size(155, 18);
            this.label_ImprovementPlanEn.TabIndex = 224;
            this.label_ImprovementPlanEn.Text = "改善方案使能：";
            this.label_ImprovementPlanEn.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_ShortTestLevel
            // 
            this.label_ShortTestLevel.AutoEllipsis = true;
            this.label_ShortTestLevel.Location = new System.Drawing.Point(26, 216);
            this.label_ShortTestLevel.Name = "label_ShortTestLevel";
            this.label_ShortTestLevel.Size = new System.Drawing.Size(155, 18);
            this.label_ShortTestLevel.TabIndex = 225;
            this.label_ShortTestLevel.Text = "短路检测阈值：";
            this.label_ShortTestLevel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel_Expert
            // 
            this.panel_Expert.AutoScroll = true;
            this.panel_Expert.Controls.Add(this.dataGridView_RegistorList);
            this.panel_Expert.Location = new System.Drawing.Point(740, 6);
            this.panel_Expert.Name = "panel_Expert";
            this.panel_Expert.Size = new System.Drawing.Size(712, 532);
            this.panel_Expert.TabIndex = 210;
            // 
            // panel_Normal
            // 
            this.panel_Normal.AutoScroll = true;
            this.panel_Normal.Controls.Add(this.numericUpDown_LowGrayTimePclkListB);
            this.panel_Normal.Controls.Add(this.numericUpDown_LowGrayTimePclkListG);
            this.panel_Normal.Controls.Add(this.numericUpDown_LowGrayTimePclkListR);
            this.panel_Normal.Controls.Add(this.label_LowGrayTimePclkList);
            this.panel_Normal.Controls.Add(this.crystalButton_GetRidOfTheBadPoints);
            this.panel_Normal.Controls.Add(this.checkBox_SetConfig);
            this.panel_Normal.Controls.Add(this.numericUpDown_PrechargeLevelB);
            this.panel_Normal.Controls.Add(this.numericUpDown_PrechargeLevelG);
            this.panel_Normal.Controls.Add(this.numericUpDown_PrechargeLevelR);
            this.panel_Normal.Controls.Add(this.checkBox_FrontToBackEnB);
            this.panel_Normal.Controls.Add(this.checkBox_FrontToBackEnG);
            this.panel_Normal.Controls.Add(this.checkBox_FrontToBackEnR);
            this.panel_Normal.Controls.Add(this.numericUpDown_clmp);
            this.panel_Normal.Controls.Add(this.numericUpDown_OpenMos);
            this.panel_Normal.Controls.Add(this.numericUpDown_CloseMos);
            this.panel_Normal.Controls.Add(this.checkBox_dummy);
            this.panel_Normal.Controls.Add(this.checkBox_BadPointEn);
            this.panel_Normal.Controls.Add(this.numericUpDown_TemperatureTestLevel);
            this.panel_Normal.Controls.Add(this.checkBox_TestMode);
            this.panel_Normal.Controls.Add(this.checkBox_LowGrayBalanceMode);
            this.panel_Normal.Controls.Add(this.checkBox_SaveEnergy);
            this.panel_Normal.Controls.Add(this.numericUpDown_OpenMismatch);
            this.panel_Normal.Controls.Add(this.numericUpDown_GainTest);
            this.panel_Normal.Controls.Add(this.label_CloseMos);
            this.panel_Normal.Controls.Add(this.label_clmp);
            this.panel_Normal.Controls.Add(this.label_OpenMos);
            this.panel_Normal.Controls.Add(this.label_OpenMismatch);
            this.panel_Normal.Controls.Add(this.label_TemperatureTestLevel);
            this.panel_Normal.Controls.Add(this.label_GlobalGain);
            this.panel_Normal.Controls.Add(this.label_FirstSweepEliminationEn);
            this.panel_Normal.Controls.Add(this.numericUpDown_FirstSweepEliminationEnR);
            this.panel_Normal.Controls.Add(this.numericUpDown_FirstSweepEliminationEnG);
            this.panel_Normal.Controls.Add(this.numericUpDown_FirstSweepEliminationEnB);
            this.panel_Normal.Controls.Add(this.checkBox_ImprovementPlanEnB);
            this.panel_Normal.Controls.Add(this.checkBox_ImprovementPlanEnG);
            this.panel_Normal.Controls.Add(this.label_PrechargeLevel);
            this.panel_Normal.Controls.Add(this.checkBox_ImprovementPlanEnR);
            this.panel_Normal.Controls.Add(this.label_GainElimination);
            this.panel_Normal.Controls.Add(this.numericUpDown_GainEliminationB);
            this.panel_Normal.Controls.Add(this.numericUpDown_GainEliminationG);
            this.panel_Normal.Controls.Add(this.numericUpDown_GainEliminationR);
            this.panel_Normal.Controls.Add(this.label_LowGrayTimePclk);
            this.panel_Normal.Controls.Add(this.label_FirstSweepEliminationPclk);
            this.panel_Normal.Controls.Add(this.numericUpDown_FirstSweepEliminationPclkR);
            this.panel_Normal.Controls.Add(this.numericUpDown_FirstSweepEliminationPclkG);
            this.panel_Normal.Controls.Add(this.numericUpDown_FirstSweepEliminationPclkB);
            this.panel_Normal.Controls.Add(this.numericUpDown_LowGrayTimePclkB);
            this.panel_Normal.Controls.Add(this.numericUpDown_LowGrayTimePclkG);
            this.panel_Normal.Controls.Add(this.numericUpDown_LowGrayTimePclkR);
            this.panel_Normal.Controls.Add(this.label_ImprovementPlanEn);
            this.panel_Normal.Controls.Add(this.label_ShortTestLevel);
            this.panel_Normal.Controls.Add(this.label_OpentestThresholdValue);
            this.panel_Normal.Controls.Add(this.numericUpDown_OpenTestLevelR);
            this.panel_Normal.Controls.Add(this.numericUpDown_OpenTestLevelG);
            this.panel_Normal.Controls.Add(this.numericUpDown_OpenTestLevelB);
            this.panel_Normal.Controls.Add(this.numericUpDown_ShortTestLevelB);
            this.panel_Normal.Controls.Add(this.numericUpDown_ShortTestLevelG);
            this.panel_Normal.Controls.Add(this.numericUpDown_ShortTestLevelR);
            this.panel_Normal.Controls.Add(this.label_DischargeLevel);
            this.panel_Normal.Controls.Add(this.numericUpDown_DischargeLevelR);
            this.panel_Normal.Controls.Add(this.numericUpDown_DischargeLevelG);
            this.panel_Normal.Controls.Add(this.numericUpDown_DischargeLevelB);
            this.panel_Normal.Controls.Add(this.label_FrontToBackEn);
            this.panel_Normal.Controls.Add(this.uC_ChipCurrentGain1);
            this.panel_Normal.Controls.Add(this.label_redChip);
            this.panel_Normal.Controls.Add(this.label_greenChip);
            this.panel_Normal.Controls.Add(this.label_blueChip);
            this.panel_Normal.Location = new System.Drawing.Point(7, 6);
            this.panel_Normal.Name = "panel_Normal";
            this.panel_Normal.Size = new System.Drawing.Size(712, 532);
            this.panel_Normal.TabIndex = 206;
            // 
            // numericUpDown_LowGrayTimePclkListB
            // 
            this.numericUpDown_LowGrayTimePclkListB.Location = new System.Drawing.Point(530, 472);
            this.numericUpDown_LowGrayTimePclkListB.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numericUpDown_LowGrayTimePclkListB.Name = "numericUpDown_LowGrayTimePclkListB";
            this.numericUpDown_LowGrayTimePclkListB.Size = new System.Drawing.Size(84, 21);
            this.numericUpDown_LowGrayTimePclkListB.TabIndex = 468;
            // 
            // numericUpDown_LowGrayTimePclkListG
            // 
            this.numericUpDown_LowGrayTimePclkListG.Location = new System.Drawing.Point(370, 472);
            this.numericUpDown_LowGrayTimePclkListG.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numericUpDown_LowGrayTimePclkListG.Name = "numericUpDown_LowGrayTimePclkListG";
            this.numericUpDown_LowGrayTimePclkListG.Size = new System.Drawing.Size(84, 21);
            this.numericUpDown_LowGrayTimePclkListG.TabIndex = 469;
            // 
            // numericUpDown_LowGrayTimePclkListR
            // 
            this.numericUpDown_LowGrayTimePclkListR.Location = new System.Drawing.Point(220, 472);
            this.numericUpDown_LowGrayTimePclkListR.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numericUpDown_LowGrayTimePclkListR.Name = "numericUpDown_LowGrayTimePclkListR";
            this.numericUpDown_LowGrayTimePclkListR.Size = new System.Drawing.Size(84, 21);
            this.numericUpDown_LowGrayTimePclkListR.TabIndex = 470;
            // 
            // label_LowGrayTimePclkList
            // 
            this.label_LowGrayTimePclkList.AutoEllipsis = true;
            this.label_LowGrayTimePclkList.Location = new System.Drawing.Point(26, 471);
            this.label_LowGrayTimePclkList.Name = "label_LowGrayTimePclkList";
            this.label_LowGrayTimePclkList.Size = new System.Drawing.Size(155, 18);
            this.label_LowGrayTimePclkList.TabIndex = 467;
            this.label_LowGrayTimePclkList.Text = "低灰时间补偿延时链：";
            this.label_LowGrayTimePclkList.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // crystalButton_GetRidOfTheBadPoints
            // 
            this.crystalButton_GetRidOfTheBadPoints.AutoEllipsis = true;
            this.crystalButton_GetRidOfTheBadPoints.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_GetRidOfTheBadPoints.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_GetRidOfTheBadPoints.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_GetRidOfTheBadPoints.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_GetRidOfTheBadPoints.ButtonCornorRadius = 5;
            this.crystalButton_GetRidOfTheBadPoints.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_GetRidOfTheBadPoints.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_GetRidOfTheBadPoints.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_GetRidOfTheBadPoints.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_GetRidOfTheBadPoints.IsButtonFoucs = false;
            this.crystalButton_GetRidOfTheBadPoints.Location = new System.Drawing.Point(218, 499);
            this.crystalButton_GetRidOfTheBadPoints.Name = "crystalButton_GetRidOfTheBadPoints";
            this.crystalButton_GetRidOfTheBadPoints.Size = new System.Drawing.Size(84, 26);
            this.crystalButton_GetRidOfTheBadPoints.TabIndex = 466;
            this.crystalButton_GetRidOfTheBadPoints.Text = "去除坏点";
            this.crystalButton_GetRidOfTheBadPoints.Transparency = 50;
            this.crystalButton_GetRidOfTheBadPoints.UseVisualStyleBackColor = false;
            this.crystalButton_GetRidOfTheBadPoints.Click += new System.EventHandler(this.crystalButton_SetConfig_Click);
            // 
            // checkBox_SetConfig
            // 
            this.checkBox_SetConfig.AutoEllipsis = true;
            this.checkBox_SetConfig.Location = new System.Drawing.Point(28, 503);
            this.checkBox_SetConfig.Name = "checkBox_SetConfig";
            this.checkBox_SetConfig.Size = new System.Drawing.Size(112, 18);
            this.checkBox_SetConfig.TabIndex = 465;
            this.checkBox_SetConfig.Text = "启用去坏点";
            this.checkBox_SetConfig.UseVisualStyleBackColor = true;
            this.checkBox_SetConfig.CheckedChanged += new System.EventHandler(this.checkBox_SetConfig_CheckedChanged);
            this.checkBox_SetConfig.Click += new System.EventHandler(this.checkBox_SetConfig_Click);
            // 
            // numericUpDown_PrechargeLevelB
            // 
            this.numericUpDown_PrechargeLevelB.Location = new System.Drawing.Point(530, 327);
            this.numericUpDown_PrechargeLevelB.Maximum = new decimal(new int[] { 15, 0, 0, 0 });
            this.numericUpDown_PrechargeLevelB.Name = "numericUpDown_PrechargeLevelB";
            this.numericUpDown_PrechargeLevelB.Size = new System.Drawing.Size(84, 21);
            this.numericUpDown_PrechargeLevelB.TabIndex = 321;
            // 
            // numericUpDown_PrechargeLevelG
            // 
            this.numericUpDown_PrechargeLevelG.Location = new System.Drawing.Point(370, 327);
            this.numericUpDown_PrechargeLevelG.Maximum = new decimal(new int[] { 15, 0, 0, 0 });
            this.numericUpDown_PrechargeLevelG.Name = "numericUpDown_PrechargeLevelG";
            this.numericUpDown_PrechargeLevelG.Size = new System.Drawing.Size(84, 21);
            this.numericUpDown_PrechargeLevelG.TabIndex = 320;
            // 
            // numericUpDown_PrechargeLevelR
            // 
            this.numericUpDown_PrechargeLevelR.Location = new System.Drawing.Point(220, 327);
            this.numericUpDown_PrechargeLevelR.Maximum = new decimal(new int[] { 15, 0, 0, 0 });
            this.numericUpDown_PrechargeLevelR.Name = "numericUpDown_PrechargeLevelR";
            this.numericUpDown_PrechargeLevelR.Size = new System.Drawing.Size(84, 21);
            this.numericUpDown_PrechargeLevelR.TabIndex = 319;
            // 
            // checkBox_FrontToBackEnB
            // 
            this.checkBox_FrontToBackEnB.AutoEllipsis = true;
            this.checkBox_FrontToBackEnB.Location = new System.Drawing.Point(530, 273);
            this.checkBox_FrontToBackEnB.Name = "checkBox_FrontToBackEnB";
            this.checkBox_FrontToBackEnB.Size = new System.Drawing.Size(84, 21);
            this.checkBox_FrontToBackEnB.TabIndex = 318;
            this.checkBox_FrontToBackEnB.UseVisualStyleBackColor = true;
            // 
            // checkBox_FrontToBackEnG
            // 
            this.checkBox_FrontToBackEnG.AutoEllipsis = true;
            this.checkBox_FrontToBackEnG.Location = new System.Drawing.Point(370, 273);
            this.checkBox_FrontToBackEnG.Name = "checkBox_FrontToBackEnG";
            this.checkBox_FrontToBackEnG.Size = new System.Drawing.Size(84, 21);
            this.checkBox_FrontToBackEnG.TabIndex = 317;
            this.checkBox_FrontToBackEnG.UseVisualStyleBackColor = true;
            // 
            // checkBox_FrontToBackEnR
            // 
            this.checkBox_FrontToBackEnR.AutoEllipsis = true;
            this.checkBox_FrontToBackEnR.Location = new System.Drawing.Point(220, 273);
            this.checkBox_FrontToBackEnR.Name = "checkBox_FrontToBackEnR";
            this.checkBox_FrontToBackEnR.Size = new System.Drawing.Size(84, 21);
            this.checkBox_FrontToBackEnR.TabIndex = 316;
            this.checkBox_FrontToBackEnR.UseVisualStyleBackColor = true;
            // 
            // numericUpDown_clmp
            // 
            this.numericUpDown_clmp.Location = new System.Drawing.Point(222, 112);
            this.numericUpDown_clmp.Maximum = new decimal(new int[] { 15, 0, 0, 0 });
            this.numericUpDown_clmp.Name = "numericUpDown_clmp";
            this.numericUpDown_clmp.Size = new System.Drawing.Size(84, 21);
            this.numericUpDown_clmp.TabIndex = 315;
            // 
            // numericUpDown_OpenMos
            // 
            this.numericUpDown_OpenMos.Location = new System.Drawing.Point(222, 85);
            this.numericUpDown_OpenMos.Maximum = new decimal(new int[] { 15, 0, 0, 0 });
            this.numericUpDown_OpenMos.Name = "numericUpDown_OpenMos";
            this.numericUpDown_OpenMos.Size = new System.Drawing.Size(84, 21);
            this.numericUpDown_OpenMos.TabIndex = 314;
            // 
            // numericUpDown_CloseMos
            // 
            this.numericUpDown_CloseMos.Location = new System.Drawing.Point(222, 58);
            this.numericUpDown_CloseMos.Maximum = new decimal(new int[] { 15, 0, 0, 0 });
            this.numericUpDown_CloseMos.Name = "numericUpDown_CloseMos";
            this.numericUpDown_CloseMos.Size = new System.Drawing.Size(84, 21);
            this.numericUpDown_CloseMos.TabIndex = 313;
            // 
            // checkBox_dummy
            // 
            this.checkBox_dummy.AutoEllipsis = true;
            this.checkBox_dummy.Location = new System.Drawing.Point(370, 31);
            this.checkBox_dummy.Name = "checkBox_dummy";
            this.checkBox_dummy.Size = new System.Drawing.Size(155, 18);
            this.checkBox_dummy.TabIndex = 312;
            this.checkBox_dummy.Text = "dummy";
            this.checkBox_dummy.UseVisualStyleBackColor = true;
            // 
            // checkBox_BadPointEn
            // 
            this.checkBox_BadPointEn.AutoEllipsis = true;
            this.checkBox_BadPointEn.Location = new System.Drawing.Point(370, 4);
            this.checkBox_BadPointEn.Name = "checkBox_BadPointEn";
            this.checkBox_BadPointEn.Size = new System.Drawing.Size(155, 18);
            this.checkBox_BadPointEn.TabIndex = 311;
            this.checkBox_BadPointEn.Text = "坏点不显示使能";
            this.checkBox_BadPointEn.UseVisualStyleBackColor = true;
            // 
            // numericUpDown_TemperatureTestLevel
            // 
            this.numericUpDown_TemperatureTestLevel.Location = new System.Drawing.Point(222, 139);
            this.numericUpDown_TemperatureTestLevel.Maximum = new decimal(new int[] { 7, 0, 0, 0 });
            this.numericUpDown_TemperatureTestLevel.Name = "numericUpDown_TemperatureTestLevel";
            this.numericUpDown_TemperatureTestLevel.Size = new System.Drawing.Size(84, 21);
            this.numericUpDown_TemperatureTestLevel.TabIndex = 310;
            // 
            // checkBox_TestMode
            // 
            this.checkBox_TestMode.AutoEllipsis = true;
            this.checkBox_TestMode.Location = new System.Drawing.Point(370, 112);
            this.checkBox_TestMode.Name = "checkBox_TestMode";
            this.checkBox_TestMode.Size = new System.Drawing.Size(155, 18);
            this.checkBox_TestMode.TabIndex = 309;
            this.checkBox_TestMode.Text = "测试模式";
            this.checkBox_TestMode.UseVisualStyleBackColor = true;
            // 
            // checkBox_LowGrayBalanceMode
            // 
            this.checkBox_LowGrayBalanceMode.AutoEllipsis = true;
            this.checkBox_LowGrayBalanceMode.Location = new System.Drawing.Point(370, 85);
            this.checkBox_LowGrayBalanceMode.Name = "checkBox_LowGrayBalanceMode";
            this.checkBox_LowGrayBalanceMode.Size = new System.Drawing.Size(155, 18);
            this.checkBox_LowGrayBalanceMode.TabIndex = 308;
            this.checkBox_LowGrayBalanceMode.Text = "低灰均匀模式";
            this.checkBox_LowGrayBalanceMode.UseVisualStyleBackColor = true;
            // 
            // checkBox_SaveEnergy
            // 
            this.checkBox_SaveEnergy.AutoEllipsis = true;
            this.checkBox_SaveEnergy.Location = new System.Drawing.Point(370, 58);
            this.checkBox_SaveEnergy.Name = "checkBox_SaveEnergy";
            this.checkBox_SaveEnergy.Size = new System.Drawing.Size(155, 18);
            this.checkBox_SaveEnergy.TabIndex = 307;
            this.checkBox_SaveEnergy.Text = "节能模式使能";
            this.checkBox_SaveEnergy.UseVisualStyleBackColor = true;
            // 
            // numericUpDown_OpenMismatch
            // 
            this.numericUpDown_OpenMismatch.Location = new System.Drawing.Point(222, 31);
            this.numericUpDown_OpenMismatch.Maximum = new decimal(new int[] { 3, 0, 0, 0 });
            this.numericUpDown_OpenMismatch.Name = "numericUpDown_OpenMismatch";
            this.numericUpDown_OpenMismatch.Size = new System.Drawing.Size(84, 21);
            this.numericUpDown_OpenMismatch.TabIndex = 306;
            // 
            // numericUpDown_GainTest
            // 
            this.numericUpDown_GainTest.Location = new System.Drawing.Point(222, 4);
            this.numericUpDown_GainTest.Maximum = new decimal(new int[] { 7, 0, 0, 0 });
            this.numericUpDown_GainTest.Name = "numericUpDown_GainTest";
            this.numericUpDown_GainTest.Size = new System.Drawing.Size(84, 21);
            this.numericUpDown_GainTest.TabIndex = 305;
            // 
            // label_CloseMos
            // 
            this.label_CloseMos.AutoEllipsis = true;
            this.label_CloseMos.Location = new System.Drawing.Point(26, 58);
            this.label_CloseMos.Name = "label_CloseMos";
            this.label_CloseMos.Size = new System.Drawing.Size(155, 18);
            this.label_CloseMos.TabIndex = 303;
            this.label_CloseMos.Text = "关闭MOS间隔份数：";
            this.label_CloseMos.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_clmp
            // 
            this.label_clmp.AutoEllipsis = true;
            this.label_clmp.Location = new System.Drawing.Point(26, 112);
            this.label_clmp.Name = "label_clmp";
            this.label_clmp.Size = new System.Drawing.Size(155, 18);
            this.label_clmp.TabIndex = 301;
            this.label_clmp.Text = "clmp：";
            this.label_clmp.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_OpenMos
            // 
            this.label_OpenMos.AutoEllipsis = true;
            this.label_OpenMos.Location = new System.Drawing.Point(26, 85);
            this.label_OpenMos.Name = "label_OpenMos";
            this.label_OpenMos.Size = new System.Drawing.Size(155, 18);
            this.label_OpenMos.TabIndex = 300;
            this.label_OpenMos.Text = "打开MOS间隔份数：";
            this.label_OpenMos.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_OpenMismatch
            // 
            this.label_OpenMismatch.AutoEllipsis = true;
            this.label_OpenMismatch.Location = new System.Drawing.Point(26, 31);
            this.label_OpenMismatch.Name = "label_OpenMismatch";
            this.label_OpenMismatch.Size = new System.Drawing.Size(155, 18);
            this.label_OpenMismatch.TabIndex = 297;
            this.label_OpenMismatch.Text = "RGB开启时刻错开：";
            this.label_OpenMismatch.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_TemperatureTestLevel
            // 
            this.label_TemperatureTestLevel.AutoEllipsis = true;
            this.label_TemperatureTestLevel.Location = new System.Drawing.Point(26, 139);
            this.label_TemperatureTestLevel.Name = "label_TemperatureTestLevel";
            this.label_TemperatureTestLevel.Size = new System.Drawing.Size(155, 18);
            this.label_TemperatureTestLevel.TabIndex = 296;
            this.label_TemperatureTestLevel.Text = "温度检测阈值：";
            this.label_TemperatureTestLevel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_GlobalGain
            // 
            this.label_GlobalGain.AutoEllipsis = true;
            this.label_GlobalGain.Location = new System.Drawing.Point(26, 4);
            this.label_GlobalGain.Name = "label_GlobalGain";
            this.label_GlobalGain.Size = new System.Drawing.Size(155, 18);
            this.label_GlobalGain.TabIndex = 294;
            this.label_GlobalGain.Text = "全局电流增益：";
            this.label_GlobalGain.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_FirstSweepEliminationEn
            // 
            this.label_FirstSweepEliminationEn.AutoEllipsis = true;
            this.label_FirstSweepEliminationEn.Location = new System.Drawing.Point(26, 356);
            this.label_FirstSweepEliminationEn.Name = "label_FirstSweepEliminationEn";
            this.label_FirstSweepEliminationEn.Size = new System.Drawing.Size(155, 18);
            this.label_FirstSweepEliminationEn.TabIndex = 289;
            this.label_FirstSweepEliminationEn.Text = "首行偏暗时间补偿：";
            this.label_FirstSweepEliminationEn.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericUpDown_FirstSweepEliminationEnR
            // 
            this.numericUpDown_FirstSweepEliminationEnR.Location = new System.Drawing.Point(220, 356);
            this.numericUpDown_FirstSweepEliminationEnR.Maximum = new decimal(new int[] { 5, 0, 0, 0 });
            this.numericUpDown_FirstSweepEliminationEnR.Name = "numericUpDown_FirstSweepEliminationEnR";
            this.numericUpDown_FirstSweepEliminationEnR.Size = new System.Drawing.Size(84, 21);
            this.numericUpDown_FirstSweepEliminationEnR.TabIndex = 292;
            // 
            // numericUpDown_FirstSweepEliminationEnG
            // 
            this.numericUpDown_FirstSweepEliminationEnG.Location = new System.Drawing.Point(370, 356);
            this.numericUpDown_FirstSweepEliminationEnG.Maximum = new decimal(new int[] { 5, 0, 0, 0 });
            this.numericUpDown_FirstSweepEliminationEnG.Name = "numericUpDown_FirstSweepEliminationEnG";
            this.numericUpDown_FirstSweepEliminationEnG.Size = new System.Drawing.Size(84, 21);
            this.numericUpDown_FirstSweepEliminationEnG.TabIndex = 291;
            // 
            // numericUpDown_FirstSweepEliminationEnB
            // 
            this.numericUpDown_FirstSweepEliminationEnB.Location = new System.Drawing.Point(530, 356);
            this.numericUpDown_FirstSweepEliminationEnB.Maximum = new decimal(new int[] { 5, 0, 0, 0 });
            this.numericUpDown_FirstSweepEliminationEnB.Name = "numericUpDown_FirstSweepEliminationEnB";
            this.numericUpDown_FirstSweepEliminationEnB.Size = new System.Drawing.Size(84, 21);
            this.numericUpDown_FirstSweepEliminationEnB.TabIndex = 293;
            // 
            // label_OpentestThresholdValue
            // 
            this.label_OpentestThresholdValue.AutoEllipsis = true;
            this.label_OpentestThresholdValue.Location = new System.Drawing.Point(26, 188);
            this.label_OpentestThresholdValue.Name = "label_OpentestThresholdValue";
            this.label_OpentestThresholdValue.Size = new System.Drawing.Size(155, 18);
            this.label_OpentestThresholdValue.TabIndex = 223;
            this.label_OpentestThresholdValue.Text = "开路检测阈值：";
            this.label_OpentestThresholdValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericUpDown_OpenTestLevelR
            // 
            this.numericUpDown_OpenTestLevelR.Location = new System.Drawing.Point(220, 188);
            this.numericUpDown_OpenTestLevelR.Maximum = new decimal(new int[] { 7, 0, 0, 0 });
            this.numericUpDown_OpenTestLevelR.Name = "numericUpDown_OpenTestLevelR";
            this.numericUpDown_OpenTestLevelR.Size = new System.Drawing.Size(84, 21);
            this.numericUpDown_OpenTestLevelR.TabIndex = 236;
            // 
            // numericUpDown_OpenTestLevelG
            // 
            this.numericUpDown_OpenTestLevelG.Location = new System.Drawing.Point(370, 188);
            this.numericUpDown_OpenTestLevelG.Maximum = new decimal(new int[] { 7, 0, 0, 0 });
            this.numericUpDown_OpenTestLevelG.Name = "numericUpDown_OpenTestLevelG";
            this.numericUpDown_OpenTestLevelG.Size = new System.Drawing.Size(84, 21);
            this.numericUpDown_OpenTestLevelG.TabIndex = 235;
            // 
            // numericUpDown_OpenTestLevelB
            // 
            this.numericUpDown_OpenTestLevelB.Location = new System.Drawing.Point(530, 188);
            this.numericUpDown_OpenTestLevelB.Maximum = new decimal(new int[] { 7, 0, 0, 0 });
            this.numericUpDown_OpenTestLevelB.Name = "numericUpDown_OpenTestLevelB";
            this.numericUpDown_OpenTestLevelB.Size = new System.Drawing.Size(84, 21);
            this.numericUpDown_OpenTestLevelB.TabIndex = 229;
            // 
            // numericUpDown_ShortTestLevelB
            // 
            this.numericUpDown_ShortTestLevelB.Location = new System.Drawing.Point(530, 216);
            this.numericUpDown_ShortTestLevelB.Maximum = new decimal(new int[] { 7, 0, 0, 0 });
            this.numericUpDown_ShortTestLevelB.Name = "numericUpDown_ShortTestLevelB";
            this.numericUpDown_ShortTestLevelB.Size = new System.Drawing.Size(84, 21);
            this.numericUpDown_ShortTestLevelB.TabIndex = 232;
            // 
            // numericUpDown_ShortTestLevelG
            // 
            this.numericUpDown_ShortTestLevelG.Location = new System.Drawing.Point(370, 216);
            this.numericUpDown_ShortTestLevelG.Maximum = new decimal(new int[] { 7, 0, 0, 0 });
            this.numericUpDown_ShortTestLevelG.Name = "numericUpDown_ShortTestLevelG";
            this.numericUpDown_ShortTestLevelG.Size = new System.Drawing.Size(84, 21);
            this.numericUpDown_ShortTestLevelG.TabIndex = 231;
            // 
            // numericUpDown_ShortTestLevelR
            // 
            this.numericUpDown_ShortTestLevelR.Location = new System.Drawing.Point(220, 216);
            this.numericUpDown_ShortTestLevelR.Maximum = new decimal(new int[] { 7, 0, 0, 0 });
            this.numericUpDown_ShortTestLevelR.Name = "numericUpDown_ShortTestLevelR";
            this.numericUpDown_ShortTestLevelR.Size = new System.Drawing.Size(84, 21);
            this.numericUpDown_ShortTestLevelR.TabIndex = 234;
            // 
            // label_DischargeLevel
            // 
            this.label_DischargeLevel.AutoEllipsis = true;
            this.label_DischargeLevel.Location = new System.Drawing.Point(26, 300);
            this.label_DischargeLevel.Name = "label_DischargeLevel";
            this.label_DischargeLevel.Size = new System.Drawing.Size(155, 18);
            this.label_DischargeLevel.TabIndex = 211;
            this.label_DischargeLevel.Text = "discharge电平：";
            this.label_DischargeLevel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericUpDown_DischargeLevelR
            // 
            this.numericUpDown_DischargeLevelR.Location = new System.Drawing.Point(220, 300);
            this.numericUpDown_DischargeLevelR.Maximum = new decimal(new int[] { 15, 0, 0, 0 });
            this.numericUpDown_DischargeLevelR.Name = "numericUpDown_DischargeLevelR";
            this.numericUpDown_DischargeLevelR.Size = new System.Drawing.Size(84, 21);
            this.numericUpDown_DischargeLevelR.TabIndex = 214;
            // 
            // numericUpDown_DischargeLevelG
            // 
            this.numericUpDown_DischargeLevelG.Location = new System.Drawing.Point(370, 300);
            this.numericUpDown_DischargeLevelG.Maximum = new decimal(new int[] { 15, 0, 0, 0 });
            this.numericUpDown_DischargeLevelG.Name = "numericUpDown_DischargeLevelG";
            this.numericUpDown_DischargeLevelG.Size = new System.Drawing.Size(84, 21);
            this.numericUpDown_DischargeLevelG.TabIndex = 215;
            // 
            // numericUpDown_DischargeLevelB
            // 
            this.numericUpDown_DischargeLevelB.Location = new System.Drawing.Point(530, 300);
            this.numericUpDown_DischargeLevelB.Maximum = new decimal(new int[] { 15, 0, 0, 0 });
            this.numericUpDown_DischargeLevelB.Name = "numericUpDown_DischargeLevelB";
            this.numericUpDown_DischargeLevelB.Size = new System.Drawing.Size(84, 21);
            this.numericUpDown_DischargeLevelB.TabIndex = 216;
            // 
            // label_FrontToBackEn
            // 
            this.label_FrontToBackEn.AutoEllipsis = true;
            this.label_FrontToBackEn.Location = new System.Drawing.Point(26, 272);
            this.label_FrontToBackEn.Name = "label_FrontToBackEn";
            this.label_FrontToBackEn.Size = new System.Drawing.Size(155, 18);
            this.label_FrontToBackEn.TabIndex = 210;
            this.label_FrontToBackEn.Text = "从前向后打开：";
            this.label_FrontToBackEn.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // uC_ChipCurrentGain1
            // 
            this.uC_ChipCurrentGain1.FontAdjuster = fontAdjuster1;
            this.uC_ChipCurrentGain1.LanguageFileName = "";
            this.uC_ChipCurrentGain1.LanguageTable = null;
            this.uC_ChipCurrentGain1.Location = new System.Drawing.Point(15, 529);
            this.uC_ChipCurrentGain1.Name = "uC_ChipCurrentGain1";
            this.uC_ChipCurrentGain1.ProxyLangName = "";
            this.uC_ChipCurrentGain1.Size = new System.Drawing.Size(673, 139);
            this.uC_ChipCurrentGain1.TabIndex = 208;
            // 
            // label_redChip
            // 
            this.label_redChip.AutoEllipsis = true;
            this.label_redChip.BackColor = System.Drawing.Color.Red;
            this.label_redChip.Location = new System.Drawing.Point(220, 163);
            this.label_redChip.Name = "label_redChip";
            this.label_redChip.Size = new System.Drawing.Size(82, 20);
            this.label_redChip.TabIndex = 146;
            this.label_redChip.Text = "红芯片";
            this.label_redChip.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_greenChip
            // 
            this.label_greenChip.AutoEllipsis = true;
            this.label_greenChip.BackColor = System.Drawing.Color.Lime;
            this.label_greenChip.Location = new System.Drawing.Point(370, 163);
            this.label_greenChip.Name = "label_greenChip";
            this.label_greenChip.Size = new System.Drawing.Size(82, 20);
            this.label_greenChip.TabIndex = 147;
            this.label_greenChip.Text = "绿芯片";
            this.label_greenChip.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_blueChip
            // 
            this.label_blueChip.AutoEllipsis = true;
            this.label_blueChip.BackColor = System.Drawing.Color.Blue;
            this.label_blueChip.ForeColor = System.Drawing.SystemColors.Window;
            this.label_blueChip.Location = new System.Drawing.Point(529, 163);
            this.label_blueChip.Name = "label_blueChip";
            this.label_blueChip.Size = new System.Drawing.Size(82, 20);
            this.label_blueChip.TabIndex = 148;
            this.label_blueChip.Text = "蓝芯片";
            this.label_blueChip.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // UC_MTS01Extend
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.Controls.Add(this.crystalButton_DefalutValue);
            this.Controls.Add(this.crystalButton_Advance);
            this.Controls.Add(this.crystalButton_Send);
            this.Controls.Add(this.panel_Expert);
            this.Controls.Add(this.panel_Normal);
            this.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Name = "UC_MTS01Extend";
            this.Size = new System.Drawing.Size(1466, 580);
            this.Load += new System.EventHandler(this.UC_MTS01Extend_Load);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GainEliminationB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GainEliminationG)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GainEliminationR)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_RegistorList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_FirstSweepEliminationPclkR)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_FirstSweepEliminationPclkG)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_FirstSweepEliminationPclkB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LowGrayTimePclkB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LowGrayTimePclkG)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LowGrayTimePclkR)).EndInit();
            this.panel_Expert.ResumeLayout(false);
            this.panel_Normal.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LowGrayTimePclkListB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LowGrayTimePclkListG)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LowGrayTimePclkListR)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_PrechargeLevelB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_PrechargeLevelG)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_PrechargeLevelR)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_clmp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_OpenMos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_CloseMos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_TemperatureTestLevel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_OpenMismatch)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GainTest)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_FirstSweepEliminationEnR)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_FirstSweepEliminationEnG)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_FirstSweepEliminationEnB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_OpenTestLevelR)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_OpenTestLevelG)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_OpenTestLevelB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ShortTestLevelB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ShortTestLevelG)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ShortTestLevelR)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_DischargeLevelR)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_DischargeLevelG)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_DischargeLevelB)).EndInit();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Restores register defaults after the user confirms.
        /// </summary>
        private Nova.Control.CrystalButton crystalButton_DefalutValue;
        /// <summary>
        /// Toggles between the two views; EnabledControl sets its text to the mode it will switch
        /// to.
        /// </summary>
        private Nova.Control.CrystalButton crystalButton_Advance;
        private System.Windows.Forms.CheckBox checkBox_ImprovementPlanEnB;
        private System.Windows.Forms.CheckBox checkBox_ImprovementPlanEnG;
        private System.Windows.Forms.Label label_PrechargeLevel;
        private System.Windows.Forms.CheckBox checkBox_ImprovementPlanEnR;
        private System.Windows.Forms.Label label_GainElimination;
        private System.Windows.Forms.NumericUpDown numericUpDown_GainEliminationB;
        /// <summary>
        /// Saves the active view and writes the whole parameter block to the hardware.
        /// </summary>
        private Nova.Control.CrystalButton crystalButton_Send;
        private System.Windows.Forms.NumericUpDown numericUpDown_GainEliminationG;
        private System.Windows.Forms.NumericUpDown numericUpDown_GainEliminationR;
        /// <summary>
        /// Expert view: one row per register and one hex column per colour. CellEndEdit validates
        /// each edit.
        /// </summary>
        private System.Windows.Forms.DataGridView dataGridView_RegistorList;
        private System.Windows.Forms.Label label_LowGrayTimePclk;
        private System.Windows.Forms.Label label_FirstSweepEliminationPclk;
        private System.Windows.Forms.NumericUpDown numericUpDown_FirstSweepEliminationPclkR;
        private System.Windows.Forms.NumericUpDown numericUpDown_FirstSweepEliminationPclkG;
        private System.Windows.Forms.NumericUpDown numericUpDown_FirstSweepEliminationPclkB;
        private System.Windows.Forms.NumericUpDown numericUpDown_LowGrayTimePclkB;
        private System.Windows.Forms.NumericUpDown numericUpDown_LowGrayTimePclkG;
        private System.Windows.Forms.NumericUpDown numericUpDown_LowGrayTimePclkR;
        private System.Windows.Forms.Label label_ImprovementPlanEn;
        private System.Windows.Forms.Label label_ShortTestLevel;
        /// <summary>
        /// Register grid panel. Load moves it onto panel_Normal, and EnabledControl shows or hides
        /// it.
        /// </summary>
        private System.Windows.Forms.Panel panel_Expert;
        /// <summary>
        /// Normal view; it stays visible underneath panel_Expert in both modes.
        /// </summary>
        private System.Windows.Forms.Panel panel_Normal;
        private System.Windows.Forms.Label label_OpentestThresholdValue;
        private System.Windows.Forms.NumericUpDown numericUpDown_OpenTestLevelR;
        private System.Windows.Forms.NumericUpDown numericUpDown_OpenTestLevelG;
        private System.Windows.Forms.NumericUpDown numericUpDown_OpenTestLevelB;
        private System.Windows.Forms.NumericUpDown numericUpDown_ShortTestLevelB;
        private System.Windows.Forms.NumericUpDown numericUpDown_ShortTestLevelG;
        private System.Windows.Forms.NumericUpDown numericUpDown_ShortTestLevelR;
        private System.Windows.Forms.Label label_DischargeLevel;
        private System.Windows.Forms.NumericUpDown numericUpDown_DischargeLevelR;
        private System.Windows.Forms.NumericUpDown numericUpDown_DischargeLevelG;
        private System.Windows.Forms.NumericUpDown numericUpDown_DischargeLevelB;
        private System.Windows.Forms.Label label_FrontToBackEn;
        /// <summary>
        /// Colour gain editor. Load and UpdateOrdinaryUI fill it, and GetParamFromOrdinary reads
        /// it.
        /// </summary>
        private SyveTra.GigabitSystem.UI.NewChip.UC_ChipCurrentGain uC_ChipCurrentGain1;
        /// <summary>
        /// Coloured column headers above the red, green and blue input columns of the normal view.
        /// </summary>
        private System.Windows.Forms.Label label_redChip;
        private System.Windows.Forms.Label label_greenChip;
        private System.Windows.Forms.Label label_blueChip;
        private System.Windows.Forms.Label label_FirstSweepEliminationEn;
        private System.Windows.Forms.NumericUpDown numericUpDown_FirstSweepEliminationEnR;
        private System.Windows.Forms.NumericUpDown numericUpDown_FirstSweepEliminationEnG;
        private System.Windows.Forms.NumericUpDown numericUpDown_FirstSweepEliminationEnB;
        private System.Windows.Forms.NumericUpDown numericUpDown_clmp;
        private System.Windows.Forms.NumericUpDown numericUpDown_OpenMos;
        private System.Windows.Forms.NumericUpDown numericUpDown_CloseMos;
        private System.Windows.Forms.CheckBox checkBox_dummy;
        private System.Windows.Forms.CheckBox checkBox_BadPointEn;
        private System.Windows.Forms.NumericUpDown numericUpDown_TemperatureTestLevel;
        private System.Windows.Forms.CheckBox checkBox_TestMode;
        private System.Windows.Forms.CheckBox checkBox_LowGrayBalanceMode;
        private System.Windows.Forms.CheckBox checkBox_SaveEnergy;
        private System.Windows.Forms.NumericUpDown numericUpDown_OpenMismatch;
        private System.Windows.Forms.NumericUpDown numericUpDown_GainTest;
        private System.Windows.Forms.Label label_CloseMos;
        private System.Windows.Forms.Label label_clmp;
        private System.Windows.Forms.Label label_OpenMos;
        private System.Windows.Forms.Label label_OpenMismatch;
        private System.Windows.Forms.Label label_TemperatureTestLevel;
        private System.Windows.Forms.Label label_GlobalGain;
        private System.Windows.Forms.NumericUpDown numericUpDown_PrechargeLevelB;
        private System.Windows.Forms.NumericUpDown numericUpDown_PrechargeLevelG;
        private System.Windows.Forms.NumericUpDown numericUpDown_PrechargeLevelR;
        private System.Windows.Forms.CheckBox checkBox_FrontToBackEnB;
        private System.Windows.Forms.CheckBox checkBox_FrontToBackEnG;
        private System.Windows.Forms.CheckBox checkBox_FrontToBackEnR;
        /// <summary>
        /// Bad-point button. Its Click runs crystalButton_SetConfig_Click, and its Enabled state
        /// follows checkBox_SetConfig.
        /// </summary>
        private Nova.Control.CrystalButton crystalButton_GetRidOfTheBadPoints;
        /// <summary>
        /// Bad-point enable. Each change of its state sends the value and config groups to the
        /// hardware.
        /// </summary>
        private System.Windows.Forms.CheckBox checkBox_SetConfig;
        private System.Windows.Forms.NumericUpDown numericUpDown_LowGrayTimePclkListB;
        private System.Windows.Forms.NumericUpDown numericUpDown_LowGrayTimePclkListG;
        private System.Windows.Forms.NumericUpDown numericUpDown_LowGrayTimePclkListR;
        private System.Windows.Forms.Label label_LowGrayTimePclkList;

        #endregion
    }
}
