/*
 * A user control for editing the settings of a three-channel chip. It offers an ordinary panel of
 * per-channel numeric boxes and check boxes, and an expert grid of raw 16-bit registers shown in
 * hex. The ScanBdProp setter clones the incoming chip property into _extendProperty, and the UI
 * edits that working copy. SaveDataParam, and every read of the ScanBdProp getter, copy it back
 * into the stored ScanBoardProperty. The Send button pushes the register bytes and then the three
 * gamma tables, and the bad-pixel controls send their own command sequence. ScanBdProp must be
 * assigned before the control loads, because Load reaches UpdateBadUI and the gamma matching
 * through _scanBdProp.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Resources;

using Nova.Windows.Forms;
using Nova.Message.Common;
using Nova.Equipment.Protocol.TGProtocol;

using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ChipDataClass;
using SyveTra.GigabitSystem.UI.NewChip;
using SyveTra.GigabitSystem.ProtocolEnum;


namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 功能描述：CX5721芯片专家界面类
    /// </summary>
    public partial class UC_CX5721Extend : UC_ChipExtendBase
    {
        /// <summary>
        /// Copied from the incoming property in the ScanBdProp setter and written back by
        /// ResetParamToExtendProp. The value therefore survives SetChipRegisterDefaultValue and the
        /// per-view reads. _partNumRef and _grayCutting64Sections below follow the same path.
        /// </summary>
        private bool _grayScaleEnhancementEn = false;
        /// <summary>
        /// True while UpdateBadUI sets the bad-pixel check box in code.
        /// </summary>
        private bool _isUpdatingBadUI = false;
        /// <summary>
        /// The working gamma table. ChangeGammaValue copies it into all three channel tables of
        /// _scanBdProp, and SendExtendData writes it to the temp gamma files. The gamma buttons and
        /// the default-value path replace the whole array, while InitialGammaPopButton copies into
        /// it in place.
        /// </summary>
        private byte[] _gammaTable = new byte[512];

        /// <summary>
        /// Gamma table file names resolved under ConstValue.COMMONDATA_PATH. Buttons GammaA to
        /// GammaF map to them in the same order, and InitialGammaPopButton tests them in that
        /// order.
        /// </summary>
        private string GAMMANAMEA = "CX5721A.gamdat";
        private string GAMMANAMEB = "CX5721B.gamdat";
        private string GAMMANAMEC = "CX5721C.gamdat";
        private string GAMMANAMED = "CX5721D.gamdat";
        private string GAMMANAMEE = "CX5721E.gamdat";
        private string GAMMANAMEF = "CX5721F.gamdat";

        /// <summary>
        /// Set only by the Advance button. It tells EnabledControl to pull values out of the view
        /// being left before showing the other one. On the first call from Load it is false, so
        /// nothing is read from controls that have not been filled yet.
        /// </summary>
        private bool _isClick = false;
        /// <summary>
        /// Header texts for the four grid columns: the register number, then red, green and blue.
        /// Translate replaces each entry with its language-table text before InitRegistorList uses
        /// them.
        /// </summary>
        private string[] _strRegistor = new string[] { "寄存器编号", "红芯片", "绿芯片", "蓝芯片" };
        /// <summary>
        /// Used only when the setter never receives a CX5721 property. In that case
        /// ResetParamToExtendProp writes these initial values, so GrayCutting64Sections becomes
        /// 0x01.
        /// </summary>
        private byte _partNumRef = 0;
        private byte _grayCutting64Sections = 0x01;

        /// <summary>
        /// Working copy of the chip settings. The setter replaces it with Clone() of the incoming
        /// property, and it reaches the stored object through CopyTo.
        /// </summary>
        private ChipCX5721RGBExtendProperty _extendProperty = new ChipCX5721RGBExtendProperty();
        /// <summary>
        /// Stored as given by the setter, even when its chip property is not a CX5721 property.
        /// Most members dereference it without a null check, ResetParamToExtendProp,
        /// InitialGammaPopButton and ChangeGammaValue being the exceptions.
        /// </summary>
        private ScanBoardProperty _scanBdProp = null;

        /// <summary>
        /// 屏体参数属性（由外部设置）
        /// </summary>
        public override ScanBoardProperty ScanBdProp
        {
            // Each read publishes pending edits held in _extendProperty into the stored object's
            // chip property before returning it. Values still sitting only in controls are not
            // included. UpdateBadUI and the bad-pixel handler read this property, so they trigger
            // the copy as a side effect.
            get
            {
                _extendProperty.CopyTo(_scanBdProp.ChipPropey as ChipCX5721RGBExtendProperty);
                return _scanBdProp;
            }
            set
            {
                // value must not be null, since its ChipPropey is read first. When the chip
                // property is some other type, `as` yields null, and the previous working copy and
                // cached fields are kept.
                ChipCX5721RGBExtendProperty property = value.ChipPropey as ChipCX5721RGBExtendProperty;
                if (property != null)
                {
                    _extendProperty = (ChipCX5721RGBExtendProperty)property.Clone();
                    // Caches the three fields that ResetParamToExtendProp restores after defaults
                    // or a view read.
                    _partNumRef = _extendProperty.PartNumRef;
                    _grayScaleEnhancementEn = _extendProperty.GrayScaleEnhancementEn;
                    _grayCutting64Sections = _extendProperty.GrayCutting64Sections;
                }

                // Assigned whether or not the property type matched, so later reads and gamma
                // changes act on this object.
                _scanBdProp = value;

            }
        }

        /// <summary>
        /// 初始化
        /// </summary>
        public UC_CX5721Extend()
        {
            InitializeComponent();
            ChipType = new ChipType(0x0108, false);
        }

        /// <summary>
        /// 数据保存
        /// </summary>
        public override void SaveDataParam()
        {
            // Reads from the view that IsAdvancedMode names. In advanced mode only the register
            // grid is parsed and the ordinary controls are ignored. The cached fields and
            // ScanCount are then restored, and everything is copied into _scanBdProp, which must
            // be non-null here.
            if (_extendProperty.IsAdvancedMode)
            {
                GetParamFromAdvaced(_extendProperty);
            }
            else
            {
                GetParamFromOrdinary();
            }
            ResetParamToExtendProp();
            _extendProperty.CopyTo(_scanBdProp.ChipPropey as ChipCX5721RGBExtendProperty);
        }

        /// <summary>
        /// UI 加载
        /// </summary>
        private void UC_CX5721Extend_Load(object sender, EventArgs e)
        {
            // Order matters. Translate fills the header texts that InitRegistorList uses. The grid
            // rows must exist before EnabledControl can reach UpdateRegUIControl, which indexes
            // rows directly. The gain step info is set before the values.
            Translate();
            InitRegistorList();
            InitialCurrentGain();
            EnabledControl(_extendProperty.IsAdvancedMode, true);
            InitialGammaPopButton();

            // 设置高级界面UI
            this.panel_Expert.Location = this.panel_Normal.Location;
            this.Size = new Size(722, this.Size.Height);
        }

        /// <summary>
        /// 高级/一般模式切换
        /// </summary>
        private void crystalButton_Advance_Click(object sender, System.EventArgs e)
        {
            // Makes EnabledControl transfer the current view's values into _extendProperty before
            // it shows the other view.
            _isClick = true;
            // Toggles the mode. EnabledControl sets IsAdvancedMode to the new value at its end.
            EnabledControl(!_extendProperty.IsAdvancedMode, false);
        }

        /// <summary>
        /// 恢复默认值
        /// </summary>
        private void crystalButton_DefalutValue_Click(object sender, EventArgs e)
        {
            // After confirmation, resets the registers to their defaults and restores the cached
            // fields. It then refreshes the view that is currently shown and regenerates a
            // computed gamma table. Cancel leaves everything untouched.
            string text = GetLangControlText(this.LanguageTable, "MessageBoxContent", "恢复默认值?");
            DialogResult dr = CustomMessageBox.ShowCustomMessageBox(this.ParentForm, text,"",
                MessageBoxButtons.OKCancel, MessageBoxIconType.Question);

            if (dr == DialogResult.OK)
            {
                _extendProperty.SetChipRegisterDefaultValue();
                ResetParamToExtendProp();

                // Uses the expert panel's visibility to pick the view. EnabledControl keeps this
                // in step with IsAdvancedMode.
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

                // The table is generated from _scanBdProp after GammaValue is set to 28. The
                // file-based gamma buttons instead set 255. GenerateGammaTable replaces the
                // _gammaTable array, so its length may differ from the initial 512.
                _scanBdProp.GammaValue = 28;
                _gammaTable = GammaCoreProcess.GammaDealCore.GenerateGammaTable(_scanBdProp, false,false);
                ChangeGammaValue();
                // Re-runs the file matching. If the generated table equals one of the six files,
                // that button is shown pressed. Otherwise no button is pressed.
                InitialGammaPopButton();
            }
        }

        /// <summary>
        /// 发送数据
        /// </summary>
        private void crystalButton_Send_Click(object sender, EventArgs e)
        {
            // Saves the UI into the property, sends the register bytes, and on success sends the
            // gamma tables.
            SendExtendData();
        }

        /// <summary>
        /// 寄存器修改
        /// </summary>
        private void dataGridView_RegistorList_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // Validates one edited register cell as hex. For example, "1A2B" parses to 6699 and
            // stays. "10000" gives 65536, above 0xFFFF, and "FFFFFFFF" parses to -1. Both of
            // those, as well as text that cannot be parsed or a null value (its ToString throws
            // inside the try), are reset to "0000" with an error box. The value is not stored in
            // _extendProperty here; GetParamFromAdvaced does that later.
            string formartErrorText = string.Empty;
            int rowIndex = e.RowIndex;
            int colIndex = e.ColumnIndex;

            // Falls back to the built-in message when the language table has no
            // InputDataFormatError entry.
            if (!CustomTransform.GetLanguageString("InputDataFormatError", this.LanguageTable, out formartErrorText))
            {
                formartErrorText = @"格式不正确！（请输入0x0000~0xFFFF之间四位十六进制数）";
            }

            try
            {
                int testValue = Convert.ToInt32(dataGridView_RegistorList.Rows[rowIndex].Cells[colIndex].Value.ToString(), 16);
                if (testValue < 0 || testValue > 0xFFFF)
                {
                    dataGridView_RegistorList.Rows[rowIndex].Cells[colIndex].Value = 0.ToString("X4");
                    CustomMessageBox.ShowCustomMessageBox(this.ParentForm, formartErrorText, "",
                        MessageBoxButtons.OK, MessageBoxIconType.Error);
                }
            }
            catch
            {
                dataGridView_RegistorList.Rows[rowIndex].Cells[colIndex].Value = 0.ToString("X4");
                CustomMessageBox.ShowCustomMessageBox(this.ParentForm, formartErrorText, "",
                    MessageBoxButtons.OK, MessageBoxIconType.Error);
            }
        }

        /// <summary>
        /// 界面翻译
        /// </summary>
        private void Translate()
        {
            // Each lookup passes the current text as the default, so missing entries keep the
            // Chinese header.
            _strRegistor[0] = GetLangControlText(this.LanguageTable, "RegisterID", _strRegistor[0]);
            _strRegistor[1] = GetLangControlText(this.LanguageTable, "RedChip", _strRegistor[1]);
            _strRegistor[2] = GetLangControlText(this.LanguageTable, "GreenChip", _strRegistor[2]);
            _strRegistor[3] = GetLangControlText(this.LanguageTable, "BlueChip", _strRegistor[3]);
        }

        /// <summary>
        /// 更新寄存器显示
        /// </summary>
        private void InitRegistorList()
        {
            // Rebuilds the grid from scratch: four equal columns, then one row per register. It
            // runs once from Load, and later refreshes go through UpdateRegUIControl.
            if (_extendProperty == null)
            {
                return;
            }

            // Integer division splits the width left after the row headers into four equal column
            // widths. Any remainder pixels stay unused.
            int columnWidth = (dataGridView_RegistorList.Width - dataGridView_RegistorList.RowHeadersWidth) / 4;
            dataGridView_RegistorList.Columns.Clear();
            //列：寄存器编号            
            DataGridViewTextBoxColumn registorIndexColumn = new DataGridViewTextBoxColumn();
            registorIndexColumn.Name = "RegistorIndex";
            registorIndexColumn.HeaderText = _strRegistor[0];  // "寄存器编号"
            registorIndexColumn.DataPropertyName = "RegistorIndex";
            registorIndexColumn.ReadOnly = true;
            registorIndexColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
            registorIndexColumn.Width = columnWidth;
            dataGridView_RegistorList.Columns.Add(registorIndexColumn);

            //列：红芯片寄存器            
            registorIndexColumn = new DataGridViewTextBoxColumn();
            registorIndexColumn.Name = "RedChipRegistor";
            registorIndexColumn.HeaderText = _strRegistor[1];
            registorIndexColumn.DataPropertyName = "RedChipRegistor";
            registorIndexColumn.ReadOnly = true;
            registorIndexColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
            registorIndexColumn.Width = columnWidth;
            dataGridView_RegistorList.Columns.Add(registorIndexColumn);

            //列：绿芯片寄存器            
            registorIndexColumn = new DataGridViewTextBoxColumn();
            registorIndexColumn.Name = "GreenChipRegistor";
            registorIndexColumn.HeaderText = _strRegistor[2];
            registorIndexColumn.DataPropertyName = "GreenChipRegistor";
            registorIndexColumn.ReadOnly = true;
            registorIndexColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
            registorIndexColumn.Width = columnWidth;
            dataGridView_RegistorList.Columns.Add(registorIndexColumn);

            //列：蓝芯片寄存器            
            registorIndexColumn = new DataGridViewTextBoxColumn();
            registorIndexColumn.Name = "BlueChipRegistor";
            registorIndexColumn.HeaderText =_strRegistor[3];
            registorIndexColumn.DataPropertyName = "BlueChipRegistor";
            registorIndexColumn.ReadOnly = true;
            registorIndexColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
            registorIndexColumn.Width = columnWidth;
            dataGridView_RegistorList.Columns.Add(registorIndexColumn);


            // Rows are added by hand even though the columns carry a DataPropertyName.
            dataGridView_RegistorList.Rows.Clear();
            dataGridView_RegistorList.TabStop = false;
            int rowIndex = 0;

            // Integer division of the designer height minus 20. For example, with the height 224
            // and 17 registers, each row gets 204 / 17 = 12 pixels.
            int rowHeight = (dataGridView_RegistorList.Height - 20) / _extendProperty.REG_LENGTH;

            for (int i = 0; i < _extendProperty.REG_LENGTH; i++)
            {
                DataGridViewRow dgvRow = new DataGridViewRow();
                dgvRow.Height = rowHeight;
                
                rowIndex = dataGridView_RegistorList.Rows.Add(dgvRow);
                // Column 0 holds the 1-based register number. The channel cells hold the value as
                // four upper-case hex digits, so 0x00A5 shows as "00A5", the format that
                // CellEndEdit and GetParamFromAdvaced parse back.
                dataGridView_RegistorList.Rows[rowIndex].Cells[0].Value = (i + 1).ToString();
                dataGridView_RegistorList.Rows[rowIndex].Cells[1].Value = _extendProperty.RedProperty.RegisterArray[i].ToString("X4");
                dataGridView_RegistorList.Rows[rowIndex].Cells[2].Value = _extendProperty.GreenProperty.RegisterArray[i].ToString("X4");
                dataGridView_RegistorList.Rows[rowIndex].Cells[3].Value = _extendProperty.BlueProperty.RegisterArray[i].ToString("X4");

                // The number cell stays read-only, and the three channel cells have ReadOnly
                // cleared on each row.
                dataGridView_RegistorList.Rows[rowIndex].Cells[0].ReadOnly = true;
                dataGridView_RegistorList.Rows[rowIndex].Cells[1].ReadOnly = false;
                dataGridView_RegistorList.Rows[rowIndex].Cells[2].ReadOnly = false;
                dataGridView_RegistorList.Rows[rowIndex].Cells[3].ReadOnly = false;
            }
        }

        /// <summary>
        /// 设置芯片电流gain
        /// </summary>
        private void SetCurrentGain()
        {
            // Converts the stored per-channel gains through GetStepCurrentGain and hands only the
            // gain outputs to the gain control. The milliamp outputs are not passed on.
            int redGain = 0, greenGain = 0, blueGain = 0;
            float redCurrentMa = 0f, greenCurrentMa = 0f, blueCurrentMa = 0f;

            _extendProperty.GetStepCurrentGain(_extendProperty.RedGain, out redGain, out redCurrentMa);
            _extendProperty.GetStepCurrentGain(_extendProperty.GreenGain, out greenGain, out greenCurrentMa);
            _extendProperty.GetStepCurrentGain(_extendProperty.BlueGain, out blueGain, out blueCurrentMa);

            this.uC_ChipCurrentGain1.SetCurrentGain(redGain, greenGain, blueGain);
        }

        /// <summary>
        /// 高级/一般模式切换
        /// </summary>
        private void EnabledControl(bool enable,bool isInital)
        {
            // Passing true shows the expert grid and false shows the ordinary controls. The button
            // text is set to the mode a further click would switch to. Values are transferred only
            // after a click. They are then refreshed from _extendProperty, so the view being
            // entered shows the state the view being left produced.
            string sMode = string.Empty;
            if (enable)
            {
                if (!CustomTransform.GetLanguageString("OrdinaryMode", this.LanguageTable, out sMode))
                {
                    sMode = "普通模式";
                }
                this.crystalButton_Advance.Text = sMode;

                // Being on top at the same location, the visible expert panel covers panel_Normal.
                panel_Expert.Visible = true;
                if (_isClick)
                {
                    // Ordinary-to-expert: the control values go into the property and the cached
                    // fields are restored before the grid is refreshed from it.
                    GetParamFromOrdinary();
                    ResetParamToExtendProp();
                    _isClick = false;
                }

                // Only rewrites cell values, so it depends on the rows InitRegistorList created.
                UpdateRegUIControl();
            }
            else
            {
                if (!CustomTransform.GetLanguageString("AdvancedMode", this.LanguageTable, out sMode))
                {
                    sMode = "高级模式";
                }
                panel_Expert.Visible = false;
                this.crystalButton_Advance.Text = sMode;

                if (_isClick)
                {
                    // Expert-to-ordinary: the grid is parsed into the register arrays before the
                    // controls are refreshed from the property.
                    GetParamFromAdvaced(_extendProperty);
                    _isClick = false;
                }

                UpdateOrdinaryUI();
            }

            // Written last, so during the transfer above IsAdvancedMode still names the view being
            // left.
            _extendProperty.IsAdvancedMode = enable; // 切换普通/高级模式
        }

        /// <summary>
        /// 恢复默认值后重设参数属性
        /// </summary>
        private void ResetParamToExtendProp()
        {
            // Restores what default resets and view reads should not change: the scan count and
            // the three cached fields. It does nothing when either object is missing.
            if (_scanBdProp == null || _extendProperty == null)
            {
                return;
            }
            // ScanType is cast to byte, so only its low 8 bits are kept.
            _extendProperty.ScanCount = (byte)_scanBdProp.StandardLedModuleProp.ScanType;
            _extendProperty.PartNumRef = _partNumRef;
            _extendProperty.GrayScaleEnhancementEn = _grayScaleEnhancementEn;
            _extendProperty.GrayCutting64Sections = _grayCutting64Sections;
        }

        /// <summary>
        /// 初始化芯片电流
        /// </summary>
        private void InitialCurrentGain()
        {
            if (_extendProperty == null)
            {
                return;
            }
            // Gives the gain control the step information before SetCurrentGain passes the values.
            uC_ChipCurrentGain1.GainStepInfo = _extendProperty.CurrentGainStepInfo;
            SetCurrentGain();
        }

        #region 获取参数
        /// <summary>
        /// 从寄存器参数中读取参数
        /// </summary>
        private void GetParamFromAdvaced(ChipCX5721RGBExtendProperty extendProperty)
        {
            // Parses every grid row back into the three register arrays, using hex, so "00A5"
            // becomes 165. It loops over the grid's RowCount rather than REG_LENGTH. Each channel
            // cell must hold valid hex, which CellEndEdit enforces by resetting bad input to
            // "0000".
            if (dataGridView_RegistorList == null || extendProperty == null)
            {
                return;
            }

            for (int i = 0; i < dataGridView_RegistorList.RowCount; i++)
            {
                DataGridViewRow dgvRow = dataGridView_RegistorList.Rows[i];
                extendProperty.RedProperty.RegisterArray[i] = Convert.ToUInt16(dgvRow.Cells[1].Value.ToString(), 16);
                extendProperty.GreenProperty.RegisterArray[i] = Convert.ToUInt16(dgvRow.Cells[2].Value.ToString(), 16);
                extendProperty.BlueProperty.RegisterArray[i] = Convert.ToUInt16(dgvRow.Cells[3].Value.ToString(), 16);
            }
        }

        /// <summary>
        /// 寄存器更改
        /// </summary>
        private void UpdateRegUIControl()
        {
            // Refreshes the channel cells from the register arrays for rows 0 to REG_LENGTH - 1,
            // and leaves the number column alone.
            if (_extendProperty == null)
            {
                return;
            }

            for (int i = 0; i < _extendProperty.REG_LENGTH; i++)
            {
                dataGridView_RegistorList.Rows[i].Cells[1].Value = _extendProperty.RedProperty.RegisterArray[i].ToString("X4");
                dataGridView_RegistorList.Rows[i].Cells[2].Value = _extendProperty.GreenProperty.RegisterArray[i].ToString("X4");
                dataGridView_RegistorList.Rows[i].Cells[3].Value = _extendProperty.BlueProperty.RegisterArray[i].ToString("X4");
            }
        }

        /// <summary>
        /// 从界面上参数读取
        /// </summary>
        private void GetParamFromOrdinary()
        {
            // Copies every ordinary control into the working property. The decimal-to-byte casts
            // stay in range because each numeric box's designer maximum is at most 15.
            if (_extendProperty == null)
            {
                _extendProperty = new ChipCX5721RGBExtendProperty();
            }

            _extendProperty.RedProperty.ShadowEliminationLevel = (byte)numericUpDown_RShadowEliminationLevel.Value;
            _extendProperty.GreenProperty.ShadowEliminationLevel = (byte)numericUpDown_GShadowEliminationLevel.Value;
            _extendProperty.BlueProperty.ShadowEliminationLevel = (byte)numericUpDown_BShadowEliminationLevel.Value;

            _extendProperty.RedProperty.ExtinctionEnhancementEn = checkBox_RShadowEhancedModeEn.Checked;
            _extendProperty.GreenProperty.ExtinctionEnhancementEn = checkBox_GShadowEhancedModeEn.Checked;
            _extendProperty.BlueProperty.ExtinctionEnhancementEn = checkBox_BShadowEhancedModeEn.Checked;

            _extendProperty.RedProperty.DarkBlockCouplingEn = checkBox_rDarkBlockEn.Checked;
            _extendProperty.GreenProperty.DarkBlockCouplingEn = checkBox_gDarkBlockEn.Checked;
            _extendProperty.BlueProperty.DarkBlockCouplingEn = checkBox_bDarkBlockEn.Checked;

            _extendProperty.RedProperty.DarkBlockCouplingLevel = (byte)numericUpDown_RDarkBlockGrade.Value;
            _extendProperty.GreenProperty.DarkBlockCouplingLevel = (byte)numericUpDown_GDarkBlockGrade.Value;
            _extendProperty.BlueProperty.DarkBlockCouplingLevel = (byte)numericUpDown_BDarkBlockGrade.Value;

            _extendProperty.RedProperty.LevelOfPreDecoupling = (byte)numericUpDown_RPreSolutionGrade.Value;
            _extendProperty.GreenProperty.LevelOfPreDecoupling = (byte)numericUpDown_GPreSolutionGrade.Value;
            _extendProperty.BlueProperty.LevelOfPreDecoupling = (byte)numericUpDown_BPreSolutionGrade.Value;

            _extendProperty.RedProperty.BrightBlockCouplingEn = checkBox_rLightBlockEn.Checked;
            _extendProperty.GreenProperty.BrightBlockCouplingEn = checkBox_gLightBlockEn.Checked;
            _extendProperty.BlueProperty.BrightBlockCouplingEn = checkBox_bLightBlockEn.Checked;

            _extendProperty.RedProperty.BrightBlockCouplingLevel = (byte)numericUpDown_rLightBlockGrade.Value;
            _extendProperty.GreenProperty.BrightBlockCouplingLevel = (byte)numericUpDown_gLightBlockGrade.Value;
            _extendProperty.BlueProperty.BrightBlockCouplingLevel = (byte)numericUpDown_bLightBlockGrade.Value;

            
            // The decoupling-intensity boxes have a designer minimum of 1, so this field receives
            // 1 to 3, while the other levels can be 0.
            _extendProperty.RedProperty.IntensityOfDecoupling = (byte)numericUpDown_RIntensityOfDecoupling.Value;
            _extendProperty.GreenProperty.IntensityOfDecoupling = (byte)numericUpDown_GIntensityOfDecoupling.Value;
            _extendProperty.BlueProperty.IntensityOfDecoupling = (byte)numericUpDown_BIntensityOfDecoupling.Value;

            _extendProperty.RedProperty.CompensationMode = (byte)numericUpDown_RCompensationMode.Value;
            _extendProperty.GreenProperty.CompensationMode = (byte)numericUpDown_GCompensationMode.Value;
            _extendProperty.BlueProperty.CompensationMode = (byte)numericUpDown_BCompensationMode.Value;

            _extendProperty.RedProperty.CompensationLevel = (byte)numericUpDown_RcompensationLevel.Value;
            _extendProperty.GreenProperty.CompensationLevel = (byte)numericUpDown_GcompensationLevel.Value;
            _extendProperty.BlueProperty.CompensationLevel = (byte)numericUpDown_BcompensationLevel.Value;

            // Gradient optimisation and the low-gray level are single settings rather than
            // per-channel ones.
            _extendProperty.GradientOptimizationSwitchEn = checkBox_OptimizationGradient.Checked;

            _extendProperty.LowGrayHighRef = (byte)numericUpDown_LowGrayHighRef.Value;

            _extendProperty.RedProperty.DynamicEnergySaving = checkBox_RDynEnergySaving.Checked;
            _extendProperty.GreenProperty.DynamicEnergySaving = checkBox_GDynEnergySaving.Checked;
            _extendProperty.BlueProperty.DynamicEnergySaving = checkBox_BDynEnergySaving.Checked;

            _extendProperty.RedProperty.BlackScreenEnergySaving = checkBox_RBlackEnergySaving.Checked;
            _extendProperty.GreenProperty.BlackScreenEnergySaving = checkBox_GBlackEnergySaving.Checked;
            _extendProperty.BlueProperty.BlackScreenEnergySaving = checkBox_BBlackEnergySaving.Checked;

            _extendProperty.RedProperty.BestEnergySaving = checkBox_RBestEnergySave.Checked;
            _extendProperty.GreenProperty.BestEnergySaving = checkBox_GBestEnergySave.Checked;
            _extendProperty.BlueProperty.BestEnergySaving = checkBox_BBestEnergySave.Checked;

            int red = 0, green = 0, blue = 0;
            // Gains come back from the gain control as plain integers.
            this.uC_ChipCurrentGain1.GetCurrentGain(out red, out green, out blue);
            _extendProperty.RedGain = red;
            _extendProperty.GreenGain = green;
            _extendProperty.BlueGain = blue;

            // The bad-pixel fields are part of the same read, so the Send path also carries them.
            GetParamFromBadUI();
        }

        /// <summary>
        /// 从界面参数转成界面数值
        /// </summary>
        private void UpdateOrdinaryUI()
        {
            // Mirror of GetParamFromOrdinary: it pushes each property field into its control, with
            // numeric values going through SetNumericUpDownControlValue.
            if (_extendProperty == null)
            {
                return;
            }

            SetNumericUpDownControlValue(numericUpDown_RShadowEliminationLevel, _extendProperty.RedProperty.ShadowEliminationLevel);
            SetNumericUpDownControlValue(numericUpDown_GShadowEliminationLevel, _extendProperty.GreenProperty.ShadowEliminationLevel);
            SetNumericUpDownControlValue(numericUpDown_BShadowEliminationLevel, _extendProperty.BlueProperty.ShadowEliminationLevel);

            checkBox_RShadowEhancedModeEn.Checked = _extendProperty.RedProperty.ExtinctionEnhancementEn;
            checkBox_GShadowEhancedModeEn.Checked = _extendProperty.GreenProperty.ExtinctionEnhancementEn;
            checkBox_BShadowEhancedModeEn.Checked = _extendProperty.BlueProperty.ExtinctionEnhancementEn;

            checkBox_rDarkBlockEn.Checked = _extendProperty.RedProperty.DarkBlockCouplingEn;
            checkBox_gDarkBlockEn.Checked = _extendProperty.GreenProperty.DarkBlockCouplingEn;
            checkBox_bDarkBlockEn.Checked = _extendProperty.BlueProperty.DarkBlockCouplingEn;

            SetNumericUpDownControlValue(numericUpDown_RDarkBlockGrade, _extendProperty.RedProperty.DarkBlockCouplingLevel);
            SetNumericUpDownControlValue(numericUpDown_GDarkBlockGrade, _extendProperty.GreenProperty.DarkBlockCouplingLevel);
            SetNumericUpDownControlValue(numericUpDown_BDarkBlockGrade, _extendProperty.BlueProperty.DarkBlockCouplingLevel);

            SetNumericUpDownControlValue(numericUpDown_RPreSolutionGrade, _extendProperty.RedProperty.LevelOfPreDecoupling);
            SetNumericUpDownControlValue(numericUpDown_GPreSolutionGrade, _extendProperty.GreenProperty.LevelOfPreDecoupling);
            SetNumericUpDownControlValue(numericUpDown_BPreSolutionGrade, _extendProperty.BlueProperty.LevelOfPreDecoupling);

            checkBox_rLightBlockEn.Checked = _extendProperty.RedProperty.BrightBlockCouplingEn;
            checkBox_gLightBlockEn.Checked = _extendProperty.GreenProperty.BrightBlockCouplingEn;
            checkBox_bLightBlockEn.Checked = _extendProperty.BlueProperty.BrightBlockCouplingEn;

            SetNumericUpDownControlValue(numericUpDown_rLightBlockGrade, _extendProperty.RedProperty.BrightBlockCouplingLevel);
            SetNumericUpDownControlValue(numericUpDown_gLightBlockGrade, _extendProperty.GreenProperty.BrightBlockCouplingLevel);
            SetNumericUpDownControlValue(numericUpDown_bLightBlockGrade, _extendProperty.BlueProperty.BrightBlockCouplingLevel);


            SetNumericUpDownControlValue(numericUpDown_RIntensityOfDecoupling, _extendProperty.RedProperty.IntensityOfDecoupling);
            SetNumericUpDownControlValue(numericUpDown_GIntensityOfDecoupling, _extendProperty.GreenProperty.IntensityOfDecoupling);
            SetNumericUpDownControlValue(numericUpDown_BIntensityOfDecoupling, _extendProperty.BlueProperty.IntensityOfDecoupling);

            SetNumericUpDownControlValue(numericUpDown_RCompensationMode, _extendProperty.RedProperty.CompensationMode);
            SetNumericUpDownControlValue(numericUpDown_GCompensationMode, _extendProperty.GreenProperty.CompensationMode);
            SetNumericUpDownControlValue(numericUpDown_BCompensationMode, _extendProperty.BlueProperty.CompensationMode);

            SetNumericUpDownControlValue(numericUpDown_RcompensationLevel, _extendProperty.RedProperty.CompensationLevel);
            SetNumericUpDownControlValue(numericUpDown_GcompensationLevel, _extendProperty.GreenProperty.CompensationLevel);
            SetNumericUpDownControlValue(numericUpDown_BcompensationLevel, _extendProperty.BlueProperty.CompensationLevel);

            checkBox_OptimizationGradient.Checked = _extendProperty.GradientOptimizationSwitchEn;

            SetNumericUpDownControlValue(numericUpDown_LowGrayHighRef, _extendProperty.LowGrayHighRef);

            checkBox_RDynEnergySaving.Checked = _extendProperty.RedProperty.DynamicEnergySaving;
            checkBox_GDynEnergySaving.Checked = _extendProperty.GreenProperty.DynamicEnergySaving;
            checkBox_BDynEnergySaving.Checked = _extendProperty.BlueProperty.DynamicEnergySaving;

            checkBox_RBlackEnergySaving.Checked = _extendProperty.RedProperty.BlackScreenEnergySaving;
            checkBox_GBlackEnergySaving.Checked = _extendProperty.GreenProperty.BlackScreenEnergySaving;
            checkBox_BBlackEnergySaving.Checked = _extendProperty.BlueProperty.BlackScreenEnergySaving;

            checkBox_RBestEnergySave.Checked = _extendProperty.RedProperty.BestEnergySaving;
            checkBox_GBestEnergySave.Checked = _extendProperty.GreenProperty.BestEnergySaving;
            checkBox_BBestEnergySave.Checked = _extendProperty.BlueProperty.BestEnergySaving;


            // The gains and the bad-pixel controls are refreshed last, through their own helpers.
            SetCurrentGain();  

            UpdateBadUI();
        }

        /// <summary>
        /// The two radio buttons share panel_Normal, so at most one is checked. OpenOrShortMode
        /// records whether the short test is selected. The enable flags follow the radios only
        /// while the bad-pixel box is checked; otherwise both are cleared.
        /// </summary>
        private void GetParamFromBadUI()
        {
            _extendProperty.OpenOrShortMode = ShortTestMode.Checked;
            _extendProperty.OpenGrade = (byte)numericUpDown_OpenGrade.Value;
            _extendProperty.ShortGrade = (byte)numericUpDown_ShortGrade.Value;
            if (checkBox_SetConfig.Checked)
            {
                _extendProperty.EnableShortMode = ShortTestMode.Checked;
                _extendProperty.EnableOpenMode = label_OpenTest.Checked;
            }
            else
            {
                _extendProperty.EnableShortMode = false;
                _extendProperty.EnableOpenMode = false;
            }
        }

        /// <summary>
        /// Fills the bad-pixel controls from the stored state. BadPointEn equal to 5 means enabled,
        /// the same value the check box handler writes.
        /// </summary>
        private void UpdateBadUI()
        {
          
            // Raised around the Checked assignment so that checkBox_SetConfig_CheckedChanged only
            // updates the button and sends nothing. The finally clears the flag even if the
            // assignment throws.
            _isUpdatingBadUI = true;
            try
            {
                // Reading ScanBdProp here goes through its getter, which also copies
                // _extendProperty into the stored chip property.
                checkBox_SetConfig.Checked = ScanBdProp.BadPointEn==5;
            }
            finally
            {
                _isUpdatingBadUI = false;
            }
            // Exactly one radio ends up checked, so after this the open/short choice always
            // matches OpenOrShortMode.
            ShortTestMode.Checked=_extendProperty.OpenOrShortMode;
            label_OpenTest.Checked = !_extendProperty.OpenOrShortMode;
            SetNumericUpDownControlValue(numericUpDown_OpenGrade, _extendProperty.OpenGrade);
            SetNumericUpDownControlValue(numericUpDown_ShortGrade, _extendProperty.ShortGrade);
        }
        #endregion

        #region 伽马选择
        /// <summary>
        /// 初始化伽马值按钮
        /// </summary>
        private void InitialGammaPopButton()
        {
            // Finds which gamma file, if any, the stored red table matches, testing A to F in
            // order. The first match is shown pressed and its data is copied into _gammaTable.
            // With no match, the red table itself is copied, with the length of the last file
            // read, and no button is pressed. Only the red channel is compared, and nothing
            // happens without _scanBdProp.
            if (_scanBdProp != null)
            {
                byte[] fileGamaTable = GetFileGammaTable(GAMMANAMEA);
                if (GammaTableInfo.CompareGetSelectedType(_scanBdProp.RedGammaTable, fileGamaTable))
                {
                    AllowSenderSingleRidge(this.popButton_GammaA);
                    Array.Copy(fileGamaTable, _gammaTable, fileGamaTable.Length);
                }
                else
                {
                    fileGamaTable = GetFileGammaTable(GAMMANAMEB);
                    if (GammaTableInfo.CompareGetSelectedType(_scanBdProp.RedGammaTable, fileGamaTable))
                    {
                        AllowSenderSingleRidge(this.popButton_GammaB);
                        Array.Copy(fileGamaTable, _gammaTable, fileGamaTable.Length);
                    }
                    else
                    {
                        fileGamaTable = GetFileGammaTable(GAMMANAMEC);
                        if (GammaTableInfo.CompareGetSelectedType(_scanBdProp.RedGammaTable, fileGamaTable))
                        {
                            AllowSenderSingleRidge(this.popButton_GammaC);
                            Array.Copy(fileGamaTable, _gammaTable, fileGamaTable.Length);
                        }
                        else
                        {
                            fileGamaTable = GetFileGammaTable(GAMMANAMED);
                            if (GammaTableInfo.CompareGetSelectedType(_scanBdProp.RedGammaTable, fileGamaTable))
                            {
                                AllowSenderSingleRidge(this.popButton_GammaD);
                                Array.Copy(fileGamaTable, _gammaTable, fileGamaTable.Length);
                            }
                            else
                            {
                                fileGamaTable = GetFileGammaTable(GAMMANAMEE);
                                if (GammaTableInfo.CompareGetSelectedType(_scanBdProp.RedGammaTable, fileGamaTable))
                                {
                                    AllowSenderSingleRidge(this.popButton_GammaE);
                                    Array.Copy(fileGamaTable, _gammaTable, fileGamaTable.Length);
                                }
                                else
                                {
                                    fileGamaTable = GetFileGammaTable(GAMMANAMEF);
                                    if (GammaTableInfo.CompareGetSelectedType(_scanBdProp.RedGammaTable, fileGamaTable))
                                    {
                                        AllowSenderSingleRidge(this.popButton_GammaF);
                                        Array.Copy(fileGamaTable, _gammaTable, fileGamaTable.Length);
                                    }
                                    else
                                    {
                                        Array.Copy(_scanBdProp.RedGammaTable, _gammaTable, fileGamaTable.Length);
                                        AllowSenderSingleRidge(null);
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 读取文件伽马值
        /// </summary>
        private byte[] GetFileGammaTable(string name)
        {
            // Loads one gamma file from the common data folder and converts its integer table to
            // bytes through GammaTableInfo.
            string filePath = ConstValue.COMMONDATA_PATH + name;
            int[] intGammaTable = GammaTableInfo.LoadGammaTableForFile(filePath);
            byte[] gammaTable = GammaTableInfo.GetGammaTableValue(intGammaTable);
            return gammaTable;
        }

        /// <summary>
        /// 点击伽马A文件
        /// </summary>
        private void popButton_AType_Click(object sender, EventArgs e)
        {
            // Each gamma button repeats the same steps. It loads its file, replaces _gammaTable,
            // marks itself pressed, sets GammaValue to 255 and pushes the table into all three
            // channels. _scanBdProp must be set.
            string filePath = ConstValue.COMMONDATA_PATH + GAMMANAMEA;
            int[] intGammaTable = GammaTableInfo.LoadGammaTableForFile(filePath);
            _gammaTable = GammaTableInfo.GetGammaTableValue(intGammaTable);
            AllowSenderSingleRidge(this.popButton_GammaA);
            _scanBdProp.GammaValue = 255;
            ChangeGammaValue();
        }

        /// <summary>
        /// 点击伽马B
        /// </summary>
        private void popButton_BType_Click(object sender, EventArgs e)
        {
            // Same steps as the A button, using the B file.
            string filePath = ConstValue.COMMONDATA_PATH + GAMMANAMEB;
            int[] intGammaTable = GammaTableInfo.LoadGammaTableForFile(filePath);
            _gammaTable = GammaTableInfo.GetGammaTableValue(intGammaTable);
            AllowSenderSingleRidge(this.popButton_GammaB);
            _scanBdProp.GammaValue = 255;
            ChangeGammaValue();
        }

        /// <summary>
        /// 点击伽马C
        /// </summary>
        private void popButton_CType_Click(object sender, EventArgs e)
        {
            // Same steps, using the C file.
            string filePath = ConstValue.COMMONDATA_PATH + GAMMANAMEC;
            int[] intGammaTable = GammaTableInfo.LoadGammaTableForFile(filePath);
            _gammaTable = GammaTableInfo.GetGammaTableValue(intGammaTable);
            AllowSenderSingleRidge(this.popButton_GammaC);
            _scanBdProp.GammaValue = 255;
            ChangeGammaValue();
        }

        /// <summary>
        /// 点击伽马D
        /// </summary>
        private void popButton_DType_Click(object sender, EventArgs e)
        {
            // Same steps, using the D file.
            string filePath = ConstValue.COMMONDATA_PATH + GAMMANAMED;
            int[] intGammaTable = GammaTableInfo.LoadGammaTableForFile(filePath);
            _gammaTable = GammaTableInfo.GetGammaTableValue(intGammaTable);
            AllowSenderSingleRidge(this.popButton_GammaD);
            _scanBdProp.GammaValue = 255;
            ChangeGammaValue();
        }

        /// <summary>
        /// 单选伽马值
        /// </summary>
        private void AllowSenderSingleRidge(Nova.Control.Button.PopButton popButton)
        {
            // Gives the six buttons radio-like behaviour. All are reset to Sunken first, so
            // exactly one is Pressed afterwards, or none when null is passed.
            popButton_GammaA.ButtonBorderStyle = Nova.Control.Button.ButtonBorderStyleType.Sunken;
            popButton_GammaB.ButtonBorderStyle = Nova.Control.Button.ButtonBorderStyleType.Sunken;
            popButton_GammaC.ButtonBorderStyle = Nova.Control.Button.ButtonBorderStyleType.Sunken;
            popButton_GammaD.ButtonBorderStyle = Nova.Control.Button.ButtonBorderStyleType.Sunken;
            popButton_GammaE.ButtonBorderStyle = Nova.Control.Button.ButtonBorderStyleType.Sunken;
            popButton_GammaF.ButtonBorderStyle = Nova.Control.Button.ButtonBorderStyleType.Sunken;
            if (popButton != null)
            {
                popButton.ButtonBorderStyle = Nova.Control.Button.ButtonBorderStyleType.Pressed;
            }
        }

        /// <summary>
        ///点击伽马E
        /// </summary>
        private void popButton_GammaE_Click(object sender, EventArgs e)
        {
            // Same steps as the A button, using the E file.
            string filePath = ConstValue.COMMONDATA_PATH + GAMMANAMEE;
            int[] intGammaTable = GammaTableInfo.LoadGammaTableForFile(filePath);
            _gammaTable = GammaTableInfo.GetGammaTableValue(intGammaTable);
            AllowSenderSingleRidge(this.popButton_GammaE);
            _scanBdProp.GammaValue = 255;
            ChangeGammaValue();
        }

        /// <summary>
        /// 点击伽马F
        /// </summary>
        private void popButton_GammaF_Click(object sender, EventArgs e)
        {
            // Same steps, using the F file.
            string filePath = ConstValue.COMMONDATA_PATH + GAMMANAMEF;
            int[] intGammaTable = GammaTableInfo.LoadGammaTableForFile(filePath);
            _gammaTable = GammaTableInfo.GetGammaTableValue(intGammaTable);
            AllowSenderSingleRidge(this.popButton_GammaF);
            _scanBdProp.GammaValue = 255;
            ChangeGammaValue();
        }

        /// <summary>
        /// 更新屏体参数伽马值
        /// </summary>
        private void ChangeGammaValue()
        {
            // Copies the one working table into the red, green and blue tables, so all three
            // channels end up identical. A channel array is replaced only when it is null or
            // shorter. A longer one keeps its tail: with an existing 1024-byte table and a
            // 512-byte working table, bytes 512 to 1023 are untouched.
            if (_scanBdProp != null)
            {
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
        #endregion

        #region 发送命令
        /// <summary>
        /// 发送专家参数
        /// </summary>
        private void SendExtendData()
        {
            // SaveDataParam runs first, so the bytes sent reflect the current view and _scanBdProp
            // receives the same state.
            SaveDataParam();

            byte[] dgBufData = _extendProperty.GetSpecialGroupBytes();
            string sendText="";
            // If the register send fails, the gamma tables are not sent and only the error box
            // appears.
            if (!SendSynchronizeCmdToScaner((UInt32)ProtocolEnum.CallBackCmdHex.ChipSpecialGroup, dgBufData))
            {
                if (!CustomTransform.GetLanguageString("SendExtendDataFault", this.LanguageTable, out sendText))
                {
                    sendText = "发送失败！";
                }
                CustomMessageBox.ShowCustomMessageBox(this.ParentForm, sendText,"",
                    MessageBoxButtons.OK, MessageBoxIconType.Error);
            }
            else
            {
                // gamma
                SaveGammaTableToFile(_gammaTable, ConstValue.TEMP_GAMMA_FILE);
                SaveGammaTableToFile(_gammaTable, ConstValue.TEMP_GREEN_GAMMA_FILE);
                SaveGammaTableToFile(_gammaTable, ConstValue.TEMP_BLUE_GAMMA_FILE);
                // The sender, port and scan-board broadcast addresses direct each write to all of
                // them. Each request is handed to ServerProxy with CompleteRequestDealing as its
                // completion callback.
                PackageRequestWriteFile req = TGProtocolParser.SetRedGammaTable(this.SelectedPortName,
                                                               SystemAddress.SENDER_BROADCAST_ADDRESS,
                                                               SystemAddress.PORT_BROADCAST_ADDRESS,
                                                               SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                                                               CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                                                               "SetGammaTable",
                                                               false,
                                                               ConstValue.TEMP_GAMMA_FILE,
                                                               0,
                                                               null,
                                                               CompleteRequestDealing);
                this.ServerProxy.SendRequestWriteFile(req);

                req = TGProtocolParser.SetGreenGammaTable(this.SelectedPortName,
                                                               SystemAddress.SENDER_BROADCAST_ADDRESS,
                                                               SystemAddress.PORT_BROADCAST_ADDRESS,
                                                               SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                                                               CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                                                               "SetGreenGammaTable",
                                                               false,
                                                               ConstValue.TEMP_GREEN_GAMMA_FILE,
                                                               0,
                                                               null,
                                                               CompleteRequestDealing);
                this.ServerProxy.SendRequestWriteFile(req);

                req = TGProtocolParser.SetBlueGammaTable(this.SelectedPortName,
                                                               SystemAddress.SENDER_BROADCAST_ADDRESS,
                                                               SystemAddress.PORT_BROADCAST_ADDRESS,
                                                               SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                                                               CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                                                               "SetBlueGammaTable",
                                                               false,
                                                               ConstValue.TEMP_BLUE_GAMMA_FILE,
                                                               0,
                                                               null,
                                                               CompleteRequestDealing);
                this.ServerProxy.SendRequestWriteFile(req);

                // The success box is shown once the three write requests have been handed to
                // ServerProxy. Their outcome is reported to CompleteRequestDealing.
                if (!CustomTransform.GetLanguageString("SendExtendDataSuccessd", this.LanguageTable, out sendText))
                {
                    sendText = "发送成功！";
                }

                CustomMessageBox.ShowCustomMessageBox(this.ParentForm, sendText,"",
                    MessageBoxButtons.OK, MessageBoxIconType.Information);
            }

        }

        /// <summary>
        /// 去除坏点
        /// </summary>
        private void checkBox_SetConfig_CheckedChanged(object sender, EventArgs e)
        {
            // CheckedChanged also fires when UpdateBadUI sets Checked in code and the value
            // changes. In that case only the button state is updated and nothing is sent.
            this.crystalButton_SetConfig.Enabled = checkBox_SetConfig.Checked;
            // Code-driven changes from UpdateBadUI stop here, after the button state has been
            // mirrored.
            if (_isUpdatingBadUI)
            {
                return;
            }
            string sendText = "";
            // 5 turns the feature on and 4 turns it off. UpdateBadUI checks for the same 5.
            byte rMD = (checkBox_SetConfig.Checked ?((byte) 5): ((byte)4));
           
            // Stored through the ScanBdProp getter before sending, so BadPointEn keeps the new
            // value even when the command below fails.
            ScanBdProp.BadPointEn = rMD;
            if (SendSynchronizeCmdToScaner((UInt32)ProtocolEnum.CallBackCmdHex.SetBadPointEn, new byte[] { rMD }))
            {
               
                // A success message is shown only when the feature was turned off. Turning it on
                // succeeds silently, and the action button is now enabled.
                if (checkBox_SetConfig.Checked == false)
                {
                    if (!CustomTransform.GetLanguageString("SetFunSuccessed", this.LanguageTable, out sendText))
                    {
                        sendText = "取消去除坏点功能成功！";
                    }
                    CustomMessageBox.ShowCustomMessageBox(this.ParentForm, sendText, "",
                        MessageBoxButtons.OK, MessageBoxIconType.Information);
                }
            }
            else
            {
                if (!CustomTransform.GetLanguageString("SendExtendDataFault", this.LanguageTable, out  sendText))
                {
                    sendText = "发送失败！";
                }
                CustomMessageBox.ShowCustomMessageBox(this.ParentForm, sendText, "",
                    MessageBoxButtons.OK, MessageBoxIconType.Error);
                
            }
            
        }

     

        /// <summary>
        /// 坏点检测信号发送
        /// </summary>
        private void crystalButton_SetConfig_Click(object sender, EventArgs e)
        {
            // Disabled while the sequence runs. With the box unchecked it stays disabled, which
            // matches CheckedChanged disabling it whenever the box is off.
            this.crystalButton_SetConfig.Enabled = false;
            if (checkBox_SetConfig.Checked)
            {
                String sendText = "";
                // Reads the bad-pixel radios and grades into _extendProperty first, so the group
                // bytes built next include them.
                GetParamFromBadUI();
                byte[] dgBufData = _extendProperty.GetGroupBytes(0x02);
                byte[] dgBufRegister = new byte[40];
                // The register bytes come from GetSpecialGroupBytes, the same source the Send
                // button uses. Indices up to 37 must exist in what it returns.
                dgBufRegister = _extendProperty.GetSpecialGroupBytes();
                byte[] dgBufEnable = _extendProperty.GetGroupBytes(0x04);
                // Each listed byte gets one bit field rewritten by ByteOperation.SetBitsValue,
                // with the mask, position and value arguments shown, before the buffers are sent.
                dgBufRegister[16] = ByteOperation.SetBitsValue(dgBufRegister[16], 0x01, 0, 0);
                dgBufRegister[18] = ByteOperation.SetBitsValue(dgBufRegister[18], 0x01, 0, 0);
                dgBufRegister[20] = ByteOperation.SetBitsValue(dgBufRegister[20], 0x01, 0, 0);
                dgBufRegister[33] = ByteOperation.SetBitsValue(dgBufRegister[33], 0x07, 6, 1);
                dgBufRegister[35] = ByteOperation.SetBitsValue(dgBufRegister[35], 0x07, 6, 1);
                dgBufRegister[37] = ByteOperation.SetBitsValue(dgBufRegister[37], 0x07, 6, 1);
                dgBufEnable[1] = ByteOperation.SetBitsValue(dgBufEnable[1], 0x07, 6, 0);
                dgBufEnable[3] = ByteOperation.SetBitsValue(dgBufEnable[3], 0x07, 6, 0);
                dgBufEnable[5] = ByteOperation.SetBitsValue(dgBufEnable[5], 0x07, 6, 0);

                // Fixed six-byte payload for the PointTestConfig command, sent unchanged on every
                // run.
                byte[] dgTestControl = new byte[] { 0x04,0x08,0x10,0x0A,0x0c,0x0c};
                // The four setup commands are sent in this order, and their results are not
                // checked. Only the final SetBadPoint result decides the message.
                SendSynchronizeCmdToScaner((UInt32)ProtocolEnum.CallBackCmdHex.ChipGroup, dgBufData);
                SendSynchronizeCmdToScaner(0x1B000300u, dgBufRegister); 
                SendSynchronizeCmdToScaner((UInt32)ProtocolEnum.CallBackCmdHex.ChipDisplayEnableGroup, dgBufEnable); 
                SendSynchronizeCmdToScaner((UInt32)ProtocolEnum.CallBackCmdHex.PointTestConfig, dgTestControl); 
                // Waits through CustomTransform.Delay(200, 5) after the setup commands and before
                // the trigger command.
                CustomTransform.Delay(200, 5);  
                // The trigger payload is the single byte 0x02. The button is re-enabled on both
                // outcomes.
                if (SendSynchronizeCmdToScaner((UInt32)ProtocolEnum.CallBackCmdHex.SetBadPoint, new byte[] { 0x02 }))
                {
                    if (!CustomTransform.GetLanguageString("SetDataSuccessd", this.LanguageTable, out  sendText))
                    {
                        sendText = "去除成功！";
                    }
                    CustomMessageBox.ShowCustomMessageBox(this.ParentForm, sendText, "",
                             MessageBoxButtons.OK, MessageBoxIconType.Information);
                    this.crystalButton_SetConfig.Enabled = true;
                }
                else
                {
                    if (!CustomTransform.GetLanguageString("SendExtendDataFault", this.LanguageTable, out  sendText))
                    {
                        sendText = "发送失败！";
                    }
                    CustomMessageBox.ShowCustomMessageBox(this.ParentForm, sendText, "",
                        MessageBoxButtons.OK, MessageBoxIconType.Error);
                    this.crystalButton_SetConfig.Enabled = true;
                }

            }
        }
        #endregion


    }
}
