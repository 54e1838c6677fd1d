/*
 * Provides the MBI5754B extension editor, with two views backed by one working
 * ChipMBI5754BRGBVExtendProperty. The normal view has per-channel numeric boxes and check boxes;
 * the expert view is a grid of raw 16-bit registers for the red, green and blue chips. The
 * ScanBdProp setter clones the incoming chip property and caches its red-channel timing fields.
 * SaveDataParam reads whichever view is active, writes the cached timing fields back onto all
 * three channels and copies the result into the scan board object. The mode button first pulls
 * values out of the view being left, so edits carry over when views switch. SendExtendData writes
 * the whole set, while the bad-point check box and button push register groups to broadcast
 * addresses through SendSynchronizeCmd, which blocks for up to five seconds per write.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Nova.IO.Port;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.UI.NewChip;
using Nova.Message.Common;
using Nova.Windows.Forms;
using System.ComponentModel.Composition;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// MBI5754扩展类
    /// </summary>
    [Export(typeof(UC_ChipExtendBase))]
    public partial class UC_MBI5754BExtend : UC_ChipExtendBase
    {

        #region 成员变量

        /// <summary>
        /// Timing and mode values cached from the red channel when ScanBdProp is set.
        /// ResetParamToExtendProp writes these same values onto all three channels, so they survive
        /// register defaults and edits made in either view.
        /// </summary>
        private bool _gclkMode;
        private int _gclkNumberAdd;
        private byte _m;
        private byte _g;
        private int _gradualTransitionOptimizationTime;
        private int _lineBlankingTime;
        private byte _refrashDouble;
        private bool _gclkDouble;
        private byte _grayDepth;
        private byte _tableLab;
        private int _scanType;
        /// <summary>
        /// Holds the GrayEhanced flag, cached and reapplied the same way as the fields above.
        /// </summary>
        private bool _grayChanged;

        /// <summary>
        /// Set only by the mode button so EnabledControl knows to copy values out of the view being
        /// left. EnabledControl clears it again, and the call from Load runs with it false, so
        /// nothing is read from the controls at load time.
        /// </summary>
        bool _isClick = false;
        /// <summary>
        /// Header texts for the four grid columns. Translate overwrites the entries in place, using
        /// each current text as its fallback.
        /// </summary>
        private string[] _strRegistor = new string[] { "寄存器编号", "红芯片", "绿芯片", "蓝芯片" };
        /// <summary>
        /// Working copy that both views edit. Each ScanBdProp set replaces it with a clone, and it
        /// reaches the scan board object only through CopyTo.
        /// </summary>
        ChipMBI5754BRGBVExtendProperty _extendProperty = new ChipMBI5754BRGBVExtendProperty();
        /// <summary>
        /// Scan board object handed in by the host. It stays null until the ScanBdProp setter runs,
        /// and SaveDataParam and the getter dereference it.
        /// </summary>
        ScanBoardProperty _scanBdProp = null;
        private DefaultGammaType _gammaType = DefaultGammaType.BrightWithoutBlur;
        #endregion


        #region 属性

        public override ScanBoardProperty ScanBdProp
        {
            // Reading has a side effect: the working copy is pushed into the scan board's chip
            // property before the object is returned. So any read, including the one in the
            // bad-point CheckedChanged handler, publishes pending edits.
            get
            {
                //获取高级模块数据
                _extendProperty.CopyTo(_scanBdProp.ChipPropey as ChipMBI5754BRGBVExtendProperty);
                return _scanBdProp;
            }
            set
            {
                // If the incoming chip property is not a ChipMBI5754BRGBVExtendProperty, the
                // as-cast yields null. The previous working copy and cached fields are then kept,
                // but the new scan board object is still stored below.
                ChipMBI5754BRGBVExtendProperty extendProperty = value.ChipPropey as ChipMBI5754BRGBVExtendProperty;
                if (extendProperty != null)
                {
                    // Cloned so that edits in this control leave the caller's object alone until
                    // SaveDataParam or the getter copies them back.
                    _extendProperty = (ChipMBI5754BRGBVExtendProperty)extendProperty.Clone();

                    // Only the red channel is read here. ResetParamToExtendProp later overwrites
                    // the green and blue values of these fields with the red ones.
                    _gclkMode = _extendProperty.RedProperty.GclkMode;
                    _gclkNumberAdd = _extendProperty.RedProperty.GclkNumberAdd;
                    _m = _extendProperty.RedProperty.M;
                    _g = _extendProperty.RedProperty.G;
                    _gradualTransitionOptimizationTime = _extendProperty.RedProperty.GradualTransitionOptimizationTime;
                    _lineBlankingTime = _extendProperty.RedProperty.LineBlankingTime;
                    _refrashDouble = _extendProperty.RedProperty.RefrashDouble;
                    _gclkDouble = _extendProperty.RedProperty.GclkDouble;
                    _grayDepth = _extendProperty.RedProperty.GrayDepth;
                    _tableLab = _extendProperty.RedProperty.TableLab;
                    _scanType = _extendProperty.RedProperty.ScanType;
                    _grayChanged = _extendProperty.RedProperty.GrayEhanced;
                }

                _scanBdProp = value;
            }
        }

        /// <summary>
        /// 获取或设置颜色校正类型
        /// </summary>
        public DefaultGammaType GammaType
        {
            get { return _gammaType; }
            set { _gammaType = value; }
        }
        #endregion

        /// <summary>
        /// The class is exported as UC_ChipExtendBase for MEF composition; the constructor builds
        /// the designer controls and then tags the instance with the MBI5754B chip type.
        /// </summary>
        public UC_MBI5754BExtend()
        {
            InitializeComponent();
            ChipType = ChipType.Chip_MBI5754B;
        }

        /// <summary>
        /// Commits the active view into the working copy and then into the scan board.
        /// IsAdvancedMode picks the source: grid cells when set, numeric boxes and check boxes
        /// otherwise. The cached timing fields are then reapplied, so neither view can change them.
        /// The final CopyTo needs _scanBdProp to be set.
        /// </summary>
        public override void SaveDataParam()
        {
            if (_extendProperty.IsAdvancedMode)
            {//获取高级模块数据
                GetParamFromAdvaced(_extendProperty);
            }
            else
            {//获取普通模式数据
                GetParamFromOrdinary();
            }

            ResetParamToExtendProp();

            _extendProperty.CopyTo(_scanBdProp.ChipPropey as ChipMBI5754BRGBVExtendProperty);
        }

        #region 控件响应

        private void UC_MBI5754BExtend_Load(object sender, EventArgs e)
        {
            // Order matters: headers are translated before InitRegistorList uses them for the
            // columns, and the grid rows must exist before EnabledControl may call
            // UpdateRegUIControl.
            Translate();//多语言
            InitRegistorList();
            InitialCurrentGain();
            // With _isClick still false, this only fills the view that matches the stored mode and
            // reads nothing from the controls.
            EnabledControl(_extendProperty.IsAdvancedMode, true);
            // In GCLK mode the dll boxes (range 0 to 63) take the place of the
            // LowAshColorCastCompensation boxes (range 0 to 15), which sit at the same positions,
            // and both gradient compensation rows are hidden. The other branch restores the
            // opposite layout.
            if (_extendProperty.RedProperty.GclkMode)
            {
                numericUpDown_LowAshColorCastCompensationR.Visible = false;
                numericUpDown_LowAshColorCastCompensationG.Visible = false;
                numericUpDown_LowAshColorCastCompensationB.Visible = false;
                numericUpDown_dllR.Visible = true;
                numericUpDown_dllG.Visible = true;
                numericUpDown_dllB.Visible = true;
                label_GradientCompensation.Visible = false;
                numericUpDown_GradientCompensation1R.Visible = false;
                numericUpDown_GradientCompensation1G.Visible = false;
                numericUpDown_GradientCompensation1B.Visible = false;
                label_GradientCompensationOne.Visible = false;
                numericUpDown_GradientCompensationR.Visible = false;
                numericUpDown_GradientCompensationG.Visible = false;
                numericUpDown_GradientCompensationB.Visible = false;
            }
            else
            {
                numericUpDown_LowAshColorCastCompensationR.Visible = true;
                numericUpDown_LowAshColorCastCompensationG.Visible = true;
                numericUpDown_LowAshColorCastCompensationB.Visible = true;
                numericUpDown_dllR.Visible = false;
                numericUpDown_dllG.Visible = false;
                numericUpDown_dllB.Visible = false;
                label_GradientCompensation.Visible = true;
                numericUpDown_GradientCompensation1R.Visible = true;
                numericUpDown_GradientCompensation1G.Visible = true;
                numericUpDown_GradientCompensation1B.Visible = true;
                label_GradientCompensationOne.Visible = true;
                numericUpDown_GradientCompensationR.Visible = true;
                numericUpDown_GradientCompensationG.Visible = true;
                numericUpDown_GradientCompensationB.Visible = true;
            }
            
            // The designer places the expert panel beside the normal one on a 1457-pixel-wide
            // control. Moving it onto the normal panel's location and cutting the width to 722
            // makes the two views overlap, so panel_Expert.Visible alone decides which view is
            // seen.
            this.panel_Expert.Location = this.panel_Normal.Location;
            this.Size = new Size(722, Size.Height);
        }

        /// <summary>
        /// 点击“高级模式”按钮响应
        /// </summary>
        private void crystalButton_Advance_Click(object sender, EventArgs e)
        {
            // EnabledControl receives the opposite of the current mode. IsAdvancedMode is only
            // updated at the end of EnabledControl, so each click toggles from the old value.
            _isClick = true;
            EnabledControl(!_extendProperty.IsAdvancedMode, false);
        }

        /// <summary>
        /// 恢复寄存器默认值按钮
        /// </summary>
        private void crystalButton_DefalutValue_Click(object sender, EventArgs e)
        {
            // Asks for confirmation first; anything but OK leaves registers and UI untouched.
            string content = GetLangControlText(LanguageTable, "MessageBoxContent", "恢复默认值?");
            DialogResult res = CustomMessageBox.ShowCustomMessageBox(ParentForm, content, "",
                                                                     MessageBoxButtons.OKCancel,
                                                                     MessageBoxIconType.Question);

            if (res == DialogResult.OK)
            {
                // Registers go back to chip defaults, then the cached timing fields are reapplied,
                // so a reset never changes GCLK mode, gray depth, scan type and the other cached
                // values. The visible panel decides which UI is refreshed, and IsAdvancedMode is
                // set to match it.
                _extendProperty.SetChipRegisterDefaultValue();
                ResetParamToExtendProp();
                if (panel_Expert.Visible)
                {
                    _extendProperty.IsAdvancedMode = true;
                    //更新高级模式UI
                    UpdateRegUIControl();
                }
                else
                {
                    _extendProperty.IsAdvancedMode = false;
                    //更新普通模式UI
                    UpdateOrdinaryUI();
                }
            }
        }


        /// <summary>
        /// 发送按钮
        /// </summary>
        private void crystalButton_Send_Click(object sender, EventArgs e)
        {
            // Sends the whole extension register set after saving the active view.
            SendExtendData();
        }

        /// <summary>
        /// dataGridView_RegistorList格式错误时
        /// </summary>
        private void dataGridView_RegistorList_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // Validates an edited register cell as hexadecimal text. Values that parse and fit are
            // left exactly as typed, not reformatted; for example "a" stays "a" and still parses
            // later as 0x000A.
            string content = string.Empty;
            int rowIndex = e.RowIndex;
            int columnIndex = e.ColumnIndex;

            // Falls back to built-in text when the language table has no InputDataFormatError
            // entry.
            if (!CustomTransform.GetLanguageString("InputDataFormatError", LanguageTable, out content))
            {
                content = "格式不正确！（请输入0x0000~0xFFFF之间四位十六进制数）";
            }

            try
            {
                // Convert.ToInt32 with base 16 accepts up to eight hex digits and an optional 0x
                // prefix, so the range test below is still needed. For example, "10000" gives
                // 65536 and "FFFFFFFF" gives -1, and both are rejected.
                int inputValue = Convert.ToInt32(dataGridView_RegistorList.Rows[rowIndex].Cells[columnIndex].Value.ToString(),
                    16);
                if (inputValue < 0 || inputValue > 65535)
                {
                    // An out-of-range value is replaced with 0000 before the error box is shown.
                    dataGridView_RegistorList.Rows[rowIndex].Cells[columnIndex].Value = 0.ToString("X4");
                    CustomMessageBox.ShowCustomMessageBox(ParentForm, content, "", MessageBoxButtons.OK,
                                                          MessageBoxIconType.Error);
                }
            }
            catch
            {
                // Any parse failure ends here with the same reset and message. This includes text
                // such as "XYZ" (FormatException) and a cleared cell whose Value is null. The
                // reset keeps every cell parsable for GetParamFromAdvaced.
                dataGridView_RegistorList.Rows[rowIndex].Cells[columnIndex].Value = 0.ToString("X4");
                CustomMessageBox.ShowCustomMessageBox(ParentForm, content, "", MessageBoxButtons.OK,
                                                          MessageBoxIconType.Error);
            }
        }

        #endregion

        #region 私有方法

        /// <summary>
        /// 多语言处理
        /// </summary>
        private void Translate()
        {
            // Each lookup uses the current Chinese text as its default, so a missing language
            // entry keeps the original header.
            _strRegistor[0] = GetLangControlText(LanguageTable, "RegisterID", _strRegistor[0]);
            _strRegistor[1] = GetLangControlText(LanguageTable, "RedChip", _strRegistor[1]);
            _strRegistor[2] = GetLangControlText(LanguageTable, "GreenChip", _strRegistor[2]);
            _strRegistor[3] = GetLangControlText(LanguageTable, "BlueChip", _strRegistor[3]);
        }

        /// <summary>
        /// 初始化高级模式下的寄存器列表
        /// </summary>
        private void InitRegistorList()
        {
            // Without a working copy there is nothing to show, and the grid is left as the
            // designer built it.
            if (_extendProperty == null)
            {
                return;
            }

            // Four equal columns share the width left after the row header. The designer's Fill
            // auto-size mode may still adjust them afterwards.
            int columnWidth = (dataGridView_RegistorList.Width - dataGridView_RegistorList.RowHeadersWidth) / 4;

            // Columns and rows are both cleared first, so calling this again rebuilds the grid
            // rather than appending to it.
            dataGridView_RegistorList.Columns.Clear();

            DataGridViewTextBoxColumn textBoxColumn = new DataGridViewTextBoxColumn();
            textBoxColumn.Name = "RegistorIndex";
            textBoxColumn.HeaderText = _strRegistor[0];
            textBoxColumn.DataPropertyName = "RegistorIndex";
            textBoxColumn.ReadOnly = true;
            textBoxColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
            textBoxColumn.Width = columnWidth;
            dataGridView_RegistorList.Columns.Add(textBoxColumn);

            textBoxColumn = new DataGridViewTextBoxColumn();
            textBoxColumn.Name = "RedChipRegistor";
            textBoxColumn.HeaderText = _strRegistor[1];
            textBoxColumn.DataPropertyName = "RedChipRegistor";
            textBoxColumn.ReadOnly = true;
            textBoxColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
            textBoxColumn.Width = columnWidth;
            dataGridView_RegistorList.Columns.Add(textBoxColumn);

            textBoxColumn = new DataGridViewTextBoxColumn();
            textBoxColumn.Name = "GreenChipRegistor";
            textBoxColumn.HeaderText = _strRegistor[2];
            textBoxColumn.DataPropertyName = "GreenChipRegistor";
            textBoxColumn.ReadOnly = true;
            textBoxColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
            textBoxColumn.Width = columnWidth;
            dataGridView_RegistorList.Columns.Add(textBoxColumn);

            textBoxColumn = new DataGridViewTextBoxColumn();
            textBoxColumn.Name = "BlueChipRegistor";
            textBoxColumn.HeaderText = _strRegistor[3];
            textBoxColumn.DataPropertyName = "BlueChipRegistor";
            textBoxColumn.ReadOnly = true;
            textBoxColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
            textBoxColumn.Width = columnWidth;
            dataGridView_RegistorList.Columns.Add(textBoxColumn);

            dataGridView_RegistorList.Rows.Clear();
            dataGridView_RegistorList.TabStop = false;
            int index = 0;
            // One row per register index. REG_LENGTH bounds the RegisterArray access here, and
            // UpdateRegUIControl later relies on exactly these rows existing.
            for (int i = 0; i < _extendProperty.REG_LENGTH; i++)
            {
                DataGridViewRow row = new DataGridViewRow();
                // Rows split the grid height evenly, less one pixel each, using integer division.
                // For example, a 632-pixel grid with 16 registers gives 632 / 16 - 1 = 38 pixels
                // per row.
                row.Height = dataGridView_RegistorList.Height / _extendProperty.REG_LENGTH - 1;
                index = dataGridView_RegistorList.Rows.Add(row);

                // Column 0 shows a 1-based number while the array index is i, so row label 1 holds
                // RegisterArray[0]. Values are four-digit upper-case hex; for example, 26 becomes
                // 001A.
                dataGridView_RegistorList.Rows[index].Cells[0].Value = (i + 1).ToString();
                dataGridView_RegistorList.Rows[index].Cells[1].Value = _extendProperty.RedProperty.RegisterArray[i].ToString("X4");
                dataGridView_RegistorList.Rows[index].Cells[2].Value = _extendProperty.GreenProperty.RegisterArray[i].ToString("X4");
                dataGridView_RegistorList.Rows[index].Cells[3].Value = _extendProperty.BlueProperty.RegisterArray[i].ToString("X4");

                // Editing is set per cell: the number column stays fixed and the three chip
                // columns are opened for input.
                dataGridView_RegistorList.Rows[index].Cells[0].ReadOnly = true;
                dataGridView_RegistorList.Rows[index].Cells[1].ReadOnly = false;
                dataGridView_RegistorList.Rows[index].Cells[2].ReadOnly = false;
                dataGridView_RegistorList.Rows[index].Cells[3].ReadOnly = false;
            }
        }

        /// <summary>
        /// 控制控件的上传使能
        /// </summary>
        private void EnabledControl(bool enable, bool isInital)
        {
            // A true argument shows the grid and false shows the numeric view. When _isClick is
            // set, the values in the view being left are first copied into the working copy, so
            // switching does not drop edits. IsAdvancedMode is written last.
            string lableString = string.Empty;
            if (enable)
            {
                // Leaving for the grid, so the button now offers the way back to ordinary mode.
                // The built-in text is used if the language table lacks the entry.
                if (!CustomTransform.GetLanguageString("OrdinaryMode", LanguageTable, out lableString))
                {
                    lableString = "普通模式";
                }
                crystalButton_Advance.Text = lableString;
                panel_Expert.Visible = true;
                if (_isClick)
                {
                    // Leaving the normal view: the boxes are read and the cached timing fields
                    // restored before the grid is refilled from RegisterArray.
                    GetParamFromOrdinary();
                    ResetParamToExtendProp();
                    _isClick = false;
                }
                UpdateRegUIControl();
            }
            else
            {
                if (!CustomTransform.GetLanguageString("AdvancedMode", LanguageTable, out lableString))
                {
                    lableString = "高级模式";
                }
                panel_Expert.Visible = false;
                crystalButton_Advance.Text = lableString;
                if (_isClick)
                {
                    // Leaving the grid: the cells are parsed back into RegisterArray for all three
                    // channels before the normal view is refilled from the property.
                    GetParamFromAdvaced(_extendProperty);
                    _isClick = false;
                }
                UpdateOrdinaryUI();
            }
            _extendProperty.IsAdvancedMode = enable;
        }


        private void ResetParamToExtendProp()
        {
            // Does nothing until a scan board object has been set, so calls before the ScanBdProp
            // setter leave the working copy as it is.
            if (_scanBdProp == null || _extendProperty == null)
            {
                return;
            }

            // The same cached value goes to red, green and blue, so any per-channel difference in
            // these fields is flattened to the red channel's value.
            _extendProperty.RedProperty.GclkMode = _gclkMode;
            _extendProperty.RedProperty.GclkNumberAdd = _gclkNumberAdd;
            _extendProperty.RedProperty.M = _m;
            _extendProperty.RedProperty.GradualTransitionOptimizationTime = _gradualTransitionOptimizationTime;
            _extendProperty.RedProperty.LineBlankingTime = _lineBlankingTime;
            _extendProperty.RedProperty.RefrashDouble = _refrashDouble;
            _extendProperty.RedProperty.GclkDouble = _gclkDouble;
            _extendProperty.RedProperty.GrayDepth = _grayDepth;
            _extendProperty.RedProperty.TableLab = _tableLab;
            _extendProperty.RedProperty.ScanType = _scanType;

            _extendProperty.GreenProperty.GclkMode = _gclkMode;
            _extendProperty.GreenProperty.GclkNumberAdd = _gclkNumberAdd;
            _extendProperty.GreenProperty.M = _m;
            _extendProperty.GreenProperty.GradualTransitionOptimizationTime = _gradualTransitionOptimizationTime;
            _extendProperty.GreenProperty.LineBlankingTime = _lineBlankingTime;
            _extendProperty.GreenProperty.RefrashDouble = _refrashDouble;
            _extendProperty.GreenProperty.GclkDouble = _gclkDouble;
            _extendProperty.GreenProperty.GrayDepth = _grayDepth;
            _extendProperty.GreenProperty.TableLab = _tableLab;
            _extendProperty.GreenProperty.ScanType = _scanType;

            _extendProperty.BlueProperty.GclkMode = _gclkMode;
            _extendProperty.BlueProperty.GclkNumberAdd = _gclkNumberAdd;
            _extendProperty.BlueProperty.M = _m;
            _extendProperty.BlueProperty.GradualTransitionOptimizationTime = _gradualTransitionOptimizationTime;
            _extendProperty.BlueProperty.LineBlankingTime = _lineBlankingTime;
            _extendProperty.BlueProperty.RefrashDouble = _refrashDouble;
            _extendProperty.BlueProperty.GclkDouble = _gclkDouble;
            _extendProperty.BlueProperty.GrayDepth = _grayDepth;
            _extendProperty.BlueProperty.TableLab = _tableLab;
            _extendProperty.BlueProperty.ScanType = _scanType;

            // GrayEhanced and G follow the same rule, applied to all three channels from one
            // cached value.
            _extendProperty.RedProperty.GrayEhanced = _grayChanged;
            _extendProperty.GreenProperty.GrayEhanced = _grayChanged;
            _extendProperty.BlueProperty.GrayEhanced = _grayChanged;
            _extendProperty.RedProperty.G = _g;
            _extendProperty.GreenProperty.G = _g;
            _extendProperty.BlueProperty.G = _g;
        }
        
        /// <summary>
        /// 初始化电流增益
        /// </summary>
        private void InitialCurrentGain()
        {
            if (_extendProperty == null)
            {
                return;
            }

            // Step information is handed to the gain control before the three channel gains are
            // set.
            uC_ChipCurrentGain1.GainStepInfo = _extendProperty.CurrentGainStepInfo;
            uC_ChipCurrentGain1.SetCurrentGain(_extendProperty.RedGain, _extendProperty.GreenGain, _extendProperty.BlueGain);
        }

        /// <summary>
        /// 获取高级模式中数据（保存）
        /// </summary>
        private void GetParamFromAdvaced(ChipMBI5754BRGBVExtendProperty extendProperty)
        {
            // Parses each grid row back into the three RegisterArray entries at the same index.
            // The row count comes from the grid, which was built with REG_LENGTH rows and allows
            // no added rows. Relies on CellEndEdit keeping each cell valid hex within 0 to FFFF,
            // since Convert.ToUInt16 with base 16 throws on anything else.
            if (dataGridView_RegistorList == null || extendProperty == null)
            {
                return;
            }

            for (int i = 0; i < dataGridView_RegistorList.RowCount; i++)
            {
                DataGridViewRow row = dataGridView_RegistorList.Rows[i];
                extendProperty.RedProperty.RegisterArray[i] = Convert.ToUInt16(row.Cells[1].Value.ToString(), 16);
                extendProperty.GreenProperty.RegisterArray[i] = Convert.ToUInt16(row.Cells[2].Value.ToString(), 16);
                extendProperty.BlueProperty.RegisterArray[i] = Convert.ToUInt16(row.Cells[3].Value.ToString(), 16);
            }
        }

        /// <summary>
        /// 高级模式加载（高级模式加载）
        /// </summary>
        private void UpdateRegUIControl()
        {
            // Refreshes cell text only. It assumes InitRegistorList has already created REG_LENGTH
            // rows, and it indexes Rows[i] directly.
            if (_extendProperty == null)
            {
                return;
            }

            for (int i = 0; i < _extendProperty.REG_LENGTH; i++)
            {
                dataGridView_RegistorList.Rows[i].Cells[1].Value =
                    _extendProperty.RedProperty.RegisterArray[i].ToString("X4");
                dataGridView_RegistorList.Rows[i].Cells[2].Value =
                    _extendProperty.GreenProperty.RegisterArray[i].ToString("X4");
                dataGridView_RegistorList.Rows[i].Cells[3].Value =
                    _extendProperty.BlueProperty.RegisterArray[i].ToString("X4");
            }
        }
        
        /// <summary>
        /// 获取普通模式数据（保存）
        /// </summary>
        private void GetParamFromOrdinary()
        {
            // Creates a fresh property when none exists, then copies each control into its
            // per-channel field. The decimal-to-byte casts stay in range because no designer
            // maximum exceeds 63.
            if (_extendProperty == null)
            {
                _extendProperty = new ChipMBI5754BRGBVExtendProperty();
            }
            _extendProperty.RedProperty.DarkBlockCompensationOne = (byte)numericUpDown_DarkBlockCompensationOneR.Value;
            _extendProperty.GreenProperty.DarkBlockCompensationOne = (byte)numericUpDown_DarkBlockCompensationOneG.Value;
            _extendProperty.BlueProperty.DarkBlockCompensationOne = (byte)numericUpDown_DarkBlockCompensationOneB.Value;

            _extendProperty.RedProperty.DarkBlockCompensationTwo = (byte)numericUpDown_DarkBlockCompensationTwoR.Value;
            _extendProperty.GreenProperty.DarkBlockCompensationTwo = (byte)numericUpDown_DarkBlockCompensationTwoG.Value;
            _extendProperty.BlueProperty.DarkBlockCompensationTwo = (byte)numericUpDown_DarkBlockCompensationTwoB.Value;

            _extendProperty.RedProperty.DarkBlockCompensationThree = (byte)numericUpDown_DarkBlockCompensationThreeR.Value;
            _extendProperty.GreenProperty.DarkBlockCompensationThree = (byte)numericUpDown_DarkBlockCompensationThreeG.Value;
            _extendProperty.BlueProperty.DarkBlockCompensationThree = (byte)numericUpDown_DarkBlockCompensationThreeB.Value;

            _extendProperty.RedProperty.FirstSweepElimination = (byte)numericUpDown_FirstSweepEliminationR.Value;
            _extendProperty.GreenProperty.FirstSweepElimination = (byte)numericUpDown_FirstSweepEliminationG.Value;
            _extendProperty.BlueProperty.FirstSweepElimination = (byte)numericUpDown_FirstSweepEliminationB.Value;

            _extendProperty.RedProperty.UnderEliminateGhost = (byte)numericUpDown_UnderEliminateGhostR.Value;
            _extendProperty.GreenProperty.UnderEliminateGhost = (byte)numericUpDown_UnderEliminateGhostG.Value;
            _extendProperty.BlueProperty.UnderEliminateGhost = (byte)numericUpDown_UnderEliminateGhostB.Value;

            // Check boxes map straight to the per-channel enable flags.
            _extendProperty.RedProperty.GrayHorizontalStripesEliminateEn = checkBox_GrayHorizontalStripesEliminateEnR.Checked;
            _extendProperty.GreenProperty.GrayHorizontalStripesEliminateEn = checkBox_GrayHorizontalStripesEliminateEnG.Checked;
            _extendProperty.BlueProperty.GrayHorizontalStripesEliminateEn = checkBox_GrayHorizontalStripesEliminateEnB.Checked;

            _extendProperty.RedProperty.LowAshColorCastCompensation = (byte)numericUpDown_LowAshColorCastCompensationR.Value;
            _extendProperty.GreenProperty.LowAshColorCastCompensation = (byte)numericUpDown_LowAshColorCastCompensationG.Value;
            _extendProperty.BlueProperty.LowAshColorCastCompensation = (byte)numericUpDown_LowAshColorCastCompensationB.Value;

            // The dll boxes are read even when hidden, so both these and the
            // LowAshColorCastCompensation values are saved whatever the GCLK mode.
            _extendProperty.RedProperty.LowAshColorCastCompensationDll = (byte)numericUpDown_dllR.Value;
            _extendProperty.GreenProperty.LowAshColorCastCompensationDll = (byte)numericUpDown_dllG.Value;
            _extendProperty.BlueProperty.LowAshColorCastCompensationDll = (byte)numericUpDown_dllB.Value;

            _extendProperty.RedProperty.AdvancedRLowAshColorCastCompensation1 = (byte)numericUpDown_AdvancedRLowAshColorCastCompensation1R.Value;
            _extendProperty.GreenProperty.AdvancedRLowAshColorCastCompensation1 = (byte)numericUpDown_AdvancedRLowAshColorCastCompensation1G.Value;
            _extendProperty.BlueProperty.AdvancedRLowAshColorCastCompensation1 = (byte)numericUpDown_AdvancedRLowAshColorCastCompensation1B.Value;

            _extendProperty.RedProperty.AdvancedRLowAshColorCastCompensation3 = (byte)numericUpDown_AdvancedRLowAshColorCastCompensation3R.Value;
            _extendProperty.GreenProperty.AdvancedRLowAshColorCastCompensation3 = (byte)numericUpDown_AdvancedRLowAshColorCastCompensation3G.Value;
            _extendProperty.BlueProperty.AdvancedRLowAshColorCastCompensation3 = (byte)numericUpDown_AdvancedRLowAshColorCastCompensation3B.Value;

            _extendProperty.RedProperty.GradientCompensation = (byte)numericUpDown_GradientCompensationR.Value;
            _extendProperty.GreenProperty.GradientCompensation = (byte)numericUpDown_GradientCompensationG.Value;
            _extendProperty.BlueProperty.GradientCompensation = (byte)numericUpDown_GradientCompensationB.Value;

            _extendProperty.RedProperty.GradientCompensation1 = (byte)numericUpDown_GradientCompensation1R.Value;
            _extendProperty.GreenProperty.GradientCompensation1 = (byte)numericUpDown_GradientCompensation1G.Value;
            _extendProperty.BlueProperty.GradientCompensation1 = (byte)numericUpDown_GradientCompensation1B.Value;

            _extendProperty.RedProperty.DislodgeBadPointsGrade = (byte)numericUpDown_SwapErrorPointR.Value;
            _extendProperty.GreenProperty.DislodgeBadPointsGrade = (byte)numericUpDown_SwapErrorPointG.Value;
            _extendProperty.BlueProperty.DislodgeBadPointsGrade = (byte)numericUpDown_SwapErrorPointB.Value;

            // Only the red channel's FailureLEDElimination is taken from the check box here; the
            // CheckedChanged handler sets all three channels.
            _extendProperty.RedProperty.FailureLEDElimination = checkBox_EnableToRemoveBadPoints.Checked;

            //获取电流增益数据
            int r, g, b;
            // Current gain is read back from the embedded gain control through out parameters.
            uC_ChipCurrentGain1.GetCurrentGain(out r, out g, out b);
            _extendProperty.RedGain = r;
            _extendProperty.GreenGain = g;
            _extendProperty.BlueGain = b;
        }
        
        /// <summary>
        /// 更新普通模式UI
        /// </summary>
        private void UpdateOrdinaryUI()
        {
            // Reverse of GetParamFromOrdinary: each control is loaded from its per-channel field
            // through SetNumericUpDownControlValue, including the hidden dll boxes.
            if (_extendProperty == null)
            {
                return;
            }

            SetNumericUpDownControlValue(numericUpDown_DarkBlockCompensationOneR, _extendProperty.RedProperty.DarkBlockCompensationOne);
            SetNumericUpDownControlValue(numericUpDown_DarkBlockCompensationOneG, _extendProperty.GreenProperty.DarkBlockCompensationOne);
            SetNumericUpDownControlValue(numericUpDown_DarkBlockCompensationOneB, _extendProperty.BlueProperty.DarkBlockCompensationOne);

            SetNumericUpDownControlValue(numericUpDown_DarkBlockCompensationTwoR, _extendProperty.RedProperty.DarkBlockCompensationTwo);
            SetNumericUpDownControlValue(numericUpDown_DarkBlockCompensationTwoG, _extendProperty.GreenProperty.DarkBlockCompensationTwo);
            SetNumericUpDownControlValue(numericUpDown_DarkBlockCompensationTwoB, _extendProperty.BlueProperty.DarkBlockCompensationTwo);

            SetNumericUpDownControlValue(numericUpDown_DarkBlockCompensationThreeR, _extendProperty.RedProperty.DarkBlockCompensationThree);
            SetNumericUpDownControlValue(numericUpDown_DarkBlockCompensationThreeG, _extendProperty.GreenProperty.DarkBlockCompensationThree);
            SetNumericUpDownControlValue(numericUpDown_DarkBlockCompensationThreeB, _extendProperty.BlueProperty.DarkBlockCompensationThree);

            SetNumericUpDownControlValue(numericUpDown_FirstSweepEliminationR, _extendProperty.RedProperty.FirstSweepElimination);
            SetNumericUpDownControlValue(numericUpDown_FirstSweepEliminationG, _extendProperty.GreenProperty.FirstSweepElimination);
            SetNumericUpDownControlValue(numericUpDown_FirstSweepEliminationB, _extendProperty.BlueProperty.FirstSweepElimination);

            SetNumericUpDownControlValue(numericUpDown_UnderEliminateGhostR, _extendProperty.RedProperty.UnderEliminateGhost);
            SetNumericUpDownControlValue(numericUpDown_UnderEliminateGhostG, _extendProperty.GreenProperty.UnderEliminateGhost);
            SetNumericUpDownControlValue(numericUpDown_UnderEliminateGhostB, _extendProperty.BlueProperty.UnderEliminateGhost);

            checkBox_GrayHorizontalStripesEliminateEnR.Checked = _extendProperty.RedProperty.GrayHorizontalStripesEliminateEn;
            checkBox_GrayHorizontalStripesEliminateEnG.Checked = _extendProperty.GreenProperty.GrayHorizontalStripesEliminateEn;
            checkBox_GrayHorizontalStripesEliminateEnB.Checked = _extendProperty.BlueProperty.GrayHorizontalStripesEliminateEn; 

            SetNumericUpDownControlValue(numericUpDown_LowAshColorCastCompensationR, _extendProperty.RedProperty.LowAshColorCastCompensation);
            SetNumericUpDownControlValue(numericUpDown_LowAshColorCastCompensationG, _extendProperty.GreenProperty.LowAshColorCastCompensation);
            SetNumericUpDownControlValue(numericUpDown_LowAshColorCastCompensationB, _extendProperty.BlueProperty.LowAshColorCastCompensation);

            SetNumericUpDownControlValue(numericUpDown_dllR, _extendProperty.RedProperty.LowAshColorCastCompensationDll);
            SetNumericUpDownControlValue(numericUpDown_dllG, _extendProperty.GreenProperty.LowAshColorCastCompensationDll);
            SetNumericUpDownControlValue(numericUpDown_dllB, _extendProperty.BlueProperty.LowAshColorCastCompensationDll);

            SetNumericUpDownControlValue(numericUpDown_AdvancedRLowAshColorCastCompensation1R, _extendProperty.RedProperty.AdvancedRLowAshColorCastCompensation1);
            SetNumericUpDownControlValue(numericUpDown_AdvancedRLowAshColorCastCompensation1G, _extendProperty.GreenProperty.AdvancedRLowAshColorCastCompensation1);
            SetNumericUpDownControlValue(numericUpDown_AdvancedRLowAshColorCastCompensation1B, _extendProperty.BlueProperty.AdvancedRLowAshColorCastCompensation1);

            SetNumericUpDownControlValue(numericUpDown_AdvancedRLowAshColorCastCompensation3R, _extendProperty.RedProperty.AdvancedRLowAshColorCastCompensation3);
            SetNumericUpDownControlValue(numericUpDown_AdvancedRLowAshColorCastCompensation3G, _extendProperty.GreenProperty.AdvancedRLowAshColorCastCompensation3);
            SetNumericUpDownControlValue(numericUpDown_AdvancedRLowAshColorCastCompensation3B, _extendProperty.BlueProperty.AdvancedRLowAshColorCastCompensation3);

            SetNumericUpDownControlValue(numericUpDown_SwapErrorPointR, _extendProperty.RedProperty.DislodgeBadPointsGrade);
            SetNumericUpDownControlValue(numericUpDown_SwapErrorPointG, _extendProperty.GreenProperty.DislodgeBadPointsGrade);
            SetNumericUpDownControlValue(numericUpDown_SwapErrorPointB, _extendProperty.BlueProperty.DislodgeBadPointsGrade);

            SetNumericUpDownControlValue(numericUpDown_GradientCompensationR, _extendProperty.RedProperty.GradientCompensation);
            SetNumericUpDownControlValue(numericUpDown_GradientCompensationG, _extendProperty.GreenProperty.GradientCompensation);
            SetNumericUpDownControlValue(numericUpDown_GradientCompensationB, _extendProperty.BlueProperty.GradientCompensation);

            SetNumericUpDownControlValue(numericUpDown_GradientCompensation1R, _extendProperty.RedProperty.GradientCompensation1);
            SetNumericUpDownControlValue(numericUpDown_GradientCompensation1G, _extendProperty.GreenProperty.GradientCompensation1);
            SetNumericUpDownControlValue(numericUpDown_GradientCompensation1B, _extendProperty.BlueProperty.GradientCompensation1);

            // Assigning Checked raises CheckedChanged whenever the state actually changes.
            // Refreshing this view can therefore run the handler below, which writes register
            // groups to the hardware.
            checkBox_EnableToRemoveBadPoints.Checked = _extendProperty.RedProperty.FailureLEDElimination;

            // The bad-point button follows the check box state; crystalButton1_Click disables it
            // again after use.
            this.crystalButton_SetConfig.Enabled = checkBox_EnableToRemoveBadPoints.Checked;

            uC_ChipCurrentGain1.SetCurrentGain(_extendProperty.RedGain, _extendProperty.GreenGain, _extendProperty.BlueGain);
        }

        /// <summary>
        /// 发送拓展寄存器数据
        /// </summary>
        private void SendExtendData()
        {
            // Saves first, so the bytes sent match what the active view shows; the scan board copy
            // is updated as part of that.
            SaveDataParam();
            byte[] data = _extendProperty.GetSpecialGroupBytes();
            //发送下位机数据
            SendRegDataToHW(0x1B000000, data, "SendExtendData");
        }
        #endregion

        /// <summary>
        /// 使能启用坏点容错
        /// </summary>
        private void checkBox_EnableToRemoveBadPoints_CheckedChanged(object sender, EventArgs e)
        {   
            // Applies the check box to all three channels and mirrors it into the scan board's
            // IsStarSwipPoint; reading ScanBdProp also publishes the working copy. It then enables
            // the bad-point button to match and writes register group 0 and the full bad-point
            // sequence. Both writes are synchronous, and each can block the UI thread for up to
            // five seconds.
            if (_extendProperty == null)
            {
                return;
            }
            _extendProperty.RedProperty.FailureLEDElimination = (checkBox_EnableToRemoveBadPoints.Checked);
            _extendProperty.GreenProperty.FailureLEDElimination = (checkBox_EnableToRemoveBadPoints.Checked);
            _extendProperty.BlueProperty.FailureLEDElimination = (checkBox_EnableToRemoveBadPoints.Checked);
            ScanBdProp.IsStarSwipPoint = checkBox_EnableToRemoveBadPoints.Checked;
            this.crystalButton_SetConfig.Enabled = checkBox_EnableToRemoveBadPoints.Checked;

            // Group 0 goes alone to 0x1B000000 first, and SendBadPointData then writes the
            // combined group sequence to 0x1B000300.
            byte[] bytes = _extendProperty.GetGroupBytes(0);
            SendSynchronizeCmd(0x1B000000, bytes);

            //发送下位机数据
            SendBadPointData();
        }

        private void crystalButton1_Click(object sender, EventArgs e)
        {
            // The button is disabled on every click, whether or not a command is sent. It is
            // enabled again only when the check box changes or UpdateOrdinaryUI runs. The single
            // byte 0x02 goes to address 0x0100009E, which SendSynchronizeCmd splits into 0x0100
            // and 0x009E.
            this.crystalButton_SetConfig.Enabled = false;
            if (checkBox_EnableToRemoveBadPoints.Checked)
            {
                //清除屏体坏点（启动删除坏点操作）
                SendSynchronizeCmd(0x100009E, new byte[] {0x02});
            }
        }

        /// <summary>
        /// 发送坏点数据
        /// </summary>
        private void SendBadPointData()
        {
            // Builds two blocks of register groups, each in the order 0, 2, 3, 1, 4, 6, and sends
            // them as one write to 0x1B000300. With the check box on, the first block sets bit 13
            // (0x20 in the high byte) of register 0 and clears bit 15 (mask 0x7F) of registers 2
            // and 3. Groups 1, 4 and 6 go out as stored.
            if (checkBox_EnableToRemoveBadPoints.Checked)
            {
                // For example, a register value of 0x1234 with OR 0x20 becomes bytes 34 32, and
                // 0x9234 masked with 0x7F becomes 34 12.
                byte[] reg0 = GetGroupBytesOr(0, 0x20);
                byte[] reg2 = GetGroupBytesAnd(2, 0x7f);
                byte[] byteReg00 = reg0.Concat(reg2).ToArray();

                byte[] reg3 = GetGroupBytesAnd(3, 0x7f);
                byte[] byteReg00_2 = byteReg00.Concat(reg3).ToArray();

                byte[] reg2_3 = byteReg00_2.Concat(_extendProperty.GetGroupBytes(1)).ToArray();
                byte[] reg2_4 = reg2_3.Concat(_extendProperty.GetGroupBytes(4)).ToArray();
                byte[] data = reg2_4.Concat(_extendProperty.GetGroupBytes(6)).ToArray();

                // The second block keeps bit 13 set on register 0 but sets bit 15 on registers 2
                // and 3, the opposite of the first block, then repeats groups 1, 4 and 6
                // unchanged.
                byte[] reg0_x20 = GetGroupBytesOr(0, 0x20);
                byte[] reg2_x80 = GetGroupBytesOr(2, 0x80);
                byte[] reg0_0_80 = reg0_x20.Concat(reg2_x80).ToArray();

                byte[] reg00_2_x80 = GetGroupBytesOr(3, 0x80);
                byte[] byteReg00_repair = reg0_0_80.Concat(reg00_2_x80).ToArray();
                byte[] byteReg00_repair2 = data.Concat(byteReg00_repair).ToArray();

                byte[] reg2_3_repair = byteReg00_repair2.Concat(_extendProperty.GetGroupBytes(1)).ToArray();
                byte[] reg2_4_repair = reg2_3_repair.Concat(_extendProperty.GetGroupBytes(4)).ToArray();
                byte[] dataRepair = reg2_4_repair.Concat(_extendProperty.GetGroupBytes(6)).ToArray();
                SendSynchronizeCmd(0x1B000300, dataRepair);
            }
            else
            {
                // With the check box off, both blocks carry groups 0, 2, 3, 1, 4 and 6 exactly as
                // stored, so the same sequence is written twice in one request.
                byte[] reg0 = _extendProperty.GetGroupBytes(0);
                byte[] reg2 = _extendProperty.GetGroupBytes(2);
                byte[] byteBar = reg0.Concat(reg2).ToArray();

                byte[] reg3 = _extendProperty.GetGroupBytes(3);
                byte[] byteBar2 = byteBar.Concat(reg3).ToArray();

                byte[] reg_2_3 = byteBar2.Concat(_extendProperty.GetGroupBytes(1)).ToArray();
                byte[] reg_2_4 = reg_2_3.Concat(_extendProperty.GetGroupBytes(4)).ToArray();
                byte[] data = reg_2_4.Concat(_extendProperty.GetGroupBytes(6)).ToArray();

                byte[] byteMAC = _extendProperty.GetGroupBytes(0);
                byte[] byteMAC_2 = _extendProperty.GetGroupBytes(2);
                byte[] byteMAC_1 = data.Concat(byteMAC).Concat(byteMAC_2).ToArray();

                byte[] byteMAC_3 = _extendProperty.GetGroupBytes(3);
                byte[] byteMAC_2_0 = byteMAC_1.Concat(byteMAC_3).ToArray();
                byte[] byteMac_2_3 = byteMAC_2_0.Concat(_extendProperty.GetGroupBytes(1)).ToArray();

                byte[] byteMAC_2_4 = byteMac_2_3.Concat(_extendProperty.GetGroupBytes(4)).ToArray();
                byte[] dataMAC = byteMAC_2_4.Concat(_extendProperty.GetGroupBytes(6)).ToArray();
                SendSynchronizeCmd(0x1B000300, dataMAC);
            }
        }

        /// <summary>
        /// Packs one register index for the three chips into 8 bytes. Each 16-bit value is stored
        /// low byte first in red, green, blue order, with two zero bytes at the end. The mask is
        /// ORed into the high byte only; for example, red 0x0102 with value 0x80 gives bytes 02 81.
        /// </summary>
        private byte[] GetGroupBytesOr(int index,byte value)
        {
            byte[] byteValue = new byte[8];
            byteValue[0] = (byte)(_extendProperty.RedProperty.RegisterArray[index]);
            byteValue[1] = (byte)((_extendProperty.RedProperty.RegisterArray[index] >> 8) | value);

            byteValue[2] = (byte)(_extendProperty.GreenProperty.RegisterArray[index]);
            byteValue[3] = (byte)((_extendProperty.GreenProperty.RegisterArray[index] >> 8) | value);

            byteValue[4] = (byte)(_extendProperty.BlueProperty.RegisterArray[index]);
            byteValue[5] = (byte)((_extendProperty.BlueProperty.RegisterArray[index] >> 8) | value);

            byteValue[6] = 0;
            byteValue[7] = 0;

            return byteValue;
        }

        /// <summary>
        /// Same layout as GetGroupBytesOr, but the mask is ANDed into the high byte, so 0x7F clears
        /// bit 15. For example, 0x8102 with 0x7F gives bytes 02 01.
        /// </summary>
        private byte[] GetGroupBytesAnd(int index, byte value)
        {
            byte[] byteValue = new byte[8];
            byteValue[0] = (byte)(_extendProperty.RedProperty.RegisterArray[index]);
            byteValue[1] = (byte)((_extendProperty.RedProperty.RegisterArray[index] >> 8) & value);

            byteValue[2] = (byte)(_extendProperty.GreenProperty.RegisterArray[index]);
            byteValue[3] = (byte)((_extendProperty.GreenProperty.RegisterArray[index] >> 8) & value);

            byteValue[4] = (byte)(_extendProperty.BlueProperty.RegisterArray[index]);
            byteValue[5] = (byte)((_extendProperty.BlueProperty.RegisterArray[index] >> 8) & value);

            byteValue[6] = 0;
            byteValue[7] = 0;

            return byteValue;
        }

        /// <summary>
        /// Sends one write to every sender, port and scan board through the broadcast addresses,
        /// and blocks until the reply callback fires or 5000 ms pass. Returns false when the proxy
        /// refuses the request, on timeout, or when the reply meets none of the success conditions.
        /// </summary>
        private bool SendSynchronizeCmd(uint address, byte[] data)
        {
            bool isSuccess = false;
            using (AutoResetEvent agtResetEvent = new AutoResetEvent(false))
            {

            // The 32-bit address is split into high and low 16-bit halves; for example, 0x1B000300
            // becomes 0x1B00 and 0x0300.
            PackageRequestWriteData request = new PackageRequestWriteData(SelectedPortName,
                                                               0xFE,
                                                               SystemAddress.SENDER_BROADCAST_ADDRESS,
                                                               0x01,
                                                               SystemAddress.PORT_BROADCAST_ADDRESS,
                                                               SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                                                               (ushort)(address >> 16),
                                                               (ushort)address,
                                                               0,
                                                               CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                                                               null,
                                                               false,
                                                               data,
                                                               data.Length,
                                                               null,
                                                               (sender, obj) =>
                                                               {
                                                                   isSuccess = false;
                                                                   // Any one of ack code 0, a Succeed comm result or an
                                                                   // ok pack result counts as success.
                                                                   if ((obj.Request.AckCode == 0) ||
                                                                       (obj.Request.CommResult == CommResults.Succeed) ||
                                                                       (obj.Request.PackResult ==
                                                                        PackageResults.ok))
                                                                   {
                                                                       isSuccess = true;
                                                                   }
                                                                   // After a timeout the using block disposes the
                                                                   // event, so a late reply's Set can throw
                                                                   // ObjectDisposedException. That exception is
                                                                   // swallowed, and the late result never reaches the
                                                                   // caller.
                                                                   try { agtResetEvent.Set(); } catch (ObjectDisposedException) { }
                                                               });

            // If the proxy does not accept the request, the method returns at once without
            // waiting.
            if (!ServerProxy.SendRequestWriteData(request))
            {
                return false;
            }

            // The wait happens on the calling thread, which for the handlers in this control is
            // the UI thread.
            if (!agtResetEvent.WaitOne(5000))
            {
                return false;
            }

            return isSuccess;
            }
        }
    }
}
