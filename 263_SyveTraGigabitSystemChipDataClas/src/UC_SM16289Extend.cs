/*
 * Edits and sends the extended settings of one chip type. The data is a
 * ChipSM16289RGBVExtendProperty, shown in two views: a normal panel of per-colour numeric boxes
 * and checkboxes, and an expert grid of raw 16-bit register values. The ScanBdProp setter clones
 * the incoming chip property into _extendProperty and keeps a snapshot of eight scan fields; the
 * getter copies _extendProperty back into the stored ScanBoardProperty. Switching views, saving
 * and sending first read the visible view into _extendProperty, then refresh the other view or
 * transmit from it. Hardware writes go through SendRegDataToHW, and CompleteRequestDealing reports
 * their results by request tag. ScanBdProp must be set before the control loads, because the load
 * handler reads _extendProperty without a null check.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Threading;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.UI.NewChip;
using System.Drawing;
using Nova.Control;
using Nova.Control.Button;
using Nova.Drawing;
using Nova.Message.Common;
using Nova.Windows.Forms;
using SyveTra.GigabitSystem.ProtocolEnum;
using SyveTra.GigabitSystem.DataClass;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// User control for one chip's extended settings. It keeps a private working copy of the chip
    /// property, which the ScanBdProp getter pushes back to callers. It also keeps the current
    /// gamma table, which the gamma buttons replace and the send path writes to hardware.
    /// </summary>
    public class UC_SM16289Extend : UC_ChipExtendBase
    {
        /// <summary>
        /// Builds the designer controls first, then tags the control with ChipType(320, false)
        /// through the base class. Callers can then read which chip this editor belongs to.
        /// </summary>
        public UC_SM16289Extend()
        {
            InitializeComponent();

            base.ChipType = new ChipType(320, false);
        }

        /// <summary>
        /// Working copy of the chip settings that every view reads and writes. The ScanBdProp
        /// setter replaces it with a clone, so UI edits reach the caller's ScanBoardProperty only
        /// when the getter runs CopyTo. It stays null until a setter call supplies the matching
        /// chip property type.
        /// </summary>
        private ChipSM16289RGBVExtendProperty _extendProperty = null;            //芯片扩展属性

        /// <summary>
        /// Set only by the mode button's click handler. It tells UpdateMode to read the view being
        /// left into _extendProperty before refreshing the other view. The load handler and the
        /// default buttons leave it false, so they switch views without reading the old one.
        /// </summary>
        bool _isClick = false;
        /// <summary>
        /// True only while UpdateMode runs. crystalButton_expert_TextChanged then leaves the button
        /// text alone, because UpdateMode is setting that text itself.
        /// </summary>
        bool _isInitUI = false;

        /// <summary>
        /// These eight fields are a snapshot taken by the ScanBdProp setter. ResetScanPropParams
        /// writes them back into _extendProperty after defaults are applied or data is saved, so
        /// these scan values keep what the setter received.
        /// </summary>
        private byte _lineScanGamma = 0;
        private byte _scanType = 0;                                              //扫描模式
        private byte _gclkFreqP1 = 0;                                            //GCLK时钟
        private byte _gclkFreqP2 = 0;                                            //GCLK时钟
        private byte _gclkFreqP3 = 0;                                            //GCLK时钟
        private byte _refNumPerVs = 0;                                           //刷新频率
        private byte _smartValue = 0;
        private byte _lowGrayHigh = 0;

        /// <summary>
        /// The 512-byte gamma table currently chosen. Gamma button clicks replace it with a new
        /// array from a file, InitialPopButton fills it in place, and ChangeGammaValue copies it
        /// into the red, green and blue tables of _scanBoardProperty.
        /// </summary>
        private byte[] _gammaTable = new byte[512];
        private ToolTip _toolTip = new ToolTip();

        /// <summary>
        /// The five gamma file names, each appended to ConstValue.COMMONDATA_PATH. The A to E
        /// buttons load these files, and InitialPopButton matches the current red table against
        /// them in this order.
        /// </summary>
        private static string GAMMAA = "Gama_A.gamdat";
        private static string GAMMAB = "Gama_B.gamdat";
        private static string GAMMAC = "Gama_C.gamdat";
        private static string GAMMAD = "Gama_D.gamdat";
        private static string GAMMAE = "Gama_E.gamdat";

        /// <summary>
        /// The ScanBoardProperty last handed in, or an empty one before that. The setter replaces
        /// the whole object. It holds the gamma tables that SendRegData sends and the gamma buttons
        /// overwrite.
        /// </summary>
        private ScanBoardProperty _scanBoardProperty = new ScanBoardProperty();
        /// <summary>
        /// Header texts for the four grid columns: register number, then red, green and blue.
        /// Translate may replace them from the language table, so it must run before
        /// InitRegistorList reads them.
        /// </summary>
        string[] _strRegistor = new string[] { "寄存器编号", "红芯片", "绿芯片", "蓝芯片" };


        /// <summary>
        /// The getter has a side effect: each read runs CopyTo from _extendProperty into the chip
        /// property of _scanBoardProperty. It then returns that same stored object, so later gamma
        /// edits in this control also change what the caller holds.
        /// </summary>
        public override ScanBoardProperty ScanBdProp
        {
            get
            {
                // 将界面的扩展属性复制给芯片
                _extendProperty.CopyTo(_scanBoardProperty.ChipPropey as ChipSM16289RGBVExtendProperty);
                return _scanBoardProperty;
            }
            // When the incoming chip property is not a ChipSM16289RGBVExtendProperty,
            // _extendProperty and the eight cached scan fields keep their previous values, which
            // may still be null and zero. Only the ScanBoardProperty itself is replaced.
            set
            {
                // 保存配置数据
                if (value.ChipPropey is ChipSM16289RGBVExtendProperty)
                {
                    ChipSM16289RGBVExtendProperty chipPropey = value.ChipPropey as ChipSM16289RGBVExtendProperty;

                    // Cloning keeps edits made in this control off the caller's object until the
                    // getter copies them back.
                    _extendProperty = chipPropey.Clone() as ChipSM16289RGBVExtendProperty;

                    // Snapshot of the scan fields as received. ResetScanPropParams restores them
                    // after SetChipRegisterDefaultValue or a save, so a reset to defaults does not
                    // change these values.
                    _scanType = chipPropey.ScanType;
                    _gclkFreqP1 = chipPropey.GclkFreqP1;
                    _gclkFreqP2 = chipPropey.GclkFreqP2;
                    _gclkFreqP3 = chipPropey.GclkFreqP3;
                    _lineScanGamma = (byte)chipPropey.Subfield;
                    _refNumPerVs = chipPropey.RefNumPerVs;
                    _smartValue = chipPropey.SmartValue;
                    _lowGrayHigh = chipPropey.LowGrayHigh;
                }

                // 即使没设置，也要保存ScanBoardProperty，因为这里包含了Gamma表，后面设置芯片时需要用到
                _scanBoardProperty = value;
            }
        }


        /// <summary>
        /// Set-up order matters. Translate must run before InitRegistorList, because the grid
        /// headers come from _strRegistor. The grid must have its rows before UpdateMode, because
        /// the expert branch writes into those rows by index.
        /// </summary>
        private void UC_SM16289Extend_Load(object sender, EventArgs e)
        {
            Translate();
            InitCurrentGain();
            InitialPopButton();

            InitRegistorList();

            // Opens whichever view was saved in IsAdvancedMode. _isClick is false here, so no view
            // is read back; both views are only filled from _extendProperty.
            UpdateMode(_extendProperty.IsAdvancedMode);

            // Puts the expert panel in the same spot as the normal panel, so only the one made
            // visible shows. Narrowing the control from its designer width of 1310 to 666 hides
            // the right-hand area where the expert panel was placed at design time.
            this.panel_Expert.Location = this.panel_Normal.Location;
            this.Size = new Size(666, this.Size.Height);
        }

        /// <summary>
        /// Runs only when LanguageTable is set. Each lookup falls back to the current text, so a
        /// missing key keeps the built-in header.
        /// </summary>
        private void Translate()
        {
            if (LanguageTable != null)
            {
                //寄存器表
                _strRegistor[0] = GetLangControlText(LanguageTable, "RegisterID", _strRegistor[0]);
                _strRegistor[1] = GetLangControlText(LanguageTable, "RedChip", _strRegistor[1]);
                _strRegistor[2] = GetLangControlText(LanguageTable, "GreenChip", _strRegistor[2]);
                _strRegistor[3] = GetLangControlText(LanguageTable, "BlueChip", _strRegistor[3]);
            }
        }


        /// <summary>
        /// Returns quietly when no chip property has been supplied. Otherwise the gain step info is
        /// given to the gain control before the three gains are set.
        /// </summary>
        private void InitCurrentGain()
        {
            if (this._extendProperty == null)
            {
                return;
            }

            this.uC_ChipCurrentGain1.GainStepInfo = this._extendProperty.CurrentGainStepInfo;
            this.uC_ChipCurrentGain1.SetCurrentGain(this._extendProperty.RedGain,
                                                    this._extendProperty.GreenGain,
                                                    this._extendProperty.BlueGain);
        }

        /// <summary>
        /// Rebuilds the expert grid: four fixed-width columns and 33 rows, one per register.
        /// Example width: with the designer grid width of 629 and row headers of 51, (629 - 51) / 4
        /// - 5 = 144 - 5 = 139 pixels per column, since the division is integer division.
        /// </summary>
        private void InitRegistorList()
        {
            int cellWidth = (dataGridView_RegistorList.Width - dataGridView_RegistorList.RowHeadersWidth) / 4 - 5;

            // 1. 初始化列选项
            dataGridView_RegistorList.Columns.Clear();
            DataGridViewTextBoxColumn tempColumn = new DataGridViewTextBoxColumn();
            tempColumn.Name = "RegistorIndex";
            tempColumn.HeaderText = this._strRegistor[0];
            tempColumn.DataPropertyName = "RegistorIndex";
            tempColumn.ReadOnly = true;
            tempColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
            tempColumn.Width = cellWidth;
            dataGridView_RegistorList.Columns.Add(tempColumn);

            tempColumn = new DataGridViewTextBoxColumn();
            tempColumn.Name = "RedChipRegistor";
            tempColumn.HeaderText = this._strRegistor[1];
            tempColumn.DataPropertyName = "RedChipRegistor";
            tempColumn.ReadOnly = true;
            tempColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
            tempColumn.Width = cellWidth;
            dataGridView_RegistorList.Columns.Add(tempColumn);

            tempColumn = new DataGridViewTextBoxColumn();
            tempColumn.Name = "GreenChipRegistor";
            tempColumn.HeaderText = this._strRegistor[2];
            tempColumn.DataPropertyName = "GreenChipRegistor";
            tempColumn.ReadOnly = true;
            tempColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
            tempColumn.Width = cellWidth;
            dataGridView_RegistorList.Columns.Add(tempColumn);

            tempColumn = new DataGridViewTextBoxColumn();
            tempColumn.Name = "BlueChipRegistor";
            tempColumn.HeaderText = this._strRegistor[3];
            tempColumn.DataPropertyName = "BlueChipRegistor";
            tempColumn.ReadOnly = true;
            tempColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
            tempColumn.Width = cellWidth;
            dataGridView_RegistorList.Columns.Add(tempColumn);

            // Loop i runs from 2 to 34, giving 33 rows. Row r shows register number r + 1 and the
            // values at RegValue[r + 2]; for example, the first row shows number 1 and
            // RegValue[2]. RedProperty, GreenProperty and BlueProperty each need at least 35
            // RegValue entries.
            dataGridView_RegistorList.Rows.Clear();
            dataGridView_RegistorList.TabStop = false;
            for (int i = 2; i < 35; i++)
            {
                DataGridViewRow currentRow = new DataGridViewRow();
                currentRow.Height = 30;

                int index = this.dataGridView_RegistorList.Rows.Add(currentRow);
                this.dataGridView_RegistorList.Rows[index].Cells[0].Value = (i - 1).ToString();
                // Register values appear as four uppercase hex digits without a prefix; for
                // example, 419 shows as 01A3. GetDataFromAdvance parses this form back.
                this.dataGridView_RegistorList.Rows[index].Cells[1].Value = _extendProperty.RedProperty.RegValue[i].ToString("X4");
                this.dataGridView_RegistorList.Rows[index].Cells[2].Value = _extendProperty.GreenProperty.RegValue[i].ToString("X4");
                this.dataGridView_RegistorList.Rows[index].Cells[3].Value = _extendProperty.BlueProperty.RegValue[i].ToString("X4");

                // Only the colour cells can be edited. Each edit passes through
                // dataGridView_RegistorList_CellEndEdit, which replaces bad input with 0000.
                this.dataGridView_RegistorList.Rows[index].Cells[0].ReadOnly = true;
                this.dataGridView_RegistorList.Rows[index].Cells[1].ReadOnly = false;
                this.dataGridView_RegistorList.Rows[index].Cells[2].ReadOnly = false;
                this.dataGridView_RegistorList.Rows[index].Cells[3].ReadOnly = false;
            }
        }

        #region 模式切换
        /// <summary>
        /// Marks the switch as user-driven before toggling. UpdateMode then saves the edits of the
        /// view being left before showing the other one.
        /// </summary>
        private void crystalButton_expert_Click(object sender, EventArgs e)
        {
            // 鼠标点击的
            _isClick = true;
            UpdateMode(!_extendProperty.IsAdvancedMode);
        }

        /// <summary>
        /// Keeps the button text in line with the visible panel after any outside change to the
        /// text, such as a translation pass. While the expert panel is visible, the button offers
        /// the normal mode; otherwise it offers the advanced mode.
        /// </summary>
        private void crystalButton_expert_TextChanged(object sender, EventArgs e)
        {
            // 由于UpdateMode(true or false)会自动设置按钮文字，所以，不用执行此函数
            if (!_isInitUI)
            {
                // 刷新状态和文字匹配
                string strLanguage = "高级模式";

                if (this.panel_Expert.Visible)
                {
                    if (!CustomTransform.GetLanguageString("CommonsMode", this.LanguageTable, out strLanguage))
                    {
                        strLanguage = "普通模式";
                    }
                }
                else
                {
                    if (!CustomTransform.GetLanguageString("SeniorSMode", this.LanguageTable, out strLanguage))
                    {
                        strLanguage = "高级模式";
                    }
                }

                this.crystalButton_Advance.Text = strLanguage;
            }
        }

        /// <summary>
        /// enable true shows the expert grid and labels the button with the normal-mode text; false
        /// does the reverse. On a user click, the view being hidden is read into _extendProperty
        /// first, and then the newly shown view is refreshed from it.
        /// </summary>
        private void UpdateMode(bool enable)
        {
            _isInitUI = true;

            string strLanguage = "";
            if (enable)
            {
                panel_Expert.Visible = true;

                //======================================================
                if (!CustomTransform.GetLanguageString("CommonsMode", this.LanguageTable, out strLanguage))
                {
                    strLanguage = "普通模式";
                }
                //======================================================
                crystalButton_Advance.Text = strLanguage;
                if (_isClick)
                {
                    // Stores the normal-view edits in _extendProperty before the grid is refreshed
                    // from it.
                    GetDataFromOrdinary();
                    _isClick = false;
                }
                UpdateAdvanceUI();
            }
            else
            {
                panel_Expert.Visible = false;

                //======================================================
                if (!CustomTransform.GetLanguageString("SeniorSMode", this.LanguageTable, out strLanguage))
                {
                    strLanguage = "高级模式";
                }
                //======================================================
                crystalButton_Advance.Text = strLanguage;
                if (_isClick)
                {
                    GetDataFromAdvance();
                    _isClick = false;
                }
                UpdateOrdinaryUI();
            }

            // Saved last. SaveDataParam uses IsAdvancedMode to choose which view to read, so it
            // must match the visible panel.
            _extendProperty.IsAdvancedMode = enable;
            _isInitUI = false;
        }

        /// <summary>
        /// Reads each grid row back into the register arrays, with row r going to RegValue[r + 2],
        /// the reverse of InitRegistorList. Each cell is parsed as base-16 text into a ushort; for
        /// example, "01A3" becomes 419. Every cell must hold text, and CellEndEdit ensures this by
        /// replacing entries it cannot parse with 0000.
        /// </summary>
        private void GetDataFromAdvance()
        {
            if (dataGridView_RegistorList == null)
            {
                return;
            }

            for (int regIndex = 2; regIndex < dataGridView_RegistorList.RowCount + 2; regIndex++)
            {
                DataGridViewRow currentRow = dataGridView_RegistorList.Rows[regIndex - 2];

                _extendProperty.RedProperty.RegValue[regIndex] = Convert.ToUInt16(currentRow.Cells[1].Value.ToString(), 16);
                _extendProperty.GreenProperty.RegValue[regIndex] = Convert.ToUInt16(currentRow.Cells[2].Value.ToString(), 16);
                _extendProperty.BlueProperty.RegValue[regIndex] = Convert.ToUInt16(currentRow.Cells[3].Value.ToString(), 16);
            }
        }

        /// <summary>
        /// Rewrites the three colour columns from _extendProperty without rebuilding the grid. It
        /// relies on InitRegistorList having created the 33 rows, with the same row-to-register
        /// mapping.
        /// </summary>
        private void UpdateAdvanceUI()
        {
            for (int regIndex = 2; regIndex < 35; regIndex++)
            {
                dataGridView_RegistorList.Rows[regIndex - 2].Cells[1].Value = _extendProperty.RedProperty.RegValue[regIndex].ToString("X4");
                dataGridView_RegistorList.Rows[regIndex - 2].Cells[2].Value = _extendProperty.GreenProperty.RegValue[regIndex].ToString("X4");
                dataGridView_RegistorList.Rows[regIndex - 2].Cells[3].Value = _extendProperty.BlueProperty.RegValue[regIndex].ToString("X4");
            }
        }

        #endregion
        #region 配置界面
        /// <summary>
        /// Copies every normal-view control into _extendProperty, per colour where there are three
        /// boxes. It returns without changes if the property or any colour part is missing. The
        /// decimal-to-byte and decimal-to-ushort casts stay in range because of the designer
        /// maxima: 15, 31, 63, 7, 3 or 1 for the byte fields, and 1023 for the two ushort
        /// cross-board fields.
        /// </summary>
        private void GetDataFromOrdinary()
        {
            if (this._extendProperty == null
                || this._extendProperty.RedProperty == null
                || this._extendProperty.GreenProperty == null
                || this._extendProperty.BlueProperty == null)
            {
                return;
            }

            this._extendProperty.RedProperty.BlankingOneLevel = (byte)this.numericUpDown_RBlankingOneLevel.Value;
            this._extendProperty.GreenProperty.BlankingOneLevel = (byte)this.numericUpDown_GBlankingOneLevel.Value;
            this._extendProperty.BlueProperty.BlankingOneLevel = (byte)this.numericUpDown_BBlankingOneLevel.Value;

            this._extendProperty.RedProperty.BlankingTwoLevelEnable = this.checkBox_RBlankingTwoLevelEnable.Checked;
            this._extendProperty.GreenProperty.BlankingTwoLevelEnable = this.checkBox_GBlankingTwoLevelEnable.Checked;
            this._extendProperty.BlueProperty.BlankingTwoLevelEnable = this.checkBox_BBlankingTwoLevelEnable.Checked;

            this._extendProperty.RedProperty.BlankingTwoLevel = (byte)this.numericUpDown_RBlankingTwoLevel.Value;
            this._extendProperty.GreenProperty.BlankingTwoLevel = (byte)this.numericUpDown_GBlankingTwoLevel.Value;
            this._extendProperty.BlueProperty.BlankingTwoLevel = (byte)this.numericUpDown_BBlankingTwoLevel.Value;

            this._extendProperty.RedProperty.BlankingTwoTime = (byte)this.numericUpDown_RBlankingTwoTime.Value;
            this._extendProperty.GreenProperty.BlankingTwoTime = (byte)this.numericUpDown_GBlankingTwoTime.Value;
            this._extendProperty.BlueProperty.BlankingTwoTime = (byte)this.numericUpDown_BBlankingTwoTime.Value;

            this._extendProperty.RedProperty.TheFistScanDarkCompensationLevel = (byte)this.numericUpDown_RTheFistScanDarkCompensationLevel.Value;
            this._extendProperty.GreenProperty.TheFistScanDarkCompensationLevel = (byte)this.numericUpDown_GTheFistScanDarkCompensationLevel.Value;
            this._extendProperty.BlueProperty.TheFistScanDarkCompensationLevel = (byte)this.numericUpDown_BTheFistScanDarkCompensationLevel.Value;

            this._extendProperty.RedProperty.TheFistScanDarkCompensationTime = (byte)this.numericUpDown_RTheFistScanDarkCompensationTime.Value;
            this._extendProperty.GreenProperty.TheFistScanDarkCompensationTime = (byte)this.numericUpDown_GTheFistScanDarkCompensationTime.Value;
            this._extendProperty.BlueProperty.TheFistScanDarkCompensationTime = (byte)this.numericUpDown_BTheFistScanDarkCompensationTime.Value;

            this._extendProperty.RedProperty.LowGrayCompensationOne = (byte)this.numericUpDown_RLowGrayCompensationOne.Value;
            this._extendProperty.GreenProperty.LowGrayCompensationOne = (byte)this.numericUpDown_GLowGrayCompensationOne.Value;
            this._extendProperty.BlueProperty.LowGrayCompensationOne = (byte)this.numericUpDown_BLowGrayCompensationOne.Value;

            this._extendProperty.RedProperty.LowGrayCompensationTwo = (byte)this.numericUpDown_RLowGrayCompensationTwo.Value;
            this._extendProperty.GreenProperty.LowGrayCompensationTwo = (byte)this.numericUpDown_GLowGrayCompensationTwo.Value;
            this._extendProperty.BlueProperty.LowGrayCompensationTwo = (byte)this.numericUpDown_BLowGrayCompensationTwo.Value;

            this._extendProperty.RedProperty.LowGrayTransverseStriationImprove = (byte)this.numericUpDown_RLowGrayTransverseStriationImprove.Value;
            this._extendProperty.GreenProperty.LowGrayTransverseStriationImprove = (byte)this.numericUpDown_GLowGrayTransverseStriationImprove.Value;
            this._extendProperty.BlueProperty.LowGrayTransverseStriationImprove = (byte)this.numericUpDown_BLowGrayTransverseStriationImprove.Value;

            this._extendProperty.RedProperty.CouplingOptimizationTime = (byte)this.numericUpDown_RCouplingOptimizationTime.Value;
            this._extendProperty.GreenProperty.CouplingOptimizationTime = (byte)this.numericUpDown_GCouplingOptimizationTime.Value;
            this._extendProperty.BlueProperty.CouplingOptimizationTime = (byte)this.numericUpDown_BCouplingOptimizationTime.Value;

            this._extendProperty.RedProperty.ShortCircuitColorDeviationEn = this.checkBox_RShortCircuitColorDeviationEn.Checked;
            this._extendProperty.GreenProperty.ShortCircuitColorDeviationEn = this.checkBox_GShortCircuitColorDeviationEn.Checked;
            this._extendProperty.BlueProperty.ShortCircuitColorDeviationEn = this.checkBox_BShortCircuitColorDeviationEn.Checked;
            this._extendProperty.RedProperty.ShortCircuitColorDeviation = (byte)this.numericUpDown_RShortCircuitColorDeviation.Value;
            this._extendProperty.GreenProperty.ShortCircuitColorDeviation = (byte)this.numericUpDown_GShortCircuitColorDeviation.Value;
            this._extendProperty.BlueProperty.ShortCircuitColorDeviation = (byte)this.numericUpDown_BShortCircuitColorDeviation.Value;

            this._extendProperty.RedProperty.CouplingOptimizationWay = (byte)this.numericUpDown_RCouplingOptimizationWay.Value;
            this._extendProperty.GreenProperty.CouplingOptimizationWay = (byte)this.numericUpDown_GCouplingOptimizationWay.Value;
            this._extendProperty.BlueProperty.CouplingOptimizationWay = (byte)this.numericUpDown_BCouplingOptimizationWay.Value;

            this._extendProperty.RedProperty.CrossBoardOptimizationOne = (ushort)this.numericUpDown_RCrossBoardOptimizationOne.Value;
            this._extendProperty.GreenProperty.CrossBoardOptimizationOne = (ushort)this.numericUpDown_GCrossBoardOptimizationOne.Value;
            this._extendProperty.BlueProperty.CrossBoardOptimizationOne = (ushort)this.numericUpDown_BCrossBoardOptimizationOne.Value;

            this._extendProperty.RedProperty.CrossBoardOptimizationTwoEnable = this.checkBox_RCrossBoardOptimizationTwoEnable.Checked;
            this._extendProperty.GreenProperty.CrossBoardOptimizationTwoEnable = this.checkBox_GCrossBoardOptimizationTwoEnable.Checked;
            this._extendProperty.BlueProperty.CrossBoardOptimizationTwoEnable = this.checkBox_BCrossBoardOptimizationTwoEnable.Checked;

            this._extendProperty.RedProperty.CrossBoardOptimizationTwo = (ushort)this.numericUpDown_RCrossBoardOptimizationTwo.Value;
            this._extendProperty.GreenProperty.CrossBoardOptimizationTwo = (ushort)this.numericUpDown_GCrossBoardOptimizationTwo.Value;
            this._extendProperty.BlueProperty.CrossBoardOptimizationTwo = (ushort)this.numericUpDown_BCrossBoardOptimizationTwo.Value;

            this._extendProperty.RedProperty.CrossBoardOptimizationThreeEnable = this.checkBox_RCrossBoardOptimizationThreeEnable.Checked;
            this._extendProperty.GreenProperty.CrossBoardOptimizationThreeEnable = this.checkBox_GCrossBoardOptimizationThreeEnable.Checked;
            this._extendProperty.BlueProperty.CrossBoardOptimizationThreeEnable = this.checkBox_BCrossBoardOptimizationThreeEnable.Checked;

            this._extendProperty.RedProperty.CrossBoardOptimizationThree = (byte)this.numericUpDown_RCrossBoardOptimizationThree.Value;
            this._extendProperty.GreenProperty.CrossBoardOptimizationThree = (byte)this.numericUpDown_GCrossBoardOptimizationThree.Value;
            this._extendProperty.BlueProperty.CrossBoardOptimizationThree = (byte)this.numericUpDown_BCrossBoardOptimizationThree.Value;

            this._extendProperty.RedProperty.EliminateOpenCircuitCrossLevel = (byte)this.numericUpDown_REliminateOpenCircuitCrossLevel.Value;
            this._extendProperty.GreenProperty.EliminateOpenCircuitCrossLevel = (byte)this.numericUpDown_GEliminateOpenCircuitCrossLevel.Value;
            this._extendProperty.BlueProperty.EliminateOpenCircuitCrossLevel = (byte)this.numericUpDown_BEliminateOpenCircuitCrossLevel.Value;

            // The designer limits this box to 1 through 4. SendRemoveBadPointsData depends on that
            // range when it derives its level byte.
            this._extendProperty.CurrentCheckLevel = (byte)this.numericUpDown_CurrentCheckLevel.Value;

            this._extendProperty.BlackScreenMode = this.checkBox_BlackScreenMode.Checked;
            this._extendProperty.StandbyMode = this.checkBox_StandbyEnergyConservation.Checked;
            this._extendProperty.WisdomEnergyConservation = this.checkBox_WisdomEnergyConservation.Checked;
            this._extendProperty.TakePhotosOptimization = this.checkBox_TakePhotosOptimization.Checked;
            this._extendProperty.OpenCircuitCheckEnable = this.checkBox_OpenCircuitCheckEnable.Checked;
            // numericUpDown1 can only be edited while checkBox_liangduq is checked, but its value
            // is stored either way, together with that checkbox state.
            this._extendProperty.GammaMinValue = (byte)numericUpDown1.Value;
            this._extendProperty.GammaMinen = checkBox_liangduq.Checked;

            int redGain = 0;
            int greenGain = 0;
            int blueGain = 0;

            // The gain control returns its three gains through out parameters, which then replace
            // those in _extendProperty.
            this.uC_ChipCurrentGain1.GetCurrentGain(out redGain, out greenGain, out blueGain);

            this._extendProperty.RedGain = redGain;
            this._extendProperty.GreenGain = greenGain;
            this._extendProperty.BlueGain = blueGain;
        }

        /// <summary>
        /// The reverse of GetDataFromOrdinary: pushes _extendProperty into every normal-view
        /// control, with the same null guard. Numeric values go through
        /// SetNumericUpDownControlValue rather than being assigned to Value directly.
        /// </summary>
        private void UpdateOrdinaryUI()
        {
            if (this._extendProperty == null
                || this._extendProperty.RedProperty == null
                || this._extendProperty.GreenProperty == null
                || this._extendProperty.BlueProperty == null)
            {
                return;
            }
            // Setting this checkbox first lets its CheckedChanged handler enable or disable
            // numericUpDown1 to match before that box gets its value.
            checkBox_liangduq.Checked = this._extendProperty.GammaMinen;

            SetNumericUpDownControlValue(this.numericUpDown_RBlankingOneLevel, this._extendProperty.RedProperty.BlankingOneLevel);
            SetNumericUpDownControlValue(this.numericUpDown_GBlankingOneLevel, this._extendProperty.GreenProperty.BlankingOneLevel);
            SetNumericUpDownControlValue(this.numericUpDown_BBlankingOneLevel, this._extendProperty.BlueProperty.BlankingOneLevel);

            this.checkBox_RBlankingTwoLevelEnable.Checked = this._extendProperty.RedProperty.BlankingTwoLevelEnable;
            this.checkBox_GBlankingTwoLevelEnable.Checked = this._extendProperty.GreenProperty.BlankingTwoLevelEnable;
            this.checkBox_BBlankingTwoLevelEnable.Checked = this._extendProperty.BlueProperty.BlankingTwoLevelEnable;

            SetNumericUpDownControlValue(this.numericUpDown_RBlankingTwoLevel, this._extendProperty.RedProperty.BlankingTwoLevel);
            SetNumericUpDownControlValue(this.numericUpDown_GBlankingTwoLevel, this._extendProperty.GreenProperty.BlankingTwoLevel);
            SetNumericUpDownControlValue(this.numericUpDown_BBlankingTwoLevel, this._extendProperty.BlueProperty.BlankingTwoLevel);

            SetNumericUpDownControlValue(this.numericUpDown_RBlankingTwoTime, this._extendProperty.RedProperty.BlankingTwoTime);
            SetNumericUpDownControlValue(this.numericUpDown_GBlankingTwoTime, this._extendProperty.GreenProperty.BlankingTwoTime);
            SetNumericUpDownControlValue(this.numericUpDown_BBlankingTwoTime, this._extendProperty.BlueProperty.BlankingTwoTime);

            SetNumericUpDownControlValue(this.numericUpDown_RTheFistScanDarkCompensationLevel, this._extendProperty.RedProperty.TheFistScanDarkCompensationLevel);
            SetNumericUpDownControlValue(this.numericUpDown_GTheFistScanDarkCompensationLevel, this._extendProperty.GreenProperty.TheFistScanDarkCompensationLevel);
            SetNumericUpDownControlValue(this.numericUpDown_BTheFistScanDarkCompensationLevel, this._extendProperty.BlueProperty.TheFistScanDarkCompensationLevel);

            SetNumericUpDownControlValue(this.numericUpDown_RTheFistScanDarkCompensationTime, this._extendProperty.RedProperty.TheFistScanDarkCompensationTime);
            SetNumericUpDownControlValue(this.numericUpDown_GTheFistScanDarkCompensationTime, this._extendProperty.GreenProperty.TheFistScanDarkCompensationTime);
            SetNumericUpDownControlValue(this.numericUpDown_BTheFistScanDarkCompensationTime, this._extendProperty.BlueProperty.TheFistScanDarkCompensationTime);

            SetNumericUpDownControlValue(this.numericUpDown_RLowGrayCompensationOne, this._extendProperty.RedProperty.LowGrayCompensationOne);
            SetNumericUpDownControlValue(this.numericUpDown_GLowGrayCompensationOne, this._extendProperty.GreenProperty.LowGrayCompensationOne);
            SetNumericUpDownControlValue(this.numericUpDown_BLowGrayCompensationOne, this._extendProperty.BlueProperty.LowGrayCompensationOne);

            SetNumericUpDownControlValue(this.numericUpDown_RLowGrayCompensationTwo, this._extendProperty.RedProperty.LowGrayCompensationTwo);
            SetNumericUpDownControlValue(this.numericUpDown_GLowGrayCompensationTwo, this._extendProperty.GreenProperty.LowGrayCompensationTwo);
            SetNumericUpDownControlValue(this.numericUpDown_BLowGrayCompensationTwo, this._extendProperty.BlueProperty.LowGrayCompensationTwo);

            SetNumericUpDownControlValue(this.numericUpDown_RLowGrayTransverseStriationImprove, this._extendProperty.RedProperty.LowGrayTransverseStriationImprove);
            SetNumericUpDownControlValue(this.numericUpDown_GLowGrayTransverseStriationImprove, this._extendProperty.GreenProperty.LowGrayTransverseStriationImprove);
            SetNumericUpDownControlValue(this.numericUpDown_BLowGrayTransverseStriationImprove, this._extendProperty.BlueProperty.LowGrayTransverseStriationImprove);

            SetNumericUpDownControlValue(this.numericUpDown_RCouplingOptimizationTime, this._extendProperty.RedProperty.CouplingOptimizationTime);
            SetNumericUpDownControlValue(this.numericUpDown_GCouplingOptimizationTime, this._extendProperty.GreenProperty.CouplingOptimizationTime);
            SetNumericUpDownControlValue(this.numericUpDown_BCouplingOptimizationTime, this._extendProperty.BlueProperty.CouplingOptimizationTime);

            this.checkBox_RShortCircuitColorDeviationEn.Checked = this._extendProperty.RedProperty.ShortCircuitColorDeviationEn;
            this.checkBox_GShortCircuitColorDeviationEn.Checked = this._extendProperty.GreenProperty.ShortCircuitColorDeviationEn;
            this.checkBox_BShortCircuitColorDeviationEn.Checked = this._extendProperty.BlueProperty.ShortCircuitColorDeviationEn;

            SetNumericUpDownControlValue(this.numericUpDown_RShortCircuitColorDeviation, this._extendProperty.RedProperty.ShortCircuitColorDeviation);
            SetNumericUpDownControlValue(this.numericUpDown_GShortCircuitColorDeviation, this._extendProperty.GreenProperty.ShortCircuitColorDeviation);
            SetNumericUpDownControlValue(this.numericUpDown_BShortCircuitColorDeviation, this._extendProperty.BlueProperty.ShortCircuitColorDeviation);

            SetNumericUpDownControlValue(this.numericUpDown_RCouplingOptimizationWay, this._extendProperty.RedProperty.CouplingOptimizationWay);
            SetNumericUpDownControlValue(this.numericUpDown_GCouplingOptimizationWay, this._extendProperty.GreenProperty.CouplingOptimizationWay);
            SetNumericUpDownControlValue(this.numericUpDown_BCouplingOptimizationWay, this._extendProperty.BlueProperty.CouplingOptimizationWay);

            SetNumericUpDownControlValue(this.numericUpDown_RCrossBoardOptimizationOne, this._extendProperty.RedProperty.CrossBoardOptimizationOne);
            SetNumericUpDownControlValue(this.numericUpDown_GCrossBoardOptimizationOne, this._extendProperty.GreenProperty.CrossBoardOptimizationOne);
            SetNumericUpDownControlValue(this.numericUpDown_BCrossBoardOptimizationOne, this._extendProperty.BlueProperty.CrossBoardOptimizationOne);

            this.checkBox_RCrossBoardOptimizationTwoEnable.Checked = this._extendProperty.RedProperty.CrossBoardOptimizationTwoEnable;
            this.checkBox_GCrossBoardOptimizationTwoEnable.Checked = this._extendProperty.GreenProperty.CrossBoardOptimizationTwoEnable;
            this.checkBox_BCrossBoardOptimizationTwoEnable.Checked = this._extendProperty.BlueProperty.CrossBoardOptimizationTwoEnable;

            SetNumericUpDownControlValue(this.numericUpDown_RCrossBoardOptimizationTwo, this._extendProperty.RedProperty.CrossBoardOptimizationTwo);
            SetNumericUpDownControlValue(this.numericUpDown_GCrossBoardOptimizationTwo, this._extendProperty.GreenProperty.CrossBoardOptimizationTwo);
            SetNumericUpDownControlValue(this.numericUpDown_BCrossBoardOptimizationTwo, this._extendProperty.BlueProperty.CrossBoardOptimizationTwo);

            this.checkBox_RCrossBoardOptimizationThreeEnable.Checked = this._extendProperty.RedProperty.CrossBoardOptimizationThreeEnable;
            this.checkBox_GCrossBoardOptimizationThreeEnable.Checked = this._extendProperty.GreenProperty.CrossBoardOptimizationThreeEnable;
            this.checkBox_BCrossBoardOptimizationThreeEnable.Checked = this._extendProperty.BlueProperty.CrossBoardOptimizationThreeEnable;

            SetNumericUpDownControlValue(this.numericUpDown_RCrossBoardOptimizationThree, this._extendProperty.RedProperty.CrossBoardOptimizationThree);
            SetNumericUpDownControlValue(this.numericUpDown_GCrossBoardOptimizationThree, this._extendProperty.GreenProperty.CrossBoardOptimizationThree);
            SetNumericUpDownControlValue(this.numericUpDown_BCrossBoardOptimizationThree, this._extendProperty.BlueProperty.CrossBoardOptimizationThree);

            SetNumericUpDownControlValue(this.numericUpDown_REliminateOpenCircuitCrossLevel, this._extendProperty.RedProperty.EliminateOpenCircuitCrossLevel);
            SetNumericUpDownControlValue(this.numericUpDown_GEliminateOpenCircuitCrossLevel, this._extendProperty.GreenProperty.EliminateOpenCircuitCrossLevel);
            SetNumericUpDownControlValue(this.numericUpDown_BEliminateOpenCircuitCrossLevel, this._extendProperty.BlueProperty.EliminateOpenCircuitCrossLevel);

            SetNumericUpDownControlValue(this.numericUpDown_CurrentCheckLevel, this._extendProperty.CurrentCheckLevel);
            SetNumericUpDownControlValue(numericUpDown1, this._extendProperty.GammaMinValue);

            this.checkBox_BlackScreenMode.Checked = this._extendProperty.BlackScreenMode;
            this.checkBox_StandbyEnergyConservation.Checked = this._extendProperty.StandbyMode;
            this.checkBox_WisdomEnergyConservation.Checked = this._extendProperty.WisdomEnergyConservation;
            this.checkBox_TakePhotosOptimization.Checked = this._extendProperty.TakePhotosOptimization;
            this.checkBox_OpenCircuitCheckEnable.Checked = this._extendProperty.OpenCircuitCheckEnable;

            // The remove-bad-points button follows the open-circuit detection flag, the same rule
            // the checkbox click handler applies.
            this.crystalButton_SetConfig.Enabled = this.checkBox_OpenCircuitCheckEnable.Checked;

            this.uC_ChipCurrentGain1.SetCurrentGain(this._extendProperty.RedGain,
                                                    this._extendProperty.GreenGain,
                                                    this._extendProperty.BlueGain);
        }
        #endregion
        /// <summary>
        /// The send button's handler only starts SendRegData.
        /// </summary>
        private void crystalButton_SewndData_Click(object sender, EventArgs e)
        {
            SendRegData();
        }

        /// <summary>
        /// Sends the chip settings in four steps. First SaveDataParam reads the visible view into
        /// _extendProperty. Then comes a one-byte photo flag write, then the register block, and
        /// last the three gamma tables. Only the register block carries a tag, so only that write
        /// produces the success message in CompleteRequestDealing.
        /// </summary>
        private void SendRegData()
        {
            if (this._extendProperty == null)
            {
                return;
            }

            SaveDataParam();

            // 拍照优化
            if (this._extendProperty.TakePhotosOptimization)
            {
                // With photo optimisation on, the single byte 90 is written; with it off, the
                // single byte is 0 from a new one-element array.
                SendRegDataToHW(0x2000168, new byte[] { 90 });
            }
            else
            {
                SendRegDataToHW(0x2000168, new byte[1]);
            }

            // 寄存器操作
            byte[] dataBytes = this._extendProperty.GetSpecialGroupBytes();
            // GetSpecialGroupBytes may return null, and the register block is then skipped. The
            // photo flag and gamma writes still go out.
            if (dataBytes != null)
            {
                SendRegDataToHW(0x1B000000, dataBytes, "SendRegistorDataToHW");
            }

            // Gamma表
            SendRegDataToHW(0x5000000, ScanBdProp.RedGammaTable);
            SendRegDataToHW(0x5000200, ScanBdProp.GreenGammaTable);
            SendRegDataToHW(0x5000400, ScanBdProp.BlueGammaTable);
        }

        /// <summary>
        /// Turns completed hardware requests into user messages. Success means AckCode 0, a Success
        /// comm result and an ok pack result; the message is then picked by Tag. Successful
        /// requests with other tags or no tag, such as the gamma writes, show nothing. A request
        /// that fails any of the three checks shows the failure warning whatever its tag.
        /// </summary>
        protected override void CompleteRequestDealing(object sender, CompletePackageRequestEventArgs e)
        {
            string strLanguage;
            if (this.InvokeRequired)
            {
                CompletePackageRequestEventHandler req = new CompletePackageRequestEventHandler(CompleteRequestDealing);

                // Invoke blocks until the same handler has run again on the UI thread. Only that
                // second pass shows message boxes, which need the UI thread.
                this.Invoke(req, sender, e);
            }
            else
            {
                strLanguage = string.Empty;              
                if (e.Request.AckCode == 0 &&
                    e.Request.CommResult == Nova.IO.Port.CommResults.Success && e.Request.PackResult == PackageResults.ok)
                {
                    if (e.Request.Tag == "SendRegistorDataToHW")
                    {
                        if (!CustomTransform.GetLanguageString("SendExtendDataSuccessd", this.LanguageTable, out strLanguage))
                        {
                            strLanguage = "发送成功！";
                        }

                        CustomMessageBox.ShowCustomMessageBox(this.ParentForm, strLanguage, "", MessageBoxButtons.OK, MessageBoxIconType.Information);
                    }

                    //复位
                    if (e.Request.Tag == "SendDataReset")
                    {
                        if (!CustomTransform.GetLanguageString("SendDtatReset", this.LanguageTable, out strLanguage))
                        {
                            strLanguage = "重置成功！";
                        }

                        CustomMessageBox.ShowCustomMessageBox(this.ParentForm, strLanguage, "", MessageBoxButtons.OK, MessageBoxIconType.Information);
                    }

                    if (e.Request.Tag == "SendRemoveBadPointsCommand")
                    {
                        if (!CustomTransform.GetLanguageString("SetDataSuccessd", this.LanguageTable, out strLanguage))
                        {
                            strLanguage = "去除坏点成功！";
                        }

                        CustomMessageBox.ShowCustomMessageBox(this.ParentForm, strLanguage, "", MessageBoxButtons.OK, MessageBoxIconType.Information);
                    }
                }
                else
                {
                    if (!CustomTransform.GetLanguageString("SendExtendDataFault", this.LanguageTable, out strLanguage))
                    {
                        strLanguage = "发送失败！";
                    }

                    CustomMessageBox.ShowCustomMessageBox(this.ParentForm, strLanguage, "", MessageBoxButtons.OK, MessageBoxIconType.Warning);
                }
            }
        }

        #region 参数恢复
        /// <summary>
        /// Resets the registers to the chip defaults, then puts back the eight cached scan values
        /// so the defaults do not replace them. It refreshes only the visible view and sets
        /// IsAdvancedMode to match the panel shown.
        /// </summary>
        private void crystalButton_DefalutValue_Click(object sender, EventArgs e)
        {
            this._extendProperty.SetChipRegisterDefaultValue();
            ResetScanPropParams();

            if (this.panel_Expert.Visible)
            {
                this._extendProperty.IsAdvancedMode = true;
                UpdateAdvanceUI();
            }
            else
            {
                this._extendProperty.IsAdvancedMode = false;
                UpdateOrdinaryUI();
            }
        }
        #endregion

        // 保存配置
        public override void SaveDataParam()
        {
            // Reads from the view that IsAdvancedMode marks as active, because the hidden view may
            // hold stale values. It then restores the eight cached scan values, so saving never
            // changes them.
            if (!this._extendProperty.IsAdvancedMode)
            {
                GetDataFromOrdinary();
            }
            else
            {
                GetDataFromAdvance();
            }

            ResetScanPropParams();
        }

        // 重置扫描属性参数
        private void ResetScanPropParams()
        {
            // Writes the snapshot taken by the ScanBdProp setter back into _extendProperty. It is
            // called after each bulk change so these scan fields end up equal to what the setter
            // received. The Subfield value comes from the _lineScanGamma field.
            _extendProperty.ScanType = _scanType;
            _extendProperty.GclkFreqP1 = _gclkFreqP1;
            _extendProperty.GclkFreqP2 = _gclkFreqP2;
            _extendProperty.GclkFreqP3 = _gclkFreqP3;
            _extendProperty.Subfield = _lineScanGamma;
            _extendProperty.RefNumPerVs = _refNumPerVs;

            _extendProperty.SmartValue = _smartValue;
            _extendProperty.LowGrayHigh = _lowGrayHigh;
        }

        /// <summary>
        /// Checks an edited register cell. The text is parsed as base-16 Int32, which also accepts
        /// a 0x prefix. Values above 65535 are reset to 0000 with a warning. So is an 8-digit value
        /// with the top bit set; for example, "FFFFFFFF" parses to -1. Text that will not parse,
        /// more than 8 digits, or an emptied cell makes the parse throw, and the catch resets the
        /// cell the same way. Valid input is left as typed, for example "1a", and
        /// GetDataFromAdvance still parses it.
        /// </summary>
        private void dataGridView_RegistorList_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            string strLanguage;
            int rowindex = e.RowIndex;
            int columnindex = e.ColumnIndex;
            
            // The warning text is looked up once per edit, before validation, so both reset paths
            // show the same message.
            if (!CustomTransform.GetLanguageString("InputDataFormatError", this.LanguageTable, out strLanguage))
            {
                strLanguage = "格式不正确！（请输入0x0000~0xFFFF之间四位十六进制数）";
            }

            try
            {// 判断输入的是不是十六进制数（无符号Hex类型）
           
                int num = Convert.ToInt32(dataGridView_RegistorList.Rows[rowindex].Cells[columnindex].Value.ToString(), 16);
                if (num < 0 || num > 65535)
                {
                    dataGridView_RegistorList.Rows[rowindex].Cells[columnindex].Value = 0.ToString("X4");
                    CustomMessageBox.ShowCustomMessageBox(this.ParentForm, strLanguage, "", MessageBoxButtons.OK, MessageBoxIconType.Warning);

                }
            }
            catch
            {
                dataGridView_RegistorList.Rows[rowindex].Cells[columnindex].Value = 0.ToString("X4");
                CustomMessageBox.ShowCustomMessageBox(this.ParentForm, strLanguage, "", MessageBoxButtons.OK, MessageBoxIconType.Warning);
            }

        }


        /// <summary>
        /// Runs after the click has toggled the checkbox, so Checked already holds the new state.
        /// The state enables or disables the remove-bad-points button, is passed to
        /// SetBadPointEnToHW, and is stored in _extendProperty. Only after that are register 20's
        /// bytes read and written to both addresses.
        /// </summary>
        private void checkBox_RemoveBadPointsEnable_Click(object sender, EventArgs e)
        {
            bool enable = this.checkBox_OpenCircuitCheckEnable.Checked;

            this.crystalButton_SetConfig.Enabled = enable;

            SetBadPointEnToHW(enable);
            this._extendProperty.OpenCircuitCheckEnable = enable;


            byte[] dataBytes = this._extendProperty.GetRegValueByIndex(20);
            // 寄存器20，一共两个
            SendRegDataToHW(0x1B000090, dataBytes);
            SendRegDataToHW(0x1B000318, dataBytes);
        }

        private void crystalButton_RemoveBadPoints_Click(object sender, EventArgs e)
        {
            SendRemoveBadPointsData();
        }

        /// <summary>
        /// Builds a 48-byte buffer of 6 groups, 8 bytes each. Group i holds
        /// RemoveBadPointsRegValue[i] for red, green, blue and VRed as little-endian 16-bit pairs;
        /// for example, a red value of 0x1234 puts 0x34 at 8i and 0x12 at 8i + 1. Some low bytes
        /// are then overwritten before the buffer is sent.
        /// </summary>
        private void SendRemoveBadPointsData()
        {
            byte[] dataBytesOld = new byte[6 * 8];

            // 24, 26, 28为坏点检测值
            for (int i = 0; i < 6; i++)
            {
                dataBytesOld[i * 8] = (byte)_extendProperty.RedProperty.RemoveBadPointsRegValue[i];
                dataBytesOld[i * 8 + 1] = (byte)(_extendProperty.RedProperty.RemoveBadPointsRegValue[i] >> 8);

                dataBytesOld[i * 8 + 2] = (byte)_extendProperty.GreenProperty.RemoveBadPointsRegValue[i];
                dataBytesOld[i * 8 + 3] = (byte)(_extendProperty.GreenProperty.RemoveBadPointsRegValue[i] >> 8);

                dataBytesOld[i * 8 + 4] = (byte)_extendProperty.BlueProperty.RemoveBadPointsRegValue[i];
                dataBytesOld[i * 8 + 5] = (byte)(_extendProperty.BlueProperty.RemoveBadPointsRegValue[i] >> 8);

                dataBytesOld[i * 8 + 6] = (byte)_extendProperty.VRedProperty.RemoveBadPointsRegValue[i];
                dataBytesOld[i * 8 + 7] = (byte)(_extendProperty.VRedProperty.RemoveBadPointsRegValue[i] >> 8);
            }

            // Level byte from the current-check box, whose range is 1 to 4. Levels 1, 2, 3 and 4
            // give 0x30, 0x20, 0x10 and 0x00; for example, level 1 gives (4 - 1) * 0x10 = 48.
            byte bitbrick = (byte)((4 - (byte)this.numericUpDown_CurrentCheckLevel.Value) * 0x10);

            // i takes the values 16, 18 and 20: the red, green and blue low bytes of group 2. The
            // high bytes there keep the values from the loop above.
            for (int i = 16; i < 21; i += 2)
            {
                dataBytesOld[i] = bitbrick;
            }
            // Offset 24 starts group 3, so offsets 24, 26 and 28 are the red, green and blue low
            // bytes there. The (byte) cast keeps at most the low 8 bits of each register 20 value.
            int where = 24;
            // 寄存器20
            dataBytesOld[where] = (byte)UShortOperation.GetBitsValue(_extendProperty.RedProperty.RegValue[20], 7, 0);
            dataBytesOld[where + 2] = (byte)UShortOperation.GetBitsValue(_extendProperty.GreenProperty.RegValue[20], 7, 0);
            dataBytesOld[where + 4] = (byte)UShortOperation.GetBitsValue(_extendProperty.BlueProperty.RegValue[20], 7, 0);

            // The tag makes CompleteRequestDealing show the remove-bad-points success message for
            // this write.
            SendRegDataToHW(0x1B000300, dataBytesOld, "SendRemoveBadPointsCommand");

            // Leaves a 50 ms gap between the data write and the following one-byte command. It
            // runs on the UI thread, so the control does not respond during that time.
            Thread.Sleep(50);

            // 2表示去除坏点
            SendRegDataToHW(0x100009E, new byte[] { 0x02 });
        }
        #region 设置默认的寄存器的值
        //设置默认的寄存器的值
        private void CrystalButton_DefaultValueOne_Click(object sender, EventArgs e)
        {
            // Preset 1 applies only the plain chip defaults; see SetDefaultRegValueByIndex.
            SetDefaultRegValueByIndex(1);
        }

        //设置默认的寄存器的值
        private void CrystalButton_DefaultValueTwo_Click(object sender, EventArgs e)
        {
            SetDefaultRegValueByIndex(2);
        }

        //设置默认的寄存器的值
        private void CrystalButton_DefaultValueThree_Click(object sender, EventArgs e)
        {
            SetDefaultRegValueByIndex(3);
        }

        //设置默认的寄存器的值
        private void CrystalButton_DefaultValueFour_Click(object sender, EventArgs e)
        {
            SetDefaultRegValueByIndex(4);
        }

        /// <summary>
        /// Every preset starts from SetChipRegisterDefaultValue and the restored scan snapshot.
        /// Presets 2, 3 and 4 then override chosen registers with red, green and blue values; any
        /// other index keeps the plain defaults. For example, presets 2 and 4 differ in register
        /// 28's green and blue values (7303 against 7175), and preset 4 also sets registers 6 and
        /// 11. The buttons sit on panel_Normal, so only the normal view is refreshed.
        /// </summary>
        private void SetDefaultRegValueByIndex(int index)
        {
            this._extendProperty.SetChipRegisterDefaultValue();
            ResetScanPropParams();

            if (index == 2)
            {
                this._extendProperty.SetRegDefaultValue(12, 3172, 3122, 3082);

                this._extendProperty.SetRegDefaultValue(20, 5172, 5138, 5138);
                this._extendProperty.SetRegDefaultValue(21, 5411, 5395, 5395);
                this._extendProperty.SetRegDefaultValue(28, 7177, 7303, 7303);
            }
            else if (index == 3)
            {
                this._extendProperty.SetRegDefaultValue(6, 1728);
                this._extendProperty.SetRegDefaultValue(12, 3172, 3088, 3088);

                this._extendProperty.SetRegDefaultValue(20, 5172, 5138, 5138);
                this._extendProperty.SetRegDefaultValue(21, 5411, 5395, 5395);
                this._extendProperty.SetRegDefaultValue(27, 7050, 7048, 7048);
                this._extendProperty.SetRegDefaultValue(28, 7177, 7303, 7303);
                this._extendProperty.SetRegDefaultValue(30, 7688);
            }
            else if (index == 4)
            {
                this._extendProperty.SetRegDefaultValue(12, 3172, 3122, 3082);
                this._extendProperty.SetRegDefaultValue(6, 1728);
                this._extendProperty.SetRegDefaultValue(11, 2820);

                this._extendProperty.SetRegDefaultValue(20, 5172, 5138, 5138);
                this._extendProperty.SetRegDefaultValue(21, 5411, 5395, 5395);
                this._extendProperty.SetRegDefaultValue(28, 7177, 7175, 7175);
            }

            UpdateOrdinaryUI();
        }
        #endregion

        /// <summary>
        /// Keeps numericUpDown1 editable only while this checkbox is checked. The designer starts
        /// the box disabled to match an unchecked box.
        /// </summary>
        private void checkBox_liangduq_CheckedChanged(object sender, EventArgs e)
        {
            numericUpDown1.Enabled = checkBox_liangduq.Checked;
        }

        #region 初始按钮
        /// <summary>
        /// Highlights the gamma button whose file table matches the current red gamma table. Files
        /// A to E are read and compared in order, and the first match also copies that file's table
        /// into _gammaTable. With no match, no button is highlighted and the red table is copied
        /// into _gammaTable. Each call rereads the files from disk.
        /// </summary>
        private void InitialPopButton()
        {
            if (null != _scanBoardProperty)
            {
                byte[] gammaTable = GetFileGammaTable(GAMMAA);
                if (GammaTableInfo.CompareGetSelectedType(_scanBoardProperty.RedGammaTable, gammaTable))
                {
                    this.AllowSenderSingleRidge(this.popButton_GammaA);                   
                    Array.Copy(gammaTable, _gammaTable, gammaTable.Length);                    
                    return;
                }

                gammaTable = GetFileGammaTable(GAMMAB);
                if (GammaTableInfo.CompareGetSelectedType(_scanBoardProperty.RedGammaTable, gammaTable))
                {
                    this.AllowSenderSingleRidge(this.popButton_GammaB);
                    Array.Copy(gammaTable, _gammaTable, gammaTable.Length);
                    return;
                }

                gammaTable = GetFileGammaTable(GAMMAC);
                if (GammaTableInfo.CompareGetSelectedType(_scanBoardProperty.RedGammaTable, gammaTable))
                {
                    this.AllowSenderSingleRidge(this.popButton_GammaC);
                    Array.Copy(gammaTable, _gammaTable, gammaTable.Length);
                    return;
                }

                gammaTable = GetFileGammaTable(GAMMAD);
                if (GammaTableInfo.CompareGetSelectedType(_scanBoardProperty.RedGammaTable, gammaTable))
                {
                    this.AllowSenderSingleRidge(this.popButton_GammaD);
                    Array.Copy(gammaTable, _gammaTable, gammaTable.Length);
                    return;
                }

                gammaTable = GetFileGammaTable(GAMMAE);
                if (GammaTableInfo.CompareGetSelectedType(_scanBoardProperty.RedGammaTable, gammaTable))
                {
                    this.AllowSenderSingleRidge(this.popButton_GammaE);
                    Array.Copy(gammaTable, _gammaTable, gammaTable.Length);
                    return;
                }
                // Reached only when none of the five files matched. The copy length comes from the
                // last table loaded, the one from file E.
                Array.Copy(_scanBoardProperty.RedGammaTable, _gammaTable, gammaTable.Length);
            }
        }
        #endregion
        /// <summary>
        /// Loads file A and makes the new array both _gammaTable and the red table, so the two
        /// share one array afterwards. It highlights button A and sets GammaValue to 255.
        /// ChangeGammaValue then copies the table into the green and blue tables; the red copy is
        /// onto itself.
        /// </summary>
        private void popButton_Gamma1_Click(object sender, EventArgs e)
        {
            string filepath = ConstValue.COMMONDATA_PATH + GAMMAA;
            int[] gt = GammaTableInfo.LoadGammaTableForFile(filepath);
            this._gammaTable = GammaTableInfo.GetGammaTableValue(gt);

            //Gammatable
            this._scanBoardProperty.RedGammaTable = this._gammaTable;
            this.AllowSenderSingleRidge(this.popButton_GammaA);

            this._scanBoardProperty.GammaValue = 255;
            this.ChangeGammaValue();
        }



        /// <summary>
        /// Same steps as button A, using file B and button B. The other lettered buttons follow the
        /// same pattern with their own file.
        /// </summary>
        private void popButton_Gamma2_Click(object sender, EventArgs e)
        {
            string filepath = ConstValue.COMMONDATA_PATH + GAMMAB;
            int[] gt = GammaTableInfo.LoadGammaTableForFile(filepath);
            this._gammaTable = GammaTableInfo.GetGammaTableValue(gt);

            this._scanBoardProperty.RedGammaTable = this._gammaTable;
            this.AllowSenderSingleRidge(this.popButton_GammaB);

            this._scanBoardProperty.GammaValue = 255;
            this.ChangeGammaValue();
        }

        private void popButton_Gamma3_Click(object sender, EventArgs e)
        {
            string filepath = ConstValue.COMMONDATA_PATH + GAMMAC;
            int[] gt = GammaTableInfo.LoadGammaTableForFile(filepath);
            this._gammaTable = GammaTableInfo.GetGammaTableValue(gt);

            this._scanBoardProperty.RedGammaTable = this._gammaTable;
            this.AllowSenderSingleRidge(this.popButton_GammaC);

            this._scanBoardProperty.GammaValue = 255;
            this.ChangeGammaValue();
        }

        private void popButton_Gamma4_Click(object sender, EventArgs e)
        {
            string filepath = ConstValue.COMMONDATA_PATH + GAMMAD;
            int[] gt = GammaTableInfo.LoadGammaTableForFile(filepath);
            this._gammaTable = GammaTableInfo.GetGammaTableValue(gt);

            //Gammatable
            this._scanBoardProperty.RedGammaTable = this._gammaTable;
            this.AllowSenderSingleRidge(this.popButton_GammaD);

            this._scanBoardProperty.GammaValue = 255;
            this.ChangeGammaValue();
        }

        private void popButton_Gamma5_Click(object sender, EventArgs e)
        {
            string filepath = ConstValue.COMMONDATA_PATH + GAMMAE;
            int[] gt = GammaTableInfo.LoadGammaTableForFile(filepath);
            this._gammaTable = GammaTableInfo.GetGammaTableValue(gt);

            this._scanBoardProperty.RedGammaTable = this._gammaTable;
            this.AllowSenderSingleRidge(this.popButton_GammaE);

            this._scanBoardProperty.GammaValue = 255;
            this.ChangeGammaValue();
        }

        /// <summary>
        /// Spreads _gammaTable to all three colour tables. A table that is null or shorter than the
        /// source is replaced with a new array of the source length. A longer table is kept, and
        /// only its first part is overwritten; for example, a 512-byte source leaves bytes 512 to
        /// 1023 of a 1024-byte table unchanged.
        /// </summary>
        private void ChangeGammaValue()
        {
            if (null != this._scanBoardProperty)
            {
                if (null == _scanBoardProperty.RedGammaTable ||
                    _scanBoardProperty.RedGammaTable.Length < this._gammaTable.Length)
                {
                    _scanBoardProperty.RedGammaTable = new byte[this._gammaTable.Length];
                }

                if (null == _scanBoardProperty.GreenGammaTable ||
                    _scanBoardProperty.GreenGammaTable.Length < this._gammaTable.Length)
                {
                    _scanBoardProperty.GreenGammaTable = new byte[this._gammaTable.Length];
                }

                if (null == _scanBoardProperty.BlueGammaTable ||
                    _scanBoardProperty.BlueGammaTable.Length < this._gammaTable.Length)
                {
                    _scanBoardProperty.BlueGammaTable = new byte[this._gammaTable.Length];
                }

                Array.Copy(this._gammaTable, 0, _scanBoardProperty.RedGammaTable, 0, this._gammaTable.Length);
                Array.Copy(this._gammaTable, 0, _scanBoardProperty.GreenGammaTable, 0, this._gammaTable.Length);
                Array.Copy(this._gammaTable, 0, _scanBoardProperty.BlueGammaTable, 0, this._gammaTable.Length);
            }
        }

        /// <summary>
        /// 获取本地gamma值
        /// </summary>
        /// <param name="name">gamma文件名</param>
        /// <returns></returns>
        private byte[] GetFileGammaTable(string name)
        {
            // Reads the named file from ConstValue.COMMONDATA_PATH as ints, then converts them to
            // the byte table form used by every gamma comparison and copy in this control.
            int[] gt = GammaTableInfo.LoadGammaTableForFile(ConstValue.COMMONDATA_PATH + name);
            return GammaTableInfo.GetGammaTableValue(gt);
        }
        // 允许单按钮背景
        private void AllowSenderSingleRidge(PopButton popButton)
        {
            // Clears the frame on all six gamma buttons, then gives only the passed button the
            // thick frame. Passing null leaves every button unframed.
            this.popButton_GammaA.ButtonBorderStyle = ButtonBorderStyleType.None;
            this.popButton_GammaB.ButtonBorderStyle = ButtonBorderStyleType.None;
            this.popButton_GammaC.ButtonBorderStyle = ButtonBorderStyleType.None;
            this.popButton_GammaD.ButtonBorderStyle = ButtonBorderStyleType.None;
            this.popButton_GammaE.ButtonBorderStyle = ButtonBorderStyleType.None;
            this.popButton_SelfTest.ButtonBorderStyle = ButtonBorderStyleType.None;



            if (null != popButton)
            {
                popButton.ButtonBorderStyle = ButtonBorderStyleType.SkyBlueThickFrame;
            }
        }

        /// <summary>
        /// Sets GammaValue to 28 and highlights the self-defined button, without changing
        /// _gammaTable. It then passes ScanBdProp to
        /// ChipSM16289ScannerConfigData.GetGammaTableCreateFile; reading ScanBdProp copies
        /// _extendProperty into the chip property first.
        /// </summary>
        private void popButton_SelfTest_Click(object sender, EventArgs e)
        {
            this._scanBoardProperty.GammaValue = 28;
            this.AllowSenderSingleRidge(this.popButton_SelfTest);


            ChipSM16289ScannerConfigData chipData = new ChipSM16289ScannerConfigData();
            chipData.GetGammaTableCreateFile(false, false, "", this.ScanBdProp);
        }

        /// <summary>
        /// Shows each gamma button's own text as its tooltip. ShowAlways keeps the tooltip
        /// available even when the control is not active. The tooltip is rebuilt if the field has
        /// become null.
        /// </summary>
        private void popButton_Gamma_MouseMouseHover(object sender, EventArgs e)
        {
            PopButton button = sender as PopButton;
            if (button != null)
            {
                if (this._toolTip == null)
                {
                    this._toolTip = new ToolTip();
                }

                this._toolTip.ShowAlways = true;
                this._toolTip.SetToolTip(button, button.Text);
            }
        }

        #region 判断numericUpDown的输入框是否为空，若为空，给一个默认值0，以免出现异常错误
        /// <summary>
        /// Reading Value makes the box parse any text still being typed. That value is then written
        /// back through SetNumericUpDownControlValue. The (int) cast drops any fraction.
        /// </summary>
        private void numericUpDown_NullValueJudgment_leave(object sender, EventArgs e)
        {
            SetNumericUpDownControlValue(sender as NumericUpDown, (int)(sender as NumericUpDown).Value);
        }
        #endregion

        #region 组件设计器生成的代码
        /// <summary>
        /// Container for designer components. Dispose releases it when it is not null.
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// Disposes the designer components only on an explicit dispose, then lets the base class
        /// release the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout. panel_Normal sits at (3, 4) and panel_Expert at (656, 4), each 563
        /// pixels high, with the grid filling the expert panel. The numeric maxima and minima set
        /// here keep the casts in GetDataFromOrdinary in range, and the wiring connects every
        /// handler in this class, including the Load handler.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(UC_SM16289Extend));
            FontAdjuster fontAdjuster1 = new FontAdjuster();
            this.label_redChip = new System.Windows.Forms.Label();
            this.label_greenChip = new System.Windows.Forms.Label();
            this.label_blueChip = new System.Windows.Forms.Label();
            this.panel_Normal = new System.Windows.Forms.Panel();
            this.checkBox_StandbyEnergyConservation = new System.Windows.Forms.CheckBox();
            this.numericUpDown_BShortCircuitColorDeviation = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_GShortCircuitColorDeviation = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_RShortCircuitColorDeviation = new System.Windows.Forms.NumericUpDown();
            this.checkBox_BShortCircuitColorDeviationEn = new System.Windows.Forms.CheckBox();
            this.checkBox_RShortCircuitColorDeviationEn = new System.Windows.Forms.CheckBox();
            this.checkBox_GShortCircuitColorDeviationEn = new System.Windows.Forms.CheckBox();
            this.label_ShortCircuitColorDeviationEn = new System.Windows.Forms.Label();
            this.numericUpDown_BCouplingOptimizationTime = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_GCouplingOptimizationTime = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_RCouplingOptimizationTime = new System.Windows.Forms.NumericUpDown();
            this.label_OUHEADD = new System.Windows.Forms.Label();
            this.popButton_SelfTest = new PopButton();
            this.popButton_GammaC = new PopButton();
            this.popButton_GammaB = new PopButton();
            this.popButton_GammaE = new PopButton();
            this.popButton_GammaA = new PopButton();
            this.popButton_GammaD = new PopButton();
            this.checkBox_liangduq = new System.Windows.Forms.CheckBox();
            this.numericUpDown1 = new System.Windows.Forms.NumericUpDown();
            this.label_RightEdit = new System.Windows.Forms.Label();
            this.CrystalButton_DefaultFour = new CrystalButton();
            this.CrystalButton_DefaultThree = new CrystalButton();
            this.CrystalButton_DefaultTwo = new CrystalButton();
            this.CrystalButton_DefaultOne = new CrystalButton();
            this.crystalButton_SetConfig = new CrystalButton();
            this.uC_ChipCurrentGain1 = new UC_ChipCurrentGain();
            this.numericUpDown_BCrossBoardOptimizationThree = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_BCrossBoardOptimizationTwo = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_GBlankingTwoTime = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_RBlankingTwoTime = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_BBlankingTwoTime = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_BLowGrayTransverseStriationImprove = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_BLowGrayCompensationTwo = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_BLowGrayCompensationOne = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_BTheFistScanDarkCompensationTime = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_BTheFistScanDarkCompensationLevel = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_BBlankingTwoLevel = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_BEliminateOpenCircuitCrossLevel = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_BCrossBoardOptimizationOne = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_BCouplingOptimizationWay = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_BTheFistScanDarkCompensation = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_BBlankingOneLevel = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_GCrossBoardOptimizationThree = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_GCrossBoardOptimizationTwo = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_GLowGrayTransverseStriationImprove = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_GLowGrayCompensationTwo = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_GLowGrayCompensationOne = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_GTheFistScanDarkCompensationTime = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_GTheFistScanDarkCompensationLevel = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_GBlankingTwoLevel = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_GEliminateOpenCircuitCrossLevel = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_GCrossBoardOptimizationOne = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_GCouplingOptimizationWay = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_GTheFistScanDarkCompensation = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_GBlankingOneLevel = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_CurrentCheckLevel = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_RLowGrayTransverseStriationImprove = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_RLowGrayCompensationTwo = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_RLowGrayCompensationOne = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_RTheFistScanDarkCompensationTime = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_RCrossBoardOptimizationThree = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_RCrossBoardOptimizationTwo = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_REliminateOpenCircuitCrossLevel = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_RCrossBoardOptimizationOne = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_RCouplingOptimizationWay = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_RTheFistScanDarkCompensation = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_RTheFistScanDarkCompensationLevel = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_RBlankingTwoLevel = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_RBlankingOneLevel = new System.Windows.Forms.NumericUpDown();
            this.checkBox_BCrossBoardOptimizationThreeEnable = new System.Windows.Forms.CheckBox();
            this.checkBox_BCrossBoardOptimizationTwoEnable = new System.Windows.Forms.CheckBox();
            this.checkBox_BBlankingTwoLevelEnable = new System.Windows.Forms.CheckBox();
            this.label_CrossBoardOptimizationThree = new System.Windows.Forms.Label();
            this.label_CrossBoardOptimizationTwo = new System.Windows.Forms.Label();
            this.checkBox_RCrossBoardOptimizationThreeEnable = new System.Windows.Forms.CheckBox();
            this.checkBox_RCrossBoardOptimizationTwoEnable = new System.Windows.Forms.CheckBox();
            this.checkBox_RBlankingTwoLevelEnable = new System.Windows.Forms.CheckBox();
            this.checkBox_OpenCircuitCheckEnable = new System.Windows.Forms.CheckBox();
            this.checkBox_TakePhotosOptimization = new System.Windows.Forms.CheckBox();
            this.checkBox_WisdomEnergyConservation = new System.Windows.Forms.CheckBox();
            this.checkBox_BlackScreenMode = new System.Windows.Forms.CheckBox();
            this.label_CurrentRating = new System.Windows.Forms.Label();
            this.label_LowGrayHorizontalStripesImproved = new System.Windows.Forms.Label();
            this.checkBox_GCrossBoardOptimizationThreeEnable = new System.Windows.Forms.CheckBox();
            this.label_LowAshCompensationTwo = new System.Windows.Forms.Label();
            this.checkBox_GCrossBoardOptimizationTwoEnable = new System.Windows.Forms.CheckBox();
            this.label_LowAshCompensationOne = new System.Windows.Forms.Label();
            this.checkBox_GBlankingTwoLevelEnable = new System.Windows.Forms.CheckBox();
            this.label_FirstLineDarkCompensationTime = new System.Windows.Forms.Label();
            this.label_EliminateOpenCrossGrade = new System.Windows.Forms.Label();
            this.label_FirstLineDarkCompensationLevel = new System.Windows.Forms.Label();
            this.label_CrossBoardOptimizationOne = new System.Windows.Forms.Label();
            this.label_CouplingOptimizationWay = new System.Windows.Forms.Label();
            this.label_ShadowEliminationLevel_2 = new System.Windows.Forms.Label();
            this.label_ShadowEliminationTime_2 = new System.Windows.Forms.Label();
            this.label_ShadowEliminationLevel_1 = new System.Windows.Forms.Label();
            this.crystalButton_DefalutValue = new CrystalButton();
            this.crystalButton_Send = new CrystalButton();
            this.crystalButton_Advance = new CrystalButton();
            this.panel_Expert = new System.Windows.Forms.Panel();
            this.dataGridView_RegistorList = new System.Windows.Forms.DataGridView();
            this.panel_Normal.SuspendLayout();
            ((ISupportInitialize)(this.numericUpDown_BShortCircuitColorDeviation)).BeginInit();
            ((ISupportInitialize)(this.numericUpDown_GShortCircuitColorDeviation)).BeginInit();
            ((ISupportInitialize)(this.numericUpDown_RShortCircuitColorDeviation)).BeginInit();
            ((ISupportInitialize)(this.numericUpDown_BCouplingOptimizationTime)).BeginInit();
            ((ISupportInitialize)(this.numericUpDown_GCouplingOptimizationTime)).BeginInit();
            ((ISupportInitialize)(this.numericUpDown_RCouplingOptimizationTime)).BeginInit();
            ((ISupportInitialize)(this.numericUpDown1)).BeginInit();
            ((ISupportInitialize)(this.numericUpDown_BCrossBoardOptimizationThree)).BeginInit();
            ((ISupportInitialize)(this.numericUpDown_BCrossBoardOptimizationTwo)).BeginInit();
            ((ISupportInitialize)(this.numericUpDown_GBlankingTwoTime)).BeginInit();
            ((ISupportInitialize)(this.numericUpDown_RBlankingTwoTime)).BeginInit();
            ((ISupportInitialize)(this.numericUpDown_BBlankingTwoTime)).BeginInit();
            ((ISupportInitialize)(this.numericUpDown_BLowGrayTransverseStriationImprove)).BeginInit();
            ((ISupportInitialize)(this.numericUpDown_BLowGrayCompensationTwo)).BeginInit();
            ((ISupportInitialize)(this.numericUpDown_BLowGrayCompensationOne)).BeginInit();
            ((ISupportInitialize)(this.numericUpDown_BTheFistScanDarkCompensationTime)).BeginInit();
            ((ISupportInitialize)(this.numericUpDown_BTheFistScanDarkCompensationLevel)).BeginInit();
            ((ISupportInitialize)(this.numericUpDown_BBlankingTwoLevel)).BeginInit();
            ((ISupportInitialize)(this.numericUpDown_BEliminateOpenCircuitCrossLevel)).BeginInit();
            ((ISupportInitialize)(this.numericUpDown_BCrossBoardOptimizationOne)).BeginInit();
            ((ISupportInitialize)(this.numericUpDown_BCouplingOptimizationWay)).BeginInit();
            ((ISupportInitialize)(this.numericUpDown_BTheFistScanDarkCompensation)).BeginInit();
            ((ISupportInitialize)(this.numericUpDown_BBlankingOneLevel)).BeginInit();
            ((ISupportInitialize)(this.numericUpDown_GCrossBoardOptimizationThree)).BeginInit();
            ((ISupportInitialize)(this.numericUpDown_GCrossBoardOptimizationTwo)).BeginInit();
            ((ISupportInitialize)(this.numericUpDown_GLowGrayTransverseStriationImprove)).BeginInit();
            ((ISupportInitialize)(this.numericUpDown_GLowGrayCompensationTwo)).BeginInit();
            ((ISupportInitialize)(this.numericUpDown_GLowGrayCompensationOne)).BeginInit();
            ((ISupportInitialize)(this.numericUpDown_GTheFistScanDarkCompensationTime)).BeginInit();
            ((ISupportInitialize)(this.numericUpDown_GTheFistScanDarkCompensationLevel)).BeginInit();
            ((ISupportInitialize)(this.numericUpDown_GBlankingTwoLevel)).BeginInit();
            ((ISupportInitialize)(this.numericUpDown_GEliminateOpenCircuitCrossLevel)).BeginInit();
            ((ISupportInitialize)(this.numericUpDown_GCrossBoardOptimizationOne)).BeginInit();
            ((ISupportInitialize)(this.numericUpDown_GCouplingOptimizationWay)).BeginInit();
            ((ISupportInitialize)(this.numericUpDown_GTheFistScanDarkCompensation)).BeginInit();
            ((ISupportInitialize)(this.numericUpDown_GBlankingOneLevel)).BeginInit();
            ((ISupportInitialize)(this.numericUpDown_CurrentCheckLevel)).BeginInit();
            ((ISupportInitialize)(this.numericUpDown_RLowGrayTransverseStriationImprove)).BeginInit();
            ((ISupportInitialize)(this.numericUpDown_RLowGrayCompensationTwo)).BeginInit();
            ((ISupportInitialize)(this.numericUpDown_RLowGrayCompensationOne)).BeginInit();
            ((ISupportInitialize)(this.numericUpDown_RTheFistScanDarkCompensationTime)).BeginInit();
            ((ISupportInitialize)(this.numericUpDown_RCrossBoardOptimizationThree)).BeginInit();
            ((ISupportInitialize)(this.numericUpDown_RCrossBoardOptimizationTwo)).BeginInit();
            ((ISupportInitialize)(this.numericUpDown_REliminateOpenCircuitCrossLevel)).BeginInit();
            ((ISupportInitialize)(this.numericUpDown_RCrossBoardOptimizationOne)).BeginInit();
            ((ISupportInitialize)(this.numericUpDown_RCouplingOptimizationWay)).BeginInit();
            ((ISupportInitialize)(this.numericUpDown_RTheFistScanDarkCompensation)).BeginInit();
            ((ISupportInitialize)(this.numericUpDown_RTheFistScanDarkCompensationLevel)).BeginInit();
            ((ISupportInitialize)(this.numericUpDown_RBlankingTwoLevel)).BeginInit();
            ((ISupportInitialize)(this.numericUpDown_RBlankingOneLevel)).BeginInit();
            this.panel_Expert.SuspendLayout();
            ((ISupportInitialize)(this.dataGridView_RegistorList)).BeginInit();
            this.SuspendLayout();
            // 
            // label_redChip
            // 
            this.label_redChip.AutoEllipsis = true;
            this.label_redChip.Location = new Point(151, 4);
            this.label_redChip.Name = "label_redChip";
            this.label_redChip.Size = new Size(77, 20);
            this.label_redChip.TabIndex = 38;
            this.label_redChip.Text = "红芯片";
            this.label_redChip.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // label_greenChip
            // 
            this.label_greenChip.AutoEllipsis = true;
            this.label_greenChip.Location = new Point(301, 4);
            this.label_greenChip.Name = "label_greenChip";
            this.label_greenChip.Size = new Size(77, 20);
            this.label_greenChip.TabIndex = 39;
            this.label_greenChip.Text = "绿芯片";
            this.label_greenChip.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // label_blueChip
            // 
            this.label_blueChip.AutoEllipsis = true;
            this.label_blueChip.Location = new Point(452, 4);
            this.label_blueChip.Name = "label_blueChip";
            this.label_blueChip.Size = new Size(77, 20);
            this.label_blueChip.TabIndex = 40;
            this.label_blueChip.Text = "蓝芯片";
            this.label_blueChip.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // panel_Normal
            // 
            this.panel_Normal.AutoScroll = true;
            this.panel_Normal.Controls.Add(this.checkBox_StandbyEnergyConservation);
            this.panel_Normal.Controls.Add(this.numericUpDown_BShortCircuitColorDeviation);
            this.panel_Normal.Controls.Add(this.numericUpDown_GShortCircuitColorDeviation);
            this.panel_Normal.Controls.Add(this.numericUpDown_RShortCircuitColorDeviation);
            this.panel_Normal.Controls.Add(this.checkBox_BShortCircuitColorDeviationEn);
            this.panel_Normal.Controls.Add(this.checkBox_RShortCircuitColorDeviationEn);
            this.panel_Normal.Controls.Add(this.checkBox_GShortCircuitColorDeviationEn);
            this.panel_Normal.Controls.Add(this.label_ShortCircuitColorDeviationEn);
            this.panel_Normal.Controls.Add(this.numericUpDown_BCouplingOptimizationTime);
            this.panel_Normal.Controls.Add(this.numericUpDown_GCouplingOptimizationTime);
            this.panel_Normal.Controls.Add(this.numericUpDown_RCouplingOptimizationTime);
            this.panel_Normal.Controls.Add(this.label_OUHEADD);
            this.panel_Normal.Controls.Add(this.popButton_SelfTest);
            this.panel_Normal.Controls.Add(this.popButton_GammaC);
            this.panel_Normal.Controls.Add(this.popButton_GammaB);
            this.panel_Normal.Controls.Add(this.popButton_GammaE);
            this.panel_Normal.Controls.Add(this.popButton_GammaA);
            this.panel_Normal.Controls.Add(this.popButton_GammaD);
            this.panel_Normal.Controls.Add(this.checkBox_liangduq);
            this.panel_Normal.Controls.Add(this.numericUpDown1);
            this.panel_Normal.Controls.Add(this.label_RightEdit);
            this.panel_Normal.Controls.Add(this.CrystalButton_DefaultFour);
            this.panel_Normal.Controls.Add(this.CrystalButton_DefaultThree);
            this.panel_Normal.Controls.Add(this.CrystalButton_DefaultTwo);
            this.panel_Normal.Controls.Add(this.CrystalButton_DefaultOne);
            this.panel_Normal.Controls.Add(this.crystalButton_SetConfig);
            this.panel_Normal.Controls.Add(this.uC_ChipCurrentGain1);
            this.panel_Normal.Controls.Add(this.numericUpDown_BCrossBoardOptimizationThree);
            this.panel_Normal.Controls.Add(this.numericUpDown_BCrossBoardOptimizationTwo);
            this.panel_Normal.Controls.Add(this.numericUpDown_GBlankingTwoTime);
            this.panel_Normal.Controls.Add(this.numericUpDown_RBlankingTwoTime);
            this.panel_Normal.Controls.Add(this.numericUpDown_BBlankingTwoTime);
            this.panel_Normal.Controls.Add(this.numericUpDown_BLowGrayTransverseStriationImprove);
            this.panel_Normal.Controls.Add(this.numericUpDown_BLowGrayCompensationTwo);
            this.panel_Normal.Controls.Add(this.numericUpDown_BLowGrayCompensationOne);
            this.panel_Normal.Controls.Add(this.numericUpDown_BTheFistScanDarkCompensationTime);
            this.panel_Normal.Controls.Add(this.numericUpDown_BTheFistScanDarkCompensationLevel);
            this.panel_Normal.Controls.Add(this.numericUpDown_BBlankingTwoLevel);
            this.panel_Normal.Controls.Add(this.numericUpDown_BEliminateOpenCircuitCrossLevel);
            this.panel_Normal.Controls.Add(this.numericUpDown_BCrossBoardOptimizationOne);
            this.panel_Normal.Controls.Add(this.numericUpDown_BCouplingOptimizationWay);
            this.panel_Normal.Controls.Add(this.numericUpDown_BTheFistScanDarkCompensation);
            this.panel_Normal.Controls.Add(this.numericUpDown_BBlankingOneLevel);
            this.panel_Normal.Controls.Add(this.numericUpDown_GCrossBoardOptimizationThree);
            this.panel_Normal.Controls.Add(this.numericUpDown_GCrossBoardOptimizationTwo);
            this.panel_Normal.Controls.Add(this.numericUpDown_GLowGrayTransverseStriationImprove);
            this.panel_Normal.Controls.Add(this.numericUpDown_GLowGrayCompensationTwo);
            this.panel_Normal.Controls.Add(this.numericUpDown_GLowGrayCompensationOne);
            this.panel_Normal.Controls.Add(this.numericUpDown_GTheFistScanDarkCompensationTime);
            this.panel_Normal.Controls.Add(this.numericUpDown_GTheFistScanDarkCompensationLevel);
            this.panel_Normal.Controls.Add(this.numericUpDown_GBlankingTwoLevel);
            this.panel_Normal.Controls.Add(this.numericUpDown_GEliminateOpenCircuitCrossLevel);
            this.panel_Normal.Controls.Add(this.numericUpDown_GCrossBoardOptimizationOne);
            this.panel_Normal.Controls.Add(this.numericUpDown_GCouplingOptimizationWay);
            this.panel_Normal.Controls.Add(this.numericUpDown_GTheFistScanDarkCompensation);
            this.panel_Normal.Controls.Add(this.numericUpDown_GBlankingOneLevel);
            this.panel_Normal.Controls.Add(this.numericUpDown_CurrentCheckLevel);
            this.panel_Normal.Controls.Add(this.numericUpDown_RLowGrayTransverseStriationImprove);
            this.panel_Normal.Controls.Add(this.numericUpDown_RLowGrayCompensationTwo);
            this.panel_Normal.Controls.Add(this.numericUpDown_RLowGrayCompensationOne);
            this.panel_Normal.Controls.Add(this.numericUpDown_RTheFistScanDarkCompensationTime);
            this.panel_Normal.Controls.Add(this.numericUpDown_RCrossBoardOptimizationThree);
            this.panel_Normal.Controls.Add(this.numericUpDown_RCrossBoardOptimizationTwo);
            this.panel_Normal.Controls.Add(this.numericUpDown_REliminateOpenCircuitCrossLevel);
            this.panel_Normal.Controls.Add(this.numericUpDown_RCrossBoardOptimizationOne);
            this.panel_Normal.Controls.Add(this.numericUpDown_RCouplingOptimizationWay);
            this.panel_Normal.Controls.Add(this.numericUpDown_RTheFistScanDarkCompensation);
            this.panel_Normal.Controls.Add(this.numericUpDown_RTheFistScanDarkCompensationLevel);
            this.panel_Normal.Controls.Add(this.numericUpDown_RBlankingTwoLevel);
            this.panel_Normal.Controls.Add(this.numericUpDown_RBlankingOneLevel);
            this.panel_Normal.Controls.Add(this.label_redChip);
            this.panel_Normal.Controls.Add(this.label_greenChip);
            this.panel_Normal.Controls.Add(this.label_blueChip);
            this.panel_Normal.Controls.Add(this.checkBox_BCrossBoardOptimizationThreeEnable);
            this.panel_Normal.Controls.Add(this.checkBox_BCrossBoardOptimizationTwoEnable);
            this.panel_Normal.Controls.Add(this.checkBox_BBlankingTwoLevelEnable);
            this.panel_Normal.Controls.Add(this.label_CrossBoardOptimizationThree);
            this.panel_Normal.Controls.Add(this.label_CrossBoardOptimizationTwo);
            this.panel_Normal.Controls.Add(this.checkBox_RCrossBoardOptimizationThreeEnable);
            this.panel_Normal.Controls.Add(this.checkBox_RCrossBoardOptimizationTwoEnable);
            this.panel_Normal.Controls.Add(this.checkBox_RBlankingTwoLevelEnable);
            this.panel_Normal.Controls.Add(this.checkBox_OpenCircuitCheckEnable);
            this.panel_Normal.Controls.Add(this.checkBox_TakePhotosOptimization);
            this.panel_Normal.Controls.Add(this.checkBox_WisdomEnergyConservation);
            this.panel_Normal.Controls.Add(this.checkBox_BlackScreenMode);
            this.panel_Normal.Controls.Add(this.label_CurrentRating);
            this.panel_Normal.Controls.Add(this.label_LowGrayHorizontalStripesImproved);
            this.panel_Normal.Controls.Add(this.checkBox_GCrossBoardOptimizationThreeEnable);
            this.panel_Normal.Controls.Add(this.label_LowAshCompensationTwo);
            this.panel_Normal.Controls.Add(this.checkBox_GCrossBoardOptimizationTwoEnable);
            this.panel_Normal.Controls.Add(this.label_LowAshCompensationOne);
            this.panel_Normal.Controls.Add(this.checkBox_GBlankingTwoLevelEnable);
            this.panel_Normal.Controls.Add(this.label_FirstLineDarkCompensationTime);
            this.panel_Normal.Controls.Add(this.label_EliminateOpenCrossGrade);
            this.panel_Normal.Controls.Add(this.label_FirstLineDarkCompensationLevel);
            this.panel_Normal.Controls.Add(this.label_CrossBoardOptimizationOne);
            this.panel_Normal.Controls.Add(this.label_CouplingOptimizationWay);
            this.panel_Normal.Controls.Add(this.label_ShadowEliminationLevel_2);
            this.panel_Normal.Controls.Add(this.label_ShadowEliminationTime_2);
            this.panel_Normal.Controls.Add(this.label_ShadowEliminationLevel_1);
            this.panel_Normal.Location = new Point(3, 4);
            this.panel_Normal.Name = "panel_Normal";
            this.panel_Normal.Size = new Size(647, 563);
            this.panel_Normal.TabIndex = 278;
            // 
            // checkBox_StandbyEnergyConservation
            // 
            this.checkBox_StandbyEnergyConservation.AutoSize = true;
            this.checkBox_StandbyEnergyConservation.Location = new Point(302, 494);
            this.checkBox_StandbyEnergyConservation.Name = "checkBox_StandbyEnergyConservation";
            this.checkBox_StandbyEnergyConservation.Size = new Size(72, 16);
            this.checkBox_StandbyEnergyConservation.TabIndex = 494;
            this.checkBox_StandbyEnergyConservation.Text = "待机模式";
            this.checkBox_StandbyEnergyConservation.UseVisualStyleBackColor = true;
            // 
            // numericUpDown_BShortCircuitColorDeviation
            // 
            this.numericUpDown_BShortCircuitColorDeviation.Location = new Point(453, 272);
            this.numericUpDown_BShortCircuitColorDeviation.Maximum = new decimal(new int[] { 15, 0, 0, 0 });
            this.numericUpDown_BShortCircuitColorDeviation.Name = "numericUpDown_BShortCircuitColorDeviation";
            this.numericUpDown_BShortCircuitColorDeviation.Size = new Size(77, 21);
            this.numericUpDown_BShortCircuitColorDeviation.TabIndex = 489;
            this.numericUpDown_BShortCircuitColorDeviation.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown_BShortCircuitColorDeviation.Leave += new EventHandler(this.numericUpDown_NullValueJudgment_leave);
            // 
            // numericUpDown_GShortCircuitColorDeviation
            // 
            this.numericUpDown_GShortCircuitColorDeviation.Location = new Point(302, 272);
            this.numericUpDown_GShortCircuitColorDeviation.Maximum = new decimal(new int[] { 15, 0, 0, 0 });
            this.numericUpDown_GShortCircuitColorDeviation.Name = "numericUpDown_GShortCircuitColorDeviation";
            this.numericUpDown_GShortCircuitColorDeviation.Size = new Size(76, 21);
            this.numericUpDown_GShortCircuitColorDeviation.TabIndex = 488;
            this.numericUpDown_GShortCircuitColorDeviation.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown_GShortCircuitColorDeviation.Leave += new EventHandler(this.numericUpDown_NullValueJudgment_leave);
            // 
            // numericUpDown_RShortCircuitColorDeviation
            // 
            this.numericUpDown_RShortCircuitColorDeviation.Location = new Point(153, 272);
            this.numericUpDown_RShortCircuitColorDeviation.Maximum = new decimal(new int[] { 15, 0, 0, 0 });
            this.numericUpDown_RShortCircuitColorDeviation.Name = "numericUpDown_RShortCircuitColorDeviation";
            this.numericUpDown_RShortCircuitColorDeviation.Size = new Size(75, 21);
            this.numericUpDown_RShortCircuitColorDeviation.TabIndex = 487;
            this.numericUpDown_RShortCircuitColorDeviation.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown_RShortCircuitColorDeviation.Leave += new EventHandler(this.numericUpDown_NullValueJudgment_leave);
            // 
            // checkBox_BShortCircuitColorDeviationEn
            // 
            this.checkBox_BShortCircuitColorDeviationEn.AutoSize = true;
            this.checkBox_BShortCircuitColorDeviationEn.Location = new Point(535, 276);
            this.checkBox_BShortCircuitColorDeviationEn.Name = "checkBox_BShortCircuitColorDeviationEn";
            this.checkBox_BShortCircuitColorDeviationEn.Size = new Size(15, 14);
            this.checkBox_BShortCircuitColorDeviationEn.TabIndex = 490;
            this.checkBox_BShortCircuitColorDeviationEn.UseVisualStyleBackColor = true;
            // 
            // checkBox_RShortCircuitColorDeviationEn
            // 
            this.checkBox_RShortCircuitColorDeviationEn.AutoSize = true;
            this.checkBox_RShortCircuitColorDeviationEn.Location = new Point(234, 276);
            this.checkBox_RShortCircuitColorDeviationEn.Name = "checkBox_RShortCircuitColorDeviationEn";
            this.checkBox_RShortCircuitColorDeviationEn.Size = new Size(15, 14);
            this.checkBox_RShortCircuitColorDeviationEn.TabIndex = 491;
            this.checkBox_RShortCircuitColorDeviationEn.UseVisualStyleBackColor = true;
            // 
            // checkBox_GShortCircuitColorDeviationEn
            // 
            this.checkBox_GShortCircuitColorDeviationEn.AutoSize = true;
            this.checkBox_GShortCircuitColorDeviationEn.Location = new Point(384, 276);
            this.checkBox_GShortCircuitColorDeviationEn.Name = "checkBox_GShortCircuitColorDeviationEn";
            this.checkBox_GShortCircuitColorDeviationEn.Size = new Size(15, 14);
            this.checkBox_GShortCircuitColorDeviationEn.TabIndex = 492;
            this.checkBox_GShortCircuitColorDeviationEn.UseVisualStyleBackColor = true;
            // 
            // label_ShortCircuitColorDeviationEn
            // 
            this.label_ShortCircuitColorDeviationEn.AutoEllipsis = true;
            this.label_ShortCircuitColorDeviationEn.Location = new Point(9, 272);
            this.label_ShortCircuitColorDeviationEn.Name = "label_ShortCircuitColorDeviationEn";
            this.label_ShortCircuitColorDeviationEn.Size = new Size(127, 20);
            this.label_ShortCircuitColorDeviationEn.TabIndex = 493;
            this.label_ShortCircuitColorDeviationEn.Text = "短路偏色改善";
            // 
            // numericUpDown_BCouplingOptimizationTime
            // 
            this.numericUpDown_BCouplingOptimizationTime.Location = new Point(453, 243);
            this.numericUpDown_BCouplingOptimizationTime.Maximum = new decimal(new int[] { 63, 0, 0, 0 });
            this.numericUpDown_BCouplingOptimizationTime.Name = "numericUpDown_BCouplingOptimizationTime";
            this.numericUpDown_BCouplingOptimizationTime.Size = new Size(77, 21);
            this.numericUpDown_BCouplingOptimizationTime.TabIndex = 485;
            this.numericUpDown_BCouplingOptimizationTime.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown_BCouplingOptimizationTime.Leave += new EventHandler(this.numericUpDown_NullValueJudgment_leave);
            // 
            // numericUpDown_GCouplingOptimizationTime
            // 
            this.numericUpDown_GCouplingOptimizationTime.Location = new Point(302, 243);
            this.numericUpDown_GCouplingOptimizationTime.Maximum = new decimal(new int[] { 63, 0, 0, 0 });
            this.numericUpDown_GCouplingOptimizationTime.Name = "numericUpDown_GCouplingOptimizationTime";
            this.numericUpDown_GCouplingOptimizationTime.Size = new Size(76, 21);
            this.numericUpDown_GCouplingOptimizationTime.TabIndex = 484;
            this.numericUpDown_GCouplingOptimizationTime.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown_GCouplingOptimizationTime.Leave += new EventHandler(this.numericUpDown_NullValueJudgment_leave);
            // 
            // numericUpDown_RCouplingOptimizationTime
            // 
            this.numericUpDown_RCouplingOptimizationTime.Location = new Point(153, 243);
            this.numericUpDown_RCouplingOptimizationTime.Maximum = new decimal(new int[] { 63, 0, 0, 0 });
            this.numericUpDown_RCouplingOptimizationTime.Name = "numericUpDown_RCouplingOptimizationTime";
            this.numericUpDown_RCouplingOptimizationTime.Size = new Size(75, 21);
            this.numericUpDown_RCouplingOptimizationTime.TabIndex = 483;
            this.numericUpDown_RCouplingOptimizationTime.Leave += new EventHandler(this.numericUpDown_NullValueJudgment_leave);
            // 
            // label_OUHEADD
            // 
            this.label_OUHEADD.AutoEllipsis = true;
            this.label_OUHEADD.Location = new Point(9, 243);
            this.label_OUHEADD.Name = "label_OUHEADD";
            this.label_OUHEADD.Size = new Size(135, 20);
            this.label_OUHEADD.TabIndex = 486;
            this.label_OUHEADD.Text = "耦合优化时间";
            // 
            // popButton_SelfTest
            // 
            this.popButton_SelfTest.AutoEllipsis = true;
            this.popButton_SelfTest.BackgroundImage = ((Image)(resources.GetObject("popButton_SelfTest.BackgroundImage")));
            this.popButton_SelfTest.BorderLineWidth = 4;
            this.popButton_SelfTest.ButtonBorderStyle = ButtonBorderStyleType.None;
            this.popButton_SelfTest.DarkShadowColor = SystemColors.ActiveCaption;
            this.popButton_SelfTest.DownStyleBackColor = Color.ForestGreen;
            this.popButton_SelfTest.FlatAppearance.BorderSize = 0;
            this.popButton_SelfTest.FlatStyle = FlatStyle.Flat;
            this.popButton_SelfTest.LightShadowColor = SystemColors.ActiveCaption;
            this.popButton_SelfTest.Location = new Point(530, 563);
            this.popButton_SelfTest.Name = "popButton_SelfTest";
            this.popButton_SelfTest.Size = new Size(100, 30);
            this.popButton_SelfTest.TabIndex = 482;
            this.popButton_SelfTest.TabStop = false;
            this.popButton_SelfTest.Text = "自设gamma";
            this.popButton_SelfTest.ToolTipText = null;
            this.popButton_SelfTest.UpStyleBackColor = Color.DodgerBlue;
            this.popButton_SelfTest.UseVisualStyleBackColor = true;
            this.popButton_SelfTest.Click += new EventHandler(this.popButton_SelfTest_Click);
            // 
            // popButton_GammaC
            // 
            this.popButton_GammaC.BackgroundImage = ((Image)(resources.GetObject("popButton_GammaC.BackgroundImage")));
            this.popButton_GammaC.BorderLineWidth = 4;
            this.popButton_GammaC.ButtonBorderStyle = ButtonBorderStyleType.None;
            this.popButton_GammaC.DarkShadowColor = SystemColors.ActiveCaption;
            this.popButton_GammaC.DownStyleBackColor = Color.ForestGreen;
            this.popButton_GammaC.FlatAppearance.BorderSize = 0;
            this.popButton_GammaC.FlatStyle = FlatStyle.Flat;
            this.popButton_GammaC.LightShadowColor = SystemColors.ActiveCaption;
            this.popButton_GammaC.Location = new Point(214, 563);
            this.popButton_GammaC.Name = "popButton_GammaC";
            this.popButton_GammaC.Size = new Size(100, 30);
            this.popButton_GammaC.TabIndex = 478;
            this.popButton_GammaC.TabStop = false;
            this.popButton_GammaC.Text = "Gama_C";
            this.popButton_GammaC.ToolTipText = null;
            this.popButton_GammaC.UpStyleBackColor = Color.DodgerBlue;
            this.popButton_GammaC.UseVisualStyleBackColor = true;
            this.popButton_GammaC.Click += new EventHandler(this.popButton_Gamma3_Click);
            this.popButton_GammaC.MouseHover += new EventHandler(this.popButton_Gamma_MouseMouseHover);
            // 
            // popButton_GammaB
            // 
            this.popButton_GammaB.BackgroundImage = ((Image)(resources.GetObject("popButton_GammaB.BackgroundImage")));
            this.popButton_GammaB.BorderLineWidth = 4;
            this.popButton_GammaB.ButtonBorderStyle = ButtonBorderStyleType.None;
            this.popButton_GammaB.DarkShadowColor = SystemColors.ActiveCaption;
            this.popButton_GammaB.DownStyleBackColor = Color.ForestGreen;
            this.popButton_GammaB.FlatAppearance.BorderSize = 0;
            this.popButton_GammaB.FlatStyle = FlatStyle.Flat;
            this.popButton_GammaB.LightShadowColor = SystemColors.ActiveCaption;
            this.popButton_GammaB.Location = new Point(108, 563);
            this.popButton_GammaB.Name = "popButton_GammaB";
            this.popButton_GammaB.Size = new Size(100, 30);
            this.popButton_GammaB.TabIndex = 477;
            this.popButton_GammaB.TabStop = false;
            this.popButton_GammaB.Text = "Gama_B";
            this.popButton_GammaB.ToolTipText = null;
            this.popButton_GammaB.UpStyleBackColor = Color.DodgerBlue;
            this.popButton_GammaB.UseVisualStyleBackColor = true;
            this.popButton_GammaB.Click += new EventHandler(this.popButton_Gamma2_Click);
            this.popButton_GammaB.MouseHover += new EventHandler(this.popButton_Gamma_MouseMouseHover);
            // 
            // popButton_GammaE
            // 
            this.popButton_GammaE.BackgroundImage = ((Image)(resources.GetObject("popButton_GammaE.BackgroundImage")));
            this.popButton_GammaE.BorderLineWidth = 4;
            this.popButton_GammaE.ButtonBorderStyle = ButtonBorderStyleType.None;
            this.popButton_GammaE.DarkShadowColor = SystemColors.ActiveCaption;
            this.popButton_GammaE.DownStyleBackColor = Color.ForestGreen;
            this.popButton_GammaE.FlatAppearance.BorderSize = 0;
            this.popButton_GammaE.FlatStyle = FlatStyle.Flat;
            this.popButton_GammaE.LightShadowColor = SystemColors.ActiveCaption;
            this.popButton_GammaE.Location = new Point(427, 563);
            this.popButton_GammaE.Name = "popButton_GammaE";
            this.popButton_GammaE.Size = new Size(100, 30);
            this.popButton_GammaE.TabIndex = 480;
            this.popButton_GammaE.TabStop = false;
            this.popButton_GammaE.Text = "Gama_E";
            this.popButton_GammaE.ToolTipText = null;
            this.popButton_GammaE.UpStyleBackColor = Color.DodgerBlue;
            this.popButton_GammaE.UseVisualStyleBackColor = true;
            this.popButton_GammaE.Click += new EventHandler(this.popButton_Gamma5_Click);
            this.popButton_GammaE.MouseHover += new EventHandler(this.popButton_Gamma_MouseMouseHover);
            // 
            // popButton_GammaA
            // 
            this.popButton_GammaA.BackgroundImage = ((Image)(resources.GetObject("popButton_GammaA.BackgroundImage")));
            this.popButton_GammaA.BorderLineWidth = 4;
            this.popButton_GammaA.ButtonBorderStyle = ButtonBorderStyleType.None;
            this.popButton_GammaA.DarkShadowColor = SystemColors.ActiveCaption;
            this.popButton_GammaA.DownStyleBackColor = Color.ForestGreen;
            this.popButton_GammaA.FlatAppearance.BorderSize = 0;
            this.popButton_GammaA.FlatStyle = FlatStyle.Flat;
            this.popButton_GammaA.LightShadowColor = SystemColors.ActiveCaption;
            this.popButton_GammaA.Location = new Point(2, 563);
            this.popButton_GammaA.Name = "popButton_GammaA";
            this.popButton_GammaA.Size = new Size(100, 30);
            this.popButton_GammaA.TabIndex = 481;
            this.popButton_GammaA.TabStop = false;
            this.popButton_GammaA.Text = "Gama_A";
            this.popButton_GammaA.ToolTipText = null;
            this.popButton_GammaA.UpStyleBackColor = Color.DodgerBlue;
            this.popButton_GammaA.UseVisualStyleBackColor = true;
            this.popButton_GammaA.Click += new EventHandler(this.popButton_Gamma1_Click);
            this.popButton_GammaA.MouseHover += new EventHandler(this.popButton_Gamma_MouseMouseHover);
            // 
            // popButton_GammaD
            // 
            this.popButton_GammaD.BackgroundImage = ((Image)(resources.GetObject("popButton_GammaD.BackgroundImage")));
            this.popButton_GammaD.BorderLineWidth = 4;
            this.popButton_GammaD.ButtonBorderStyle = ButtonBorderStyleType.None;
            this.popButton_GammaD.DarkShadowColor = SystemColors.ActiveCaption;
            this.popButton_GammaD.DownStyleBackColor = Color.ForestGreen;
            this.popButton_GammaD.FlatAppearance.BorderSize = 0;
            this.popButton_GammaD.FlatStyle = FlatStyle.Flat;
            this.popButton_GammaD.LightShadowColor = SystemColors.ActiveCaption;
            this.popButton_GammaD.Location = new Point(320, 563);
            this.popButton_GammaD.Name = "popButton_GammaD";
            this.popButton_GammaD.Size = new Size(100, 30);
            this.popButton_GammaD.TabIndex = 479;
            this.popButton_GammaD.TabStop = false;
            this.popButton_GammaD.Text = "Gama_D";
            this.popButton_GammaD.ToolTipText = null;
            this.popButton_GammaD.UpStyleBackColor = Color.DodgerBlue;
            this.popButton_GammaD.UseVisualStyleBackColor = true;
            this.popButton_GammaD.Click += new EventHandler(this.popButton_Gamma4_Click);
            this.popButton_GammaD.MouseHover += new EventHandler(this.popButton_Gamma_MouseMouseHover);
            // 
            // checkBox_liangduq
            // 
            this.checkBox_liangduq.AutoEllipsis = true;
            this.checkBox_liangduq.Location = new Point(244, 467);
            this.checkBox_liangduq.Name = "checkBox_liangduq";
            this.checkBox_liangduq.Size = new Size(72, 16);
            this.checkBox_liangduq.TabIndex = 300;
            this.checkBox_liangduq.UseVisualStyleBackColor = true;
            this.checkBox_liangduq.CheckedChanged += new EventHandler(this.checkBox_liangduq_CheckedChanged);
            // 
            // numericUpDown1
            // 
            this.numericUpDown1.Enabled = false;
            this.numericUpDown1.Location = new Point(152, 463);
            this.numericUpDown1.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown1.Name = "numericUpDown1";
            this.numericUpDown1.Size = new Size(75, 21);
            this.numericUpDown1.TabIndex = 298;
            this.numericUpDown1.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown1.Leave += new EventHandler(this.numericUpDown_NullValueJudgment_leave);
            // 
            // label_RightEdit
            // 
            this.label_RightEdit.AutoEllipsis = true;
            this.label_RightEdit.Location = new Point(11, 466);
            this.label_RightEdit.Name = "label_RightEdit";
            this.label_RightEdit.Size = new Size(125, 20);
            this.label_RightEdit.TabIndex = 299;
            this.label_RightEdit.Text = "亮度调整";
            // 
            // CrystalButton_DefaultFour
            // 
            this.CrystalButton_DefaultFour.AutoEllipsis = true;
            this.CrystalButton_DefaultFour.BackColor = Color.DodgerBlue;
            this.CrystalButton_DefaultFour.BottonActivatedColor = Color.LimeGreen;
            this.CrystalButton_DefaultFour.ButtonBusyBorderColor = Color.DimGray;
            this.CrystalButton_DefaultFour.ButtonClickColor = Color.Green;
            this.CrystalButton_DefaultFour.ButtonCornorRadius = 5;
            this.CrystalButton_DefaultFour.ButtonFreeBorderColor = Color.DimGray;
            this.CrystalButton_DefaultFour.ButtonSelectedColor = Color.LimeGreen;
            this.CrystalButton_DefaultFour.ForeColor = Color.Black;
            this.CrystalButton_DefaultFour.ImageAlign = ContentAlignment.MiddleLeft;
            this.CrystalButton_DefaultFour.IsButtonFoucs = false;
            this.CrystalButton_DefaultFour.Location = new Point(494, 782);
            this.CrystalButton_DefaultFour.Name = "CrystalButton_DefaultFour";
            this.CrystalButton_DefaultFour.Size = new Size(112, 28);
            this.CrystalButton_DefaultFour.TabIndex = 288;
            this.CrystalButton_DefaultFour.Text = "默认参数4";
            this.CrystalButton_DefaultFour.Transparency = 50;
            this.CrystalButton_DefaultFour.UseVisualStyleBackColor = false;
            this.CrystalButton_DefaultFour.Click += new EventHandler(this.CrystalButton_DefaultValueFour_Click);
            // 
            // CrystalButton_DefaultThree
            // 
            this.CrystalButton_DefaultThree.AutoEllipsis = true;
            this.CrystalButton_DefaultThree.BackColor = Color.DodgerBlue;
            this.CrystalButton_DefaultThree.BottonActivatedColor = Color.LimeGreen;
            this.CrystalButton_DefaultThree.ButtonBusyBorderColor = Color.DimGray;
            this.CrystalButton_DefaultThree.ButtonClickColor = Color.Green;
            this.CrystalButton_DefaultThree.ButtonCornorRadius = 5;
            this.CrystalButton_DefaultThree.ButtonFreeBorderColor = Color.DimGray;
            this.CrystalButton_DefaultThree.ButtonSelectedColor = Color.LimeGreen;
            this.CrystalButton_DefaultThree.ForeColor = Color.Black;
            this.CrystalButton_DefaultThree.ImageAlign = ContentAlignment.MiddleLeft;
            this.CrystalButton_DefaultThree.IsButtonFoucs = false;
            this.CrystalButton_DefaultThree.Location = new Point(340, 782);
            this.CrystalButton_DefaultThree.Name = "CrystalButton_DefaultThree";
            this.CrystalButton_DefaultThree.Size = new Size(112, 28);
            this.CrystalButton_DefaultThree.TabIndex = 288;
            this.CrystalButton_DefaultThree.Text = "默认参数3";
            this.CrystalButton_DefaultThree.Transparency = 50;
            this.CrystalButton_DefaultThree.UseVisualStyleBackColor = false;
            this.CrystalButton_DefaultThree.Click += new EventHandler(this.CrystalButton_DefaultValueThree_Click);
            // 
            // CrystalButton_DefaultTwo
            // 
            this.CrystalButton_DefaultTwo.AutoEllipsis = true;
            this.CrystalButton_DefaultTwo.BackColor = Color.DodgerBlue;
            this.CrystalButton_DefaultTwo.BottonActivatedColor = Color.LimeGreen;
            this.CrystalButton_DefaultTwo.ButtonBusyBorderColor = Color.DimGray;
            this.CrystalButton_DefaultTwo.ButtonClickColor = Color.Green;
            this.CrystalButton_DefaultTwo.ButtonCornorRadius = 5;
            this.CrystalButton_DefaultTwo.ButtonFreeBorderColor = Color.DimGray;
            this.CrystalButton_DefaultTwo.ButtonSelectedColor = Color.LimeGreen;
            this.CrystalButton_DefaultTwo.ForeColor = Color.Black;
            this.CrystalButton_DefaultTwo.ImageAlign = ContentAlignment.MiddleLeft;
            this.CrystalButton_DefaultTwo.IsButtonFoucs = false;
            this.CrystalButton_DefaultTwo.Location = new Point(186, 782);
            this.CrystalButton_DefaultTwo.Name = "CrystalButton_DefaultTwo";
            this.CrystalButton_DefaultTwo.Size = new Size(112, 28);
            this.CrystalButton_DefaultTwo.TabIndex = 288;
            this.CrystalButton_DefaultTwo.Text = "默认参数2";
            this.CrystalButton_DefaultTwo.Transparency = 50;
            this.CrystalButton_DefaultTwo.UseVisualStyleBackColor = false;
            this.CrystalButton_DefaultTwo.Click += new EventHandler(this.CrystalButton_DefaultValueTwo_Click);
            // 
            // CrystalButton_DefaultOne
            // 
            this.CrystalButton_DefaultOne.AutoEllipsis = true;
            this.CrystalButton_DefaultOne.BackColor = Color.DodgerBlue;
            this.CrystalButton_DefaultOne.BottonActivatedColor = Color.LimeGreen;
            this.CrystalButton_DefaultOne.ButtonBusyBorderColor = Color.DimGray;
            this.CrystalButton_DefaultOne.ButtonClickColor = Color.Green;
            this.CrystalButton_DefaultOne.ButtonCornorRadius = 5;
            this.CrystalButton_DefaultOne.ButtonFreeBorderColor = Color.DimGray;
            this.CrystalButton_DefaultOne.ButtonSelectedColor = Color.LimeGreen;
            this.CrystalButton_DefaultOne.ForeColor = Color.Black;
            this.CrystalButton_DefaultOne.ImageAlign = ContentAlignment.MiddleLeft;
            this.CrystalButton_DefaultOne.IsButtonFoucs = false;
            this.CrystalButton_DefaultOne.Location = new Point(32, 782);
            this.CrystalButton_DefaultOne.Name = "CrystalButton_DefaultOne";
            this.CrystalButton_DefaultOne.Size = new Size(112, 28);
            this.CrystalButton_DefaultOne.TabIndex = 288;
            this.CrystalButton_DefaultOne.Text = "默认参数1";
            this.CrystalButton_DefaultOne.Transparency = 50;
            this.CrystalButton_DefaultOne.UseVisualStyleBackColor = false;
            this.CrystalButton_DefaultOne.Click += new EventHandler(this.CrystalButton_DefaultValueOne_Click);
            // 
            // crystalButton_SetConfig
            // 
            this.crystalButton_SetConfig.AutoEllipsis = true;
            this.crystalButton_SetConfig.BackColor = Color.DodgerBlue;
            this.crystalButton_SetConfig.BottonActivatedColor = Color.LimeGreen;
            this.crystalButton_SetConfig.ButtonBusyBorderColor = Color.DimGray;
            this.crystalButton_SetConfig.ButtonClickColor = Color.Green;
            this.crystalButton_SetConfig.ButtonCornorRadius = 5;
            this.crystalButton_SetConfig.ButtonFreeBorderColor = Color.DimGray;
            this.crystalButton_SetConfig.ButtonSelectedColor = Color.LimeGreen;
            this.crystalButton_SetConfig.ForeColor = Color.Black;
            this.crystalButton_SetConfig.ImageAlign = ContentAlignment.MiddleLeft;
            this.crystalButton_SetConfig.IsButtonFoucs = false;
            this.crystalButton_SetConfig.Location = new Point(152, 522);
            this.crystalButton_SetConfig.Name = "crystalButton_SetConfig";
            this.crystalButton_SetConfig.Size = new Size(108, 28);
            this.crystalButton_SetConfig.TabIndex = 61;
            this.crystalButton_SetConfig.Text = "去除坏点";
            this.crystalButton_SetConfig.Transparency = 50;
            this.crystalButton_SetConfig.UseVisualStyleBackColor = false;
            this.crystalButton_SetConfig.Click += new EventHandler(this.crystalButton_RemoveBadPoints_Click);
            // 
            // uC_ChipCurrentGain1
            // 
            this.uC_ChipCurrentGain1.FontAdjuster = fontAdjuster1;
            this.uC_ChipCurrentGain1.LanguageFileName = "";
            this.uC_ChipCurrentGain1.LanguageTable = null;
            this.uC_ChipCurrentGain1.Location = new Point(3, 599);
            this.uC_ChipCurrentGain1.Name = "uC_ChipCurrentGain1";
            this.uC_ChipCurrentGain1.ProxyLangName = "";
            this.uC_ChipCurrentGain1.Size = new Size(604, 146);
            this.uC_ChipCurrentGain1.TabIndex = 287;
            // 
            // numericUpDown_BCrossBoardOptimizationThree
            // 
            this.numericUpDown_BCrossBoardOptimizationThree.Location = new Point(453, 378);
            this.numericUpDown_BCrossBoardOptimizationThree.Maximum = new decimal(new int[] { 15, 0, 0, 0 });
            this.numericUpDown_BCrossBoardOptimizationThree.Name = "numericUpDown_BCrossBoardOptimizationThree";
            this.numericUpDown_BCrossBoardOptimizationThree.Size = new Size(77, 21);
            this.numericUpDown_BCrossBoardOptimizationThree.TabIndex = 258;
            this.numericUpDown_BCrossBoardOptimizationThree.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown_BCrossBoardOptimizationThree.Leave += new EventHandler(this.numericUpDown_NullValueJudgment_leave);
            // 
            // numericUpDown_BCrossBoardOptimizationTwo
            // 
            this.numericUpDown_BCrossBoardOptimizationTwo.Location = new Point(453, 351);
            this.numericUpDown_BCrossBoardOptimizationTwo.Maximum = new decimal(new int[] { 1023, 0, 0, 0 });
            this.numericUpDown_BCrossBoardOptimizationTwo.Name = "numericUpDown_BCrossBoardOptimizationTwo";
            this.numericUpDown_BCrossBoardOptimizationTwo.Size = new Size(77, 21);
            this.numericUpDown_BCrossBoardOptimizationTwo.TabIndex = 258;
            this.numericUpDown_BCrossBoardOptimizationTwo.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown_BCrossBoardOptimizationTwo.Leave += new EventHandler(this.numericUpDown_NullValueJudgment_leave);
            // 
            // numericUpDown_GBlankingTwoTime
            // 
            this.numericUpDown_GBlankingTwoTime.Location = new Point(302, 81);
            this.numericUpDown_GBlankingTwoTime.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numericUpDown_GBlankingTwoTime.Name = "numericUpDown_GBlankingTwoTime";
            this.numericUpDown_GBlankingTwoTime.Size = new Size(76, 21);
            this.numericUpDown_GBlankingTwoTime.TabIndex = 257;
            this.numericUpDown_GBlankingTwoTime.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown_GBlankingTwoTime.Leave += new EventHandler(this.numericUpDown_NullValueJudgment_leave);
            // 
            // numericUpDown_RBlankingTwoTime
            // 
            this.numericUpDown_RBlankingTwoTime.Location = new Point(153, 81);
            this.numericUpDown_RBlankingTwoTime.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numericUpDown_RBlankingTwoTime.Name = "numericUpDown_RBlankingTwoTime";
            this.numericUpDown_RBlankingTwoTime.Size = new Size(75, 21);
            this.numericUpDown_RBlankingTwoTime.TabIndex = 200;
            this.numericUpDown_RBlankingTwoTime.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown_RBlankingTwoTime.Leave += new EventHandler(this.numericUpDown_NullValueJudgment_leave);
            // 
            // numericUpDown_BBlankingTwoTime
            // 
            this.numericUpDown_BBlankingTwoTime.Location = new Point(453, 81);
            this.numericUpDown_BBlankingTwoTime.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numericUpDown_BBlankingTwoTime.Name = "numericUpDown_BBlankingTwoTime";
            this.numericUpDown_BBlankingTwoTime.Size = new Size(77, 21);
            this.numericUpDown_BBlankingTwoTime.TabIndex = 258;
            this.numericUpDown_BBlankingTwoTime.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown_BBlankingTwoTime.Leave += new EventHandler(this.numericUpDown_NullValueJudgment_leave);
            // 
            // numericUpDown_BLowGrayTransverseStriationImprove
            // 
            this.numericUpDown_BLowGrayTransverseStriationImprove.Location = new Point(453, 216);
            this.numericUpDown_BLowGrayTransverseStriationImprove.Maximum = new decimal(new int[] { 3, 0, 0, 0 });
            this.numericUpDown_BLowGrayTransverseStriationImprove.Name = "numericUpDown_BLowGrayTransverseStriationImprove";
            this.numericUpDown_BLowGrayTransverseStriationImprove.Size = new Size(77, 21);
            this.numericUpDown_BLowGrayTransverseStriationImprove.TabIndex = 258;
            this.numericUpDown_BLowGrayTransverseStriationImprove.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown_BLowGrayTransverseStriationImprove.Leave += new EventHandler(this.numericUpDown_NullValueJudgment_leave);
            // 
            // numericUpDown_BLowGrayCompensationTwo
            // 
            this.numericUpDown_BLowGrayCompensationTwo.Location = new Point(453, 189);
            this.numericUpDown_BLowGrayCompensationTwo.Maximum = new decimal(new int[] { 15, 0, 0, 0 });
            this.numericUpDown_BLowGrayCompensationTwo.Name = "numericUpDown_BLowGrayCompensationTwo";
            this.numericUpDown_BLowGrayCompensationTwo.Size = new Size(77, 21);
            this.numericUpDown_BLowGrayCompensationTwo.TabIndex = 258;
            this.numericUpDown_BLowGrayCompensationTwo.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown_BLowGrayCompensationTwo.Leave += new EventHandler(this.numericUpDown_NullValueJudgment_leave);
            // 
            // numericUpDown_BLowGrayCompensationOne
            // 
            this.numericUpDown_BLowGrayCompensationOne.Location = new Point(453, 162);
            this.numericUpDown_BLowGrayCompensationOne.Maximum = new decimal(new int[] { 7, 0, 0, 0 });
            this.numericUpDown_BLowGrayCompensationOne.Name = "numericUpDown_BLowGrayCompensationOne";
            this.numericUpDown_BLowGrayCompensationOne.Size = new Size(77, 21);
            this.numericUpDown_BLowGrayCompensationOne.TabIndex = 258;
            this.numericUpDown_BLowGrayCompensationOne.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown_BLowGrayCompensationOne.Leave += new EventHandler(this.numericUpDown_NullValueJudgment_leave);
            // 
            // numericUpDown_BTheFistScanDarkCompensationTime
            // 
            this.numericUpDown_BTheFistScanDarkCompensationTime.Location = new Point(453, 135);
            this.numericUpDown_BTheFistScanDarkCompensationTime.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numericUpDown_BTheFistScanDarkCompensationTime.Name = "numericUpDown_BTheFistScanDarkCompensationTime";
            this.numericUpDown_BTheFistScanDarkCompensationTime.Size = new Size(77, 21);
            this.numericUpDown_BTheFistScanDarkCompensationTime.TabIndex = 258;
            this.numericUpDown_BTheFistScanDarkCompensationTime.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown_BTheFistScanDarkCompensationTime.Leave += new EventHandler(this.numericUpDown_NullValueJudgment_leave);
            // 
            // numericUpDown_BTheFistScanDarkCompensationLevel
            // 
            this.numericUpDown_BTheFistScanDarkCompensationLevel.Location = new Point(453, 108);
            this.numericUpDown_BTheFistScanDarkCompensationLevel.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numericUpDown_BTheFistScanDarkCompensationLevel.Name = "numericUpDown_BTheFistScanDarkCompensationLevel";
            this.numericUpDown_BTheFistScanDarkCompensationLevel.Size = new Size(77, 21);
            this.numericUpDown_BTheFistScanDarkCompensationLevel.TabIndex = 258;
            this.numericUpDown_BTheFistScanDarkCompensationLevel.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown_BTheFistScanDarkCompensationLevel.Leave += new EventHandler(this.numericUpDown_NullValueJudgment_leave);
            // 
            // numericUpDown_BBlankingTwoLevel
            // 
            this.numericUpDown_BBlankingTwoLevel.Location = new Point(453, 54);
            this.numericUpDown_BBlankingTwoLevel.Maximum = new decimal(new int[] { 15, 0, 0, 0 });
            this.numericUpDown_BBlankingTwoLevel.Name = "numericUpDown_BBlankingTwoLevel";
            this.numericUpDown_BBlankingTwoLevel.Size = new Size(77, 21);
            this.numericUpDown_BBlankingTwoLevel.TabIndex = 258;
            this.numericUpDown_BBlankingTwoLevel.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown_BBlankingTwoLevel.Leave += new EventHandler(this.numericUpDown_NullValueJudgment_leave);
            // 
            // numericUpDown_BEliminateOpenCircuitCrossLevel
            // 
            this.numericUpDown_BEliminateOpenCircuitCrossLevel.Location = new Point(453, 405);
            this.numericUpDown_BEliminateOpenCircuitCrossLevel.Maximum = new decimal(new int[] { 7, 0, 0, 0 });
            this.numericUpDown_BEliminateOpenCircuitCrossLevel.Name = "numericUpDown_BEliminateOpenCircuitCrossLevel";
            this.numericUpDown_BEliminateOpenCircuitCrossLevel.Size = new Size(77, 21);
            this.numericUpDown_BEliminateOpenCircuitCrossLevel.TabIndex = 258;
            this.numericUpDown_BEliminateOpenCircuitCrossLevel.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown_BEliminateOpenCircuitCrossLevel.Leave += new EventHandler(this.numericUpDown_NullValueJudgment_leave);
            // 
            // numericUpDown_BCrossBoardOptimizationOne
            // 
            this.numericUpDown_BCrossBoardOptimizationOne.Location = new Point(453, 324);
            this.numericUpDown_BCrossBoardOptimizationOne.Maximum = new decimal(new int[] { 1023, 0, 0, 0 });
            this.numericUpDown_BCrossBoardOptimizationOne.Name = "numericUpDown_BCrossBoardOptimizationOne";
            this.numericUpDown_BCrossBoardOptimizationOne.Size = new Size(77, 21);
            this.numericUpDown_BCrossBoardOptimizationOne.TabIndex = 258;
            this.numericUpDown_BCrossBoardOptimizationOne.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown_BCrossBoardOptimizationOne.Leave += new EventHandler(this.numericUpDown_NullValueJudgment_leave);
            // 
            // numericUpDown_BCouplingOptimizationWay
            // 
            this.numericUpDown_BCouplingOptimizationWay.Location = new Point(453, 297);
            this.numericUpDown_BCouplingOptimizationWay.Maximum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown_BCouplingOptimizationWay.Name = "numericUpDown_BCouplingOptimizationWay";
            this.numericUpDown_BCouplingOptimizationWay.Size = new Size(77, 21);
            this.numericUpDown_BCouplingOptimizationWay.TabIndex = 258;
            this.numericUpDown_BCouplingOptimizationWay.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown_BCouplingOptimizationWay.Leave += new EventHandler(this.numericUpDown_NullValueJudgment_leave);
            // 
            // numericUpDown_BTheFistScanDarkCompensation
            // 
            this.numericUpDown_BTheFistScanDarkCompensation.Location = new Point(453, 81);
            this.numericUpDown_BTheFistScanDarkCompensation.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numericUpDown_BTheFistScanDarkCompensation.Name = "numericUpDown_BTheFistScanDarkCompensation";
            this.numericUpDown_BTheFistScanDarkCompensation.Size = new Size(77, 21);
            this.numericUpDown_BTheFistScanDarkCompensation.TabIndex = 258;
            this.numericUpDown_BTheFistScanDarkCompensation.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_BBlankingOneLevel
            // 
            this.numericUpDown_BBlankingOneLevel.Location = new Point(453, 27);
            this.numericUpDown_BBlankingOneLevel.Maximum = new decimal(new int[] { 15, 0, 0, 0 });
            this.numericUpDown_BBlankingOneLevel.Name = "numericUpDown_BBlankingOneLevel";
            this.numericUpDown_BBlankingOneLevel.Size = new Size(77, 21);
            this.numericUpDown_BBlankingOneLevel.TabIndex = 258;
            this.numericUpDown_BBlankingOneLevel.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown_BBlankingOneLevel.Leave += new EventHandler(this.numericUpDown_NullValueJudgment_leave);
            // 
            // numericUpDown_GCrossBoardOptimizationThree
            // 
            this.numericUpDown_GCrossBoardOptimizationThree.Location = new Point(302, 378);
            this.numericUpDown_GCrossBoardOptimizationThree.Maximum = new decimal(new int[] { 15, 0, 0, 0 });
            this.numericUpDown_GCrossBoardOptimizationThree.Name = "numericUpDown_GCrossBoardOptimizationThree";
            this.numericUpDown_GCrossBoardOptimizationThree.Size = new Size(76, 21);
            this.numericUpDown_GCrossBoardOptimizationThree.TabIndex = 257;
            this.numericUpDown_GCrossBoardOptimizationThree.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown_GCrossBoardOptimizationThree.Leave += new EventHandler(this.numericUpDown_NullValueJudgment_leave);
            // 
            // numericUpDown_GCrossBoardOptimizationTwo
            // 
            this.numericUpDown_GCrossBoardOptimizationTwo.Location = new Point(302, 351);
            this.numericUpDown_GCrossBoardOptimizationTwo.Maximum = new decimal(new int[] { 1023, 0, 0, 0 });
            this.numericUpDown_GCrossBoardOptimizationTwo.Name = "numericUpDown_GCrossBoardOptimizationTwo";
            this.numericUpDown_GCrossBoardOptimizationTwo.Size = new Size(76, 21);
            this.numericUpDown_GCrossBoardOptimizationTwo.TabIndex = 257;
            this.numericUpDown_GCrossBoardOptimizationTwo.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown_GCrossBoardOptimizationTwo.Leave += new EventHandler(this.numericUpDown_NullValueJudgment_leave);
            // 
            // numericUpDown_GLowGrayTransverseStriationImprove
            // 
            this.numericUpDown_GLowGrayTransverseStriationImprove.Location = new Point(302, 216);
            this.numericUpDown_GLowGrayTransverseStriationImprove.Maximum = new decimal(new int[] { 3, 0, 0, 0 });
            this.numericUpDown_GLowGrayTransverseStriationImprove.Name = "numericUpDown_GLowGrayTransverseStriationImprove";
            this.numericUpDown_GLowGrayTransverseStriationImprove.Size = new Size(76, 21);
            this.numericUpDown_GLowGrayTransverseStriationImprove.TabIndex = 257;
            this.numericUpDown_GLowGrayTransverseStriationImprove.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown_GLowGrayTransverseStriationImprove.Leave += new EventHandler(this.numericUpDown_NullValueJudgment_leave);
            // 
            // numericUpDown_GLowGrayCompensationTwo
            // 
            this.numericUpDown_GLowGrayCompensationTwo.Location = new Point(302, 189);
            this.numericUpDown_GLowGrayCompensationTwo.Maximum = new decimal(new int[] { 15, 0, 0, 0 });
            this.numericUpDown_GLowGrayCompensationTwo.Name = "numericUpDown_GLowGrayCompensationTwo";
            this.numericUpDown_GLowGrayCompensationTwo.Size = new Size(76, 21);
            this.numericUpDown_GLowGrayCompensationTwo.TabIndex = 257;
            this.numericUpDown_GLowGrayCompensationTwo.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown_GLowGrayCompensationTwo.Leave += new EventHandler(this.numericUpDown_NullValueJudgment_leave);
            // 
            // numericUpDown_GLowGrayCompensationOne
            // 
            this.numericUpDown_GLowGrayCompensationOne.Location = new Point(302, 162);
            this.numericUpDown_GLowGrayCompensationOne.Maximum = new decimal(new int[] { 7, 0, 0, 0 });
            this.numericUpDown_GLowGrayCompensationOne.Name = "numericUpDown_GLowGrayCompensationOne";
            this.numericUpDown_GLowGrayCompensationOne.Size = new Size(76, 21);
            this.numericUpDown_GLowGrayCompensationOne.TabIndex = 257;
            this.numericUpDown_GLowGrayCompensationOne.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown_GLowGrayCompensationOne.Leave += new EventHandler(this.numericUpDown_NullValueJudgment_leave);
            // 
            // numericUpDown_GTheFistScanDarkCompensationTime
            // 
            this.numericUpDown_GTheFistScanDarkCompensationTime.Location = new Point(302, 135);
            this.numericUpDown_GTheFistScanDarkCompensationTime.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numericUpDown_GTheFistScanDarkCompensationTime.Name = "numericUpDown_GTheFistScanDarkCompensationTime";
            this.numericUpDown_GTheFistScanDarkCompensationTime.Size = new Size(76, 21);
            this.numericUpDown_GTheFistScanDarkCompensationTime.TabIndex = 257;
            this.numericUpDown_GTheFistScanDarkCompensationTime.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown_GTheFistScanDarkCompensationTime.Leave += new EventHandler(this.numericUpDown_NullValueJudgment_leave);
            // 
            // numericUpDown_GTheFistScanDarkCompensationLevel
            // 
            this.numericUpDown_GTheFistScanDarkCompensationLevel.Location = new Point(302, 108);
            this.numericUpDown_GTheFistScanDarkCompensationLevel.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numericUpDown_GTheFistScanDarkCompensationLevel.Name = "numericUpDown_GTheFistScanDarkCompensationLevel";
            this.numericUpDown_GTheFistScanDarkCompensationLevel.Size = new Size(76, 21);
            this.numericUpDown_GTheFistScanDarkCompensationLevel.TabIndex = 257;
            this.numericUpDown_GTheFistScanDarkCompensationLevel.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown_GTheFistScanDarkCompensationLevel.Leave += new EventHandler(this.numericUpDown_NullValueJudgment_leave);
            // 
            // numericUpDown_GBlankingTwoLevel
            // 
            this.numericUpDown_GBlankingTwoLevel.Location = new Point(302, 54);
            this.numericUpDown_GBlankingTwoLevel.Maximum = new decimal(new int[] { 15, 0, 0, 0 });
            this.numericUpDown_GBlankingTwoLevel.Name = "numericUpDown_GBlankingTwoLevel";
            this.numericUpDown_GBlankingTwoLevel.Size = new Size(76, 21);
            this.numericUpDown_GBlankingTwoLevel.TabIndex = 257;
            this.numericUpDown_GBlankingTwoLevel.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown_GBlankingTwoLevel.Leave += new EventHandler(this.numericUpDown_NullValueJudgment_leave);
            // 
            // numericUpDown_GEliminateOpenCircuitCrossLevel
            // 
            this.numericUpDown_GEliminateOpenCircuitCrossLevel.Location = new Point(302, 405);
            this.numericUpDown_GEliminateOpenCircuitCrossLevel.Maximum = new decimal(new int[] { 7, 0, 0, 0 });
            this.numericUpDown_GEliminateOpenCircuitCrossLevel.Name = "numericUpDown_GEliminateOpenCircuitCrossLevel";
            this.numericUpDown_GEliminateOpenCircuitCrossLevel.Size = new Size(76, 21);
            this.numericUpDown_GEliminateOpenCircuitCrossLevel.TabIndex = 257;
            this.numericUpDown_GEliminateOpenCircuitCrossLevel.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown_GEliminateOpenCircuitCrossLevel.Leave += new EventHandler(this.numericUpDown_NullValueJudgment_leave);
            // 
            // numericUpDown_GCrossBoardOptimizationOne
            // 
            this.numericUpDown_GCrossBoardOptimizationOne.Location = new Point(302, 327);
            this.numericUpDown_GCrossBoardOptimizationOne.Maximum = new decimal(new int[] { 1023, 0, 0, 0 });
            this.numericUpDown_GCrossBoardOptimizationOne.Name = "numericUpDown_GCrossBoardOptimizationOne";
            this.numericUpDown_GCrossBoardOptimizationOne.Size = new Size(76, 21);
            this.numericUpDown_GCrossBoardOptimizationOne.TabIndex = 257;
            this.numericUpDown_GCrossBoardOptimizationOne.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown_GCrossBoardOptimizationOne.Leave += new EventHandler(this.numericUpDown_NullValueJudgment_leave);
            // 
            // numericUpDown_GCouplingOptimizationWay
            // 
            this.numericUpDown_GCouplingOptimizationWay.Location = new Point(302, 300);
            this.numericUpDown_GCouplingOptimizationWay.Maximum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown_GCouplingOptimizationWay.Name = "numericUpDown_GCouplingOptimizationWay";
            this.numericUpDown_GCouplingOptimizationWay.Size = new Size(76, 21);
            this.numericUpDown_GCouplingOptimizationWay.TabIndex = 257;
            this.numericUpDown_GCouplingOptimizationWay.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown_GCouplingOptimizationWay.Leave += new EventHandler(this.numericUpDown_NullValueJudgment_leave);
            // 
            // numericUpDown_GTheFistScanDarkCompensation
            // 
            this.numericUpDown_GTheFistScanDarkCompensation.Location = new Point(302, 81);
            this.numericUpDown_GTheFistScanDarkCompensation.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numericUpDown_GTheFistScanDarkCompensation.Name = "numericUpDown_GTheFistScanDarkCompensation";
            this.numericUpDown_GTheFistScanDarkCompensation.Size = new Size(76, 21);
            this.numericUpDown_GTheFistScanDarkCompensation.TabIndex = 257;
            this.numericUpDown_GTheFistScanDarkCompensation.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_GBlankingOneLevel
            // 
            this.numericUpDown_GBlankingOneLevel.Location = new Point(302, 27);
            this.numericUpDown_GBlankingOneLevel.Maximum = new decimal(new int[] { 15, 0, 0, 0 });
            this.numericUpDown_GBlankingOneLevel.Name = "numericUpDown_GBlankingOneLevel";
            this.numericUpDown_GBlankingOneLevel.Size = new Size(76, 21);
            this.numericUpDown_GBlankingOneLevel.TabIndex = 257;
            this.numericUpDown_GBlankingOneLevel.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown_GBlankingOneLevel.Leave += new EventHandler(this.numericUpDown_NullValueJudgment_leave);
            // 
            // numericUpDown_CurrentCheckLevel
            // 
            this.numericUpDown_CurrentCheckLevel.Location = new Point(153, 432);
            this.numericUpDown_CurrentCheckLevel.Maximum = new decimal(new int[] { 4, 0, 0, 0 });
            this.numericUpDown_CurrentCheckLevel.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown_CurrentCheckLevel.Name = "numericUpDown_CurrentCheckLevel";
            this.numericUpDown_CurrentCheckLevel.Size = new Size(75, 21);
            this.numericUpDown_CurrentCheckLevel.TabIndex = 200;
            this.numericUpDown_CurrentCheckLevel.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown_CurrentCheckLevel.Leave += new EventHandler(this.numericUpDown_NullValueJudgment_leave);
            // 
            // numericUpDown_RLowGrayTransverseStriationImprove
            // 
            this.numericUpDown_RLowGrayTransverseStriationImprove.Location = new Point(153, 216);
            this.numericUpDown_RLowGrayTransverseStriationImprove.Maximum = new decimal(new int[] { 3, 0, 0, 0 });
            this.numericUpDown_RLowGrayTransverseStriationImprove.Name = "numericUpDown_RLowGrayTransverseStriationImprove";
            this.numericUpDown_RLowGrayTransverseStriationImprove.Size = new Size(75, 21);
            this.numericUpDown_RLowGrayTransverseStriationImprove.TabIndex = 200;
            this.numericUpDown_RLowGrayTransverseStriationImprove.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown_RLowGrayTransverseStriationImprove.Leave += new EventHandler(this.numericUpDown_NullValueJudgment_leave);
            // 
            // numericUpDown_RLowGrayCompensationTwo
            // 
            this.numericUpDown_RLowGrayCompensationTwo.Location = new Point(153, 189);
            this.numericUpDown_RLowGrayCompensationTwo.Maximum = new decimal(new int[] { 15, 0, 0, 0 });
            this.numericUpDown_RLowGrayCompensationTwo.Name = "numericUpDown_RLowGrayCompensationTwo";
            this.numericUpDown_RLowGrayCompensationTwo.Size = new Size(75, 21);
            this.numericUpDown_RLowGrayCompensationTwo.TabIndex = 200;
            this.numericUpDown_RLowGrayCompensationTwo.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown_RLowGrayCompensationTwo.Leave += new EventHandler(this.numericUpDown_NullValueJudgment_leave);
            // 
            // numericUpDown_RLowGrayCompensationOne
            // 
            this.numericUpDown_RLowGrayCompensationOne.Location = new Point(153, 162);
            this.numericUpDown_RLowGrayCompensationOne.Maximum = new decimal(new int[] { 7, 0, 0, 0 });
            this.numericUpDown_RLowGrayCompensationOne.Name = "numericUpDown_RLowGrayCompensationOne";
            this.numericUpDown_RLowGrayCompensationOne.Size = new Size(75, 21);
            this.numericUpDown_RLowGrayCompensationOne.TabIndex = 200;
            this.numericUpDown_RLowGrayCompensationOne.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown_RLowGrayCompensationOne.Leave += new EventHandler(this.numericUpDown_NullValueJudgment_leave);
            // 
            // numericUpDown_RTheFistScanDarkCompensationTime
            // 
            this.numericUpDown_RTheFistScanDarkCompensationTime.Location = new Point(153, 135);
            this.numericUpDown_RTheFistScanDarkCompensationTime.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numericUpDown_RTheFistScanDarkCompensationTime.Name = "numericUpDown_RTheFistScanDarkCompensationTime";
            this.numericUpDown_RTheFistScanDarkCompensationTime.Size = new Size(75, 21);
            this.numericUpDown_RTheFistScanDarkCompensationTime.TabIndex = 200;
            this.numericUpDown_RTheFistScanDarkCompensationTime.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown_RTheFistScanDarkCompensationTime.Leave += new EventHandler(this.numericUpDown_NullValueJudgment_leave);
            // 
            // numericUpDown_RCrossBoardOptimizationThree
            // 
            this.numericUpDown_RCrossBoardOptimizationThree.Location = new Point(153, 378);
            this.numericUpDown_RCrossBoardOptimizationThree.Maximum = new decimal(new int[] { 15, 0, 0, 0 });
            this.numericUpDown_RCrossBoardOptimizationThree.Name = "numericUpDown_RCrossBoardOptimizationThree";
            this.numericUpDown_RCrossBoardOptimizationThree.Size = new Size(75, 21);
            this.numericUpDown_RCrossBoardOptimizationThree.TabIndex = 200;
            this.numericUpDown_RCrossBoardOptimizationThree.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown_RCrossBoardOptimizationThree.Leave += new EventHandler(this.numericUpDown_NullValueJudgment_leave);
            // 
            // numericUpDown_RCrossBoardOptimizationTwo
            // 
            this.numericUpDown_RCrossBoardOptimizationTwo.Location = new Point(153, 351);
            this.numericUpDown_RCrossBoardOptimizationTwo.Maximum = new decimal(new int[] { 1023, 0, 0, 0 });
            this.numericUpDown_RCrossBoardOptimizationTwo.Name = "numericUpDown_RCrossBoardOptimizationTwo";
            this.numericUpDown_RCrossBoardOptimizationTwo.Size = new Size(75, 21);
            this.numericUpDown_RCrossBoardOptimizationTwo.TabIndex = 200;
            this.numericUpDown_RCrossBoardOptimizationTwo.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown_RCrossBoardOptimizationTwo.Leave += new EventHandler(this.numericUpDown_NullValueJudgment_leave);
            // 
            // numericUpDown_REliminateOpenCircuitCrossLevel
            // 
            this.numericUpDown_REliminateOpenCircuitCrossLevel.Location = new Point(153, 405);
            this.numericUpDown_REliminateOpenCircuitCrossLevel.Maximum = new decimal(new int[] { 7, 0, 0, 0 });
            this.numericUpDown_REliminateOpenCircuitCrossLevel.Name = "numericUpDown_REliminateOpenCircuitCrossLevel";
            this.numericUpDown_REliminateOpenCircuitCrossLevel.Size = new Size(75, 21);
            this.numericUpDown_REliminateOpenCircuitCrossLevel.TabIndex = 200;
            this.numericUpDown_REliminateOpenCircuitCrossLevel.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown_REliminateOpenCircuitCrossLevel.Leave += new EventHandler(this.numericUpDown_NullValueJudgment_leave);
            // 
            // numericUpDown_RCrossBoardOptimizationOne
            // 
            this.numericUpDown_RCrossBoardOptimizationOne.Location = new Point(153, 324);
            this.numericUpDown_RCrossBoardOptimizationOne.Maximum = new decimal(new int[] { 1023, 0, 0, 0 });
            this.numericUpDown_RCrossBoardOptimizationOne.Name = "numericUpDown_RCrossBoardOptimizationOne";
            this.numericUpDown_RCrossBoardOptimizationOne.Size = new Size(75, 21);
            this.numericUpDown_RCrossBoardOptimizationOne.TabIndex = 200;
            this.numericUpDown_RCrossBoardOptimizationOne.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown_RCrossBoardOptimizationOne.Leave += new EventHandler(this.numericUpDown_NullValueJudgment_leave);
            // 
            // numericUpDown_RCouplingOptimizationWay
            // 
            this.numericUpDown_RCouplingOptimizationWay.Location = new Point(153, 297);
            this.numericUpDown_RCouplingOptimizationWay.Maximum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown_RCouplingOptimizationWay.Name = "numericUpDown_RCouplingOptimizationWay";
            this.numericUpDown_RCouplingOptimizationWay.Size = new Size(75, 21);
            this.numericUpDown_RCouplingOptimizationWay.TabIndex = 200;
            this.numericUpDown_RCouplingOptimizationWay.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown_RCouplingOptimizationWay.Leave += new EventHandler(this.numericUpDown_NullValueJudgment_leave);
            // 
            // numericUpDown_RTheFistScanDarkCompensation
            // 
            this.numericUpDown_RTheFistScanDarkCompensation.Location = new Point(153, 81);
            this.numericUpDown_RTheFistScanDarkCompensation.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numericUpDown_RTheFistScanDarkCompensation.Name = "numericUpDown_RTheFistScanDarkCompensation";
            this.numericUpDown_RTheFistScanDarkCompensation.Size = new Size(75, 21);
            this.numericUpDown_RTheFistScanDarkCompensation.TabIndex = 200;
            this.numericUpDown_RTheFistScanDarkCompensation.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_RTheFistScanDarkCompensationLevel
            // 
            this.numericUpDown_RTheFistScanDarkCompensationLevel.Location = new Point(153, 108);
            this.numericUpDown_RTheFistScanDarkCompensationLevel.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numericUpDown_RTheFistScanDarkCompensationLevel.Name = "numericUpDown_RTheFistScanDarkCompensationLevel";
            this.numericUpDown_RTheFistScanDarkCompensationLevel.Size = new Size(75, 21);
            this.numericUpDown_RTheFistScanDarkCompensationLevel.TabIndex = 200;
            this.numericUpDown_RTheFistScanDarkCompensationLevel.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown_RTheFistScanDarkCompensationLevel.Leave += new EventHandler(this.numericUpDown_NullValueJudgment_leave);
            // 
            // numericUpDown_RBlankingTwoLevel
            // 
            this.numericUpDown_RBlankingTwoLevel.Location = new Point(153, 54);
            this.numericUpDown_RBlankingTwoLevel.Maximum = new decimal(new int[] { 15, 0, 0, 0 });
            this.numericUpDown_RBlankingTwoLevel.Name = "numericUpDown_RBlankingTwoLevel";
            this.numericUpDown_RBlankingTwoLevel.Size = new Size(75, 21);
            this.numericUpDown_RBlankingTwoLevel.TabIndex = 200;
            this.numericUpDown_RBlankingTwoLevel.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown_RBlankingTwoLevel.Leave += new EventHandler(this.numericUpDown_NullValueJudgment_leave);
            // 
            // numericUpDown_RBlankingOneLevel
            // 
            this.numericUpDown_RBlankingOneLevel.Location = new Point(153, 27);
            this.numericUpDown_RBlankingOneLevel.Maximum = new decimal(new int[] { 15, 0, 0, 0 });
            this.numericUpDown_RBlankingOneLevel.Name = "numericUpDown_RBlankingOneLevel";
            this.numericUpDown_RBlankingOneLevel.Size = new Size(75, 21);
            this.numericUpDown_RBlankingOneLevel.TabIndex = 200;
            this.numericUpDown_RBlankingOneLevel.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown_RBlankingOneLevel.Leave += new EventHandler(this.numericUpDown_NullValueJudgment_leave);
            // 
            // checkBox_BCrossBoardOptimizationThreeEnable
            // 
            this.checkBox_BCrossBoardOptimizationThreeEnable.AutoSize = true;
            this.checkBox_BCrossBoardOptimizationThreeEnable.Location = new Point(536, 382);
            this.checkBox_BCrossBoardOptimizationThreeEnable.Name = "checkBox_BCrossBoardOptimizationThreeEnable";
            this.checkBox_BCrossBoardOptimizationThreeEnable.Size = new Size(15, 14);
            this.checkBox_BCrossBoardOptimizationThreeEnable.TabIndex = 272;
            this.checkBox_BCrossBoardOptimizationThreeEnable.UseVisualStyleBackColor = true;
            // 
            // checkBox_BCrossBoardOptimizationTwoEnable
            // 
            this.checkBox_BCrossBoardOptimizationTwoEnable.AutoSize = true;
            this.checkBox_BCrossBoardOptimizationTwoEnable.Location = new Point(536, 355);
            this.checkBox_BCrossBoardOptimizationTwoEnable.Name = "checkBox_BCrossBoardOptimizationTwoEnable";
            this.checkBox_BCrossBoardOptimizationTwoEnable.Size = new Size(15, 14);
            this.checkBox_BCrossBoardOptimizationTwoEnable.TabIndex = 272;
            this.checkBox_BCrossBoardOptimizationTwoEnable.UseVisualStyleBackColor = true;
            // 
            // checkBox_BBlankingTwoLevelEnable
            // 
            this.checkBox_BBlankingTwoLevelEnable.AutoSize = true;
            this.checkBox_BBlankingTwoLevelEnable.Location = new Point(535, 58);
            this.checkBox_BBlankingTwoLevelEnable.Name = "checkBox_BBlankingTwoLevelEnable";
            this.checkBox_BBlankingTwoLevelEnable.Size = new Size(15, 14);
            this.checkBox_BBlankingTwoLevelEnable.TabIndex = 272;
            this.checkBox_BBlankingTwoLevelEnable.UseVisualStyleBackColor = true;
            // 
            // label_CrossBoardOptimizationThree
            // 
            this.label_CrossBoardOptimizationThree.AutoEllipsis = true;
            this.label_CrossBoardOptimizationThree.Location = new Point(9, 378);
            this.label_CrossBoardOptimizationThree.Name = "label_CrossBoardOptimizationThree";
            this.label_CrossBoardOptimizationThree.Size = new Size(127, 20);
            this.label_CrossBoardOptimizationThree.TabIndex = 278;
            this.label_CrossBoardOptimizationThree.Text = "跨板优化3";
            // 
            // label_CrossBoardOptimizationTwo
            // 
            this.label_CrossBoardOptimizationTwo.AutoEllipsis = true;
            this.label_CrossBoardOptimizationTwo.Location = new Point(9, 351);
            this.label_CrossBoardOptimizationTwo.Name = "label_CrossBoardOptimizationTwo";
            this.label_CrossBoardOptimizationTwo.Size = new Size(127, 20);
            this.label_CrossBoardOptimizationTwo.TabIndex = 278;
            this.label_CrossBoardOptimizationTwo.Text = "跨板优化2";
            // 
            // checkBox_RCrossBoardOptimizationThreeEnable
            // 
            this.checkBox_RCrossBoardOptimizationThreeEnable.AutoSize = true;
            this.checkBox_RCrossBoardOptimizationThreeEnable.Location = new Point(234, 382);
            this.checkBox_RCrossBoardOptimizationThreeEnable.Name = "checkBox_RCrossBoardOptimizationThreeEnable";
            this.checkBox_RCrossBoardOptimizationThreeEnable.Size = new Size(15, 14);
            this.checkBox_RCrossBoardOptimizationThreeEnable.TabIndex = 272;
            this.checkBox_RCrossBoardOptimizationThreeEnable.UseVisualStyleBackColor = true;
            // 
            // checkBox_RCrossBoardOptimizationTwoEnable
            // 
            this.checkBox_RCrossBoardOptimizationTwoEnable.AutoSize = true;
            this.checkBox_RCrossBoardOptimizationTwoEnable.Location = new Point(234, 355);
            this.checkBox_RCrossBoardOptimizationTwoEnable.Name = "checkBox_RCrossBoardOptimizationTwoEnable";
            this.checkBox_RCrossBoardOptimizationTwoEnable.Size = new Size(15, 14);
            this.checkBox_RCrossBoardOptimizationTwoEnable.TabIndex = 272;
            this.checkBox_RCrossBoardOptimizationTwoEnable.UseVisualStyleBackColor = true;
            // 
            // checkBox_RBlankingTwoLevelEnable
            // 
            this.checkBox_RBlankingTwoLevelEnable.AutoSize = true;
            this.checkBox_RBlankingTwoLevelEnable.Location = new Point(234, 58);
            this.checkBox_RBlankingTwoLevelEnable.Name = "checkBox_RBlankingTwoLevelEnable";
            this.checkBox_RBlankingTwoLevelEnable.Size = new Size(15, 14);
            this.checkBox_RBlankingTwoLevelEnable.TabIndex = 272;
            this.checkBox_RBlankingTwoLevelEnable.UseVisualStyleBackColor = true;
            // 
            // checkBox_OpenCircuitCheckEnable
            // 
            this.checkBox_OpenCircuitCheckEnable.AutoEllipsis = true;
            this.checkBox_OpenCircuitCheckEnable.Location = new Point(13, 529);
            this.checkBox_OpenCircuitCheckEnable.Name = "checkBox_OpenCircuitCheckEnable";
            this.checkBox_OpenCircuitCheckEnable.Size = new Size(84, 16);
            this.checkBox_OpenCircuitCheckEnable.TabIndex = 272;
            this.checkBox_OpenCircuitCheckEnable.Text = "开短路检测";
            this.checkBox_OpenCircuitCheckEnable.UseVisualStyleBackColor = true;
            this.checkBox_OpenCircuitCheckEnable.Click += new EventHandler(this.checkBox_RemoveBadPointsEnable_Click);
            // 
            // checkBox_TakePhotosOptimization
            // 
            this.checkBox_TakePhotosOptimization.AutoSize = true;
            this.checkBox_TakePhotosOptimization.Location = new Point(440, 494);
            this.checkBox_TakePhotosOptimization.Name = "checkBox_TakePhotosOptimization";
            this.checkBox_TakePhotosOptimization.Size = new Size(72, 16);
            this.checkBox_TakePhotosOptimization.TabIndex = 272;
            this.checkBox_TakePhotosOptimization.Text = "拍照优化";
            this.checkBox_TakePhotosOptimization.UseVisualStyleBackColor = true;
            // 
            // checkBox_WisdomEnergyConservation
            // 
            this.checkBox_WisdomEnergyConservation.AutoSize = true;
            this.checkBox_WisdomEnergyConservation.Location = new Point(153, 494);
            this.checkBox_WisdomEnergyConservation.Name = "checkBox_WisdomEnergyConservation";
            this.checkBox_WisdomEnergyConservation.Size = new Size(72, 16);
            this.checkBox_WisdomEnergyConservation.TabIndex = 272;
            this.checkBox_WisdomEnergyConservation.Text = "智慧节能";
            this.checkBox_WisdomEnergyConservation.UseVisualStyleBackColor = true;
            // 
            // checkBox_BlackScreenMode
            // 
            this.checkBox_BlackScreenMode.AutoSize = true;
            this.checkBox_BlackScreenMode.Location = new Point(13, 494);
            this.checkBox_BlackScreenMode.Name = "checkBox_BlackScreenMode";
            this.checkBox_BlackScreenMode.Size = new Size(72, 16);
            this.checkBox_BlackScreenMode.TabIndex = 272;
            this.checkBox_BlackScreenMode.Text = "黑屏模式";
            this.checkBox_BlackScreenMode.UseVisualStyleBackColor = true;
            // 
            // label_CurrentRating
            // 
            this.label_CurrentRating.AutoEllipsis = true;
            this.label_CurrentRating.Location = new Point(9, 434);
            this.label_CurrentRating.Name = "label_CurrentRating";
            this.label_CurrentRating.Size = new Size(127, 20);
            this.label_CurrentRating.TabIndex = 278;
            this.label_CurrentRating.Text = "电流检测等级";
            // 
            // label_LowGrayHorizontalStripesImproved
            // 
            this.label_LowGrayHorizontalStripesImproved.AutoEllipsis = true;
            this.label_LowGrayHorizontalStripesImproved.Location = new Point(9, 216);
            this.label_LowGrayHorizontalStripesImproved.Name = "label_LowGrayHorizontalStripesImproved";
            this.label_LowGrayHorizontalStripesImproved.Size = new Size(135, 20);
            this.label_LowGrayHorizontalStripesImproved.TabIndex = 278;
            this.label_LowGrayHorizontalStripesImproved.Text = "低灰横条纹改善";
            // 
            // checkBox_GCrossBoardOptimizationThreeEnable
            // 
            this.checkBox_GCrossBoardOptimizationThreeEnable.AutoSize = true;
            this.checkBox_GCrossBoardOptimizationThreeEnable.Location = new Point(384, 382);
            this.checkBox_GCrossBoardOptimizationThreeEnable.Name = "checkBox_GCrossBoardOptimizationThreeEnable";
            this.checkBox_GCrossBoardOptimizationThreeEnable.Size = new Size(15, 14);
            this.checkBox_GCrossBoardOptimizationThreeEnable.TabIndex = 273;
            this.checkBox_GCrossBoardOptimizationThreeEnable.UseVisualStyleBackColor = true;
            // 
            // label_LowAshCompensationTwo
            // 
            this.label_LowAshCompensationTwo.AutoEllipsis = true;
            this.label_LowAshCompensationTwo.Location = new Point(9, 189);
            this.label_LowAshCompensationTwo.Name = "label_LowAshCompensationTwo";
            this.label_LowAshCompensationTwo.Size = new Size(135, 20);
            this.label_LowAshCompensationTwo.TabIndex = 278;
            this.label_LowAshCompensationTwo.Text = "低灰补偿2";
            // 
            // checkBox_GCrossBoardOptimizationTwoEnable
            // 
            this.checkBox_GCrossBoardOptimizationTwoEnable.AutoSize = true;
            this.checkBox_GCrossBoardOptimizationTwoEnable.Location = new Point(384, 355);
            this.checkBox_GCrossBoardOptimizationTwoEnable.Name = "checkBox_GCrossBoardOptimizationTwoEnable";
            this.checkBox_GCrossBoardOptimizationTwoEnable.Size = new Size(15, 14);
            this.checkBox_GCrossBoardOptimizationTwoEnable.TabIndex = 273;
            this.checkBox_GCrossBoardOptimizationTwoEnable.UseVisualStyleBackColor = true;
            // 
            // label_LowAshCompensationOne
            // 
            this.label_LowAshCompensationOne.AutoEllipsis = true;
            this.label_LowAshCompensationOne.Location = new Point(9, 162);
            this.label_LowAshCompensationOne.Name = "label_LowAshCompensationOne";
            this.label_LowAshCompensationOne.Size = new Size(135, 20);
            this.label_LowAshCompensationOne.TabIndex = 278;
            this.label_LowAshCompensationOne.Text = "低灰补偿1";
            // 
            // checkBox_GBlankingTwoLevelEnable
            // 
            this.checkBox_GBlankingTwoLevelEnable.AutoSize = true;
            this.checkBox_GBlankingTwoLevelEnable.Location = new Point(384, 58);
            this.checkBox_GBlankingTwoLevelEnable.Name = "checkBox_GBlankingTwoLevelEnable";
            this.checkBox_GBlankingTwoLevelEnable.Size = new Size(15, 14);
            this.checkBox_GBlankingTwoLevelEnable.TabIndex = 273;
            this.checkBox_GBlankingTwoLevelEnable.UseVisualStyleBackColor = true;
            // 
            // label_FirstLineDarkCompensationTime
            // 
            this.label_FirstLineDarkCompensationTime.AutoEllipsis = true;
            this.label_FirstLineDarkCompensationTime.Location = new Point(9, 135);
            this.label_FirstLineDarkCompensationTime.Name = "label_FirstLineDarkCompensationTime";
            this.label_FirstLineDarkCompensationTime.Size = new Size(135, 20);
            this.label_FirstLineDarkCompensationTime.TabIndex = 278;
            this.label_FirstLineDarkCompensationTime.Text = "第一扫偏暗补偿时间";
            // 
            // label_EliminateOpenCrossGrade
            // 
            this.label_EliminateOpenCrossGrade.AutoEllipsis = true;
            this.label_EliminateOpenCrossGrade.Location = new Point(9, 405);
            this.label_EliminateOpenCrossGrade.Name = "label_EliminateOpenCrossGrade";
            this.label_EliminateOpenCrossGrade.Size = new Size(127, 20);
            this.label_EliminateOpenCrossGrade.TabIndex = 278;
            this.label_EliminateOpenCrossGrade.Text = "消开路十字架等级";
            // 
            // label_FirstLineDarkCompensationLevel
            // 
            this.label_FirstLineDarkCompensationLevel.AutoEllipsis = true;
            this.label_FirstLineDarkCompensationLevel.Location = new Point(9, 108);
            this.label_FirstLineDarkCompensationLevel.Name = "label_FirstLineDarkCompensationLevel";
            this.label_FirstLineDarkCompensationLevel.Size = new Size(135, 20);
            this.label_FirstLineDarkCompensationLevel.TabIndex = 278;
            this.label_FirstLineDarkCompensationLevel.Text = "第一扫偏暗补偿等级";
            // 
            // label_CrossBoardOptimizationOne
            // 
            this.label_CrossBoardOptimizationOne.AutoEllipsis = true;
            this.label_CrossBoardOptimizationOne.Location = new Point(9, 324);
            this.label_CrossBoardOptimizationOne.Name = "label_CrossBoardOptimizationOne";
            this.label_CrossBoardOptimizationOne.Size = new Size(127, 20);
            this.label_CrossBoardOptimizationOne.TabIndex = 278;
            this.label_CrossBoardOptimizationOne.Text = "跨板优化1";
            // 
            // label_CouplingOptimizationWay
            // 
            this.label_CouplingOptimizationWay.AutoEllipsis = true;
            this.label_CouplingOptimizationWay.Location = new Point(9, 297);
            this.label_CouplingOptimizationWay.Name = "label_CouplingOptimizationWay";
            this.label_CouplingOptimizationWay.Size = new Size(127, 20);
            this.label_CouplingOptimizationWay.TabIndex = 278;
            this.label_CouplingOptimizationWay.Text = "耦合优化方式";
            // 
            // label_ShadowEliminationLevel_2
            // 
            this.label_ShadowEliminationLevel_2.AutoEllipsis = true;
            this.label_ShadowEliminationLevel_2.Location = new Point(9, 54);
            this.label_ShadowEliminationLevel_2.Name = "label_ShadowEliminationLevel_2";
            this.label_ShadowEliminationLevel_2.Size = new Size(127, 20);
            this.label_ShadowEliminationLevel_2.TabIndex = 278;
            this.label_ShadowEliminationLevel_2.Text = "消影2等级";
            // 
            // label_ShadowEliminationTime_2
            // 
            this.label_ShadowEliminationTime_2.AutoEllipsis = true;
            this.label_ShadowEliminationTime_2.Location = new Point(9, 81);
            this.label_ShadowEliminationTime_2.Name = "label_ShadowEliminationTime_2";
            this.label_ShadowEliminationTime_2.Size = new Size(127, 20);
            this.label_ShadowEliminationTime_2.TabIndex = 278;
            this.label_ShadowEliminationTime_2.Text = "消影2时间";
            // 
            // label_ShadowEliminationLevel_1
            // 
            this.label_ShadowEliminationLevel_1.AutoEllipsis = true;
            this.label_ShadowEliminationLevel_1.Location = new Point(9, 27);
            this.label_ShadowEliminationLevel_1.Name = "label_ShadowEliminationLevel_1";
            this.label_ShadowEliminationLevel_1.Size = new Size(127, 20);
            this.label_ShadowEliminationLevel_1.TabIndex = 278;
            this.label_ShadowEliminationLevel_1.Text = "消影1等级";
            // 
            // crystalButton_DefalutValue
            // 
            this.crystalButton_DefalutValue.AutoEllipsis = true;
            this.crystalButton_DefalutValue.BackColor = Color.DodgerBlue;
            this.crystalButton_DefalutValue.BottonActivatedColor = Color.LimeGreen;
            this.crystalButton_DefalutValue.ButtonBusyBorderColor = Color.DimGray;
            this.crystalButton_DefalutValue.ButtonClickColor = Color.Green;
            this.crystalButton_DefalutValue.ButtonCornorRadius = 5;
            this.crystalButton_DefalutValue.ButtonFreeBorderColor = Color.DimGray;
            this.crystalButton_DefalutValue.ButtonSelectedColor = Color.LimeGreen;
            this.crystalButton_DefalutValue.ForeColor = Color.Black;
            this.crystalButton_DefalutValue.ImageAlign = ContentAlignment.MiddleLeft;
            this.crystalButton_DefalutValue.IsButtonFoucs = false;
            this.crystalButton_DefalutValue.Location = new Point(377, 582);
            this.crystalButton_DefalutValue.Name = "crystalButton_DefalutValue";
            this.crystalButton_DefalutValue.Size = new Size(112, 28);
            this.crystalButton_DefalutValue.TabIndex = 279;
            this.crystalButton_DefalutValue.Text = "默认设置";
            this.crystalButton_DefalutValue.Transparency = 50;
            this.crystalButton_DefalutValue.UseVisualStyleBackColor = false;
            this.crystalButton_DefalutValue.Click += new EventHandler(this.crystalButton_DefalutValue_Click);
            // 
            // crystalButton_Send
            // 
            this.crystalButton_Send.AutoEllipsis = true;
            this.crystalButton_Send.BackColor = Color.DodgerBlue;
            this.crystalButton_Send.BottonActivatedColor = Color.LimeGreen;
            this.crystalButton_Send.ButtonBusyBorderColor = Color.DimGray;
            this.crystalButton_Send.ButtonClickColor = Color.Green;
            this.crystalButton_Send.ButtonCornorRadius = 5;
            this.crystalButton_Send.ButtonFreeBorderColor = Color.DimGray;
            this.crystalButton_Send.ButtonSelectedColor = Color.LimeGreen;
            this.crystalButton_Send.ForeColor = Color.Black;
            this.crystalButton_Send.ImageAlign = ContentAlignment.MiddleLeft;
            this.crystalButton_Send.IsButtonFoucs = false;
            this.crystalButton_Send.Location = new Point(520, 582);
            this.crystalButton_Send.Name = "crystalButton_Send";
            this.crystalButton_Send.Size = new Size(110, 28);
            this.crystalButton_Send.TabIndex = 277;
            this.crystalButton_Send.Text = "发送";
            this.crystalButton_Send.Transparency = 50;
            this.crystalButton_Send.UseVisualStyleBackColor = false;
            this.crystalButton_Send.Click += new EventHandler(this.crystalButton_SewndData_Click);
            // 
            // crystalButton_Advance
            // 
            this.crystalButton_Advance.AutoEllipsis = true;
            this.crystalButton_Advance.BackColor = Color.DodgerBlue;
            this.crystalButton_Advance.BottonActivatedColor = Color.LimeGreen;
            this.crystalButton_Advance.ButtonBusyBorderColor = Color.DimGray;
            this.crystalButton_Advance.ButtonClickColor = Color.Green;
            this.crystalButton_Advance.ButtonCornorRadius = 5;
            this.crystalButton_Advance.ButtonFreeBorderColor = Color.DimGray;
            this.crystalButton_Advance.ButtonSelectedColor = Color.LimeGreen;
            this.crystalButton_Advance.ForeColor = Color.Black;
            this.crystalButton_Advance.ImageAlign = ContentAlignment.MiddleLeft;
            this.crystalButton_Advance.IsButtonFoucs = false;
            this.crystalButton_Advance.Location = new Point(12, 582);
            this.crystalButton_Advance.Name = "crystalButton_Advance";
            this.crystalButton_Advance.Size = new Size(112, 28);
            this.crystalButton_Advance.TabIndex = 276;
            this.crystalButton_Advance.Text = "高级模式";
            this.crystalButton_Advance.Transparency = 50;
            this.crystalButton_Advance.UseVisualStyleBackColor = false;
            this.crystalButton_Advance.TextChanged += new EventHandler(this.crystalButton_expert_TextChanged);
            this.crystalButton_Advance.Click += new EventHandler(this.crystalButton_expert_Click);
            // 
            // panel_Expert
            // 
            this.panel_Expert.Controls.Add(this.dataGridView_RegistorList);
            this.panel_Expert.Location = new Point(656, 4);
            this.panel_Expert.Name = "panel_Expert";
            this.panel_Expert.Size = new Size(629, 563);
            this.panel_Expert.TabIndex = 288;
            // 
            // dataGridView_RegistorList
            // 
            this.dataGridView_RegistorList.AllowUserToAddRows = false;
            this.dataGridView_RegistorList.AllowUserToDeleteRows = false;
            this.dataGridView_RegistorList.BackgroundColor = SystemColors.ControlLight;
            this.dataGridView_RegistorList.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView_RegistorList.Dock = DockStyle.Fill;
            this.dataGridView_RegistorList.GridColor = SystemColors.ControlDarkDark;
            this.dataGridView_RegistorList.Location = new Point(0, 0);
            this.dataGridView_RegistorList.Name = "dataGridView_RegistorList";
            this.dataGridView_RegistorList.RowHeadersWidth = 51;
            this.dataGridView_RegistorList.RowTemplate.Height = 23;
            this.dataGridView_RegistorList.ScrollBars = ScrollBars.Vertical;
            this.dataGridView_RegistorList.SelectionMode = DataGridViewSelectionMode.CellSelect;
            this.dataGridView_RegistorList.Size = new Size(629, 563);
            this.dataGridView_RegistorList.TabIndex = 3;
            this.dataGridView_RegistorList.TabStop = false;
            this.dataGridView_RegistorList.CellEndEdit += new DataGridViewCellEventHandler(this.dataGridView_RegistorList_CellEndEdit);
            // 
            // UC_SM16289Extend
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.AliceBlue;
            this.Controls.Add(this.panel_Expert);
            this.Controls.Add(this.panel_Normal);
            this.Controls.Add(this.crystalButton_DefalutValue);
            this.Controls.Add(this.crystalButton_Send);
            this.Controls.Add(this.crystalButton_Advance);
            this.Name = "UC_SM16289Extend";
            this.Size = new Size(1310, 626);
            this.Load += new EventHandler(this.UC_SM16289Extend_Load);
            this.panel_Normal.ResumeLayout(false);
            this.panel_Normal.PerformLayout();
            ((ISupportInitialize)(this.numericUpDown_BShortCircuitColorDeviation)).EndInit();
            ((ISupportInitialize)(this.numericUpDown_GShortCircuitColorDeviation)).EndInit();
            ((ISupportInitialize)(this.numericUpDown_RShortCircuitColorDeviation)).EndInit();
            ((ISupportInitialize)(this.numericUpDown_BCouplingOptimizationTime)).EndInit();
            ((ISupportInitialize)(this.numericUpDown_GCouplingOptimizationTime)).EndInit();
            ((ISupportInitialize)(this.numericUpDown_RCouplingOptimizationTime)).EndInit();
            ((ISupportInitialize)(this.numericUpDown1)).EndInit();
            ((ISupportInitialize)(this.numericUpDown_BCrossBoardOptimizationThree)).EndInit();
            ((ISupportInitialize)(this.numericUpDown_BCrossBoardOptimizationTwo)).EndInit();
            ((ISupportInitialize)(this.numericUpDown_GBlankingTwoTime)).EndInit();
            ((ISupportInitialize)(this.numericUpDown_RBlankingTwoTime)).EndInit();
            ((ISupportInitialize)(this.numericUpDown_BBlankingTwoTime)).EndInit();
            ((ISupportInitialize)(this.numericUpDown_BLowGrayTransverseStriationImprove)).EndInit();
            ((ISupportInitialize)(this.numericUpDown_BLowGrayCompensationTwo)).EndInit();
            ((ISupportInitialize)(this.numericUpDown_BLowGrayCompensationOne)).EndInit();
            ((ISupportInitialize)(this.numericUpDown_BTheFistScanDarkCompensationTime)).EndInit();
            ((ISupportInitialize)(this.numericUpDown_BTheFistScanDarkCompensationLevel)).EndInit();
            ((ISupportInitialize)(this.numericUpDown_BBlankingTwoLevel)).EndInit();
            ((ISupportInitialize)(this.numericUpDown_BEliminateOpenCircuitCrossLevel)).EndInit();
            ((ISupportInitialize)(this.numericUpDown_BCrossBoardOptimizationOne)).EndInit();
            ((ISupportInitialize)(this.numericUpDown_BCouplingOptimizationWay)).EndInit();
            ((ISupportInitialize)(this.numericUpDown_BTheFistScanDarkCompensation)).EndInit();
            ((ISupportInitialize)(this.numericUpDown_BBlankingOneLevel)).EndInit();
            ((ISupportInitialize)(this.numericUpDown_GCrossBoardOptimizationThree)).EndInit();
            ((ISupportInitialize)(this.numericUpDown_GCrossBoardOptimizationTwo)).EndInit();
            ((ISupportInitialize)(this.numericUpDown_GLowGrayTransverseStriationImprove)).EndInit();
            ((ISupportInitialize)(this.numericUpDown_GLowGrayCompensationTwo)).EndInit();
            ((ISupportInitialize)(this.numericUpDown_GLowGrayCompensationOne)).EndInit();
            ((ISupportInitialize)(this.numericUpDown_GTheFistScanDarkCompensationTime)).EndInit();
            ((ISupportInitialize)(this.numericUpDown_GTheFistScanDarkCompensationLevel)).EndInit();
            ((ISupportInitialize)(this.numericUpDown_GBlankingTwoLevel)).EndInit();
            ((ISupportInitialize)(this.numericUpDown_GEliminateOpenCircuitCrossLevel)).EndInit();
            ((ISupportInitialize)(this.numericUpDown_GCrossBoardOptimizationOne)).EndInit();
            ((ISupportInitialize)(this.numericUpDown_GCouplingOptimizationWay)).EndInit();
            ((ISupportInitialize)(this.numericUpDown_GTheFistScanDarkCompensation)).EndInit();
            ((ISupportInitialize)(this.numericUpDown_GBlankingOneLevel)).EndInit();
            ((ISupportInitialize)(this.numericUpDown_CurrentCheckLevel)).EndInit();
            ((ISupportInitialize)(this.numericUpDown_RLowGrayTransverseStriationImprove)).EndInit();
            ((ISupportInitialize)(this.numericUpDown_RLowGrayCompensationTwo)).EndInit();
            ((ISupportInitialize)(this.numericUpDown_RLowGrayCompensationOne)).EndInit();
            ((ISupportInitialize)(this.numericUpDown_RTheFistScanDarkCompensationTime)).EndInit();
            ((ISupportInitialize)(this.numericUpDown_RCrossBoardOptimizationThree)).EndInit();
            ((ISupportInitialize)(this.numericUpDown_RCrossBoardOptimizationTwo)).EndInit();
            ((ISupportInitialize)(this.numericUpDown_REliminateOpenCircuitCrossLevel)).EndInit();
            ((ISupportInitialize)(this.numericUpDown_RCrossBoardOptimizationOne)).EndInit();
            ((ISupportInitialize)(this.numericUpDown_RCouplingOptimizationWay)).EndInit();
            ((ISupportInitialize)(this.numericUpDown_RTheFistScanDarkCompensation)).EndInit();
            ((ISupportInitialize)(this.numericUpDown_RTheFistScanDarkCompensationLevel)).EndInit();
            ((ISupportInitialize)(this.numericUpDown_RBlankingTwoLevel)).EndInit();
            ((ISupportInitialize)(this.numericUpDown_RBlankingOneLevel)).EndInit();
            this.panel_Expert.ResumeLayout(false);
            ((ISupportInitialize)(this.dataGridView_RegistorList)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label label_redChip;
        private System.Windows.Forms.Label label_greenChip;
        private System.Windows.Forms.Label label_blueChip;
        /// <summary>
        /// Holds every per-colour box, the gain control and the gamma buttons. It is hidden
        /// whenever the expert panel is shown.
        /// </summary>
        private System.Windows.Forms.Panel panel_Normal;
        private System.Windows.Forms.Label label_ShadowEliminationLevel_1;
        private CrystalButton crystalButton_DefalutValue;
        /// <summary>
        /// Its click runs SendRegData.
        /// </summary>
        private CrystalButton crystalButton_Send;
        /// <summary>
        /// Toggles between the two views. Its text always names the view a click would open.
        /// </summary>
        private CrystalButton crystalButton_Advance;
        /// <summary>
        /// Holds the red, green and blue gains. InitCurrentGain and UpdateOrdinaryUI fill it, and
        /// GetDataFromOrdinary reads it.
        /// </summary>
        private UC_ChipCurrentGain uC_ChipCurrentGain1;
        private System.Windows.Forms.NumericUpDown numericUpDown_BBlankingOneLevel;
        private System.Windows.Forms.NumericUpDown numericUpDown_GBlankingOneLevel;
        private System.Windows.Forms.NumericUpDown numericUpDown_RBlankingOneLevel;
        private System.Windows.Forms.NumericUpDown numericUpDown_BBlankingTwoLevel;
        private System.Windows.Forms.NumericUpDown numericUpDown_GBlankingTwoLevel;
        private System.Windows.Forms.NumericUpDown numericUpDown_RBlankingTwoLevel;
        private System.Windows.Forms.Label label_ShadowEliminationLevel_2;
        private System.Windows.Forms.NumericUpDown numericUpDown_BTheFistScanDarkCompensationTime;
        private System.Windows.Forms.NumericUpDown numericUpDown_BTheFistScanDarkCompensation;
        private System.Windows.Forms.NumericUpDown numericUpDown_GTheFistScanDarkCompensationTime;
        private System.Windows.Forms.NumericUpDown numericUpDown_GTheFistScanDarkCompensation;
        private System.Windows.Forms.NumericUpDown numericUpDown_RTheFistScanDarkCompensationTime;
        private System.Windows.Forms.NumericUpDown numericUpDown_RTheFistScanDarkCompensation;
        private System.Windows.Forms.Label label_FirstLineDarkCompensationTime;
        private System.Windows.Forms.Label label_ShadowEliminationTime_2;
        private System.Windows.Forms.NumericUpDown numericUpDown_BCouplingOptimizationWay;
        private System.Windows.Forms.NumericUpDown numericUpDown_GCouplingOptimizationWay;
        private System.Windows.Forms.NumericUpDown numericUpDown_RCouplingOptimizationWay;
        private System.Windows.Forms.Label label_CouplingOptimizationWay;
        /// <summary>
        /// Moved over panel_Normal at load. Its visibility decides which view
        /// crystalButton_DefalutValue refreshes.
        /// </summary>
        private System.Windows.Forms.Panel panel_Expert;
        /// <summary>
        /// Register grid with 33 rows once InitRegistorList has run. Its CellEndEdit handler checks
        /// each edited value.
        /// </summary>
        private System.Windows.Forms.DataGridView dataGridView_RegistorList;
        private System.Windows.Forms.CheckBox checkBox_BBlankingTwoLevelEnable;
        private System.Windows.Forms.CheckBox checkBox_RBlankingTwoLevelEnable;
        private System.Windows.Forms.CheckBox checkBox_GBlankingTwoLevelEnable;
        /// <summary>
        /// Its Click handler, not a CheckedChanged handler, sends the flag and register 20 to
        /// hardware at once.
        /// </summary>
        private System.Windows.Forms.CheckBox checkBox_OpenCircuitCheckEnable;
        /// <summary>
        /// The remove-bad-points button. It is enabled only while open-circuit detection is
        /// checked.
        /// </summary>
        private CrystalButton crystalButton_SetConfig;
        private System.Windows.Forms.NumericUpDown numericUpDown_RBlankingTwoTime;
        private System.Windows.Forms.NumericUpDown numericUpDown_GBlankingTwoTime;
        private System.Windows.Forms.NumericUpDown numericUpDown_BBlankingTwoTime;
        private System.Windows.Forms.NumericUpDown numericUpDown_BTheFistScanDarkCompensationLevel;
        private System.Windows.Forms.NumericUpDown numericUpDown_GTheFistScanDarkCompensationLevel;
        private System.Windows.Forms.NumericUpDown numericUpDown_RTheFistScanDarkCompensationLevel;
        private System.Windows.Forms.Label label_FirstLineDarkCompensationLevel;
        private System.Windows.Forms.NumericUpDown numericUpDown_BLowGrayCompensationOne;
        private System.Windows.Forms.NumericUpDown numericUpDown_GLowGrayCompensationOne;
        private System.Windows.Forms.NumericUpDown numericUpDown_RLowGrayCompensationOne;
        private System.Windows.Forms.Label label_LowAshCompensationOne;
        private System.Windows.Forms.NumericUpDown numericUpDown_BLowGrayCompensationTwo;
        private System.Windows.Forms.NumericUpDown numericUpDown_GLowGrayCompensationTwo;
        private System.Windows.Forms.NumericUpDown numericUpDown_RLowGrayCompensationTwo;
        private System.Windows.Forms.Label label_LowAshCompensationTwo;
        private System.Windows.Forms.NumericUpDown numericUpDown_BLowGrayTransverseStriationImprove;
        private System.Windows.Forms.NumericUpDown numericUpDown_GLowGrayTransverseStriationImprove;
        private System.Windows.Forms.NumericUpDown numericUpDown_RLowGrayTransverseStriationImprove;
        private System.Windows.Forms.Label label_LowGrayHorizontalStripesImproved;
        private System.Windows.Forms.NumericUpDown numericUpDown_BCrossBoardOptimizationTwo;
        private System.Windows.Forms.NumericUpDown numericUpDown_GCrossBoardOptimizationTwo;
        private System.Windows.Forms.NumericUpDown numericUpDown_RCrossBoardOptimizationTwo;
        private System.Windows.Forms.Label label_CrossBoardOptimizationTwo;
        private System.Windows.Forms.NumericUpDown numericUpDown_BEliminateOpenCircuitCrossLevel;
        private System.Windows.Forms.NumericUpDown numericUpDown_GEliminateOpenCircuitCrossLevel;
        private System.Windows.Forms.NumericUpDown numericUpDown_REliminateOpenCircuitCrossLevel;
        private System.Windows.Forms.Label label_EliminateOpenCrossGrade;
        private System.Windows.Forms.CheckBox checkBox_BCrossBoardOptimizationTwoEnable;
        private System.Windows.Forms.CheckBox checkBox_RCrossBoardOptimizationTwoEnable;
        private System.Windows.Forms.CheckBox checkBox_GCrossBoardOptimizationTwoEnable;
        private System.Windows.Forms.CheckBox checkBox_BlackScreenMode;
        private System.Windows.Forms.CheckBox checkBox_TakePhotosOptimization;
        private System.Windows.Forms.CheckBox checkBox_WisdomEnergyConservation;
        /// <summary>
        /// Range 1 to 4, used both as CurrentCheckLevel and to derive the level byte in
        /// SendRemoveBadPointsData.
        /// </summary>
        private System.Windows.Forms.NumericUpDown numericUpDown_CurrentCheckLevel;
        private System.Windows.Forms.Label label_CurrentRating;
        private System.Windows.Forms.NumericUpDown numericUpDown_BCrossBoardOptimizationThree;
        private System.Windows.Forms.NumericUpDown numericUpDown_BCrossBoardOptimizationOne;
        private System.Windows.Forms.NumericUpDown numericUpDown_GCrossBoardOptimizationThree;
        private System.Windows.Forms.NumericUpDown numericUpDown_GCrossBoardOptimizationOne;
        private System.Windows.Forms.NumericUpDown numericUpDown_RCrossBoardOptimizationThree;
        private System.Windows.Forms.NumericUpDown numericUpDown_RCrossBoardOptimizationOne;
        private System.Windows.Forms.CheckBox checkBox_BCrossBoardOptimizationThreeEnable;
        private System.Windows.Forms.Label label_CrossBoardOptimizationThree;
        private System.Windows.Forms.CheckBox checkBox_RCrossBoardOptimizationThreeEnable;
        private System.Windows.Forms.CheckBox checkBox_GCrossBoardOptimizationThreeEnable;
        private System.Windows.Forms.Label label_CrossBoardOptimizationOne;
        private CrystalButton CrystalButton_DefaultFour;
        private CrystalButton CrystalButton_DefaultThree;
        private CrystalButton CrystalButton_DefaultTwo;
        private CrystalButton CrystalButton_DefaultOne;
        /// <summary>
        /// Enables numericUpDown1 and is stored as GammaMinen.
        /// </summary>
        private System.Windows.Forms.CheckBox checkBox_liangduq;
        /// <summary>
        /// Stored as GammaMinValue. The designer sets its minimum to 1 and starts it disabled.
        /// </summary>
        private System.Windows.Forms.NumericUpDown numericUpDown1;
        private System.Windows.Forms.Label label_RightEdit;
        /// <summary>
        /// Starts the self-defined gamma path instead of loading a gamma file.
        /// </summary>
        private PopButton popButton_SelfTest;
        private PopButton popButton_GammaC;
        private PopButton popButton_GammaB;
        private PopButton popButton_GammaE;
        /// <summary>
        /// Loads file A. InitialPopButton checks file A first when matching the current table.
        /// </summary>
        private PopButton popButton_GammaA;
        private PopButton popButton_GammaD;
        private System.Windows.Forms.NumericUpDown numericUpDown_BShortCircuitColorDeviation;
        private System.Windows.Forms.NumericUpDown numericUpDown_GShortCircuitColorDeviation;
        private System.Windows.Forms.NumericUpDown numericUpDown_RShortCircuitColorDeviation;
        private System.Windows.Forms.CheckBox checkBox_BShortCircuitColorDeviationEn;
        private System.Windows.Forms.CheckBox checkBox_RShortCircuitColorDeviationEn;
        private System.Windows.Forms.CheckBox checkBox_GShortCircuitColorDeviationEn;
        private System.Windows.Forms.Label label_ShortCircuitColorDeviationEn;
        private System.Windows.Forms.NumericUpDown numericUpDown_BCouplingOptimizationTime;
        private System.Windows.Forms.NumericUpDown numericUpDown_GCouplingOptimizationTime;
        private System.Windows.Forms.NumericUpDown numericUpDown_RCouplingOptimizationTime;
        private System.Windows.Forms.Label label_OUHEADD;
        /// <summary>
        /// Stored as StandbyMode in _extendProperty.
        /// </summary>
        private System.Windows.Forms.CheckBox checkBox_StandbyEnergyConservation;
        #endregion
    }
}
